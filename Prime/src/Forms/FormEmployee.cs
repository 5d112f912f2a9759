/*
 * Provides a dialog for creating a new employee in a department or editing an existing one, with
 * its data held in an employee controller. The constructor chooses the mode from which of its two
 * ids has a value and stores -1 for the other. The controller is built later, in
 * OnBackgroundWorkerDoWork, by the edit factory or the create factory. The properties that read
 * the employee return -1 while it is not yet built. Reading HasChanges also refreshes the Active
 * Directory state each time: it fetches the directory record when needed, compares it with the
 * employee, enables the two directory buttons and rebuilds the update button's tooltip, then
 * returns the controller's own change flag.
 */
using NLog;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.WebService;
using Prime.Controller;
using Prime.Client.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Prime.DataObjects;
using Prime.Client.Controls.Grids;
using System.Windows.Forms.Integration;

namespace Prime.Client.Forms
{
    public partial class FormEmployee : BaseDialog
    {
        /// <summary>
        /// Id of the department a new employee is created in; -1 in edit mode.
        /// OnBackgroundWorkerDoWork reads it only when employeeId is -1.
        /// </summary>
        readonly int departmentId;
        /// <summary>
        /// Id of the employee being edited, or -1 when a new employee is created.
        /// OnBackgroundWorkerDoWork uses the -1 test to choose between the edit and create
        /// factories.
        /// </summary>
        readonly int employeeId;

        /// <summary>
        /// Holds the employee being edited and its change tracking. It is null until
        /// OnBackgroundWorkerDoWork assigns it, so members that read it must not run earlier.
        /// </summary>
        Prime.Controller.EmployeeController controller;

        bool isUpdating;
        bool numberChanged;
        bool isUpdatingGrids = false;

        /// <summary>
        /// Used only inside HasChanges, where it is initialized on first use and queried for the
        /// directory user and its differences from the employee.
        /// </summary>
        Prime.Client.Controller.ActiveDirectoryController activeDirectoryController;
        /// <summary>
        /// Cached directory record matching the employee's ActiveDirectoryId. HasChanges fetches it
        /// again only when it is null or belongs to a different id, so repeated reads do not repeat
        /// the lookup.
        /// </summary>
        Prime.DataObjects.EmployeeData adUser;
        /// <summary>
        /// Rebuilt on every read of HasChanges from the current change text and attached to
        /// buttonUpdateActiveDirectoryData.
        /// </summary>
        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo activeDirectoryUltratoolTip;
        private bool isRecall;

