/*
 * Shows and edits a project's scheduling settings in a dialog: calculation direction with its
 * start or finish date, the default task constraint, the PSP code start and prefix, the price
 * list, the holiday province, defaults for new tasks, and whether the dialog opens initially. The
 * Load handler disables the form, OnLoad starts the base dialog's background worker, and its
 * completion fills the controls from controller.Project and subscribes the change handlers. Every
 * tracked control change runs UpdateDialogButtons, while IsValid combines date validation with
 * HasChanges. OnSave writes the values back to the project, recalculates the schedule and reloads
 * the controls with the handlers detached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Prime.Client.Properties;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataObjects;

namespace Prime.Client.Forms.Project
{
    /// <summary>
    /// A modal settings dialog on top of BaseDialog that reads from and writes to the project held
    /// by a ProjectTaskController.
    /// </summary>
    public class FormProjectTasksSettings : BaseDialog
    {
        #region Fields
       
        /// <summary>
        /// The only data source and sink: ApplyData and HasChanges read controller.Project, and
        /// OnSave writes to it and then calls CalculateCpm on the controller.
        /// </summary>
        private readonly ProjectTaskController controller;

        #endregion

        #region Constructors

        public FormProjectTasksSettings(ProjectTaskController controller)
        {
            // InitializeComponent must run first, because the settings below overwrite designer
            // values; ShowButtonApply ends up false even though the designer sets it to true.
            this.InitializeComponent();
            this.controller = controller;
            this.ShowButtonApply = false;
            this.AskForSaveOnClose = true;
            // base.OnLoad raises Load, so this handler disables the form before OnLoad starts the
            // background worker.
            this.Load += this.FormProjectTasksSettingsLoad;
            // KeyPreview lets the form's KeyDown handler see the Return key even when a child
            // control has focus.
            this.KeyPreview = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Finish date at MinValue if the value is not set or invalid
        /// </summary>
        public DateTime FinishDate => this.udtFinish.Value != null && this.udtFinish.Value != DBNull.Value
            ? (DateTime)this.udtFinish.Value
            : DateTime.MinValue;

        /// <summary>
        /// Forwards to the base property unchanged; sealed stops derived forms from overriding it
        /// again.
        /// </summary>
        public sealed override System.Drawing.Size MinimumSize
        {
            get => base.MinimumSize;
            set => base.MinimumSize = value;
        }

        /// <summary>
        /// Start date at MinValue if the value is not set or invalid
        /// </summary>
        public DateTime StartDate => this.udtStart.Value != null && this.udtStart.Value != DBNull.Value
            ? (DateTime)this.udtStart.Value
            : DateTime.MinValue;

        /// <summary>
        /// Compares each control with the matching project value or stored setting and returns true
        /// at the first difference, so the order of checks only affects speed, not the result.
        /// </summary>
        protected override bool HasChanges
        {
            get
            {
                if (this.radioButtonForeward.Checked != this.controller.Project.CalculateForward
                    || this.radioButtonBackward.Checked == this.controller.Project.CalculateForward
                    || this.checkBoxIsAccountableDefault.Checked != this.controller.Project.IsAccountableDefault
                    || (ConstraintType) this.dropDownConstraintType1.Value.Type
                    != this.controller.Project.DefaultConstraint
                    || this.checkBoxDisableOverBookedDefault.Checked != this.controller.Project.DisableOverBookedDefault
                    || this.checkBoxWarnTaskOverBookedDefault.Checked
                    != this.controller.Project.WarnTaskOverBookedDefault
                    || (int) this.ultraNumericEditorTaskWarnThreshHoldDefault.Value
                    != this.controller.Project.TaskWarnThreshHold
                    || this.checkBoxWarnTaskOverBookedDefault.Checked
                    != this.controller.Project.WarnTaskOverBookedDefault
                    || this.checkBoxEmailInActiveDefault.Checked != this.controller.Project.EmailInActiveDefault
                    || IsPspCodeChanged())
                {
                    return true;
                }

                if (this.comboBoxPriceLists.SelectedPriceListGuid != this.controller.Project.PriceListGuid)
                {
                    return true;
                }

                // When the project already has a province, a combo value of 0 is not counted as a
                // change; only a different non-zero value is.
                if (this.controller.Project.HolidayProvinceId.HasValue
                    && this.comboBoxProvince.Value != 0
                    && this.comboBoxProvince.Value != this.controller.Project.HolidayProvinceId.Value)
                {
                    return true;
                }

                // && binds tighter than ||, so this is (no stored province and a non-zero combo
                // value) OR the show-initially checkbox differs from the stored setting. A
                // province preselected from the user's branch in ApplyData therefore counts as a
                // change for a project without one.
                if (!this.controller.Project.HolidayProvinceId.HasValue
                    && this.comboBoxProvince.Value != 0
                    || this.checkBoxShowDialogInitially.Checked !=
                       Settings.FormLayout.Default.ProjecttasksGanttViewSettings.ShowSettingsInitially)
                {
                    return true;
                }

                // Only the date editor enabled by the chosen direction is compared; StartDate
                // falls back to DateTime.MinValue when the editor is empty.
                if (this.udtStart.Enabled &&
                    this.StartDate.Date != this.controller.Project.StartDate.Date)
                {
                    return true;
                }

                return this.udtFinish.Enabled &&
                       this.FinishDate.Date != (DateTime)this.controller.Project.FinishDate;
            }
        }

        /// <summary>
        /// &amp;&amp; short-circuits, so ValidateFinishDate, and with it the refresh of its error
        /// mark, only runs after the start date passes.
        /// </summary>
        protected override bool IsValid => this.ValidateStartDate() && this.ValidateFinishDate() && this.HasChanges;

        #endregion

        #region Methods

        /// <summary>
        /// Runs after the background worker finishes. The order matters: InitializeControls fills
        /// the constraint and province lists before ApplyData selects values in them, and the
        /// handlers are subscribed only afterwards so that populating the controls does not fire
        /// EnableButtonOk.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender,
                                                               RunWorkerCompletedEventArgs e)
        {
            this.InitializeControls();
            this.ApplyData();
            this.RegisterEvents(true);

            // Undoes the disabling and the wait cursor set in FormProjectTasksSettingsLoad;
            // DoEvents lets the form repaint before the base completion logic runs.
            this.Enabled = true;
            this.Cursor = Cursors.Default;
            Application.DoEvents();

            base.OnBackgroundWorkerRunCompleted(sender, e);
            // Set after the base call, so the OK button ends up enabled whatever the base method
            // did to it.
            this.buttonOK.Enabled = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.RunBackgroundWorker();
        }

        /// <summary>
        /// Returns false to keep the dialog open, either when the user declines the price list
        /// change or when an exception occurs; otherwise it returns the base result.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                // The price list block runs only when a price list is selected and it differs from
                // the project's current one.
                if (this.comboBoxPriceLists.SelectedPriceListGuid.HasValue &&
                    this.comboBoxPriceLists.SelectedPriceListGuid != this.controller.Project.PriceListGuid)
                {
                    // Asks the project service which activity types already booked on this project
                    // are missing from the newly selected price list.
                    List<Guid> notContainedActivityTypeGuids =
                        (List<Guid>)WebService.WebServiceCache.ProjectService.GetBookedActivityTypesNotInPriceListByProject(
                                                                                                                this.controller.Project
                                                                                                                    .Id,
                                                                                                                this.comboBoxPriceLists
                                                                                                                    .SelectedPriceListGuid
                                                                                                                    .Value);

                    if (notContainedActivityTypeGuids.Count > 0)
                    {
                        // When some are missing, the result of
                        // ShowFormPriceListMissingActivityTypes decides whether saving continues.
                        if (!App.MyMainWindow.ShowFormPriceListMissingActivityTypes(notContainedActivityTypeGuids))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // A project without a price list gets the new one without a prompt;
                        // otherwise the user must confirm, with No as the default button.
                        DialogResult answer = controller.Project.PriceListGuid == null
                                                  ? DialogResult.Yes
                                                  : MessageBox.Show(
                                                                    this,
                                                                    "Wenn Sie die Preisliste des Projekts ändern werden alle Leistungsarten\r\n" +
                                                                    "aus den Vorgängen entfernt, welche sich nicht in der neuen Preisliste befinden.\r\n\r\n" +
                                                                    "Sind Sie sicher, dass Sie die Preisliste ändern möchten ?",
                                                                    "Preisliste ändern",
                                                                    MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Exclamation,
                                                                    MessageBoxDefaultButton.Button2);


                        if (answer == DialogResult.Yes)
                        {
                            this.controller.SetNewProjectPriceList(
                                                                   Caching.CacheManager.Instance.GetPriceListFromCache(
                                                                        this.comboBoxPriceLists.SelectedPriceListGuid.Value));
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // The PSP start and prefix are handed to the controller together and only when one
                // of them differs from the project.
                if (this.IsPspCodeChanged())
                {
                    this.controller.SetPspCode((int) this.numericEditorPSPCode.Value, this.textboxPrefix.Text);
                }

                // The casts rely on the dropdown items being EnumWrapper values of ConstraintType,
                // as added in InitializeControls.
                this.controller.Project.DefaultConstraint = (ConstraintType) this.dropDownConstraintType1.Value.Type;
                this.controller.Project.DisableOverBookedDefault = this.checkBoxDisableOverBookedDefault.Checked;
                this.controller.Project.IsAccountableDefault = this.checkBoxIsAccountableDefault.Checked;
                this.controller.Project.TaskWarnThreshHold = (int) this.ultraNumericEditorTaskWarnThreshHoldDefault
                                                                       .Value;
                this.controller.Project.WarnTaskOverBookedDefault = this.checkBoxWarnTaskOverBookedDefault.Checked;
                this.controller.Project.EmailInActiveDefault = this.checkBoxEmailInActiveDefault.Checked;
                this.controller.Project.HolidayProvinceId = this.comboBoxProvince.Value;
                // This flag is stored in the user's form layout settings, not on the project, and
                // is saved right away.
                Settings.FormLayout.Default.ProjecttasksGanttViewSettings.ShowSettingsInitially =
                    this.checkBoxShowDialogInitially.Checked;
                Settings.FormLayout.Default.Save();
                // Only the date for the chosen direction is written, and a MinValue result (empty
                // editor) leaves the project's date unchanged. Example: backward mode with an
                // empty finish editor keeps the old FinishDate.
                if (this.radioButtonForeward.Checked)
                {
                    if (this.StartDate != DateTime.MinValue)
                    {
                        this.controller.Project.StartDate = this.StartDate;
                    }
                }
                else
                {
                    if (this.FinishDate != DateTime.MinValue)
                    {
                        this.controller.Project.FinishDate = this.FinishDate;
                    }
                }

                // The direction is written after the dates so that CalculateCpm sees both
                // together.
                this.controller.Project.CalculateForward = this.radioButtonForeward.Checked;

                // Recalculates the project schedule with the new direction, dates and defaults.
                this.controller.CalculateCpm();

                // Handlers are detached while ApplyData reloads the recalculated values, so that
                // the programmatic updates do not trigger EnableButtonOk or duplicate the KeyDown
                // subscription.
                this.RegisterEvents(false);
                this.ApplyData();
                this.RegisterEvents(true);

                this.UpdateDialogButtons();

                return base.OnSave();
            }
            catch (Exception ex)
            {
                // Any failure is reported through Globals.HandleException, and returning false
                // keeps the dialog open.
                Globals.HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// Enables the start editor only in forward mode and the finish editor only in backward
        /// mode, which also decides which date HasChanges compares. The threshold label and editor
        /// follow the overbooking-warning checkbox.
        /// </summary>
        protected override void UpdateDialogButtons()
        {
            this.udtStart.Enabled = this.radioButtonForeward.Checked;
            this.udtFinish.Enabled = this.radioButtonBackward.Checked;

            this.labelTaskWarThreshHold1.Enabled = this.checkBoxWarnTaskOverBookedDefault.Checked;
            this.labelTaskWarThreshHold2.Enabled = this.checkBoxWarnTaskOverBookedDefault.Checked;
            this.ultraNumericEditorTaskWarnThreshHoldDefault.Enabled =
                this.checkBoxWarnTaskOverBookedDefault.Checked;

            base.UpdateDialogButtons();
        }

        /// <summary>
        /// Copies the project's values into the controls; it is called after loading and again
        /// after each save.
        /// </summary>
        private void ApplyData()
        {
            // The start editor shows Project.StartAt, while HasChanges and OnSave use
            // Project.StartDate.
            this.udtStart.Value = this.controller.Project.StartAt;
            this.udtFinish.Value = this.controller.Project.FinishDate;
            this.radioButtonForeward.Checked = this.controller.Project.CalculateForward;
            this.radioButtonBackward.Checked = !this.controller.Project.CalculateForward;
            // Wraps the enum so the value matches one of the items added in InitializeControls.
            this.dropDownConstraintType1.Value = new EnumWrapper(this.controller.Project.DefaultConstraint);

            this.numericEditorPSPCode.Value = this.controller.Project.PspCodeStart;
            this.textboxPrefix.Text = this.controller.Project.PspCodePrefix;

            this.checkBoxIsAccountableDefault.Checked = this.controller.Project.IsAccountableDefault;
            this.checkBoxDisableOverBookedDefault.Checked = this.controller.Project.DisableOverBookedDefault;
            this.checkBoxWarnTaskOverBookedDefault.Checked = this.controller.Project.WarnTaskOverBookedDefault;
            this.ultraNumericEditorTaskWarnThreshHoldDefault.Value = this.controller.Project.TaskWarnThreshHold;
            this.checkBoxEmailInActiveDefault.Checked = this.controller.Project.EmailInActiveDefault;

            // With no stored user choice, the application-wide default is copied into the layout
            // settings, so .Value below is always set.
            if (!Settings.FormLayout.Default.ProjecttasksGanttViewSettings.ShowSettingsInitially.HasValue)
            {
                Settings.FormLayout.Default.ProjecttasksGanttViewSettings.ShowSettingsInitially =
                    Caching.CacheManager.Instance.PrimeSettings.ShowProjectDialogInitially;
            }

            this.checkBoxShowDialogInitially.Checked = Settings.FormLayout.Default.ProjecttasksGanttViewSettings
                                                               .ShowSettingsInitially.Value;

            // After a price list change in the controller, the project's guid is passed as the
            // third argument, with null as the second, instead of as the second.
            if (this.controller.ProjectPriceListChanged)
            {
                this.comboBoxPriceLists.Initialize(
                                                   this.controller.Project.CustomerId,
                                                   null,
                                                   this.controller.Project.PriceListGuid);
            }
            else
            {
                this.comboBoxPriceLists.Initialize(
                                                   this.controller.Project.CustomerId,
                                                   this.controller.Project.PriceListGuid);
            }

            // The province comes from the project if set; otherwise it comes from the current
            // user's department and its branch. If either cache lookup returns null, the combo
            // keeps its current value.
            if (this.controller.Project.HolidayProvinceId != null)
            {
                this.comboBoxProvince.Value = this.controller.Project.HolidayProvinceId.Value;
            }
            else
            {
                DepartmentData departmentData = Caching.CacheManager.Instance.DepartmentCache.Get(
                                                                                                  Caching.CacheManager
                                                                                                         .Instance.UserInfo
                                                                                                         .DepartmentId);
                if (departmentData != null)
                {
                    BranchData branchData = Caching.CacheManager.Instance.BranchCache.Get(departmentData.BranchId);
                    if (branchData != null)
                    {
                        this.comboBoxProvince.Value = branchData.FederalStateId;
                    }
                }
            }

            // Brings the enabled state of the date and threshold controls in line with the values
            // just loaded.
            this.UpdateDialogButtons();
        }

        /// <summary>
        /// The single handler shared by every tracked control event; it only refreshes control
        /// enabling and the dialog buttons.
        /// </summary>
        private void EnableButtonOk(object sender, EventArgs e)
        {
            this.UpdateDialogButtons();
        }

        /// <summary>
        /// Return acts like clicking OK. Exceptions from the save path are caught here, because an
        /// event handler has no caller to pass them to.
        /// </summary>
        private void FormProjectTasksSettingsKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.OnButtonOkClicked();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Blocks input and shows a wait cursor until the background worker completion re-enables
        /// the form.
        /// </summary>
        private void FormProjectTasksSettingsLoad(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
        }

        /// <summary>
        /// Offers three constraint types for new tasks and fills the province list; it must run
        /// before ApplyData selects values in these controls.
        /// </summary>
        private void InitializeControls()
        {
            this.dropDownConstraintType1.AddItem(new EnumWrapper(ConstraintType.None));
            this.dropDownConstraintType1.AddItem(new EnumWrapper(ConstraintType.StartNotEalierThan));
            this.dropDownConstraintType1.AddItem(new EnumWrapper(ConstraintType.FinishNotLaterThan));

            this.comboBoxProvince.InitComboBox();
        }

        /// <summary>
        /// Shared by HasChanges and OnSave. The decimal editor value is cast to int before it is
        /// compared with PspCodeStart.
        /// </summary>
        private bool IsPspCodeChanged()
        {
            return (int) this.numericEditorPSPCode.Value != this.controller.Project.PspCodeStart
                   ||
                   this.textboxPrefix.Text != this.controller.Project.PspCodePrefix;
        }

        /// <summary>
        /// Both branches list the same 18 subscriptions, so a detach followed by a register leaves
        /// exactly one subscription per event. Any new control must be added to both lists.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            if (register)
            {
                this.checkBoxEmailInActiveDefault.CheckedChanged += this.EnableButtonOk;
                this.checkBoxIsAccountableDefault.CheckedChanged += this.EnableButtonOk;
                this.checkBoxDisableOverBookedDefault.CheckedChanged += this.EnableButtonOk;
                this.checkBoxWarnTaskOverBookedDefault.CheckedChanged += this.EnableButtonOk;
                this.ultraNumericEditorTaskWarnThreshHoldDefault.ValueChanged += this.EnableButtonOk;
                this.KeyDown += this.FormProjectTasksSettingsKeyDown;
                this.comboBoxPriceLists.SelectedPriceListChanged += this.EnableButtonOk;
                this.checkBoxShowDialogInitially.CheckedChanged += this.EnableButtonOk;
                this.comboBoxProvince.ValueChanged += this.EnableButtonOk;
                this.dropDownConstraintType1.ValueChanged += this.EnableButtonOk;
                // Leave is subscribed besides ValueChanged for both date editors, so the buttons
                // also update when focus leaves the editor.
                this.udtStart.Leave += this.EnableButtonOk;
                this.udtStart.ValueChanged += this.EnableButtonOk;
                this.udtFinish.Leave += this.EnableButtonOk;
                this.udtFinish.ValueChanged += this.EnableButtonOk;
                this.radioButtonBackward.CheckedChanged += this.EnableButtonOk;
                this.radioButtonForeward.CheckedChanged += this.EnableButtonOk;
                this.numericEditorPSPCode.ValueChanged += this.EnableButtonOk;
                this.textboxPrefix.TextChanged += this.EnableButtonOk;
            }
            else
            {
                this.checkBoxIsAccountableDefault.CheckedChanged -= this.EnableButtonOk;
                this.checkBoxEmailInActiveDefault.CheckedChanged -= this.EnableButtonOk;
                this.checkBoxDisableOverBookedDefault.CheckedChanged -= this.EnableButtonOk;
                this.checkBoxWarnTaskOverBookedDefault.CheckedChanged -= this.EnableButtonOk;
                this.ultraNumericEditorTaskWarnThreshHoldDefault.ValueChanged -= this.EnableButtonOk;
                this.KeyDown -= this.FormProjectTasksSettingsKeyDown;
                this.comboBoxPriceLists.SelectedPriceListChanged -= this.EnableButtonOk;
                this.checkBoxShowDialogInitially.CheckedChanged -= this.EnableButtonOk;
                this.comboBoxProvince.ValueChanged -= this.EnableButtonOk;
                this.dropDownConstraintType1.ValueChanged -= this.EnableButtonOk;
                this.udtStart.Leave -= this.EnableButtonOk;
                this.udtStart.ValueChanged -= this.EnableButtonOk;
                this.udtFinish.Leave -= this.EnableButtonOk;
                this.udtFinish.ValueChanged -= this.EnableButtonOk;
                this.radioButtonBackward.CheckedChanged -= this.EnableButtonOk;
                this.radioButtonForeward.CheckedChanged -= this.EnableButtonOk;
                this.numericEditorPSPCode.ValueChanged -= this.EnableButtonOk;
                this.textboxPrefix.TextChanged -= this.EnableButtonOk;
            }
        }

        /// <summary>
        /// The error mark is cleared first, so a finish date that was flagged earlier is reset once
        /// it is filled in or forward mode is chosen.
        /// </summary>
        private bool ValidateFinishDate()
        {
            this.udtFinish.Appearance.BackColor = SystemColors.Window;
            this.errorProvider.SetError(this.udtFinish, String.Empty);

            if (this.radioButtonBackward.Checked)
            {
                // Only an empty editor, null or DBNull, fails, and only in backward mode; in
                // forward mode the finish date may be empty.
                if (this.udtFinish.Value == null || this.udtFinish.Value == DBNull.Value)
                {
                    this.udtFinish.Appearance.BackColor = UserSettings.Default.ColorInvalidBackground;
                    this.errorProvider.SetError(
                                                this.udtFinish,
                                                "Für eine Berechnung der Vorgänge muss ein Ende Datum gesetzt werden.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Mirrors ValidateFinishDate for the start date, which is required only in forward mode.
        /// </summary>
        private bool ValidateStartDate()
        {
            this.udtStart.Appearance.BackColor = SystemColors.Window;
            this.errorProvider.SetError(this.udtStart, String.Empty);

            if (this.radioButtonForeward.Checked)
            {
                if (this.udtStart.Value == null || this.udtStart.Value == DBNull.Value)
                {
                    this.udtStart.Appearance.BackColor = UserSettings.Default.ColorInvalidBackground;
                    this.errorProvider.SetError(
                                                this.udtStart,
                                                "Für eine Berechnung der Vorgänge muss ein Start Datum gesetzt werden.");
                    return false;
                }
            }

            return true;
        }

        #region Designer controls

        /// <summary>
        /// Holds the components created with it, here the errorProvider, so that Dispose releases
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBoxCalender;
        private Controls.ComboBox.ComboBoxProvince comboBoxProvince;
        private System.Windows.Forms.Label labelBundesland;
        private Controls.ComboBox.ComboBoxPriceLists comboBoxPriceLists;
        private System.Windows.Forms.GroupBox groupBoxPriceList;
        private System.Windows.Forms.GroupBox gbProject;
        private System.Windows.Forms.Label labelStartDate;
        private System.Windows.Forms.Label labelDefaultConstraint;
        private Controls.ComboBox.DropDownConstraintType dropDownConstraintType1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtFinish;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtStart;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.CheckBox checkBoxShowDialogInitially;
        private System.Windows.Forms.GroupBox gbPspCode;
        /// <summary>
        /// The designer limits the prefix to 20 characters.
        /// </summary>
        private System.Windows.Forms.TextBox textboxPrefix;
        private System.Windows.Forms.Label lblPrefix;
        /// <summary>
        /// The designer allows 0 to 10000, starting at 1; IsPspCodeChanged and OnSave cast the
        /// value to int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericEditorPSPCode;
        private System.Windows.Forms.Label lblFstCode;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonBackward;
        private System.Windows.Forms.RadioButton radioButtonForeward;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxEmailInActiveDefault;
        private System.Windows.Forms.CheckBox checkBoxDisableOverBookedDefault;

        /// <summary>
        /// The designer restricts this editor to 0 to 100 with a percent input mask, and OnSave
        /// casts its value to int.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorTaskWarnThreshHoldDefault;
        private System.Windows.Forms.Label labelTaskWarThreshHold2;
        private System.Windows.Forms.Label labelTaskWarThreshHold1;
        private System.Windows.Forms.CheckBox checkBoxWarnTaskOverBookedDefault;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxIsAccountableDefault;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources held in components are released here; base.Dispose handles
            // the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FormProjectTasksSettings));
            this.groupBoxCalender = new System.Windows.Forms.GroupBox();
            this.comboBoxProvince = new Prime.Client.Controls.ComboBox.ComboBoxProvince();
            this.labelBundesland = new System.Windows.Forms.Label();
            this.comboBoxPriceLists = new Prime.Client.Controls.ComboBox.ComboBoxPriceLists();
            this.groupBoxPriceList = new System.Windows.Forms.GroupBox();
            this.gbProject = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonBackward = new System.Windows.Forms.RadioButton();
            this.radioButtonForeward = new System.Windows.Forms.RadioButton();
            this.labelStartDate = new System.Windows.Forms.Label();
            this.labelDefaultConstraint = new System.Windows.Forms.Label();
            this.dropDownConstraintType1 = new Prime.Client.Controls.ComboBox.DropDownConstraintType();
            this.udtFinish = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblFinish = new System.Windows.Forms.Label();
            this.checkBoxShowDialogInitially = new System.Windows.Forms.CheckBox();
            this.textboxPrefix = new System.Windows.Forms.TextBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.numericEditorPSPCode = new System.Windows.Forms.NumericUpDown();
            this.gbPspCode = new System.Windows.Forms.GroupBox();
            this.lblFstCode = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxIsAccountableDefault = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraNumericEditorTaskWarnThreshHoldDefault = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelTaskWarThreshHold2 = new System.Windows.Forms.Label();
            this.labelTaskWarThreshHold1 = new System.Windows.Forms.Label();
            this.checkBoxWarnTaskOverBookedDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailInActiveDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableOverBookedDefault = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.groupBoxCalender.SuspendLayout();
            this.groupBoxPriceList.SuspendLayout();
            this.gbProject.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorPSPCode)).BeginInit();
            this.gbPspCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIsAccountableDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorTaskWarnThreshHoldDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(55, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(147, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(239, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBox1);
            this.panelMain.Controls.Add(this.groupBoxCalender);
            this.panelMain.Controls.Add(this.gbProject);
            this.panelMain.Controls.Add(this.checkBoxShowDialogInitially);
            this.panelMain.Controls.Add(this.groupBoxPriceList);
            this.panelMain.Controls.Add(this.gbPspCode);
            this.panelMain.Size = new System.Drawing.Size(329, 535);
            // 
            // groupBoxCalender
            // 
            this.groupBoxCalender.Controls.Add(this.comboBoxProvince);
            this.groupBoxCalender.Controls.Add(this.labelBundesland);
            this.groupBoxCalender.Location = new System.Drawing.Point(12, 306);
            this.groupBoxCalender.Name = "groupBoxCalender";
            this.groupBoxCalender.Size = new System.Drawing.Size(311, 47);
            this.groupBoxCalender.TabIndex = 4;
            this.groupBoxCalender.TabStop = false;
            this.groupBoxCalender.Text = "Kalender";
            // 
            // comboBoxProvince
            // 
            this.comboBoxProvince.Location = new System.Drawing.Point(81, 17);
            this.comboBoxProvince.MaximumSize = new System.Drawing.Size(9999, 21);
            this.comboBoxProvince.Name = "comboBoxProvince";
            this.comboBoxProvince.Size = new System.Drawing.Size(159, 21);
            this.comboBoxProvince.TabIndex = 1;
            // 
            // labelBundesland
            // 
            this.labelBundesland.AutoSize = true;
            this.labelBundesland.Location = new System.Drawing.Point(12, 21);
            this.labelBundesland.Name = "labelBundesland";
            this.labelBundesland.Size = new System.Drawing.Size(63, 13);
            this.labelBundesland.TabIndex = 0;
            this.labelBundesland.Text = "Bundesland";
            this.labelBundesland.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPriceLists
            // 
            this.comboBoxPriceLists.Location = new System.Drawing.Point(12, 19);
            this.comboBoxPriceLists.MaximumSize = new System.Drawing.Size(9999, 21);
            this.comboBoxPriceLists.MinimumSize = new System.Drawing.Size(21, 21);
            this.comboBoxPriceLists.Name = "comboBoxPriceLists";
            this.comboBoxPriceLists.SelectedPriceList = null;
            this.comboBoxPriceLists.SelectedPriceListGuid = null;
            this.comboBoxPriceLists.ShowActive = Common.DefaultableBooleans.True;
            this.comboBoxPriceLists.ShowDefaultPriceList = true;
            this.comboBoxPriceLists.ShowNullPriceList = true;
            this.comboBoxPriceLists.Size = new System.Drawing.Size(294, 21);
            this.comboBoxPriceLists.TabIndex = 0;
            // 
            // groupBoxPriceList
            // 
            this.groupBoxPriceList.Controls.Add(this.comboBoxPriceLists);
            this.groupBoxPriceList.Location = new System.Drawing.Point(12, 255);
            this.groupBoxPriceList.Name = "groupBoxPriceList";
            this.groupBoxPriceList.Size = new System.Drawing.Size(311, 45);
            this.groupBoxPriceList.TabIndex = 3;
            this.groupBoxPriceList.TabStop = false;
            this.groupBoxPriceList.Text = "Preisliste";
            // 
            // gbProject
            // 
            this.gbProject.Controls.Add(this.panel1);
            this.gbProject.Controls.Add(this.labelStartDate);
            this.gbProject.Controls.Add(this.labelDefaultConstraint);
            this.gbProject.Controls.Add(this.dropDownConstraintType1);
            this.gbProject.Controls.Add(this.udtFinish);
            this.gbProject.Controls.Add(this.udtStart);
            this.gbProject.Controls.Add(this.lblFinish);
            this.gbProject.Location = new System.Drawing.Point(12, 12);
            this.gbProject.Name = "gbProject";
            this.gbProject.Size = new System.Drawing.Size(311, 157);
            this.gbProject.TabIndex = 1;
            this.gbProject.TabStop = false;
            this.gbProject.Text = "Projektzeitraum";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonBackward);
            this.panel1.Controls.Add(this.radioButtonForeward);
            this.panel1.Location = new System.Drawing.Point(12, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 54);
            this.panel1.TabIndex = 4;
            // 
            // radioButtonBackward
            // 
            this.radioButtonBackward.AutoSize = true;
            this.radioButtonBackward.Location = new System.Drawing.Point(0, 28);
            this.radioButtonBackward.Name = "radioButtonBackward";
            this.radioButtonBackward.Size = new System.Drawing.Size(205, 17);
            this.radioButtonBackward.TabIndex = 0;
            this.radioButtonBackward.TabStop = true;
            this.radioButtonBackward.Text = "Berechnung von Projekt-Fertigstellung";
            this.radioButtonBackward.UseVisualStyleBackColor = true;
            // 
            // radioButtonForeward
            // 
            this.radioButtonForeward.AutoSize = true;
            this.radioButtonForeward.Location = new System.Drawing.Point(0, 5);
            this.radioButtonForeward.Name = "radioButtonForeward";
            this.radioButtonForeward.Size = new System.Drawing.Size(167, 17);
            this.radioButtonForeward.TabIndex = 1;
            this.radioButtonForeward.TabStop = true;
            this.radioButtonForeward.Text = "Berechnung vom Projekt-Start";
            this.radioButtonForeward.UseVisualStyleBackColor = true;
            // 
            // labelStartDate
            // 
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Location = new System.Drawing.Point(12, 23);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(32, 13);
            this.labelStartDate.TabIndex = 0;
            this.labelStartDate.Text = "Start:";
            // 
            // labelDefaultConstraint
            // 
            this.labelDefaultConstraint.AutoSize = true;
            this.labelDefaultConstraint.Location = new System.Drawing.Point(11, 107);
            this.labelDefaultConstraint.Name = "labelDefaultConstraint";
            this.labelDefaultConstraint.Size = new System.Drawing.Size(188, 13);
            this.labelDefaultConstraint.TabIndex = 5;
            this.labelDefaultConstraint.Text = "Standard Einschränkung für Vorgänge";
            // 
            // dropDownConstraintType1
            // 
            this.dropDownConstraintType1.Location = new System.Drawing.Point(11, 125);
            this.dropDownConstraintType1.MaximumSize = new System.Drawing.Size(9999, 21);
            this.dropDownConstraintType1.MinimumSize = new System.Drawing.Size(21, 21);
            this.dropDownConstraintType1.Name = "dropDownConstraintType1";
            this.dropDownConstraintType1.Size = new System.Drawing.Size(294, 21);
            this.dropDownConstraintType1.TabIndex = 6;
            // 
            // udtFinish
            // 
            this.udtFinish.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udtFinish.Location = new System.Drawing.Point(207, 19);
            this.udtFinish.Name = "udtFinish";
            this.udtFinish.Size = new System.Drawing.Size(87, 21);
            this.udtFinish.TabIndex = 3;
            this.udtFinish.Value = null;
            // 
            // udtStart
            // 
            this.udtStart.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udtStart.Location = new System.Drawing.Point(44, 19);
            this.udtStart.Name = "udtStart";
            this.udtStart.Size = new System.Drawing.Size(87, 21);
            this.udtStart.TabIndex = 1;
            this.udtStart.Value = null;
            // 
            // lblFinish
            // 
            this.lblFinish.AutoSize = true;
            this.lblFinish.Location = new System.Drawing.Point(132, 23);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(72, 13);
            this.lblFinish.TabIndex = 2;
            this.lblFinish.Text = "Fertigstellung:";
            this.lblFinish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxShowDialogInitially
            // 
            this.checkBoxShowDialogInitially.Location = new System.Drawing.Point(12, 494);
            this.checkBoxShowDialogInitially.Name = "checkBoxShowDialogInitially";
            this.checkBoxShowDialogInitially.Size = new System.Drawing.Size(272, 33);
            this.checkBoxShowDialogInitially.TabIndex = 20;
            this.checkBoxShowDialogInitially.Text = "Diesen Dialog immer anzeigen wenn keine Planung für ein Projekt besteht.";
            this.checkBoxShowDialogInitially.UseVisualStyleBackColor = true;
            // 
            // textboxPrefix
            // 
            this.textboxPrefix.Location = new System.Drawing.Point(135, 48);
            this.textboxPrefix.MaxLength = 20;
            this.textboxPrefix.Name = "textboxPrefix";
            this.textboxPrefix.Size = new System.Drawing.Size(78, 20);
            this.textboxPrefix.TabIndex = 3;
            // 
            // lblPrefix
            // 
            this.lblPrefix.Location = new System.Drawing.Point(12, 52);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(114, 13);
            this.lblPrefix.TabIndex = 2;
            this.lblPrefix.Text = "Prefix:";
            this.lblPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrefix.UseCompatibleTextRendering = true;
            // 
            // numericEditorPSPCode
            // 
            this.numericEditorPSPCode.Location = new System.Drawing.Point(135, 22);
            this.numericEditorPSPCode.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericEditorPSPCode.Name = "numericEditorPSPCode";
            this.numericEditorPSPCode.Size = new System.Drawing.Size(78, 20);
            this.numericEditorPSPCode.TabIndex = 1;
            this.numericEditorPSPCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericEditorPSPCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gbPspCode
            // 
            this.gbPspCode.Controls.Add(this.textboxPrefix);
            this.gbPspCode.Controls.Add(this.lblPrefix);
            this.gbPspCode.Controls.Add(this.numericEditorPSPCode);
            this.gbPspCode.Controls.Add(this.lblFstCode);
            this.gbPspCode.Location = new System.Drawing.Point(12, 175);
            this.gbPspCode.Name = "gbPspCode";
            this.gbPspCode.Size = new System.Drawing.Size(311, 74);
            this.gbPspCode.TabIndex = 2;
            this.gbPspCode.TabStop = false;
            this.gbPspCode.Text = "PSP-Code";
            // 
            // lblFstCode
            // 
            this.lblFstCode.AutoSize = true;
            this.lblFstCode.Location = new System.Drawing.Point(12, 25);
            this.lblFstCode.Name = "lblFstCode";
            this.lblFstCode.Size = new System.Drawing.Size(120, 17);
            this.lblFstCode.TabIndex = 0;
            this.lblFstCode.Text = "Beginnen bei Nummer:";
            this.lblFstCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFstCode.UseCompatibleTextRendering = true;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxIsAccountableDefault);
            this.groupBox1.Controls.Add(this.ultraNumericEditorTaskWarnThreshHoldDefault);
            this.groupBox1.Controls.Add(this.labelTaskWarThreshHold2);
            this.groupBox1.Controls.Add(this.labelTaskWarThreshHold1);
            this.groupBox1.Controls.Add(this.checkBoxWarnTaskOverBookedDefault);
            this.groupBox1.Controls.Add(this.checkBoxEmailInActiveDefault);
            this.groupBox1.Controls.Add(this.checkBoxDisableOverBookedDefault);
            this.groupBox1.Location = new System.Drawing.Point(12, 359);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(311, 132);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Standards für neue Vorgänge";
            // 
            // checkBoxIsAccountableDefault
            // 
            this.checkBoxIsAccountableDefault.AutoSize = true;
            this.checkBoxIsAccountableDefault.Location = new System.Drawing.Point(11, 112);
            this.checkBoxIsAccountableDefault.Name = "checkBoxIsAccountableDefault";
            this.checkBoxIsAccountableDefault.Size = new System.Drawing.Size(86, 17);
            this.checkBoxIsAccountableDefault.TabIndex = 6;
            this.checkBoxIsAccountableDefault.Text = "Abrechenbar (Vorgabe)";
            // 
            // ultraNumericEditorTaskWarnThreshHoldDefault
            // 
            this.ultraNumericEditorTaskWarnThreshHoldDefault.Location = new System.Drawing.Point(129, 63);
            this.ultraNumericEditorTaskWarnThreshHoldDefault.MaskInput = "nnn %";
            this.ultraNumericEditorTaskWarnThreshHoldDefault.MaxValue = 100;
            this.ultraNumericEditorTaskWarnThreshHoldDefault.MinValue = 0;
            this.ultraNumericEditorTaskWarnThreshHoldDefault.Name = "ultraNumericEditorTaskWarnThreshHoldDefault";
            this.ultraNumericEditorTaskWarnThreshHoldDefault.PromptChar = ' ';
            this.ultraNumericEditorTaskWarnThreshHoldDefault.Size = new System.Drawing.Size(45, 21);
            this.ultraNumericEditorTaskWarnThreshHoldDefault.TabIndex = 3;
            // 
            // labelTaskWarThreshHold2
            // 
            this.labelTaskWarThreshHold2.AutoSize = true;
            this.labelTaskWarThreshHold2.Location = new System.Drawing.Point(177, 67);
            this.labelTaskWarThreshHold2.Name = "labelTaskWarThreshHold2";
            this.labelTaskWarThreshHold2.Size = new System.Drawing.Size(100, 17);
            this.labelTaskWarThreshHold2.TabIndex = 5;
            this.labelTaskWarThreshHold2.Text = "vor Überschreitung";
            this.labelTaskWarThreshHold2.UseCompatibleTextRendering = true;
            // 
            // labelTaskWarThreshHold1
            // 
            this.labelTaskWarThreshHold1.AutoSize = true;
            this.labelTaskWarThreshHold1.Location = new System.Drawing.Point(29, 67);
            this.labelTaskWarThreshHold1.Name = "labelTaskWarThreshHold1";
            this.labelTaskWarThreshHold1.Size = new System.Drawing.Size(98, 17);
            this.labelTaskWarThreshHold1.TabIndex = 2;
            this.labelTaskWarThreshHold1.Text = "Erste Warnung bei";
            this.labelTaskWarThreshHold1.UseCompatibleTextRendering = true;
            // 
            // checkBoxWarnTaskOverBookedDefault
            // 
            this.checkBoxWarnTaskOverBookedDefault.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWarnTaskOverBookedDefault.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWarnTaskOverBookedDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWarnTaskOverBookedDefault.Location = new System.Drawing.Point(11, 47);
            this.checkBoxWarnTaskOverBookedDefault.Name = "checkBoxWarnTaskOverBookedDefault";
            this.checkBoxWarnTaskOverBookedDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWarnTaskOverBookedDefault.Size = new System.Drawing.Size(266, 17);
            this.checkBoxWarnTaskOverBookedDefault.TabIndex = 1;
            this.checkBoxWarnTaskOverBookedDefault.Text = "Warnungen bei Überbuchung von Vorgängen";
            this.checkBoxWarnTaskOverBookedDefault.UseCompatibleTextRendering = true;
            this.checkBoxWarnTaskOverBookedDefault.UseVisualStyleBackColor = false;
            // 
            // checkBoxEmailInActiveDefault
            // 
            this.checkBoxEmailInActiveDefault.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxEmailInActiveDefault.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxEmailInActiveDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxEmailInActiveDefault.Location = new System.Drawing.Point(11, 24);
            this.checkBoxEmailInActiveDefault.Name = "checkBoxEmailInActiveDefault";
            this.checkBoxEmailInActiveDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEmailInActiveDefault.Size = new System.Drawing.Size(289, 17);
            this.checkBoxEmailInActiveDefault.TabIndex = 0;
            this.checkBoxEmailInActiveDefault.Text = "Warnung bei Zeitverzug durch Fortschrittsangabe";
            this.checkBoxEmailInActiveDefault.UseCompatibleTextRendering = true;
            this.checkBoxEmailInActiveDefault.UseVisualStyleBackColor = false;
            // 
            // checkBoxDisableOverBookedDefault
            // 
            this.checkBoxDisableOverBookedDefault.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxDisableOverBookedDefault.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxDisableOverBookedDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisableOverBookedDefault.Location = new System.Drawing.Point(11, 88);
            this.checkBoxDisableOverBookedDefault.Name = "checkBoxDisableOverBookedDefault";
            this.checkBoxDisableOverBookedDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxDisableOverBookedDefault.Size = new System.Drawing.Size(289, 17);
            this.checkBoxDisableOverBookedDefault.TabIndex = 4;
            this.checkBoxDisableOverBookedDefault.Text = "Deaktivieren bei Überbuchung";
            this.checkBoxDisableOverBookedDefault.UseCompatibleTextRendering = true;
            this.checkBoxDisableOverBookedDefault.UseVisualStyleBackColor = false;
            // 
            // FormProjectTasksSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 588);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(10, 10);
            this.MinimumSize = new System.Drawing.Size(259, 375);
            this.Name = "FormProjectTasksSettings";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Projekt Einstellungen";
            this.panelMain.ResumeLayout(false);
            this.groupBoxCalender.ResumeLayout(false);
            this.groupBoxCalender.PerformLayout();
            this.groupBoxPriceList.ResumeLayout(false);
            this.gbProject.ResumeLayout(false);
            this.gbProject.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorPSPCode)).EndInit();
            this.gbPspCode.ResumeLayout(false);
            this.gbPspCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIsAccountableDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorTaskWarnThreshHoldDefault)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #endregion
    }
}
