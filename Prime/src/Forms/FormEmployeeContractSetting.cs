/*
 * Edits one employee contract settings entry in a dialog: valid-from date, contract period and
 * number, salaried or freelance pay, four hourly cost and price rates, and a note. The constructor
 * clones the caller's entity, and every edit goes to that clone. ValueChangedHandler copies the
 * controls into it and UpdateControls copies it back, each with events detached so the two
 * directions do not set each other off. IsValid and HasChanges decide whether OK is enabled, and
 * OnSave copies the clone's fields onto the caller's object. Separately, four small buttons send
 * one cost or price rate straight to the employee web service after a Yes/No prompt.
 */
using System;
using System.Windows.Forms;
using Prime.DataObjects;
using Infragistics.Win;
using Prime.Common;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Controller;
using Prime.Entities;
using Prime.Client.WebService;
using System.Drawing;

namespace Prime.Client.Forms
{
	/// <summary>
	/// Derives from BaseDialog, which supplies buttonOK, buttonApply, buttonCancel and panelMain
	/// used in InitializeComponent, plus the IsValid, HasChanges and OnSave members overridden
	/// below.
	/// </summary>
	public class FormEmployeeContractSetting : BaseDialog
	{
		#region Fields

		/// <summary>
		/// The caller's object. It is only written in OnSave, so anything done before OK leaves it
		/// as passed in.
		/// </summary>
		private readonly EmployeeContractSettings _originalEmployeeContractSettings;
		/// <summary>
		/// The clone that the controls edit. Being readonly, it stays the same instance for the
		/// form's lifetime, so the PropertyChanged handler attached in RegisterEvents always
		/// targets the object that is being edited.
		/// </summary>
		private readonly EmployeeContractSettings _internalEmployeeContractSettings;

        #endregion Fields

        /// <summary>
        /// Supplied already initialized by the caller. Its only use here is ValidateContract. A
        /// true result colours the ValidFrom editor with the Info background in UpdateControls and
        /// makes IsValid false.
        /// </summary>
        private EmployeeController _controller;
        private System.ComponentModel.IContainer components;
        private Label label2;
        private TextBox textBoxNote;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorValidFrom;
        private Label labelDescription;
        private GroupBox groupBoxPersonelData;
        private Label labelContractOfEmploymentFinish;
        private Label labelContractOfEmploymentStart;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorContractTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorContractFrom;
        private GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorSalaryMonthly;
        private CheckBox checkBoxMonthlyPayment;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorSalaryGross;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditoSalaryPerHour;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorSalary;
        private RadioButton radioButtonNotFixedSalary;
        private RadioButton radioButtonFixedSalary;
        private Label labelHourlyWageRate;
        private Label labelEmployeeGrossSalery;
        private Label labelEmployerGrossSalery;
        private GroupBox groupBox2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPrice2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorCost2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPrice1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorCosts1;
        private Label labelPrice2;
        private Label labelPrice;
        private Label labelCosts2;
        private Label labelCosts;
        private Label labelFirstname;
        private TextBox textBoxContractNumber;
        private Button buttonApplyPrice2;
        private Button buttonApplyCost2;
        private Button buttonApplyPrice1;
        private Button buttonApplyCost1;
        /// <summary>
        /// Holds the hover texts of the four apply buttons. UpdateControls rewrites them so they
        /// quote the current rates.
        /// </summary>
        private ToolTip toolTip1;


        #region Constructors (1)

