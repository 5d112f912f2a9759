/*
 * Dialog for creating or editing a single budget position, titled as an invoice. All edits go to a
 * clone of the item passed in, and only OnSave copies them back onto the original, so closing
 * without saving leaves the original unchanged. After load, the background worker runs. When it
 * finishes, the control is bound to the clone, and the clone's PropertyChanged events set a dirty
 * flag that feeds HasChanges and refreshes the dialog buttons. IsValid requires a non-zero fixed
 * amount.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prime.BindableData;
using Prime.Client.Controls.EntityRepresentations;
using Prime.Client.Controls.Menu;
using Prime.Client.Resources.ResourceHelper;
using Prime.Entities;

namespace Prime.Client.Windows
{
	public sealed class BudgetPositionWindow : BaseWindow
	{
		private BindableBudgetPosition EditItem { get; set; }

		private BindableBudgetPosition Original { get; set; }

		private readonly BudgetPositionControl budgetPositionControl;

		private readonly bool isNew;

		private bool hasChanges;

		public BudgetPositionWindow(BindableBudgetPosition bindableBudgetPosition, bool isNew)
		{
			try
			{
				this.InitializeComponent();

				this.isNew = isNew;
				Original = bindableBudgetPosition;
				// The control only ever sees this clone. Original is touched only in OnSave.
				EditItem = bindableBudgetPosition.Clone();

				budgetPositionControl = new BudgetPositionControl();
				ShowButtonApply = false;
				AskForSaveOnClose = true;
				ResizeMode = ResizeMode.CanResize;
				ShowMenu = false;
				this.hasChanges = false;
				this.AfterLoad += this.BudgetPositionWindowAfterLoad;
				this.panelMain.Content = budgetPositionControl;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		public override string FormTitle
		{
			get { return isNew ? "Rechnung anlegen" : "Rechnung bearbeiten"; }
		}

		public override ImageSource FormIcon
		{
			get { return ResourceHelper.GetImageResource("BudgetPosition16"); }
		}

		public override double BaseMinHeight
		{
			get { return 370; }
		}

		public override double BaseMinWidth
		{
			get { return 370; }
		}

		protected override Control FirstControl
		{
			get { return budgetPositionControl.TextBoxDescription; }
		}

		public override void InitMainMenu(MenuManager manager, bool createDefault)
		{
			base.InitMainMenu(manager, false);
			this.CreateFileMenu(manager);
		}

		private void BudgetPositionWindowAfterLoad(object sender, EventArgs e)
		{
			this.RunBackgroundWorker();
		}

		protected override void BackgroundWorkerFinished()
		{
			try
			{
				budgetPositionControl.Initialize(EditItem);
				// The handler is subscribed only after the control has been initialized with the
				// clone, so anything raised before this point does not mark the window as changed.
				EditItem.PropertyChanged += new PropertyChangedEventHandler(this.PropertyChanged);
				base.BackgroundWorkerFinished();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		protected override bool OnSave()
		{
			try
			{
				// Copies the edited values onto the original through ApplyChangesRaisingChanges,
				// then clears the dirty flag before the base save runs.
				Original.ApplyChangesRaisingChanges(EditItem);
				this.hasChanges = false;
				return base.OnSave();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			// This is reached only after an exception was handled, and it reports the save as
			// failed.
			return false;
		}

		public override bool IsValid
		{
			// Validity depends on this one field. For example, a FixAmount of 0 is invalid
			// whatever the other fields hold.
			get { return EditItem.FixAmount != 0; }
		}

		protected override bool HasChanges
		{
			get
			{
				return hasChanges;
			}
		}

		private void PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Any property change counts, even one that sets a value back to what it was. The flag
			// stays true until the next successful save.
			hasChanges = true;
			this.UpdateDialogButtons();
		}
	}
}
