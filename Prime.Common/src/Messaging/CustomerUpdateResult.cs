/*
 * Result of a customer update. The outcome starts as Error and the project list starts empty.
 * UpdatedCustomer and ChangeInformation stay null until set.
 */
using System;
using System.Collections.Generic;

namespace Prime.Messaging
{
	[Serializable]
	public class CustomerUpdateResult
	{
		public CustomerUpdateResult()
		{
			this.UpdatedProjects = new List<ProjectUpdateResult>();
			this.UpdateResult = Common.InsertResultType.Error;

        }


        public List<ProjectUpdateResult> UpdatedProjects { get; set; }
		
        public Common.InsertResultType UpdateResult { get; set; }

        public Prime.DataObjects.CustomerData UpdatedCustomer{ get; set; }

        public ChangeInformation ChangeInformation { get; set; }

	}
}