        /// <summary>
        /// The fields from here on hold the dialog's controls. The constructor's image assignments
        /// rely on InitializeComponent having created them first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlGeneral;
        private System.Windows.Forms.GroupBox groupBoxAddress;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.Label labelEMail;
        private System.Windows.Forms.Label labelStreet;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.TextBox textBoxStreet;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.TextBox textBoxZipCode;
        private System.Windows.Forms.TextBox textBoxPhone;
        private System.Windows.Forms.Label labelZipCode;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.Label labelPositionToken;
        private System.Windows.Forms.TextBox textBoxPositionToken;
        private System.Windows.Forms.Label labelUserToken;
        private System.Windows.Forms.TextBox textBoxUserToken;
        private System.Windows.Forms.TextBox textBoxLastname;
        private System.Windows.Forms.Label labelFirstname;
        private System.Windows.Forms.Label labelLastname;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.GroupBox groupBoxLogin;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.GroupBox groupBoxAbsence;
        private System.Windows.Forms.GroupBox groupBoxFinish;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.GroupBox groupBoxPersonelData;
        private System.Windows.Forms.GroupBox groupBoxWorkTime;
        private System.Windows.Forms.GroupBox groupBoxGeneralMore;
        private System.Windows.Forms.Label labelDepartment;
        private System.Windows.Forms.Label labelBranch;
        private Prime.Client.Controls.EmployeeSelectionTextBox employeeSelectionTextBoxAbsenceResponsible;
        private Prime.Client.Controls.EmployeeSelectionTextBox employeeSelectionTextBoxAbsenceResponsibleDeputy;
        private Prime.Client.Controls.EmployeeSelectionTextBox employeeSelectionTextBoxFinishResponsible1Id;
        private Prime.Client.Controls.EmployeeSelectionTextBox employeeSelectionTextBoxFinishResponsible2Id;
        private Prime.Client.Controls.DepartmentSelectionTextBox departmentSelectionTextBox;
        private System.Windows.Forms.TextBox textBoxBranch;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.GroupBox groupBoxPrivilegeTemplates;
        private System.Windows.Forms.GroupBox groupBoxCostPrice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelModifiedAt;
        private System.Windows.Forms.Label labelCreatedAt;
        private System.Windows.Forms.Label labelModifiedAtCaption;
        private System.Windows.Forms.Label labelCreatedAtCaption;
        private System.Windows.Forms.LinkLabel linkLabelTemplateImport;
        private System.Windows.Forms.LinkLabel linkLabelTemplateSave;
        private System.Windows.Forms.Label labelAbsenceResponsible2;
        private System.Windows.Forms.Label labelAbsenceResponsible1;
        private System.Windows.Forms.Label labelFinishResponsible2;
        private System.Windows.Forms.Label labelFinishResponsible1;
        private System.Windows.Forms.Label labelCompanyDivision;
        private System.Windows.Forms.ComboBox comboBoxCompanyDivision;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.PictureBox pictureBoxNumberWarning;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label labelTimeRecordsFixedBranch;
        private System.Windows.Forms.CheckBox checkBoxTimeRecordsFixed;
        private System.Windows.Forms.ComboBox comboBoxTimeRecordsFixedActivity;
        private System.Windows.Forms.CheckBox checkBoxTimeRecordsFixedActivity;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlWebSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl20;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl21;
        private System.Windows.Forms.CheckBox checkBoxWebFinishDayWithoutBooking;
        private System.Windows.Forms.CheckBox checkBoxWebCreateBookingForToday;
        private System.Windows.Forms.CheckBox checkBoxWebSplitOldRunningTimer;
        private System.Windows.Forms.CheckBox checkBoxWebBookingKeepTimerRunningAnswer;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl22;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl23;
        private System.Windows.Forms.CheckBox checkBoxWebForceFromTo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl25;
        private System.Windows.Forms.CheckBox checkBoxForceComeLeave;
        private System.Windows.Forms.Label labelLeaveMax;
        private System.Windows.Forms.Label labelComeMax;
        private System.Windows.Forms.Label labelLeaveDefault;
        private System.Windows.Forms.Label labelComeDefault;
        private System.Windows.Forms.CheckBox checkBoxUseComeLeaveAutoSettings;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorLeaveDefaultMax;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorComeDefaultMax;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorLeaveDefault;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorComeDefault;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl26;
        private System.Windows.Forms.CheckBox checkBoxWebCanHideHadRunningTimerWarning;
        private System.Windows.Forms.CheckBox checkBoxWebCanHideSplitOldRunningTimerQuestion;
        private System.Windows.Forms.CheckBox checkBoxWebCanHideOverBookedWarning;
        private System.Windows.Forms.CheckBox checkBoxWebCanHideFullPercentWarning;
        private System.Windows.Forms.CheckBox checkBoxWebMergeLanguageAnswer;
        private System.Windows.Forms.CheckBox checkBoxWebShowErrorToolTips;
        private System.Windows.Forms.CheckBox checkBoxShowTaskInfoIfPossible;
        private System.Windows.Forms.CheckBox checkBoxWebShowHelpToolTips;
        private System.Windows.Forms.CheckBox checkBoxWebShowValueToolTips;
        private System.Windows.Forms.CheckBox checkBoxWebShowToolTips;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorRedMineId;
        private System.Windows.Forms.Label labelRedMineId;
        private System.Windows.Forms.Label labelMaterialNumber;
        private System.Windows.Forms.TextBox textBoxMaterialNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListView listViewRegulationEmployees;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView listViewCheckEmployees;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBoxEditSettings;
        private System.Windows.Forms.CheckBox checkBoxEditEmployeeSettings;
        private System.Windows.Forms.CheckBox checkBoxRegulateTravelcosts;
        private System.Windows.Forms.CheckBox checkBoxAcceptTravelcosts;
        private System.Windows.Forms.CheckBox checkBoxCreateTravelcosts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.CheckBox checkBoxTimeRecordsDisable;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBoxWebPriviledges;
        private System.Windows.Forms.CheckBox checkBoxTimeRecordsMissingNotification;
        private System.Windows.Forms.CheckBox checkBoxTimeRecordsViewCustomers;
        private Prime.Client.Controls.EmployeePrivilegesControl employeePrivilegesControl1;
        private System.Windows.Forms.CheckBox checkBoxWebCanEditIsService;
        private System.Windows.Forms.CheckBox checkBoxWebCanSeeIsService;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private System.Windows.Forms.CheckBox checkBoxCanImpersonate;
        private Prime.Client.Controls.EmployeeAssignmentStateControl employeeAssignmentStateControlImpersonate;
        private System.Windows.Forms.CheckBox checkBoxAnonymousAbsences;
        private System.Windows.Forms.CheckBox checkBoxCanWebGlobalAbsence;
        private Prime.Client.Controls.EmployeeAssignmentStateControl employeeAssignmentStateControlWebGlobalAbsence;
        private System.Windows.Forms.CheckBox checkBoxCanPrint;
        private System.Windows.Forms.CheckBox checkBoxCanCustomPrint;
        private System.Windows.Forms.CheckBox checkBoxWebForceDescription;
        private System.Windows.Forms.CheckBox checkBoxWebCanFinishDaysWithoutBookings;
        private System.Windows.Forms.CheckBox checkBoxWebCreateRestAbsence;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.CheckBox checkBoxShowCustomerInformations;
        private System.Windows.Forms.CheckBox checkBoxShowProjectInformations;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxShowProjectTaskTaskInformations;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private System.Windows.Forms.Label labelComeLeaveDefaultBreak;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorComeLeaveDefaultBreak;
        private System.Windows.Forms.CheckBox checkBoxWebUseComeLeave;
        private System.Windows.Forms.CheckBox checkBoxCanUseFromTo;
        private System.Windows.Forms.CheckBox checkBoxWebJumpOverFromTo;
        private System.Windows.Forms.CheckBox checkBoxWebUseBreak;
        private System.Windows.Forms.CheckBox checkBoxWebUseFromTo;
        private System.Windows.Forms.CheckBox checkBoxCanUseTimer;
        private System.Windows.Forms.CheckBox checkBoxWebStartTimerForNewSplitBooking;
        private System.Windows.Forms.CheckBox checkBoxWebStartTimerForNewBooking;
        private System.Windows.Forms.CheckBox checkBoxWebStartTimerForNewBookingWithAssignment;
        private System.Windows.Forms.CheckBox checkBoxWebUseTimer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBoxShowHoverOnMouseOver;
        private System.Windows.Forms.CheckBox checkBoxShowHoverOnActive;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxWebShowTimeToComplete;
        private System.Windows.Forms.Button buttonADCheck;
        private System.Windows.Forms.Button buttonRemoveActiveDirectoryMapping;
        private System.Windows.Forms.Button buttonUpdateActiveDirectoryData;
        private System.Windows.Forms.Button buttonAddHolidaySetting;
        private System.Windows.Forms.GroupBox groupBoxPersonelDataNotice;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private Prime.Client.Controls.Grids.GridControlBase employeeWorkTimeSettingsGrid;
        private System.Windows.Forms.Button buttonAddContractSetting;
        private System.Windows.Forms.Integration.ElementHost elementHost3;
        private Prime.Client.Controls.Grids.GridControlBase employeeContractSettingsGrid;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private Prime.Client.Controls.Grids.GridControlBase employeeHolidaySettingsGrid;
        private System.Windows.Forms.Button buttonAddWorkTimeSetting;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorTimeRecordsStart;
        private System.Windows.Forms.Label labelFirstTimeRecord;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorVacationStart;
        private System.Windows.Forms.Label labelfreeField5;
        private System.Windows.Forms.TextBox textBoxFreeField5;
        private System.Windows.Forms.Label labelfreeField4;
        private System.Windows.Forms.TextBox textBoxFreeField4;
        private System.Windows.Forms.Label labelfreeField3;
        private System.Windows.Forms.TextBox textBoxFreeField3;
        private System.Windows.Forms.Label labelfreeField2;
        private System.Windows.Forms.TextBox textBoxFreeField2;
        private System.Windows.Forms.Label labelfreeField1;
        private System.Windows.Forms.TextBox textBoxFreeField1;
        private System.Windows.Forms.CheckBox checkBoxCanSeeSharePoint;
        private System.Windows.Forms.Panel panelResourceReportProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonEmployeeTypeExternalEmployee;
        private System.Windows.Forms.RadioButton radioButtonEmployeeTypeSupportEmployee;
        private System.Windows.Forms.RadioButton radioButtonEmployeeTypeRegularEmployee;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorBlueAntId;
        private System.Windows.Forms.Label labelBlueAnt;
        private System.Windows.Forms.CheckBox checkBoxAutoFinishDays;

