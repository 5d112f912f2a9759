/*
 * Result of a project insert. NewData starts as an empty project, RootTask is null, and Success
 * keeps the enum's default value.
 */
using System;
using Prime.Common;
using Prime.DataObjects;
namespace Prime.Messaging
{
	[Serializable]
	public class ProjectInsertResult
	{
		public ProjectInsertResult()
		{
			this.NewData = new ProjectData();
		}
		public ProjectData NewData { get; set; }
		public ProjectTaskData RootTask { get; set; }
		public InsertResultType Success { get; set; }
	}
}
