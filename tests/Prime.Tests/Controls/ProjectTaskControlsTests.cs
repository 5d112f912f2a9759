using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Controls.ProjectTasks;
using Prime.Common;
using Xunit;

namespace Prime.Tests.Controls
{
	/// <summary>
	/// WinForms controls of the project task dialogs, over data handed to them (no WPF, no server).
	/// </summary>
	public class ProjectTaskControlsTests
	{
		[Fact]
		public void TemplateDataControlWritesTheActivityTypesChoiceIntoTheOptions()
		{
			var options = new TaskTemplateDataOptions(TaskTemplateDataOptionFlags.None);
			using (var control = new ProjectTaskTemplateDataControl { AllowEdit = true })
			{
				control.SetOptions(options, true);
				((UltraCheckEditor)control.Controls.Find("checkEditorActivityTypes", true).Single()).Checked = true;

				Assert.True(options.ActivityTypeAssigments);
			}
		}
	}
}