        /// <summary>
        /// Exactly one id is expected. For example, CreateForEdit(42) stores employeeId 42 and
        /// departmentId -1, and CreateForAddNew(7) stores employeeId -1 and departmentId 7. If both
        /// are null, departmentId.Value throws, and the catch below reports the error.
        /// </summary>
        public FormEmployee(int? employeeId, int? departmentId)
        {
            try
            {
                if (employeeId.HasValue)
                {
                    this.employeeId = employeeId.Value;
                    this.departmentId = -1;
                }
                else
                {
                    this.employeeId = -1;
                    this.departmentId = departmentId.Value;
                }

                // Must come before the image assignments, since those write to controls that it
                // creates.
                InitializeComponent();

                // Image and InitialImage get the same icon, so the warning picture shows the same
                // image either way.
                pictureBoxNumberWarning.Image = Resources.ResourceHelper.ResourceHelper.GetImage("Information16");
                pictureBoxNumberWarning.InitialImage = Resources.ResourceHelper.ResourceHelper.GetImage("Information16");

                buttonRemoveActiveDirectoryMapping.Image = Resources.ResourceHelper.ResourceHelper.GetImage("DeleteActiveDirectory16");
                buttonADCheck.Image = Resources.ResourceHelper.ResourceHelper.GetImage("ApplyActiveDirectory16");
                buttonUpdateActiveDirectoryData.Image = Resources.ResourceHelper.ResourceHelper.GetImage("RefreshActiveDirectory16");
                linkLabelTemplateImport.Image = Resources.ResourceHelper.ResourceHelper.GetImage("EmployeePrivilegeTemplate16");
                linkLabelTemplateSave.Image = Resources.ResourceHelper.ResourceHelper.GetImage("NewEmployeePrivilegeTemplate16");

                // Runs after the controls exist and before any employee data is loaded. Nothing
                // here reads the controller.
                ApplyUserPrivileges();
                SetTabStyle();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                this.Close();
            }
        }

