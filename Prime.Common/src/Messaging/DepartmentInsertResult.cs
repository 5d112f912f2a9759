/*
 * Serializable result of a department insert: the outcome, the project insert result and the new
 * department.
 */
using System;
using Prime.DataObjects;
using Prime.Common;
namespace Prime.Messaging
{
	[Serializable]
	public class DepartmentInsertResult
	{
		public InsertResultType InsertionResult { get; set; }

		public ProjectInsertResult NewProject { get; set; }

		public DepartmentData NewDepartment { get; set; }
	}
}
