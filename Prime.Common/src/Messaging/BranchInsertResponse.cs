/*
 * Plain serializable holder for the outcome of a branch insert, the department insert data and the
 * new branch record.
 */
using System;
using Prime.DataObjects;

using Prime.Common;

namespace Prime.Messaging
{
	[Serializable]
	public class BranchInsertResponse
	{

		public InsertResultType InsertionResult { get; set; }

		public DepartmentInsertResult DepartmentInsertData { get; set; }


		public BranchData NewBranch { get; set; }

	}
}
