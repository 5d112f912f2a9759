/*
 * Edits one Project in place through a WinForms panel. The constructor builds the controls and
 * subscribes the change handlers. Init then stores the customer, numbering data, settings, project
 * and controller, picks the remembered effort unit and calls FillForm, which copies the project
 * into the controls while isFilling is raised so that most handlers only refresh the display.
 * After that, user edits flow from the handlers straight into internalProject, converting effort
 * between minutes and hours or days and the hourly and daily rates through HoursPerDay. A project
 * with tasks locks the price list, effort and date editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Caching;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Common;
using Prime.Controller;
using Prime.Data.Reference;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Shows a Project in edit controls and writes each user change straight back into that same
    /// instance. Init must be called before any handler runs, because every handler reads
    /// internalProject.
    /// </summary>
    public class ProjectPropertiesControl : UserControl
    {
        /// <summary>
        /// Backing value for AllowCustomerSelection. It starts false, matching the customer group
        /// box, which the designer leaves disabled.
        /// </summary>
        private bool allowCustomerSelection;
        /// <summary>
        /// Kept from Init and used only when the number box is cleared. A clone of it is then
        /// passed to GetMyNumber together with customerNumberDetailsData.
        /// </summary>
        private ProjectNumberDetailsData projectNumberDetailsData;
        private CustomerNumberDetailsData customerNumberDetailsData;
        /// <summary>
        /// The customer passed to Init. It is used only for number generation. FillCustomer and the
        /// report button look the customer up in the cache by CustomerId.
        /// </summary>
        private CustomerData customer;
        /// <summary>
        /// Supplies HoursPerDay for the effort and rate conversions and the auto-numbering flags.
        /// The number lock and the auto-number check also read CacheManager's settings, and those
        /// are not necessarily this instance.
        /// </summary>
        private PrimeSettings internalPrimeSettings;
        private Project internalProject;
        /// <summary>
        /// True while FillForm or ComboBoxEffortUnitSelectedIndexChanged rewrite editor values.
        /// Handlers that test it skip the write-back. The Leave handlers, the ArrangedFrom handler
        /// and the two inverse check box handlers do not test it.
        /// </summary>
        private bool isFilling;
        /// <summary>
        /// May be null. FillForm checks it before reading MyNumberHasBeenChanged.
        /// </summary>
        private ProjectController internalProjectController;
        /// <summary>
        /// Owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxName;
        private Label labelProjectNumber;
        private TextBox textBoxProjectNumber;
        private Label labelProjectName;
        private TextBox textBoxProjectName;
        private GroupBox groupBoxCustomer;
        private Label labelCustomer;
        private Label labelCategory;
        private GroupBox groupBoxDetails;
        private GroupBox gb_Dates;
        private Label labelFinishDate;
        private Label labelStartDate;
        private Label labelDailyWageRate;
        private Label labelHourlyWageRate;
        private Label labelEffort;
        private System.Windows.Forms.ComboBox comboBoxEffortUnit;
        /// <summary>
        /// Effort is stored on the project in whole minutes. This editor shows it in the unit
        /// picked in comboBoxEffortUnit: index 0 for hours, otherwise days.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorEffort;
        /// <summary>
        /// Shows the inverse of InBrowserActive. FillForm enables it only for users with the
        /// ProjectActivateTimeRecords privilege.
        /// </summary>
        private CheckBox checkBoxDisableTimeEntries;
        private CheckBox checkBoxDisableOverbookAlarm;
        private CheckBox checkBoxBookable;
        private TextBox textBoxArrangedFrom;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorFinishDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorStartDate;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorDailyWageRate;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorHourlyWageRate;
        private Label labelArrangedFrom;
        private Label l_ChangedFrom;
        private Label l_ChangedAt;
        private Label l_Changed;
        private Label l_CreatedFrom;
        private Label l_CreatedAt;
        private Label l_Created;
        private ComboBox.ComboBoxCustomerCategories comboBoxCategories;
        private TextBox textBoxCategory;
        private Label labelPriceList;
        private ComboBox.ComboBoxPriceLists comboBoxPriceList;
        private CustomerSelectionTextBox customerSelectionTextBox1;
        /// <summary>
        /// Percent editor limited to 0 through 100. It is enabled together with its two labels only
        /// while WarnProjectOverBooked is set.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorProjectWarnThreshHold;
        private CheckBox checkBoxWarnProjectOverBooked;
        private Label labelProjectWarnThreshHold2;
        private Label labelProjectWarnThreshHold1;
        private Button buttonShowRessourceReport;
        private ToolTip toolTip1;
        /// <summary>
        /// Hidden by default. FillForm shows it, with a tooltip, only when the controller reports a
        /// generated number.
        /// </summary>
        private PictureBox pictureBoxNumberWarning;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorIsAccountableDefault;
        private CheckBox checkBoxEmailInActive;
        /// <summary>
        /// Starts true, matching the details group, which the designer leaves enabled.
        /// </summary>
        private bool enableDetails = true;

        /// <summary>
        /// Handlers are subscribed only after InitializeComponent. Because of this, the designer's
        /// own value assignments raise none of them before Init has set internalProject, which they
        /// all read.
        /// </summary>
        public ProjectPropertiesControl() : base()
        {
            InitializeComponent();

            // The same resource image is used for both the shown and the initial image.
            pictureBoxNumberWarning.Image = (Image)ResourceHelper.GetImage("Information16");
            pictureBoxNumberWarning.InitialImage = (Image)ResourceHelper.GetImage("Information16");
            // Check boxes, the name, the number, the threshold and both combo boxes react to every
            // value change. The wage rates and dates are written only on Leave (or when the date
            // dropdown closes), so partial input while typing is not written back.
            ultraCheckEditorIsAccountableDefault.CheckedChanged += new EventHandler(ultraCheckEditorIsAccountableDefault_CheckedChanged);
            checkBoxEmailInActive.CheckedChanged += new EventHandler(CheckBoxEmailInActiveCheckedChanged);
            checkBoxWarnProjectOverBooked.CheckedChanged += new EventHandler(CheckBoxWarnProjectOverBookedCheckedChanged);
            ultraNumericEditorProjectWarnThreshHold.ValueChanged += new EventHandler(UltraNumericEditorProjectWarnThreshHoldValueChanged);
            textBoxProjectName.TextChanged += new EventHandler(TextBoxProjectNameTextChanged);
            textBoxProjectNumber.TextChanged += new EventHandler(TextBoxProjectNumberTextChanged);
            // The customer button event carries no arguments; the handler reads the current
            // customer from internalProject.
            customerSelectionTextBox1.CustomerButtonClicked += new CustomerSelectionTextBox.CustomerButtonClickedDelegate(CustomerSelectionTextBox1CustomerButtonClicked);
            comboBoxCategories.SelectedCategoryChanged += new EventHandler(ComboBoxCategoriesSelectedCategoryChanged);
            comboBoxPriceList.SelectedPriceListChanged += new EventHandler(ComboBoxPriceListSelectedPriceListChanged);
            numericEditorEffort.ValueChanged += new EventHandler(NumericEditorEffortValueChanged);
            comboBoxEffortUnit.SelectedIndexChanged += new EventHandler(ComboBoxEffortUnitSelectedIndexChanged);
            // The hourly and daily editors each update the other on Leave. Because of that, a rate
            // typed into either one ends up stored as a single hourly value.
            numericEditorHourlyWageRate.Leave += new EventHandler(NumericEditorHourlyWageRateLeave);
            numericEditorDailyWageRate.Leave += new EventHandler(NumericEditorDailyWageRateLeave);
            dateTimeEditorStartDate.Leave += new EventHandler(DateTimeEditorStartDateLeave);
            // AfterCloseUp shares the Leave handler so that a date picked from the dropdown is
            // stored without the user having to leave the editor.
            dateTimeEditorStartDate.AfterCloseUp += new EventHandler(DateTimeEditorStartDateLeave);
            dateTimeEditorFinishDate.Leave += new EventHandler(DateTimeEditorFinishDateLeave);
            // AfterCloseUp shares the Leave handler so that a date picked from the dropdown is
            // stored without the user having to leave the editor.
            dateTimeEditorFinishDate.AfterCloseUp += new EventHandler(DateTimeEditorFinishDateLeave);
            textBoxArrangedFrom.Leave += new EventHandler(TextBoxArrangedFromLeave);
            checkBoxBookable.CheckedChanged += new EventHandler(CheckBoxBookableCheckedChanged);
            checkBoxDisableOverbookAlarm.CheckedChanged += new EventHandler(NotOverbookAlarmCheckedChanged);
            checkBoxDisableTimeEntries.CheckedChanged += new EventHandler(NotInBrowserActiveCheckedChanged);
        }

        /// <summary>
        /// Setting the current value again does nothing.
        /// </summary>
        public Boolean AllowCustomerSelection
        {
            get => allowCustomerSelection;
            // The customer group starts disabled in the designer, so customer selection stays off
            // until this is set to true.
            set
            {
                if (value != allowCustomerSelection)
                {
                    allowCustomerSelection = value;
                    groupBoxCustomer.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Enables or disables the whole details group at once. Assigning the current value again
        /// has no effect.
        /// </summary>
        public Boolean EnableDetailProperties
        {
            get => enableDetails;
            set
            {
                if (value != enableDetails)
                {
                    enableDetails = value;
                    groupBoxDetails.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Targets the name box. It does not touch the number box.
        /// </summary>
        public void FocusAndSelectDescription()
        {
            textBoxProjectName.Focus();
            // Focus is always requested, but text is selected only when the box is enabled, as the
            // number box may be locked.
            if (textBoxProjectName.Enabled)
            {
                textBoxProjectName.SelectAll();
            }
        }

        /// <summary>
        /// The parameter order differs between the two overloads: the project is the second
        /// argument here and the fifth in the other.
        /// </summary>
        public void Init(CustomerData customer, Project project, ProjectNumberDetailsData projectNumberDetailsData, CustomerNumberDetailsData customerNumberDetailsData, ProjectController projectController)
        {
            // Uses the cached application settings in place of an explicitly passed PrimeSettings.
            Init(customer, projectNumberDetailsData, customerNumberDetailsData, CacheManager.Instance.PrimeSettings, project, projectController);
        }

        /// <summary>
        /// Must run once before the user can edit. Steps are ordered so that every field the
        /// handlers and FillEffort read is set before any control value changes.
        /// </summary>
        public void Init(CustomerData customer, ProjectNumberDetailsData projectNumberDetailsData, CustomerNumberDetailsData customerNumberDetailsData, PrimeSettings primeSettings, Project project, ProjectController projectController)
        {
            this.customer = customer;
            this.customerNumberDetailsData = customerNumberDetailsData;
            this.projectNumberDetailsData = projectNumberDetailsData;
            internalPrimeSettings = primeSettings;
            internalProject = project;
            internalProjectController = projectController;

            // The categories are loaded before FillForm, so FillCustomer can select the project's
            // category for a hidden customer.
            comboBoxCategories.Initialize(internalProject.CategoryId);
            // Setting the index can raise ComboBoxEffortUnitSelectedIndexChanged, which calls
            // FillEffort and divides by HoursPerDay. For that reason internalPrimeSettings and
            // internalProject must already be assigned above.
            comboBoxEffortUnit.SelectedIndex = internalProject.State == EntityState.New ? UserSettings.Default.NewProjectEffortUnitDefault : UserSettings.Default.ExistingProjectEffortUnitDefault;
            // The resource report is offered only for projects with an Id above -1, and only to
            // users allowed to see it.
            buttonShowRessourceReport.Visible = (internalProject.Id > -1) && CacheManager.Instance.UserInfo.CanSeeResourceReport;
            // If the remembered unit equals the current index, no SelectedIndexChanged is raised,
            // and the effort shown comes from the FillEffort call inside FillForm.
            FillForm();
            // The number box is locked only when auto-increasing project numbers, auto numbers in
            // the cached settings, and a non-editable generated number are all in effect.
            if (internalPrimeSettings.UseAutoIncreasingProjectNumbers && CacheManager.Instance.PrimeSettings.UseAutoNumbers && !internalPrimeSettings.AutoIncreasedProjectNumberIsEditable)
            {
                // Nothing in this class enables the number box again, so the lock lasts for the
                // life of the control.
                textBoxProjectNumber.Enabled = false;
            }
        }

        /// <summary>
        /// A user without EditCustomers can never change the customer, and a user with
        /// CreateCustomers always can. Otherwise the user can change it only if the project's
        /// current customer appears in one of the admin structure's category lists.
        /// </summary>
        private Boolean CanUserChangeCustomer()
        {
            if (!CacheManager.Instance.UserInfo.Privileges.EditCustomers)
            {
                return false;
            }

            if (CacheManager.Instance.UserInfo.Privileges.CreateCustomers)
            {
                return true;
            }

            // GetCustomersByCategory(true) yields one customer-id list per category. Any list
            // containing the project's CustomerId, for example 42, grants the change. The result
            // enables only customerSelectionTextBox1; the group box also needs
            // AllowCustomerSelection.
            TreeStructureDescriptionData adminStructure = CacheManager.Instance.AdminStructure;
            foreach (List<Int32> customerIdList in adminStructure.GetCustomersByCategory(true).Values)
            {
                if (customerIdList.Contains(internalProject.CustomerId))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The box itself is enabled only when the settings' ProjectBookable is set (see FillForm).
        /// </summary>
        private void CheckBoxBookableCheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!isFilling)
                {
                    internalProject.Bookable = checkBoxBookable.Checked;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        private void CheckBoxWarnProjectOverBookedCheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // The threshold controls follow the check box even while filling, so their enabled
                // state matches the loaded value.
                labelProjectWarnThreshHold1.Enabled = checkBoxWarnProjectOverBooked.Checked;
                ultraNumericEditorProjectWarnThreshHold.Enabled = checkBoxWarnProjectOverBooked.Checked;
                labelProjectWarnThreshHold2.Enabled = checkBoxWarnProjectOverBooked.Checked;
                if (!isFilling)
                {
                    internalProject.WarnProjectOverBooked = checkBoxWarnProjectOverBooked.Checked;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// FillCustomer shows this combo only for a hidden customer, so only then can the user
        /// change the category here.
        /// </summary>
        private void ComboBoxCategoriesSelectedCategoryChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!isFilling && comboBoxCategories.SelectedCategoryId != null)
                {
                    // The chosen category is kept only when CustomerId equals 1; any other
                    // customer stores null. A null selection never overwrites the project.
                    internalProject.CategoryId = internalProject.CustomerId != 1 ? null : comboBoxCategories.SelectedCategoryId;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Also raised by Init's SelectedIndex assignment. In that case the same remembered value
        /// is saved back. Switching from hours to days with Effort 960 and HoursPerDay 8 changes
        /// the shown value from 16 to 2, while Effort stays 960.
        /// </summary>
        private void ComboBoxEffortUnitSelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                // FillEffort rewrites the editor value. Raising isFilling stops
                // NumericEditorEffortValueChanged from writing the converted, possibly rounded
                // value back into Effort. The finally block clears the flag again.
                isFilling = true;
                // The unit choice is remembered separately for new and existing projects and is
                // saved at once. Init reads the same two settings back.
                if (internalProject.State == EntityState.New)
                {
                    UserSettings.Default.NewProjectEffortUnitDefault = comboBoxEffortUnit.SelectedIndex;
                }
                else
                {
                    UserSettings.Default.ExistingProjectEffortUnitDefault = comboBoxEffortUnit.SelectedIndex;
                }

                UserSettings.Default.Save();
                FillEffort();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
            finally
            {
                isFilling = false;
            }
        }

        /// <summary>
        /// Written back only when not filling. During FillForm and FillPriceList, the Initialize
        /// call may change the selection without touching the project.
        /// </summary>
        private void ComboBoxPriceListSelectedPriceListChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!isFilling)
                {
                    internalProject.PriceListGuid = comboBoxPriceList.SelectedPriceListGuid;
                }

                // Runs even while filling so that the colour always matches the current selection.
                // No selected price list counts as invalid.
                ValidatePriceList();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Opens the customer selection dialog with the project's current customer. If Item1 is
        /// false, nothing changes. FillCustomer and FillPriceList run here with isFilling false, so
        /// any change events they raise are written back to the project as user edits.
        /// </summary>
        private void CustomerSelectionTextBox1CustomerButtonClicked()
        {
            try
            {
                Tuple<Boolean, Int32> selectCustomerResult = App.MyMainWindow.ShowFormSelectCustomer(internalPrimeSettings, internalProject.CustomerId, true);
                if (selectCustomerResult.Item1)
                {
                    internalProject.CustomerId = selectCustomerResult.Item2;

                    // After the customer changes, the price list is cleared unless it is null,
                    // empty, or this one fixed Guid. Customer and price list are then refilled for
                    // the new customer.
                    if (internalProject.PriceListGuid != null && internalProject.PriceListGuid != System.Guid.Empty && internalProject.PriceListGuid != new Guid("00000000-0000-0000-0000-000000000001"))
                    {
                        internalProject.PriceListGuid = null;
                    }

                    FillCustomer();
                    FillPriceList();
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Raised both on Leave and after the dropdown closes. An empty editor, shown as its
        /// NullText mask, clears FinishDate.
        /// </summary>
        private void DateTimeEditorFinishDateLeave(Object sender, EventArgs e)
        {
            try
            {
                // Dates are written back only for projects without tasks, matching
                // SetControlsEnabledState, which disables both date editors in that case.
                if (!internalProject.HasProjectTasks)
                {
                    if (dateTimeEditorFinishDate.Value == null)
                    {
                        internalProject.FinishDate = null;
                    }
                    else
                    {
                        internalProject.FinishDate = (DateTime)dateTimeEditorFinishDate.Value;
                    }
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Same pattern as the finish date: an empty editor clears StartAt, and a project with
        /// tasks keeps its stored date.
        /// </summary>
        private void DateTimeEditorStartDateLeave(Object sender, EventArgs e)
        {
            try
            {
                if (!internalProject.HasProjectTasks)
                {
                    if (dateTimeEditorStartDate.Value == null)
                    {
                        internalProject.StartAt = null;
                    }
                    else
                    {
                        internalProject.StartAt = (DateTime)dateTimeEditorStartDate.Value;
                    }
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Reads the customer from the cache by the project's CustomerId, not from the customer
        /// passed to Init. If no customer is found, the category controls are left as they were.
        /// </summary>
        private void FillCustomer()
        {
            CustomerData customer = CacheManager.Instance.CustomerCache.Get(internalProject.CustomerId);
            if (customer != null)
            {
                customerSelectionTextBox1.Text = customer.Name;
                // The label wording depends on CustomerIsProduct. The same label is reset to the
                // customer wording when the lookup fails.
                labelCustomer.Text = customer.CustomerIsProduct ? "Produkt:" : "Kunde:";

                // For a hidden customer the category can be chosen per project. If the project has
                // no category yet, the first entry is selected. For any other customer the
                // category is shown read-only from the customer's own category.
                if (customer.IsHidden)
                {
                    comboBoxCategories.Visible = true;
                    comboBoxCategories.SelectedCategoryId = internalProject.CategoryId;
                    if (comboBoxCategories.SelectedCategoryId == null)
                    {
                        // Index 0 is the first entry of the combo. Outside FillForm this selection
                        // change may raise SelectedCategoryChanged, which is then written back.
                        comboBoxCategories.SelectedIndex = 0;
                    }

                    textBoxCategory.Visible = false;
                }
                else
                {
                    comboBoxCategories.Visible = false;
                    textBoxCategory.Visible = true;
                    // The read-only box shows the customer's own category name from the category
                    // cache, not the project's CategoryId.
                    CategoryData category = CacheManager.Instance.CategoryCache.Get(customer.CategoryId);
                    textBoxCategory.Text = category.Name;
                }
            }
            else
            {
                labelCustomer.Text = "Kunde:";
                customerSelectionTextBox1.Text = string.Empty;
            }
        }

        /// <summary>
        /// Converts the stored minutes into the unit shown. In hours, 90 minutes is shown as 90 /
        /// 60 = 1.5. A null Effort empties the editor.
        /// </summary>
        private void FillEffort()
        {
            if (internalProject.Effort.HasValue)
            {
                if (comboBoxEffortUnit.SelectedIndex == 0)
                {
                    numericEditorEffort.Value = internalProject.Effort.Value / 60.0;
                }
                else
                {
                    // This is the inverse of the days conversion. With HoursPerDay 8, 960 minutes
                    // is shown as 960 / 60 / 8 = 2 days.
                    numericEditorEffort.Value = internalProject.Effort.Value / 60.0 / (double)internalPrimeSettings.HoursPerDay;
                }
            }
            else
            {
                numericEditorEffort.Value = null;
            }
        }

        private void FillForm()
        {
            try
            {
                // While isFilling is set, the change handlers only update the display and do not
                // write back to the project. The finally block clears the flag even if filling
                // fails.
                isFilling = true;
                // The enabled states are set from the project before any value is assigned. Only
                // then do the value assignments and their handlers run.
                SetControlsEnabledState();
                // The information icon and its tooltip appear only when the controller reports
                // that it has generated the shown number.
                pictureBoxNumberWarning.Visible = internalProjectController != null &&
                                                  internalProjectController.MyNumberHasBeenChanged;
                if (internalProjectController != null && internalProjectController.MyNumberHasBeenChanged)
                {
                    toolTip1.SetToolTip(pictureBoxNumberWarning,
                        "Diese Projekt hatte noch keine Projektnummer. Die dargestellte Projektnummer wurde von Prime generiert.");
                }

                textBoxProjectName.Text = internalProject.Name;
                // Validated explicitly, because assigning the same text as before raises no
                // TextChanged event.
                ValidateProjectName();
                // The TextChanged raised here is blocked by isFilling. An empty stored number is
                // therefore shown empty and is not replaced with a generated one.
                textBoxProjectNumber.Text = internalProject.Number;
                FillCustomer();
                // Only the selection box is switched; AllowCustomerSelection still governs the
                // whole group.
                customerSelectionTextBox1.Enabled = CanUserChangeCustomer();
                // ValidatePriceList is called once more after this, so the colour is correct even
                // if Initialize raises no selection event.
                FillPriceList();
                ValidatePriceList();
                FillEffort();
                if (internalProject.HourlyWageRate.HasValue)
                {
                    // The daily rate is not stored; it is recomputed here as hourly rate times
                    // HoursPerDay.
                    numericEditorHourlyWageRate.Value = (Double)internalProject.HourlyWageRate.Value;
                    // With an hourly rate of 75 and HoursPerDay 8, the daily editor shows 600.
                    numericEditorDailyWageRate.Value = (Double)(internalProject.HourlyWageRate.Value * internalPrimeSettings.HoursPerDay);
                }
                else
                {
                    numericEditorHourlyWageRate.Value = null;
                    numericEditorDailyWageRate.Value = null;
                }

                if (internalProject.StartAt.HasValue)
                {
                    dateTimeEditorStartDate.Value = internalProject.StartAt.Value;
                }
                else
                {
                    dateTimeEditorStartDate.Value = null;
                }

                if (internalProject.FinishDate.HasValue)
                {
                    dateTimeEditorFinishDate.Value = internalProject.FinishDate.Value;
                }
                else
                {
                    dateTimeEditorFinishDate.Value = null;
                }

                textBoxArrangedFrom.Text = internalProject.ArrangedFrom;
                ultraCheckEditorIsAccountableDefault.Checked = internalProject.IsAccountableDefault;
                // Shown only when both EntryService and UseAccounting are set in the cached
                // settings.
                ultraCheckEditorIsAccountableDefault.Visible = CacheManager.Instance.PrimeSettings.EntryService && CacheManager.Instance.PrimeSettings.UseAccounting;
                // This check box shows the inverse of EMailsInactive, so a checked box means the
                // flag is false.
                checkBoxEmailInActive.Checked = !internalProject.EMailsInactive;
                checkBoxBookable.Checked = internalProject.Bookable;
                // This assignment raises CheckBoxWarnProjectOverBookedCheckedChanged, which
                // re-syncs the threshold controls. SetControlsEnabledState has already set them
                // from the same flag.
                checkBoxWarnProjectOverBooked.Checked = internalProject.WarnProjectOverBooked;
                ultraNumericEditorProjectWarnThreshHold.Value = internalProject.ProjectWarnThreshHold;
                checkBoxBookable.Enabled = internalPrimeSettings.ProjectBookable;
                // Both of these check boxes show the inverse of the project flag they control.
                checkBoxDisableOverbookAlarm.Checked = !internalProject.OverbookAlarm;
                checkBoxDisableTimeEntries.Checked = !internalProject.InBrowserActive;
                checkBoxDisableTimeEntries.Enabled = CacheManager.Instance.UserInfo.Privileges.ProjectActivateTimeRecords;
                // Missing timestamps are shown as "<n/a>"; otherwise the short date and short time
                // are shown.
                l_CreatedAt.Text = internalProject.CreatedAt.HasValue ? internalProject.CreatedAt.Value.ToShortDateString() + " " + internalProject.CreatedAt.Value.ToShortTimeString() : "<n/a>";
                // Creator and last changer come from the cache's employee description for the
                // stored ids.
                l_CreatedFrom.Text = CacheManager.Instance.GetEmployeeDescription(internalProject.CreatedBy);
                l_ChangedAt.Text = internalProject.ChangedAt.HasValue ? internalProject.ChangedAt.Value.ToShortDateString() + " " + internalProject.ChangedAt.Value.ToShortTimeString() : "<n/a>";
                l_ChangedFrom.Text = CacheManager.Instance.GetEmployeeDescription(internalProject.ChangedBy);
            }
            finally
            {
                isFilling = false;
            }
        }

        /// <summary>
        /// Sets the price list enabled state itself, because the customer button calls this without
        /// SetControlsEnabledState.
        /// </summary>
        private void FillPriceList()
        {
            comboBoxPriceList.Enabled = !internalProject.HasProjectTasks;
            comboBoxPriceList.Initialize(internalProject.CustomerId, internalProject.PriceListGuid, internalProject.PriceListGuid, false);

            labelPriceList.Visible = true;
            comboBoxPriceList.Visible = true;
            // The group boxes are stacked again beneath the price list: the customer box ends 5
            // pixels below it, and the details and dates boxes follow directly beneath.
            groupBoxCustomer.Height = comboBoxPriceList.Bottom + 5;
            groupBoxDetails.Top = groupBoxCustomer.Bottom;
            gb_Dates.Top = groupBoxDetails.Bottom;
        }

        /// <summary>
        /// Checked means InBrowserActive is false. Every check change, including the one FillForm
        /// makes, writes to the project.
        /// </summary>
        private void NotInBrowserActiveCheckedChanged(Object sender, EventArgs e)
        {
            internalProject.InBrowserActive = !checkBoxDisableTimeEntries.Checked;
        }

        /// <summary>
        /// Checked means OverbookAlarm is false. Like the handler above, this writes on every check
        /// change.
        /// </summary>
        private void NotOverbookAlarmCheckedChanged(Object sender, EventArgs e)
        {
            internalProject.OverbookAlarm = !checkBoxDisableOverbookAlarm.Checked;
        }

        /// <summary>
        /// When the project's rate is null, the comparison with a Decimal is true, so any value
        /// entered is stored. A daily rate of 1000 with HoursPerDay 8 stores 125.
        /// </summary>
        private void NumericEditorDailyWageRateLeave(Object sender, EventArgs e)
        {
            try
            {
                if (numericEditorDailyWageRate.Value != null && numericEditorDailyWageRate.Value != DBNull.Value)
                {
                    // The project stores only the hourly rate; the daily rate is derived from it.
                    // With HoursPerDay 8, a daily rate of 800 gives an hourly rate of 100.
                    Decimal hourlyWageRate = (Decimal)(Double)numericEditorDailyWageRate.Value / internalPrimeSettings.HoursPerDay;
                    // The project and the partner editor are written only when the rate actually
                    // differs. A null or DBNull value in the editor clears both rates.
                    if (hourlyWageRate != internalProject.HourlyWageRate)
                    {
                        internalProject.HourlyWageRate = hourlyWageRate;
                        numericEditorHourlyWageRate.Value = (Double)hourlyWageRate;
                    }
                }
                else
                {
                    internalProject.HourlyWageRate = null;
                    numericEditorHourlyWageRate.Value = null;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Also raised by FillEffort. The isFilling test keeps such display rewrites, for example a
        /// unit switch, from re-rounding the stored minutes.
        /// </summary>
        private void NumericEditorEffortValueChanged(Object sender, EventArgs e)
        {
            try
            {
                if (isFilling)
                {
                    return;
                }

                // A disabled editor means the project has tasks, and then the effort is left
                // untouched.
                if (numericEditorEffort.Enabled)
                {
                    if (numericEditorEffort.Value == null)
                    {
                        internalProject.Effort = null;
                    }
                    else
                    {
                        if (comboBoxEffortUnit.SelectedIndex == 0)
                        {
                            // Hours are converted to minutes and rounded down, so 1.5 hours is
                            // stored as 90 and 0.01 hours (0.6 minutes) is stored as 0.
                            internalProject.Effort = (Int32)Math.Floor((Double)numericEditorEffort.Value * 60);
                        }
                        else
                        {
                            // Days are converted to minutes through HoursPerDay and rounded down.
                            // With HoursPerDay 8, 2 days is stored as 2 * 8 * 60 = 960. The Double
                            // cast comes first because the editor holds a boxed double, which
                            // cannot be unboxed straight to Decimal.
                            internalProject.Effort = (Int32)Math.Floor((Decimal)(Double)numericEditorEffort.Value * internalPrimeSettings.HoursPerDay * 60);
                        }
                    }
                    // The planned effort is kept equal to the effort whenever the user edits it
                    // here.
                    internalProject.PlannedEffort = internalProject.Effort;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// The entered value becomes the stored hourly rate directly. An unchanged value leaves the
        /// daily editor as the user left it.
        /// </summary>
        private void NumericEditorHourlyWageRateLeave(Object sender, EventArgs e)
        {
            try
            {
                if (numericEditorHourlyWageRate.Value != null && numericEditorHourlyWageRate.Value != DBNull.Value)
                {
                    Decimal hourlyWageRate = (Decimal)(Double)numericEditorHourlyWageRate.Value;
                    if (hourlyWageRate != internalProject.HourlyWageRate)
                    {
                        internalProject.HourlyWageRate = hourlyWageRate;
                        // The daily editor is refreshed from the new hourly rate. For example, 100
                        // * 8 gives 800.
                        numericEditorDailyWageRate.Value = (Double)(hourlyWageRate * internalPrimeSettings.HoursPerDay);
                    }
                }
                else
                {
                    internalProject.HourlyWageRate = null;
                    numericEditorDailyWageRate.Value = null;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Price list, effort and both dates are enabled only for a project without tasks. The
        /// threshold controls follow WarnProjectOverBooked.
        /// </summary>
        private void SetControlsEnabledState()
        {
            comboBoxPriceList.Enabled = !internalProject.HasProjectTasks;
            numericEditorEffort.Enabled = !internalProject.HasProjectTasks;
            dateTimeEditorStartDate.Enabled = !internalProject.HasProjectTasks;
            dateTimeEditorFinishDate.Enabled = !internalProject.HasProjectTasks;
            labelProjectWarnThreshHold1.Enabled = internalProject.WarnProjectOverBooked;
            ultraNumericEditorProjectWarnThreshHold.Enabled = internalProject.WarnProjectOverBooked;
            labelProjectWarnThreshHold2.Enabled = internalProject.WarnProjectOverBooked;
        }

        /// <summary>
        /// Stored untrimmed on Leave, limited to 50 characters by the text box. It is written even
        /// if unchanged.
        /// </summary>
        private void TextBoxArrangedFromLeave(Object sender, EventArgs e)
        {
            try
            {
                internalProject.ArrangedFrom = textBoxArrangedFrom.Text;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// The text box allows at most 50 characters.
        /// </summary>
        private void TextBoxProjectNameTextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!isFilling)
                {
                    // The name is stored trimmed, but the invalid-state marking still follows the
                    // untrimmed text.
                    internalProject.Name = textBoxProjectName.Text.Trim();
                }

                ValidateProjectName();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// In the regeneration case, the inner TextChanged sees non-empty text and skips
        /// regeneration. It stores the number, and the outer call then stores the same text again.
        /// </summary>
        private void TextBoxProjectNumberTextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!isFilling)
                {
                    // When automatic numbering is on and the box has been cleared, a fresh number
                    // is generated instead of storing an empty one.
                    if (internalPrimeSettings.UseAutoIncreasingProjectNumbers && CacheManager.Instance.PrimeSettings.UseAutoNumbers && textBoxProjectNumber.Text == string.Empty)
                    {
                        // A clone is used so that resetting CurrentIndex does not change the
                        // shared projectNumberDetailsData.
                        ProjectNumberDetailsData tmpProjectNumberDetailsData = (ProjectNumberDetailsData)projectNumberDetailsData.Clone();
                        tmpProjectNumberDetailsData.CurrentIndex = 0;
                        // Assigning Text here raises TextChanged again from inside this handler.
                        // That inner call stores the number, and so does the line below.
                        textBoxProjectNumber.Text = internalProject.InternalData.GetMyNumber(customerNumberDetailsData, tmpProjectNumberDetailsData, internalPrimeSettings.GetInternalData(), customer);
                    }
                    internalProject.Number = textBoxProjectNumber.Text;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// The editor is shown only when EntryService and UseAccounting are set. Its value is still
        /// filled from the project in either case.
        /// </summary>
        private void ultraCheckEditorIsAccountableDefault_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!isFilling)
                {
                    internalProject.IsAccountableDefault = ultraCheckEditorIsAccountableDefault.Checked;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// The value is cast straight to Int32.
        /// </summary>
        private void UltraNumericEditorProjectWarnThreshHoldValueChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!isFilling)
                {
                    // The editor limits the threshold to 0 through 100.
                    internalProject.ProjectWarnThreshHold = (Int32)ultraNumericEditorProjectWarnThreshHold.Value;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// The invalid colours come from user settings. No selected price list, including right
        /// after a customer change has cleared the Guid, marks the combo invalid.
        /// </summary>
        private void ValidatePriceList()
        {
            if (comboBoxPriceList.SelectedPriceList != null)
            {
                labelPriceList.ForeColor = SystemColors.ControlText;
                comboBoxPriceList.BackColor = SystemColors.Window;
            }
            else
            {
                labelPriceList.ForeColor = UserSettings.Default.ColorInvalid;
                comboBoxPriceList.BackColor = UserSettings.Default.ColorInvalidBackground;
            }
        }

        /// <summary>
        /// " Alpha" is marked invalid even though it is stored as "Alpha". "Alpha " is shown as
        /// valid.
        /// </summary>
        private void ValidateProjectName()
        {
            // A name is marked invalid when it is empty or starts with whitespace. The check uses
            // the raw text, although the name is stored trimmed.
            if (textBoxProjectName.Text.Length > 0 && !Char.IsWhiteSpace(textBoxProjectName.Text[0]))
            {
                labelProjectName.ForeColor = SystemColors.ControlText;
                textBoxProjectName.BackColor = SystemColors.Window;
            }
            else
            {
                labelProjectName.ForeColor = UserSettings.Default.ColorInvalid;
                textBoxProjectName.BackColor = UserSettings.Default.ColorInvalidBackground;
            }
        }

        /// <summary>
        /// Shown only for a project with an Id above -1 to users allowed to see the report. It
        /// builds a PrimeStructureDescription from a category cache lookup keyed by the project Id,
        /// applies its selection type, and opens the report for the project's StartDate and
        /// FinishDate with Project as the call source.
        /// </summary>
        private void ButtonShowRessourceReportClick(Object sender, EventArgs e)
        {
            CustomerData customer = CacheManager.Instance.CustomerCache.Get(internalProject.CustomerId);
            PrimeStructureDescription psd = new PrimeStructureDescription(CacheManager.Instance.CategoryCache.Get(internalProject.Id), CacheManager.Instance);
            psd.ApplySelectionType();
            App.MyMainWindow.ShowFormExcelRessourceReport(psd, internalProject.StartDate, internalProject.FinishDate, RessourceReportCallSource.Project, "");
        }

        /// <summary>
        /// Checked means EMailsInactive is false; FillForm assigns the box the negation of that
        /// flag.
        /// </summary>
        private void CheckBoxEmailInActiveCheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!isFilling)
                {
                    internalProject.EMailsInactive = !checkBoxEmailInActive.Checked;
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// components holds toolTip1. The child controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the customer group and the price list combo start disabled, and the
        /// category combo and the number icon start hidden. The fixed vertical positions set here
        /// are later restacked by FillPriceList.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupBoxName = new GroupBox();
            labelProjectNumber = new Label();
            textBoxProjectNumber = new TextBox();
            labelProjectName = new Label();
            textBoxProjectName = new TextBox();
            groupBoxCustomer = new GroupBox();
            customerSelectionTextBox1 = new CustomerSelectionTextBox();
            labelPriceList = new Label();
            comboBoxPriceList = new ComboBox.ComboBoxPriceLists();
            textBoxCategory = new TextBox();
            comboBoxCategories = new ComboBox.ComboBoxCustomerCategories();
            labelCustomer = new Label();
            labelCategory = new Label();
            groupBoxDetails = new GroupBox();
            checkBoxEmailInActive = new CheckBox();
            ultraCheckEditorIsAccountableDefault = new UltraCheckEditor();
            buttonShowRessourceReport = new Button();
            ultraNumericEditorProjectWarnThreshHold = new UltraNumericEditor();
            checkBoxWarnProjectOverBooked = new CheckBox();
            checkBoxDisableTimeEntries = new CheckBox();
            checkBoxDisableOverbookAlarm = new CheckBox();
            checkBoxBookable = new CheckBox();
            textBoxArrangedFrom = new TextBox();
            dateTimeEditorFinishDate = new UltraDateTimeEditor();
            dateTimeEditorStartDate = new UltraDateTimeEditor();
            numericEditorDailyWageRate = new UltraNumericEditor();
            numericEditorHourlyWageRate = new UltraNumericEditor();
            labelProjectWarnThreshHold2 = new Label();
            labelProjectWarnThreshHold1 = new Label();
            labelArrangedFrom = new Label();
            labelFinishDate = new Label();
            labelStartDate = new Label();
            labelDailyWageRate = new Label();
            labelHourlyWageRate = new Label();
            labelEffort = new Label();
            comboBoxEffortUnit = new System.Windows.Forms.ComboBox();
            numericEditorEffort = new UltraNumericEditor();
            gb_Dates = new GroupBox();
            l_ChangedFrom = new Label();
            l_ChangedAt = new Label();
            l_Changed = new Label();
            l_CreatedFrom = new Label();
            l_CreatedAt = new Label();
            l_Created = new Label();
            toolTip1 = new ToolTip(components);
            pictureBoxNumberWarning = new PictureBox();
            groupBoxName.SuspendLayout();
            groupBoxCustomer.SuspendLayout();
            groupBoxDetails.SuspendLayout();
            ((ISupportInitialize)ultraCheckEditorIsAccountableDefault).BeginInit();
            ((ISupportInitialize)ultraNumericEditorProjectWarnThreshHold).BeginInit();
            ((ISupportInitialize)dateTimeEditorFinishDate).BeginInit();
            ((ISupportInitialize)dateTimeEditorStartDate).BeginInit();
            ((ISupportInitialize)numericEditorDailyWageRate).BeginInit();
            ((ISupportInitialize)numericEditorHourlyWageRate).BeginInit();
            ((ISupportInitialize)numericEditorEffort).BeginInit();
            gb_Dates.SuspendLayout();
            ((ISupportInitialize)pictureBoxNumberWarning).BeginInit();
            SuspendLayout();
            // 
            // groupBoxName
            // 
            groupBoxName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxName.Controls.Add(labelProjectNumber);
            groupBoxName.Controls.Add(textBoxProjectNumber);
            groupBoxName.Controls.Add(labelProjectName);
            groupBoxName.Controls.Add(textBoxProjectName);
            groupBoxName.Location = new Point(3, 1);
            groupBoxName.Name = "groupBoxName";
            groupBoxName.Size = new Size(383, 62);
            groupBoxName.TabIndex = 0;
            groupBoxName.TabStop = false;
            // 
            // labelProjectNumber
            // 
            labelProjectNumber.Location = new Point(9, 38);
            labelProjectNumber.Name = "labelProjectNumber";
            labelProjectNumber.Size = new Size(75, 17);
            labelProjectNumber.TabIndex = 2;
            labelProjectNumber.Text = "Projekt Nr.:";
            labelProjectNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxProjectNumber
            // 
            textBoxProjectNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxProjectNumber.Location = new Point(90, 37);
            textBoxProjectNumber.MaxLength = 50;
            textBoxProjectNumber.Name = "textBoxProjectNumber";
            textBoxProjectNumber.Size = new Size(282, 20);
            textBoxProjectNumber.TabIndex = 3;
            // 
            // labelProjectName
            // 
            labelProjectName.Location = new Point(6, 12);
            labelProjectName.Name = "labelProjectName";
            labelProjectName.Size = new Size(78, 17);
            labelProjectName.TabIndex = 0;
            labelProjectName.Text = "Bezeichnung:";
            labelProjectName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxProjectName
            // 
            textBoxProjectName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxProjectName.Location = new Point(90, 11);
            textBoxProjectName.MaxLength = 50;
            textBoxProjectName.Name = "textBoxProjectName";
            textBoxProjectName.Size = new Size(282, 20);
            textBoxProjectName.TabIndex = 1;
            // 
            // groupBoxCustomer
            // 
            groupBoxCustomer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxCustomer.Controls.Add(customerSelectionTextBox1);
            groupBoxCustomer.Controls.Add(labelPriceList);
            groupBoxCustomer.Controls.Add(comboBoxPriceList);
            groupBoxCustomer.Controls.Add(textBoxCategory);
            groupBoxCustomer.Controls.Add(comboBoxCategories);
            groupBoxCustomer.Controls.Add(labelCustomer);
            groupBoxCustomer.Controls.Add(labelCategory);
            groupBoxCustomer.Enabled = false;
            groupBoxCustomer.Location = new Point(3, 64);
            groupBoxCustomer.Name = "groupBoxCustomer";
            groupBoxCustomer.Size = new Size(383, 90);
            groupBoxCustomer.TabIndex = 1;
            groupBoxCustomer.TabStop = false;
            // 
            // customerSelectionTextBox1
            // 
            customerSelectionTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            customerSelectionTextBox1.Location = new Point(91, 11);
            customerSelectionTextBox1.Name = "customerSelectionTextBox1";
            customerSelectionTextBox1.Size = new Size(281, 22);
            customerSelectionTextBox1.TabIndex = 1;
            // 
            // labelPriceList
            // 
            labelPriceList.Location = new Point(9, 64);
            labelPriceList.Name = "labelPriceList";
            labelPriceList.Size = new Size(75, 21);
            labelPriceList.TabIndex = 4;
            labelPriceList.Text = "Preisliste:";
            labelPriceList.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxPriceList
            // 
            comboBoxPriceList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxPriceList.Enabled = false;
            comboBoxPriceList.Location = new Point(90, 64);
            comboBoxPriceList.MaximumSize = new Size(9999, 21);
            comboBoxPriceList.MinimumSize = new Size(21, 21);
            comboBoxPriceList.Name = "comboBoxPriceList";
            comboBoxPriceList.SelectedPriceList = null;
            comboBoxPriceList.SelectedPriceListGuid = null;
            comboBoxPriceList.ShowActive = DefaultableBooleans.True;
            comboBoxPriceList.ShowDefaultPriceList = true;
            comboBoxPriceList.ShowNullPriceList = true;
            comboBoxPriceList.Size = new Size(282, 21);
            comboBoxPriceList.TabIndex = 5;
            // 
            // textBoxCategory
            // 
            textBoxCategory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxCategory.Location = new Point(90, 38);
            textBoxCategory.Name = "textBoxCategory";
            textBoxCategory.ReadOnly = true;
            textBoxCategory.Size = new Size(282, 20);
            textBoxCategory.TabIndex = 3;
            textBoxCategory.TabStop = false;
            // 
            // comboBoxCategories
            // 
            comboBoxCategories.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxCategories.Filter = CustomerCategoryFilter.All;
            comboBoxCategories.Location = new Point(90, 38);
            comboBoxCategories.Name = "comboBoxCategories";
            comboBoxCategories.SelectedCategory = null;
            comboBoxCategories.SelectedCategoryId = null;
            comboBoxCategories.SelectedIndex = -1;
            comboBoxCategories.Size = new Size(282, 21);
            comboBoxCategories.TabIndex = 4;
            comboBoxCategories.Visible = false;
            // 
            // labelCustomer
            // 
            labelCustomer.Location = new Point(9, 11);
            labelCustomer.Name = "labelCustomer";
            labelCustomer.Size = new Size(75, 21);
            labelCustomer.TabIndex = 0;
            labelCustomer.Text = "Kunde:";
            labelCustomer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelCategory
            // 
            labelCategory.Location = new Point(9, 37);
            labelCategory.Name = "labelCategory";
            labelCategory.Size = new Size(75, 21);
            labelCategory.TabIndex = 2;
            labelCategory.Text = "Kategorie:";
            labelCategory.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBoxDetails
            // 
            groupBoxDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxDetails.Controls.Add(checkBoxEmailInActive);
            groupBoxDetails.Controls.Add(ultraCheckEditorIsAccountableDefault);
            groupBoxDetails.Controls.Add(buttonShowRessourceReport);
            groupBoxDetails.Controls.Add(ultraNumericEditorProjectWarnThreshHold);
            groupBoxDetails.Controls.Add(checkBoxWarnProjectOverBooked);
            groupBoxDetails.Controls.Add(checkBoxDisableTimeEntries);
            groupBoxDetails.Controls.Add(checkBoxDisableOverbookAlarm);
            groupBoxDetails.Controls.Add(checkBoxBookable);
            groupBoxDetails.Controls.Add(textBoxArrangedFrom);
            groupBoxDetails.Controls.Add(dateTimeEditorFinishDate);
            groupBoxDetails.Controls.Add(dateTimeEditorStartDate);
            groupBoxDetails.Controls.Add(numericEditorDailyWageRate);
            groupBoxDetails.Controls.Add(numericEditorHourlyWageRate);
            groupBoxDetails.Controls.Add(labelProjectWarnThreshHold2);
            groupBoxDetails.Controls.Add(labelProjectWarnThreshHold1);
            groupBoxDetails.Controls.Add(labelArrangedFrom);
            groupBoxDetails.Controls.Add(labelFinishDate);
            groupBoxDetails.Controls.Add(labelStartDate);
            groupBoxDetails.Controls.Add(labelDailyWageRate);
            groupBoxDetails.Controls.Add(labelHourlyWageRate);
            groupBoxDetails.Controls.Add(labelEffort);
            groupBoxDetails.Controls.Add(comboBoxEffortUnit);
            groupBoxDetails.Controls.Add(numericEditorEffort);
            groupBoxDetails.Location = new Point(3, 155);
            groupBoxDetails.Name = "groupBoxDetails";
            groupBoxDetails.Size = new Size(383, 268);
            groupBoxDetails.TabIndex = 2;
            groupBoxDetails.TabStop = false;
            // 
            // checkBoxEmailInActive
            // 
            checkBoxEmailInActive.BackColor = SystemColors.Control;
            checkBoxEmailInActive.Cursor = Cursors.Default;
            checkBoxEmailInActive.ForeColor = SystemColors.ControlText;
            checkBoxEmailInActive.Location = new Point(90, 180);
            checkBoxEmailInActive.Name = "checkBoxEmailInActive";
            checkBoxEmailInActive.RightToLeft = RightToLeft.No;
            checkBoxEmailInActive.Size = new Size(289, 17);
            checkBoxEmailInActive.TabIndex = 17;
            checkBoxEmailInActive.Text = "Warnung bei Zeitverzug durch Fortschrittsangabe";
            checkBoxEmailInActive.UseCompatibleTextRendering = true;
            checkBoxEmailInActive.UseVisualStyleBackColor = false;
            // 
            // ultraCheckEditorIsAccountableDefault
            // 
            ultraCheckEditorIsAccountableDefault.AutoSize = true;
            ultraCheckEditorIsAccountableDefault.Location = new Point(90, 246);
            ultraCheckEditorIsAccountableDefault.Name = "ultraCheckEditorIsAccountableDefault";
            ultraCheckEditorIsAccountableDefault.Size = new Size(139, 17);
            ultraCheckEditorIsAccountableDefault.TabIndex = 22;
            ultraCheckEditorIsAccountableDefault.Text = "Abrechenbar (Vorgabe)";
            // 
            // buttonShowRessourceReport
            // 
            buttonShowRessourceReport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonShowRessourceReport.Location = new Point(300, 10);
            buttonShowRessourceReport.Name = "buttonShowRessourceReport";
            buttonShowRessourceReport.Size = new Size(72, 23);
            buttonShowRessourceReport.TabIndex = 3;
            buttonShowRessourceReport.Text = "Ressourcen";
            buttonShowRessourceReport.UseVisualStyleBackColor = true;
            buttonShowRessourceReport.Click += new EventHandler(ButtonShowRessourceReportClick);
            // 
            // ultraNumericEditorProjectWarnThreshHold
            // 
            ultraNumericEditorProjectWarnThreshHold.Location = new Point(203, 219);
            ultraNumericEditorProjectWarnThreshHold.MaskInput = "nnn %";
            ultraNumericEditorProjectWarnThreshHold.MaxValue = 100;
            ultraNumericEditorProjectWarnThreshHold.MinValue = 0;
            ultraNumericEditorProjectWarnThreshHold.Name = "ultraNumericEditorProjectWarnThreshHold";
            ultraNumericEditorProjectWarnThreshHold.PromptChar = ' ';
            ultraNumericEditorProjectWarnThreshHold.Size = new Size(45, 21);
            ultraNumericEditorProjectWarnThreshHold.TabIndex = 20;
            // 
            // checkBoxWarnProjectOverBooked
            // 
            checkBoxWarnProjectOverBooked.AutoSize = true;
            checkBoxWarnProjectOverBooked.Location = new Point(90, 203);
            checkBoxWarnProjectOverBooked.Name = "checkBoxWarnProjectOverBooked";
            checkBoxWarnProjectOverBooked.Size = new Size(222, 17);
            checkBoxWarnProjectOverBooked.TabIndex = 18;
            checkBoxWarnProjectOverBooked.Text = "Warnung bei Überbuchung des Projektes";
            checkBoxWarnProjectOverBooked.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableTimeEntries
            // 
            checkBoxDisableTimeEntries.AutoSize = true;
            checkBoxDisableTimeEntries.Location = new Point(90, 158);
            checkBoxDisableTimeEntries.Name = "checkBoxDisableTimeEntries";
            checkBoxDisableTimeEntries.Size = new Size(160, 17);
            checkBoxDisableTimeEntries.TabIndex = 16;
            checkBoxDisableTimeEntries.Text = "Für Buchungen deaktivieren";
            checkBoxDisableTimeEntries.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableOverbookAlarm
            // 
            checkBoxDisableOverbookAlarm.AutoSize = true;
            checkBoxDisableOverbookAlarm.Location = new Point(90, 138);
            checkBoxDisableOverbookAlarm.Name = "checkBoxDisableOverbookAlarm";
            checkBoxDisableOverbookAlarm.Size = new Size(246, 17);
            checkBoxDisableOverbookAlarm.TabIndex = 15;
            checkBoxDisableOverbookAlarm.Text = "E-Mails für Vorgänge des Projekts deaktivieren";
            checkBoxDisableOverbookAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxBookable
            // 
            checkBoxBookable.AutoSize = true;
            checkBoxBookable.Location = new Point(90, 117);
            checkBoxBookable.Name = "checkBoxBookable";
            checkBoxBookable.Size = new Size(253, 17);
            checkBoxBookable.TabIndex = 14;
            checkBoxBookable.Text = "Direkte Buchungen auf das Projekt sind möglich";
            checkBoxBookable.UseVisualStyleBackColor = true;
            // 
            // textBoxArrangedFrom
            // 
            textBoxArrangedFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxArrangedFrom.Location = new Point(90, 91);
            textBoxArrangedFrom.MaxLength = 50;
            textBoxArrangedFrom.Name = "textBoxArrangedFrom";
            textBoxArrangedFrom.Size = new Size(282, 20);
            textBoxArrangedFrom.TabIndex = 13;
            // 
            // dateTimeEditorFinishDate
            // 
            dateTimeEditorFinishDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dateTimeEditorFinishDate.Location = new Point(272, 64);
            dateTimeEditorFinishDate.Name = "dateTimeEditorFinishDate";
            dateTimeEditorFinishDate.NullText = "__.__.____";
            dateTimeEditorFinishDate.Size = new Size(100, 21);
            dateTimeEditorFinishDate.TabIndex = 11;
            // 
            // dateTimeEditorStartDate
            // 
            dateTimeEditorStartDate.Location = new Point(90, 64);
            dateTimeEditorStartDate.Name = "dateTimeEditorStartDate";
            dateTimeEditorStartDate.NullText = "__.__.____";
            dateTimeEditorStartDate.Size = new Size(100, 21);
            dateTimeEditorStartDate.TabIndex = 9;
            // 
            // numericEditorDailyWageRate
            // 
            numericEditorDailyWageRate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            numericEditorDailyWageRate.Location = new Point(272, 37);
            numericEditorDailyWageRate.MaskInput = "{LOC}nn,nnn,nnn.nn";
            numericEditorDailyWageRate.Name = "numericEditorDailyWageRate";
            numericEditorDailyWageRate.Nullable = true;
            numericEditorDailyWageRate.NumericType = NumericType.Double;
            numericEditorDailyWageRate.PromptChar = ' ';
            numericEditorDailyWageRate.Size = new Size(100, 21);
            numericEditorDailyWageRate.TabIndex = 7;
            // 
            // numericEditorHourlyWageRate
            // 
            numericEditorHourlyWageRate.Location = new Point(90, 37);
            numericEditorHourlyWageRate.MaskInput = "{LOC}nn,nnn,nnn.nn";
            numericEditorHourlyWageRate.Name = "numericEditorHourlyWageRate";
            numericEditorHourlyWageRate.Nullable = true;
            numericEditorHourlyWageRate.NumericType = NumericType.Double;
            numericEditorHourlyWageRate.PromptChar = ' ';
            numericEditorHourlyWageRate.Size = new Size(100, 21);
            numericEditorHourlyWageRate.TabIndex = 5;
            // 
            // labelProjectWarnThreshHold2
            // 
            labelProjectWarnThreshHold2.AutoSize = true;
            labelProjectWarnThreshHold2.Location = new Point(255, 223);
            labelProjectWarnThreshHold2.Name = "labelProjectWarnThreshHold2";
            labelProjectWarnThreshHold2.Size = new Size(97, 13);
            labelProjectWarnThreshHold2.TabIndex = 21;
            labelProjectWarnThreshHold2.Text = "vor Überschreitung";
            // 
            // labelProjectWarnThreshHold1
            // 
            labelProjectWarnThreshHold1.AutoSize = true;
            labelProjectWarnThreshHold1.Location = new Point(107, 223);
            labelProjectWarnThreshHold1.Name = "labelProjectWarnThreshHold1";
            labelProjectWarnThreshHold1.Size = new Size(95, 13);
            labelProjectWarnThreshHold1.TabIndex = 19;
            labelProjectWarnThreshHold1.Text = "Erste Warnung bei";
            // 
            // labelArrangedFrom
            // 
            labelArrangedFrom.AutoSize = true;
            labelArrangedFrom.Location = new Point(10, 94);
            labelArrangedFrom.Name = "labelArrangedFrom";
            labelArrangedFrom.Size = new Size(74, 13);
            labelArrangedFrom.TabIndex = 12;
            labelArrangedFrom.Text = "Vermittelt von:";
            // 
            // labelFinishDate
            // 
            labelFinishDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelFinishDate.AutoSize = true;
            labelFinishDate.Location = new Point(231, 68);
            labelFinishDate.Name = "labelFinishDate";
            labelFinishDate.Size = new Size(35, 13);
            labelFinishDate.TabIndex = 10;
            labelFinishDate.Text = "Ende:";
            // 
            // labelStartDate
            // 
            labelStartDate.AutoSize = true;
            labelStartDate.Location = new Point(41, 68);
            labelStartDate.Name = "labelStartDate";
            labelStartDate.Size = new Size(43, 13);
            labelStartDate.TabIndex = 8;
            labelStartDate.Text = "Beginn:";
            // 
            // labelDailyWageRate
            // 
            labelDailyWageRate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelDailyWageRate.AutoSize = true;
            labelDailyWageRate.Location = new Point(207, 41);
            labelDailyWageRate.Name = "labelDailyWageRate";
            labelDailyWageRate.Size = new Size(59, 13);
            labelDailyWageRate.TabIndex = 6;
            labelDailyWageRate.Text = "Tagessatz:";
            // 
            // labelHourlyWageRate
            // 
            labelHourlyWageRate.AutoSize = true;
            labelHourlyWageRate.Location = new Point(15, 41);
            labelHourlyWageRate.Name = "labelHourlyWageRate";
            labelHourlyWageRate.Size = new Size(69, 13);
            labelHourlyWageRate.TabIndex = 4;
            labelHourlyWageRate.Text = "Stundensatz:";
            // 
            // labelEffort
            // 
            labelEffort.AutoSize = true;
            labelEffort.Location = new Point(32, 14);
            labelEffort.Name = "labelEffort";
            labelEffort.Size = new Size(52, 13);
            labelEffort.TabIndex = 0;
            labelEffort.Text = "Aufwand:";
            // 
            // comboBoxEffortUnit
            // 
            comboBoxEffortUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEffortUnit.FormattingEnabled = true;
            comboBoxEffortUnit.Items.AddRange(new object[] { "Stunden", "Tage" });
            comboBoxEffortUnit.Location = new Point(196, 10);
            comboBoxEffortUnit.Name = "comboBoxEffortUnit";
            comboBoxEffortUnit.Size = new Size(85, 21);
            comboBoxEffortUnit.TabIndex = 2;
            // 
            // numericEditorEffort
            // 
            numericEditorEffort.FormatString = "#####0.##";
            numericEditorEffort.Location = new Point(90, 10);
            numericEditorEffort.MaskInput = "{LOC}nn,nnn,nnn.nn";
            numericEditorEffort.Name = "numericEditorEffort";
            numericEditorEffort.NumericType = NumericType.Double;
            numericEditorEffort.PromptChar = ' ';
            numericEditorEffort.Size = new Size(100, 21);
            numericEditorEffort.TabIndex = 1;
            // 
            // gb_Dates
            // 
            gb_Dates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gb_Dates.Controls.Add(l_ChangedFrom);
            gb_Dates.Controls.Add(l_ChangedAt);
            gb_Dates.Controls.Add(l_Changed);
            gb_Dates.Controls.Add(l_CreatedFrom);
            gb_Dates.Controls.Add(l_CreatedAt);
            gb_Dates.Controls.Add(l_Created);
            gb_Dates.Location = new Point(3, 424);
            gb_Dates.Name = "gb_Dates";
            gb_Dates.Size = new Size(383, 50);
            gb_Dates.TabIndex = 3;
            gb_Dates.TabStop = false;
            // 
            // l_ChangedFrom
            // 
            l_ChangedFrom.AutoSize = true;
            l_ChangedFrom.Location = new Point(203, 30);
            l_ChangedFrom.Name = "l_ChangedFrom";
            l_ChangedFrom.Size = new Size(70, 13);
            l_ChangedFrom.TabIndex = 5;
            l_ChangedFrom.Text = "<unbekannt>";
            // 
            // l_ChangedAt
            // 
            l_ChangedAt.AutoSize = true;
            l_ChangedAt.Location = new Point(99, 30);
            l_ChangedAt.Name = "l_ChangedAt";
            l_ChangedAt.Size = new Size(36, 13);
            l_ChangedAt.TabIndex = 3;
            l_ChangedAt.Text = "<n/a>";
            // 
            // l_Changed
            // 
            l_Changed.AutoSize = true;
            l_Changed.Location = new Point(6, 30);
            l_Changed.Name = "l_Changed";
            l_Changed.Size = new Size(87, 13);
            l_Changed.TabIndex = 1;
            l_Changed.Text = "Zuletzt geändert:";
            l_Changed.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // l_CreatedFrom
            // 
            l_CreatedFrom.AutoSize = true;
            l_CreatedFrom.Location = new Point(203, 11);
            l_CreatedFrom.Name = "l_CreatedFrom";
            l_CreatedFrom.Size = new Size(70, 13);
            l_CreatedFrom.TabIndex = 4;
            l_CreatedFrom.Text = "<unbekannt>";
            // 
            // l_CreatedAt
            // 
            l_CreatedAt.AutoSize = true;
            l_CreatedAt.Location = new Point(99, 11);
            l_CreatedAt.Name = "l_CreatedAt";
            l_CreatedAt.Size = new Size(36, 13);
            l_CreatedAt.TabIndex = 2;
            l_CreatedAt.Text = "<n/a>";
            // 
            // l_Created
            // 
            l_Created.AutoSize = true;
            l_Created.Location = new Point(6, 11);
            l_Created.Name = "l_Created";
            l_Created.Size = new Size(52, 13);
            l_Created.TabIndex = 0;
            l_Created.Text = "Angelegt:";
            l_Created.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBoxNumberWarning
            // 
            pictureBoxNumberWarning.Location = new Point(10, 39);
            pictureBoxNumberWarning.Name = "pictureBoxNumberWarning";
            pictureBoxNumberWarning.Size = new Size(16, 16);
            pictureBoxNumberWarning.TabIndex = 21;
            pictureBoxNumberWarning.TabStop = false;
            pictureBoxNumberWarning.Visible = false;
            // 
            // ProjectPropertiesControl
            // 
            Controls.Add(pictureBoxNumberWarning);
            Controls.Add(gb_Dates);
            Controls.Add(groupBoxDetails);
            Controls.Add(groupBoxCustomer);
            Controls.Add(groupBoxName);
            Name = "ProjectPropertiesControl";
            Size = new Size(389, 480);
            groupBoxName.ResumeLayout(false);
            groupBoxName.PerformLayout();
            groupBoxCustomer.ResumeLayout(false);
            groupBoxCustomer.PerformLayout();
            groupBoxDetails.ResumeLayout(false);
            groupBoxDetails.PerformLayout();
            ((ISupportInitialize)ultraCheckEditorIsAccountableDefault).EndInit();
            ((ISupportInitialize)ultraNumericEditorProjectWarnThreshHold).EndInit();
            ((ISupportInitialize)dateTimeEditorFinishDate).EndInit();
            ((ISupportInitialize)dateTimeEditorStartDate).EndInit();
            ((ISupportInitialize)numericEditorDailyWageRate).EndInit();
            ((ISupportInitialize)numericEditorHourlyWageRate).EndInit();
            ((ISupportInitialize)numericEditorEffort).EndInit();
            gb_Dates.ResumeLayout(false);
            gb_Dates.PerformLayout();
            ((ISupportInitialize)pictureBoxNumberWarning).EndInit();
            ResumeLayout(false);
        }
    }
}