        /// <summary>
        /// Reads the department from the loaded employee, not the readonly field. For a form from
        /// CreateForAddNew(7), it returns -1 until the background work has built the controller,
        /// and the employee's DepartmentId after that.
        /// </summary>
        public int DepartmentId
        {
            get
            {
                if (controller != null && controller.Employee != null)
                    return controller.Employee.DepartmentId;

                return -1;
            }
        }

        /// <summary>
        /// Returns the loaded employee's Id, or -1 while the controller or its employee is missing.
        /// For a new employee, it returns whatever Id the created entity holds.
        /// </summary>
        public int EmployeeId
        {
            get
            {
                if (controller != null && controller.Employee != null)
                    return controller.Employee.Id;

                return -1;
            }
        }

        /// <summary>
        /// Has side effects beyond the answer. It may query Active Directory, sets the enabled
        /// state of the remove and update buttons and replaces the update button's tooltip. The
        /// controller must already be built, because controller.Employee is read outside the null
        /// check further down.
        /// </summary>
        protected override bool HasChanges
        {
            get
            {
                try
                {
                    // Sync needs both the global setting and the current user's flag. If either is
                    // false, the directory is never contacted and changes stays empty.
                    bool adSync = (CacheManager.Instance.PrimeSettings.UseActiveDirectorySync && CacheManager.Instance.UserInfo.ActiveDirectorySync);
                    string changes = string.Empty;
                    // Employees without an ActiveDirectoryId skip the comparison entirely, which
                    // leaves the update button disabled.
                    if (adSync && !string.IsNullOrEmpty(controller.Employee.ActiveDirectoryId))
                    {
                        // Initialization is deferred to the first read that needs the directory,
                        // not done when the form opens.
                        if (!activeDirectoryController.IsIinitialized)
                            activeDirectoryController.Initialize();
                        // When the connection is not available, changes stays empty, so the update
                        // button is disabled and the tooltip has no text.
                        if (activeDirectoryController.ConnectionOk)
                        {
                            // If the employee's ActiveDirectoryId was edited since the last read,
                            // the ids differ and the matching user is fetched anew. Otherwise the
                            // cached adUser is reused.
                            if (adUser == null || controller.Employee.ActiveDirectoryId != adUser.ActiveDirectoryId)
                            {
                                var foundUser = activeDirectoryController.GetUser(controller.Employee.ActiveDirectoryId);
                                // If no directory user is found, adUser is cleared.
                                // When it is null, the comparison below is skipped and no
                                // changes are reported.
                                this.adUser = foundUser != null ? foundUser.Item2 : null;
                            }

                            // Changes compares the employee's internal data with the directory
                            // record. Any non-empty result counts as pending directory changes.
                            if (controller.Employee != null && adUser != null)
                                changes = activeDirectoryController.Changes(controller.Employee.InternalData, adUser);
                        }
                    }

                    // Depends only on whether a mapping exists, so the remove button is enabled
                    // even when sync is switched off.
                    buttonRemoveActiveDirectoryMapping.Enabled = !String.IsNullOrEmpty(controller.Employee.ActiveDirectoryId);
                    // Enabled exactly when the comparison above produced text. Every path that
                    // skips the comparison leaves changes as string.Empty.
                    buttonUpdateActiveDirectoryData.Enabled = changes != string.Empty;

                    // The tooltip body is the change text, and its enabled flag follows the button
                    // state set just above. This call must therefore stay after the button
                    // assignment.
                    activeDirectoryUltratoolTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(changes, Infragistics.Win.ToolTipImage.Info,
                                                                                                                   "Änderungen aus dem Active Directory übernehmen",
                                                                                                                   buttonUpdateActiveDirectoryData.Enabled ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False);

                    ultraToolTipManager1.SetUltraToolTip(buttonUpdateActiveDirectoryData, activeDirectoryUltratoolTip);

                    // The dialog's answer is the controller's change flag read through the
                    // ControllerBase type. The directory comparison affects only the buttons, not
                    // this result.
                    return ((ControllerBase)controller).HasChanges;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex, "", false);
                    this.Close();
                }

                return false;
            }
        }

