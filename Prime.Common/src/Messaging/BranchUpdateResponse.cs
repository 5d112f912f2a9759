/*
 * Reports the result of a branch update together with the updated branch, its change information
 * and one result per affected department. The constructor fills every property with a fresh
 * object, so none of them starts null.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
namespace Prime.Messaging
{
	[Serializable]
	public class BranchUpdateResponse
	{
		public BranchUpdateResponse()
		{
            this.ChangeInformation = new ChangeInformation();
			UpdateDepartmentResults = new List<DepartmentUpdateResult>();
			this.UpdatedBranch = new BranchData();
            this.UpdateResult = new UpdateInformation();

            // Defaults to Error, so a response that no code fills in never reports success.
            this.UpdateResult.CanBeUpdated = Common.InsertResultType.Error;

        }

        public UpdateInformation UpdateResult { get; set; }

        public BranchData UpdatedBranch { get; set; }

        public ChangeInformation ChangeInformation { get; set; }


        public List<DepartmentUpdateResult> UpdateDepartmentResults { get; set; }

	}
}
