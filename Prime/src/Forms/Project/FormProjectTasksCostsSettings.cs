/*
 * Lets the user choose how a project's task costs and prices are filled in automatically: a source
 * type for each, plus a fixed hourly value used with the fixed-value option. The constructor
 * copies the project's four stored settings into working fields, and every control event updates
 * those fields through FormDetailsChanged. After each event, ApplyState redraws the controls from
 * the fields. OnSave writes the fields back to the project only if they differ from the stored
 * values. HasChanges compares the fields against the project, and closing with unsaved changes
 * goes through AskForSave.
 */
using System;
using System.Windows.Forms;
using Prime.Common;
using Prime.Controller;

namespace Prime.Client.Forms.Project
{
	public partial class FormProjectTasksCostsSettings : BaseDialog
	{
		#region Members

		/// <summary>
		/// Supplies the project whose AutoCalc settings are read when the form opens and written on
		/// save.
		/// </summary>
		private readonly ProjectTaskController controller;
		/// <summary>
		/// Working copies of the project's settings; the dialog edits only these until OnSave runs.
		/// </summary>
		decimal fixedValueCosts;
		decimal fixedValuePrice;
		PriceCostType priceCostTypeCosts;
		PriceCostType priceCostTypePrices;

		#endregion

		#region Constructor

		public FormProjectTasksCostsSettings( ProjectTaskController controller )
		{
			this.InitializeComponent();

			this.controller = controller;
			// Overrides the designer setting, so the dialog shows only OK and Cancel and no status
			// strip.
			this.ShowButtonApply = false;
			this.ShowStatusStrip = false;

			// Lets the form see key presses before the focused control does, so Escape and Return
			// in OnKeyDown work from any field.
			this.KeyPreview = true;

			// The project stores both types as ints, so they are cast to PriceCostType here and
			// cast back to int for every comparison and save.
			this.priceCostTypeCosts = ( PriceCostType ) this.controller.Project.AutoCalcCostType;
			this.priceCostTypePrices = ( PriceCostType ) this.controller.Project.AutoCalcPriceType;

			this.fixedValueCosts = this.controller.Project.AutoCalcCosts;
			this.fixedValuePrice = this.controller.Project.AutoCalcPrice;
		}

		#endregion

		#region Properties

		/// <summary>
		/// True when any of the four working values differs from what the project currently holds;
		/// for example, changing only the fixed cost value from 5 to 7.5 is enough.
		/// </summary>
		protected override bool HasChanges
		{
			get
			{
				return ( int ) this.priceCostTypeCosts != this.controller.Project.AutoCalcCostType ||
					( int ) this.priceCostTypePrices != this.controller.Project.AutoCalcPriceType ||
					this.fixedValueCosts != this.controller.Project.AutoCalcCosts ||
					this.fixedValuePrice != this.controller.Project.AutoCalcPrice;
			}
		}
		/// <summary>
		/// The form counts as valid only when something changed, so an unchanged dialog is never
		/// valid.
		/// </summary>
		protected override bool IsValid
		{
			get
			{
				return this.HasChanges;
			}
		}

		#endregion

		#region Methods

		protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
		{
			if ( this.HasChanges )
			{
				// AskForSave may set e.Cancel; in that case the method returns early, skipping
				// both SaveWindowSettings and base.OnClosing, and the form stays open.
				this.AskForSave( e );
				if ( e.Cancel )
				{
					return;
				}
			}
			this.SaveWindowSettings();

			base.OnClosing( e );
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			// Escape and Return are tested separately, and base.OnKeyDown still runs after either.
			if ( e.KeyCode == Keys.Escape )
			{
				this.OnButtonCancelClicked();
			}
			if ( e.KeyCode == Keys.Return )
			{
				this.OnButtonOkClicked();
			}
			base.OnKeyDown( e );
		}

		protected override void OnLoad( EventArgs e )
		{
			// The controls are filled from the working fields before the window settings are
			// restored, and the change handlers are attached during this same call.
			this.ApplyState();
			this.LoadWindowSettings();

			base.OnLoad( e );
		}

		protected override bool OnSave()
		{
			if ( this.HasChanges )
			{
				// All four values are written together, so a change to one setting also rewrites
				// the other three with their unchanged working values.
				this.controller.Project.AutoCalcPriceType = ( int ) this.priceCostTypePrices;
				this.controller.Project.AutoCalcCostType = ( int ) this.priceCostTypeCosts;
				this.controller.Project.AutoCalcCosts = this.fixedValueCosts;
				this.controller.Project.AutoCalcPrice = this.fixedValuePrice;
			}
			else
			{
				// When nothing differs, the result is set to Cancel before base.OnSave runs, so a
				// save with no edits reports Cancel.
				if ( !this.HasChanges )
				{
					this.DialogResult = DialogResult.Cancel;
				}
			}

			return base.OnSave();
		}

