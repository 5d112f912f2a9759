/*
 * Menu-driven window for maintaining budget reference data. It is a thin shell around a control
 * and a controller. The controller loads its data in BackgroundWorkerDoWork, and once the worker
 * finishes the control is initialized with it. The controller's PropertiesChanged event then
 * refreshes the dialog buttons, and both HasChanges and OnSave delegate to the controller. The
 * control asks the window to enable or disable menu items by name, and the Delete and New menu
 * commands are routed back to the control.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prime.Client.Controller.Windows;
using Prime.Client.Controls.EntityRepresentations;
using Prime.Client.Controls.Menu;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Windows
{
	public sealed class BudgetReferenceDataWindow : BaseWindow
	{
		private readonly BudgetReferenceDataControl budgetReferenceDataControl;

		private readonly BudgetReferenceDataController budgetReferenceDataController;

		public BudgetReferenceDataWindow()
		{
			this.budgetReferenceDataControl = new BudgetReferenceDataControl();
			this.budgetReferenceDataController = new BudgetReferenceDataController();
			this.panelMain.Content = this.budgetReferenceDataControl;
			this.AskForSaveOnClose = true;
			this.ResizeMode = ResizeMode.CanResize;
			this.ShowMenu = true;

			// Lets the control switch menu items on or off by name. The request is forwarded
			// unchanged to SetMenuItemEnabledState.
			this.budgetReferenceDataControl.MenuItemEnabledStateChanged += this.BudgetReferenceDataControlMenuItemEnabledStateChanged;
			this.AfterLoad += this.BudgetReferenceDataWindowAfterLoad;
			this.InitializeComponent();
		}

		private void BudgetPositionViewPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.UpdateDialogButtons();
		}

		private void BudgetReferenceDataControlMenuItemEnabledStateChanged(string menuItem, bool enable)
		{
			this.SetMenuItemEnabledState(menuItem, enable);
		}

		private void BudgetReferenceDataWindowAfterLoad(object sender, EventArgs e)
		{
			this.RunBackgroundWorker();
		}

		public override void MainMenuClick(object sender, Prime.Client.Controls.Menu.MenuItem menuItem)
		{
			try
			{
				// Only Delete and New are handled here. Any other name goes straight to the base
				// handler, which is also called after these two.
				switch (menuItem.Name)
				{
					case "Delete":
						this.budgetReferenceDataControl.DeleteCurrentSelection();
						break;
					case "New":
						this.budgetReferenceDataControl.New();
						break;
				}

				base.MainMenuClick(sender, menuItem);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		public override string FormTitle
		{
			get { return "Budget Positionen"; }
		}

		public override ImageSource FormIcon
		{
			get { return ResourceHelper.GetImageResource("SettingsBudget16"); }
		}

		public override double BaseMinHeight
		{
			get { return 325; }
		}

		public override double BaseMinWidth
		{
			get { return 351; }
		}

		protected override Control FirstControl
		{
			get { return budgetReferenceDataControl.CostTypeGrid; }
		}

		protected override void BackgroundWorkerDoWork()
		{
			// The controller's data is loaded before the base work step runs.
			budgetReferenceDataController.InitializeData();
			base.BackgroundWorkerDoWork();
		}

		protected override void BackgroundWorkerFinished()
		{
			try
			{
				budgetReferenceDataControl.Initialize(budgetReferenceDataController);
				// Subscribed after the control is initialized, so button updates start only once
				// the control is bound to the loaded controller.
				budgetReferenceDataController.PropertiesChanged += new PropertyChangedEventHandler(this.BudgetPositionViewPropertyChanged);

				base.BackgroundWorkerFinished();

				// After the base finish step, a new entry is started in the cost type grid, which
				// is also the control that FirstControl returns.
				budgetReferenceDataControl.CostTypeGrid.New();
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
				// If Save throws, the exception is handled and false is returned without calling
				// the base save.
				this.budgetReferenceDataController.Save();
				return base.OnSave();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			return false;
		}

		protected override bool HasChanges
		{
			// The dirty state is owned entirely by the controller; this window keeps no flag of
			// its own.
			get { return this.budgetReferenceDataController.HasChanges; }
		}
	}
}