        public FormEmployeeContractSetting(EmployeeContractSettings employeeContractSettings, EmployeeController initializedController, bool isNew)
        {
            // Assigned before anything else because UpdateControls, run at the end of this
            // constructor, calls _controller.ValidateContract.
            _controller = initializedController;

            // Creates the controls, which must exist before UpdateControls reads and writes them.
            InitializeComponent();

            AskForSaveOnClose = true;
            ShowIcon = false;

            // InitializeComponent sets ShowButtonApply and ShowStatusStrip to true, and the
            // assignments made after it override those designer values.
            ShowButtonApply = false;

            // Only the reference is kept. OnSave later writes the edited values onto this object.
            _originalEmployeeContractSettings = employeeContractSettings;
            // The dialog edits a clone, so the caller's object stays untouched until OnSave copies
            // the values back. Cancelling leaves it as it was.
            _internalEmployeeContractSettings = new EmployeeContractSettings((EmployeeContractSettingsData)employeeContractSettings.InternalData.Clone());
            // AcceptChanges puts the clone into the Unchanged state, so HasChanges starts false
            // and OK stays disabled until something is edited.
            _internalEmployeeContractSettings.AcceptChanges();

            if (isNew)
            {
                // A new entry is marked as new, so its State is not Unchanged. HasChanges is then
                // true from the start and the entry can be saved without edits.
                _internalEmployeeContractSettings.MarkAsNew();
            }

            // With KeyPreview on, the form receives key events before the focused control does.
            this.KeyPreview = true;
            // UpdateControls also calls RegisterEvents, so control and entity events are only
            // wired from here on.
            this.UpdateControls();

            this.ShowStatusStrip = false;
            this.ShowButtonApply = false;
            // A second pass changes no values because the controls already match the entity.
            // RegisterEvents detaches before it attaches, so each handler still ends up attached
            // once.
            this.UpdateControls();
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Saving is allowed only if all of these hold. ValidFrom must fall between 1976-01-01 and
        /// 3000-01-01. Something must have changed. The controller's ValidateContract must return
        /// false. When HoursDuty is on, Cost1 and Price1 must both be above zero.
        /// </summary>
        protected override Boolean IsValid
        {
            get
            {
                // The lower bound compares only the date part and the upper bound compares the
                // full value. For example, 1975-12-31 fails the first test, and 3000-01-01 00:00
                // passes the second. The HoursDuty setting is read from the cache each time
                // IsValid is evaluated.
                return _internalEmployeeContractSettings.ValidFrom.Date >= new DateTime(1976, 01, 01) &&
                        _internalEmployeeContractSettings.ValidFrom <= new DateTime(3000, 01, 01) &&
                        this.HasChanges && 
                        !_controller.ValidateContract(_internalEmployeeContractSettings) &&
                        (!CacheManager.Instance.PrimeSettings.HoursDuty || _internalEmployeeContractSettings.Cost1 > 0) &&
                        (!CacheManager.Instance.PrimeSettings.HoursDuty || _internalEmployeeContractSettings.Price1 > 0);
            }
        }
        
       
        /// <summary>
        /// Copies every edited field onto the caller's object. Any exception is handed to
        /// Globals.HandleException, and base.OnSave is still called afterwards either way.
        /// </summary>
        protected override Boolean OnSave()
        {
            try
            {
                //Ins original kopieren
                _originalEmployeeContractSettings.EmployeeId = _internalEmployeeContractSettings.EmployeeId;
                // EmployeeId is copied as well, so whatever the clone holds becomes the caller's
                // value.
                _originalEmployeeContractSettings.ValidFrom = _internalEmployeeContractSettings.ValidFrom;
                _originalEmployeeContractSettings.ContractFrom = _internalEmployeeContractSettings.ContractFrom;
                _originalEmployeeContractSettings.ContractTo = _internalEmployeeContractSettings.ContractTo;
                _originalEmployeeContractSettings.ContractNumber = _internalEmployeeContractSettings.ContractNumber;
                _originalEmployeeContractSettings.FixedSalary = _internalEmployeeContractSettings.FixedSalary;
                _originalEmployeeContractSettings.Salary = _internalEmployeeContractSettings.Salary;
                _originalEmployeeContractSettings.SalaryGross = _internalEmployeeContractSettings.SalaryGross;
                _originalEmployeeContractSettings.SalaryPerHour = _internalEmployeeContractSettings.SalaryPerHour;
                _originalEmployeeContractSettings.MonthlyPayment = _internalEmployeeContractSettings.MonthlyPayment;
                _originalEmployeeContractSettings.SalaryMonthly = _internalEmployeeContractSettings.SalaryMonthly;
                _originalEmployeeContractSettings.Price1 = _internalEmployeeContractSettings.Price1;
                _originalEmployeeContractSettings.Price2 = _internalEmployeeContractSettings.Price2;
                _originalEmployeeContractSettings.Cost1 = _internalEmployeeContractSettings.Cost1;
                _originalEmployeeContractSettings.Cost2 = _internalEmployeeContractSettings.Cost2;
                _originalEmployeeContractSettings.Note = _internalEmployeeContractSettings.Note;
                
                _originalEmployeeContractSettings.Note = _internalEmployeeContractSettings.Note;

                // After the copy the clone counts as Unchanged again, so HasChanges turns false
                // and closing does not ask to save again.
                _internalEmployeeContractSettings.AcceptChanges();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // The method returns whatever base.OnSave returns. An exception in the copy above is
            // reported, but it does not change that result to false here.
            return base.OnSave();
        }

        /// <summary>
        /// Changes are tracked through the entity's State, not by comparing controls, so any
        /// property set on the clone counts as a change.
        /// </summary>
        protected override bool HasChanges
        {
            get
            {
                return _internalEmployeeContractSettings.State != EntityState.Unchanged;
            }
        }
        #endregion Properties

        #region Methods

        #region Event-Handling

        /// <summary>
        /// Entity changes are pushed back into the controls so both always show the same values.
        /// </summary>
        private void InternalEmployeeContractSettingsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // ValueChangedHandler detaches this handler while it writes, so the form's own
                // control-to-entity copy does not trigger it. It runs only for other changes to
                // the clone made while events are attached.
                this.UpdateControls();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }


        /// <summary>
        /// Shared by every input control. Any edit copies the whole form into the entity.
        /// </summary>
        private void EventHandler(object sender, EventArgs e)
        {
            try
            {
                // Runs once for each change event. Switching between the two radio buttons changes
                // both, so either may raise CheckedChanged. The handler reads both buttons'
                // current state each time.
                ValueChangedHandler();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Designer-Handling
        private void RegisterEvents()
        {
            try
            {
                // Detaching first keeps each handler attached at most once, however often this
                // runs. UpdateControls and ValueChangedHandler both call this at their end.
                DeRegisterEvents();

                // The apply buttons are wired here together with the inputs, so they are also
                // detached during each copy between form and entity.
                buttonApplyCost1.Click += ApplyCost1;
                buttonApplyCost2.Click += ApplyCost2;
                buttonApplyPrice1.Click += ApplyPrice1;
                buttonApplyPrice2.Click += ApplyPrice2;

                // Every input's change event goes to the same EventHandler, so editing any field
                // copies the whole form into the entity.
                ultraDateTimeEditorValidFrom.ValueChanged += EventHandler;
                ultraDateTimeEditorContractFrom.ValueChanged += EventHandler;
                ultraDateTimeEditorContractTo.ValueChanged += EventHandler;
                textBoxContractNumber.TextChanged += EventHandler;
                radioButtonFixedSalary.CheckedChanged += EventHandler;
                radioButtonNotFixedSalary.CheckedChanged += EventHandler;
                ultraNumericEditorSalary.ValueChanged += EventHandler;
                ultraNumericEditorSalaryGross.ValueChanged += EventHandler;
                ultraNumericEditoSalaryPerHour.ValueChanged += EventHandler;
                checkBoxMonthlyPayment.CheckedChanged += EventHandler;
                ultraNumericEditorSalaryMonthly.ValueChanged += EventHandler;
                ultraNumericEditorPrice1.ValueChanged += EventHandler;
                ultraNumericEditorPrice2.ValueChanged += EventHandler;
                ultraNumericEditorCosts1.ValueChanged += EventHandler;
                ultraNumericEditorCost2.ValueChanged += EventHandler;
                textBoxNote.TextChanged += EventHandler;

                // The entity-to-control direction is attached last, after all control events.
                _internalEmployeeContractSettings.PropertyChanged += InternalEmployeeContractSettingsPropertyChanged;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Removing a delegate that is not attached does nothing in .NET. That lets this run before
        /// the first RegisterEvents, as happens on the constructor's first UpdateControls call.
        /// </summary>
        private void DeRegisterEvents()
        {
            try
            {
                buttonApplyCost1.Click -= ApplyCost1;
                buttonApplyCost2.Click -= ApplyCost2;
                buttonApplyPrice1.Click -= ApplyPrice1;
                buttonApplyPrice2.Click -= ApplyPrice2;
                
                ultraDateTimeEditorValidFrom.ValueChanged -= EventHandler;
                ultraDateTimeEditorContractFrom.ValueChanged -= EventHandler;
                ultraDateTimeEditorContractTo.ValueChanged -= EventHandler;
                textBoxContractNumber.TextChanged -= EventHandler;
                radioButtonFixedSalary.CheckedChanged -= EventHandler;
                radioButtonNotFixedSalary.CheckedChanged -= EventHandler;
                ultraNumericEditorSalary.ValueChanged -= EventHandler;
                ultraNumericEditorSalaryGross.ValueChanged -= EventHandler;
                ultraNumericEditoSalaryPerHour.ValueChanged -= EventHandler;
                checkBoxMonthlyPayment.CheckedChanged -= EventHandler;
                ultraNumericEditorSalaryMonthly.ValueChanged -= EventHandler;
                ultraNumericEditorPrice1.ValueChanged -= EventHandler;
                ultraNumericEditorPrice2.ValueChanged -= EventHandler;
                ultraNumericEditorCosts1.ValueChanged -= EventHandler;
                ultraNumericEditorCost2.ValueChanged -= EventHandler;
                textBoxNote.TextChanged -= EventHandler;

                _internalEmployeeContractSettings.PropertyChanged -= InternalEmployeeContractSettingsPropertyChanged;

            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Button-Click-Handlers

        /// <summary>
        /// Writes Cost1 to all project assignments of this employee through the web service right
        /// away. This does not wait for OK and is not undone by Cancel.
        /// </summary>
        private void ApplyCost1(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent unless the user answers Yes to the warning prompt.
                if (CheckUpdate("Cost1", _internalEmployeeContractSettings.Cost1))
                {
                    MakeWaiting();
                    // Sends the clone's EmployeeId and Cost1, that is, the values on screen, which
                    // can differ from the caller's object until OK is pressed.
                    WebServiceCache.EmployeeService.UpdateCost1(_internalEmployeeContractSettings.EmployeeId, _internalEmployeeContractSettings.Cost1);
                    MakeReady();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Follows the same flow as ApplyCost1, using Cost2 and the service's UpdateCost2.
        /// </summary>
        private void ApplyCost2(object sender, EventArgs e)
        {
            try
            {
                if (CheckUpdate("Cost2", _internalEmployeeContractSettings.Cost2))
                {
                    MakeWaiting();
                    WebServiceCache.EmployeeService.UpdateCost2(_internalEmployeeContractSettings.EmployeeId, _internalEmployeeContractSettings.Cost2);
                    MakeReady();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Same as ApplyCost1, but for Price1.
        /// </summary>
        private void ApplyPrice1(object sender, EventArgs e)
        {
            try
            {
                if (CheckUpdate("Price1", _internalEmployeeContractSettings.Price1))
                {
                    MakeWaiting();
                    try
                    {
                        // The value sent is the one currently in the entity, which may not be saved yet.
                        WebServiceCache.EmployeeService.UpdatePrice1(_internalEmployeeContractSettings.EmployeeId, _internalEmployeeContractSettings.Price1);
                    }
                    finally
                    {
                        // MakeReady runs in finally, so the waiting state ends even when
                        // UpdatePrice1 throws. The exception then reaches the outer catch.
                        MakeReady();
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Follows the same flow as ApplyCost1, using Price2 and the service's UpdatePrice2.
        /// </summary>
        private void ApplyPrice2(object sender, EventArgs e)
        {
            try
            {
                if (CheckUpdate("Price2", _internalEmployeeContractSettings.Price2))
                {
                    MakeWaiting();
                    WebServiceCache.EmployeeService.UpdatePrice2(_internalEmployeeContractSettings.EmployeeId, _internalEmployeeContractSettings.Price2);
                    MakeReady();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Asks with Yes/No and No as the default button. Only an explicit Yes returns true.
        /// </summary>
        private bool CheckUpdate(String desc, Decimal val)
        {
            // The internal key becomes the display text used in the prompt. For example, "Cost1"
            // becomes "Kosten à Stunde (MK)". The prompt uses the WPF MessageBox from
            // System.Windows, not the Windows Forms one.
            desc = GetDesc(desc);
            // "N" formats the value with group separators in the current culture, e.g. 1234.5
            // shows as 1,234.50 in en-US.
            return System.Windows.MessageBox.Show($"Möchten Sie wirklich alle '{desc}' aller Projektzuweisungen auf {val.ToString("N")} setzen?" +
                                                $"{Environment.NewLine}Sie können dies nicht rückgängig machen!", "Achtung!",
                                                System.Windows.MessageBoxButton.YesNo,
                                                System.Windows.MessageBoxImage.Warning,
                                                System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes;
        }

        /// <summary>
        /// Maps the internal field key to the label text used in prompts and tooltips. An unknown
        /// key gives an empty string.
        /// </summary>
        private String GetDesc(String desc)
        {
            try
            {
                // Matching is exact and case-sensitive. For example, "cost1" falls to default, and
                // the prompt then shows empty quotes.
                switch (desc)
                {
                    case "Price1":
                        return "Preise à Stunde (MP)";

                    case "Price2":
                        return "Preise2 à Stunde (MP2)";

                    case "Cost1":
                        return "Kosten à Stunde (MK)";

                    case "Cost2":
                        return "Vollkosten à Stunde (MVK)";

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return String.Empty;
        }
        #endregion

        #region Value-Changed-Handling

        /// <summary>
        /// Copies every control into the clone, not just the one that changed. It then refreshes
        /// the controls and dialog buttons, and finally reattaches all events.
        /// </summary>
        private void ValueChangedHandler()
        {
            try
            {
                // Events are detached while the entity is filled from the controls. Otherwise the
                // entity's PropertyChanged would run UpdateControls in the middle of the copy,
                // pushing half-updated values back into controls not yet read.
                DeRegisterEvents();

                // The ValidFrom editor is built with Nullable = false, so its value can be cast
                // straight to DateTime.
                _internalEmployeeContractSettings.ValidFrom = (DateTime)ultraDateTimeEditorValidFrom.Value;

                // Casting to DateTime? accepts either a DateTime or null, so these two dates can
                // stay empty.
                _internalEmployeeContractSettings.ContractFrom = (DateTime?)ultraDateTimeEditorContractFrom.Value;
                _internalEmployeeContractSettings.ContractTo = (DateTime?)ultraDateTimeEditorContractTo.Value;
                // The text box limits this to 50 characters (MaxLength in InitializeComponent).
                _internalEmployeeContractSettings.ContractNumber = textBoxContractNumber.Text;

                _internalEmployeeContractSettings.FixedSalary = radioButtonFixedSalary.Checked;
                // Both radio buttons are read, and the second assignment is the one that stays.
                // FixedSalary therefore follows the "Frei / Honorar" button.
                _internalEmployeeContractSettings.FixedSalary = !radioButtonNotFixedSalary.Checked;
                // The salary editors are Nullable and report an empty field as DBNull. That is
                // mapped to null here, so the nullable entity properties get null rather than a
                // failed cast.
                _internalEmployeeContractSettings.Salary = ultraNumericEditorSalary.Value is DBNull ? null : (Decimal?)ultraNumericEditorSalary.Value;
                _internalEmployeeContractSettings.SalaryGross = ultraNumericEditorSalaryGross.Value is DBNull ? null : (Decimal?)ultraNumericEditorSalaryGross.Value;
                _internalEmployeeContractSettings.SalaryPerHour = ultraNumericEditoSalaryPerHour.Value is DBNull ? null : (Decimal?)ultraNumericEditoSalaryPerHour.Value;

                // MonthlyPayment and SalaryMonthly are read even when their controls are disabled
                // because the entry is salaried. The entity therefore keeps their last values.
                _internalEmployeeContractSettings.MonthlyPayment = checkBoxMonthlyPayment.Checked;
                _internalEmployeeContractSettings.SalaryMonthly = ultraNumericEditorSalaryMonthly.Value is DBNull ? null : (Decimal?)ultraNumericEditorSalaryMonthly.Value;

                // Price and cost editors are not marked Nullable and are cast directly to Decimal.
                // Their range is 0 to 9999999 with two decimals.
                _internalEmployeeContractSettings.Price1 = (Decimal)ultraNumericEditorPrice1.Value;
                _internalEmployeeContractSettings.Price2 = (Decimal)ultraNumericEditorPrice2.Value;
                _internalEmployeeContractSettings.Cost1 = (Decimal)ultraNumericEditorCosts1.Value;
                _internalEmployeeContractSettings.Cost2 = (Decimal)ultraNumericEditorCost2.Value;
                // The note box is multiline with a 500-character limit, and Return inserts a line
                // break because AcceptsReturn is set.
                _internalEmployeeContractSettings.Note = textBoxNote.Text;

                // Runs the entity-to-control pass straight away, so the derived state (enabled
                // groups, background colours, tooltips) follows the values just read in.
                UpdateControls();
                // UpdateControls already refreshes the dialog buttons, so this repeats the refresh
                // with the same state.
                UpdateDialogButtons();

                // UpdateControls has already reattached the handlers. Because RegisterEvents
                // detaches first, calling it again still leaves exactly one of each.
                RegisterEvents();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Pushes the clone's values into the controls and recomputes colours, enabled states and
        /// tooltips. It ends by refreshing the dialog buttons and reattaching events.
        /// </summary>
        private void UpdateControls()
        {
            try
            {
                DeRegisterEvents();

                // Setting a control fires its change event, which would write the control back
                // into the entity. Handlers are detached first so only the entity-to-control
                // direction runs here. Each value is only assigned when it differs, which avoids
                // needless redraws and change events.
                if ((DateTime)ultraDateTimeEditorValidFrom.Value != _internalEmployeeContractSettings.ValidFrom)
                {
                    ultraDateTimeEditorValidFrom.Value = _internalEmployeeContractSettings.ValidFrom;
                }

                // A lifted comparison of DateTime? treats two nulls as equal. An empty editor and
                // a null ContractFrom therefore cause no assignment.
                if ((DateTime?)ultraDateTimeEditorContractFrom.Value != _internalEmployeeContractSettings.ContractFrom)
                {
                    ultraDateTimeEditorContractFrom.Value = _internalEmployeeContractSettings.ContractFrom;
                }

                if ((DateTime?)ultraDateTimeEditorContractTo.Value != _internalEmployeeContractSettings.ContractTo)
                {
                    ultraDateTimeEditorContractTo.Value = _internalEmployeeContractSettings.ContractTo;
                }

                if (textBoxContractNumber.Text != _internalEmployeeContractSettings.ContractNumber)
                {
                    textBoxContractNumber.Text = _internalEmployeeContractSettings.ContractNumber;
                }

                // The two radio buttons are set to opposite states. For example, FixedSalary =
                // true checks "Anstellung" and clears "Frei / Honorar".
                if (radioButtonFixedSalary.Checked != _internalEmployeeContractSettings.FixedSalary)
                {
                    radioButtonFixedSalary.Checked = _internalEmployeeContractSettings.FixedSalary;
                }

                if (radioButtonNotFixedSalary.Checked != !_internalEmployeeContractSettings.FixedSalary)
                {
                    radioButtonNotFixedSalary.Checked = !_internalEmployeeContractSettings.FixedSalary;
                }

                // DBNull is turned into null before the cast, so an empty editor and a null Salary
                // compare equal. For example, an empty editor and Salary = 0 compare as null
                // versus 0, so the editor is set to 0.
                if ((Decimal?)(ultraNumericEditorSalary.Value is DBNull ? null : ultraNumericEditorSalary.Value) != _internalEmployeeContractSettings.Salary)
                {
                    ultraNumericEditorSalary.Value = _internalEmployeeContractSettings.Salary;
                }

                if ((Decimal?)(ultraNumericEditorSalaryGross.Value is DBNull ? null : ultraNumericEditorSalaryGross.Value) != _internalEmployeeContractSettings.SalaryGross)
                {
                    ultraNumericEditorSalaryGross.Value = _internalEmployeeContractSettings.SalaryGross;
                }

                if ((Decimal?)(ultraNumericEditoSalaryPerHour.Value is DBNull ? null : ultraNumericEditoSalaryPerHour.Value) != _internalEmployeeContractSettings.SalaryPerHour)
                {
                    ultraNumericEditoSalaryPerHour.Value = _internalEmployeeContractSettings.SalaryPerHour;
                }

                if (checkBoxMonthlyPayment.Checked != _internalEmployeeContractSettings.MonthlyPayment)
                {
                    checkBoxMonthlyPayment.Checked = _internalEmployeeContractSettings.MonthlyPayment;
                }

                if ((Decimal?)(ultraNumericEditorSalaryMonthly.Value is DBNull ? null : ultraNumericEditorSalaryMonthly.Value) != _internalEmployeeContractSettings.SalaryMonthly)
                {
                    ultraNumericEditorSalaryMonthly.Value = _internalEmployeeContractSettings.SalaryMonthly;
                }

                // The price and cost editors are not Nullable, so their Value is cast straight to
                // Decimal, the same way ValueChangedHandler reads them.
                if ((Decimal)ultraNumericEditorPrice1.Value != _internalEmployeeContractSettings.Price1)
                {
                    ultraNumericEditorPrice1.Value = _internalEmployeeContractSettings.Price1;
                }

                if ((Decimal)ultraNumericEditorPrice2.Value != _internalEmployeeContractSettings.Price2)
                {
                    ultraNumericEditorPrice2.Value = _internalEmployeeContractSettings.Price2;
                }

                if ((Decimal)ultraNumericEditorCosts1.Value != _internalEmployeeContractSettings.Cost1)
                {
                    ultraNumericEditorCosts1.Value = _internalEmployeeContractSettings.Cost1;
                }

                if ((Decimal)ultraNumericEditorCost2.Value != _internalEmployeeContractSettings.Cost2)
                {
                    ultraNumericEditorCost2.Value = _internalEmployeeContractSettings.Cost2;
                }

                if (textBoxNote.Text != _internalEmployeeContractSettings.Note)
                {
                    textBoxNote.Text = _internalEmployeeContractSettings.Note;
                }

                // Info background marks a value of zero or less that HoursDuty does not allow,
                // matching the rule in IsValid.
                ultraNumericEditorCosts1.BackColor = CacheManager.Instance.PrimeSettings.HoursDuty &&
                                                _internalEmployeeContractSettings.Cost1 <= 0 ?
                                                        System.Drawing.SystemColors.Info : System.Drawing.SystemColors.Window;

                // Same rule as for Cost1. For example, with HoursDuty on and Price1 = 0, the
                // editor turns Info-coloured and IsValid is false.
                ultraNumericEditorPrice1.BackColor = CacheManager.Instance.PrimeSettings.HoursDuty &&
                                                _internalEmployeeContractSettings.Price1 <= 0 ? 
                                                        System.Drawing.SystemColors.Info : System.Drawing.SystemColors.Window;

                // Salaried entries use employee and employer gross salary. Freelance entries use
                // the hourly rate and monthly payment. Only the group that matches FixedSalary is
                // enabled.
                labelEmployeeGrossSalery.Enabled = _internalEmployeeContractSettings.FixedSalary;
                labelEmployerGrossSalery.Enabled = _internalEmployeeContractSettings.FixedSalary;
                ultraNumericEditorSalary.Enabled = _internalEmployeeContractSettings.FixedSalary;
                ultraNumericEditorSalaryGross.Enabled = _internalEmployeeContractSettings.FixedSalary;

                // The freelance group is enabled exactly when the salaried group above is
                // disabled.
                labelHourlyWageRate.Enabled = !_internalEmployeeContractSettings.FixedSalary;
                ultraNumericEditoSalaryPerHour.Enabled = !_internalEmployeeContractSettings.FixedSalary;
                checkBoxMonthlyPayment.Enabled = !_internalEmployeeContractSettings.FixedSalary;
                ultraNumericEditorSalaryMonthly.Enabled = !_internalEmployeeContractSettings.FixedSalary;

                // Calls ValidateContract again on each update. A true result here matches the
                // ValidateContract check that makes IsValid false.
                ultraDateTimeEditorValidFrom.BackColor = _controller.ValidateContract(_internalEmployeeContractSettings) ?
                                                         System.Drawing.SystemColors.Info : System.Drawing.SystemColors.Window;

                // Tooltips are rebuilt on every update so they show the value that the matching
                // button would push.
                toolTip1.SetToolTip(buttonApplyCost1, $"Die '{GetDesc("Cost1")}' aller Projektzuweisungen mit {_internalEmployeeContractSettings.Cost1} überschreiben!");
                // The interpolation uses the decimal's default ToString. The tooltip therefore
                // shows the value without group separators, unlike the "N" format used in the
                // CheckUpdate prompt.
                toolTip1.SetToolTip(buttonApplyCost2, $"Die '{GetDesc("Cost2")}' aller Projektzuweisungen mit {_internalEmployeeContractSettings.Cost2} überschreiben!");
                toolTip1.SetToolTip(buttonApplyPrice1, $"Die '{GetDesc("Price1")}' aller Projektzuweisungen mit {_internalEmployeeContractSettings.Price1} überschreiben!");
                toolTip1.SetToolTip(buttonApplyPrice2, $"Die '{GetDesc("Price2")}' aller Projektzuweisungen mit {_internalEmployeeContractSettings.Price2} überschreiben!");

                // Dialog buttons are refreshed after the controls, so OK reflects the current
                // IsValid.
                UpdateDialogButtons();
                // Handlers are reattached last, after all the assignments above, so none of those
                // assignments fed back into the entity.
                RegisterEvents();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Frees the designer components, including toolTip1, which was created inside this
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not when the
            // finalizer runs.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // The base dialog then releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The logic above relies on these settings: ValidFrom is not Nullable;
        /// the four salary editors are Nullable decimals from 0 to 999999999 with mask
        /// nnnnnnnnn.nn; the cost and price editors are decimals from 0 to 9999999 with mask
        /// nnnnnnn.nn; both contract dates have MaxDate 4000-01-01; and buttonOK is the
        /// AcceptButton. The Show* flags set here are partly overridden by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorValidFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelDescription = new System.Windows.Forms.Label();
            this.groupBoxPersonelData = new System.Windows.Forms.GroupBox();
            this.labelFirstname = new System.Windows.Forms.Label();
            this.textBoxContractNumber = new System.Windows.Forms.TextBox();
            this.labelContractOfEmploymentFinish = new System.Windows.Forms.Label();
            this.labelContractOfEmploymentStart = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorContractTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraDateTimeEditorContractFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonApplyPrice2 = new System.Windows.Forms.Button();
            this.buttonApplyCost2 = new System.Windows.Forms.Button();
            this.buttonApplyPrice1 = new System.Windows.Forms.Button();
            this.buttonApplyCost1 = new System.Windows.Forms.Button();
            this.ultraNumericEditorPrice2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorCost2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorPrice1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorCosts1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelPrice2 = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.labelCosts2 = new System.Windows.Forms.Label();
            this.labelCosts = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraNumericEditorSalaryMonthly = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxMonthlyPayment = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorSalaryGross = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditoSalaryPerHour = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorSalary = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.radioButtonNotFixedSalary = new System.Windows.Forms.RadioButton();
            this.radioButtonFixedSalary = new System.Windows.Forms.RadioButton();
            this.labelHourlyWageRate = new System.Windows.Forms.Label();
            this.labelEmployeeGrossSalery = new System.Windows.Forms.Label();
            this.labelEmployerGrossSalery = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).BeginInit();
            this.groupBoxPersonelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorContractTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorContractFrom)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPrice2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCost2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPrice1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCosts1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSalaryMonthly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSalaryGross)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditoSalaryPerHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSalary)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(237, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(329, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(421, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBox1);
            this.panelMain.Controls.Add(this.groupBox2);
            this.panelMain.Controls.Add(this.groupBoxPersonelData);
            this.panelMain.Controls.Add(this.ultraDateTimeEditorValidFrom);
            this.panelMain.Controls.Add(this.labelDescription);
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.textBoxNote);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(511, 549);
            // 
            // textBoxNote
            // 
            this.textBoxNote.AcceptsReturn = true;
            this.textBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNote.Location = new System.Drawing.Point(12, 347);
            this.textBoxNote.MaxLength = 500;
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(487, 196);
            this.textBoxNote.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 327);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "Notiz";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // ultraDateTimeEditorValidFrom
            // 
            this.ultraDateTimeEditorValidFrom.Location = new System.Drawing.Point(56, 12);
            this.ultraDateTimeEditorValidFrom.Name = "ultraDateTimeEditorValidFrom";
            this.ultraDateTimeEditorValidFrom.Nullable = false;
            this.ultraDateTimeEditorValidFrom.Size = new System.Drawing.Size(86, 21);
            this.ultraDateTimeEditorValidFrom.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(7, 16);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(50, 17);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Gültig ab";
            this.labelDescription.UseCompatibleTextRendering = true;
            // 
            // groupBoxPersonelData
            // 
            this.groupBoxPersonelData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPersonelData.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxPersonelData.Controls.Add(this.labelFirstname);
            this.groupBoxPersonelData.Controls.Add(this.textBoxContractNumber);
            this.groupBoxPersonelData.Controls.Add(this.labelContractOfEmploymentFinish);
            this.groupBoxPersonelData.Controls.Add(this.labelContractOfEmploymentStart);
            this.groupBoxPersonelData.Controls.Add(this.ultraDateTimeEditorContractTo);
            this.groupBoxPersonelData.Controls.Add(this.ultraDateTimeEditorContractFrom);
            this.groupBoxPersonelData.Location = new System.Drawing.Point(12, 39);
            this.groupBoxPersonelData.Name = "groupBoxPersonelData";
            this.groupBoxPersonelData.Size = new System.Drawing.Size(487, 82);
            this.groupBoxPersonelData.TabIndex = 2;
            this.groupBoxPersonelData.TabStop = false;
            this.groupBoxPersonelData.Text = "Vertrag";
            // 
            // labelFirstname
            // 
            this.labelFirstname.AutoSize = true;
            this.labelFirstname.Location = new System.Drawing.Point(236, 26);
            this.labelFirstname.Name = "labelFirstname";
            this.labelFirstname.Size = new System.Drawing.Size(58, 13);
            this.labelFirstname.TabIndex = 2;
            this.labelFirstname.Text = "Vertrag Nr.";
            // 
            // textBoxContractNumber
            // 
            this.textBoxContractNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxContractNumber.Location = new System.Drawing.Point(298, 23);
            this.textBoxContractNumber.MaxLength = 50;
            this.textBoxContractNumber.Name = "textBoxContractNumber";
            this.textBoxContractNumber.Size = new System.Drawing.Size(176, 20);
            this.textBoxContractNumber.TabIndex = 3;
            // 
            // labelContractOfEmploymentFinish
            // 
            this.labelContractOfEmploymentFinish.AutoSize = true;
            this.labelContractOfEmploymentFinish.Location = new System.Drawing.Point(11, 53);
            this.labelContractOfEmploymentFinish.Name = "labelContractOfEmploymentFinish";
            this.labelContractOfEmploymentFinish.Size = new System.Drawing.Size(57, 13);
            this.labelContractOfEmploymentFinish.TabIndex = 4;
            this.labelContractOfEmploymentFinish.Text = "Vertrag bis";
            // 
            // labelContractOfEmploymentStart
            // 
            this.labelContractOfEmploymentStart.AutoSize = true;
            this.labelContractOfEmploymentStart.Location = new System.Drawing.Point(6, 26);
            this.labelContractOfEmploymentStart.Name = "labelContractOfEmploymentStart";
            this.labelContractOfEmploymentStart.Size = new System.Drawing.Size(62, 13);
            this.labelContractOfEmploymentStart.TabIndex = 0;
            this.labelContractOfEmploymentStart.Text = "Vertrag von";
            // 
            // ultraDateTimeEditorContractTo
            // 
            this.ultraDateTimeEditorContractTo.Location = new System.Drawing.Point(74, 49);
            this.ultraDateTimeEditorContractTo.MaxDate = new System.DateTime(4000, 1, 1, 0, 0, 0, 0);
            this.ultraDateTimeEditorContractTo.Name = "ultraDateTimeEditorContractTo";
            this.ultraDateTimeEditorContractTo.Size = new System.Drawing.Size(92, 21);
            this.ultraDateTimeEditorContractTo.TabIndex = 5;
            // 
            // ultraDateTimeEditorContractFrom
            // 
            this.ultraDateTimeEditorContractFrom.Location = new System.Drawing.Point(74, 22);
            this.ultraDateTimeEditorContractFrom.MaxDate = new System.DateTime(4000, 1, 1, 0, 0, 0, 0);
            this.ultraDateTimeEditorContractFrom.Name = "ultraDateTimeEditorContractFrom";
            this.ultraDateTimeEditorContractFrom.Size = new System.Drawing.Size(92, 21);
            this.ultraDateTimeEditorContractFrom.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.buttonApplyPrice2);
            this.groupBox2.Controls.Add(this.buttonApplyCost2);
            this.groupBox2.Controls.Add(this.buttonApplyPrice1);
            this.groupBox2.Controls.Add(this.buttonApplyCost1);
            this.groupBox2.Controls.Add(this.ultraNumericEditorPrice2);
            this.groupBox2.Controls.Add(this.ultraNumericEditorCost2);
            this.groupBox2.Controls.Add(this.ultraNumericEditorPrice1);
            this.groupBox2.Controls.Add(this.ultraNumericEditorCosts1);
            this.groupBox2.Controls.Add(this.labelPrice2);
            this.groupBox2.Controls.Add(this.labelPrice);
            this.groupBox2.Controls.Add(this.labelCosts2);
            this.groupBox2.Controls.Add(this.labelCosts);
            this.groupBox2.Location = new System.Drawing.Point(12, 229);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(487, 83);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kosten & Preise";
            // 
            // buttonApplyPrice2
            // 
            this.buttonApplyPrice2.Location = new System.Drawing.Point(456, 48);
            this.buttonApplyPrice2.Name = "buttonApplyPrice2";
            this.buttonApplyPrice2.Size = new System.Drawing.Size(18, 23);
            this.buttonApplyPrice2.TabIndex = 10;
            this.buttonApplyPrice2.Text = "!";
            this.buttonApplyPrice2.UseVisualStyleBackColor = true;
            // 
            // buttonApplyCost2
            // 
            this.buttonApplyCost2.Location = new System.Drawing.Point(456, 23);
            this.buttonApplyCost2.Name = "buttonApplyCost2";
            this.buttonApplyCost2.Size = new System.Drawing.Size(18, 23);
            this.buttonApplyCost2.TabIndex = 8;
            this.buttonApplyCost2.Text = "!";
            this.buttonApplyCost2.UseVisualStyleBackColor = true;
            // 
            // buttonApplyPrice1
            // 
            this.buttonApplyPrice1.Location = new System.Drawing.Point(208, 48);
            this.buttonApplyPrice1.Name = "buttonApplyPrice1";
            this.buttonApplyPrice1.Size = new System.Drawing.Size(18, 23);
            this.buttonApplyPrice1.TabIndex = 5;
            this.buttonApplyPrice1.Text = "!";
            this.buttonApplyPrice1.UseVisualStyleBackColor = true;
            // 
            // buttonApplyCost1
            // 
            this.buttonApplyCost1.Location = new System.Drawing.Point(208, 23);
            this.buttonApplyCost1.Name = "buttonApplyCost1";
            this.buttonApplyCost1.Size = new System.Drawing.Size(18, 23);
            this.buttonApplyCost1.TabIndex = 2;
            this.buttonApplyCost1.Text = "!";
            this.buttonApplyCost1.UseVisualStyleBackColor = true;
            // 
            // ultraNumericEditorPrice2
            // 
            this.ultraNumericEditorPrice2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNumericEditorPrice2.FormatString = "";
            this.ultraNumericEditorPrice2.Location = new System.Drawing.Point(379, 49);
            this.ultraNumericEditorPrice2.MaskInput = "nnnnnnn.nn";
            this.ultraNumericEditorPrice2.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.ultraNumericEditorPrice2.MinValue = 0;
            this.ultraNumericEditorPrice2.Name = "ultraNumericEditorPrice2";
            this.ultraNumericEditorPrice2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorPrice2.PromptChar = ' ';
            this.ultraNumericEditorPrice2.Size = new System.Drawing.Size(71, 21);
            this.ultraNumericEditorPrice2.TabIndex = 9;
            // 
            // ultraNumericEditorCost2
            // 
            this.ultraNumericEditorCost2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNumericEditorCost2.FormatString = "";
            this.ultraNumericEditorCost2.Location = new System.Drawing.Point(379, 24);
            this.ultraNumericEditorCost2.MaskInput = "nnnnnnn.nn";
            this.ultraNumericEditorCost2.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.ultraNumericEditorCost2.MinValue = 0;
            this.ultraNumericEditorCost2.Name = "ultraNumericEditorCost2";
            this.ultraNumericEditorCost2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorCost2.PromptChar = ' ';
            this.ultraNumericEditorCost2.Size = new System.Drawing.Size(71, 21);
            this.ultraNumericEditorCost2.TabIndex = 7;
            // 
            // ultraNumericEditorPrice1
            // 
            this.ultraNumericEditorPrice1.FormatString = "";
            this.ultraNumericEditorPrice1.Location = new System.Drawing.Point(133, 49);
            this.ultraNumericEditorPrice1.MaskInput = "nnnnnnn.nn";
            this.ultraNumericEditorPrice1.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.ultraNumericEditorPrice1.MinValue = 0;
            this.ultraNumericEditorPrice1.Name = "ultraNumericEditorPrice1";
            this.ultraNumericEditorPrice1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorPrice1.PromptChar = ' ';
            this.ultraNumericEditorPrice1.Size = new System.Drawing.Size(69, 21);
            this.ultraNumericEditorPrice1.TabIndex = 4;
            // 
            // ultraNumericEditorCosts1
            // 
            this.ultraNumericEditorCosts1.FormatString = "";
            this.ultraNumericEditorCosts1.Location = new System.Drawing.Point(133, 24);
            this.ultraNumericEditorCosts1.MaskInput = "nnnnnnn.nn";
            this.ultraNumericEditorCosts1.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.ultraNumericEditorCosts1.MinValue = 0;
            this.ultraNumericEditorCosts1.Name = "ultraNumericEditorCosts1";
            this.ultraNumericEditorCosts1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorCosts1.PromptChar = ' ';
            this.ultraNumericEditorCosts1.Size = new System.Drawing.Size(69, 21);
            this.ultraNumericEditorCosts1.TabIndex = 1;
            // 
            // labelPrice2
            // 
            this.labelPrice2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPrice2.AutoSize = true;
            this.labelPrice2.Location = new System.Drawing.Point(240, 53);
            this.labelPrice2.Name = "labelPrice2";
            this.labelPrice2.Size = new System.Drawing.Size(113, 13);
            this.labelPrice2.TabIndex = 81;
            this.labelPrice2.Text = "Preis2 à Stunde (MP2)";
            // 
            // labelPrice
            // 
            this.labelPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(240, 27);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(134, 13);
            this.labelPrice.TabIndex = 6;
            this.labelPrice.Text = "Vollkosten à Stunde (MVK)";
            // 
            // labelCosts2
            // 
            this.labelCosts2.AutoSize = true;
            this.labelCosts2.Location = new System.Drawing.Point(14, 53);
            this.labelCosts2.Name = "labelCosts2";
            this.labelCosts2.Size = new System.Drawing.Size(101, 13);
            this.labelCosts2.TabIndex = 3;
            this.labelCosts2.Text = "Preis à Stunde (MP)";
            // 
            // labelCosts
            // 
            this.labelCosts.AutoSize = true;
            this.labelCosts.Location = new System.Drawing.Point(14, 27);
            this.labelCosts.Name = "labelCosts";
            this.labelCosts.Size = new System.Drawing.Size(111, 13);
            this.labelCosts.TabIndex = 0;
            this.labelCosts.Text = "Kosten à Stunde (MK)";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.ultraNumericEditorSalaryMonthly);
            this.groupBox1.Controls.Add(this.checkBoxMonthlyPayment);
            this.groupBox1.Controls.Add(this.ultraNumericEditorSalaryGross);
            this.groupBox1.Controls.Add(this.ultraNumericEditoSalaryPerHour);
            this.groupBox1.Controls.Add(this.ultraNumericEditorSalary);
            this.groupBox1.Controls.Add(this.radioButtonNotFixedSalary);
            this.groupBox1.Controls.Add(this.radioButtonFixedSalary);
            this.groupBox1.Controls.Add(this.labelHourlyWageRate);
            this.groupBox1.Controls.Add(this.labelEmployeeGrossSalery);
            this.groupBox1.Controls.Add(this.labelEmployerGrossSalery);
            this.groupBox1.Location = new System.Drawing.Point(12, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 96);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Beziehung";
            // 
            // ultraNumericEditorSalaryMonthly
            // 
            this.ultraNumericEditorSalaryMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNumericEditorSalaryMonthly.FormatString = "";
            this.ultraNumericEditorSalaryMonthly.Location = new System.Drawing.Point(379, 69);
            this.ultraNumericEditorSalaryMonthly.MaskInput = "nnnnnnnnn.nn";
            this.ultraNumericEditorSalaryMonthly.MaxValue = 999999999;
            this.ultraNumericEditorSalaryMonthly.MinValue = 0;
            this.ultraNumericEditorSalaryMonthly.Name = "ultraNumericEditorSalaryMonthly";
            this.ultraNumericEditorSalaryMonthly.Nullable = true;
            this.ultraNumericEditorSalaryMonthly.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorSalaryMonthly.PromptChar = ' ';
            this.ultraNumericEditorSalaryMonthly.Size = new System.Drawing.Size(95, 21);
            this.ultraNumericEditorSalaryMonthly.TabIndex = 9;
            // 
            // checkBoxMonthlyPayment
            // 
            this.checkBoxMonthlyPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxMonthlyPayment.AutoSize = true;
            this.checkBoxMonthlyPayment.Location = new System.Drawing.Point(273, 72);
            this.checkBoxMonthlyPayment.Name = "checkBoxMonthlyPayment";
            this.checkBoxMonthlyPayment.Size = new System.Drawing.Size(100, 17);
            this.checkBoxMonthlyPayment.TabIndex = 8;
            this.checkBoxMonthlyPayment.Text = "Vergütung mntl.";
            this.checkBoxMonthlyPayment.UseVisualStyleBackColor = true;
            // 
            // ultraNumericEditorSalaryGross
            // 
            this.ultraNumericEditorSalaryGross.FormatString = "";
            this.ultraNumericEditorSalaryGross.Location = new System.Drawing.Point(134, 69);
            this.ultraNumericEditorSalaryGross.MaskInput = "nnnnnnnnn.nn";
            this.ultraNumericEditorSalaryGross.MaxValue = 999999999;
            this.ultraNumericEditorSalaryGross.MinValue = 0;
            this.ultraNumericEditorSalaryGross.Name = "ultraNumericEditorSalaryGross";
            this.ultraNumericEditorSalaryGross.Nullable = true;
            this.ultraNumericEditorSalaryGross.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorSalaryGross.PromptChar = ' ';
            this.ultraNumericEditorSalaryGross.Size = new System.Drawing.Size(93, 21);
            this.ultraNumericEditorSalaryGross.TabIndex = 4;
            // 
            // ultraNumericEditoSalaryPerHour
            // 
            this.ultraNumericEditoSalaryPerHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNumericEditoSalaryPerHour.FormatString = "";
            this.ultraNumericEditoSalaryPerHour.Location = new System.Drawing.Point(379, 42);
            this.ultraNumericEditoSalaryPerHour.MaskInput = "nnnnnnnnn.nn";
            this.ultraNumericEditoSalaryPerHour.MaxValue = 999999999;
            this.ultraNumericEditoSalaryPerHour.MinValue = 0;
            this.ultraNumericEditoSalaryPerHour.Name = "ultraNumericEditoSalaryPerHour";
            this.ultraNumericEditoSalaryPerHour.Nullable = true;
            this.ultraNumericEditoSalaryPerHour.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditoSalaryPerHour.PromptChar = ' ';
            this.ultraNumericEditoSalaryPerHour.Size = new System.Drawing.Size(95, 21);
            this.ultraNumericEditoSalaryPerHour.TabIndex = 7;
            // 
            // ultraNumericEditorSalary
            // 
            this.ultraNumericEditorSalary.FormatString = "";
            this.ultraNumericEditorSalary.Location = new System.Drawing.Point(133, 42);
            this.ultraNumericEditorSalary.MaskInput = "nnnnnnnnn.nn";
            this.ultraNumericEditorSalary.MaxValue = 999999999;
            this.ultraNumericEditorSalary.MinValue = 0;
            this.ultraNumericEditorSalary.Name = "ultraNumericEditorSalary";
            this.ultraNumericEditorSalary.Nullable = true;
            this.ultraNumericEditorSalary.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorSalary.PromptChar = ' ';
            this.ultraNumericEditorSalary.Size = new System.Drawing.Size(93, 21);
            this.ultraNumericEditorSalary.TabIndex = 2;
            // 
            // radioButtonNotFixedSalary
            // 
            this.radioButtonNotFixedSalary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonNotFixedSalary.AutoSize = true;
            this.radioButtonNotFixedSalary.Location = new System.Drawing.Point(273, 16);
            this.radioButtonNotFixedSalary.Name = "radioButtonNotFixedSalary";
            this.radioButtonNotFixedSalary.Size = new System.Drawing.Size(91, 17);
            this.radioButtonNotFixedSalary.TabIndex = 5;
            this.radioButtonNotFixedSalary.TabStop = true;
            this.radioButtonNotFixedSalary.Text = "Frei / Honorar";
            this.radioButtonNotFixedSalary.UseVisualStyleBackColor = true;
            // 
            // radioButtonFixedSalary
            // 
            this.radioButtonFixedSalary.AutoSize = true;
            this.radioButtonFixedSalary.Location = new System.Drawing.Point(21, 16);
            this.radioButtonFixedSalary.Name = "radioButtonFixedSalary";
            this.radioButtonFixedSalary.Size = new System.Drawing.Size(74, 17);
            this.radioButtonFixedSalary.TabIndex = 0;
            this.radioButtonFixedSalary.TabStop = true;
            this.radioButtonFixedSalary.Text = "Anstellung";
            this.radioButtonFixedSalary.UseVisualStyleBackColor = true;
            // 
            // labelHourlyWageRate
            // 
            this.labelHourlyWageRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHourlyWageRate.AutoSize = true;
            this.labelHourlyWageRate.Location = new System.Drawing.Point(273, 46);
            this.labelHourlyWageRate.Name = "labelHourlyWageRate";
            this.labelHourlyWageRate.Size = new System.Drawing.Size(86, 13);
            this.labelHourlyWageRate.TabIndex = 6;
            this.labelHourlyWageRate.Text = "Kosten á Stunde";
            // 
            // labelEmployeeGrossSalery
            // 
            this.labelEmployeeGrossSalery.AutoSize = true;
            this.labelEmployeeGrossSalery.Location = new System.Drawing.Point(21, 46);
            this.labelEmployeeGrossSalery.Name = "labelEmployeeGrossSalery";
            this.labelEmployeeGrossSalery.Size = new System.Drawing.Size(96, 13);
            this.labelEmployeeGrossSalery.TabIndex = 1;
            this.labelEmployeeGrossSalery.Text = "Arbeitnehmerbrutto";
            // 
            // labelEmployerGrossSalery
            // 
            this.labelEmployerGrossSalery.AutoSize = true;
            this.labelEmployerGrossSalery.Location = new System.Drawing.Point(21, 73);
            this.labelEmployerGrossSalery.Name = "labelEmployerGrossSalery";
            this.labelEmployerGrossSalery.Size = new System.Drawing.Size(107, 13);
            this.labelEmployerGrossSalery.TabIndex = 3;
            this.labelEmployerGrossSalery.Text = "Arbeitgeberbelastung";
            // 
            // FormEmployeeContractSetting
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 602);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(519, 634);
            this.Name = "FormEmployeeContractSetting";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowIcon = false;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Kosten & Preise";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).EndInit();
            this.groupBoxPersonelData.ResumeLayout(false);
            this.groupBoxPersonelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorContractTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorContractFrom)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPrice2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCost2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPrice1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCosts1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSalaryMonthly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSalaryGross)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditoSalaryPerHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSalary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Methods
	}
}