        /// <summary>
        /// Validation is delegated to the controller, so it needs the background work to have built
        /// it.
        /// </summary>
        protected override bool IsValid
        {
            get
            {
                return this.controller.Validate();
            }
        }

        /// <summary>
        /// Exposes the controller's entity directly, for callers to read after the dialog closes.
        /// It needs the controller to be built.
        /// </summary>
        public Prime.Entities.Employee Employee
        {
            get
            {
                return this.controller.Employee;
            }
        }

        /// <summary>
        /// Add mode: the employee id stays unset, and the department supplies the new employee's
        /// default responsible people during loading.
        /// </summary>
        public static FormEmployee CreateForAddNew(int departmentId)
        {
            return new FormEmployee(null, departmentId);
        }

        /// <summary>
        /// Edit mode: the department id is stored as -1, and the employee is loaded by its id.
        /// </summary>
        public static FormEmployee CreateForEdit(int employeeId)
        {
            return new FormEmployee(employeeId, null);
        }

        /// <summary>
        /// Builds the controller with its web services. The cancellation checks before and after
        /// the work let a pending cancel end the work early.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                // Checked before any service call, so a cancel requested before the work starts
                // creates no controller at all.
                if (BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // employeeId is -1 only in add mode, as set by the constructor.
                if (employeeId != -1)
                {
                    // Loads the existing employee through the employee, travel cost, company
                    // division and settings services, passing the current user's info.
                    this.controller = Prime.Controller.EmployeeController.CreateEmployeeControllerForEdit(CacheManager.Instance, WebServiceCache.EmployeeService, WebServiceCache.TravelCostsService, WebServiceCache.CompanyDivisionService, WebServiceCache.PrimeSettingsService,
                                                                                         employeeId, CacheManager.Instance.UserInfo);
                }
                else
                {
                    // The department is read from the cache to supply defaults for the new
                    // employee. Its ChefId, StellvertreterId and both finish responsible ids are
                    // passed on as the initial responsible people.
                    var department = CacheManager.Instance.DepartmentCache.Get(departmentId);

                    // The create factory takes PrimeSettingsService before TravelCostsService, the
                    // reverse of the edit factory's order. The argument order must follow each
                    // factory's own signature.
                    this.controller = Prime.Controller.EmployeeController.CreateEmployeeControllerForCreate(CacheManager.Instance, WebServiceCache.EmployeeService, WebServiceCache.PrimeSettingsService,
                                                                                             WebServiceCache.TravelCostsService, WebServiceCache.CompanyDivisionService,
                                                                                             departmentId, department.ChefId, department.StellvertreterId, department.FinishResponsible1Id, department.FinishResponsible2Id,
                                                                                             CacheManager.Instance.UserInfo);


                }
                // The base work runs only after this.controller has been assigned in either
                // branch.
                base.OnBackgroundWorkerDoWork(sender, e);

                // A cancel requested during loading is reported through e.Cancel. The controller
                // built so far stays assigned to the field.
                if (BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
        }
    }
}
