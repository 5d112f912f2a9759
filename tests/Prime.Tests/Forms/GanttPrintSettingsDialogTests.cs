using System.Windows.Forms;
using Prime.Client.Forms.Project;
using Xunit;

namespace Prime.Tests.Forms
{
	/// <summary>
	/// The print settings dialog of the Gantt print preview: OK without a change only closes it
	/// (DialogResult Cancel), so the stored defaults are written only after a change.
	/// </summary>
	public class GanttPrintSettingsDialogTests
	{
		private class Dialog : FormProjectTasksGanttPrintPreviewSettings
		{
			public bool Changed => HasChanges;
		}

		[Fact]
		public void OpeningWithThePreviewsPageCountIsNoChange()
		{
			using (var form = new Dialog { PageCount = 2 })
			{
				form.Show();
				Assert.Equal("2", ((ComboBox)form.Controls.Find("comboBoxPageCount", true)[0]).Text);
				Assert.False(form.Changed);
			}
		}
	}
}
