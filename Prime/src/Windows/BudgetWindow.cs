/*
 * Window for editing a project's payments. A BudgetController is built for the current user, the
 * project and the customer. Its data loads in the background while the control stays collapsed. If
 * the controller's lock result names another user, the window reports who holds the lock and
 * closes. Otherwise the control is initialized and shown, and the window tries to release the lock
 * on close. HasChanges and OnSave delegate to the controller, and the main menu is left empty.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prime.Client.Caching;
using Prime.Client.Controls.EntityRepresentations;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.Controller;

namespace Prime.Client.Windows
{
	public sealed class BudgetWindow : BaseWindow
	{
		private readonly BudgetController controller;

		private readonly BudgetControl budgetControl = new BudgetControl();

		/// <summary>
		/// This stays false until the lock check passes, so a window closed before loading
		/// finishes, or one locked by someone else, never calls Unlock.
		/// </summary>
		private bool TryToUnlock { get; set; }

		public BudgetWindow(int customerId, int projectId)
		{
			controller = new BudgetController(CacheManager.Instance.UserInfo.Id, projectId, true, CacheManager.Instance, WebServiceCache.BudgetService, WebServiceCache.ProjectService, customerId);
			ShowMenu = false;
			this.panelMain.Content = this.budgetControl;
			// Kept collapsed so that nothing can be seen or edited until the lock check in
			// BackgroundWorkerFinished succeeds.
			this.budgetControl.Visibility = Visibility.Collapsed;
			InitializeComponent();
			this.AfterLoad += this.BudgetWindowAfterLoad;

		}

		public override string FormTitle
		{
			get { return "Zahlungen"; }
		}

		public override ImageSource FormIcon
		{
			get { return ResourceHelper.GetImageResource("Budget16"); }
		}

		public override double BaseMinHeight
		{
			get { return 517; }
		}

		public override double BaseMinWidth
		{
			get { return 642; }
		}

		protected override Control FirstControl
		{
			get { return budgetControl.budgetPositionGrid; }
		}

		protected override bool OnSave()
		{
			try
			{
				// If this throws, the exception is handled and false is returned without calling
				// the base save.
				controller.Save(true, null, true);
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
			get
			{
				return controller.HasChanges;
			}
		}

		private void BudgetWindowAfterLoad(object sender, EventArgs e)
		{
			this.RunBackgroundWorker();
		}

		protected override void BackgroundWorkerDoWork()
		{
			controller.InitializeData(null, true);
			base.BackgroundWorkerDoWork();
		}

		protected override void BackgroundWorkerFinished()
		{
			try
			{
				// The save prompt on close is enabled only once loading has finished, not in the
				// constructor.
				AskForSaveOnClose = true;

				TryToUnlock = true;
				// This compares a nullable holder id with the current user's id. A null holder
				// also differs, so it takes this branch and the dialog shows an empty name.
				if (controller.ProjectLockResult.UserId != CacheManager.Instance.UserInfo.Id)
				{
					TryToUnlock = false;

					// A null holder gives an empty string. A holder id missing from the employee
					// cache gives "Unknown". Otherwise the holder's display name is used.
					var userData = controller.ProjectLockResult.UserId == null ? string.Empty :
						(CacheManager.Instance.EmployeeCache.Get(controller.ProjectLockResult.UserId.Value) == null ? "Unknown" : CacheManager.Instance.EmployeeCache.Get(controller.ProjectLockResult.UserId.Value).GetDisplayName());

					System.Windows.Forms.MessageBox.Show(string.Format("Die Zahlungen können nicht bearbeitet werden, da das Projekt\r\n durch den Benutzer '{0}' gesperrt ist.", userData), "Projekt gesperrt", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);

					// TryToUnlock was cleared above, so OnClosing will not try to release a lock
					// this user does not hold. The return skips initialization, so the control
					// stays collapsed.
					this.Close();
					return;
				}

				this.budgetControl.Init();
				budgetControl.Initialize(controller, true);
				this.budgetControl.Visibility = Visibility.Visible;
				// Subscribed after initialization, so only later controller changes refresh the
				// dialog buttons.
				controller.PropertyChanged += new PropertyChangedEventHandler(ControllerPropertyChanged);
				base.BackgroundWorkerFinished();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			try
			{
				// If unlocking fails, a message is shown but closing goes ahead: the base
				// OnClosing is still called, and e is not cancelled here.
				if (TryToUnlock)
				{
					// try to unlock
					if (!controller.Unlock())
					{
						System.Windows.Forms.MessageBox.Show("Das Projekt konnte nicht entsperrt werden.", "Projekt Entperren fehlgeschlagen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);

					}

				}
				base.OnClosing(e);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Empty on purpose of the code path: the base InitMainMenu is not called, so none of its
		/// menu setup runs for this window.
		/// </summary>
		public override void InitMainMenu(Controls.Menu.MenuManager manager, bool createDefault)
		{
			
		}

		private void ControllerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Any controller property change re-evaluates the dialog buttons.
			UpdateDialogButtons();
		}
	}
}