		private void ApplyState()
		{
			// Every handler is detached before the controls are set from code and attached again
			// at the end. Without this, setting Checked or Value here would call
			// FormDetailsChanged, which calls ApplyState again. The -= before += also keeps
			// exactly one subscription per control, even though ApplyState runs on load and after
			// every change.
			this.checkBoxApplyPrices.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonPriceOptionEmployeeCosts.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonPriceOptionFullEmployeeCosts.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonPriceOptionEmployeePrice.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonPriceOptionEmployeePrice2.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonPriceOptionProjectPrice.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonPriceOptionCustomerPrice.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonPriceOptionFixValue.CheckedChanged -= this.FormDetailsChanged;
			this.ultraNumericEditorCostOptionFixValue.ValueChanged -= this.FormDetailsChanged;

			this.checkBoxApplyCosts.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonCostOptionEmployeeCosts.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonCostOptionEmployeeFullCosts.CheckedChanged -= this.FormDetailsChanged;
			this.radioButtonCostOptionFixValue.CheckedChanged -= this.FormDetailsChanged;
			this.ultraNumericEditorPriceOptionFixValue.ValueChanged -= this.FormDetailsChanged;

			//##### General Prices
			this.checkBoxApplyPrices.Checked = ( this.priceCostTypePrices != PriceCostType.None );
			// Each radio button is checked only when its type matches, so when the type is None no
			// price option is checked.
			this.radioButtonPriceOptionEmployeeCosts.Checked = ( this.priceCostTypePrices == PriceCostType.EmployeeCosts );
			this.radioButtonPriceOptionFullEmployeeCosts.Checked = ( this.priceCostTypePrices == PriceCostType.FullEmployeeCosts );
			this.radioButtonPriceOptionEmployeePrice.Checked = ( this.priceCostTypePrices == PriceCostType.EmployeePrice );
			this.radioButtonPriceOptionEmployeePrice2.Checked = ( this.priceCostTypePrices == PriceCostType.EmployeePrice2 );
			this.radioButtonPriceOptionProjectPrice.Checked = ( this.priceCostTypePrices == PriceCostType.ProjectPrice );
			this.radioButtonPriceOptionCustomerPrice.Checked = ( this.priceCostTypePrices == PriceCostType.CustomerPrice );
			this.radioButtonPriceOptionFixValue.Checked = ( this.priceCostTypePrices == PriceCostType.FixValue );

			this.ultraNumericEditorCostOptionFixValue.Value = this.fixedValueCosts;

			//##### General Costs
			this.checkBoxApplyCosts.Checked = ( this.priceCostTypeCosts != PriceCostType.None );
			this.radioButtonCostOptionEmployeeCosts.Checked = ( this.priceCostTypeCosts == PriceCostType.EmployeeCosts );
			this.radioButtonCostOptionEmployeeFullCosts.Checked = ( this.priceCostTypeCosts == PriceCostType.FullEmployeeCosts );
			this.radioButtonCostOptionFixValue.Checked = ( this.priceCostTypeCosts == PriceCostType.FixValue );

			this.ultraNumericEditorPriceOptionFixValue.Value = this.fixedValuePrice;

			// The option buttons are disabled while their group's type is None, which happens when
			// the apply checkbox is cleared.
			this.radioButtonPriceOptionEmployeeCosts.Enabled = ( this.priceCostTypePrices != PriceCostType.None );
			this.radioButtonPriceOptionFullEmployeeCosts.Enabled = ( this.priceCostTypePrices != PriceCostType.None );
			this.radioButtonPriceOptionEmployeePrice.Enabled = ( this.priceCostTypePrices != PriceCostType.None );
			this.radioButtonPriceOptionEmployeePrice2.Enabled = ( this.priceCostTypePrices != PriceCostType.None );
			this.radioButtonPriceOptionProjectPrice.Enabled = ( this.priceCostTypePrices != PriceCostType.None );
			this.radioButtonPriceOptionCustomerPrice.Enabled = ( this.priceCostTypePrices != PriceCostType.None );
			this.radioButtonPriceOptionFixValue.Enabled = ( this.priceCostTypePrices != PriceCostType.None );

			// The fixed-value editor is enabled only while FixValue is the selected type; its
			// value is kept in its field when another option is chosen.
			this.ultraNumericEditorPriceOptionFixValue.Enabled = this.priceCostTypePrices == PriceCostType.FixValue;

			this.radioButtonCostOptionEmployeeCosts.Enabled = ( this.priceCostTypeCosts != PriceCostType.None );
			this.radioButtonCostOptionEmployeeFullCosts.Enabled = ( this.priceCostTypeCosts != PriceCostType.None );
			this.radioButtonCostOptionFixValue.Enabled = ( this.priceCostTypeCosts != PriceCostType.None );

			this.ultraNumericEditorCostOptionFixValue.Enabled = this.priceCostTypeCosts == PriceCostType.FixValue;

			this.checkBoxApplyPrices.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonPriceOptionEmployeeCosts.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonPriceOptionFullEmployeeCosts.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonPriceOptionEmployeePrice.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonPriceOptionEmployeePrice2.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonPriceOptionProjectPrice.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonPriceOptionCustomerPrice.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonPriceOptionFixValue.CheckedChanged += this.FormDetailsChanged;
			this.ultraNumericEditorCostOptionFixValue.ValueChanged += this.FormDetailsChanged;

			this.checkBoxApplyCosts.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonCostOptionEmployeeCosts.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonCostOptionEmployeeFullCosts.CheckedChanged += this.FormDetailsChanged;
			this.radioButtonCostOptionFixValue.CheckedChanged += this.FormDetailsChanged;
			this.ultraNumericEditorPriceOptionFixValue.ValueChanged += this.FormDetailsChanged;
		}

