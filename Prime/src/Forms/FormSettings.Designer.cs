using Prime.Client.Controls;
using Infragistics.Win;

namespace Prime.Client.Forms
{
	public partial class FormSettings : BaseDialog
	{
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxCanPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxCanCustomPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxWebForceDescription = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCanFinishDaysWithoutBookings = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCreateRestAbsence = new System.Windows.Forms.CheckBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.checkBoxShowCustomerInformations = new System.Windows.Forms.CheckBox();
            this.checkBoxShowProjectInformations = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxShowProjectTaskTaskInformations = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxWebShowTimeToComplete = new System.Windows.Forms.CheckBox();
            this.labelComeLeaveDefaultBreak = new System.Windows.Forms.Label();
            this.ultraNumericEditorComeLeaveDefaultBreak = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxWebUseComeLeave = new System.Windows.Forms.CheckBox();
            this.checkBoxCanUseFromTo = new System.Windows.Forms.CheckBox();
            this.checkBoxWebJumpOverFromTo = new System.Windows.Forms.CheckBox();
            this.checkBoxWebUseBreak = new System.Windows.Forms.CheckBox();
            this.checkBoxWebUseFromTo = new System.Windows.Forms.CheckBox();
            this.checkBoxCanUseTimer = new System.Windows.Forms.CheckBox();
            this.checkBoxWebStartTimerForNewSplitBooking = new System.Windows.Forms.CheckBox();
            this.checkBoxWebStartTimerForNewBooking = new System.Windows.Forms.CheckBox();
            this.checkBoxWebStartTimerForNewBookingWithAssignment = new System.Windows.Forms.CheckBox();
            this.checkBoxWebUseTimer = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBoxShowHoverOnMouseOver = new System.Windows.Forms.CheckBox();
            this.checkBoxShowHoverOnActive = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl20 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl21 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxWebFinishDayWithoutBooking = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCreateBookingForToday = new System.Windows.Forms.CheckBox();
            this.checkBoxWebSplitOldRunningTimer = new System.Windows.Forms.CheckBox();
            this.checkBoxWebBookingKeepTimerRunningAnswer = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl22 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl23 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxWebForceFromTo = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl25 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxForceComeLeave = new System.Windows.Forms.CheckBox();
            this.labelLeaveMax = new System.Windows.Forms.Label();
            this.labelComeMax = new System.Windows.Forms.Label();
            this.labelLeaveDefault = new System.Windows.Forms.Label();
            this.labelComeDefault = new System.Windows.Forms.Label();
            this.checkBoxUseComeLeaveAutoSettings = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorLeaveDefaultMax = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorComeDefaultMax = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorLeaveDefault = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorComeDefault = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabPageControl26 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxWebCanHideHadRunningTimerWarning = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCanHideOverBookedWarning = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCanHideFullPercentWarning = new System.Windows.Forms.CheckBox();
            this.checkBoxWebMergeLanguageAnswer = new System.Windows.Forms.CheckBox();
            this.checkBoxWebShowErrorToolTips = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTaskInfoIfPossible = new System.Windows.Forms.CheckBox();
            this.checkBoxWebShowHelpToolTips = new System.Windows.Forms.CheckBox();
            this.checkBoxWebShowValueToolTips = new System.Windows.Forms.CheckBox();
            this.checkBoxWebShowToolTips = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControlDefaults = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxUseSharePoint = new System.Windows.Forms.CheckBox();
            this.checkBoxUseTeams = new System.Windows.Forms.CheckBox();
            this.checkBoxUseImpersonation = new System.Windows.Forms.CheckBox();
            this.checkBoxUseAccounting = new System.Windows.Forms.CheckBox();
            this.checkBoxUseActiveDirectorySync = new System.Windows.Forms.CheckBox();
            this.checkBoxUseAutoNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxUseResources = new System.Windows.Forms.CheckBox();
            this.checkBoxExcelActivities = new System.Windows.Forms.CheckBox();
            this.checkBoxExcelMonth = new System.Windows.Forms.CheckBox();
            this.checkBoxExcelYear = new System.Windows.Forms.CheckBox();
            this.checkBoxWithCategories = new System.Windows.Forms.CheckBox();
            this.checkBoxWithProducts = new System.Windows.Forms.CheckBox();
            this.checkBoxHoursDuty = new System.Windows.Forms.CheckBox();
            this.checkBoxWithIntern = new System.Windows.Forms.CheckBox();
            this.labelExceReports = new System.Windows.Forms.Label();
            this.labelCreateAndEditEmployees = new System.Windows.Forms.Label();
            this.labelOrganisationStructure = new System.Windows.Forms.Label();
            this.checkBoxIsMaintenance = new System.Windows.Forms.CheckBox();
            this.textBoxMaintenance = new System.Windows.Forms.TextBox();
            this.checkBoxEntryProcess = new System.Windows.Forms.CheckBox();
            this.checkBoxEntryPercent = new System.Windows.Forms.CheckBox();
            this.checkBoxGlobalUseComeLeave = new System.Windows.Forms.CheckBox();
            this.checkBoxUseTaskmanagement = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxUseTravelCosts = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorDaysPerWeek = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorHoursPerDay = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelHoursPerDayUnit = new System.Windows.Forms.Label();
            this.labelWorkingTime = new System.Windows.Forms.Label();
            this.labelHoursPerDay = new System.Windows.Forms.Label();
            this.labelDaysPerWeek = new System.Windows.Forms.Label();
            this.labelDaysPerWeekUnit = new System.Windows.Forms.Label();
            this.ultraTabPageControlLogin = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraNumericEditorWebAutoLogoff = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBoxWebCanRememberPassword = new System.Windows.Forms.CheckBox();
            this.checkBoxWebAutoLogin = new System.Windows.Forms.CheckBox();
            this.checkBoxStoreCredentials = new System.Windows.Forms.CheckBox();
            this.labelWebsite = new System.Windows.Forms.Label();
            this.checkBoxCanSendForgotPassword = new System.Windows.Forms.CheckBox();
            this.checkBoxCanChangePassword = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorPasswordDuration = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorPasswordCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorPasswordSpecialChars = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorPasswordLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buttonChangePassword = new System.Windows.Forms.Button();
            this.checkBoxAutoLogin = new System.Windows.Forms.CheckBox();
            this.labelPasswordRules = new System.Windows.Forms.Label();
            this.labelChangePassword = new System.Windows.Forms.Label();
            this.labelPasswordDurationUnit = new System.Windows.Forms.Label();
            this.labelPasswordCount = new System.Windows.Forms.Label();
            this.labelPasswordDuration = new System.Windows.Forms.Label();
            this.labelPasswordSpecialChars = new System.Windows.Forms.Label();
            this.labelPasswordLength = new System.Windows.Forms.Label();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraNumericEditorDayTimeWarning = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxShowTimeWarning = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lableEditDaysLastMonth = new System.Windows.Forms.Label();
            this.checkBoxEditTimeRecordsOnlyThisMonth = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelIgnoreLimit = new System.Windows.Forms.Label();
            this.ultraNumericEditorIgnoreLimitValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.comboBoxIgnoreLimitType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorFillTimeLimit = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.checkBoxAllowFillTime = new System.Windows.Forms.CheckBox();
            this.labelFinisLimit = new System.Windows.Forms.Label();
            this.labelEditLimit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraNumericEditorFinishedDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.radioButtonFinishedDays = new System.Windows.Forms.RadioButton();
            this.radioButtonFinishedWeeks = new System.Windows.Forms.RadioButton();
            this.radioButtonFinishedMonths = new System.Windows.Forms.RadioButton();
            this.radioButtonFinishedNone = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraNumericEditorBookingDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorBookingWeeks = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorBookingMonths = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.radioButtonBookingDays = new System.Windows.Forms.RadioButton();
            this.radioButtonBookingMonths = new System.Windows.Forms.RadioButton();
            this.radioButtonBookingWeeks = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControlEMail = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.textBoxEmployeeChangeRecipient = new System.Windows.Forms.TextBox();
            this.LabelEmployeeChanges = new System.Windows.Forms.Label();
            this.textBoxFinishRequestMail = new System.Windows.Forms.TextBox();
            this.textBoxAbsenceRequestMail = new System.Windows.Forms.TextBox();
            this.labelFinishRequests = new System.Windows.Forms.Label();
            this.labelAbsenceRequests = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxEmailAdmin = new System.Windows.Forms.TextBox();
            this.checkBoxMailServerEnableSsl = new System.Windows.Forms.CheckBox();
            this.buttonMailTest = new System.Windows.Forms.Button();
            this.ultraNumericEditorMailPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.textBoxEmailArchive = new System.Windows.Forms.TextBox();
            this.textBoxEMailNewCustomer = new System.Windows.Forms.TextBox();
            this.textBoxEmailNewProjects = new System.Windows.Forms.TextBox();
            this.textBoxMailserver = new System.Windows.Forms.TextBox();
            this.textBoxMailUser = new System.Windows.Forms.TextBox();
            this.textBoxMailPassword = new System.Windows.Forms.TextBox();
            this.textBoxMailFrom = new System.Windows.Forms.TextBox();
            this.checkBoxMailAsHTML = new System.Windows.Forms.CheckBox();
            this.textBoxEmailMilestone = new System.Windows.Forms.TextBox();
            this.textBoxEmailAlarm = new System.Windows.Forms.TextBox();
            this.textBoxEmailTimeExceeded = new System.Windows.Forms.TextBox();
            this.textBoxEmailTimeLack = new System.Windows.Forms.TextBox();
            this.textBoxEmailEdit = new System.Windows.Forms.TextBox();
            this.labelEMailArchive = new System.Windows.Forms.Label();
            this.labelEMailNewCustomer = new System.Windows.Forms.Label();
            this.labelEMailNewProject = new System.Windows.Forms.Label();
            this.labelEmailServer = new System.Windows.Forms.Label();
            this.labelEmailAddresses = new System.Windows.Forms.Label();
            this.labelMailserver = new System.Windows.Forms.Label();
            this.labelMailServerPort = new System.Windows.Forms.Label();
            this.labelMailUser = new System.Windows.Forms.Label();
            this.labelMailPassword = new System.Windows.Forms.Label();
            this.labelMailFrom = new System.Windows.Forms.Label();
            this.labelEmailMilestone = new System.Windows.Forms.Label();
            this.labelEmailAlarm = new System.Windows.Forms.Label();
            this.labelEmailTimeExceeded = new System.Windows.Forms.Label();
            this.labelEmailTimeLack = new System.Windows.Forms.Label();
            this.labelEmailEdit = new System.Windows.Forms.Label();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxAllowAbsenceRequestsForPast = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoMailsSunday = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoMailsSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoMailsFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoMailsThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoMailsWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoMailsTuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoMailsMonday = new System.Windows.Forms.CheckBox();
            this.labelAutoMailTime = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorAutoMailTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.checkBoxSendDailyMails = new System.Windows.Forms.CheckBox();
            this.labelLagSeperator = new System.Windows.Forms.Label();
            this.labelSendEditLimit = new System.Windows.Forms.Label();
            this.labelSendFinishLimit = new System.Windows.Forms.Label();
            this.checkBoxSendFinishWarning = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorEditAlarmLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxSendEditWarning = new System.Windows.Forms.CheckBox();
            this.ButtonMailPreview = new System.Windows.Forms.Button();
            this.ultraNumericEditorFinishAlarmLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxAlarmEmployee = new System.Windows.Forms.CheckBox();
            this.buttonMail = new System.Windows.Forms.Button();
            this.labelEditWarning = new System.Windows.Forms.Label();
            this.labelFinishLimit = new System.Windows.Forms.Label();
            this.ultraTabPageControlWeb = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.buttonApplyEmployeeDefaults = new System.Windows.Forms.Button();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraTabPageControlAssignments = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelAssigmentsCostsPrizeResponsible = new System.Windows.Forms.Panel();
            this.radioButtonAssigmentsCostsPrizeResponsible1 = new System.Windows.Forms.RadioButton();
            this.radioButtonAssigmentsCostsPrizeResponsible2 = new System.Windows.Forms.RadioButton();
            this.panelAssigmentsRemoveEmployeeResponsible = new System.Windows.Forms.Panel();
            this.radioButtonAssigmentsRemoveEmployeeResponsible1 = new System.Windows.Forms.RadioButton();
            this.radioButtonAssigmentsRemoveEmployeeResponsible2 = new System.Windows.Forms.RadioButton();
            this.checkBoxAssigmentsRemoveEmployee = new System.Windows.Forms.CheckBox();
            this.labelRemoveEmployeeAssignments = new System.Windows.Forms.Label();
            this.labelEmployeeAssignmentsProject = new System.Windows.Forms.Label();
            this.checkBoxAssigmentsPrize = new System.Windows.Forms.CheckBox();
            this.checkBoxAssigmentsResponsible = new System.Windows.Forms.CheckBox();
            this.checkBoxAssigmentsCosts = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControlProject = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxAutoSetProjectAssignments = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorTaskWarnThreshHoldDefault = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorProjectWarnThreshHoldDefault = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxWarnProjectOverBookedDefault = new System.Windows.Forms.CheckBox();
            this.labelTaskWarThreshHold2 = new System.Windows.Forms.Label();
            this.labelProjectWarThreshHold2 = new System.Windows.Forms.Label();
            this.labelTaskWarThreshHold1 = new System.Windows.Forms.Label();
            this.labelProjectWarThreshHold1 = new System.Windows.Forms.Label();
            this.checkBoxWarnTaskOverBookedDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableOverBookedDefault = new System.Windows.Forms.CheckBox();
            this.labelDefaultProjectSettings = new System.Windows.Forms.Label();
            this.checkBoxShowDialogInitially = new System.Windows.Forms.CheckBox();
            this.labelDefaultConstraint = new System.Windows.Forms.Label();
            this.dropDownConstraintType1 = new Prime.Client.Controls.ComboBox.DropDownConstraintType();
            this.panelProjektBookableDefault = new System.Windows.Forms.Panel();
            this.radioButtonProjektBookableDefault1 = new System.Windows.Forms.RadioButton();
            this.radioButtonProjektBookableDefault2 = new System.Windows.Forms.RadioButton();
            this.checkBoxProjektBookable = new System.Windows.Forms.CheckBox();
            this.panelProjektBookableAlways = new System.Windows.Forms.Panel();
            this.radioButtonProjektBookableAlways1 = new System.Windows.Forms.RadioButton();
            this.radioButtonProjektBookableAlways2 = new System.Windows.Forms.RadioButton();
            this.panelTasksAutoCalcDefault = new System.Windows.Forms.Panel();
            this.radioButtonTasksAutoCalcDefault2 = new System.Windows.Forms.RadioButton();
            this.radioButtonTasksAutoCalcDefault1 = new System.Windows.Forms.RadioButton();
            this.checkBoxTasksAutoCalc = new System.Windows.Forms.CheckBox();
            this.checkBoxTasksUseCostsPrize = new System.Windows.Forms.CheckBox();
            this.labelProjektBookableDefault = new System.Windows.Forms.Label();
            this.labelBookingOnProjects = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxEmailInActiveDefault = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorAlarmProjectDifferce = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxEmailTimeExceeded = new System.Windows.Forms.CheckBox();
            this.labelProjectAlarm = new System.Windows.Forms.Label();
            this.labelAlarmProjectDifferceUnit = new System.Windows.Forms.Label();
            this.labelAlarmProjectDifferce = new System.Windows.Forms.Label();
            this.panelWebProgress = new System.Windows.Forms.Panel();
            this.radioButtonWebProgress1 = new System.Windows.Forms.RadioButton();
            this.radioButtonWebProgress3 = new System.Windows.Forms.RadioButton();
            this.radioButtonWebProgress2 = new System.Windows.Forms.RadioButton();
            this.labelWebProgress = new System.Windows.Forms.Label();
            this.labelWebProgressNeccessity = new System.Windows.Forms.Label();
            this.panelWebProgressNecessity = new System.Windows.Forms.Panel();
            this.radioButtonWebProgressNecessity1 = new System.Windows.Forms.RadioButton();
            this.radioButtonWebProgressNecessity3 = new System.Windows.Forms.RadioButton();
            this.radioButtonWebProgressNecessity2 = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelEmployeeFillerSpaces = new System.Windows.Forms.Label();
            this.ultraNumericEditorEmployeeFillerSpaces = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelUseAutomaticEmployeeNumbers = new System.Windows.Forms.Label();
            this.buttonApplyEmployeeNumbers = new System.Windows.Forms.Button();
            this.checkBoxAutomaticEmployeePropertiesAreEditable = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorEmployeeStartIndex = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxUseAutomaticEmployeeNumbers = new System.Windows.Forms.CheckBox();
            this.labelProjectFormat = new System.Windows.Forms.Label();
            this.labelCustomerFillerSpaces = new System.Windows.Forms.Label();
            this.ultraNumericEditorCustomerFillerSpaces = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelUseAutomaticCustomerNumbers = new System.Windows.Forms.Label();
            this.buttonApplyCustomerNumbers = new System.Windows.Forms.Button();
            this.checkBoxAutomaticCustomerPropertiesAreEditable = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorCustomerStartIndex = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxUseAutomaticCustomerNumbers = new System.Windows.Forms.CheckBox();
            this.labelProjectFillerSpaces = new System.Windows.Forms.Label();
            this.ultraNumericEditorProjectFillerSpaces = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelUseAutomaticProjectNumbers = new System.Windows.Forms.Label();
            this.buttonApplyProjectNumbers = new System.Windows.Forms.Button();
            this.checkBoxHyphenCustomerProjectNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxProjectNumberBeforeCustomerNumber = new System.Windows.Forms.CheckBox();
            this.checkBoxAutomaticProjectPropertiesAreEditable = new System.Windows.Forms.CheckBox();
            this.ultraNumericEditorProjectStartIndex = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxUseAutomaticProjectNumbers = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.buttonApplyIsAccountableDefaultProduct = new System.Windows.Forms.Button();
            this.buttonApplyIsAccountableDefaultIntern = new System.Windows.Forms.Button();
            this.buttonApplyIsAccountableDefaultCustomer = new System.Windows.Forms.Button();
            this.checkBoxIsAccountableDefaultCustomer = new System.Windows.Forms.CheckBox();
            this.checkBoxIsAccountableDefaultProduct = new System.Windows.Forms.CheckBox();
            this.checkBoxIsAccountableDefaultIntern = new System.Windows.Forms.CheckBox();
            this.textBoxEmployeeFreeField5 = new System.Windows.Forms.TextBox();
            this.checkBoxShowEmployeeFreeField5 = new System.Windows.Forms.CheckBox();
            this.textBoxEmployeeFreeField4 = new System.Windows.Forms.TextBox();
            this.checkBoxShowEmployeeFreeField4 = new System.Windows.Forms.CheckBox();
            this.textBoxEmployeeFreeField3 = new System.Windows.Forms.TextBox();
            this.checkBoxShowEmployeeFreeField3 = new System.Windows.Forms.CheckBox();
            this.textBoxEmployeeFreeField2 = new System.Windows.Forms.TextBox();
            this.checkBoxShowEmployeeFreeField2 = new System.Windows.Forms.CheckBox();
            this.textBoxEmployeeFreeField1 = new System.Windows.Forms.TextBox();
            this.checkBoxShowEmployeeFreeField1 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxEntryService = new System.Windows.Forms.CheckBox();
            this.buttonEditFields = new System.Windows.Forms.Button();
            this.textBoxAlternatePayScaleDescription = new System.Windows.Forms.TextBox();
            this.checkBoxEntryTariff = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxCompanyDivisions = new System.Windows.Forms.CheckBox();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.companyDivisionsGrid = new Prime.Client.Controls.Grids.GridControlBase();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraNumericEditorDayRollover = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelDayRollover = new System.Windows.Forms.Label();
            this.ultraTabControlWebSettings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelErrorReport = new System.Windows.Forms.Panel();
            this.radioButtonErrInfo1 = new System.Windows.Forms.RadioButton();
            this.radioButtonErrInfo2 = new System.Windows.Forms.RadioButton();
            this.radioButtonErrInfo3 = new System.Windows.Forms.RadioButton();
            this.labelErrorReport = new System.Windows.Forms.Label();
            this.ultraNumericEditorPaymentLagValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.comboBoxPaymentLagBasis = new System.Windows.Forms.ComboBox();
            this.comboBoxPaymentLagUnit = new System.Windows.Forms.ComboBox();
            this.checkBoxExcelPayments = new System.Windows.Forms.CheckBox();
            this.checkBoxOrganisationBookable = new System.Windows.Forms.CheckBox();
            this.checkBoxUseTravelCostsExport = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxBookingChangeAccountStateLimit = new System.Windows.Forms.ComboBox();
            this.labelBookingChangeAccountStateEmail = new System.Windows.Forms.Label();
            this.textBoxBookingChangeAccountStateEmail = new System.Windows.Forms.TextBox();
            this.checkBoxShowOnlyFinishedDaysInAccounting = new System.Windows.Forms.CheckBox();
            this.elementHost3 = new System.Windows.Forms.Integration.ElementHost();
            this.availableAccountingStatesGrid = new Prime.Client.Controls.Grids.GridControlBase();
            this.checkBoxGlobalAccountingEditIsService = new System.Windows.Forms.CheckBox();
            this.checkBoxGlobalAccountingShowIsService = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.labelGloablIsServiceAccounting = new System.Windows.Forms.Label();
            this.checkBoxUseTimeRoundingFormulas = new System.Windows.Forms.CheckBox();
            this.timeRoundingRulesEditControl1 = new Prime.Client.Controls.SettingControls.TimeRoundingRulesEditControl();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxUseGasDayStats = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelDefaultLag = new System.Windows.Forms.Label();
            this.checkBoxBudgetinformation = new System.Windows.Forms.CheckBox();
            this.labelBudgetInformation = new System.Windows.Forms.Label();
            this.checkBoxBudgetProject = new System.Windows.Forms.CheckBox();
            this.checkBoxBudgetTasks = new System.Windows.Forms.CheckBox();
            this.delayPropertiesControlHost = new System.Windows.Forms.Integration.ElementHost();
            this.delayPropertiesControl1 = new Prime.Client.Controls.DelayPropertiesControl();
            this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelSharePointStatus = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxSharePointPassword = new System.Windows.Forms.TextBox();
            this.labelSharePointKennwort = new System.Windows.Forms.Label();
            this.textBoxSharePointLogin = new System.Windows.Forms.TextBox();
            this.labelSharePointLogin = new System.Windows.Forms.Label();
            this.labelSharePointDienstkonto = new System.Windows.Forms.Label();
            this.textBoxSharePointUrl = new System.Windows.Forms.TextBox();
            this.labelSharePointURL = new System.Windows.Forms.Label();
            this.labelSharePointEinstellungen = new System.Windows.Forms.Label();
            this.buttonSharePointTest = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraTabControlSettngs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlResources = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.labelFortschrittsangabe = new System.Windows.Forms.Label();
            this.labelFortschritterfassung = new System.Windows.Forms.Label();
            this.chkTimeDuration = new System.Windows.Forms.CheckBox();
            this.chkProzentAnzeigen = new System.Windows.Forms.CheckBox();
            this.chkServiceAnzeigen = new System.Windows.Forms.CheckBox();
            this.chkTarifeAnzeigen = new System.Windows.Forms.CheckBox();
            this.chkMustHaveDescription = new System.Windows.Forms.CheckBox();
            this.labelProzent = new System.Windows.Forms.Label();
            this.labelProz = new System.Windows.Forms.Label();
            this.chkAufgaben = new System.Windows.Forms.CheckBox();
            this.chkTimeFromTo = new System.Windows.Forms.CheckBox();
            this.textBoxWartung = new System.Windows.Forms.TextBox();
            this.chkWartung = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.ultraTabPageControl11.SuspendLayout();
            this.ultraTabPageControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeLeaveDefaultBreak)).BeginInit();
            this.ultraTabPageControl21.SuspendLayout();
            this.ultraTabPageControl23.SuspendLayout();
            this.ultraTabPageControl25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorLeaveDefaultMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeDefaultMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorLeaveDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeDefault)).BeginInit();
            this.ultraTabPageControl26.SuspendLayout();
            this.ultraTabPageControlDefaults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorDaysPerWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorHoursPerDay)).BeginInit();
            this.ultraTabPageControlLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorWebAutoLogoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPasswordDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPasswordCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPasswordSpecialChars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPasswordLength)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorDayTimeWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorIgnoreLimitValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorFillTimeLimit)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFinishedDays)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBookingDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBookingWeeks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBookingMonths)).BeginInit();
            this.ultraTabPageControlEMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorMailPort)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorAutoMailTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorEditAlarmLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFinishAlarmLimit)).BeginInit();
            this.ultraTabPageControlWeb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabPageControlAssignments.SuspendLayout();
            this.panelAssigmentsCostsPrizeResponsible.SuspendLayout();
            this.panelAssigmentsRemoveEmployeeResponsible.SuspendLayout();
            this.ultraTabPageControlProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorTaskWarnThreshHoldDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorProjectWarnThreshHoldDefault)).BeginInit();
            this.panelProjektBookableDefault.SuspendLayout();
            this.panelProjektBookableAlways.SuspendLayout();
            this.panelTasksAutoCalcDefault.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorAlarmProjectDifferce)).BeginInit();
            this.panelWebProgress.SuspendLayout();
            this.panelWebProgressNecessity.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorEmployeeFillerSpaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorEmployeeStartIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCustomerFillerSpaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCustomerStartIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorProjectFillerSpaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorProjectStartIndex)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorDayRollover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlWebSettings)).BeginInit();
            this.ultraTabControlWebSettings.SuspendLayout();
            this.panelErrorReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPaymentLagValue)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            this.ultraTabPageControl14.SuspendLayout();
            this.ultraTabPageControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSettngs)).BeginInit();
            this.ultraTabControlSettngs.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(266, 4);
            this.buttonOK.TabIndex = 666;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(358, 4);
            this.buttonApply.TabIndex = 667;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(450, 4);
            this.buttonCancel.TabIndex = 668;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.ultraTabControlSettngs);
            this.panelMain.Size = new System.Drawing.Size(540, 554);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.label3);
            this.ultraTabPageControl11.Controls.Add(this.checkBoxCanPrint);
            this.ultraTabPageControl11.Controls.Add(this.checkBoxCanCustomPrint);
            this.ultraTabPageControl11.Controls.Add(this.checkBoxWebForceDescription);
            this.ultraTabPageControl11.Controls.Add(this.checkBoxWebCanFinishDaysWithoutBookings);
            this.ultraTabPageControl11.Controls.Add(this.checkBoxWebCreateRestAbsence);
            this.ultraTabPageControl11.Controls.Add(this.labelLanguage);
            this.ultraTabPageControl11.Controls.Add(this.comboBoxLanguage);
            this.ultraTabPageControl11.Controls.Add(this.checkBoxShowCustomerInformations);
            this.ultraTabPageControl11.Controls.Add(this.checkBoxShowProjectInformations);
            this.ultraTabPageControl11.Controls.Add(this.label4);
            this.ultraTabPageControl11.Controls.Add(this.checkBoxShowProjectTaskTaskInformations);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(2, 22);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(385, 354);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Allgemein";
            // 
            // checkBoxCanPrint
            // 
            this.checkBoxCanPrint.AutoSize = true;
            this.checkBoxCanPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanPrint.Location = new System.Drawing.Point(17, 111);
            this.checkBoxCanPrint.Name = "checkBoxCanPrint";
            this.checkBoxCanPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCanPrint.Size = new System.Drawing.Size(148, 18);
            this.checkBoxCanPrint.TabIndex = 6;
            this.checkBoxCanPrint.Text = "Darf Buchungen drucken";
            this.checkBoxCanPrint.UseCompatibleTextRendering = true;
            this.checkBoxCanPrint.UseVisualStyleBackColor = false;
            // 
            // checkBoxCanCustomPrint
            // 
            this.checkBoxCanCustomPrint.AutoSize = true;
            this.checkBoxCanCustomPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanCustomPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanCustomPrint.Location = new System.Drawing.Point(176, 111);
            this.checkBoxCanCustomPrint.Name = "checkBoxCanCustomPrint";
            this.checkBoxCanCustomPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCanCustomPrint.Size = new System.Drawing.Size(187, 18);
            this.checkBoxCanCustomPrint.TabIndex = 7;
            this.checkBoxCanCustomPrint.Text = "Darf Leistungsnachweis drucken";
            this.checkBoxCanCustomPrint.UseCompatibleTextRendering = true;
            this.checkBoxCanCustomPrint.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebForceDescription
            // 
            this.checkBoxWebForceDescription.AutoSize = true;
            this.checkBoxWebForceDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebForceDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebForceDescription.Location = new System.Drawing.Point(17, 89);
            this.checkBoxWebForceDescription.Name = "checkBoxWebForceDescription";
            this.checkBoxWebForceDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebForceDescription.Size = new System.Drawing.Size(190, 18);
            this.checkBoxWebForceDescription.TabIndex = 5;
            this.checkBoxWebForceDescription.Text = "Buchungsbeschreibung ist Pflicht";
            this.checkBoxWebForceDescription.UseCompatibleTextRendering = true;
            this.checkBoxWebForceDescription.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCanFinishDaysWithoutBookings
            // 
            this.checkBoxWebCanFinishDaysWithoutBookings.AutoSize = true;
            this.checkBoxWebCanFinishDaysWithoutBookings.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanFinishDaysWithoutBookings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanFinishDaysWithoutBookings.Location = new System.Drawing.Point(17, 45);
            this.checkBoxWebCanFinishDaysWithoutBookings.Name = "checkBoxWebCanFinishDaysWithoutBookings";
            this.checkBoxWebCanFinishDaysWithoutBookings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCanFinishDaysWithoutBookings.Size = new System.Drawing.Size(244, 18);
            this.checkBoxWebCanFinishDaysWithoutBookings.TabIndex = 3;
            this.checkBoxWebCanFinishDaysWithoutBookings.Text = "Darf Tage ohne Zeitbuchungen abschließen";
            this.checkBoxWebCanFinishDaysWithoutBookings.UseCompatibleTextRendering = true;
            this.checkBoxWebCanFinishDaysWithoutBookings.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCreateRestAbsence
            // 
            this.checkBoxWebCreateRestAbsence.AutoSize = true;
            this.checkBoxWebCreateRestAbsence.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCreateRestAbsence.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCreateRestAbsence.Location = new System.Drawing.Point(17, 66);
            this.checkBoxWebCreateRestAbsence.Name = "checkBoxWebCreateRestAbsence";
            this.checkBoxWebCreateRestAbsence.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCreateRestAbsence.Size = new System.Drawing.Size(343, 18);
            this.checkBoxWebCreateRestAbsence.TabIndex = 4;
            this.checkBoxWebCreateRestAbsence.Text = "Darf Resturlaub für Urlaubsanträge bewilligen (wenn Zuständig)";
            this.ToolTip1.SetToolTip(this.checkBoxWebCreateRestAbsence, "Dem Zuständigen Mitarbeiter wird die Möglichkeit gegeben, ggf. ausstehenden Restur" +
        "laub zu bewilligen");
            this.checkBoxWebCreateRestAbsence.UseCompatibleTextRendering = true;
            this.checkBoxWebCreateRestAbsence.UseVisualStyleBackColor = false;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelLanguage.Location = new System.Drawing.Point(17, 25);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelLanguage.Size = new System.Drawing.Size(46, 17);
            this.labelLanguage.TabIndex = 1;
            this.labelLanguage.Text = "Sprache";
            this.labelLanguage.UseCompatibleTextRendering = true;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "Deutsch",
            "English"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(72, 21);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxLanguage.Size = new System.Drawing.Size(65, 21);
            this.comboBoxLanguage.TabIndex = 2;
            // 
            // checkBoxShowCustomerInformations
            // 
            this.checkBoxShowCustomerInformations.AutoSize = true;
            this.checkBoxShowCustomerInformations.Location = new System.Drawing.Point(17, 177);
            this.checkBoxShowCustomerInformations.Name = "checkBoxShowCustomerInformations";
            this.checkBoxShowCustomerInformations.Size = new System.Drawing.Size(63, 17);
            this.checkBoxShowCustomerInformations.TabIndex = 9;
            this.checkBoxShowCustomerInformations.Text = "Kunden";
            this.checkBoxShowCustomerInformations.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowProjectInformations
            // 
            this.checkBoxShowProjectInformations.AutoSize = true;
            this.checkBoxShowProjectInformations.Location = new System.Drawing.Point(91, 177);
            this.checkBoxShowProjectInformations.Name = "checkBoxShowProjectInformations";
            this.checkBoxShowProjectInformations.Size = new System.Drawing.Size(65, 17);
            this.checkBoxShowProjectInformations.TabIndex = 10;
            this.checkBoxShowProjectInformations.Text = "Projekte";
            this.checkBoxShowProjectInformations.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(237, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Im Web darstellbare Objektinformationen";
            // 
            // checkBoxShowProjectTaskTaskInformations
            // 
            this.checkBoxShowProjectTaskTaskInformations.AutoSize = true;
            this.checkBoxShowProjectTaskTaskInformations.Location = new System.Drawing.Point(167, 177);
            this.checkBoxShowProjectTaskTaskInformations.Name = "checkBoxShowProjectTaskTaskInformations";
            this.checkBoxShowProjectTaskTaskInformations.Size = new System.Drawing.Size(72, 17);
            this.checkBoxShowProjectTaskTaskInformations.TabIndex = 11;
            this.checkBoxShowProjectTaskTaskInformations.Text = "Vorgänge";
            this.checkBoxShowProjectTaskTaskInformations.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.label10);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebShowTimeToComplete);
            this.ultraTabPageControl12.Controls.Add(this.labelComeLeaveDefaultBreak);
            this.ultraTabPageControl12.Controls.Add(this.ultraNumericEditorComeLeaveDefaultBreak);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebUseComeLeave);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxCanUseFromTo);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebJumpOverFromTo);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebUseBreak);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebUseFromTo);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxCanUseTimer);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebStartTimerForNewSplitBooking);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebStartTimerForNewBooking);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebStartTimerForNewBookingWithAssignment);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxWebUseTimer);
            this.ultraTabPageControl12.Controls.Add(this.label14);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxShowHoverOnMouseOver);
            this.ultraTabPageControl12.Controls.Add(this.checkBoxShowHoverOnActive);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(385, 354);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(5, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Allgemein";
            // 
            // checkBoxWebShowTimeToComplete
            // 
            this.checkBoxWebShowTimeToComplete.AutoSize = true;
            this.checkBoxWebShowTimeToComplete.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowTimeToComplete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowTimeToComplete.Location = new System.Drawing.Point(17, 23);
            this.checkBoxWebShowTimeToComplete.Name = "checkBoxWebShowTimeToComplete";
            this.checkBoxWebShowTimeToComplete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowTimeToComplete.Size = new System.Drawing.Size(365, 18);
            this.checkBoxWebShowTimeToComplete.TabIndex = 1;
            this.checkBoxWebShowTimeToComplete.Text = "Zeit bis zur Fertigstellung bei Buchungen mit FGR-Angabe anzeigen";
            this.checkBoxWebShowTimeToComplete.UseCompatibleTextRendering = true;
            this.checkBoxWebShowTimeToComplete.UseVisualStyleBackColor = false;
            // 
            // labelComeLeaveDefaultBreak
            // 
            this.labelComeLeaveDefaultBreak.AutoSize = true;
            this.labelComeLeaveDefaultBreak.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelComeLeaveDefaultBreak.Location = new System.Drawing.Point(194, 322);
            this.labelComeLeaveDefaultBreak.Name = "labelComeLeaveDefaultBreak";
            this.labelComeLeaveDefaultBreak.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelComeLeaveDefaultBreak.Size = new System.Drawing.Size(85, 17);
            this.labelComeLeaveDefaultBreak.TabIndex = 15;
            this.labelComeLeaveDefaultBreak.Text = "Standard Pause";
            this.labelComeLeaveDefaultBreak.UseCompatibleTextRendering = true;
            // 
            // ultraNumericEditorComeLeaveDefaultBreak
            // 
            this.ultraNumericEditorComeLeaveDefaultBreak.Location = new System.Drawing.Point(285, 318);
            this.ultraNumericEditorComeLeaveDefaultBreak.MaskInput = "nnnn";
            this.ultraNumericEditorComeLeaveDefaultBreak.MaxValue = 1440;
            this.ultraNumericEditorComeLeaveDefaultBreak.MinValue = 0;
            this.ultraNumericEditorComeLeaveDefaultBreak.Name = "ultraNumericEditorComeLeaveDefaultBreak";
            this.ultraNumericEditorComeLeaveDefaultBreak.PromptChar = ' ';
            this.ultraNumericEditorComeLeaveDefaultBreak.Size = new System.Drawing.Size(47, 21);
            this.ultraNumericEditorComeLeaveDefaultBreak.TabIndex = 16;
            // 
            // checkBoxWebUseComeLeave
            // 
            this.checkBoxWebUseComeLeave.AutoSize = true;
            this.checkBoxWebUseComeLeave.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebUseComeLeave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWebUseComeLeave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebUseComeLeave.Location = new System.Drawing.Point(6, 320);
            this.checkBoxWebUseComeLeave.Name = "checkBoxWebUseComeLeave";
            this.checkBoxWebUseComeLeave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebUseComeLeave.Size = new System.Drawing.Size(164, 18);
            this.checkBoxWebUseComeLeave.TabIndex = 14;
            this.checkBoxWebUseComeLeave.Text = "Darf Anwesenheit erfassen";
            this.checkBoxWebUseComeLeave.UseCompatibleTextRendering = true;
            this.checkBoxWebUseComeLeave.UseVisualStyleBackColor = false;
            // 
            // checkBoxCanUseFromTo
            // 
            this.checkBoxCanUseFromTo.AutoSize = true;
            this.checkBoxCanUseFromTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanUseFromTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCanUseFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanUseFromTo.Location = new System.Drawing.Point(6, 228);
            this.checkBoxCanUseFromTo.Name = "checkBoxCanUseFromTo";
            this.checkBoxCanUseFromTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCanUseFromTo.Size = new System.Drawing.Size(275, 18);
            this.checkBoxCanUseFromTo.TabIndex = 10;
            this.checkBoxCanUseFromTo.Text = "Darf \"Von-Bis-Pause\" für Buchungen verwenden";
            this.checkBoxCanUseFromTo.UseCompatibleTextRendering = true;
            this.checkBoxCanUseFromTo.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebJumpOverFromTo
            // 
            this.checkBoxWebJumpOverFromTo.AutoSize = true;
            this.checkBoxWebJumpOverFromTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebJumpOverFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebJumpOverFromTo.Location = new System.Drawing.Point(40, 269);
            this.checkBoxWebJumpOverFromTo.Name = "checkBoxWebJumpOverFromTo";
            this.checkBoxWebJumpOverFromTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebJumpOverFromTo.Size = new System.Drawing.Size(291, 18);
            this.checkBoxWebJumpOverFromTo.TabIndex = 12;
            this.checkBoxWebJumpOverFromTo.Text = "\"Von-Bis-Pause\" beim drücken von Tab überspringen";
            this.ToolTip1.SetToolTip(this.checkBoxWebJumpOverFromTo, "Beim drücken der Tab-Taste  im Zeitfeld, wird  von-bis-pause übersprungen)");
            this.checkBoxWebJumpOverFromTo.UseCompatibleTextRendering = true;
            this.checkBoxWebJumpOverFromTo.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebUseBreak
            // 
            this.checkBoxWebUseBreak.AutoSize = true;
            this.checkBoxWebUseBreak.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebUseBreak.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebUseBreak.Location = new System.Drawing.Point(40, 290);
            this.checkBoxWebUseBreak.Name = "checkBoxWebUseBreak";
            this.checkBoxWebUseBreak.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebUseBreak.Size = new System.Drawing.Size(138, 18);
            this.checkBoxWebUseBreak.TabIndex = 13;
            this.checkBoxWebUseBreak.Text = "Pausenfeld verwenden";
            this.checkBoxWebUseBreak.UseCompatibleTextRendering = true;
            this.checkBoxWebUseBreak.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebUseFromTo
            // 
            this.checkBoxWebUseFromTo.AutoSize = true;
            this.checkBoxWebUseFromTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebUseFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebUseFromTo.Location = new System.Drawing.Point(20, 248);
            this.checkBoxWebUseFromTo.Name = "checkBoxWebUseFromTo";
            this.checkBoxWebUseFromTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebUseFromTo.Size = new System.Drawing.Size(165, 18);
            this.checkBoxWebUseFromTo.TabIndex = 11;
            this.checkBoxWebUseFromTo.Text = "\"Von-Bis-Pause\" verwenden";
            this.checkBoxWebUseFromTo.UseCompatibleTextRendering = true;
            this.checkBoxWebUseFromTo.UseVisualStyleBackColor = false;
            // 
            // checkBoxCanUseTimer
            // 
            this.checkBoxCanUseTimer.AutoSize = true;
            this.checkBoxCanUseTimer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanUseTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCanUseTimer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanUseTimer.Location = new System.Drawing.Point(6, 119);
            this.checkBoxCanUseTimer.Name = "checkBoxCanUseTimer";
            this.checkBoxCanUseTimer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCanUseTimer.Size = new System.Drawing.Size(273, 18);
            this.checkBoxCanUseTimer.TabIndex = 5;
            this.checkBoxCanUseTimer.Text = "Darf Timerfunktionen für Buchungen verwenden";
            this.checkBoxCanUseTimer.UseCompatibleTextRendering = true;
            this.checkBoxCanUseTimer.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebStartTimerForNewSplitBooking
            // 
            this.checkBoxWebStartTimerForNewSplitBooking.AutoSize = true;
            this.checkBoxWebStartTimerForNewSplitBooking.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebStartTimerForNewSplitBooking.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebStartTimerForNewSplitBooking.Location = new System.Drawing.Point(40, 198);
            this.checkBoxWebStartTimerForNewSplitBooking.Name = "checkBoxWebStartTimerForNewSplitBooking";
            this.checkBoxWebStartTimerForNewSplitBooking.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebStartTimerForNewSplitBooking.Size = new System.Drawing.Size(263, 18);
            this.checkBoxWebStartTimerForNewSplitBooking.TabIndex = 9;
            this.checkBoxWebStartTimerForNewSplitBooking.Text = "Neue Teilbuchungen mit aktivem Timer anlegen";
            this.checkBoxWebStartTimerForNewSplitBooking.UseCompatibleTextRendering = true;
            this.checkBoxWebStartTimerForNewSplitBooking.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebStartTimerForNewBooking
            // 
            this.checkBoxWebStartTimerForNewBooking.AutoSize = true;
            this.checkBoxWebStartTimerForNewBooking.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebStartTimerForNewBooking.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebStartTimerForNewBooking.Location = new System.Drawing.Point(40, 156);
            this.checkBoxWebStartTimerForNewBooking.Name = "checkBoxWebStartTimerForNewBooking";
            this.checkBoxWebStartTimerForNewBooking.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebStartTimerForNewBooking.Size = new System.Drawing.Size(238, 18);
            this.InitializeWebSystemPages();
            this.InitializeLoginBookingMailPages();
            this.InitializeMailNotificationAssignmentPages();
            this.InitializeProjectNumberingPages();
            this.InitializeFieldsAccountingSharePointPages();
            this.InitializeTabs();
        }
    }
}
