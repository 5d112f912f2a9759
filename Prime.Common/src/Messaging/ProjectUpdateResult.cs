/*
 * Result of a project update. It starts with an Error outcome and empty change information; the
 * updated project and tasks stay null until set.
 */
using System;
using Prime.DataObjects;
namespace Prime.Messaging
{
	[Serializable]
	public class ProjectUpdateResult
	{
		public ProjectUpdateResult()
		{
			this.ChangeInformation = new ChangeInformation();
            this.UpdateResult = Common.InsertResultType.Error;
		}

        public Common.InsertResultType UpdateResult { get; set; }

        public ProjectData UpdatedProject { get; set; }

		public ChangeInformation ChangeInformation { get; set; }

			
		public ProjectTaskData UpdatedProjectTask { get; set; }
        public ProjectTaskData UpdatedProjectRootTask { get; set; }
	}
}
