using System.ComponentModel;
using System.Windows;
using Prime.Client.Controls.MainForm.Pages.Organization;

namespace Prime.Client.Forms
{
	/// <summary>
	/// The day rules dialog.
	/// </summary>
	public partial class FormDayRules : BaseDialog
	{
		/// <summary>
		/// The cast fails if the hosted WPF child is replaced by another type in the designer.
		/// </summary>
		private DayRuleListPage DayRuleListPage => (DayRuleListPage) elementHost1.Child;


		/// <summary>
		/// Initializes a new instance of the <see cref="Prime.Client.Forms.FormDayRules"/> class.
		/// </summary>
		public FormDayRules()
		{
			// Nothing reads DayRuleListPage in the constructor; all setup waits until the
			// background run completes.
			InitializeComponent();

			// Ask to save changes when closing the Panel
			AskForSaveOnClose = true;
		}

		/// <summary>
		/// Raises the Load event.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			RunBackgroundWorker();
		}

		/// <summary>
		/// Returns true if this dialog contains changes, otherwise false.
		/// </summary>
		protected override bool HasChanges => DayRuleListPage.HasChanges;


		/// <summary>
		/// Should be used to run the main long working task.
		/// Please do not use WhileProcessingData. This method does not work in another thread.
		/// </summary>
		protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
		}

		/// <summary>
		/// Occurs when the background operation has completed, has been canceled, or has raised an exception.
		/// </summary>
		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// formatting
				DayRuleListPage.HorizontalAlignment = HorizontalAlignment.Stretch;
				DayRuleListPage.HorizontalContentAlignment = HorizontalAlignment.Stretch;
				DayRuleListPage.VerticalAlignment = VerticalAlignment.Stretch;
				DayRuleListPage.VerticalContentAlignment = VerticalAlignment.Stretch;


				// Layout is initialized before the first UpdateData so data lands in a configured
				// page.
				DayRuleListPage.InitializeLayout();

				// A fresh DayRuleData is passed as the dependency item, so the page loads without
				// a selected parent object.
				DayRuleListPage.UpdateData(new Controls.Menu.MenuDependencyItem(new DataObjects.DayRuleData()));
				DayRuleListPage.Tag = "Show";
				// Subscribed after the initial load, so that load itself does not refresh the
				// dialog buttons.
				DayRuleListPage.DataUpdatedEvent += UpdateDialogButtons;

				base.OnBackgroundWorkerRunCompleted(sender, e);
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Raises the <see cref="Prime.Client.Forms.BaseDialog.Save"/> event.
		/// </summary>
		protected override bool OnSave()
		{
			try
			{
				// If Save throws, false is returned and the dialog stays open with its edits.
				DayRuleListPage.Save();

				return base.OnSave();
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex);
			}
			return false;
		}

}
}
