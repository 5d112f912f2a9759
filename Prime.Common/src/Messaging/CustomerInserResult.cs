/*
 * Result of a customer insert. It starts as Error and holds an empty project insert result, so
 * NewProject is never null by default, while NewCustomer is.
 */
using System;
using Prime.Common;
using Prime.DataObjects;
namespace Prime.Messaging
{
	[Serializable]
	public class CustomerInserResult
	{
		public CustomerInserResult()
		{
			NewProject = new ProjectInsertResult();
			InsertionResult = InsertResultType.Error;
		}
		public ProjectInsertResult NewProject { get; set; }
		public CustomerData NewCustomer { get; set; }
		public InsertResultType InsertionResult { get; set; }
	}
}
