using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Controller;
using Prime.Client.Forms;
using Xunit;

namespace Prime.Tests.Forms
{
	/// <summary>
	/// The archive dialog and its controller: what Next asks for before the settings are saved for
	/// a schedule, and what the dialog shows when a run ends. (Loading, counting and moving the
	/// bookings go through WebServiceCache, so no run is started here.)
	/// </summary>
	public class ArchiveSettingsTests
	{
		[Fact]
		public void ScheduledArchivingNeedsAScheduleDateBeforeNext()
		{
			using (var form = new FormArchiveSettings())
			{
				// "Sofort archivieren" stays unticked, so Next leads to saving the settings.
				var next = Find<Button>(form, "buttonNext");
				Find<UltraDateTimeEditor>(form, "datePlannedArchiveDate").Value = DateTime.Today.AddDays(-30);
				Assert.False(next.Enabled);

				Find<UltraDateTimeEditor>(form, "dateSchedule").Value = DateTime.Today.AddDays(2);
				Assert.True(next.Enabled);
			}
		}

		[Fact]
		public void FailedArchiveRunIsNotReportedAsDone()
		{
			using (var form = new FormArchiveSettings())
			{
				const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
				var controller = typeof(FormArchiveSettings).GetField("controller", Hidden).GetValue(form);

				// What the worker hands on when the server refused a day of the run.
				typeof(ArchiveSettingsController).GetMethod("RaiseUpdateCompleted", Hidden).Invoke(controller, new object[] { false });

				Assert.Equal("Die Buchungen konnten nicht vollständig verschoben werden.", Find<Label>(form, "labelProgressCaption").Text);
				Assert.Equal("...", Find<Label>(form, "labelUpdateComplete").Text);
				Assert.Equal("Abbrechen", Find<Button>(form, "buttonCancel").Text);
			}
		}

		private static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}
	}
}
