/*
 * Edits one BindableBudgetPayment in a fixed-size dialog that hosts BudgetPaymentControl, keeping
 * the data and change tracking in a BudgetPaymentViewController. After load it runs the base
 * background worker. The finish step binds the control to EditBindableBudgetPayment and subscribes
 * to controller changes so the OK state follows IsValid. It then lets the base build the menu and
 * focus a field. Saving first checks the remaining budget and may correct the amount instead of
 * saving.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prime.BindableData;
using Prime.Client.Controller.Windows;
using Prime.Client.Controls.EntityRepresentations;
using Prime.Client.Controls.Menu;
using Prime.Client.Resources.ResourceHelper;
using Prime.Entities;

namespace Prime.Client.Windows
{
	public class BudgetPaymentWindow : BaseWindow
	{
		private readonly BudgetPaymentControl budgetPaymentControl;
		/// <summary>
		/// Selects the title. It is assigned after BaseWindow's constructor has already read
		/// FormTitle, which is why the base refreshes Title on Loaded.
		/// </summary>
		private readonly bool isNew;

		private BudgetPaymentViewController Controller { get; set; }

		public BudgetPaymentWindow(BindableBudgetPayment bindableBudgetPayment, bool isNew)
		{
			this.InitializeComponent();

			this.budgetPaymentControl = new BudgetPaymentControl();
			this.panelMain.Content = budgetPaymentControl;
			this.isNew = isNew;

			this.Controller = new BudgetPaymentViewController(bindableBudgetPayment);

			// Closing with controller changes triggers the save prompt. Apply is hidden, so only
			// OK and Cancel remain.
			this.AskForSaveOnClose = true;

			this.AfterLoad += this.BudgetPositionWindowAfterLoad;
			this.ResizeMode = ResizeMode.NoResize;
			this.SizeToContent = SizeToContent.WidthAndHeight;
			this.ShowMenu = false;
			this.ShowButtonApply = false;
		}

		private void ControllerPropertiesChanged(object sender, PropertyChangedEventArgs e)
		{
			this.UpdateDialogButtons();
		}

		public override string FormTitle
		{
			get
			{
				if (this.isNew)
					return "Zahlung anlegen";
				return "Zahlung bearbeiten";
			}
		}

		public override ImageSource FormIcon
		{
			get { return ResourceHelper.GetImageResource("BudgetPayment16"); }
		}

		/// <summary>
		/// Falls back to the percent editor when the amount editor is disabled, since a disabled
		/// WPF control cannot receive focus.
		/// </summary>
		protected override Control FirstControl
		{
			get
			{
				if (this.budgetPaymentControl.XamNumericEditorPaymentAmount.IsEnabled == false)
				{
					return this.budgetPaymentControl.XamNumericEditorPaymentPercent;
				}
				return this.budgetPaymentControl.XamNumericEditorPaymentAmount;
			}
		}

		protected override bool HasChanges
		{
			get { return this.Controller.HasChanges; }
		}

		public override bool IsValid
		{
			get { return this.Controller.IsValid; }
		}

		/// <summary>
		/// Passing false skips the default Edit and context menus, leaving only File with Save and
		/// Close.
		/// </summary>
		public override void InitMainMenu(MenuManager manager, bool createDefault)
		{
			base.InitMainMenu(manager, false);
			CreateFileMenu(manager); // needed save/close options
		}

		/// <summary>
		/// Rest is sign-adjusted by PositionAmount, so a negative result triggers the over-budget
		/// prompt. For example, PositionAmount 1000 with Rest -50 gives -50, and PositionAmount
		/// -1000 with Rest 50 also gives -50. On Yes the amount or percent is set to the remaining
		/// value without this payment. In either case nothing is saved: the dialog is re-enabled
		/// and false keeps the window open for review.
		/// </summary>
		protected override bool OnSave()
		{
			try
			{
				decimal budgetPaymentAmount = this.Controller.EditBindableBudgetPayment.PositionAmount < 0
					? this.Controller.EditBindableBudgetPayment.Rest * decimal.MinusOne
					: this.Controller.EditBindableBudgetPayment.Rest;
                
				if (budgetPaymentAmount < 0)
				{
					MessageBoxResult dlgResult = MessageBox.Show("Der eingegebene Zahlungsbetrag übersteigt das Gesamtbudget!"+ Environment.NewLine+ "Möchten Sie den Betrag dem Budget anpassen?", "Ungültige Daten", MessageBoxButton.YesNo);
					if (dlgResult == MessageBoxResult.Yes)
					{
						if (this.Controller.EditBindableBudgetPayment.IsPartialPaymentAbsolute)
						{
							this.Controller.EditBindableBudgetPayment.PaymentAmount = this.Controller.EditBindableBudgetPayment.RestWithoutMe;
							// Raised explicitly so the bound editor shows the corrected value.
							this.Controller.EditBindableBudgetPayment.RaisePropertyChangedEvent(nameof(BindableBudgetPayment.PaymentAmount));
						}
						else
						{
							this.Controller.EditBindableBudgetPayment.PaymentPercent = this.Controller.EditBindableBudgetPayment.ResttWithoutMePercent;
							this.Controller.EditBindableBudgetPayment.RaisePropertyChangedEvent(nameof(BindableBudgetPayment.PaymentPercent));
						}
					}
					base.OnSave();
					return false;
				}
				Controller.Save();

				return base.OnSave();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
				return false;
			}
		}

		private void BudgetPositionWindowAfterLoad(object sender, EventArgs e)
		{
			this.RunBackgroundWorker();
		}

		/// <summary>
		/// The control is bound and the change handler attached before the base runs, so the base's
		/// UpdateDialogButtons and FirstControl see the loaded data.
		/// </summary>
		protected override void BackgroundWorkerFinished()
		{
			try
			{
				this.budgetPaymentControl.Initialize(this.Controller.EditBindableBudgetPayment);

				this.Controller.PropertiesChanged += this.ControllerPropertiesChanged;

				this.UpdateLayout();

				base.BackgroundWorkerFinished();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}
	}
}
