namespace Prime.Client.Forms
{
    partial class FormEmployee
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabTimeRecordsFixedBranch = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabTimeRecordsFixedActivity = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmployee));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabTimeRecordsFixedActivity2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabTimeRecordsFixedActivity1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageSpecific = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageSelection = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageWebGeneral = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageWarning = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageGeneral = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageAccounting = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageTimeRecords = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPagePrivileges = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageTravelCosts = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageIntegrations = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabPageInvisible = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxCanSeeSharePoint = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxCanImpersonate = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlImpersonate = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.checkBoxAnonymousAbsences = new System.Windows.Forms.CheckBox();
            this.checkBoxCanWebGlobalAbsence = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlWebGlobalAbsence = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.checkBoxCanPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxCanCustomPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxWebForceDescription = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCanFinishDaysWithoutBookings = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCreateRestAbsence = new System.Windows.Forms.CheckBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.checkBoxShowCustomerInformations = new System.Windows.Forms.CheckBox();
            this.checkBoxShowProjectInformations = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxShowProjectTaskTaskInformations = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label4 = new System.Windows.Forms.Label();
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
            this.label10 = new System.Windows.Forms.Label();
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
            this.ultraTabPageControlGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelModifiedAt = new System.Windows.Forms.Label();
            this.labelCreatedAt = new System.Windows.Forms.Label();
            this.labelModifiedAtCaption = new System.Windows.Forms.Label();
            this.labelCreatedAtCaption = new System.Windows.Forms.Label();
            this.groupBoxGeneralMore = new System.Windows.Forms.GroupBox();
            this.textBoxBranch = new System.Windows.Forms.TextBox();
            this.departmentSelectionTextBox = new Prime.Client.Controls.DepartmentSelectionTextBox();
            this.labelDepartment = new System.Windows.Forms.Label();
            this.labelBranch = new System.Windows.Forms.Label();
            this.groupBoxAddress = new System.Windows.Forms.GroupBox();
            this.labelCity = new System.Windows.Forms.Label();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.labelEMail = new System.Windows.Forms.Label();
            this.labelStreet = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.textBoxStreet = new System.Windows.Forms.TextBox();
            this.labelPhone = new System.Windows.Forms.Label();
            this.textBoxZipCode = new System.Windows.Forms.TextBox();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.labelZipCode = new System.Windows.Forms.Label();
            this.groupBoxAbsence = new System.Windows.Forms.GroupBox();
            this.labelAbsenceResponsible2 = new System.Windows.Forms.Label();
            this.labelAbsenceResponsible1 = new System.Windows.Forms.Label();
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy = new Prime.Client.Controls.EmployeeSelectionTextBox();
            this.employeeSelectionTextBoxAbsenceResponsible = new Prime.Client.Controls.EmployeeSelectionTextBox();
            this.groupBoxFinish = new System.Windows.Forms.GroupBox();
            this.labelFinishResponsible2 = new System.Windows.Forms.Label();
            this.labelFinishResponsible1 = new System.Windows.Forms.Label();
            this.employeeSelectionTextBoxFinishResponsible1Id = new Prime.Client.Controls.EmployeeSelectionTextBox();
            this.employeeSelectionTextBoxFinishResponsible2Id = new Prime.Client.Controls.EmployeeSelectionTextBox();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.labelCompanyDivision = new System.Windows.Forms.Label();
            this.comboBoxCompanyDivision = new System.Windows.Forms.ComboBox();
            this.labelPositionToken = new System.Windows.Forms.Label();
            this.textBoxPositionToken = new System.Windows.Forms.TextBox();
            this.labelUserToken = new System.Windows.Forms.Label();
            this.textBoxUserToken = new System.Windows.Forms.TextBox();
            this.textBoxLastname = new System.Windows.Forms.TextBox();
            this.labelFirstname = new System.Windows.Forms.Label();
            this.labelLastname = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.groupBoxLogin = new System.Windows.Forms.GroupBox();
            this.buttonUpdateActiveDirectoryData = new System.Windows.Forms.Button();
            this.buttonRemoveActiveDirectoryMapping = new System.Windows.Forms.Button();
            this.buttonADCheck = new System.Windows.Forms.Button();
            this.pictureBoxNumberWarning = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelResourceReportProjectOnlyResponsible = new System.Windows.Forms.Panel();
            this.radioButtonEmployeeTypeExternalEmployee = new System.Windows.Forms.RadioButton();
            this.radioButtonEmployeeTypeSupportEmployee = new System.Windows.Forms.RadioButton();
            this.radioButtonEmployeeTypeRegularEmployee = new System.Windows.Forms.RadioButton();
            this.groupBoxPersonelDataNotice = new System.Windows.Forms.GroupBox();
            this.dateTimeEditorTimeRecordsStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelFirstTimeRecord = new System.Windows.Forms.Label();
            this.buttonAddWorkTimeSetting = new System.Windows.Forms.Button();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.employeeWorkTimeSettingsGrid = new Prime.Client.Controls.Grids.GridControlBase();
            this.groupBoxCostPrice = new System.Windows.Forms.GroupBox();
            this.buttonAddContractSetting = new System.Windows.Forms.Button();
            this.elementHost3 = new System.Windows.Forms.Integration.ElementHost();
            this.employeeContractSettingsGrid = new Prime.Client.Controls.Grids.GridControlBase();
            this.groupBoxWorkTime = new System.Windows.Forms.GroupBox();
            this.ultraDateTimeEditorVacationStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.buttonAddHolidaySetting = new System.Windows.Forms.Button();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.employeeHolidaySettingsGrid = new Prime.Client.Controls.Grids.GridControlBase();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxPersonelData = new System.Windows.Forms.GroupBox();
            this.labelfreeField5 = new System.Windows.Forms.Label();
            this.textBoxFreeField5 = new System.Windows.Forms.TextBox();
            this.labelfreeField4 = new System.Windows.Forms.Label();
            this.textBoxFreeField4 = new System.Windows.Forms.TextBox();
            this.labelfreeField3 = new System.Windows.Forms.Label();
            this.textBoxFreeField3 = new System.Windows.Forms.TextBox();
            this.labelfreeField2 = new System.Windows.Forms.Label();
            this.textBoxFreeField2 = new System.Windows.Forms.TextBox();
            this.labelfreeField1 = new System.Windows.Forms.Label();
            this.textBoxFreeField1 = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxTimeRecordsDisable = new System.Windows.Forms.CheckBox();
            this.groupBoxWebPriviledges = new System.Windows.Forms.GroupBox();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxWebCanSeeIsService = new System.Windows.Forms.CheckBox();
            this.checkBoxWebCanEditIsService = new System.Windows.Forms.CheckBox();
            this.checkBoxTimeRecordsMissingNotification = new System.Windows.Forms.CheckBox();
            this.checkBoxTimeRecordsViewCustomers = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.employeePrivilegesControl1 = new Prime.Client.Controls.EmployeePrivilegesControl();
            this.groupBoxPrivilegeTemplates = new System.Windows.Forms.GroupBox();
            this.linkLabelTemplateSave = new System.Windows.Forms.LinkLabel();
            this.linkLabelTemplateImport = new System.Windows.Forms.LinkLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.listViewRegulationEmployees = new System.Windows.Forms.ListView();
            this.label6 = new System.Windows.Forms.Label();
            this.listViewCheckEmployees = new System.Windows.Forms.ListView();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxEditSettings = new System.Windows.Forms.CheckBox();
            this.checkBoxEditEmployeeSettings = new System.Windows.Forms.CheckBox();
            this.checkBoxRegulateTravelcosts = new System.Windows.Forms.CheckBox();
            this.checkBoxAcceptTravelcosts = new System.Windows.Forms.CheckBox();
            this.checkBoxCreateTravelcosts = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraNumericEditorBlueAntId = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelBlueAnt = new System.Windows.Forms.Label();
            this.ultraNumericEditorRedMineId = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelRedMineId = new System.Windows.Forms.Label();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelMaterialNumber = new System.Windows.Forms.Label();
            this.textBoxMaterialNumber = new System.Windows.Forms.TextBox();
            this.ultraTabControlWebSettings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelTimeRecordsFixedBranch = new System.Windows.Forms.Label();
            this.checkBoxTimeRecordsFixed = new System.Windows.Forms.CheckBox();
            this.comboBoxTimeRecordsFixedActivity = new System.Windows.Forms.ComboBox();
            this.checkBoxTimeRecordsFixedActivity = new System.Windows.Forms.CheckBox();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxAutoFinishDays = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeLeaveDefaultBreak)).BeginInit();
            this.ultraTabPageControl21.SuspendLayout();
            this.ultraTabPageControl23.SuspendLayout();
            this.ultraTabPageControl25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorLeaveDefaultMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeDefaultMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorLeaveDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeDefault)).BeginInit();
            this.ultraTabPageControl26.SuspendLayout();
            this.ultraTabPageControlGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxGeneralMore.SuspendLayout();
            this.groupBoxAddress.SuspendLayout();
            this.groupBoxAbsence.SuspendLayout();
            this.groupBoxFinish.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            this.groupBoxLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNumberWarning)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelResourceReportProjectOnlyResponsible.SuspendLayout();
            this.groupBoxPersonelDataNotice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTimeRecordsStart)).BeginInit();
            this.groupBoxCostPrice.SuspendLayout();
            this.groupBoxWorkTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorVacationStart)).BeginInit();
            this.groupBoxPersonelData.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.groupBoxWebPriviledges.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.groupBoxPrivilegeTemplates.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBlueAntId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorRedMineId)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlWebSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(281, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(373, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(465, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.ultraTabControl);
            this.panelMain.Size = new System.Drawing.Size(555, 623);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.checkBoxCanSeeSharePoint);
            this.ultraTabPageControl7.Controls.Add(this.label2);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxCanImpersonate);
            this.ultraTabPageControl7.Controls.Add(this.employeeAssignmentStateControlImpersonate);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxAnonymousAbsences);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxCanWebGlobalAbsence);
            this.ultraTabPageControl7.Controls.Add(this.employeeAssignmentStateControlWebGlobalAbsence);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxCanPrint);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxCanCustomPrint);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxWebForceDescription);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxWebCanFinishDaysWithoutBookings);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxWebCreateRestAbsence);
            this.ultraTabPageControl7.Controls.Add(this.labelLanguage);
            this.ultraTabPageControl7.Controls.Add(this.comboBoxLanguage);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxShowCustomerInformations);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxShowProjectInformations);
            this.ultraTabPageControl7.Controls.Add(this.label9);
            this.ultraTabPageControl7.Controls.Add(this.checkBoxShowProjectTaskTaskInformations);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(2, 22);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(507, 352);
            // 
            // checkBoxCanSeeSharePoint
            // 
            this.checkBoxCanSeeSharePoint.AutoSize = true;
            this.checkBoxCanSeeSharePoint.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxCanSeeSharePoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanSeeSharePoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanSeeSharePoint.Location = new System.Drawing.Point(10, 332);
            this.checkBoxCanSeeSharePoint.Name = "checkBoxCanSeeSharePoint";
            this.checkBoxCanSeeSharePoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCanSeeSharePoint.Size = new System.Drawing.Size(172, 18);
            this.checkBoxCanSeeSharePoint.TabIndex = 17;
            this.checkBoxCanSeeSharePoint.Text = "Darf auf SharePoint zugreifen";
            this.checkBoxCanSeeSharePoint.UseCompatibleTextRendering = true;
            this.checkBoxCanSeeSharePoint.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Allgemein";
            // 
            // checkBoxCanImpersonate
            // 
            this.checkBoxCanImpersonate.AutoSize = true;
            this.checkBoxCanImpersonate.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxCanImpersonate.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanImpersonate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCanImpersonate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanImpersonate.Location = new System.Drawing.Point(10, 275);
            this.checkBoxCanImpersonate.Name = "checkBoxCanImpersonate";
            this.checkBoxCanImpersonate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCanImpersonate.Size = new System.Drawing.Size(352, 18);
            this.checkBoxCanImpersonate.TabIndex = 15;
            this.checkBoxCanImpersonate.Text = "Impersionierung - Buchungen für andere Mitarbeiter bearbeiten";
            this.checkBoxCanImpersonate.UseCompatibleTextRendering = true;
            this.checkBoxCanImpersonate.UseVisualStyleBackColor = false;
            // 
            // employeeAssignmentStateControlImpersonate
            // 
            this.employeeAssignmentStateControlImpersonate.Location = new System.Drawing.Point(23, 297);
            this.employeeAssignmentStateControlImpersonate.Name = "employeeAssignmentStateControlImpersonate";
            this.employeeAssignmentStateControlImpersonate.Size = new System.Drawing.Size(422, 23);
            this.employeeAssignmentStateControlImpersonate.TabIndex = 16;
            // 
            // checkBoxAnonymousAbsences
            // 
            this.checkBoxAnonymousAbsences.AutoSize = true;
            this.checkBoxAnonymousAbsences.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxAnonymousAbsences.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxAnonymousAbsences.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxAnonymousAbsences.Location = new System.Drawing.Point(28, 243);
            this.checkBoxAnonymousAbsences.Name = "checkBoxAnonymousAbsences";
            this.checkBoxAnonymousAbsences.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxAnonymousAbsences.Size = new System.Drawing.Size(328, 18);
            this.checkBoxAnonymousAbsences.TabIndex = 14;
            this.checkBoxAnonymousAbsences.Text = "Abwesenheitstyp nicht anzeigen - Ausnahme \'Externe Arbeit\'";
            this.checkBoxAnonymousAbsences.UseCompatibleTextRendering = true;
            this.checkBoxAnonymousAbsences.UseVisualStyleBackColor = false;
            // 
            // checkBoxCanWebGlobalAbsence
            // 
            this.checkBoxCanWebGlobalAbsence.AutoSize = true;
            this.checkBoxCanWebGlobalAbsence.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxCanWebGlobalAbsence.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanWebGlobalAbsence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCanWebGlobalAbsence.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanWebGlobalAbsence.Location = new System.Drawing.Point(9, 190);
            this.checkBoxCanWebGlobalAbsence.Name = "checkBoxCanWebGlobalAbsence";
            this.checkBoxCanWebGlobalAbsence.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCanWebGlobalAbsence.Size = new System.Drawing.Size(300, 18);
            this.checkBoxCanWebGlobalAbsence.TabIndex = 12;
            this.checkBoxCanWebGlobalAbsence.Text = "Abwesenheiten anderer Mitarbeiter im Web anzeigen";
            this.checkBoxCanWebGlobalAbsence.UseCompatibleTextRendering = true;
            this.checkBoxCanWebGlobalAbsence.UseVisualStyleBackColor = false;
            // 
            // employeeAssignmentStateControlWebGlobalAbsence
            // 
            this.employeeAssignmentStateControlWebGlobalAbsence.Location = new System.Drawing.Point(23, 212);
            this.employeeAssignmentStateControlWebGlobalAbsence.Name = "employeeAssignmentStateControlWebGlobalAbsence";
            this.employeeAssignmentStateControlWebGlobalAbsence.Size = new System.Drawing.Size(422, 23);
            this.employeeAssignmentStateControlWebGlobalAbsence.TabIndex = 13;
            // 
            // checkBoxCanPrint
            // 
            this.checkBoxCanPrint.AutoSize = true;
            this.checkBoxCanPrint.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxCanPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanPrint.Location = new System.Drawing.Point(27, 113);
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
            this.checkBoxCanCustomPrint.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxCanCustomPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanCustomPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanCustomPrint.Location = new System.Drawing.Point(191, 113);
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
            this.checkBoxWebForceDescription.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebForceDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebForceDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebForceDescription.Location = new System.Drawing.Point(27, 91);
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
            this.checkBoxWebCanFinishDaysWithoutBookings.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebCanFinishDaysWithoutBookings.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanFinishDaysWithoutBookings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanFinishDaysWithoutBookings.Location = new System.Drawing.Point(27, 47);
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
            this.checkBoxWebCreateRestAbsence.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebCreateRestAbsence.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCreateRestAbsence.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCreateRestAbsence.Location = new System.Drawing.Point(27, 68);
            this.checkBoxWebCreateRestAbsence.Name = "checkBoxWebCreateRestAbsence";
            this.checkBoxWebCreateRestAbsence.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCreateRestAbsence.Size = new System.Drawing.Size(343, 18);
            this.checkBoxWebCreateRestAbsence.TabIndex = 4;
            this.checkBoxWebCreateRestAbsence.Text = "Darf Resturlaub für Urlaubsanträge bewilligen (wenn Zuständig)";
            this.toolTip1.SetToolTip(this.checkBoxWebCreateRestAbsence, "Dem Zuständigen Mitarbeiter wird die Möglichkeit gegeben, ggf. ausstehenden Rest" +
                    "urlaub zu bewilligen");
            this.checkBoxWebCreateRestAbsence.UseCompatibleTextRendering = true;
            this.checkBoxWebCreateRestAbsence.UseVisualStyleBackColor = false;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelLanguage.Location = new System.Drawing.Point(27, 27);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelLanguage.Size = new System.Drawing.Size(46, 17);
            this.labelLanguage.TabIndex = 1;
            this.labelLanguage.Text = "Sprache";
            this.labelLanguage.UseCompatibleTextRendering = true;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxLanguage.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "Deutsch",
            "English"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(79, 23);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxLanguage.Size = new System.Drawing.Size(65, 21);
            this.comboBoxLanguage.TabIndex = 2;
            // 
            // checkBoxShowCustomerInformations
            // 
            this.checkBoxShowCustomerInformations.AutoSize = true;
            this.checkBoxShowCustomerInformations.Location = new System.Drawing.Point(27, 162);
            this.checkBoxShowCustomerInformations.Name = "checkBoxShowCustomerInformations";
            this.checkBoxShowCustomerInformations.Size = new System.Drawing.Size(63, 17);
            this.checkBoxShowCustomerInformations.TabIndex = 9;
            this.checkBoxShowCustomerInformations.Text = "Kunden";
            this.checkBoxShowCustomerInformations.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowProjectInformations
            // 
            this.checkBoxShowProjectInformations.AutoSize = true;
            this.checkBoxShowProjectInformations.Location = new System.Drawing.Point(102, 162);
            this.checkBoxShowProjectInformations.Name = "checkBoxShowProjectInformations";
            this.checkBoxShowProjectInformations.Size = new System.Drawing.Size(65, 17);
            this.checkBoxShowProjectInformations.TabIndex = 10;
            this.checkBoxShowProjectInformations.Text = "Projekte";
            this.checkBoxShowProjectInformations.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(241, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = " Im Web darstellbare Objektinformationen";
            // 
            // checkBoxShowProjectTaskTaskInformations
            // 
            this.checkBoxShowProjectTaskTaskInformations.AutoSize = true;
            this.checkBoxShowProjectTaskTaskInformations.Location = new System.Drawing.Point(181, 162);
            this.checkBoxShowProjectTaskTaskInformations.Name = "checkBoxShowProjectTaskTaskInformations";
            this.checkBoxShowProjectTaskTaskInformations.Size = new System.Drawing.Size(72, 17);
            this.checkBoxShowProjectTaskTaskInformations.TabIndex = 11;
            this.checkBoxShowProjectTaskTaskInformations.Text = "Vorgänge";
            this.checkBoxShowProjectTaskTaskInformations.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.label4);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebShowTimeToComplete);
            this.ultraTabPageControl8.Controls.Add(this.labelComeLeaveDefaultBreak);
            this.ultraTabPageControl8.Controls.Add(this.ultraNumericEditorComeLeaveDefaultBreak);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebUseComeLeave);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxCanUseFromTo);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebJumpOverFromTo);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebUseBreak);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebUseFromTo);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxCanUseTimer);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebStartTimerForNewSplitBooking);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebStartTimerForNewBooking);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebStartTimerForNewBookingWithAssignment);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxWebUseTimer);
            this.ultraTabPageControl8.Controls.Add(this.label10);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxShowHoverOnMouseOver);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxShowHoverOnActive);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(507, 352);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Allgemein";
            // 
            // checkBoxWebShowTimeToComplete
            // 
            this.checkBoxWebShowTimeToComplete.AutoSize = true;
            this.checkBoxWebShowTimeToComplete.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebShowTimeToComplete.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowTimeToComplete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowTimeToComplete.Location = new System.Drawing.Point(27, 23);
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
            this.checkBoxWebUseComeLeave.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebUseComeLeave.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebUseComeLeave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWebUseComeLeave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebUseComeLeave.Location = new System.Drawing.Point(10, 320);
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
            this.checkBoxCanUseFromTo.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxCanUseFromTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanUseFromTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCanUseFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanUseFromTo.Location = new System.Drawing.Point(10, 228);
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
            this.checkBoxWebJumpOverFromTo.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebJumpOverFromTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebJumpOverFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebJumpOverFromTo.Location = new System.Drawing.Point(48, 269);
            this.checkBoxWebJumpOverFromTo.Name = "checkBoxWebJumpOverFromTo";
            this.checkBoxWebJumpOverFromTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebJumpOverFromTo.Size = new System.Drawing.Size(291, 18);
            this.checkBoxWebJumpOverFromTo.TabIndex = 12;
            this.checkBoxWebJumpOverFromTo.Text = "\"Von-Bis-Pause\" beim drücken von Tab überspringen";
            this.toolTip1.SetToolTip(this.checkBoxWebJumpOverFromTo, "Beim drücken der Tab-Taste  im Zeitfeld, wird  von-bis-pause übersprungen)");
            this.checkBoxWebJumpOverFromTo.UseCompatibleTextRendering = true;
            this.checkBoxWebJumpOverFromTo.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebUseBreak
            // 
            this.checkBoxWebUseBreak.AutoSize = true;
            this.checkBoxWebUseBreak.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebUseBreak.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebUseBreak.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebUseBreak.Location = new System.Drawing.Point(48, 290);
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
            this.checkBoxWebUseFromTo.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebUseFromTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebUseFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebUseFromTo.Location = new System.Drawing.Point(30, 248);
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
            this.checkBoxCanUseTimer.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxCanUseTimer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxCanUseTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCanUseTimer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCanUseTimer.Location = new System.Drawing.Point(10, 119);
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
            this.checkBoxWebStartTimerForNewSplitBooking.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebStartTimerForNewSplitBooking.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebStartTimerForNewSplitBooking.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebStartTimerForNewSplitBooking.Location = new System.Drawing.Point(48, 198);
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
            this.checkBoxWebStartTimerForNewBooking.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebStartTimerForNewBooking.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebStartTimerForNewBooking.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebStartTimerForNewBooking.Location = new System.Drawing.Point(48, 156);
            this.checkBoxWebStartTimerForNewBooking.Name = "checkBoxWebStartTimerForNewBooking";
            this.checkBoxWebStartTimerForNewBooking.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebStartTimerForNewBooking.Size = new System.Drawing.Size(238, 18);
            this.checkBoxWebStartTimerForNewBooking.TabIndex = 7;
            this.checkBoxWebStartTimerForNewBooking.Text = "Leerbuchungen mit aktivem Timer anlegen";
            this.checkBoxWebStartTimerForNewBooking.UseCompatibleTextRendering = true;
            this.checkBoxWebStartTimerForNewBooking.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebStartTimerForNewBookingWithAssignment
            // 
            this.checkBoxWebStartTimerForNewBookingWithAssignment.AutoSize = true;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Location = new System.Drawing.Point(48, 177);
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Name = "checkBoxWebStartTimerForNewBookingWithAssignment";
            this.checkBoxWebStartTimerForNewBookingWithAssignment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Size = new System.Drawing.Size(295, 18);
            this.checkBoxWebStartTimerForNewBookingWithAssignment.TabIndex = 8;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Text = "Buchungen aus dem Baum mit aktivem Timer anlegen";
            this.checkBoxWebStartTimerForNewBookingWithAssignment.UseCompatibleTextRendering = true;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebUseTimer
            // 
            this.checkBoxWebUseTimer.AutoSize = true;
            this.checkBoxWebUseTimer.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebUseTimer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebUseTimer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebUseTimer.Location = new System.Drawing.Point(30, 138);
            this.checkBoxWebUseTimer.Name = "checkBoxWebUseTimer";
            this.checkBoxWebUseTimer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebUseTimer.Size = new System.Drawing.Size(163, 18);
            this.checkBoxWebUseTimer.TabIndex = 6;
            this.checkBoxWebUseTimer.Text = "Timerfunktionen verwenden";
            this.checkBoxWebUseTimer.UseCompatibleTextRendering = true;
            this.checkBoxWebUseTimer.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 50);
            this.label10.Name = "label10";
            this.label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label10.Size = new System.Drawing.Size(118, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Hovermenu Im Web";
            // 
            // checkBoxShowHoverOnMouseOver
            // 
            this.checkBoxShowHoverOnMouseOver.AutoSize = true;
            this.checkBoxShowHoverOnMouseOver.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxShowHoverOnMouseOver.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowHoverOnMouseOver.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxShowHoverOnMouseOver.Location = new System.Drawing.Point(27, 89);
            this.checkBoxShowHoverOnMouseOver.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowHoverOnMouseOver.Name = "checkBoxShowHoverOnMouseOver";
            this.checkBoxShowHoverOnMouseOver.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowHoverOnMouseOver.Size = new System.Drawing.Size(226, 18);
            this.checkBoxShowHoverOnMouseOver.TabIndex = 4;
            this.checkBoxShowHoverOnMouseOver.Text = "Einblenden wenn Maus über Element ist";
            this.checkBoxShowHoverOnMouseOver.UseCompatibleTextRendering = true;
            this.checkBoxShowHoverOnMouseOver.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowHoverOnActive
            // 
            this.checkBoxShowHoverOnActive.AutoSize = true;
            this.checkBoxShowHoverOnActive.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxShowHoverOnActive.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowHoverOnActive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxShowHoverOnActive.Location = new System.Drawing.Point(27, 69);
            this.checkBoxShowHoverOnActive.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowHoverOnActive.Name = "checkBoxShowHoverOnActive";
            this.checkBoxShowHoverOnActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowHoverOnActive.Size = new System.Drawing.Size(211, 18);
            this.checkBoxShowHoverOnActive.TabIndex = 3;
            this.checkBoxShowHoverOnActive.Text = "Einblenden wenn Element aktiviert ist";
            this.checkBoxShowHoverOnActive.UseCompatibleTextRendering = true;
            this.checkBoxShowHoverOnActive.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl20
            // 
            this.ultraTabPageControl20.Location = new System.Drawing.Point(2, 22);
            this.ultraTabPageControl20.Name = "ultraTabPageControl20";
            this.ultraTabPageControl20.Size = new System.Drawing.Size(342, 149);
            // 
            // ultraTabPageControl21
            // 
            this.ultraTabPageControl21.Controls.Add(this.checkBoxWebFinishDayWithoutBooking);
            this.ultraTabPageControl21.Controls.Add(this.checkBoxWebCreateBookingForToday);
            this.ultraTabPageControl21.Controls.Add(this.checkBoxWebSplitOldRunningTimer);
            this.ultraTabPageControl21.Controls.Add(this.checkBoxWebBookingKeepTimerRunningAnswer);
            this.ultraTabPageControl21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            this.ultraTabPageControl21.Size = new System.Drawing.Size(342, 149);
            // 
            // checkBoxWebFinishDayWithoutBooking
            // 
            this.checkBoxWebFinishDayWithoutBooking.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebFinishDayWithoutBooking.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebFinishDayWithoutBooking.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebFinishDayWithoutBooking.Location = new System.Drawing.Point(67, 125);
            this.checkBoxWebFinishDayWithoutBooking.Name = "checkBoxWebFinishDayWithoutBooking";
            this.checkBoxWebFinishDayWithoutBooking.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebFinishDayWithoutBooking.Size = new System.Drawing.Size(238, 18);
            this.checkBoxWebFinishDayWithoutBooking.TabIndex = 43922;
            this.checkBoxWebFinishDayWithoutBooking.Text = "Leere Tage abschließen";
            this.checkBoxWebFinishDayWithoutBooking.UseCompatibleTextRendering = true;
            this.checkBoxWebFinishDayWithoutBooking.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCreateBookingForToday
            // 
            this.checkBoxWebCreateBookingForToday.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebCreateBookingForToday.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCreateBookingForToday.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCreateBookingForToday.Location = new System.Drawing.Point(32, 78);
            this.checkBoxWebCreateBookingForToday.Name = "checkBoxWebCreateBookingForToday";
            this.checkBoxWebCreateBookingForToday.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCreateBookingForToday.Size = new System.Drawing.Size(370, 18);
            this.checkBoxWebCreateBookingForToday.TabIndex = 43853;
            this.checkBoxWebCreateBookingForToday.Text = "Erster Aufruf am Tag erzeugt eine Leerbuchung mit laufenden Timer";
            this.checkBoxWebCreateBookingForToday.UseCompatibleTextRendering = true;
            this.checkBoxWebCreateBookingForToday.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebSplitOldRunningTimer
            // 
            this.checkBoxWebSplitOldRunningTimer.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebSplitOldRunningTimer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebSplitOldRunningTimer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebSplitOldRunningTimer.Location = new System.Drawing.Point(32, 56);
            this.checkBoxWebSplitOldRunningTimer.Name = "checkBoxWebSplitOldRunningTimer";
            this.checkBoxWebSplitOldRunningTimer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebSplitOldRunningTimer.Size = new System.Drawing.Size(273, 18);
            this.checkBoxWebSplitOldRunningTimer.TabIndex = 43852;
            this.checkBoxWebSplitOldRunningTimer.Text = "Timer vergangener Buchungen verteilen";
            this.checkBoxWebSplitOldRunningTimer.UseCompatibleTextRendering = true;
            this.checkBoxWebSplitOldRunningTimer.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebBookingKeepTimerRunningAnswer
            // 
            this.checkBoxWebBookingKeepTimerRunningAnswer.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebBookingKeepTimerRunningAnswer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebBookingKeepTimerRunningAnswer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebBookingKeepTimerRunningAnswer.Location = new System.Drawing.Point(32, 34);
            this.checkBoxWebBookingKeepTimerRunningAnswer.Name = "checkBoxWebBookingKeepTimerRunningAnswer";
            this.checkBoxWebBookingKeepTimerRunningAnswer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebBookingKeepTimerRunningAnswer.Size = new System.Drawing.Size(273, 18);
            this.checkBoxWebBookingKeepTimerRunningAnswer.TabIndex = 43851;
            this.checkBoxWebBookingKeepTimerRunningAnswer.Text = "Timer beim starten weiterlaufen lassen";
            this.checkBoxWebBookingKeepTimerRunningAnswer.UseCompatibleTextRendering = true;
            this.checkBoxWebBookingKeepTimerRunningAnswer.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl22
            // 
            this.ultraTabPageControl22.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl22.Name = "ultraTabPageControl22";
            this.ultraTabPageControl22.Size = new System.Drawing.Size(342, 149);
            // 
            // ultraTabPageControl23
            // 
            this.ultraTabPageControl23.Controls.Add(this.checkBoxWebForceFromTo);
            this.ultraTabPageControl23.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl23.Name = "ultraTabPageControl23";
            this.ultraTabPageControl23.Size = new System.Drawing.Size(342, 149);
            // 
            // checkBoxWebForceFromTo
            // 
            this.checkBoxWebForceFromTo.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebForceFromTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebForceFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebForceFromTo.Location = new System.Drawing.Point(143, 13);
            this.checkBoxWebForceFromTo.Name = "checkBoxWebForceFromTo";
            this.checkBoxWebForceFromTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebForceFromTo.Size = new System.Drawing.Size(164, 18);
            this.checkBoxWebForceFromTo.TabIndex = 43858;
            this.checkBoxWebForceFromTo.Text = "Ansicht Von-Bis erzwingen";
            this.checkBoxWebForceFromTo.UseCompatibleTextRendering = true;
            this.checkBoxWebForceFromTo.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl25
            // 
            this.ultraTabPageControl25.Controls.Add(this.checkBoxForceComeLeave);
            this.ultraTabPageControl25.Controls.Add(this.labelLeaveMax);
            this.ultraTabPageControl25.Controls.Add(this.labelComeMax);
            this.ultraTabPageControl25.Controls.Add(this.labelLeaveDefault);
            this.ultraTabPageControl25.Controls.Add(this.labelComeDefault);
            this.ultraTabPageControl25.Controls.Add(this.checkBoxUseComeLeaveAutoSettings);
            this.ultraTabPageControl25.Controls.Add(this.ultraNumericEditorLeaveDefaultMax);
            this.ultraTabPageControl25.Controls.Add(this.ultraNumericEditorComeDefaultMax);
            this.ultraTabPageControl25.Controls.Add(this.ultraNumericEditorLeaveDefault);
            this.ultraTabPageControl25.Controls.Add(this.ultraNumericEditorComeDefault);
            this.ultraTabPageControl25.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl25.Name = "ultraTabPageControl25";
            this.ultraTabPageControl25.Size = new System.Drawing.Size(342, 149);
            // 
            // checkBoxForceComeLeave
            // 
            this.checkBoxForceComeLeave.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxForceComeLeave.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxForceComeLeave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxForceComeLeave.Location = new System.Drawing.Point(178, 12);
            this.checkBoxForceComeLeave.Name = "checkBoxForceComeLeave";
            this.checkBoxForceComeLeave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxForceComeLeave.Size = new System.Drawing.Size(174, 18);
            this.checkBoxForceComeLeave.TabIndex = 43882;
            this.checkBoxForceComeLeave.Text = "Anwesenheit erzwingen";
            this.checkBoxForceComeLeave.UseCompatibleTextRendering = true;
            this.checkBoxForceComeLeave.UseVisualStyleBackColor = false;
            // 
            // labelLeaveMax
            // 
            this.labelLeaveMax.AutoSize = true;
            this.labelLeaveMax.Location = new System.Drawing.Point(89, 140);
            this.labelLeaveMax.Name = "labelLeaveMax";
            this.labelLeaveMax.Size = new System.Drawing.Size(390, 13);
            this.labelLeaveMax.TabIndex = 43881;
            this.labelLeaveMax.Text = "Minuten gilt als Maximaler Standardwert für die lokalen Einstellungen bei \"Gehen\"";
            // 
            // labelComeMax
            // 
            this.labelComeMax.AutoSize = true;
            this.labelComeMax.Location = new System.Drawing.Point(89, 113);
            this.labelComeMax.Name = "labelComeMax";
            this.labelComeMax.Size = new System.Drawing.Size(399, 13);
            this.labelComeMax.TabIndex = 43880;
            this.labelComeMax.Text = "Minuten gilt als Maximaler Standardwert für die lokalen Einstellungen bei \"Kommen" +
                "\"";
            // 
            // labelLeaveDefault
            // 
            this.labelLeaveDefault.AutoSize = true;
            this.labelLeaveDefault.Location = new System.Drawing.Point(89, 86);
            this.labelLeaveDefault.Name = "labelLeaveDefault";
            this.labelLeaveDefault.Size = new System.Drawing.Size(326, 13);
            this.labelLeaveDefault.TabIndex = 43879;
            this.labelLeaveDefault.Text = "Minuten werden nach Tagesabschluss für \"Gehen\" hinzugerechnet";
            // 
            // labelComeDefault
            // 
            this.labelComeDefault.AutoSize = true;
            this.labelComeDefault.Location = new System.Drawing.Point(89, 59);
            this.labelComeDefault.Name = "labelComeDefault";
            this.labelComeDefault.Size = new System.Drawing.Size(429, 13);
            this.labelComeDefault.TabIndex = 43878;
            this.labelComeDefault.Text = "Minuten werden von der Erstellzeit der ersten Buchung am Tag für \"Kommen\" abgezo" +
                "gen";
            // 
            // checkBoxUseComeLeaveAutoSettings
            // 
            this.checkBoxUseComeLeaveAutoSettings.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxUseComeLeaveAutoSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseComeLeaveAutoSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseComeLeaveAutoSettings.Location = new System.Drawing.Point(33, 34);
            this.checkBoxUseComeLeaveAutoSettings.Name = "checkBoxUseComeLeaveAutoSettings";
            this.checkBoxUseComeLeaveAutoSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseComeLeaveAutoSettings.Size = new System.Drawing.Size(423, 18);
            this.checkBoxUseComeLeaveAutoSettings.TabIndex = 43873;
            this.checkBoxUseComeLeaveAutoSettings.Text = "Automatische Einträge bei erster Buchung und Tagesabschluss sind erlaubt";
            this.checkBoxUseComeLeaveAutoSettings.UseCompatibleTextRendering = true;
            this.checkBoxUseComeLeaveAutoSettings.UseVisualStyleBackColor = false;
            // 
            // ultraNumericEditorLeaveDefaultMax
            // 
            this.ultraNumericEditorLeaveDefaultMax.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ultraNumericEditorLeaveDefaultMax.Location = new System.Drawing.Point(50, 136);
            this.ultraNumericEditorLeaveDefaultMax.MaskInput = "nnnn";
            this.ultraNumericEditorLeaveDefaultMax.MaxValue = 9999;
            this.ultraNumericEditorLeaveDefaultMax.MinValue = 0;
            this.ultraNumericEditorLeaveDefaultMax.Name = "ultraNumericEditorLeaveDefaultMax";
            this.ultraNumericEditorLeaveDefaultMax.PromptChar = ' ';
            this.ultraNumericEditorLeaveDefaultMax.Size = new System.Drawing.Size(38, 21);
            this.ultraNumericEditorLeaveDefaultMax.TabIndex = 43877;
            // 
            // ultraNumericEditorComeDefaultMax
            // 
            this.ultraNumericEditorComeDefaultMax.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ultraNumericEditorComeDefaultMax.Location = new System.Drawing.Point(50, 109);
            this.ultraNumericEditorComeDefaultMax.MaskInput = "nnnn";
            this.ultraNumericEditorComeDefaultMax.MaxValue = 9999;
            this.ultraNumericEditorComeDefaultMax.MinValue = 0;
            this.ultraNumericEditorComeDefaultMax.Name = "ultraNumericEditorComeDefaultMax";
            this.ultraNumericEditorComeDefaultMax.PromptChar = ' ';
            this.ultraNumericEditorComeDefaultMax.Size = new System.Drawing.Size(38, 21);
            this.ultraNumericEditorComeDefaultMax.TabIndex = 43876;
            // 
            // ultraNumericEditorLeaveDefault
            // 
            this.ultraNumericEditorLeaveDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ultraNumericEditorLeaveDefault.Location = new System.Drawing.Point(50, 82);
            this.ultraNumericEditorLeaveDefault.MaskInput = "nnnn";
            this.ultraNumericEditorLeaveDefault.MaxValue = 9999;
            this.ultraNumericEditorLeaveDefault.MinValue = 0;
            this.ultraNumericEditorLeaveDefault.Name = "ultraNumericEditorLeaveDefault";
            this.ultraNumericEditorLeaveDefault.PromptChar = ' ';
            this.ultraNumericEditorLeaveDefault.Size = new System.Drawing.Size(38, 21);
            this.ultraNumericEditorLeaveDefault.TabIndex = 43875;
            // 
            // ultraNumericEditorComeDefault
            // 
            this.ultraNumericEditorComeDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ultraNumericEditorComeDefault.Location = new System.Drawing.Point(50, 55);
            this.ultraNumericEditorComeDefault.MaskInput = "nnnn";
            this.ultraNumericEditorComeDefault.MaxValue = 9999;
            this.ultraNumericEditorComeDefault.MinValue = 0;
            this.ultraNumericEditorComeDefault.Name = "ultraNumericEditorComeDefault";
            this.ultraNumericEditorComeDefault.PromptChar = ' ';
            this.ultraNumericEditorComeDefault.Size = new System.Drawing.Size(38, 21);
            this.ultraNumericEditorComeDefault.TabIndex = 43874;
            // 
            // ultraTabPageControl26
            // 
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebCanHideHadRunningTimerWarning);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebCanHideSplitOldRunningTimerQuestion);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebCanHideOverBookedWarning);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebCanHideFullPercentWarning);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebMergeLanguageAnswer);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebShowErrorToolTips);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxShowTaskInfoIfPossible);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebShowHelpToolTips);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebShowValueToolTips);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebShowToolTips);
            this.ultraTabPageControl26.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl26.Name = "ultraTabPageControl26";
            this.ultraTabPageControl26.Size = new System.Drawing.Size(342, 149);
            // 
            // checkBoxWebCanHideHadRunningTimerWarning
            // 
            this.checkBoxWebCanHideHadRunningTimerWarning.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebCanHideHadRunningTimerWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanHideHadRunningTimerWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanHideHadRunningTimerWarning.Location = new System.Drawing.Point(251, 139);
            this.checkBoxWebCanHideHadRunningTimerWarning.Name = "checkBoxWebCanHideHadRunningTimerWarning";
            this.checkBoxWebCanHideHadRunningTimerWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCanHideHadRunningTimerWarning.Size = new System.Drawing.Size(238, 34);
            this.checkBoxWebCanHideHadRunningTimerWarning.TabIndex = 43915;
            this.checkBoxWebCanHideHadRunningTimerWarning.Text = "Darf Warnung dass vergangener Timer angehalten wurde ausblenden";
            this.checkBoxWebCanHideHadRunningTimerWarning.UseCompatibleTextRendering = true;
            this.checkBoxWebCanHideHadRunningTimerWarning.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCanHideSplitOldRunningTimerQuestion
            // 
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Location = new System.Drawing.Point(251, 107);
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Name = "checkBoxWebCanHideSplitOldRunningTimerQuestion";
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Size = new System.Drawing.Size(238, 34);
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.TabIndex = 43914;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Text = "Darf Frage nach aufteilen von vergangenem Timer ausblenden";
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.UseCompatibleTextRendering = true;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCanHideOverBookedWarning
            // 
            this.checkBoxWebCanHideOverBookedWarning.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebCanHideOverBookedWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanHideOverBookedWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanHideOverBookedWarning.Location = new System.Drawing.Point(251, 90);
            this.checkBoxWebCanHideOverBookedWarning.Name = "checkBoxWebCanHideOverBookedWarning";
            this.checkBoxWebCanHideOverBookedWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCanHideOverBookedWarning.Size = new System.Drawing.Size(238, 18);
            this.checkBoxWebCanHideOverBookedWarning.TabIndex = 43913;
            this.checkBoxWebCanHideOverBookedWarning.Text = "Darf Überbuchungs Warnung ausblenden";
            this.checkBoxWebCanHideOverBookedWarning.UseCompatibleTextRendering = true;
            this.checkBoxWebCanHideOverBookedWarning.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCanHideFullPercentWarning
            // 
            this.checkBoxWebCanHideFullPercentWarning.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebCanHideFullPercentWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanHideFullPercentWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanHideFullPercentWarning.Location = new System.Drawing.Point(252, 68);
            this.checkBoxWebCanHideFullPercentWarning.Name = "checkBoxWebCanHideFullPercentWarning";
            this.checkBoxWebCanHideFullPercentWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCanHideFullPercentWarning.Size = new System.Drawing.Size(238, 18);
            this.checkBoxWebCanHideFullPercentWarning.TabIndex = 43912;
            this.checkBoxWebCanHideFullPercentWarning.Text = "Darf Volle Prozent Warnung ausblenden";
            this.checkBoxWebCanHideFullPercentWarning.UseCompatibleTextRendering = true;
            this.checkBoxWebCanHideFullPercentWarning.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebMergeLanguageAnswer
            // 
            this.checkBoxWebMergeLanguageAnswer.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebMergeLanguageAnswer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebMergeLanguageAnswer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebMergeLanguageAnswer.Location = new System.Drawing.Point(252, 3);
            this.checkBoxWebMergeLanguageAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxWebMergeLanguageAnswer.Name = "checkBoxWebMergeLanguageAnswer";
            this.checkBoxWebMergeLanguageAnswer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebMergeLanguageAnswer.Size = new System.Drawing.Size(221, 18);
            this.checkBoxWebMergeLanguageAnswer.TabIndex = 43911;
            this.checkBoxWebMergeLanguageAnswer.Text = "Sprache vom login übernehmen";
            this.checkBoxWebMergeLanguageAnswer.UseCompatibleTextRendering = true;
            this.checkBoxWebMergeLanguageAnswer.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebShowErrorToolTips
            // 
            this.checkBoxWebShowErrorToolTips.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebShowErrorToolTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowErrorToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowErrorToolTips.Location = new System.Drawing.Point(27, 45);
            this.checkBoxWebShowErrorToolTips.Name = "checkBoxWebShowErrorToolTips";
            this.checkBoxWebShowErrorToolTips.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowErrorToolTips.Size = new System.Drawing.Size(185, 18);
            this.checkBoxWebShowErrorToolTips.TabIndex = 43910;
            this.checkBoxWebShowErrorToolTips.Text = "Fehler Tooltips anzeigen";
            this.checkBoxWebShowErrorToolTips.UseCompatibleTextRendering = true;
            this.checkBoxWebShowErrorToolTips.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowTaskInfoIfPossible
            // 
            this.checkBoxShowTaskInfoIfPossible.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxShowTaskInfoIfPossible.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowTaskInfoIfPossible.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxShowTaskInfoIfPossible.Location = new System.Drawing.Point(252, 24);
            this.checkBoxShowTaskInfoIfPossible.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowTaskInfoIfPossible.Name = "checkBoxShowTaskInfoIfPossible";
            this.checkBoxShowTaskInfoIfPossible.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowTaskInfoIfPossible.Size = new System.Drawing.Size(221, 18);
            this.checkBoxShowTaskInfoIfPossible.TabIndex = 43907;
            this.checkBoxShowTaskInfoIfPossible.Text = "Wenn Möglich TaskInfos anzeigen";
            this.checkBoxShowTaskInfoIfPossible.UseCompatibleTextRendering = true;
            this.checkBoxShowTaskInfoIfPossible.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebShowHelpToolTips
            // 
            this.checkBoxWebShowHelpToolTips.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebShowHelpToolTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowHelpToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowHelpToolTips.Location = new System.Drawing.Point(27, 64);
            this.checkBoxWebShowHelpToolTips.Name = "checkBoxWebShowHelpToolTips";
            this.checkBoxWebShowHelpToolTips.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowHelpToolTips.Size = new System.Drawing.Size(144, 18);
            this.checkBoxWebShowHelpToolTips.TabIndex = 43906;
            this.checkBoxWebShowHelpToolTips.Text = "Hilfe Tooltips anzeigen";
            this.checkBoxWebShowHelpToolTips.UseCompatibleTextRendering = true;
            this.checkBoxWebShowHelpToolTips.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebShowValueToolTips
            // 
            this.checkBoxWebShowValueToolTips.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebShowValueToolTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowValueToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowValueToolTips.Location = new System.Drawing.Point(27, 25);
            this.checkBoxWebShowValueToolTips.Name = "checkBoxWebShowValueToolTips";
            this.checkBoxWebShowValueToolTips.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowValueToolTips.Size = new System.Drawing.Size(154, 18);
            this.checkBoxWebShowValueToolTips.TabIndex = 43905;
            this.checkBoxWebShowValueToolTips.Text = "Werte Tooltips anzeigen";
            this.checkBoxWebShowValueToolTips.UseCompatibleTextRendering = true;
            this.checkBoxWebShowValueToolTips.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebShowToolTips
            // 
            this.checkBoxWebShowToolTips.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxWebShowToolTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowToolTips.Location = new System.Drawing.Point(16, 6);
            this.checkBoxWebShowToolTips.Name = "checkBoxWebShowToolTips";
            this.checkBoxWebShowToolTips.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowToolTips.Size = new System.Drawing.Size(126, 18);
            this.checkBoxWebShowToolTips.TabIndex = 43901;
            this.checkBoxWebShowToolTips.Text = "Tooltips anzeigen";
            this.checkBoxWebShowToolTips.UseCompatibleTextRendering = true;
            this.checkBoxWebShowToolTips.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControlGeneral
            // 
            this.ultraTabPageControlGeneral.AutoScroll = true;
            this.ultraTabPageControlGeneral.Controls.Add(this.groupBox1);
            this.ultraTabPageControlGeneral.Controls.Add(this.groupBoxGeneralMore);
            this.ultraTabPageControlGeneral.Controls.Add(this.groupBoxAddress);
            this.ultraTabPageControlGeneral.Controls.Add(this.groupBoxAbsence);
            this.ultraTabPageControlGeneral.Controls.Add(this.groupBoxFinish);
            this.ultraTabPageControlGeneral.Controls.Add(this.groupBoxName);
            this.ultraTabPageControlGeneral.Controls.Add(this.groupBoxLogin);
            this.ultraTabPageControlGeneral.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlGeneral.Name = "ultraTabPageControlGeneral";
            this.ultraTabPageControlGeneral.Size = new System.Drawing.Size(551, 597);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Controls.Add(this.labelModifiedAt);
            this.groupBox1.Controls.Add(this.labelCreatedAt);
            this.groupBox1.Controls.Add(this.labelModifiedAtCaption);
            this.groupBox1.Controls.Add(this.labelCreatedAtCaption);
            this.groupBox1.Location = new System.Drawing.Point(3, 530);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(547, 64);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Änderungen";
            // 
            // labelModifiedAt
            // 
            this.labelModifiedAt.AutoSize = true;
            this.labelModifiedAt.Location = new System.Drawing.Point(102, 39);
            this.labelModifiedAt.Name = "labelModifiedAt";
            this.labelModifiedAt.Size = new System.Drawing.Size(19, 13);
            this.labelModifiedAt.TabIndex = 3;
            this.labelModifiedAt.Text = " ---";
            // 
            // labelCreatedAt
            // 
            this.labelCreatedAt.AutoSize = true;
            this.labelCreatedAt.Location = new System.Drawing.Point(102, 20);
            this.labelCreatedAt.Name = "labelCreatedAt";
            this.labelCreatedAt.Size = new System.Drawing.Size(19, 13);
            this.labelCreatedAt.TabIndex = 1;
            this.labelCreatedAt.Text = " ---";
            // 
            // labelModifiedAtCaption
            // 
            this.labelModifiedAtCaption.AutoSize = true;
            this.labelModifiedAtCaption.Location = new System.Drawing.Point(6, 39);
            this.labelModifiedAtCaption.Name = "labelModifiedAtCaption";
            this.labelModifiedAtCaption.Size = new System.Drawing.Size(88, 13);
            this.labelModifiedAtCaption.TabIndex = 2;
            this.labelModifiedAtCaption.Text = "Letzte Änderung:";
            // 
            // labelCreatedAtCaption
            // 
            this.labelCreatedAtCaption.AutoSize = true;
            this.labelCreatedAtCaption.Location = new System.Drawing.Point(5, 20);
            this.labelCreatedAtCaption.Name = "labelCreatedAtCaption";
            this.labelCreatedAtCaption.Size = new System.Drawing.Size(52, 13);
            this.labelCreatedAtCaption.TabIndex = 0;
            this.labelCreatedAtCaption.Text = "Angelegt:";
            // 
            // groupBoxGeneralMore
            // 
            this.groupBoxGeneralMore.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxGeneralMore.Controls.Add(this.textBoxBranch);
            this.groupBoxGeneralMore.Controls.Add(this.departmentSelectionTextBox);
            this.groupBoxGeneralMore.Controls.Add(this.labelDepartment);
            this.groupBoxGeneralMore.Controls.Add(this.labelBranch);
            this.groupBoxGeneralMore.Location = new System.Drawing.Point(3, 461);
            this.groupBoxGeneralMore.Name = "groupBoxGeneralMore";
            this.groupBoxGeneralMore.Size = new System.Drawing.Size(547, 67);
            this.groupBoxGeneralMore.TabIndex = 5;
            this.groupBoxGeneralMore.TabStop = false;
            this.groupBoxGeneralMore.Text = "Bereich";
            // 
            // textBoxBranch
            // 
            this.textBoxBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBranch.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBranch.Location = new System.Drawing.Point(107, 15);
            this.textBoxBranch.MaxLength = 50;
            this.textBoxBranch.Name = "textBoxBranch";
            this.textBoxBranch.ReadOnly = true;
            this.textBoxBranch.Size = new System.Drawing.Size(432, 20);
            this.textBoxBranch.TabIndex = 0;
            // 
            // departmentSelectionTextBox
            // 
            this.departmentSelectionTextBox.Location = new System.Drawing.Point(107, 40);
            this.departmentSelectionTextBox.MaximumSize = new System.Drawing.Size(9999, 20);
            this.departmentSelectionTextBox.MinimumSize = new System.Drawing.Size(20, 20);
            this.departmentSelectionTextBox.Name = "departmentSelectionTextBox";
            this.departmentSelectionTextBox.ShowDeleteButton = false;
            this.departmentSelectionTextBox.Size = new System.Drawing.Size(436, 20);
            this.departmentSelectionTextBox.TabIndex = 1;
            this.departmentSelectionTextBox.Value = null;
            // 
            // labelDepartment
            // 
            this.labelDepartment.AutoSize = true;
            this.labelDepartment.Location = new System.Drawing.Point(6, 44);
            this.labelDepartment.Name = "labelDepartment";
            this.labelDepartment.Size = new System.Drawing.Size(51, 13);
            this.labelDepartment.TabIndex = 2;
            this.labelDepartment.Text = "Abteilung";
            // 
            // labelBranch
            // 
            this.labelBranch.AutoSize = true;
            this.labelBranch.Location = new System.Drawing.Point(6, 18);
            this.labelBranch.Name = "labelBranch";
            this.labelBranch.Size = new System.Drawing.Size(33, 13);
            this.labelBranch.TabIndex = 0;
            this.labelBranch.Text = "Filiale";
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxAddress.Controls.Add(this.labelCity);
            this.groupBoxAddress.Controls.Add(this.textBoxCity);
            this.groupBoxAddress.Controls.Add(this.labelEMail);
            this.groupBoxAddress.Controls.Add(this.labelStreet);
            this.groupBoxAddress.Controls.Add(this.textBoxEmail);
            this.groupBoxAddress.Controls.Add(this.textBoxStreet);
            this.groupBoxAddress.Controls.Add(this.labelPhone);
            this.groupBoxAddress.Controls.Add(this.textBoxZipCode);
            this.groupBoxAddress.Controls.Add(this.textBoxPhone);
            this.groupBoxAddress.Controls.Add(this.labelZipCode);
            this.groupBoxAddress.Location = new System.Drawing.Point(3, 180);
            this.groupBoxAddress.Name = "groupBoxAddress";
            this.groupBoxAddress.Size = new System.Drawing.Size(547, 123);
            this.groupBoxAddress.TabIndex = 2;
            this.groupBoxAddress.TabStop = false;
            this.groupBoxAddress.Text = "Anschrift";
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.Location = new System.Drawing.Point(191, 48);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(21, 13);
            this.labelCity.TabIndex = 4;
            this.labelCity.Text = "Ort";
            this.labelCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCity
            // 
            this.textBoxCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCity.Location = new System.Drawing.Point(216, 45);
            this.textBoxCity.MaxLength = 50;
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(323, 20);
            this.textBoxCity.TabIndex = 2;
            // 
            // labelEMail
            // 
            this.labelEMail.AutoSize = true;
            this.labelEMail.Location = new System.Drawing.Point(5, 100);
            this.labelEMail.Name = "labelEMail";
            this.labelEMail.Size = new System.Drawing.Size(32, 13);
            this.labelEMail.TabIndex = 8;
            this.labelEMail.Text = "eMail";
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.Location = new System.Drawing.Point(5, 22);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(38, 13);
            this.labelStreet.TabIndex = 0;
            this.labelStreet.Text = "Straße";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEmail.Location = new System.Drawing.Point(107, 97);
            this.textBoxEmail.MaxLength = 50;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(432, 20);
            this.textBoxEmail.TabIndex = 4;
            // 
            // textBoxStreet
            // 
            this.textBoxStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStreet.Location = new System.Drawing.Point(107, 19);
            this.textBoxStreet.MaxLength = 50;
            this.textBoxStreet.Name = "textBoxStreet";
            this.textBoxStreet.Size = new System.Drawing.Size(432, 20);
            this.textBoxStreet.TabIndex = 0;
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Location = new System.Drawing.Point(5, 74);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(43, 13);
            this.labelPhone.TabIndex = 6;
            this.labelPhone.Text = "Telefon";
            // 
            // textBoxZipCode
            // 
            this.textBoxZipCode.Location = new System.Drawing.Point(107, 45);
            this.textBoxZipCode.MaxLength = 10;
            this.textBoxZipCode.Name = "textBoxZipCode";
            this.textBoxZipCode.Size = new System.Drawing.Size(75, 20);
            this.textBoxZipCode.TabIndex = 1;
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPhone.Location = new System.Drawing.Point(107, 71);
            this.textBoxPhone.MaxLength = 50;
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(432, 20);
            this.textBoxPhone.TabIndex = 3;
            // 
            // labelZipCode
            // 
            this.labelZipCode.AutoSize = true;
            this.labelZipCode.Location = new System.Drawing.Point(5, 48);
            this.labelZipCode.Name = "labelZipCode";
            this.labelZipCode.Size = new System.Drawing.Size(60, 13);
            this.labelZipCode.TabIndex = 2;
            this.labelZipCode.Text = "Postleitzahl";
            // 
            // groupBoxAbsence
            // 
            this.groupBoxAbsence.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxAbsence.Controls.Add(this.labelAbsenceResponsible2);
            this.groupBoxAbsence.Controls.Add(this.labelAbsenceResponsible1);
            this.groupBoxAbsence.Controls.Add(this.employeeSelectionTextBoxAbsenceResponsibleDeputy);
            this.groupBoxAbsence.Controls.Add(this.employeeSelectionTextBoxAbsenceResponsible);
            this.groupBoxAbsence.Location = new System.Drawing.Point(3, 307);
            this.groupBoxAbsence.Name = "groupBoxAbsence";
            this.groupBoxAbsence.Size = new System.Drawing.Size(547, 76);
            this.groupBoxAbsence.TabIndex = 3;
            this.groupBoxAbsence.TabStop = false;
            this.groupBoxAbsence.Text = "Zuständige für Abwesenheiten";
            // 
            // labelAbsenceResponsible2
            // 
            this.labelAbsenceResponsible2.AutoSize = true;
            this.labelAbsenceResponsible2.Location = new System.Drawing.Point(6, 52);
            this.labelAbsenceResponsible2.Name = "labelAbsenceResponsible2";
            this.labelAbsenceResponsible2.Size = new System.Drawing.Size(97, 13);
            this.labelAbsenceResponsible2.TabIndex = 2;
            this.labelAbsenceResponsible2.Text = "2. Ansprechpartner";
            // 
            // labelAbsenceResponsible1
            // 
            this.labelAbsenceResponsible1.AutoSize = true;
            this.labelAbsenceResponsible1.Location = new System.Drawing.Point(5, 26);
            this.labelAbsenceResponsible1.Name = "labelAbsenceResponsible1";
            this.labelAbsenceResponsible1.Size = new System.Drawing.Size(97, 13);
            this.labelAbsenceResponsible1.TabIndex = 0;
            this.labelAbsenceResponsible1.Text = "1. Ansprechpartner";
            // 
            // employeeSelectionTextBoxAbsenceResponsibleDeputy
            // 
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy.Location = new System.Drawing.Point(107, 48);
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy.MaximumSize = new System.Drawing.Size(9999, 20);
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy.MinimumSize = new System.Drawing.Size(20, 20);
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy.Name = "employeeSelectionTextBoxAbsenceResponsibleDeputy";
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy.ShowDeleteButton = true;
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy.Size = new System.Drawing.Size(432, 20);
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy.TabIndex = 1;
            this.employeeSelectionTextBoxAbsenceResponsibleDeputy.Value = null;
            // 
            // employeeSelectionTextBoxAbsenceResponsible
            // 
            this.employeeSelectionTextBoxAbsenceResponsible.Location = new System.Drawing.Point(107, 23);
            this.employeeSelectionTextBoxAbsenceResponsible.MaximumSize = new System.Drawing.Size(9999, 20);
            this.employeeSelectionTextBoxAbsenceResponsible.MinimumSize = new System.Drawing.Size(20, 20);
            this.employeeSelectionTextBoxAbsenceResponsible.Name = "employeeSelectionTextBoxAbsenceResponsible";
            this.employeeSelectionTextBoxAbsenceResponsible.ShowDeleteButton = true;
            this.employeeSelectionTextBoxAbsenceResponsible.Size = new System.Drawing.Size(432, 20);
            this.employeeSelectionTextBoxAbsenceResponsible.TabIndex = 0;
            this.employeeSelectionTextBoxAbsenceResponsible.Value = null;
            // 
            // groupBoxFinish
            // 
            this.groupBoxFinish.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxFinish.Controls.Add(this.labelFinishResponsible2);
            this.groupBoxFinish.Controls.Add(this.labelFinishResponsible1);
            this.groupBoxFinish.Controls.Add(this.employeeSelectionTextBoxFinishResponsible1Id);
            this.groupBoxFinish.Controls.Add(this.employeeSelectionTextBoxFinishResponsible2Id);
            this.groupBoxFinish.Location = new System.Drawing.Point(2, 386);
            this.groupBoxFinish.Name = "groupBoxFinish";
            this.groupBoxFinish.Size = new System.Drawing.Size(547, 76);
            this.groupBoxFinish.TabIndex = 4;
            this.groupBoxFinish.TabStop = false;
            this.groupBoxFinish.Text = "Zuständige für Buchungen";
            // 
            // labelFinishResponsible2
            // 
            this.labelFinishResponsible2.AutoSize = true;
            this.labelFinishResponsible2.Location = new System.Drawing.Point(6, 52);
            this.labelFinishResponsible2.Name = "labelFinishResponsible2";
            this.labelFinishResponsible2.Size = new System.Drawing.Size(97, 13);
            this.labelFinishResponsible2.TabIndex = 2;
            this.labelFinishResponsible2.Text = "2. Ansprechpartner";
            // 
            // labelFinishResponsible1
            // 
            this.labelFinishResponsible1.AutoSize = true;
            this.labelFinishResponsible1.Location = new System.Drawing.Point(5, 26);
            this.labelFinishResponsible1.Name = "labelFinishResponsible1";
            this.labelFinishResponsible1.Size = new System.Drawing.Size(97, 13);
            this.labelFinishResponsible1.TabIndex = 0;
            this.labelFinishResponsible1.Text = "1. Ansprechpartner";
            // 
            // employeeSelectionTextBoxFinishResponsible1Id
            // 
            this.employeeSelectionTextBoxFinishResponsible1Id.Location = new System.Drawing.Point(108, 23);
            this.employeeSelectionTextBoxFinishResponsible1Id.MaximumSize = new System.Drawing.Size(9999, 20);
            this.employeeSelectionTextBoxFinishResponsible1Id.MinimumSize = new System.Drawing.Size(20, 20);
            this.employeeSelectionTextBoxFinishResponsible1Id.Name = "employeeSelectionTextBoxFinishResponsible1Id";
            this.employeeSelectionTextBoxFinishResponsible1Id.ShowDeleteButton = true;
            this.employeeSelectionTextBoxFinishResponsible1Id.Size = new System.Drawing.Size(432, 20);
            this.employeeSelectionTextBoxFinishResponsible1Id.TabIndex = 0;
            this.employeeSelectionTextBoxFinishResponsible1Id.Value = null;
            // 
            // employeeSelectionTextBoxFinishResponsible2Id
            // 
            this.employeeSelectionTextBoxFinishResponsible2Id.Location = new System.Drawing.Point(108, 49);
            this.employeeSelectionTextBoxFinishResponsible2Id.MaximumSize = new System.Drawing.Size(9999, 20);
            this.employeeSelectionTextBoxFinishResponsible2Id.MinimumSize = new System.Drawing.Size(20, 20);
            this.employeeSelectionTextBoxFinishResponsible2Id.Name = "employeeSelectionTextBoxFinishResponsible2Id";
            this.employeeSelectionTextBoxFinishResponsible2Id.ShowDeleteButton = true;
            this.employeeSelectionTextBoxFinishResponsible2Id.Size = new System.Drawing.Size(432, 20);
            this.employeeSelectionTextBoxFinishResponsible2Id.TabIndex = 1;
            this.employeeSelectionTextBoxFinishResponsible2Id.Value = null;
            // 
            // groupBoxName
            // 
            this.groupBoxName.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxName.Controls.Add(this.labelCompanyDivision);
            this.groupBoxName.Controls.Add(this.comboBoxCompanyDivision);
            this.groupBoxName.Controls.Add(this.labelPositionToken);
            this.groupBoxName.Controls.Add(this.textBoxPositionToken);
            this.groupBoxName.Controls.Add(this.labelUserToken);
            this.groupBoxName.Controls.Add(this.textBoxUserToken);
            this.groupBoxName.Controls.Add(this.textBoxLastname);
            this.groupBoxName.Controls.Add(this.labelFirstname);
            this.groupBoxName.Controls.Add(this.labelLastname);
            this.groupBoxName.Controls.Add(this.textBoxFirstName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 77);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(547, 97);
            this.groupBoxName.TabIndex = 1;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // labelCompanyDivision
            // 
            this.labelCompanyDivision.AutoSize = true;
            this.labelCompanyDivision.Location = new System.Drawing.Point(309, 74);
            this.labelCompanyDivision.Name = "labelCompanyDivision";
            this.labelCompanyDivision.Size = new System.Drawing.Size(31, 13);
            this.labelCompanyDivision.TabIndex = 8;
            this.labelCompanyDivision.Text = "U.B.:";
            this.labelCompanyDivision.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ultraToolTipManager1.SetUltraToolTip(this.labelCompanyDivision, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Unternehmensbereich", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default));
            this.labelCompanyDivision.Visible = false;
            // 
            // comboBoxCompanyDivision
            // 
            this.comboBoxCompanyDivision.FormattingEnabled = true;
            this.comboBoxCompanyDivision.Location = new System.Drawing.Point(346, 70);
            this.comboBoxCompanyDivision.Name = "comboBoxCompanyDivision";
            this.comboBoxCompanyDivision.Size = new System.Drawing.Size(193, 21);
            this.comboBoxCompanyDivision.TabIndex = 4;
            this.comboBoxCompanyDivision.Visible = false;
            // 
            // labelPositionToken
            // 
            this.labelPositionToken.AutoSize = true;
            this.labelPositionToken.Location = new System.Drawing.Point(166, 74);
            this.labelPositionToken.Name = "labelPositionToken";
            this.labelPositionToken.Size = new System.Drawing.Size(67, 13);
            this.labelPositionToken.TabIndex = 6;
            this.labelPositionToken.Text = "Stellenkürzel";
            this.labelPositionToken.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxPositionToken
            // 
            this.textBoxPositionToken.Location = new System.Drawing.Point(237, 71);
            this.textBoxPositionToken.MaxLength = 10;
            this.textBoxPositionToken.Name = "textBoxPositionToken";
            this.textBoxPositionToken.Size = new System.Drawing.Size(66, 20);
            this.textBoxPositionToken.TabIndex = 3;
            // 
            // labelUserToken
            // 
            this.labelUserToken.AutoSize = true;
            this.labelUserToken.Location = new System.Drawing.Point(5, 74);
            this.labelUserToken.Name = "labelUserToken";
            this.labelUserToken.Size = new System.Drawing.Size(84, 13);
            this.labelUserToken.TabIndex = 4;
            this.labelUserToken.Text = "Mitarbeiterkürzel";
            // 
            // textBoxUserToken
            // 
            this.textBoxUserToken.Location = new System.Drawing.Point(107, 71);
            this.textBoxUserToken.MaxLength = 10;
            this.textBoxUserToken.Name = "textBoxUserToken";
            this.textBoxUserToken.Size = new System.Drawing.Size(50, 20);
            this.textBoxUserToken.TabIndex = 2;
            // 
            // textBoxLastname
            // 
            this.textBoxLastname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLastname.Location = new System.Drawing.Point(107, 45);
            this.textBoxLastname.MaxLength = 50;
            this.textBoxLastname.Name = "textBoxLastname";
            this.textBoxLastname.Size = new System.Drawing.Size(432, 20);
            this.textBoxLastname.TabIndex = 1;
            // 
            // labelFirstname
            // 
            this.labelFirstname.AutoSize = true;
            this.labelFirstname.Location = new System.Drawing.Point(8, 19);
            this.labelFirstname.Name = "labelFirstname";
            this.labelFirstname.Size = new System.Drawing.Size(49, 13);
            this.labelFirstname.TabIndex = 2;
            this.labelFirstname.Text = "Vorname";
            // 
            // labelLastname
            // 
            this.labelLastname.AutoSize = true;
            this.labelLastname.Location = new System.Drawing.Point(6, 48);
            this.labelLastname.Name = "labelLastname";
            this.labelLastname.Size = new System.Drawing.Size(59, 13);
            this.labelLastname.TabIndex = 0;
            this.labelLastname.Text = "Nachname";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFirstName.Location = new System.Drawing.Point(107, 16);
            this.textBoxFirstName.MaxLength = 50;
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(432, 20);
            this.textBoxFirstName.TabIndex = 0;
            // 
            // groupBoxLogin
            // 
            this.groupBoxLogin.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxLogin.Controls.Add(this.buttonUpdateActiveDirectoryData);
            this.groupBoxLogin.Controls.Add(this.buttonRemoveActiveDirectoryMapping);
            this.groupBoxLogin.Controls.Add(this.buttonADCheck);
            this.groupBoxLogin.Controls.Add(this.pictureBoxNumberWarning);
            this.groupBoxLogin.Controls.Add(this.label5);
            this.groupBoxLogin.Controls.Add(this.labelPassword);
            this.groupBoxLogin.Controls.Add(this.textBoxNumber);
            this.groupBoxLogin.Controls.Add(this.textBoxPassword);
            this.groupBoxLogin.Controls.Add(this.labelUserName);
            this.groupBoxLogin.Controls.Add(this.textBoxUserName);
            this.groupBoxLogin.Location = new System.Drawing.Point(3, 6);
            this.groupBoxLogin.MinimumSize = new System.Drawing.Size(400, 70);
            this.groupBoxLogin.Name = "groupBoxLogin";
            this.groupBoxLogin.Size = new System.Drawing.Size(547, 70);
            this.groupBoxLogin.TabIndex = 0;
            this.groupBoxLogin.TabStop = false;
            this.groupBoxLogin.Text = "Zugangsdaten";
            // 
            // buttonUpdateActiveDirectoryData
            // 
            this.buttonUpdateActiveDirectoryData.Location = new System.Drawing.Point(455, 17);
            this.buttonUpdateActiveDirectoryData.Name = "buttonUpdateActiveDirectoryData";
            this.buttonUpdateActiveDirectoryData.Size = new System.Drawing.Size(24, 23);
            this.buttonUpdateActiveDirectoryData.TabIndex = 2;
            this.buttonUpdateActiveDirectoryData.UseVisualStyleBackColor = true;
            // 
            // buttonRemoveActiveDirectoryMapping
            // 
            this.buttonRemoveActiveDirectoryMapping.Location = new System.Drawing.Point(485, 17);
            this.buttonRemoveActiveDirectoryMapping.Name = "buttonRemoveActiveDirectoryMapping";
            this.buttonRemoveActiveDirectoryMapping.Size = new System.Drawing.Size(24, 23);
            this.buttonRemoveActiveDirectoryMapping.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonRemoveActiveDirectoryMapping, "Active Directory zuweisung entfernen");
            this.buttonRemoveActiveDirectoryMapping.UseVisualStyleBackColor = true;
            // 
            // buttonADCheck
            // 
            this.buttonADCheck.Location = new System.Drawing.Point(515, 17);
            this.buttonADCheck.Name = "buttonADCheck";
            this.buttonADCheck.Size = new System.Drawing.Size(24, 23);
            this.buttonADCheck.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonADCheck, "Active Directory Zuweisung überprüfen");
            this.buttonADCheck.UseVisualStyleBackColor = true;
            // 
            // pictureBoxNumberWarning
            // 
            this.pictureBoxNumberWarning.Location = new System.Drawing.Point(316, 47);
            this.pictureBoxNumberWarning.Name = "pictureBoxNumberWarning";
            this.pictureBoxNumberWarning.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxNumberWarning.TabIndex = 20;
            this.pictureBoxNumberWarning.TabStop = false;
            this.pictureBoxNumberWarning.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(267, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Nummer";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(7, 48);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(50, 13);
            this.labelPassword.TabIndex = 5;
            this.labelPassword.Text = "Passwort";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumber.Location = new System.Drawing.Point(338, 45);
            this.textBoxNumber.MaxLength = 12;
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(201, 20);
            this.textBoxNumber.TabIndex = 6;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword.Location = new System.Drawing.Point(107, 45);
            this.textBoxPassword.MaxLength = 50;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(154, 20);
            this.textBoxPassword.TabIndex = 5;
            this.textBoxPassword.Text = "********";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(7, 22);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(75, 13);
            this.labelUserName.TabIndex = 0;
            this.labelUserName.Text = "Benutzername";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUserName.Location = new System.Drawing.Point(107, 19);
            this.textBoxUserName.MaxLength = 50;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(342, 20);
            this.textBoxUserName.TabIndex = 0;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panelResourceReportProjectOnlyResponsible);
            this.ultraTabPageControl1.Controls.Add(this.groupBoxPersonelDataNotice);
            this.ultraTabPageControl1.Controls.Add(this.groupBoxCostPrice);
            this.ultraTabPageControl1.Controls.Add(this.groupBoxWorkTime);
            this.ultraTabPageControl1.Controls.Add(this.groupBoxPersonelData);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(551, 597);
            // 
            // panelResourceReportProjectOnlyResponsible
            // 
            this.panelResourceReportProjectOnlyResponsible.Controls.Add(this.radioButtonEmployeeTypeExternalEmployee);
            this.panelResourceReportProjectOnlyResponsible.Controls.Add(this.radioButtonEmployeeTypeSupportEmployee);
            this.panelResourceReportProjectOnlyResponsible.Controls.Add(this.radioButtonEmployeeTypeRegularEmployee);
            this.panelResourceReportProjectOnlyResponsible.Location = new System.Drawing.Point(5, 6);
            this.panelResourceReportProjectOnlyResponsible.Name = "panelResourceReportProjectOnlyResponsible";
            this.panelResourceReportProjectOnlyResponsible.Size = new System.Drawing.Size(543, 23);
            this.panelResourceReportProjectOnlyResponsible.TabIndex = 0;
            // 
            // radioButtonEmployeeTypeExternalEmployee
            // 
            this.radioButtonEmployeeTypeExternalEmployee.AutoSize = true;
            this.radioButtonEmployeeTypeExternalEmployee.Location = new System.Drawing.Point(170, 3);
            this.radioButtonEmployeeTypeExternalEmployee.Name = "radioButtonEmployeeTypeExternalEmployee";
            this.radioButtonEmployeeTypeExternalEmployee.Size = new System.Drawing.Size(116, 17);
            this.radioButtonEmployeeTypeExternalEmployee.TabIndex = 1;
            this.radioButtonEmployeeTypeExternalEmployee.TabStop = true;
            this.radioButtonEmployeeTypeExternalEmployee.Text = "Externer Mitarbeiter";
            this.radioButtonEmployeeTypeExternalEmployee.UseVisualStyleBackColor = true;
            // 
            // radioButtonEmployeeTypeSupportEmployee
            // 
            this.radioButtonEmployeeTypeSupportEmployee.AutoSize = true;
            this.radioButtonEmployeeTypeSupportEmployee.Location = new System.Drawing.Point(326, 3);
            this.radioButtonEmployeeTypeSupportEmployee.Name = "radioButtonEmployeeTypeSupportEmployee";
            this.radioButtonEmployeeTypeSupportEmployee.Size = new System.Drawing.Size(196, 17);
            this.radioButtonEmployeeTypeSupportEmployee.TabIndex = 2;
            this.radioButtonEmployeeTypeSupportEmployee.TabStop = true;
            this.radioButtonEmployeeTypeSupportEmployee.Text = "Prime Support Mitarbeiter (Lizenzfrei)";
            this.radioButtonEmployeeTypeSupportEmployee.UseVisualStyleBackColor = true;
            // 
            // radioButtonEmployeeTypeRegularEmployee
            // 
            this.radioButtonEmployeeTypeRegularEmployee.AutoSize = true;
            this.radioButtonEmployeeTypeRegularEmployee.Location = new System.Drawing.Point(13, 3);
            this.radioButtonEmployeeTypeRegularEmployee.Name = "radioButtonEmployeeTypeRegularEmployee";
            this.radioButtonEmployeeTypeRegularEmployee.Size = new System.Drawing.Size(131, 17);
            this.radioButtonEmployeeTypeRegularEmployee.TabIndex = 0;
            this.radioButtonEmployeeTypeRegularEmployee.TabStop = true;
            this.radioButtonEmployeeTypeRegularEmployee.Text = "Vollwertiger Mitarbeiter";
            this.radioButtonEmployeeTypeRegularEmployee.UseVisualStyleBackColor = true;
            // 
            // groupBoxPersonelDataNotice
            // 
            this.groupBoxPersonelDataNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPersonelDataNotice.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxPersonelDataNotice.Controls.Add(this.dateTimeEditorTimeRecordsStart);
            this.groupBoxPersonelDataNotice.Controls.Add(this.labelFirstTimeRecord);
            this.groupBoxPersonelDataNotice.Controls.Add(this.buttonAddWorkTimeSetting);
            this.groupBoxPersonelDataNotice.Controls.Add(this.elementHost2);
            this.groupBoxPersonelDataNotice.Location = new System.Drawing.Point(5, 194);
            this.groupBoxPersonelDataNotice.MinimumSize = new System.Drawing.Size(400, 70);
            this.groupBoxPersonelDataNotice.Name = "groupBoxPersonelDataNotice";
            this.groupBoxPersonelDataNotice.Size = new System.Drawing.Size(543, 182);
            this.groupBoxPersonelDataNotice.TabIndex = 3;
            this.groupBoxPersonelDataNotice.TabStop = false;
            this.groupBoxPersonelDataNotice.Text = "Arbeitszeit";
            // 
            // dateTimeEditorTimeRecordsStart
            // 
            this.dateTimeEditorTimeRecordsStart.Location = new System.Drawing.Point(113, 12);
            this.dateTimeEditorTimeRecordsStart.Name = "dateTimeEditorTimeRecordsStart";
            this.dateTimeEditorTimeRecordsStart.Size = new System.Drawing.Size(92, 21);
            this.dateTimeEditorTimeRecordsStart.TabIndex = 1;
            // 
            // labelFirstTimeRecord
            // 
            this.labelFirstTimeRecord.AutoSize = true;
            this.labelFirstTimeRecord.Location = new System.Drawing.Point(10, 17);
            this.labelFirstTimeRecord.Name = "labelFirstTimeRecord";
            this.labelFirstTimeRecord.Size = new System.Drawing.Size(97, 13);
            this.labelFirstTimeRecord.TabIndex = 0;
            this.labelFirstTimeRecord.Text = "Soll-Buchungen ab";
            // 
            // buttonAddWorkTimeSetting
            // 
            this.buttonAddWorkTimeSetting.Location = new System.Drawing.Point(512, 12);
            this.buttonAddWorkTimeSetting.Name = "buttonAddWorkTimeSetting";
            this.buttonAddWorkTimeSetting.Size = new System.Drawing.Size(25, 23);
            this.buttonAddWorkTimeSetting.TabIndex = 2;
            this.buttonAddWorkTimeSetting.Text = "+";
            this.buttonAddWorkTimeSetting.UseVisualStyleBackColor = true;
            // 
            // elementHost2
            // 
            this.elementHost2.BackColorTransparent = true;
            this.elementHost2.Location = new System.Drawing.Point(6, 39);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(531, 137);
            this.elementHost2.TabIndex = 3;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.employeeWorkTimeSettingsGrid;
            // 
            // groupBoxCostPrice
            // 
            this.groupBoxCostPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCostPrice.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxCostPrice.Controls.Add(this.buttonAddContractSetting);
            this.groupBoxCostPrice.Controls.Add(this.elementHost3);
            this.groupBoxCostPrice.Location = new System.Drawing.Point(5, 389);
            this.groupBoxCostPrice.MinimumSize = new System.Drawing.Size(400, 70);
            this.groupBoxCostPrice.Name = "groupBoxCostPrice";
            this.groupBoxCostPrice.Size = new System.Drawing.Size(543, 198);
            this.groupBoxCostPrice.TabIndex = 4;
            this.groupBoxCostPrice.TabStop = false;
            this.groupBoxCostPrice.Text = "Kosten && Preise";
            // 
            // buttonAddContractSetting
            // 
            this.buttonAddContractSetting.Location = new System.Drawing.Point(512, 10);
            this.buttonAddContractSetting.Name = "buttonAddContractSetting";
            this.buttonAddContractSetting.Size = new System.Drawing.Size(25, 23);
            this.buttonAddContractSetting.TabIndex = 0;
            this.buttonAddContractSetting.Text = "+";
            this.buttonAddContractSetting.UseVisualStyleBackColor = true;
            // 
            // elementHost3
            // 
            this.elementHost3.BackColorTransparent = true;
            this.elementHost3.Location = new System.Drawing.Point(7, 37);
            this.elementHost3.Name = "elementHost3";
            this.elementHost3.Size = new System.Drawing.Size(530, 155);
            this.elementHost3.TabIndex = 1;
            this.elementHost3.Text = "elementHost3";
            this.elementHost3.Child = this.employeeContractSettingsGrid;
            // 
            // groupBoxWorkTime
            // 
            this.groupBoxWorkTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxWorkTime.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxWorkTime.Controls.Add(this.ultraDateTimeEditorVacationStart);
            this.groupBoxWorkTime.Controls.Add(this.buttonAddHolidaySetting);
            this.groupBoxWorkTime.Controls.Add(this.elementHost1);
            this.groupBoxWorkTime.Controls.Add(this.label8);
            this.groupBoxWorkTime.Location = new System.Drawing.Point(5, 35);
            this.groupBoxWorkTime.Name = "groupBoxWorkTime";
            this.groupBoxWorkTime.Size = new System.Drawing.Size(269, 149);
            this.groupBoxWorkTime.TabIndex = 1;
            this.groupBoxWorkTime.TabStop = false;
            this.groupBoxWorkTime.Text = "Urlaub";
            // 
            // ultraDateTimeEditorVacationStart
            // 
            this.ultraDateTimeEditorVacationStart.Location = new System.Drawing.Point(135, 13);
            this.ultraDateTimeEditorVacationStart.Name = "ultraDateTimeEditorVacationStart";
            this.ultraDateTimeEditorVacationStart.Size = new System.Drawing.Size(95, 21);
            this.ultraDateTimeEditorVacationStart.TabIndex = 1;
            // 
            // buttonAddHolidaySetting
            // 
            this.buttonAddHolidaySetting.Location = new System.Drawing.Point(234, 12);
            this.buttonAddHolidaySetting.Name = "buttonAddHolidaySetting";
            this.buttonAddHolidaySetting.Size = new System.Drawing.Size(29, 23);
            this.buttonAddHolidaySetting.TabIndex = 2;
            this.buttonAddHolidaySetting.Text = "+";
            this.buttonAddHolidaySetting.UseVisualStyleBackColor = true;
            // 
            // elementHost1
            // 
            this.elementHost1.BackColorTransparent = true;
            this.elementHost1.Location = new System.Drawing.Point(11, 39);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(252, 101);
            this.elementHost1.TabIndex = 3;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.employeeHolidaySettingsGrid;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Urlaubsplanung ab";
            // 
            // groupBoxPersonelData
            // 
            this.groupBoxPersonelData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPersonelData.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxPersonelData.Controls.Add(this.labelfreeField5);
            this.groupBoxPersonelData.Controls.Add(this.textBoxFreeField5);
            this.groupBoxPersonelData.Controls.Add(this.labelfreeField4);
            this.groupBoxPersonelData.Controls.Add(this.textBoxFreeField4);
            this.groupBoxPersonelData.Controls.Add(this.labelfreeField3);
            this.groupBoxPersonelData.Controls.Add(this.textBoxFreeField3);
            this.groupBoxPersonelData.Controls.Add(this.labelfreeField2);
            this.groupBoxPersonelData.Controls.Add(this.textBoxFreeField2);
            this.groupBoxPersonelData.Controls.Add(this.labelfreeField1);
            this.groupBoxPersonelData.Controls.Add(this.textBoxFreeField1);
            this.groupBoxPersonelData.Location = new System.Drawing.Point(280, 35);
            this.groupBoxPersonelData.Name = "groupBoxPersonelData";
            this.groupBoxPersonelData.Size = new System.Drawing.Size(261, 149);
            this.groupBoxPersonelData.TabIndex = 2;
            this.groupBoxPersonelData.TabStop = false;
            this.groupBoxPersonelData.Text = "Zusatzdaten";
            // 
            // labelfreeField5
            // 
            this.labelfreeField5.AutoSize = true;
            this.labelfreeField5.Location = new System.Drawing.Point(8, 120);
            this.labelfreeField5.Name = "labelfreeField5";
            this.labelfreeField5.Size = new System.Drawing.Size(75, 13);
            this.labelfreeField5.TabIndex = 8;
            this.labelfreeField5.Text = "Krankenkasse";
            // 
            // textBoxFreeField5
            // 
            this.textBoxFreeField5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFreeField5.Location = new System.Drawing.Point(130, 117);
            this.textBoxFreeField5.MaxLength = 50;
            this.textBoxFreeField5.Name = "textBoxFreeField5";
            this.textBoxFreeField5.Size = new System.Drawing.Size(119, 20);
            this.textBoxFreeField5.TabIndex = 9;
            // 
            // labelfreeField4
            // 
            this.labelfreeField4.AutoSize = true;
            this.labelfreeField4.Location = new System.Drawing.Point(8, 94);
            this.labelfreeField4.Name = "labelfreeField4";
            this.labelfreeField4.Size = new System.Drawing.Size(75, 13);
            this.labelfreeField4.TabIndex = 6;
            this.labelfreeField4.Text = "Krankenkasse";
            // 
            // textBoxFreeField4
            // 
            this.textBoxFreeField4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFreeField4.Location = new System.Drawing.Point(130, 91);
            this.textBoxFreeField4.MaxLength = 50;
            this.textBoxFreeField4.Name = "textBoxFreeField4";
            this.textBoxFreeField4.Size = new System.Drawing.Size(119, 20);
            this.textBoxFreeField4.TabIndex = 7;
            // 
            // labelfreeField3
            // 
            this.labelfreeField3.AutoSize = true;
            this.labelfreeField3.Location = new System.Drawing.Point(8, 68);
            this.labelfreeField3.Name = "labelfreeField3";
            this.labelfreeField3.Size = new System.Drawing.Size(75, 13);
            this.labelfreeField3.TabIndex = 4;
            this.labelfreeField3.Text = "Krankenkasse";
            // 
            // textBoxFreeField3
            // 
            this.textBoxFreeField3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFreeField3.Location = new System.Drawing.Point(130, 65);
            this.textBoxFreeField3.MaxLength = 50;
            this.textBoxFreeField3.Name = "textBoxFreeField3";
            this.textBoxFreeField3.Size = new System.Drawing.Size(119, 20);
            this.textBoxFreeField3.TabIndex = 5;
            // 
            // labelfreeField2
            // 
            this.labelfreeField2.AutoSize = true;
            this.labelfreeField2.Location = new System.Drawing.Point(8, 42);
            this.labelfreeField2.Name = "labelfreeField2";
            this.labelfreeField2.Size = new System.Drawing.Size(111, 13);
            this.labelfreeField2.TabIndex = 2;
            this.labelfreeField2.Text = "Versicherungsnummer";
            // 
            // textBoxFreeField2
            // 
            this.textBoxFreeField2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFreeField2.Location = new System.Drawing.Point(130, 39);
            this.textBoxFreeField2.MaxLength = 50;
            this.textBoxFreeField2.Name = "textBoxFreeField2";
            this.textBoxFreeField2.Size = new System.Drawing.Size(119, 20);
            this.textBoxFreeField2.TabIndex = 3;
            // 
            // labelfreeField1
            // 
            this.labelfreeField1.AutoSize = true;
            this.labelfreeField1.Location = new System.Drawing.Point(8, 16);
            this.labelfreeField1.Name = "labelfreeField1";
            this.labelfreeField1.Size = new System.Drawing.Size(85, 13);
            this.labelfreeField1.TabIndex = 0;
            this.labelfreeField1.Text = "Personalnummer";
            // 
            // textBoxFreeField1
            // 
            this.textBoxFreeField1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFreeField1.Location = new System.Drawing.Point(130, 13);
            this.textBoxFreeField1.MaxLength = 50;
            this.textBoxFreeField1.Name = "textBoxFreeField1";
            this.textBoxFreeField1.Size = new System.Drawing.Size(119, 20);
            this.textBoxFreeField1.TabIndex = 1;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.checkBoxTimeRecordsDisable);
            this.ultraTabPageControl2.Controls.Add(this.groupBoxWebPriviledges);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(551, 597);
            // 
            // checkBoxTimeRecordsDisable
            // 
            this.checkBoxTimeRecordsDisable.AutoSize = true;
            this.checkBoxTimeRecordsDisable.Location = new System.Drawing.Point(25, 15);
            this.checkBoxTimeRecordsDisable.Name = "checkBoxTimeRecordsDisable";
            this.checkBoxTimeRecordsDisable.Size = new System.Drawing.Size(261, 17);
            this.checkBoxTimeRecordsDisable.TabIndex = 1;
            this.checkBoxTimeRecordsDisable.Text = "Der Mitarbeiter darf das PRIME - Web verwenden";
            this.checkBoxTimeRecordsDisable.UseVisualStyleBackColor = true;
            // 
            // groupBoxWebPriviledges
            // 
            this.groupBoxWebPriviledges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxWebPriviledges.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxWebPriviledges.Controls.Add(this.checkBoxAutoFinishDays);
            this.groupBoxWebPriviledges.Controls.Add(this.ultraTabControl1);
            this.groupBoxWebPriviledges.Controls.Add(this.checkBoxWebCanSeeIsService);
            this.groupBoxWebPriviledges.Controls.Add(this.checkBoxWebCanEditIsService);
            this.groupBoxWebPriviledges.Controls.Add(this.checkBoxTimeRecordsMissingNotification);
            this.groupBoxWebPriviledges.Controls.Add(this.checkBoxTimeRecordsViewCustomers);
            this.groupBoxWebPriviledges.Location = new System.Drawing.Point(12, 16);
            this.groupBoxWebPriviledges.Name = "groupBoxWebPriviledges";
            this.groupBoxWebPriviledges.Size = new System.Drawing.Size(530, 574);
            this.groupBoxWebPriviledges.TabIndex = 0;
            this.groupBoxWebPriviledges.TabStop = false;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.ultraTabControl1.ImageList = this.imageList1;
            this.ultraTabControl1.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraTabControl1.Location = new System.Drawing.Point(11, 142);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.ultraTabControl1.Size = new System.Drawing.Size(511, 376);
            this.ultraTabControl1.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControl1.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControl1.TabIndex = 0;
            this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
            this.ultraTabControl1.TabPadding = new System.Drawing.Size(0, 0);
            this.ultraTabControl1.TabPageMargins.Bottom = 0;
            this.ultraTabControl1.TabPageMargins.Left = 0;
            this.ultraTabControl1.TabPageMargins.Right = 0;
            this.ultraTabControl1.TabPageMargins.Top = 0;
            ultraTabTimeRecordsFixedBranch.TabPage = this.ultraTabPageControl7;
            ultraTabTimeRecordsFixedBranch.Text = "Rechte";
            ultraTabTimeRecordsFixedActivity.TabPage = this.ultraTabPageControl8;
            ultraTabTimeRecordsFixedActivity.Text = "Funktionen";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTabTimeRecordsFixedBranch,
            ultraTabTimeRecordsFixedActivity});
            this.ultraTabControl1.TabSize = new System.Drawing.Size(1, 18);
            this.ultraTabControl1.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.ultraTabControl1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(507, 352);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "deckungsbeitrag.ico");
            // 
            // checkBoxWebCanSeeIsService
            // 
            this.checkBoxWebCanSeeIsService.AutoSize = true;
            this.checkBoxWebCanSeeIsService.Location = new System.Drawing.Point(13, 70);
            this.checkBoxWebCanSeeIsService.Name = "checkBoxWebCanSeeIsService";
            this.checkBoxWebCanSeeIsService.Size = new System.Drawing.Size(156, 17);
            this.checkBoxWebCanSeeIsService.TabIndex = 4;
            this.checkBoxWebCanSeeIsService.Text = "Abrechenbar sehen (MAbr.)";
            this.checkBoxWebCanSeeIsService.UseVisualStyleBackColor = true;
            // 
            // checkBoxWebCanEditIsService
            // 
            this.checkBoxWebCanEditIsService.AutoSize = true;
            this.checkBoxWebCanEditIsService.Location = new System.Drawing.Point(37, 93);
            this.checkBoxWebCanEditIsService.Name = "checkBoxWebCanEditIsService";
            this.checkBoxWebCanEditIsService.Size = new System.Drawing.Size(169, 17);
            this.checkBoxWebCanEditIsService.TabIndex = 5;
            this.checkBoxWebCanEditIsService.Text = "Abrechenbar angeben (MAbr.)";
            this.checkBoxWebCanEditIsService.UseVisualStyleBackColor = true;
            // 
            // checkBoxTimeRecordsMissingNotification
            // 
            this.checkBoxTimeRecordsMissingNotification.AutoSize = true;
            this.checkBoxTimeRecordsMissingNotification.Location = new System.Drawing.Point(13, 47);
            this.checkBoxTimeRecordsMissingNotification.Name = "checkBoxTimeRecordsMissingNotification";
            this.checkBoxTimeRecordsMissingNotification.Size = new System.Drawing.Size(269, 17);
            this.checkBoxTimeRecordsMissingNotification.TabIndex = 3;
            this.checkBoxTimeRecordsMissingNotification.Text = "eMail Benachrichtigung bei fehlenden Zeiteinträgen";
            this.checkBoxTimeRecordsMissingNotification.UseVisualStyleBackColor = true;
            // 
            // checkBoxTimeRecordsViewCustomers
            // 
            this.checkBoxTimeRecordsViewCustomers.AutoSize = true;
            this.checkBoxTimeRecordsViewCustomers.Location = new System.Drawing.Point(13, 25);
            this.checkBoxTimeRecordsViewCustomers.Name = "checkBoxTimeRecordsViewCustomers";
            this.checkBoxTimeRecordsViewCustomers.Size = new System.Drawing.Size(109, 17);
            this.checkBoxTimeRecordsViewCustomers.TabIndex = 2;
            this.checkBoxTimeRecordsViewCustomers.Text = "Kunden anzeigen";
            this.checkBoxTimeRecordsViewCustomers.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.employeePrivilegesControl1);
            this.ultraTabPageControl3.Controls.Add(this.groupBoxPrivilegeTemplates);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(551, 597);
            // 
            // employeePrivilegesControl1
            // 
            this.employeePrivilegesControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.employeePrivilegesControl1.Location = new System.Drawing.Point(3, 88);
            this.employeePrivilegesControl1.Name = "employeePrivilegesControl1";
            this.employeePrivilegesControl1.Size = new System.Drawing.Size(539, 506);
            this.employeePrivilegesControl1.TabIndex = 1;
            this.employeePrivilegesControl1.UseThemedClientArea = true;
            // 
            // groupBoxPrivilegeTemplates
            // 
            this.groupBoxPrivilegeTemplates.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxPrivilegeTemplates.Controls.Add(this.linkLabelTemplateSave);
            this.groupBoxPrivilegeTemplates.Controls.Add(this.linkLabelTemplateImport);
            this.groupBoxPrivilegeTemplates.Location = new System.Drawing.Point(3, 6);
            this.groupBoxPrivilegeTemplates.Name = "groupBoxPrivilegeTemplates";
            this.groupBoxPrivilegeTemplates.Size = new System.Drawing.Size(539, 76);
            this.groupBoxPrivilegeTemplates.TabIndex = 0;
            this.groupBoxPrivilegeTemplates.TabStop = false;
            this.groupBoxPrivilegeTemplates.Text = "Vorlagen";
            // 
            // linkLabelTemplateSave
            // 
            this.linkLabelTemplateSave.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkLabelTemplateSave.DisabledLinkColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.linkLabelTemplateSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelTemplateSave.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelTemplateSave.LinkColor = System.Drawing.SystemColors.WindowText;
            this.linkLabelTemplateSave.Location = new System.Drawing.Point(24, 48);
            this.linkLabelTemplateSave.Name = "linkLabelTemplateSave";
            this.linkLabelTemplateSave.Size = new System.Drawing.Size(211, 23);
            this.linkLabelTemplateSave.TabIndex = 3;
            this.linkLabelTemplateSave.TabStop = true;
            this.linkLabelTemplateSave.Text = "        Rechte als Vorlage speichern";
            this.linkLabelTemplateSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelTemplateSave.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            // 
            // linkLabelTemplateImport
            // 
            this.linkLabelTemplateImport.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkLabelTemplateImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelTemplateImport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelTemplateImport.LinkColor = System.Drawing.SystemColors.WindowText;
            this.linkLabelTemplateImport.Location = new System.Drawing.Point(24, 22);
            this.linkLabelTemplateImport.Name = "linkLabelTemplateImport";
            this.linkLabelTemplateImport.Size = new System.Drawing.Size(211, 23);
            this.linkLabelTemplateImport.TabIndex = 2;
            this.linkLabelTemplateImport.TabStop = true;
            this.linkLabelTemplateImport.Text = "        Rechte aus Vorlage importieren";
            this.linkLabelTemplateImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelTemplateImport.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.label12);
            this.ultraTabPageControl5.Controls.Add(this.label7);
            this.ultraTabPageControl5.Controls.Add(this.listViewRegulationEmployees);
            this.ultraTabPageControl5.Controls.Add(this.label6);
            this.ultraTabPageControl5.Controls.Add(this.listViewCheckEmployees);
            this.ultraTabPageControl5.Controls.Add(this.label11);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxEditSettings);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxEditEmployeeSettings);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxRegulateTravelcosts);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxAcceptTravelcosts);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxCreateTravelcosts);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(551, 597);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(20, 180);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Zuständige";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(35, 326);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(149, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Reisekosten ausgleichen";
            // 
            // listViewRegulationEmployees
            // 
            this.listViewRegulationEmployees.Location = new System.Drawing.Point(38, 345);
            this.listViewRegulationEmployees.Name = "listViewRegulationEmployees";
            this.listViewRegulationEmployees.Size = new System.Drawing.Size(262, 97);
            this.listViewRegulationEmployees.TabIndex = 14;
            this.listViewRegulationEmployees.UseCompatibleStateImageBehavior = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(35, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Reisekosten bewilligen";
            // 
            // listViewCheckEmployees
            // 
            this.listViewCheckEmployees.Location = new System.Drawing.Point(38, 218);
            this.listViewCheckEmployees.Name = "listViewCheckEmployees";
            this.listViewCheckEmployees.Size = new System.Drawing.Size(263, 97);
            this.listViewCheckEmployees.TabIndex = 12;
            this.listViewCheckEmployees.UseCompatibleStateImageBehavior = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(20, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Rechte";
            // 
            // checkBoxEditSettings
            // 
            this.checkBoxEditSettings.AutoSize = true;
            this.checkBoxEditSettings.Location = new System.Drawing.Point(38, 139);
            this.checkBoxEditSettings.Name = "checkBoxEditSettings";
            this.checkBoxEditSettings.Size = new System.Drawing.Size(200, 17);
            this.checkBoxEditSettings.TabIndex = 10;
            this.checkBoxEditSettings.Text = "Reisekosteneinstellungen bearbeiten";
            this.checkBoxEditSettings.UseVisualStyleBackColor = true;
            // 
            // checkBoxEditEmployeeSettings
            // 
            this.checkBoxEditEmployeeSettings.AutoSize = true;
            this.checkBoxEditEmployeeSettings.Location = new System.Drawing.Point(38, 116);
            this.checkBoxEditEmployeeSettings.Name = "checkBoxEditEmployeeSettings";
            this.checkBoxEditEmployeeSettings.Size = new System.Drawing.Size(209, 17);
            this.checkBoxEditEmployeeSettings.TabIndex = 9;
            this.checkBoxEditEmployeeSettings.Text = "Einstellungen für Mitarbeiter bearbeiten";
            this.checkBoxEditEmployeeSettings.UseVisualStyleBackColor = true;
            // 
            // checkBoxRegulateTravelcosts
            // 
            this.checkBoxRegulateTravelcosts.AutoSize = true;
            this.checkBoxRegulateTravelcosts.Location = new System.Drawing.Point(38, 93);
            this.checkBoxRegulateTravelcosts.Name = "checkBoxRegulateTravelcosts";
            this.checkBoxRegulateTravelcosts.Size = new System.Drawing.Size(145, 17);
            this.checkBoxRegulateTravelcosts.TabIndex = 8;
            this.checkBoxRegulateTravelcosts.Text = "Reisekosten ausgleichen";
            this.checkBoxRegulateTravelcosts.UseVisualStyleBackColor = true;
            // 
            // checkBoxAcceptTravelcosts
            // 
            this.checkBoxAcceptTravelcosts.AutoSize = true;
            this.checkBoxAcceptTravelcosts.Location = new System.Drawing.Point(38, 70);
            this.checkBoxAcceptTravelcosts.Name = "checkBoxAcceptTravelcosts";
            this.checkBoxAcceptTravelcosts.Size = new System.Drawing.Size(134, 17);
            this.checkBoxAcceptTravelcosts.TabIndex = 7;
            this.checkBoxAcceptTravelcosts.Text = "Reisekosten bewilligen";
            this.checkBoxAcceptTravelcosts.UseVisualStyleBackColor = true;
            // 
            // checkBoxCreateTravelcosts
            // 
            this.checkBoxCreateTravelcosts.AutoSize = true;
            this.checkBoxCreateTravelcosts.Location = new System.Drawing.Point(38, 47);
            this.checkBoxCreateTravelcosts.Name = "checkBoxCreateTravelcosts";
            this.checkBoxCreateTravelcosts.Size = new System.Drawing.Size(128, 17);
            this.checkBoxCreateTravelcosts.TabIndex = 6;
            this.checkBoxCreateTravelcosts.Text = "Reisekosten erfassen";
            this.checkBoxCreateTravelcosts.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraNumericEditorBlueAntId);
            this.ultraTabPageControl4.Controls.Add(this.labelBlueAnt);
            this.ultraTabPageControl4.Controls.Add(this.ultraNumericEditorRedMineId);
            this.ultraTabPageControl4.Controls.Add(this.labelRedMineId);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(551, 597);
            // 
            // ultraNumericEditorBlueAntId
            // 
            this.ultraNumericEditorBlueAntId.FormatString = "0";
            this.ultraNumericEditorBlueAntId.Location = new System.Drawing.Point(87, 43);
            this.ultraNumericEditorBlueAntId.MaskInput = "nnnnnnnnnnn";
            this.ultraNumericEditorBlueAntId.MaxValue = 999999999999L;
            this.ultraNumericEditorBlueAntId.MinValue = -999999999999L;
            this.ultraNumericEditorBlueAntId.Name = "ultraNumericEditorBlueAntId";
            this.ultraNumericEditorBlueAntId.Nullable = true;
            this.ultraNumericEditorBlueAntId.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorBlueAntId.PromptChar = ' ';
            this.ultraNumericEditorBlueAntId.Size = new System.Drawing.Size(140, 21);
            this.ultraNumericEditorBlueAntId.TabIndex = 3;
            this.ultraNumericEditorBlueAntId.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // labelBlueAnt
            // 
            this.labelBlueAnt.Location = new System.Drawing.Point(14, 47);
            this.labelBlueAnt.Name = "labelBlueAnt";
            this.labelBlueAnt.Size = new System.Drawing.Size(64, 17);
            this.labelBlueAnt.TabIndex = 2;
            this.labelBlueAnt.Text = "BlueAnt Id";
            this.labelBlueAnt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ultraNumericEditorRedMineId
            // 
            this.ultraNumericEditorRedMineId.FormatString = "0";
            this.ultraNumericEditorRedMineId.Location = new System.Drawing.Point(87, 16);
            this.ultraNumericEditorRedMineId.MaskInput = "nnnnnnn";
            this.ultraNumericEditorRedMineId.MaxValue = 9999999;
            this.ultraNumericEditorRedMineId.MinValue = 0;
            this.ultraNumericEditorRedMineId.Name = "ultraNumericEditorRedMineId";
            this.ultraNumericEditorRedMineId.Nullable = true;
            this.ultraNumericEditorRedMineId.PromptChar = ' ';
            this.ultraNumericEditorRedMineId.Size = new System.Drawing.Size(140, 21);
            this.ultraNumericEditorRedMineId.TabIndex = 1;
            this.ultraNumericEditorRedMineId.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // labelRedMineId
            // 
            this.labelRedMineId.Location = new System.Drawing.Point(14, 20);
            this.labelRedMineId.Name = "labelRedMineId";
            this.labelRedMineId.Size = new System.Drawing.Size(64, 17);
            this.labelRedMineId.TabIndex = 0;
            this.labelRedMineId.Text = "RedMine Id";
            this.labelRedMineId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.labelMaterialNumber);
            this.ultraTabPageControl6.Controls.Add(this.textBoxMaterialNumber);
            this.ultraTabPageControl6.Controls.Add(this.ultraTabControlWebSettings);
            this.ultraTabPageControl6.Controls.Add(this.comboBox4);
            this.ultraTabPageControl6.Controls.Add(this.comboBox3);
            this.ultraTabPageControl6.Controls.Add(this.comboBox2);
            this.ultraTabPageControl6.Controls.Add(this.label1);
            this.ultraTabPageControl6.Controls.Add(this.comboBox1);
            this.ultraTabPageControl6.Controls.Add(this.labelTimeRecordsFixedBranch);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxTimeRecordsFixed);
            this.ultraTabPageControl6.Controls.Add(this.comboBoxTimeRecordsFixedActivity);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxTimeRecordsFixedActivity);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(551, 597);
            // 
            // labelMaterialNumber
            // 
            this.labelMaterialNumber.AutoSize = true;
            this.labelMaterialNumber.Location = new System.Drawing.Point(36, 354);
            this.labelMaterialNumber.Name = "labelMaterialNumber";
            this.labelMaterialNumber.Size = new System.Drawing.Size(81, 13);
            this.labelMaterialNumber.TabIndex = 43908;
            this.labelMaterialNumber.Text = "Materialnummer";
            // 
            // textBoxMaterialNumber
            // 
            this.textBoxMaterialNumber.Location = new System.Drawing.Point(36, 376);
            this.textBoxMaterialNumber.MaxLength = 50;
            this.textBoxMaterialNumber.Name = "textBoxMaterialNumber";
            this.textBoxMaterialNumber.Size = new System.Drawing.Size(313, 20);
            this.textBoxMaterialNumber.TabIndex = 43907;
            // 
            // ultraTabControlWebSettings
            // 
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl20);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl21);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl22);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl23);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl25);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl26);
            this.ultraTabControlWebSettings.ImageList = this.imageList1;
            this.ultraTabControlWebSettings.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraTabControlWebSettings.Location = new System.Drawing.Point(39, 21);
            this.ultraTabControlWebSettings.Name = "ultraTabControlWebSettings";
            this.ultraTabControlWebSettings.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControlWebSettings.Size = new System.Drawing.Size(346, 173);
            this.ultraTabControlWebSettings.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControlWebSettings.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControlWebSettings.TabIndex = 43906;
            this.ultraTabControlWebSettings.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
            this.ultraTabControlWebSettings.TabPadding = new System.Drawing.Size(0, 0);
            this.ultraTabControlWebSettings.TabPageMargins.Bottom = 0;
            this.ultraTabControlWebSettings.TabPageMargins.Left = 0;
            this.ultraTabControlWebSettings.TabPageMargins.Right = 0;
            this.ultraTabControlWebSettings.TabPageMargins.Top = 0;
            ultraTabPageWebGeneral.TabPage = this.ultraTabPageControl20;
            ultraTabPageWebGeneral.Text = "Allgemein";
            ultraTabPageSpecific.TabPage = this.ultraTabPageControl21;
            ultraTabPageSpecific.Text = "Buchungen";
            ultraTabTimeRecordsFixedActivity2.TabPage = this.ultraTabPageControl22;
            ultraTabTimeRecordsFixedActivity2.Text = "Timer";
            ultraTabPageSelection.TabPage = this.ultraTabPageControl23;
            ultraTabPageSelection.Text = "Selektion";
            ultraTabTimeRecordsFixedActivity1.Key = "comeleave";
            ultraTabTimeRecordsFixedActivity1.TabPage = this.ultraTabPageControl25;
            ultraTabTimeRecordsFixedActivity1.Text = "Anwesenheit";
            ultraTabPageWarning.TabPage = this.ultraTabPageControl26;
            ultraTabPageWarning.Text = "Bestätigungen und Hinweise";
            this.ultraTabControlWebSettings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTabPageWebGeneral,
            ultraTabPageSpecific,
            ultraTabTimeRecordsFixedActivity2,
            ultraTabPageSelection,
            ultraTabTimeRecordsFixedActivity1,
            ultraTabPageWarning});
            this.ultraTabControlWebSettings.TabSize = new System.Drawing.Size(1, 18);
            this.ultraTabControlWebSettings.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.ultraTabControlWebSettings.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControlWebSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(342, 149);
            // 
            // comboBox4
            // 
            this.comboBox4.Enabled = false;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(104, 307);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(78, 21);
            this.comboBox4.TabIndex = 43899;
            this.comboBox4.Text = "TODO";
            this.comboBox4.Visible = false;
            // 
            // comboBox3
            // 
            this.comboBox3.Enabled = false;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(104, 280);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(78, 21);
            this.comboBox3.TabIndex = 43898;
            this.comboBox3.Text = "TODO";
            this.comboBox3.Visible = false;
            // 
            // comboBox2
            // 
            this.comboBox2.Enabled = false;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(242, 307);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(78, 21);
            this.comboBox2.TabIndex = 43897;
            this.comboBox2.Text = "TODO";
            this.comboBox2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(185, 315);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 43896;
            this.label1.Text = "Abteilung";
            this.label1.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(262, 260);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(78, 21);
            this.comboBox1.TabIndex = 43895;
            this.comboBox1.Text = "TODO";
            this.comboBox1.Visible = false;
            // 
            // labelTimeRecordsFixedBranch
            // 
            this.labelTimeRecordsFixedBranch.AutoSize = true;
            this.labelTimeRecordsFixedBranch.Enabled = false;
            this.labelTimeRecordsFixedBranch.Location = new System.Drawing.Point(185, 280);
            this.labelTimeRecordsFixedBranch.Name = "labelTimeRecordsFixedBranch";
            this.labelTimeRecordsFixedBranch.Size = new System.Drawing.Size(33, 13);
            this.labelTimeRecordsFixedBranch.TabIndex = 43894;
            this.labelTimeRecordsFixedBranch.Text = "Filiale";
            this.labelTimeRecordsFixedBranch.Visible = false;
            // 
            // checkBoxTimeRecordsFixed
            // 
            this.checkBoxTimeRecordsFixed.AutoSize = true;
            this.checkBoxTimeRecordsFixed.Enabled = false;
            this.checkBoxTimeRecordsFixed.Location = new System.Drawing.Point(115, 260);
            this.checkBoxTimeRecordsFixed.Name = "checkBoxTimeRecordsFixed";
            this.checkBoxTimeRecordsFixed.Size = new System.Drawing.Size(141, 17);
            this.checkBoxTimeRecordsFixed.TabIndex = 43893;
            this.checkBoxTimeRecordsFixed.Text = "Festen Eintrag zuweisen";
            this.checkBoxTimeRecordsFixed.UseVisualStyleBackColor = true;
            this.checkBoxTimeRecordsFixed.Visible = false;
            // 
            // comboBoxTimeRecordsFixedActivity
            // 
            this.comboBoxTimeRecordsFixedActivity.Enabled = false;
            this.comboBoxTimeRecordsFixedActivity.FormattingEnabled = true;
            this.comboBoxTimeRecordsFixedActivity.Location = new System.Drawing.Point(262, 214);
            this.comboBoxTimeRecordsFixedActivity.Name = "comboBoxTimeRecordsFixedActivity";
            this.comboBoxTimeRecordsFixedActivity.Size = new System.Drawing.Size(78, 21);
            this.comboBoxTimeRecordsFixedActivity.TabIndex = 43892;
            this.comboBoxTimeRecordsFixedActivity.Text = "TODO";
            this.comboBoxTimeRecordsFixedActivity.Visible = false;
            // 
            // checkBoxTimeRecordsFixedActivity
            // 
            this.checkBoxTimeRecordsFixedActivity.AutoSize = true;
            this.checkBoxTimeRecordsFixedActivity.Enabled = false;
            this.checkBoxTimeRecordsFixedActivity.Location = new System.Drawing.Point(113, 214);
            this.checkBoxTimeRecordsFixedActivity.Name = "checkBoxTimeRecordsFixedActivity";
            this.checkBoxTimeRecordsFixedActivity.Size = new System.Drawing.Size(143, 17);
            this.checkBoxTimeRecordsFixedActivity.TabIndex = 43891;
            this.checkBoxTimeRecordsFixedActivity.Text = "Feste Tätigkeit zuweisen";
            this.checkBoxTimeRecordsFixedActivity.UseVisualStyleBackColor = true;
            this.checkBoxTimeRecordsFixedActivity.Visible = false;
            // 
            // ultraTabControl
            // 
            this.ultraTabControl.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControlGeneral);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl.Size = new System.Drawing.Size(555, 623);
            this.ultraTabControl.TabIndex = 0;
            ultraTabPageGeneral.Key = "General";
            ultraTabPageGeneral.TabPage = this.ultraTabPageControlGeneral;
            ultraTabPageGeneral.Text = "Allgemein";
            ultraTabPageAccounting.Key = "Accounting";
            ultraTabPageAccounting.TabPage = this.ultraTabPageControl1;
            ultraTabPageAccounting.Text = "Personalwesen";
            ultraTabPageTimeRecords.Key = "TimeRecords";
            ultraTabPageTimeRecords.TabPage = this.ultraTabPageControl2;
            ultraTabPageTimeRecords.Text = "Buchungen / Web";
            ultraTabPagePrivileges.Key = "Privileges";
            ultraTabPagePrivileges.TabPage = this.ultraTabPageControl3;
            ultraTabPagePrivileges.Text = "Adminrechte";
            ultraTabPageTravelCosts.Key = "TravelCosts";
            ultraTabPageTravelCosts.TabPage = this.ultraTabPageControl5;
            ultraTabPageTravelCosts.Text = "Reisekosten";
            ultraTabPageTravelCosts.Visible = false;
            ultraTabPageIntegrations.Key = "redmine";
            ultraTabPageIntegrations.TabPage = this.ultraTabPageControl4;
            ultraTabPageIntegrations.Text = "Export";
            ultraTabPageIntegrations.Visible = false;
            ultraTabPageInvisible.Key = "invisibles";
            ultraTabPageInvisible.TabPage = this.ultraTabPageControl6;
            ultraTabPageInvisible.Text = "tab1";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTabPageGeneral,
            ultraTabPageAccounting,
            ultraTabPageTimeRecords,
            ultraTabPagePrivileges,
            ultraTabPageTravelCosts,
            ultraTabPageIntegrations,
            ultraTabPageInvisible});
            this.ultraTabControl.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(551, 597);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // checkBoxAutoFinishDays
            // 
            this.checkBoxAutoFinishDays.AutoSize = true;
            this.checkBoxAutoFinishDays.Location = new System.Drawing.Point(13, 116);
            this.checkBoxAutoFinishDays.Name = "checkBoxAutoFinishDays";
            this.checkBoxAutoFinishDays.Size = new System.Drawing.Size(171, 17);
            this.checkBoxAutoFinishDays.TabIndex = 6;
            this.checkBoxAutoFinishDays.Text = "Tage automatisch abschließen";
            this.checkBoxAutoFinishDays.UseVisualStyleBackColor = true;
            // 
            // FormEmployee
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 676);
            this.Name = "FormEmployee";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Mitarbeiter";
            this.panelMain.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeLeaveDefaultBreak)).EndInit();
            this.ultraTabPageControl21.ResumeLayout(false);
            this.ultraTabPageControl23.ResumeLayout(false);
            this.ultraTabPageControl25.ResumeLayout(false);
            this.ultraTabPageControl25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorLeaveDefaultMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeDefaultMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorLeaveDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeDefault)).EndInit();
            this.ultraTabPageControl26.ResumeLayout(false);
            this.ultraTabPageControlGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxGeneralMore.ResumeLayout(false);
            this.groupBoxGeneralMore.PerformLayout();
            this.groupBoxAddress.ResumeLayout(false);
            this.groupBoxAddress.PerformLayout();
            this.groupBoxAbsence.ResumeLayout(false);
            this.groupBoxAbsence.PerformLayout();
            this.groupBoxFinish.ResumeLayout(false);
            this.groupBoxFinish.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxLogin.ResumeLayout(false);
            this.groupBoxLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNumberWarning)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panelResourceReportProjectOnlyResponsible.ResumeLayout(false);
            this.panelResourceReportProjectOnlyResponsible.PerformLayout();
            this.groupBoxPersonelDataNotice.ResumeLayout(false);
            this.groupBoxPersonelDataNotice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTimeRecordsStart)).EndInit();
            this.groupBoxCostPrice.ResumeLayout(false);
            this.groupBoxWorkTime.ResumeLayout(false);
            this.groupBoxWorkTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorVacationStart)).EndInit();
            this.groupBoxPersonelData.ResumeLayout(false);
            this.groupBoxPersonelData.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.groupBoxWebPriviledges.ResumeLayout(false);
            this.groupBoxWebPriviledges.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.groupBoxPrivilegeTemplates.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBlueAntId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorRedMineId)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlWebSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