		/// <summary>
		/// Handles every control of the form, finding which setting to update from the sender's
		/// type and Name, so renaming a control in the designer silently stops its case from
		/// matching.
		/// </summary>
		private void FormDetailsChanged( object sender, EventArgs e )
		{
			//##### General
			if ( sender is CheckBox )
			{
				CheckBox checkbox = sender as CheckBox;

				switch ( checkbox.Name )
				{
					case "checkBoxApplyPrices":
						// Checking an apply box always resets that group to EmployeeCosts, and
						// clearing it sets None. For example, checking the costs box while the
						// type is None selects "Mitarbeiter Kosten" and enables the three cost
						// options on the next ApplyState.
						this.priceCostTypePrices = checkbox.Checked ? PriceCostType.EmployeeCosts : PriceCostType.None;
						break;

					case "checkBoxApplyCosts":
						this.priceCostTypeCosts = checkbox.Checked ? PriceCostType.EmployeeCosts : PriceCostType.None;
						break;
				}
			}

			//##### Prices
			if ( sender is RadioButton )
			{
				RadioButton radioButton = sender as RadioButton;

				// Price and cost radio buttons share one switch; the name decides whether the
				// price type or the cost type is set.
				switch ( radioButton.Name )
				{
					case "radioButtonPriceOptionEmployeeCosts":
						this.priceCostTypePrices = PriceCostType.EmployeeCosts;
						break;

					case "radioButtonPriceOptionFullEmployeeCosts":
						this.priceCostTypePrices = PriceCostType.FullEmployeeCosts;
						break;

					case "radioButtonPriceOptionEmployeePrice":
						this.priceCostTypePrices = PriceCostType.EmployeePrice;
						break;

					case "radioButtonPriceOptionEmployeePrice2":
						this.priceCostTypePrices = PriceCostType.EmployeePrice2;
						break;

					case "radioButtonPriceOptionProjectPrice":
						this.priceCostTypePrices = PriceCostType.ProjectPrice;
						break;

					case "radioButtonPriceOptionCustomerPrice":
						this.priceCostTypePrices = PriceCostType.CustomerPrice;
						break;

					case "radioButtonPriceOptionFixValue":
						this.priceCostTypePrices = PriceCostType.FixValue;
						break;

					case "radioButtonCostOptionEmployeeCosts":
						this.priceCostTypeCosts = PriceCostType.EmployeeCosts;
						break;

					case "radioButtonCostOptionEmployeeFullCosts":
						this.priceCostTypeCosts = PriceCostType.FullEmployeeCosts;
						break;

					case "radioButtonCostOptionFixValue":
						this.priceCostTypeCosts = PriceCostType.FixValue;
						break;
				}
			}

			//##### Wert
			if ( sender is Infragistics.Win.UltraWinEditors.UltraNumericEditor )
			{
				Infragistics.Win.UltraWinEditors.UltraNumericEditor editor = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;

				switch ( editor.Name )
				{
					case "ultraNumericEditorCostOptionFixValue":
						// An empty editor (null Value) is stored as 0 rather than left unchanged.
						this.fixedValueCosts = ( ( this.ultraNumericEditorCostOptionFixValue.Value != null ) ? ( decimal ) this.ultraNumericEditorCostOptionFixValue.Value : 0 );
						break;

					case "ultraNumericEditorPriceOptionFixValue":
						this.fixedValuePrice = ( ( this.ultraNumericEditorPriceOptionFixValue.Value != null ) ? ( decimal ) this.ultraNumericEditorPriceOptionFixValue.Value : 0 );
						break;
				}
			}

			// Re-syncs the checked and enabled states with the new field values, then refreshes
			// the dialog buttons, whose state follows from HasChanges and IsValid.
			this.ApplyState();
			this.UpdateDialogButtons();
		}

		#endregion
	}
}
