/*
 * Shows a dialog for creating or editing one customer or product, with all data and save rules
 * held by a CustomerController. The constructor only stores the requested ids. The Load event
 * starts the background worker. OnBackgroundWorkerDoWork loads the customer and the current
 * employee, and OnBackgroundWorkerRunCompleted sets the title and hands both to the
 * CustomerControl. OnSave checks the number and server conflicts, then saves. When the server
 * answers NewNumber, it fetches fresh number data, replaces the number and calls itself again.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Forms
{
	//---------------------------------------------------------------------
	public class FormCustomer : BaseDialog
	{
		//---------------------------------------------------------------------
		public FormCustomer(int customerId)
			: this((int?)customerId, null, null)
		{
		}

		//---------------------------------------------------------------------
		private int? customerId;
		/// <summary>
		/// Null when the caller passed -1, so the controller gets no category rather than -1.
		/// </summary>
		private int? desiredCategory;
		private bool? desiredIsProduct;
		/// <summary>
		/// Shared with customerControl through Init, so edits made in the control are what
		/// HasChanges, IsValid and Save see.
		/// </summary>
		private readonly CustomerController customerController = new CustomerController();

		//---------------------------------------------------------------------
		public FormCustomer(int? customerId, int? categoryId, bool? isProduct)
		{
			try
			{
				// -1 means "no category" and is turned into null before it is stored and passed to
				// Init.
				if (categoryId == -1)
					categoryId = null;

				// Must run before the handlers below are attached, because it creates
				// customerControl and the base dialog's buttons.
				InitializeComponent();

				AskForSaveOnClose = true;
				ShowLoading       = true;
				this.customerId   = customerId;
				desiredCategory   = categoryId;
				desiredIsProduct  = isProduct;
				KeyPreview        = true;
				// Loading is deferred to the Load event, which only starts the background worker.
				this.Load += FormCustomerLoad;
				customerController.UpdateEvent += UpdateDialogButtons;
			}
			catch (System.Exception ex)
			{
				// A failure here closes the dialog with DialogResult.No before it is shown.
				Globals.HandleException(ex, "", false);
				DialogResult = DialogResult.No;
				Close();
			}
		}

		//---------------------------------------------------------------------
		public Prime.Entities.Customer Customer
		{
			get { return customerController.Customer; }
		}

		//---------------------------------------------------------------------
		protected override bool HasChanges
		{
			// Forwarded from the controller so the base dialog's close and save handling reflects
			// the edited customer.
			get { return customerController.HasChanges; }
		}

		//---------------------------------------------------------------------
		protected override bool IsValid
		{
			get { return customerController.IsValid; }
		}

		//---------------------------------------------------------------------
		EmployeeData currentEmployee;
		/// <summary>
		/// Does only data loading; controls are set up later in OnBackgroundWorkerRunCompleted.
		/// </summary>
		protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				customerController.Init(customerId, desiredCategory, desiredIsProduct);
				currentEmployee = CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id);
				// Recorded before any generated number is assigned, so OnSave can tell when the
				// user changed an existing customer's number.
				lastNumber      = customerController.Customer.Number;

				if (string.IsNullOrEmpty(Customer.Number))
				{
					customerController.UpdateNumber();
				}

				base.OnBackgroundWorkerDoWork(sender, e);
			}
			catch (System.Exception ex)
			{
				// The error is reported but not rethrown, so the completion handler still runs.
				Globals.HandleException(ex, "", false);
			}
		}

		//---------------------------------------------------------------------
		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// With no Bezeichnung yet, the title depends on desiredIsProduct: true gives the
				// new-product text, and false or null gives the new-customer text.
				Text = string.IsNullOrEmpty(customerController.Customer.Bezeichnung) ? (desiredIsProduct.HasValue && desiredIsProduct.Value ? "Neues Produkt anlegen" : "Neuen Kunden anlegen") : customerController.Customer.Bezeichnung;
				customerControl.Init(customerController, currentEmployee);
				ShowLoading = false;
				base.OnBackgroundWorkerRunCompleted(sender, e);
				// Runs after the base completion so the buttons reflect the loaded state.
				UpdateDialogButtons();
				customerControl.FoucsFirstControl();
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex, "", false);
				DialogResult = DialogResult.No;
				Close();
			}
		}

		//---------------------------------------------------------------------
		string lastNumber;
		/// <summary>
		/// Returns true only when there was nothing to save or the save succeeded. Any refusal
		/// keeps the dialog open.
		/// </summary>
		protected override bool OnSave()
		{
			try
			{
				bool saved = true;
				if (!customerController.GeneratedNumberFits())
				{
					// The index shown is CurrentIndex minus one. With CurrentIndex 1000, the
					// message names 999.
					MessageBox.Show(this, "Die Änderungen können nicht gespeichert werden da der zu vergebende Index (" +
										  (customerController.CustomerNumberDetailsData.CurrentIndex - 1) + ") die maximal mögliche Anzahl von Zeichen für Kundennummern überschreiten würde!", 
										  "Maximale Anzahl Zeichen überschritten!", MessageBoxButtons.OK, 
										  MessageBoxIcon.Error);
					return false;
				}
				// With no changes nothing is written and the method returns true, so closing still
				// proceeds; a save the server refuses is reported and keeps the dialog open.
				InsertResultType canSave = HasChanges ? customerController.CanSave() : InsertResultType.Success;
				if (canSave != InsertResultType.Success)
				{
					MessageBox.Show(this, canSave == InsertResultType.NameConflict ? "Es existiert bereits ein Kunde mit diesem Namen!" : "Es trat ein unbekannter Fehler beim Speichern auf!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return false;
				}
				if (HasChanges)
				{
					// Warns only when project numbers precede customer numbers, the number differs
					// from the one loaded, and the customer already exists.
					if (CacheManager.Instance.PrimeSettings.ProjectNumberBeforeCustomerNumber && 
						customerController.Customer.Number != lastNumber && !customerController.IsNew)
					{
						if (MessageBox.Show(this, "Achtung!\nWenn Sie die Nummer des Kunden ändern,\nkönnte die automatisch zugewiesene Projektnummer nicht mehr stimmen!" +
						                          "Möchten Sie das wirklich?",
											"Nummer ändern!", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
											MessageBoxDefaultButton.Button2) == DialogResult.No)
						{
							return false;
						}
					}

					// Only Success counts as saved. NewNumber is handled below, and any other
					// result returns false.
					InsertResultType saveResult = customerController.Save();
					saved = saveResult == InsertResultType.Success;

					if (saveResult == InsertResultType.NewNumber)
					{
						// Number data is reloaded from the service and a clone is kept as the
						// original, giving later comparisons a matching baseline.
						customerController.CustomerNumberDetailsData = 
							Prime.Client.WebService.WebServiceCache.PrimeSettingsService.GetCustomerNumberData();
						customerController.OriginalCustomerNumberDetailsData = 
							(Prime.DataObjects.CustomerNumberDetailsData) customerController.CustomerNumberDetailsData.Clone();

						var newNumber = customerController.Customer.GetMyNumber(
							customerController.CustomerNumberDetailsData,
							CacheManager.Instance.PrimeSettings.GetInternalData());

						// If the number is not editable, it is always replaced with a notice. If
						// it is editable, the user decides, and No aborts the save.
						if (!CacheManager.Instance.PrimeSettings.AutoIncreasedCustomerNumberIsEditable ||
                           (MessageBox.Show(this, "Achtung, seitdem Sie diesen Dialog geöffnet haben wurden bereits weitere Kunden angelegt.\nMöchten Sie die momentan vergebene Nummer '" +
											customerControl.CurrentNumber + "' auf '" +
							                newNumber  + " anpassen?",
											"Nummer ändern!", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
											MessageBoxDefaultButton.Button1) == DialogResult.Yes))
						{
							if (!CacheManager.Instance.PrimeSettings.AutoIncreasedCustomerNumberIsEditable)
							{
								MessageBox.Show(this, "Achtung, seitdem Sie diesen Dialog geöffnet haben wurden bereits weitere Kunden angelegt.\nDie momentan vergebene Nummer '" +
													  customerControl.CurrentNumber + "' wird auf '" +
													  newNumber + " angepasst?",
													  "Nummer geändert!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
													  MessageBoxDefaultButton.Button1); 
							}

						    customerController.Customer.Number = newNumber;
							customerControl.CurrentNumber      = customerController.Customer.Number;
						}
						else
						{
							return false;
						}

						// Taken from the control, so lastNumber matches what is shown and the
						// retry does not raise the project-number warning again.
						lastNumber = customerControl.CurrentNumber;
						// The retry's GeneratedNumberFits check then runs against this advanced
						// index.
						customerController.CustomerNumberDetailsData.CurrentIndex++;

						// Repeats until Save returns something other than NewNumber, a check
						// fails, or the user declines.
						return OnSave();
					}

					if (saved)
					{
						// After a successful save the controller is reinitialised from the saved
						// id, category and product flag. These are stored in the fields so later
						// Apply calls treat the customer as existing.
						Vorgaben255PrimeHelper.EAUpdateNoSaveRequirement(customerController.Customer);
						customerController.Init(customerController.Customer.Id, customerController.Customer.CategorieId, customerController.Customer.IsProduct);
						lastNumber      = customerController.Customer.Number;
						customerId      = customerController.Customer.Id;
						desiredIsProduct = customerController.Customer.IsProduct;
						desiredCategory  = customerController.Customer.CategorieId;

						Text = string.IsNullOrEmpty(customerController.Customer.Bezeichnung) ? (desiredIsProduct.HasValue && desiredIsProduct.Value ? "Neues Produkt anlegen" : "Neuen Kunden anlegen") : customerController.Customer.Bezeichnung;

						// Refreshes the control from the reloaded controller.
						customerControl.Fill();
					}
				}
				return saved;
			}
			catch (System.Exception ex)
			{
				// A failure during save marks the dialog as cancelled and reports false.
				DialogResult = DialogResult.Cancel;
				Globals.HandleException(ex, "", false);
				return false;
			}
		}

		//---------------------------------------------------------------------
		void FormCustomerLoad(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from starting the worker closes the dialog with
				// DialogResult.Cancel.
				RunBackgroundWorker();
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex, "", false);
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		//---------------------------------------------------------------------
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer creates it, so disposal is guarded.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		//---------------------------------------------------------------------
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomer));
			this.customerControl = new Prime.Client.Controls.CustomerControl();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(128, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(220, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(312, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.customerControl);
			this.panelMain.Size = new System.Drawing.Size(402, 581);
			// 
			// customerControl
			// 
			this.customerControl.BackColor = System.Drawing.SystemColors.Window;
			this.customerControl.CurrentNumber = "";
			this.customerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customerControl.Location = new System.Drawing.Point(0, 0);
			this.customerControl.Name = "customerControl";
			this.customerControl.Size = new System.Drawing.Size(402, 581);
			this.customerControl.TabIndex = 0;
			// 
			// FormCustomer
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(402, 634);
			this.MinimumSize = new System.Drawing.Size(408, 600);
			this.Name = "FormCustomer";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.Text = "FormCustomer";
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private Prime.Client.Controls.CustomerControl customerControl;
	}
}
