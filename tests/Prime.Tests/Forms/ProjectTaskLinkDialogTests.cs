/*
 * Drives the Gantt chart's link dialog as a user would: it loads a finish-to-start link with no
 * lag, sets the lag field to -2, clicks OK and then checks what the link holds afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using Prime.Client.Forms.Project;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Xunit;

namespace Prime.Tests.Forms
{
	/// <summary>
	/// The dialog the Gantt chart opens to edit a link between two tasks.
	/// </summary>
	public class ProjectTaskLinkDialogTests
	{
		[Fact]
		public void OkWritesTheEditedLagIntoTheLink()
		{
			var controller = new ProjectTaskController { StopRecalculation = true };
			var link = new ProjectTaskLink(new ProjectTaskLinkData { LinkType = (byte)ReferenceType.FinishToStart, LagValue = 0, LagUnit = (int)DurationUnit.Day }, controller);

			using (var form = new FormProjectTaskLink())
			{
				form.SetProjectTaskLink(link);
				form.Show();
				((NumericUpDown)form.Controls.Find("numericUpDownLagValue", true).Single()).Value = -2;
				((Button)form.Controls.Find("buttonOK", true).Single()).PerformClick();

				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal(-2, link.LagValue);
				// The link's type and day unit come back unchanged, so OK writes back only the
				// value that was edited.
				Assert.Equal(ReferenceType.FinishToStart, link.ReferenceType);
				Assert.Equal(DurationUnit.Day, link.LagUnit);
			}
		}
	}
}
