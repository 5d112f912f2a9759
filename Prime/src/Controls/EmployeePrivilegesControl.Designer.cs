using System.ComponentModel;

namespace Prime.Client.Controls
{
    partial class EmployeePrivilegesControl
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeePrivilegesControl));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxEditPublicAdminOrganisationTemplates = new System.Windows.Forms.CheckBox();
            this.checkBoxEditAdminOrganisationTemplates = new System.Windows.Forms.CheckBox();
            this.checkBoxCanEditTeams = new System.Windows.Forms.CheckBox();
            this.checkBoxCanEditGlobalTeams = new System.Windows.Forms.CheckBox();
            this.checkBoxCanEditColors = new System.Windows.Forms.CheckBox();
            this.checkBoxFinishForeignDays = new System.Windows.Forms.CheckBox();
            this.checkBoxShowFinishDays = new System.Windows.Forms.CheckBox();
            this.checkBoxEditFinishDays = new System.Windows.Forms.CheckBox();
            this.checkBoxEditGlobalFinishDays = new System.Windows.Forms.CheckBox();
            this.checkBoxShowAbsences = new System.Windows.Forms.CheckBox();
            this.checkBoxActivityTypes = new System.Windows.Forms.CheckBox();
            this.checkBoxAbsenceTypes = new System.Windows.Forms.CheckBox();
            this.checkBoxSettings = new System.Windows.Forms.CheckBox();
            this.checkBoxEditEmployeeEditGlobalTemplates = new System.Windows.Forms.CheckBox();
            this.labelAdminLists = new System.Windows.Forms.Label();
            this.labelSettings = new System.Windows.Forms.Label();
            this.checkBoxEditEmployeeAdminPrivileges = new System.Windows.Forms.CheckBox();
            this.checkBoxEditAbsences = new System.Windows.Forms.CheckBox();
            this.checkBoxEditGlobalAbsences = new System.Windows.Forms.CheckBox();
            this.checkBoxEditEmployeeTimeRecordPrivileges = new System.Windows.Forms.CheckBox();
            this.checkBoxEditEmployeePersonelData = new System.Windows.Forms.CheckBox();
            this.checkBoxEditEmployeeGeneral = new System.Windows.Forms.CheckBox();
            this.checkBoxEditEmployees = new System.Windows.Forms.CheckBox();
            this.checkBoxEditOrganisationUnits = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxEditPublicAdminProjectTemplates = new System.Windows.Forms.CheckBox();
            this.checkBoxEditAdminProjectTemplates = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonEditCustomerResponsible = new System.Windows.Forms.RadioButton();
            this.radioButtonEditCustomerAll = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonEditProjectResponsible = new System.Windows.Forms.RadioButton();
            this.radioButtonEditProjectAll = new System.Windows.Forms.RadioButton();
            this.panelAssignmentsProjectOnlyResponsible = new System.Windows.Forms.Panel();
            this.radioButtonAssignmentsProjectOnlyResponsible = new System.Windows.Forms.RadioButton();
            this.radioButtonAssignmentsProjectNotOnlyResponsible = new System.Windows.Forms.RadioButton();
            this.checkBoxAssignmentsShowStateRegister = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlAssignmentsVisibleEmployees = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.checkBoxCanSeeAssignments = new System.Windows.Forms.CheckBox();
            this.checkBoxEditProjectTimeRecords = new System.Windows.Forms.CheckBox();
            this.checkBoxProjectsEditGlobalTemplates = new System.Windows.Forms.CheckBox();
            this.checkBoxProjectsEnableTimeRecords = new System.Windows.Forms.CheckBox();
            this.checkBoxEditProjects = new System.Windows.Forms.CheckBox();
            this.checkBoxEditCustomerPriceLists = new System.Windows.Forms.CheckBox();
            this.checkBoxCustomerEnableTimeRecords = new System.Windows.Forms.CheckBox();
            this.checkBoxEditCustomers = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelResources = new System.Windows.Forms.Panel();
            this.checkBoxCreateResourceReservations = new System.Windows.Forms.CheckBox();
            this.checkBoxCreateResourceBookings = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxCanModifySharePoint = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSetGlobalIsAccountableDefault = new System.Windows.Forms.CheckBox();
            this.checkBoxActiveDirectorySync = new System.Windows.Forms.CheckBox();
            this.checkBoxCustomerKategories = new System.Windows.Forms.CheckBox();
            this.checkBoxRedMineImport = new System.Windows.Forms.CheckBox();
            this.checkBoxPrimaveraSync = new System.Windows.Forms.CheckBox();
            this.checkBoxNavisionImport = new System.Windows.Forms.CheckBox();
            this.checkBoxUnlockProjects = new System.Windows.Forms.CheckBox();
            this.checkBoxArchiveTimeRecords = new System.Windows.Forms.CheckBox();
            this.checkBoxEditTimeRecords = new System.Windows.Forms.CheckBox();
            this.labelExtras = new System.Windows.Forms.Label();
            this.panelCostsPrices = new System.Windows.Forms.Panel();
            this.checkBoxViewPrices = new System.Windows.Forms.CheckBox();
            this.labelCostsPrices = new System.Windows.Forms.Label();
            this.checkBoxViewCosts = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelReports = new System.Windows.Forms.Panel();
            this.checkBoxCanSeeReports = new System.Windows.Forms.CheckBox();
            this.checkBoxRessourceReportShowStateRegister = new System.Windows.Forms.CheckBox();
            this.checkBoxProjectReportShowStateRegister = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterPlanReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterEmployeeReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterAbsenceReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterOrganisationReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterRessourceReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterProjectReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterTimeRecordReportTemplate = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlPlanReport = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.checkBoxCanAlterPublicPlanReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeePlanReport = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterPublicTimeRecordReportTemplate = new System.Windows.Forms.CheckBox();
            this.panelTimeRecordReportOnlyResponsible = new System.Windows.Forms.Panel();
            this.radioButtonTimeRecordReportProjectOnlyResponsible = new System.Windows.Forms.RadioButton();
            this.radioButtonTimeRecordReportProjectNotResponsible = new System.Windows.Forms.RadioButton();
            this.panelResourceReportProjectOnlyResponsible = new System.Windows.Forms.Panel();
            this.radioButtonResourceReportProjectOnlyResponsible = new System.Windows.Forms.RadioButton();
            this.radioButtonResourceReportProjectNotResponsible = new System.Windows.Forms.RadioButton();
            this.panelProjectReportProjectOnlyResponsible = new System.Windows.Forms.Panel();
            this.radioButtonProjectReportProjectOnlyResponsible = new System.Windows.Forms.RadioButton();
            this.radioButtonProjectReportProjectNotResponsible = new System.Windows.Forms.RadioButton();
            this.checkBoxCanAlterPublicProjectReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeeProjectReport = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.checkBoxCanAlterPublicRessourceOverviewReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeeResourceReport = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlEmployeeReportVisibleEmployees = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.employeeAssignmentStateControlAbsenceReportVisibleEmployees = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.checkBoxCanAlterPublicEmployeeReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterPublicAbsenceReportTemplate = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlOrganisationReportVisibleEmployees = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.checkBoxCanAlterPublicOrganisationReportTemplate = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeeBookingReportState = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeeBookingReportSettings = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlBookingOverView = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.employeeAssignmentStateControlBookingReport = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.checkBoxCanSeeEmployeeReport = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeeAbsenceReport = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeeBookingReport = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeeOrganisationReport = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterPublicBookingOverView = new System.Windows.Forms.CheckBox();
            this.checkBoxCanAlterBookingOverView = new System.Windows.Forms.CheckBox();
            this.checkBoxCanSeeBookingOverView = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelAccountingProjectOnlyResponsible = new System.Windows.Forms.Panel();
            this.radioButtonAccountingProjectOnlyResponsible = new System.Windows.Forms.RadioButton();
            this.radioButtonAccountingProjectNotResponsible = new System.Windows.Forms.RadioButton();
            this.checkBoxCanEditRoundingInProjectTasks = new System.Windows.Forms.CheckBox();
            this.checkBoxCanEditAccountingInProjectTasks = new System.Windows.Forms.CheckBox();
            this.employeeAssignmentStateControlAccounting = new Prime.Client.Controls.EmployeeAssignmentStateControl();
            this.labelAccountingStates = new System.Windows.Forms.Label();
            this.ultraTreeAccountingStates = new BaseCheckboxTree();
            this.checkBoxCanSeeAccounting = new System.Windows.Forms.CheckBox();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.checkBoxUseAdmin = new System.Windows.Forms.CheckBox();
            this.checkBoxBlueAntImport = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelAssignmentsProjectOnlyResponsible.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.panelResources.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelCostsPrices.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.panelReports.SuspendLayout();
            this.panelTimeRecordReportOnlyResponsible.SuspendLayout();
            this.panelResourceReportProjectOnlyResponsible.SuspendLayout();
            this.panelProjectReportProjectOnlyResponsible.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.panelAccountingProjectOnlyResponsible.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAccountingStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
            this.ultraTabControl.SuspendLayout();
            this.SuspendLayout();
            // ultraTabPageControl1
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditPublicAdminOrganisationTemplates);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditAdminOrganisationTemplates);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxCanEditTeams);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxCanEditGlobalTeams);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxCanEditColors);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxFinishForeignDays);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxShowFinishDays);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditFinishDays);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditGlobalFinishDays);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxShowAbsences);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxActivityTypes);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxAbsenceTypes);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxSettings);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditEmployeeEditGlobalTemplates);
            this.ultraTabPageControl1.Controls.Add(this.labelAdminLists);
            this.ultraTabPageControl1.Controls.Add(this.labelSettings);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditEmployeeAdminPrivileges);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditAbsences);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditGlobalAbsences);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditEmployeeTimeRecordPrivileges);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditEmployeePersonelData);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditEmployeeGeneral);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditEmployees);
            this.ultraTabPageControl1.Controls.Add(this.checkBoxEditOrganisationUnits);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(478, 433);
            // checkBoxEditPublicAdminOrganisationTemplates
            this.checkBoxEditPublicAdminOrganisationTemplates.AutoSize = true;
            this.checkBoxEditPublicAdminOrganisationTemplates.Location = new System.Drawing.Point(145, 288);
            this.checkBoxEditPublicAdminOrganisationTemplates.Name = "checkBoxEditPublicAdminOrganisationTemplates";
            this.checkBoxEditPublicAdminOrganisationTemplates.Size = new System.Drawing.Size(156, 17);
            this.checkBoxEditPublicAdminOrganisationTemplates.TabIndex = 16;
            this.checkBoxEditPublicAdminOrganisationTemplates.Text = "Globale Vorlagen anpassen";
            this.checkBoxEditPublicAdminOrganisationTemplates.UseVisualStyleBackColor = true;
            // checkBoxEditAdminOrganisationTemplates
            this.checkBoxEditAdminOrganisationTemplates.AutoSize = true;
            this.checkBoxEditAdminOrganisationTemplates.Location = new System.Drawing.Point(31, 288);
            this.checkBoxEditAdminOrganisationTemplates.Name = "checkBoxEditAdminOrganisationTemplates";
            this.checkBoxEditAdminOrganisationTemplates.Size = new System.Drawing.Size(117, 17);
            this.checkBoxEditAdminOrganisationTemplates.TabIndex = 15;
            this.checkBoxEditAdminOrganisationTemplates.Text = "Vorlagen anpassen";
            this.checkBoxEditAdminOrganisationTemplates.UseVisualStyleBackColor = true;
            // checkBoxCanEditTeams
            this.checkBoxCanEditTeams.AutoSize = true;
            this.checkBoxCanEditTeams.Location = new System.Drawing.Point(31, 410);
            this.checkBoxCanEditTeams.Name = "checkBoxCanEditTeams";
            this.checkBoxCanEditTeams.Size = new System.Drawing.Size(111, 17);
            this.checkBoxCanEditTeams.TabIndex = 22;
            this.checkBoxCanEditTeams.Text = "Teams bearbeiten";
            this.checkBoxCanEditTeams.UseVisualStyleBackColor = true;
            // checkBoxCanEditGlobalTeams
            this.checkBoxCanEditGlobalTeams.AutoSize = true;
            this.checkBoxCanEditGlobalTeams.Location = new System.Drawing.Point(151, 410);
            this.checkBoxCanEditGlobalTeams.Name = "checkBoxCanEditGlobalTeams";
            this.checkBoxCanEditGlobalTeams.Size = new System.Drawing.Size(150, 17);
            this.checkBoxCanEditGlobalTeams.TabIndex = 23;
            this.checkBoxCanEditGlobalTeams.Text = "Globale Teams bearbeiten";
            this.checkBoxCanEditGlobalTeams.UseVisualStyleBackColor = true;
            // checkBoxCanEditColors
            this.checkBoxCanEditColors.AutoSize = true;
            this.checkBoxCanEditColors.Location = new System.Drawing.Point(31, 387);
            this.checkBoxCanEditColors.Name = "checkBoxCanEditColors";
            this.checkBoxCanEditColors.Size = new System.Drawing.Size(112, 17);
            this.checkBoxCanEditColors.TabIndex = 21;
            this.checkBoxCanEditColors.Text = "Farben bearbeiten";
            this.checkBoxCanEditColors.UseVisualStyleBackColor = true;
            // checkBoxFinishForeignDays
            this.checkBoxFinishForeignDays.AutoSize = true;
            this.checkBoxFinishForeignDays.Location = new System.Drawing.Point(31, 224);
            this.checkBoxFinishForeignDays.Name = "checkBoxFinishForeignDays";
            this.checkBoxFinishForeignDays.Size = new System.Drawing.Size(178, 17);
            this.checkBoxFinishForeignDays.TabIndex = 11;
            this.checkBoxFinishForeignDays.Text = "Tage für Mitarbeiter abschließen";
            this.checkBoxFinishForeignDays.UseVisualStyleBackColor = true;
            // checkBoxShowFinishDays
            this.checkBoxShowFinishDays.AutoSize = true;
            this.checkBoxShowFinishDays.Location = new System.Drawing.Point(13, 201);
            this.checkBoxShowFinishDays.Name = "checkBoxShowFinishDays";
            this.checkBoxShowFinishDays.Size = new System.Drawing.Size(164, 17);
            this.checkBoxShowFinishDays.TabIndex = 10;
            this.checkBoxShowFinishDays.Text = "Abgeschlossene Tage sehen";
            this.checkBoxShowFinishDays.UseVisualStyleBackColor = true;
            // checkBoxEditFinishDays
            this.checkBoxEditFinishDays.AutoSize = true;
            this.checkBoxEditFinishDays.Location = new System.Drawing.Point(31, 247);
            this.checkBoxEditFinishDays.Name = "checkBoxEditFinishDays";
            this.checkBoxEditFinishDays.Size = new System.Drawing.Size(165, 17);
            this.checkBoxEditFinishDays.TabIndex = 12;
            this.checkBoxEditFinishDays.Text = "Buchungsfreigaben eintragen";
            this.checkBoxEditFinishDays.UseVisualStyleBackColor = true;
            // checkBoxEditGlobalFinishDays
            this.checkBoxEditGlobalFinishDays.AutoSize = true;
            this.checkBoxEditGlobalFinishDays.Location = new System.Drawing.Point(201, 247);
            this.checkBoxEditGlobalFinishDays.Name = "checkBoxEditGlobalFinishDays";
            this.checkBoxEditGlobalFinishDays.Size = new System.Drawing.Size(204, 17);
            this.checkBoxEditGlobalFinishDays.TabIndex = 13;
            this.checkBoxEditGlobalFinishDays.Text = "Globale Buchungsfreigaben eintragen";
            this.checkBoxEditGlobalFinishDays.UseVisualStyleBackColor = true;
            // checkBoxShowAbsences
            this.checkBoxShowAbsences.AutoSize = true;
            this.checkBoxShowAbsences.Location = new System.Drawing.Point(14, 157);
            this.checkBoxShowAbsences.Name = "checkBoxShowAbsences";
            this.checkBoxShowAbsences.Size = new System.Drawing.Size(131, 17);
            this.checkBoxShowAbsences.TabIndex = 7;
            this.checkBoxShowAbsences.Text = "Abwesenheiten sehen";
            this.checkBoxShowAbsences.UseVisualStyleBackColor = true;
            // checkBoxActivityTypes
            this.checkBoxActivityTypes.AutoSize = true;
            this.checkBoxActivityTypes.Location = new System.Drawing.Point(31, 367);
            this.checkBoxActivityTypes.Name = "checkBoxActivityTypes";
            this.checkBoxActivityTypes.Size = new System.Drawing.Size(148, 17);
            this.checkBoxActivityTypes.TabIndex = 20;
            this.checkBoxActivityTypes.Text = "Leistungsarten bearbeiten";
            this.checkBoxActivityTypes.UseVisualStyleBackColor = true;
            // checkBoxAbsenceTypes
            this.checkBoxAbsenceTypes.AutoSize = true;
            this.checkBoxAbsenceTypes.Location = new System.Drawing.Point(31, 347);
            this.checkBoxAbsenceTypes.Name = "checkBoxAbsenceTypes";
            this.checkBoxAbsenceTypes.Size = new System.Drawing.Size(195, 17);
            this.checkBoxAbsenceTypes.TabIndex = 19;
            this.checkBoxAbsenceTypes.Text = "Abwesenheitskategorien bearbeiten";
            this.checkBoxAbsenceTypes.UseVisualStyleBackColor = true;
            // checkBoxSettings
            this.checkBoxSettings.AutoSize = true;
            this.checkBoxSettings.Location = new System.Drawing.Point(31, 328);
            this.checkBoxSettings.Name = "checkBoxSettings";
            this.checkBoxSettings.Size = new System.Drawing.Size(181, 17);
            this.checkBoxSettings.TabIndex = 18;
            this.checkBoxSettings.Text = "Globale Einstellungen bearbeiten";
            this.checkBoxSettings.UseVisualStyleBackColor = true;
            // checkBoxEditEmployeeEditGlobalTemplates
            this.checkBoxEditEmployeeEditGlobalTemplates.AutoSize = true;
            this.checkBoxEditEmployeeEditGlobalTemplates.Location = new System.Drawing.Point(34, 33);
            this.checkBoxEditEmployeeEditGlobalTemplates.Name = "checkBoxEditEmployeeEditGlobalTemplates";
            this.checkBoxEditEmployeeEditGlobalTemplates.Size = new System.Drawing.Size(209, 17);
            this.checkBoxEditEmployeeEditGlobalTemplates.TabIndex = 1;
            this.checkBoxEditEmployeeEditGlobalTemplates.Text = "Globale Vorlagen anlegen / bearbeiten";
            this.checkBoxEditEmployeeEditGlobalTemplates.UseVisualStyleBackColor = true;
            // labelAdminLists
            this.labelAdminLists.AutoSize = true;
            this.labelAdminLists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAdminLists.Location = new System.Drawing.Point(11, 269);
            this.labelAdminLists.Name = "labelAdminLists";
            this.labelAdminLists.Size = new System.Drawing.Size(67, 13);
            this.labelAdminLists.TabIndex = 14;
            this.labelAdminLists.Text = "Admin Listen";
            // labelSettings
            this.labelSettings.AutoSize = true;
            this.labelSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettings.Location = new System.Drawing.Point(10, 312);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new System.Drawing.Size(70, 13);
            this.labelSettings.TabIndex = 17;
            this.labelSettings.Text = "Einstellungen";
            // checkBoxEditEmployeeAdminPrivileges
            this.checkBoxEditEmployeeAdminPrivileges.AutoSize = true;
            this.checkBoxEditEmployeeAdminPrivileges.Location = new System.Drawing.Point(34, 134);
            this.checkBoxEditEmployeeAdminPrivileges.Name = "checkBoxEditEmployeeAdminPrivileges";
            this.checkBoxEditEmployeeAdminPrivileges.Size = new System.Drawing.Size(138, 17);
            this.checkBoxEditEmployeeAdminPrivileges.TabIndex = 6;
            this.checkBoxEditEmployeeAdminPrivileges.Text = "Adminrechte bearbeiten";
            this.checkBoxEditEmployeeAdminPrivileges.UseVisualStyleBackColor = true;
            // checkBoxEditAbsences
            this.checkBoxEditAbsences.AutoSize = true;
            this.checkBoxEditAbsences.Location = new System.Drawing.Point(31, 177);
            this.checkBoxEditAbsences.Name = "checkBoxEditAbsences";
            this.checkBoxEditAbsences.Size = new System.Drawing.Size(146, 17);
            this.checkBoxEditAbsences.TabIndex = 8;
            this.checkBoxEditAbsences.Text = "Abwesenheiten eintragen";
            this.checkBoxEditAbsences.UseVisualStyleBackColor = true;
            // checkBoxEditGlobalAbsences
            this.checkBoxEditGlobalAbsences.AutoSize = true;
            this.checkBoxEditGlobalAbsences.Location = new System.Drawing.Point(183, 177);
            this.checkBoxEditGlobalAbsences.Name = "checkBoxEditGlobalAbsences";
            this.checkBoxEditGlobalAbsences.Size = new System.Drawing.Size(185, 17);
            this.checkBoxEditGlobalAbsences.TabIndex = 9;
            this.checkBoxEditGlobalAbsences.Text = "Globale Abwesenheiten eintragen";
            this.checkBoxEditGlobalAbsences.UseVisualStyleBackColor = true;
            // checkBoxEditEmployeeTimeRecordPrivileges
            this.checkBoxEditEmployeeTimeRecordPrivileges.AutoSize = true;
            this.checkBoxEditEmployeeTimeRecordPrivileges.Location = new System.Drawing.Point(34, 114);
            this.checkBoxEditEmployeeTimeRecordPrivileges.Name = "checkBoxEditEmployeeTimeRecordPrivileges";
            this.checkBoxEditEmployeeTimeRecordPrivileges.Size = new System.Drawing.Size(187, 17);
            this.checkBoxEditEmployeeTimeRecordPrivileges.TabIndex = 5;
            this.checkBoxEditEmployeeTimeRecordPrivileges.Text = "Rechte für Buchungen bearbeiten";
            this.checkBoxEditEmployeeTimeRecordPrivileges.UseVisualStyleBackColor = true;
            // checkBoxEditEmployeePersonelData
            this.checkBoxEditEmployeePersonelData.AutoSize = true;
            this.checkBoxEditEmployeePersonelData.Location = new System.Drawing.Point(34, 94);
            this.checkBoxEditEmployeePersonelData.Name = "checkBoxEditEmployeePersonelData";
            this.checkBoxEditEmployeePersonelData.Size = new System.Drawing.Size(98, 17);
            this.checkBoxEditEmployeePersonelData.TabIndex = 4;
            this.checkBoxEditEmployeePersonelData.Text = "Personalwesen";
            this.checkBoxEditEmployeePersonelData.UseVisualStyleBackColor = true;
            // checkBoxEditEmployeeGeneral
            this.checkBoxEditEmployeeGeneral.AutoSize = true;
            this.checkBoxEditEmployeeGeneral.Location = new System.Drawing.Point(34, 74);
            this.checkBoxEditEmployeeGeneral.Name = "checkBoxEditEmployeeGeneral";
            this.checkBoxEditEmployeeGeneral.Size = new System.Drawing.Size(71, 17);
            this.checkBoxEditEmployeeGeneral.TabIndex = 3;
            this.checkBoxEditEmployeeGeneral.Text = "Allgemein";
            this.checkBoxEditEmployeeGeneral.UseVisualStyleBackColor = true;
            // checkBoxEditEmployees
            this.checkBoxEditEmployees.AutoSize = true;
            this.checkBoxEditEmployees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEditEmployees.Location = new System.Drawing.Point(13, 55);
            this.checkBoxEditEmployees.Name = "checkBoxEditEmployees";
            this.checkBoxEditEmployees.Size = new System.Drawing.Size(177, 17);
            this.checkBoxEditEmployees.TabIndex = 2;
            this.checkBoxEditEmployees.Text = "Mitarbeiter anlegen / bearbeiten";
            this.checkBoxEditEmployees.UseVisualStyleBackColor = true;
            // checkBoxEditOrganisationUnits
            this.checkBoxEditOrganisationUnits.AutoSize = true;
            this.checkBoxEditOrganisationUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEditOrganisationUnits.Location = new System.Drawing.Point(12, 10);
            this.checkBoxEditOrganisationUnits.Name = "checkBoxEditOrganisationUnits";
            this.checkBoxEditOrganisationUnits.Size = new System.Drawing.Size(315, 17);
            this.checkBoxEditOrganisationUnits.TabIndex = 0;
            this.checkBoxEditOrganisationUnits.Text = "Filialen, Abteilungen und Leistungsarten anlegen / bearbeiten";
            this.checkBoxEditOrganisationUnits.UseVisualStyleBackColor = true;
            // ultraTabPageControl2
            this.ultraTabPageControl2.Controls.Add(this.checkBoxEditPublicAdminProjectTemplates);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxEditAdminProjectTemplates);
            this.ultraTabPageControl2.Controls.Add(this.label2);
            this.ultraTabPageControl2.Controls.Add(this.panel3);
            this.ultraTabPageControl2.Controls.Add(this.panel1);
            this.ultraTabPageControl2.Controls.Add(this.panelAssignmentsProjectOnlyResponsible);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxAssignmentsShowStateRegister);
            this.ultraTabPageControl2.Controls.Add(this.employeeAssignmentStateControlAssignmentsVisibleEmployees);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxCanSeeAssignments);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxEditProjectTimeRecords);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxProjectsEditGlobalTemplates);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxProjectsEnableTimeRecords);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxEditProjects);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxEditCustomerPriceLists);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxCustomerEnableTimeRecords);
            this.ultraTabPageControl2.Controls.Add(this.checkBoxEditCustomers);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(478, 433);
            // checkBoxEditPublicAdminProjectTemplates
            this.checkBoxEditPublicAdminProjectTemplates.AutoSize = true;
            this.checkBoxEditPublicAdminProjectTemplates.Location = new System.Drawing.Point(146, 311);
            this.checkBoxEditPublicAdminProjectTemplates.Name = "checkBoxEditPublicAdminProjectTemplates";
            this.checkBoxEditPublicAdminProjectTemplates.Size = new System.Drawing.Size(156, 17);
            this.checkBoxEditPublicAdminProjectTemplates.TabIndex = 15;
            this.checkBoxEditPublicAdminProjectTemplates.Text = "Globale Vorlagen anpassen";
            this.checkBoxEditPublicAdminProjectTemplates.UseVisualStyleBackColor = true;
            // checkBoxEditAdminProjectTemplates
            this.checkBoxEditAdminProjectTemplates.AutoSize = true;
            this.checkBoxEditAdminProjectTemplates.Location = new System.Drawing.Point(19, 311);
            this.checkBoxEditAdminProjectTemplates.Name = "checkBoxEditAdminProjectTemplates";
            this.checkBoxEditAdminProjectTemplates.Size = new System.Drawing.Size(117, 17);
            this.checkBoxEditAdminProjectTemplates.TabIndex = 14;
            this.checkBoxEditAdminProjectTemplates.Text = "Vorlagen anpassen";
            this.checkBoxEditAdminProjectTemplates.UseVisualStyleBackColor = true;
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 293);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Admin Listen";
            // panel3
            this.panel3.Controls.Add(this.radioButtonEditCustomerResponsible);
            this.panel3.Controls.Add(this.radioButtonEditCustomerAll);
            this.panel3.Location = new System.Drawing.Point(21, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(375, 22);
            this.panel3.TabIndex = 1;
            // radioButtonEditCustomerResponsible
            this.radioButtonEditCustomerResponsible.AutoSize = true;
            this.radioButtonEditCustomerResponsible.Location = new System.Drawing.Point(144, 3);
            this.radioButtonEditCustomerResponsible.Name = "radioButtonEditCustomerResponsible";
            this.radioButtonEditCustomerResponsible.Size = new System.Drawing.Size(168, 17);
            this.radioButtonEditCustomerResponsible.TabIndex = 1;
            this.radioButtonEditCustomerResponsible.TabStop = true;
            this.radioButtonEditCustomerResponsible.Text = "Nur der eigenen Zuständigkeit";
            this.radioButtonEditCustomerResponsible.UseVisualStyleBackColor = true;
            // radioButtonEditCustomerAll
            this.radioButtonEditCustomerAll.AutoSize = true;
            this.radioButtonEditCustomerAll.Location = new System.Drawing.Point(3, 2);
            this.radioButtonEditCustomerAll.Name = "radioButtonEditCustomerAll";
            this.radioButtonEditCustomerAll.Size = new System.Drawing.Size(82, 17);
            this.radioButtonEditCustomerAll.TabIndex = 0;
            this.radioButtonEditCustomerAll.TabStop = true;
            this.radioButtonEditCustomerAll.Text = "Alle Kunden";
            this.radioButtonEditCustomerAll.UseVisualStyleBackColor = true;
            // panel1
            this.panel1.Controls.Add(this.radioButtonEditProjectResponsible);
            this.panel1.Controls.Add(this.radioButtonEditProjectAll);
            this.panel1.Location = new System.Drawing.Point(21, 111);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 22);
            this.panel1.TabIndex = 5;
            // radioButtonEditProjectResponsible
            this.radioButtonEditProjectResponsible.AutoSize = true;
            this.radioButtonEditProjectResponsible.Location = new System.Drawing.Point(144, 3);
            this.radioButtonEditProjectResponsible.Name = "radioButtonEditProjectResponsible";
            this.radioButtonEditProjectResponsible.Size = new System.Drawing.Size(168, 17);
            this.radioButtonEditProjectResponsible.TabIndex = 0;
            this.radioButtonEditProjectResponsible.TabStop = true;
            this.radioButtonEditProjectResponsible.Text = "Nur der eigenen Zuständigkeit";
            this.radioButtonEditProjectResponsible.UseVisualStyleBackColor = true;
            // radioButtonEditProjectAll
            this.radioButtonEditProjectAll.AutoSize = true;
            this.radioButtonEditProjectAll.Location = new System.Drawing.Point(3, 2);
            this.radioButtonEditProjectAll.Name = "radioButtonEditProjectAll";
            this.radioButtonEditProjectAll.Size = new System.Drawing.Size(84, 17);
            this.radioButtonEditProjectAll.TabIndex = 1;
            this.radioButtonEditProjectAll.TabStop = true;
            this.radioButtonEditProjectAll.Text = "Alle Projekte";
            this.radioButtonEditProjectAll.UseVisualStyleBackColor = true;
            // panelAssignmentsProjectOnlyResponsible
            this.panelAssignmentsProjectOnlyResponsible.Controls.Add(this.radioButtonAssignmentsProjectOnlyResponsible);
            this.panelAssignmentsProjectOnlyResponsible.Controls.Add(this.radioButtonAssignmentsProjectNotOnlyResponsible);
            this.panelAssignmentsProjectOnlyResponsible.Location = new System.Drawing.Point(21, 262);
            this.panelAssignmentsProjectOnlyResponsible.Name = "panelAssignmentsProjectOnlyResponsible";
            this.panelAssignmentsProjectOnlyResponsible.Size = new System.Drawing.Size(375, 23);
            this.panelAssignmentsProjectOnlyResponsible.TabIndex = 12;
            // radioButtonAssignmentsProjectOnlyResponsible
            this.radioButtonAssignmentsProjectOnlyResponsible.AutoSize = true;
            this.radioButtonAssignmentsProjectOnlyResponsible.Location = new System.Drawing.Point(144, 3);
            this.radioButtonAssignmentsProjectOnlyResponsible.Name = "radioButtonAssignmentsProjectOnlyResponsible";
            this.radioButtonAssignmentsProjectOnlyResponsible.Size = new System.Drawing.Size(168, 17);
            this.radioButtonAssignmentsProjectOnlyResponsible.TabIndex = 1;
            this.radioButtonAssignmentsProjectOnlyResponsible.TabStop = true;
            this.radioButtonAssignmentsProjectOnlyResponsible.Text = "Nur der eigenen Zuständigkeit";
            this.radioButtonAssignmentsProjectOnlyResponsible.UseVisualStyleBackColor = true;
            // radioButtonAssignmentsProjectNotOnlyResponsible
            this.radioButtonAssignmentsProjectNotOnlyResponsible.AutoSize = true;
            this.radioButtonAssignmentsProjectNotOnlyResponsible.Location = new System.Drawing.Point(3, 2);
            this.radioButtonAssignmentsProjectNotOnlyResponsible.Name = "radioButtonAssignmentsProjectNotOnlyResponsible";
            this.radioButtonAssignmentsProjectNotOnlyResponsible.Size = new System.Drawing.Size(132, 17);
            this.radioButtonAssignmentsProjectNotOnlyResponsible.TabIndex = 0;
            this.radioButtonAssignmentsProjectNotOnlyResponsible.TabStop = true;
            this.radioButtonAssignmentsProjectNotOnlyResponsible.Text = "Alle Kunden / Projekte";
            this.radioButtonAssignmentsProjectNotOnlyResponsible.UseVisualStyleBackColor = true;
            // checkBoxAssignmentsShowStateRegister
            this.checkBoxAssignmentsShowStateRegister.AutoSize = true;
            this.checkBoxAssignmentsShowStateRegister.Location = new System.Drawing.Point(23, 218);
            this.checkBoxAssignmentsShowStateRegister.Name = "checkBoxAssignmentsShowStateRegister";
            this.checkBoxAssignmentsShowStateRegister.Size = new System.Drawing.Size(144, 17);
            this.checkBoxAssignmentsShowStateRegister.TabIndex = 10;
            this.checkBoxAssignmentsShowStateRegister.Text = "Register Status anzeigen";
            this.checkBoxAssignmentsShowStateRegister.UseVisualStyleBackColor = true;
            // employeeAssignmentStateControlAssignmentsVisibleEmployees
            this.employeeAssignmentStateControlAssignmentsVisibleEmployees.Location = new System.Drawing.Point(19, 235);
            this.employeeAssignmentStateControlAssignmentsVisibleEmployees.Name = "employeeAssignmentStateControlAssignmentsVisibleEmployees";
            this.employeeAssignmentStateControlAssignmentsVisibleEmployees.Size = new System.Drawing.Size(422, 24);
            this.employeeAssignmentStateControlAssignmentsVisibleEmployees.TabIndex = 11;
            // checkBoxCanSeeAssignments
            this.checkBoxCanSeeAssignments.AutoSize = true;
            this.checkBoxCanSeeAssignments.Location = new System.Drawing.Point(6, 195);
            this.checkBoxCanSeeAssignments.Name = "checkBoxCanSeeAssignments";
            this.checkBoxCanSeeAssignments.Size = new System.Drawing.Size(166, 17);
            this.checkBoxCanSeeAssignments.TabIndex = 9;
            this.checkBoxCanSeeAssignments.Text = "Darf Zuweisungen bearbeiten";
            this.checkBoxCanSeeAssignments.UseVisualStyleBackColor = true;
            // checkBoxEditProjectTimeRecords
            this.checkBoxEditProjectTimeRecords.AutoSize = true;
            this.checkBoxEditProjectTimeRecords.Location = new System.Drawing.Point(24, 172);
            this.checkBoxEditProjectTimeRecords.Name = "checkBoxEditProjectTimeRecords";
            this.checkBoxEditProjectTimeRecords.Size = new System.Drawing.Size(249, 17);
            this.checkBoxEditProjectTimeRecords.TabIndex = 8;
            this.checkBoxEditProjectTimeRecords.Text = "Buchungen innerhalb von Projekten bearbeiten";
            this.checkBoxEditProjectTimeRecords.UseVisualStyleBackColor = true;
            // checkBoxProjectsEditGlobalTemplates
            this.checkBoxProjectsEditGlobalTemplates.AutoSize = true;
            this.checkBoxProjectsEditGlobalTemplates.Location = new System.Drawing.Point(24, 153);
            this.checkBoxProjectsEditGlobalTemplates.Name = "checkBoxProjectsEditGlobalTemplates";
            this.checkBoxProjectsEditGlobalTemplates.Size = new System.Drawing.Size(149, 17);
            this.checkBoxProjectsEditGlobalTemplates.TabIndex = 7;
            this.checkBoxProjectsEditGlobalTemplates.Text = "Globale Vorlagen erstellen";
            this.checkBoxProjectsEditGlobalTemplates.UseVisualStyleBackColor = true;
            // checkBoxProjectsEnableTimeRecords
            this.checkBoxProjectsEnableTimeRecords.AutoSize = true;
            this.checkBoxProjectsEnableTimeRecords.Location = new System.Drawing.Point(24, 134);
            this.checkBoxProjectsEnableTimeRecords.Name = "checkBoxProjectsEnableTimeRecords";
            this.checkBoxProjectsEnableTimeRecords.Size = new System.Drawing.Size(187, 17);
            this.checkBoxProjectsEnableTimeRecords.TabIndex = 6;
            this.checkBoxProjectsEnableTimeRecords.Text = "Projekte für Buchungen aktivieren";
            this.checkBoxProjectsEnableTimeRecords.UseVisualStyleBackColor = true;
            // checkBoxEditProjects
            this.checkBoxEditProjects.AutoSize = true;
            this.checkBoxEditProjects.Location = new System.Drawing.Point(6, 94);
            this.checkBoxEditProjects.Name = "checkBoxEditProjects";
            this.checkBoxEditProjects.Size = new System.Drawing.Size(118, 17);
            this.checkBoxEditProjects.TabIndex = 4;
            this.checkBoxEditProjects.Text = "Projekte bearbeiten";
            this.checkBoxEditProjects.UseVisualStyleBackColor = true;
            // checkBoxEditCustomerPriceLists
            this.checkBoxEditCustomerPriceLists.AutoSize = true;
            this.checkBoxEditCustomerPriceLists.Location = new System.Drawing.Point(24, 70);
            this.checkBoxEditCustomerPriceLists.Name = "checkBoxEditCustomerPriceLists";
            this.checkBoxEditCustomerPriceLists.Size = new System.Drawing.Size(211, 17);
            this.checkBoxEditCustomerPriceLists.TabIndex = 3;
            this.checkBoxEditCustomerPriceLists.Text = "Kundenpreislisten anlegen / bearbeiten";
            this.checkBoxEditCustomerPriceLists.UseVisualStyleBackColor = true;
            // checkBoxCustomerEnableTimeRecords
            this.checkBoxCustomerEnableTimeRecords.AutoSize = true;
            this.checkBoxCustomerEnableTimeRecords.Location = new System.Drawing.Point(24, 50);
            this.checkBoxCustomerEnableTimeRecords.Name = "checkBoxCustomerEnableTimeRecords";
            this.checkBoxCustomerEnableTimeRecords.Size = new System.Drawing.Size(185, 17);
            this.checkBoxCustomerEnableTimeRecords.TabIndex = 2;
            this.checkBoxCustomerEnableTimeRecords.Text = "Kunden für Buchungen aktivieren";
            this.checkBoxCustomerEnableTimeRecords.UseVisualStyleBackColor = true;
            // checkBoxEditCustomers
            this.checkBoxEditCustomers.AutoSize = true;
            this.checkBoxEditCustomers.Location = new System.Drawing.Point(6, 7);
            this.checkBoxEditCustomers.Name = "checkBoxEditCustomers";
            this.checkBoxEditCustomers.Size = new System.Drawing.Size(116, 17);
            this.checkBoxEditCustomers.TabIndex = 0;
            this.checkBoxEditCustomers.Text = "Kunden bearbeiten";
            this.checkBoxEditCustomers.UseVisualStyleBackColor = true;
            // ultraTabPageControl3
            this.ultraTabPageControl3.Controls.Add(this.panelResources);
            this.ultraTabPageControl3.Controls.Add(this.panel2);
            this.ultraTabPageControl3.Controls.Add(this.panelCostsPrices);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(478, 433);
            // panelResources
            this.panelResources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResources.Controls.Add(this.checkBoxCreateResourceReservations);
            this.panelResources.Controls.Add(this.checkBoxCreateResourceBookings);
            this.panelResources.Controls.Add(this.label3);
            this.panelResources.Location = new System.Drawing.Point(0, 352);
            this.panelResources.Name = "panelResources";
            this.panelResources.Size = new System.Drawing.Size(468, 72);
            this.panelResources.TabIndex = 3;
            // checkBoxCreateResourceReservations
            this.checkBoxCreateResourceReservations.AutoSize = true;
            this.checkBoxCreateResourceReservations.Location = new System.Drawing.Point(30, 25);
            this.checkBoxCreateResourceReservations.Name = "checkBoxCreateResourceReservations";
            this.checkBoxCreateResourceReservations.Size = new System.Drawing.Size(197, 17);
            this.checkBoxCreateResourceReservations.TabIndex = 1;
            this.checkBoxCreateResourceReservations.Text = "Darf Anträge auf Ressourcen stellen";
            this.checkBoxCreateResourceReservations.UseVisualStyleBackColor = true;
            // checkBoxCreateResourceBookings
            this.checkBoxCreateResourceBookings.AutoSize = true;
            this.checkBoxCreateResourceBookings.Location = new System.Drawing.Point(30, 48);
            this.checkBoxCreateResourceBookings.Name = "checkBoxCreateResourceBookings";
            this.checkBoxCreateResourceBookings.Size = new System.Drawing.Size(145, 17);
            this.checkBoxCreateResourceBookings.TabIndex = 2;
            this.checkBoxCreateResourceBookings.Text = "Darf Ressourcen buchen";
            this.checkBoxCreateResourceBookings.UseVisualStyleBackColor = true;
            // label3
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Ressourcen";
            // panel2
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.checkBoxCanModifySharePoint);
            this.panel2.Controls.Add(this.checkBoxCanSetGlobalIsAccountableDefault);
            this.panel2.Controls.Add(this.checkBoxActiveDirectorySync);
            this.panel2.Controls.Add(this.checkBoxCustomerKategories);
            this.panel2.Controls.Add(this.checkBoxRedMineImport);
            this.panel2.Controls.Add(this.checkBoxBlueAntImport);
            this.panel2.Controls.Add(this.checkBoxPrimaveraSync);
            this.panel2.Controls.Add(this.checkBoxNavisionImport);
            this.panel2.Controls.Add(this.checkBoxUnlockProjects);
            this.panel2.Controls.Add(this.checkBoxArchiveTimeRecords);
            this.panel2.Controls.Add(this.checkBoxEditTimeRecords);
            this.panel2.Controls.Add(this.labelExtras);
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(468, 209);
            this.panel2.TabIndex = 1;
            // checkBoxCanModifySharePoint
            this.checkBoxCanModifySharePoint.AutoSize = true;
            this.checkBoxCanModifySharePoint.Location = new System.Drawing.Point(30, 152);
            this.checkBoxCanModifySharePoint.Name = "checkBoxCanModifySharePoint";
            this.checkBoxCanModifySharePoint.Size = new System.Drawing.Size(198, 17);
            this.checkBoxCanModifySharePoint.TabIndex = 13;
            this.checkBoxCanModifySharePoint.Text = "SharePoint-Zuweisungen bearbeiten";
            this.checkBoxCanModifySharePoint.UseVisualStyleBackColor = true;
            this.checkBoxCanModifySharePoint.Visible = false;
            // checkBoxCanSetGlobalIsAccountableDefault
            this.checkBoxCanSetGlobalIsAccountableDefault.AutoSize = true;
            this.checkBoxCanSetGlobalIsAccountableDefault.Location = new System.Drawing.Point(30, 116);
            this.checkBoxCanSetGlobalIsAccountableDefault.Name = "checkBoxCanSetGlobalIsAccountableDefault";
            this.checkBoxCanSetGlobalIsAccountableDefault.Size = new System.Drawing.Size(137, 30);
            this.checkBoxCanSetGlobalIsAccountableDefault.TabIndex = 12;
            this.checkBoxCanSetGlobalIsAccountableDefault.Text = "Darf Globalen Standard\r\nfür Abrechenbar setzen";
            this.checkBoxCanSetGlobalIsAccountableDefault.UseVisualStyleBackColor = true;
            this.checkBoxCanSetGlobalIsAccountableDefault.Visible = false;
            // checkBoxActiveDirectorySync
            this.checkBoxActiveDirectorySync.AutoSize = true;
            this.checkBoxActiveDirectorySync.Location = new System.Drawing.Point(267, 139);
            this.checkBoxActiveDirectorySync.Name = "checkBoxActiveDirectorySync";
            this.checkBoxActiveDirectorySync.Size = new System.Drawing.Size(179, 17);
            this.checkBoxActiveDirectorySync.TabIndex = 11;
            this.checkBoxActiveDirectorySync.Text = "Active Directory Synchronisation";
            this.checkBoxActiveDirectorySync.UseVisualStyleBackColor = true;
            // checkBoxCustomerKategories
            this.checkBoxCustomerKategories.AutoSize = true;
            this.checkBoxCustomerKategories.Location = new System.Drawing.Point(30, 25);
            this.checkBoxCustomerKategories.Name = "checkBoxCustomerKategories";
            this.checkBoxCustomerKategories.Size = new System.Drawing.Size(130, 17);
            this.checkBoxCustomerKategories.TabIndex = 1;
            this.checkBoxCustomerKategories.Text = "Kategorien bearbeiten";
            this.checkBoxCustomerKategories.UseVisualStyleBackColor = true;
            // checkBoxRedMineImport
            this.checkBoxRedMineImport.AutoSize = true;
            this.checkBoxRedMineImport.Location = new System.Drawing.Point(267, 119);
            this.checkBoxRedMineImport.Name = "checkBoxRedMineImport";
            this.checkBoxRedMineImport.Size = new System.Drawing.Size(101, 17);
            this.checkBoxRedMineImport.TabIndex = 10;
            this.checkBoxRedMineImport.Text = "RedMine Import";
            this.checkBoxRedMineImport.UseVisualStyleBackColor = true;
            // checkBoxPrimaveraSync
            this.checkBoxPrimaveraSync.AutoSize = true;
            this.checkBoxPrimaveraSync.Location = new System.Drawing.Point(267, 162);
            this.checkBoxPrimaveraSync.Name = "checkBoxPrimaveraSync";
            this.checkBoxPrimaveraSync.Size = new System.Drawing.Size(151, 17);
            this.checkBoxPrimaveraSync.TabIndex = 5;
            this.checkBoxPrimaveraSync.Text = "Primavera Synchronisation";
            this.checkBoxPrimaveraSync.UseVisualStyleBackColor = true;
            this.checkBoxPrimaveraSync.Visible = false;
            // checkBoxNavisionImport
            this.checkBoxNavisionImport.AutoSize = true;
            this.checkBoxNavisionImport.Location = new System.Drawing.Point(267, 96);
            this.checkBoxNavisionImport.Name = "checkBoxNavisionImport";
            this.checkBoxNavisionImport.Size = new System.Drawing.Size(99, 17);
            this.checkBoxNavisionImport.TabIndex = 9;
            this.checkBoxNavisionImport.Text = "Navision Import";
            this.checkBoxNavisionImport.UseVisualStyleBackColor = true;
            // checkBoxUnlockProjects
            this.checkBoxUnlockProjects.AutoSize = true;
            this.checkBoxUnlockProjects.Location = new System.Drawing.Point(30, 93);
            this.checkBoxUnlockProjects.Name = "checkBoxUnlockProjects";
            this.checkBoxUnlockProjects.Size = new System.Drawing.Size(118, 17);
            this.checkBoxUnlockProjects.TabIndex = 4;
            this.checkBoxUnlockProjects.Text = "Projekte entsperren";
            this.checkBoxUnlockProjects.UseVisualStyleBackColor = true;
            // checkBoxArchiveTimeRecords
            this.checkBoxArchiveTimeRecords.AutoSize = true;
            this.checkBoxArchiveTimeRecords.Location = new System.Drawing.Point(30, 70);
            this.checkBoxArchiveTimeRecords.Name = "checkBoxArchiveTimeRecords";
            this.checkBoxArchiveTimeRecords.Size = new System.Drawing.Size(136, 17);
            this.checkBoxArchiveTimeRecords.TabIndex = 3;
            this.checkBoxArchiveTimeRecords.Text = "Buchungen archivieren";
            this.checkBoxArchiveTimeRecords.UseVisualStyleBackColor = true;
            // checkBoxEditTimeRecords
            this.checkBoxEditTimeRecords.AutoSize = true;
            this.checkBoxEditTimeRecords.Location = new System.Drawing.Point(30, 47);
            this.checkBoxEditTimeRecords.Name = "checkBoxEditTimeRecords";
            this.checkBoxEditTimeRecords.Size = new System.Drawing.Size(134, 17);
            this.checkBoxEditTimeRecords.TabIndex = 2;
            this.checkBoxEditTimeRecords.Text = "Buchungen bearbeiten";
            this.checkBoxEditTimeRecords.UseVisualStyleBackColor = true;
            // labelExtras
            this.labelExtras.AutoSize = true;
            this.labelExtras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExtras.Location = new System.Drawing.Point(9, 9);
            this.labelExtras.Name = "labelExtras";
            this.labelExtras.Size = new System.Drawing.Size(48, 13);
            this.labelExtras.TabIndex = 0;
            this.labelExtras.Text = "Sonstige";
            // panelCostsPrices
            this.panelCostsPrices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCostsPrices.Controls.Add(this.checkBoxViewPrices);
            this.panelCostsPrices.Controls.Add(this.labelCostsPrices);
            this.panelCostsPrices.Controls.Add(this.checkBoxViewCosts);
            this.panelCostsPrices.Location = new System.Drawing.Point(0, 0);
            this.panelCostsPrices.Name = "panelCostsPrices";
            this.panelCostsPrices.Size = new System.Drawing.Size(465, 50);
            this.panelCostsPrices.TabIndex = 0;
            // checkBoxViewPrices
            this.checkBoxViewPrices.AutoSize = true;
            this.checkBoxViewPrices.Location = new System.Drawing.Point(30, 27);
            this.checkBoxViewPrices.Name = "checkBoxViewPrices";
            this.checkBoxViewPrices.Size = new System.Drawing.Size(87, 17);
            this.checkBoxViewPrices.TabIndex = 1;
            this.checkBoxViewPrices.Text = "Preise sehen";
            this.checkBoxViewPrices.UseVisualStyleBackColor = true;
            // labelCostsPrices
            this.labelCostsPrices.AutoSize = true;
            this.labelCostsPrices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCostsPrices.Location = new System.Drawing.Point(9, 9);
            this.labelCostsPrices.Name = "labelCostsPrices";
            this.labelCostsPrices.Size = new System.Drawing.Size(80, 13);
            this.labelCostsPrices.TabIndex = 0;
            this.labelCostsPrices.Text = "Preise / Kosten";
            // checkBoxViewCosts
            this.checkBoxViewCosts.AutoSize = true;
            this.checkBoxViewCosts.Location = new System.Drawing.Point(267, 27);
            this.checkBoxViewCosts.Name = "checkBoxViewCosts";
            this.checkBoxViewCosts.Size = new System.Drawing.Size(91, 17);
            this.checkBoxViewCosts.TabIndex = 2;
            this.checkBoxViewCosts.Text = "Kosten sehen";
            this.checkBoxViewCosts.UseVisualStyleBackColor = true;
            // ultraTabPageControl4
            this.ultraTabPageControl4.Controls.Add(this.panelReports);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(478, 433);
            // panelReports
            this.panelReports.AutoScroll = true;
            this.panelReports.Controls.Add(this.checkBoxCanSeeReports);
            this.panelReports.Controls.Add(this.checkBoxRessourceReportShowStateRegister);
            this.panelReports.Controls.Add(this.checkBoxProjectReportShowStateRegister);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPlanReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanAlterEmployeeReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanAlterAbsenceReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanAlterOrganisationReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanAlterRessourceReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanAlterProjectReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanAlterTimeRecordReportTemplate);
            this.panelReports.Controls.Add(this.employeeAssignmentStateControlPlanReport);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPublicPlanReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanSeePlanReport);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPublicTimeRecordReportTemplate);
            this.panelReports.Controls.Add(this.panelTimeRecordReportOnlyResponsible);
            this.panelReports.Controls.Add(this.panelResourceReportProjectOnlyResponsible);
            this.panelReports.Controls.Add(this.panelProjectReportProjectOnlyResponsible);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPublicProjectReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanSeeProjectReport);
            this.panelReports.Controls.Add(this.employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPublicRessourceOverviewReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanSeeResourceReport);
            this.panelReports.Controls.Add(this.employeeAssignmentStateControlEmployeeReportVisibleEmployees);
            this.panelReports.Controls.Add(this.employeeAssignmentStateControlAbsenceReportVisibleEmployees);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPublicEmployeeReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPublicAbsenceReportTemplate);
            this.panelReports.Controls.Add(this.employeeAssignmentStateControlOrganisationReportVisibleEmployees);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPublicOrganisationReportTemplate);
            this.panelReports.Controls.Add(this.checkBoxCanSeeBookingReportState);
            this.panelReports.Controls.Add(this.checkBoxCanSeeBookingReportSettings);
            this.panelReports.Controls.Add(this.employeeAssignmentStateControlBookingOverView);
            this.panelReports.Controls.Add(this.employeeAssignmentStateControlBookingReport);
            this.panelReports.Controls.Add(this.checkBoxCanSeeEmployeeReport);
            this.panelReports.Controls.Add(this.checkBoxCanSeeAbsenceReport);
            this.panelReports.Controls.Add(this.checkBoxCanSeeBookingReport);
            this.panelReports.Controls.Add(this.checkBoxCanSeeOrganisationReport);
            this.panelReports.Controls.Add(this.checkBoxCanAlterPublicBookingOverView);
            this.panelReports.Controls.Add(this.checkBoxCanAlterBookingOverView);
            this.panelReports.Controls.Add(this.checkBoxCanSeeBookingOverView);
            this.panelReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReports.Location = new System.Drawing.Point(0, 0);
            this.panelReports.Name = "panelReports";
            this.panelReports.Size = new System.Drawing.Size(478, 433);
            this.panelReports.TabIndex = 0;
            // checkBoxCanSeeReports
            this.checkBoxCanSeeReports.AutoSize = true;
            this.checkBoxCanSeeReports.Location = new System.Drawing.Point(10, 10);
            this.checkBoxCanSeeReports.Name = "checkBoxCanSeeReports";
            this.checkBoxCanSeeReports.Size = new System.Drawing.Size(121, 17);
            this.checkBoxCanSeeReports.TabIndex = 1;
            this.checkBoxCanSeeReports.Text = "Darf Berichte öffnen";
            this.checkBoxCanSeeReports.UseVisualStyleBackColor = true;
            // checkBoxRessourceReportShowStateRegister
            this.checkBoxRessourceReportShowStateRegister.AutoSize = true;
            this.checkBoxRessourceReportShowStateRegister.Location = new System.Drawing.Point(28, 460);
            this.checkBoxRessourceReportShowStateRegister.Name = "checkBoxRessourceReportShowStateRegister";
            this.checkBoxRessourceReportShowStateRegister.Size = new System.Drawing.Size(144, 17);
            this.checkBoxRessourceReportShowStateRegister.TabIndex = 26;
            this.checkBoxRessourceReportShowStateRegister.Text = "Register Status anzeigen";
            this.checkBoxRessourceReportShowStateRegister.UseVisualStyleBackColor = true;
            // checkBoxProjectReportShowStateRegister
            this.checkBoxProjectReportShowStateRegister.AutoSize = true;
            this.checkBoxProjectReportShowStateRegister.Location = new System.Drawing.Point(27, 285);
            this.checkBoxProjectReportShowStateRegister.Name = "checkBoxProjectReportShowStateRegister";
            this.checkBoxProjectReportShowStateRegister.Size = new System.Drawing.Size(144, 17);
            this.checkBoxProjectReportShowStateRegister.TabIndex = 17;
            this.checkBoxProjectReportShowStateRegister.Text = "Register Status anzeigen";
            this.checkBoxProjectReportShowStateRegister.UseVisualStyleBackColor = true;
            // checkBoxCanAlterPlanReportTemplate
            this.checkBoxCanAlterPlanReportTemplate.AutoSize = true;
            this.checkBoxCanAlterPlanReportTemplate.Location = new System.Drawing.Point(28, 361);
            this.checkBoxCanAlterPlanReportTemplate.Name = "checkBoxCanAlterPlanReportTemplate";
            this.checkBoxCanAlterPlanReportTemplate.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanAlterPlanReportTemplate.TabIndex = 20;
            this.checkBoxCanAlterPlanReportTemplate.Text = "Vorlagen anpassen";
            this.checkBoxCanAlterPlanReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanAlterEmployeeReportTemplate
            this.checkBoxCanAlterEmployeeReportTemplate.AutoSize = true;
            this.checkBoxCanAlterEmployeeReportTemplate.Location = new System.Drawing.Point(28, 717);
            this.checkBoxCanAlterEmployeeReportTemplate.Name = "checkBoxCanAlterEmployeeReportTemplate";
            this.checkBoxCanAlterEmployeeReportTemplate.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanAlterEmployeeReportTemplate.TabIndex = 38;
            this.checkBoxCanAlterEmployeeReportTemplate.Text = "Vorlagen anpassen";
            this.checkBoxCanAlterEmployeeReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanAlterAbsenceReportTemplate
            this.checkBoxCanAlterAbsenceReportTemplate.AutoSize = true;
            this.checkBoxCanAlterAbsenceReportTemplate.Location = new System.Drawing.Point(28, 641);
            this.checkBoxCanAlterAbsenceReportTemplate.Name = "checkBoxCanAlterAbsenceReportTemplate";
            this.checkBoxCanAlterAbsenceReportTemplate.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanAlterAbsenceReportTemplate.TabIndex = 34;
            this.checkBoxCanAlterAbsenceReportTemplate.Text = "Vorlagen anpassen";
            this.checkBoxCanAlterAbsenceReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanAlterOrganisationReportTemplate
            this.checkBoxCanAlterOrganisationReportTemplate.AutoSize = true;
            this.checkBoxCanAlterOrganisationReportTemplate.Location = new System.Drawing.Point(28, 565);
            this.checkBoxCanAlterOrganisationReportTemplate.Name = "checkBoxCanAlterOrganisationReportTemplate";
            this.checkBoxCanAlterOrganisationReportTemplate.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanAlterOrganisationReportTemplate.TabIndex = 30;
            this.checkBoxCanAlterOrganisationReportTemplate.Text = "Vorlagen anpassen";
            this.checkBoxCanAlterOrganisationReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanAlterRessourceReportTemplate
            this.checkBoxCanAlterRessourceReportTemplate.AutoSize = true;
            this.checkBoxCanAlterRessourceReportTemplate.Location = new System.Drawing.Point(28, 437);
            this.checkBoxCanAlterRessourceReportTemplate.Name = "checkBoxCanAlterRessourceReportTemplate";
            this.checkBoxCanAlterRessourceReportTemplate.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanAlterRessourceReportTemplate.TabIndex = 24;
            this.checkBoxCanAlterRessourceReportTemplate.Text = "Vorlagen anpassen";
            this.checkBoxCanAlterRessourceReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanAlterProjectReportTemplate
            this.checkBoxCanAlterProjectReportTemplate.AutoSize = true;
            this.checkBoxCanAlterProjectReportTemplate.Location = new System.Drawing.Point(28, 262);
            this.checkBoxCanAlterProjectReportTemplate.Name = "checkBoxCanAlterProjectReportTemplate";
            this.checkBoxCanAlterProjectReportTemplate.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanAlterProjectReportTemplate.TabIndex = 15;
            this.checkBoxCanAlterProjectReportTemplate.Text = "Vorlagen anpassen";
            this.checkBoxCanAlterProjectReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanAlterTimeRecordReportTemplate
            this.checkBoxCanAlterTimeRecordReportTemplate.AutoSize = true;
            this.checkBoxCanAlterTimeRecordReportTemplate.Location = new System.Drawing.Point(28, 57);
            this.checkBoxCanAlterTimeRecordReportTemplate.Name = "checkBoxCanAlterTimeRecordReportTemplate";
            this.checkBoxCanAlterTimeRecordReportTemplate.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanAlterTimeRecordReportTemplate.TabIndex = 4;
            this.checkBoxCanAlterTimeRecordReportTemplate.Text = "Vorlagen anpassen";
            this.checkBoxCanAlterTimeRecordReportTemplate.UseVisualStyleBackColor = true;
            // employeeAssignmentStateControlPlanReport
            this.employeeAssignmentStateControlPlanReport.Location = new System.Drawing.Point(25, 384);
            this.employeeAssignmentStateControlPlanReport.Name = "employeeAssignmentStateControlPlanReport";
            this.employeeAssignmentStateControlPlanReport.Size = new System.Drawing.Size(422, 24);
            this.employeeAssignmentStateControlPlanReport.TabIndex = 22;
            // checkBoxCanAlterPublicPlanReportTemplate
            this.checkBoxCanAlterPublicPlanReportTemplate.AutoSize = true;
            this.checkBoxCanAlterPublicPlanReportTemplate.Location = new System.Drawing.Point(155, 361);
            this.checkBoxCanAlterPublicPlanReportTemplate.Name = "checkBoxCanAlterPublicPlanReportTemplate";
            this.checkBoxCanAlterPublicPlanReportTemplate.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCanAlterPublicPlanReportTemplate.TabIndex = 21;
            this.checkBoxCanAlterPublicPlanReportTemplate.Text = "Globale Vorlagen anpassen";
            this.checkBoxCanAlterPublicPlanReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanSeePlanReport
            this.checkBoxCanSeePlanReport.AutoSize = true;
            this.checkBoxCanSeePlanReport.Location = new System.Drawing.Point(10, 338);
            this.checkBoxCanSeePlanReport.Name = "checkBoxCanSeePlanReport";
            this.checkBoxCanSeePlanReport.Size = new System.Drawing.Size(158, 17);
            this.checkBoxCanSeePlanReport.TabIndex = 19;
            this.checkBoxCanSeePlanReport.Text = "Darf Planungsbericht öffnen";
            this.checkBoxCanSeePlanReport.UseVisualStyleBackColor = true;
            // checkBoxCanAlterPublicTimeRecordReportTemplate
            this.checkBoxCanAlterPublicTimeRecordReportTemplate.AutoSize = true;
            this.checkBoxCanAlterPublicTimeRecordReportTemplate.Location = new System.Drawing.Point(155, 57);
            this.checkBoxCanAlterPublicTimeRecordReportTemplate.Name = "checkBoxCanAlterPublicTimeRecordReportTemplate";
            this.checkBoxCanAlterPublicTimeRecordReportTemplate.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCanAlterPublicTimeRecordReportTemplate.TabIndex = 5;
            this.checkBoxCanAlterPublicTimeRecordReportTemplate.Text = "Globale Vorlagen anpassen";
            this.checkBoxCanAlterPublicTimeRecordReportTemplate.UseVisualStyleBackColor = true;
            // panelTimeRecordReportOnlyResponsible
            this.panelTimeRecordReportOnlyResponsible.Controls.Add(this.radioButtonTimeRecordReportProjectOnlyResponsible);
            this.panelTimeRecordReportOnlyResponsible.Controls.Add(this.radioButtonTimeRecordReportProjectNotResponsible);
            this.panelTimeRecordReportOnlyResponsible.Location = new System.Drawing.Point(27, 136);
            this.panelTimeRecordReportOnlyResponsible.Name = "panelTimeRecordReportOnlyResponsible";
            this.panelTimeRecordReportOnlyResponsible.Size = new System.Drawing.Size(375, 23);
            this.panelTimeRecordReportOnlyResponsible.TabIndex = 9;
            // radioButtonTimeRecordReportProjectOnlyResponsible
            this.radioButtonTimeRecordReportProjectOnlyResponsible.AutoSize = true;
            this.radioButtonTimeRecordReportProjectOnlyResponsible.Location = new System.Drawing.Point(144, 3);
            this.radioButtonTimeRecordReportProjectOnlyResponsible.Name = "radioButtonTimeRecordReportProjectOnlyResponsible";
            this.radioButtonTimeRecordReportProjectOnlyResponsible.Size = new System.Drawing.Size(168, 17);
            this.radioButtonTimeRecordReportProjectOnlyResponsible.TabIndex = 1;
            this.radioButtonTimeRecordReportProjectOnlyResponsible.TabStop = true;
            this.radioButtonTimeRecordReportProjectOnlyResponsible.Text = "Nur der eigenen Zuständigkeit";
            this.radioButtonTimeRecordReportProjectOnlyResponsible.UseVisualStyleBackColor = true;
            // radioButtonTimeRecordReportProjectNotResponsible
            this.radioButtonTimeRecordReportProjectNotResponsible.AutoSize = true;
            this.radioButtonTimeRecordReportProjectNotResponsible.Location = new System.Drawing.Point(3, 2);
            this.radioButtonTimeRecordReportProjectNotResponsible.Name = "radioButtonTimeRecordReportProjectNotResponsible";
            this.radioButtonTimeRecordReportProjectNotResponsible.Size = new System.Drawing.Size(132, 17);
            this.radioButtonTimeRecordReportProjectNotResponsible.TabIndex = 0;
            this.radioButtonTimeRecordReportProjectNotResponsible.TabStop = true;
            this.radioButtonTimeRecordReportProjectNotResponsible.Text = "Alle Kunden / Projekte";
            this.radioButtonTimeRecordReportProjectNotResponsible.UseVisualStyleBackColor = true;
            // panelResourceReportProjectOnlyResponsible
            this.panelResourceReportProjectOnlyResponsible.Controls.Add(this.radioButtonResourceReportProjectOnlyResponsible);
            this.panelResourceReportProjectOnlyResponsible.Controls.Add(this.radioButtonResourceReportProjectNotResponsible);
            this.panelResourceReportProjectOnlyResponsible.Location = new System.Drawing.Point(25, 513);
            this.panelResourceReportProjectOnlyResponsible.Name = "panelResourceReportProjectOnlyResponsible";
            this.panelResourceReportProjectOnlyResponsible.Size = new System.Drawing.Size(375, 23);
            this.panelResourceReportProjectOnlyResponsible.TabIndex = 28;
            // radioButtonResourceReportProjectOnlyResponsible
            this.radioButtonResourceReportProjectOnlyResponsible.AutoSize = true;
            this.radioButtonResourceReportProjectOnlyResponsible.Location = new System.Drawing.Point(144, 3);
            this.radioButtonResourceReportProjectOnlyResponsible.Name = "radioButtonResourceReportProjectOnlyResponsible";
            this.radioButtonResourceReportProjectOnlyResponsible.Size = new System.Drawing.Size(168, 17);
            this.radioButtonResourceReportProjectOnlyResponsible.TabIndex = 1;
            this.radioButtonResourceReportProjectOnlyResponsible.TabStop = true;
            this.radioButtonResourceReportProjectOnlyResponsible.Text = "Nur der eigenen Zuständigkeit";
            this.radioButtonResourceReportProjectOnlyResponsible.UseVisualStyleBackColor = true;
            // radioButtonResourceReportProjectNotResponsible
            this.radioButtonResourceReportProjectNotResponsible.AutoSize = true;
            this.radioButtonResourceReportProjectNotResponsible.Location = new System.Drawing.Point(2, 3);
            this.radioButtonResourceReportProjectNotResponsible.Name = "radioButtonResourceReportProjectNotResponsible";
            this.radioButtonResourceReportProjectNotResponsible.Size = new System.Drawing.Size(132, 17);
            this.radioButtonResourceReportProjectNotResponsible.TabIndex = 0;
            this.radioButtonResourceReportProjectNotResponsible.TabStop = true;
            this.radioButtonResourceReportProjectNotResponsible.Text = "Alle Kunden / Projekte";
            this.radioButtonResourceReportProjectNotResponsible.UseVisualStyleBackColor = true;
            // panelProjectReportProjectOnlyResponsible
            this.panelProjectReportProjectOnlyResponsible.Controls.Add(this.radioButtonProjectReportProjectOnlyResponsible);
            this.panelProjectReportProjectOnlyResponsible.Controls.Add(this.radioButtonProjectReportProjectNotResponsible);
            this.panelProjectReportProjectOnlyResponsible.Location = new System.Drawing.Point(25, 309);
            this.panelProjectReportProjectOnlyResponsible.Name = "panelProjectReportProjectOnlyResponsible";
            this.panelProjectReportProjectOnlyResponsible.Size = new System.Drawing.Size(375, 23);
            this.panelProjectReportProjectOnlyResponsible.TabIndex = 18;
            // radioButtonProjectReportProjectOnlyResponsible
            this.radioButtonProjectReportProjectOnlyResponsible.AutoSize = true;
            this.radioButtonProjectReportProjectOnlyResponsible.Location = new System.Drawing.Point(142, 3);
            this.radioButtonProjectReportProjectOnlyResponsible.Name = "radioButtonProjectReportProjectOnlyResponsible";
            this.radioButtonProjectReportProjectOnlyResponsible.Size = new System.Drawing.Size(168, 17);
            this.radioButtonProjectReportProjectOnlyResponsible.TabIndex = 1;
            this.radioButtonProjectReportProjectOnlyResponsible.TabStop = true;
            this.radioButtonProjectReportProjectOnlyResponsible.Text = "Nur der eigenen Zuständigkeit";
            this.radioButtonProjectReportProjectOnlyResponsible.UseVisualStyleBackColor = true;
            // radioButtonProjectReportProjectNotResponsible
            this.radioButtonProjectReportProjectNotResponsible.AutoSize = true;
            this.radioButtonProjectReportProjectNotResponsible.Location = new System.Drawing.Point(3, 3);
            this.radioButtonProjectReportProjectNotResponsible.Name = "radioButtonProjectReportProjectNotResponsible";
            this.radioButtonProjectReportProjectNotResponsible.Size = new System.Drawing.Size(132, 17);
            this.radioButtonProjectReportProjectNotResponsible.TabIndex = 0;
            this.radioButtonProjectReportProjectNotResponsible.TabStop = true;
            this.radioButtonProjectReportProjectNotResponsible.Text = "Alle Kunden / Projekte";
            this.radioButtonProjectReportProjectNotResponsible.UseVisualStyleBackColor = true;
            // checkBoxCanAlterPublicProjectReportTemplate
            this.checkBoxCanAlterPublicProjectReportTemplate.AutoSize = true;
            this.checkBoxCanAlterPublicProjectReportTemplate.Location = new System.Drawing.Point(155, 262);
            this.checkBoxCanAlterPublicProjectReportTemplate.Name = "checkBoxCanAlterPublicProjectReportTemplate";
            this.checkBoxCanAlterPublicProjectReportTemplate.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCanAlterPublicProjectReportTemplate.TabIndex = 16;
            this.checkBoxCanAlterPublicProjectReportTemplate.Text = "Globale Vorlagen anpassen";
            this.checkBoxCanAlterPublicProjectReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanSeeProjectReport
            this.checkBoxCanSeeProjectReport.AutoSize = true;
            this.checkBoxCanSeeProjectReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCanSeeProjectReport.Location = new System.Drawing.Point(10, 239);
            this.checkBoxCanSeeProjectReport.Name = "checkBoxCanSeeProjectReport";
            this.checkBoxCanSeeProjectReport.Size = new System.Drawing.Size(147, 17);
            this.checkBoxCanSeeProjectReport.TabIndex = 14;
            this.checkBoxCanSeeProjectReport.Text = "Darf Projektbericht öffnen";
            this.checkBoxCanSeeProjectReport.UseVisualStyleBackColor = true;
            // employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees
            this.employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.Location = new System.Drawing.Point(23, 483);
            this.employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.Name = "employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees";
            this.employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.Size = new System.Drawing.Size(422, 24);
            this.employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.TabIndex = 27;
            // checkBoxCanAlterPublicRessourceOverviewReportTemplate
            this.checkBoxCanAlterPublicRessourceOverviewReportTemplate.AutoSize = true;
            this.checkBoxCanAlterPublicRessourceOverviewReportTemplate.Location = new System.Drawing.Point(155, 437);
            this.checkBoxCanAlterPublicRessourceOverviewReportTemplate.Name = "checkBoxCanAlterPublicRessourceOverviewReportTemplate";
            this.checkBoxCanAlterPublicRessourceOverviewReportTemplate.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCanAlterPublicRessourceOverviewReportTemplate.TabIndex = 25;
            this.checkBoxCanAlterPublicRessourceOverviewReportTemplate.Text = "Globale Vorlagen anpassen";
            this.checkBoxCanAlterPublicRessourceOverviewReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanSeeResourceReport
            this.checkBoxCanSeeResourceReport.AutoSize = true;
            this.checkBoxCanSeeResourceReport.Location = new System.Drawing.Point(10, 414);
            this.checkBoxCanSeeResourceReport.Name = "checkBoxCanSeeResourceReport";
            this.checkBoxCanSeeResourceReport.Size = new System.Drawing.Size(171, 17);
            this.checkBoxCanSeeResourceReport.TabIndex = 23;
            this.checkBoxCanSeeResourceReport.Text = "Darf Ressourcenbericht öffnen";
            this.checkBoxCanSeeResourceReport.UseVisualStyleBackColor = true;
            // employeeAssignmentStateControlEmployeeReportVisibleEmployees
            this.employeeAssignmentStateControlEmployeeReportVisibleEmployees.Location = new System.Drawing.Point(23, 740);
            this.employeeAssignmentStateControlEmployeeReportVisibleEmployees.Name = "employeeAssignmentStateControlEmployeeReportVisibleEmployees";
            this.employeeAssignmentStateControlEmployeeReportVisibleEmployees.Size = new System.Drawing.Size(422, 24);
            this.employeeAssignmentStateControlEmployeeReportVisibleEmployees.TabIndex = 40;
            // employeeAssignmentStateControlAbsenceReportVisibleEmployees
            this.employeeAssignmentStateControlAbsenceReportVisibleEmployees.Location = new System.Drawing.Point(23, 664);
            this.employeeAssignmentStateControlAbsenceReportVisibleEmployees.Name = "employeeAssignmentStateControlAbsenceReportVisibleEmployees";
            this.employeeAssignmentStateControlAbsenceReportVisibleEmployees.Size = new System.Drawing.Size(422, 24);
            this.employeeAssignmentStateControlAbsenceReportVisibleEmployees.TabIndex = 36;
            // checkBoxCanAlterPublicEmployeeReportTemplate
            this.checkBoxCanAlterPublicEmployeeReportTemplate.AutoSize = true;
            this.checkBoxCanAlterPublicEmployeeReportTemplate.Location = new System.Drawing.Point(157, 717);
            this.checkBoxCanAlterPublicEmployeeReportTemplate.Name = "checkBoxCanAlterPublicEmployeeReportTemplate";
            this.checkBoxCanAlterPublicEmployeeReportTemplate.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCanAlterPublicEmployeeReportTemplate.TabIndex = 39;
            this.checkBoxCanAlterPublicEmployeeReportTemplate.Text = "Globale Vorlagen anpassen";
            this.checkBoxCanAlterPublicEmployeeReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanAlterPublicAbsenceReportTemplate
            this.checkBoxCanAlterPublicAbsenceReportTemplate.AutoSize = true;
            this.checkBoxCanAlterPublicAbsenceReportTemplate.Location = new System.Drawing.Point(157, 641);
            this.checkBoxCanAlterPublicAbsenceReportTemplate.Name = "checkBoxCanAlterPublicAbsenceReportTemplate";
            this.checkBoxCanAlterPublicAbsenceReportTemplate.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCanAlterPublicAbsenceReportTemplate.TabIndex = 35;
            this.checkBoxCanAlterPublicAbsenceReportTemplate.Text = "Globale Vorlagen anpassen";
            this.checkBoxCanAlterPublicAbsenceReportTemplate.UseVisualStyleBackColor = true;
            // employeeAssignmentStateControlOrganisationReportVisibleEmployees
            this.employeeAssignmentStateControlOrganisationReportVisibleEmployees.Location = new System.Drawing.Point(23, 588);
            this.employeeAssignmentStateControlOrganisationReportVisibleEmployees.Name = "employeeAssignmentStateControlOrganisationReportVisibleEmployees";
            this.employeeAssignmentStateControlOrganisationReportVisibleEmployees.Size = new System.Drawing.Size(422, 24);
            this.employeeAssignmentStateControlOrganisationReportVisibleEmployees.TabIndex = 32;
            // checkBoxCanAlterPublicOrganisationReportTemplate
            this.checkBoxCanAlterPublicOrganisationReportTemplate.AutoSize = true;
            this.checkBoxCanAlterPublicOrganisationReportTemplate.Location = new System.Drawing.Point(157, 565);
            this.checkBoxCanAlterPublicOrganisationReportTemplate.Name = "checkBoxCanAlterPublicOrganisationReportTemplate";
            this.checkBoxCanAlterPublicOrganisationReportTemplate.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCanAlterPublicOrganisationReportTemplate.TabIndex = 31;
            this.checkBoxCanAlterPublicOrganisationReportTemplate.Text = "Globale Vorlagen anpassen";
            this.checkBoxCanAlterPublicOrganisationReportTemplate.UseVisualStyleBackColor = true;
            // checkBoxCanSeeBookingReportState
            this.checkBoxCanSeeBookingReportState.AutoSize = true;
            this.checkBoxCanSeeBookingReportState.Location = new System.Drawing.Point(29, 83);
            this.checkBoxCanSeeBookingReportState.Name = "checkBoxCanSeeBookingReportState";
            this.checkBoxCanSeeBookingReportState.Size = new System.Drawing.Size(144, 17);
            this.checkBoxCanSeeBookingReportState.TabIndex = 7;
            this.checkBoxCanSeeBookingReportState.Text = "Register Status anzeigen";
            this.checkBoxCanSeeBookingReportState.UseVisualStyleBackColor = true;
            // checkBoxCanSeeBookingReportSettings
            this.checkBoxCanSeeBookingReportSettings.AutoSize = true;
            this.checkBoxCanSeeBookingReportSettings.Location = new System.Drawing.Point(320, 57);
            this.checkBoxCanSeeBookingReportSettings.Name = "checkBoxCanSeeBookingReportSettings";
            this.checkBoxCanSeeBookingReportSettings.Size = new System.Drawing.Size(145, 17);
            this.checkBoxCanSeeBookingReportSettings.TabIndex = 6;
            this.checkBoxCanSeeBookingReportSettings.Text = "Darf Einstellungen öffnen";
            this.checkBoxCanSeeBookingReportSettings.UseVisualStyleBackColor = true;
            // employeeAssignmentStateControlBookingOverView
            this.employeeAssignmentStateControlBookingOverView.Location = new System.Drawing.Point(25, 211);
            this.employeeAssignmentStateControlBookingOverView.Name = "employeeAssignmentStateControlBookingOverView";
            this.employeeAssignmentStateControlBookingOverView.Size = new System.Drawing.Size(422, 25);
            this.employeeAssignmentStateControlBookingOverView.TabIndex = 13;
            // employeeAssignmentStateControlBookingReport
            this.employeeAssignmentStateControlBookingReport.Location = new System.Drawing.Point(25, 106);
            this.employeeAssignmentStateControlBookingReport.Name = "employeeAssignmentStateControlBookingReport";
            this.employeeAssignmentStateControlBookingReport.Size = new System.Drawing.Size(422, 24);
            this.employeeAssignmentStateControlBookingReport.TabIndex = 8;
            // checkBoxCanSeeEmployeeReport
            this.checkBoxCanSeeEmployeeReport.AutoSize = true;
            this.checkBoxCanSeeEmployeeReport.Location = new System.Drawing.Point(10, 694);
            this.checkBoxCanSeeEmployeeReport.Name = "checkBoxCanSeeEmployeeReport";
            this.checkBoxCanSeeEmployeeReport.Size = new System.Drawing.Size(164, 17);
            this.checkBoxCanSeeEmployeeReport.TabIndex = 37;
            this.checkBoxCanSeeEmployeeReport.Text = "Darf Mitarbeiter Export öffnen";
            this.checkBoxCanSeeEmployeeReport.UseVisualStyleBackColor = true;
            // checkBoxCanSeeAbsenceReport
            this.checkBoxCanSeeAbsenceReport.AutoSize = true;
            this.checkBoxCanSeeAbsenceReport.Location = new System.Drawing.Point(10, 618);
            this.checkBoxCanSeeAbsenceReport.Name = "checkBoxCanSeeAbsenceReport";
            this.checkBoxCanSeeAbsenceReport.Size = new System.Drawing.Size(180, 17);
            this.checkBoxCanSeeAbsenceReport.TabIndex = 33;
            this.checkBoxCanSeeAbsenceReport.Text = "Darf Abwesenheitsbericht öffnen";
            this.checkBoxCanSeeAbsenceReport.UseVisualStyleBackColor = true;
            // checkBoxCanSeeBookingReport
            this.checkBoxCanSeeBookingReport.AutoSize = true;
            this.checkBoxCanSeeBookingReport.Location = new System.Drawing.Point(10, 34);
            this.checkBoxCanSeeBookingReport.Name = "checkBoxCanSeeBookingReport";
            this.checkBoxCanSeeBookingReport.Size = new System.Drawing.Size(157, 17);
            this.checkBoxCanSeeBookingReport.TabIndex = 2;
            this.checkBoxCanSeeBookingReport.Text = "Darf Standardbericht öffnen";
            this.checkBoxCanSeeBookingReport.UseVisualStyleBackColor = true;
            // checkBoxCanSeeOrganisationReport
            this.checkBoxCanSeeOrganisationReport.AutoSize = true;
            this.checkBoxCanSeeOrganisationReport.Location = new System.Drawing.Point(10, 542);
            this.checkBoxCanSeeOrganisationReport.Name = "checkBoxCanSeeOrganisationReport";
            this.checkBoxCanSeeOrganisationReport.Size = new System.Drawing.Size(178, 17);
            this.checkBoxCanSeeOrganisationReport.TabIndex = 29;
            this.checkBoxCanSeeOrganisationReport.Text = "Darf Organisationsbericht öffnen";
            this.checkBoxCanSeeOrganisationReport.UseVisualStyleBackColor = true;
            // checkBoxCanAlterPublicBookingOverView
            this.checkBoxCanAlterPublicBookingOverView.AutoSize = true;
            this.checkBoxCanAlterPublicBookingOverView.Location = new System.Drawing.Point(155, 188);
            this.checkBoxCanAlterPublicBookingOverView.Name = "checkBoxCanAlterPublicBookingOverView";
            this.checkBoxCanAlterPublicBookingOverView.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCanAlterPublicBookingOverView.TabIndex = 12;
            this.checkBoxCanAlterPublicBookingOverView.Text = "Globale Vorlagen anpassen";
            this.checkBoxCanAlterPublicBookingOverView.UseVisualStyleBackColor = true;
            // checkBoxCanAlterBookingOverView
            this.checkBoxCanAlterBookingOverView.AutoSize = true;
            this.checkBoxCanAlterBookingOverView.Location = new System.Drawing.Point(28, 188);
            this.checkBoxCanAlterBookingOverView.Name = "checkBoxCanAlterBookingOverView";
            this.checkBoxCanAlterBookingOverView.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanAlterBookingOverView.TabIndex = 11;
            this.checkBoxCanAlterBookingOverView.Text = "Vorlagen anpassen";
            this.checkBoxCanAlterBookingOverView.UseVisualStyleBackColor = true;
            // checkBoxCanSeeBookingOverView
            this.checkBoxCanSeeBookingOverView.AutoSize = true;
            this.checkBoxCanSeeBookingOverView.Location = new System.Drawing.Point(10, 165);
            this.checkBoxCanSeeBookingOverView.Name = "checkBoxCanSeeBookingOverView";
            this.checkBoxCanSeeBookingOverView.Size = new System.Drawing.Size(173, 17);
            this.checkBoxCanSeeBookingOverView.TabIndex = 10;
            this.checkBoxCanSeeBookingOverView.Text = "Darf Buchungsübersicht öffnen";
            this.checkBoxCanSeeBookingOverView.UseVisualStyleBackColor = true;
            // ultraTabPageControl5
            this.ultraTabPageControl5.Controls.Add(this.panelAccountingProjectOnlyResponsible);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxCanEditRoundingInProjectTasks);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxCanEditAccountingInProjectTasks);
            this.ultraTabPageControl5.Controls.Add(this.employeeAssignmentStateControlAccounting);
            this.ultraTabPageControl5.Controls.Add(this.labelAccountingStates);
            this.ultraTabPageControl5.Controls.Add(this.ultraTreeAccountingStates);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxCanSeeAccounting);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(478, 433);
            // panelAccountingProjectOnlyResponsible
            this.panelAccountingProjectOnlyResponsible.Controls.Add(this.radioButtonAccountingProjectOnlyResponsible);
            this.panelAccountingProjectOnlyResponsible.Controls.Add(this.radioButtonAccountingProjectNotResponsible);
            this.panelAccountingProjectOnlyResponsible.Location = new System.Drawing.Point(36, 60);
            this.panelAccountingProjectOnlyResponsible.Name = "panelAccountingProjectOnlyResponsible";
            this.panelAccountingProjectOnlyResponsible.Size = new System.Drawing.Size(425, 23);
            this.panelAccountingProjectOnlyResponsible.TabIndex = 2;
            // radioButtonAccountingProjectOnlyResponsible
            this.radioButtonAccountingProjectOnlyResponsible.AutoSize = true;
            this.radioButtonAccountingProjectOnlyResponsible.Location = new System.Drawing.Point(153, 3);
            this.radioButtonAccountingProjectOnlyResponsible.Name = "radioButtonAccountingProjectOnlyResponsible";
            this.radioButtonAccountingProjectOnlyResponsible.Size = new System.Drawing.Size(168, 17);
            this.radioButtonAccountingProjectOnlyResponsible.TabIndex = 1;
            this.radioButtonAccountingProjectOnlyResponsible.TabStop = true;
            this.radioButtonAccountingProjectOnlyResponsible.Text = "Nur der eigenen Zuständigkeit";
            this.radioButtonAccountingProjectOnlyResponsible.UseVisualStyleBackColor = true;
            // radioButtonAccountingProjectNotResponsible
            this.radioButtonAccountingProjectNotResponsible.AutoSize = true;
            this.radioButtonAccountingProjectNotResponsible.Location = new System.Drawing.Point(3, 3);
            this.radioButtonAccountingProjectNotResponsible.Name = "radioButtonAccountingProjectNotResponsible";
            this.radioButtonAccountingProjectNotResponsible.Size = new System.Drawing.Size(132, 17);
            this.radioButtonAccountingProjectNotResponsible.TabIndex = 0;
            this.radioButtonAccountingProjectNotResponsible.TabStop = true;
            this.radioButtonAccountingProjectNotResponsible.Text = "Alle Kunden / Projekte";
            this.radioButtonAccountingProjectNotResponsible.UseVisualStyleBackColor = true;
            // checkBoxCanEditRoundingInProjectTasks
            this.checkBoxCanEditRoundingInProjectTasks.AutoSize = true;
            this.checkBoxCanEditRoundingInProjectTasks.Location = new System.Drawing.Point(34, 120);
            this.checkBoxCanEditRoundingInProjectTasks.Name = "checkBoxCanEditRoundingInProjectTasks";
            this.checkBoxCanEditRoundingInProjectTasks.Size = new System.Drawing.Size(244, 17);
            this.checkBoxCanEditRoundingInProjectTasks.TabIndex = 4;
            this.checkBoxCanEditRoundingInProjectTasks.Text = "Darf Rundungsformeln in Projekten anwenden";
            this.checkBoxCanEditRoundingInProjectTasks.UseVisualStyleBackColor = true;
            // checkBoxCanEditAccountingInProjectTasks
            this.checkBoxCanEditAccountingInProjectTasks.AutoSize = true;
            this.checkBoxCanEditAccountingInProjectTasks.Location = new System.Drawing.Point(13, 97);
            this.checkBoxCanEditAccountingInProjectTasks.Name = "checkBoxCanEditAccountingInProjectTasks";
            this.checkBoxCanEditAccountingInProjectTasks.Size = new System.Drawing.Size(230, 17);
            this.checkBoxCanEditAccountingInProjectTasks.TabIndex = 3;
            this.checkBoxCanEditAccountingInProjectTasks.Text = "Darf Faktura Status in Projekten bearbeiten";
            this.checkBoxCanEditAccountingInProjectTasks.UseVisualStyleBackColor = true;
            // employeeAssignmentStateControlAccounting
            this.employeeAssignmentStateControlAccounting.Location = new System.Drawing.Point(34, 30);
            this.employeeAssignmentStateControlAccounting.Name = "employeeAssignmentStateControlAccounting";
            this.employeeAssignmentStateControlAccounting.Size = new System.Drawing.Size(422, 29);
            this.employeeAssignmentStateControlAccounting.TabIndex = 1;
            // labelAccountingStates
            this.labelAccountingStates.AutoSize = true;
            this.labelAccountingStates.Location = new System.Drawing.Point(10, 146);
            this.labelAccountingStates.Name = "labelAccountingStates";
            this.labelAccountingStates.Size = new System.Drawing.Size(76, 13);
            this.labelAccountingStates.TabIndex = 5;
            this.labelAccountingStates.Text = "Faktura Status";
            // ultraTreeAccountingStates
            this.ultraTreeAccountingStates.ActiveNode = null;
            this.ultraTreeAccountingStates.AllowCollapse = false;
            this.ultraTreeAccountingStates.AutoCheck = false;
            this.ultraTreeAccountingStates.DependentOptions = null;
            this.ultraTreeAccountingStates.DependentOptionsParents = null;
            this.ultraTreeAccountingStates.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeAccountingStates.FillExplorer = false;
            this.ultraTreeAccountingStates.HideExtension = false;
            this.ultraTreeAccountingStates.IsChecking = false;
            this.ultraTreeAccountingStates.IsPivot = false;
            this.ultraTreeAccountingStates.Location = new System.Drawing.Point(13, 163);
            this.ultraTreeAccountingStates.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeAccountingStates.MandatoryOptions")));
            this.ultraTreeAccountingStates.MandatoryOptionsDefaults = null;
            this.ultraTreeAccountingStates.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeAccountingStates.MassCheckedNodes = null;
            this.ultraTreeAccountingStates.Name = "ultraTreeAccountingStates";
            this.ultraTreeAccountingStates.PreventRemove = false;
            this.ultraTreeAccountingStates.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeAccountingStates.RemoveAfterDrag = false;
            this.ultraTreeAccountingStates.ShowButton = false;
            this.ultraTreeAccountingStates.ShowCheckBox = false;
            this.ultraTreeAccountingStates.ShowImage = false;
            this.ultraTreeAccountingStates.ShowToolTips = false;
            this.ultraTreeAccountingStates.SimpleOptionParents = null;
            this.ultraTreeAccountingStates.Size = new System.Drawing.Size(183, 184);
            this.ultraTreeAccountingStates.TabIndex = 6;
            this.ultraTreeAccountingStates.TabStop = false;
            this.ultraTreeAccountingStates.UsePosition = false;
            // checkBoxCanSeeAccounting
            this.checkBoxCanSeeAccounting.AutoSize = true;
            this.checkBoxCanSeeAccounting.Location = new System.Drawing.Point(13, 7);
            this.checkBoxCanSeeAccounting.Name = "checkBoxCanSeeAccounting";
            this.checkBoxCanSeeAccounting.Size = new System.Drawing.Size(140, 17);
            this.checkBoxCanSeeAccounting.TabIndex = 0;
            this.checkBoxCanSeeAccounting.Text = "Darf Abrechnung öffnen";
            this.checkBoxCanSeeAccounting.UseVisualStyleBackColor = true;
            // ultraTabControl
            this.ultraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl.Location = new System.Drawing.Point(3, 30);
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl.Size = new System.Drawing.Size(482, 459);
            this.ultraTabControl.TabIndex = 0;
            ultraTab1.Key = "Organisation";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Organisation";
            ultraTab2.Key = "CustomerProjects";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Kunden / Projekte";
            ultraTab3.Key = "Extras";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Sonstiges";
            ultraTab4.Key = "Reports";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Berichte";
            ultraTab5.Key = "accounting";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Abrechnung";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            // ultraTabSharedControlsPage1
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(478, 433);
            // checkBoxUseAdmin
            this.checkBoxUseAdmin.AutoSize = true;
            this.checkBoxUseAdmin.Location = new System.Drawing.Point(3, 7);
            this.checkBoxUseAdmin.Name = "checkBoxUseAdmin";
            this.checkBoxUseAdmin.Size = new System.Drawing.Size(315, 17);
            this.checkBoxUseAdmin.TabIndex = 0;
            this.checkBoxUseAdmin.Text = "Der Mitarbeiter darf das PRIME Verwaltungsprogramm nutzen";
            this.checkBoxUseAdmin.UseVisualStyleBackColor = true;
            // checkBoxBlueAntImport
            this.checkBoxBlueAntImport.AutoSize = true;
            this.checkBoxBlueAntImport.Location = new System.Drawing.Point(266, 185);
            this.checkBoxBlueAntImport.Name = "checkBoxBlueAntImport";
            this.checkBoxBlueAntImport.Size = new System.Drawing.Size(138, 17);
            this.checkBoxBlueAntImport.TabIndex = 5;
            this.checkBoxBlueAntImport.Text = "BlurAnt Synchronisation";
            this.checkBoxBlueAntImport.UseVisualStyleBackColor = true;
            this.checkBoxBlueAntImport.Visible = false;
            // EmployeePrivilegesControl
            this.Controls.Add(this.checkBoxUseAdmin);
            this.Controls.Add(this.ultraTabControl);
            this.Name = "EmployeePrivilegesControl";
            this.Size = new System.Drawing.Size(488, 489);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelAssignmentsProjectOnlyResponsible.ResumeLayout(false);
            this.panelAssignmentsProjectOnlyResponsible.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.panelResources.ResumeLayout(false);
            this.panelResources.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelCostsPrices.ResumeLayout(false);
            this.panelCostsPrices.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.panelReports.ResumeLayout(false);
            this.panelReports.PerformLayout();
            this.panelTimeRecordReportOnlyResponsible.ResumeLayout(false);
            this.panelTimeRecordReportOnlyResponsible.PerformLayout();
            this.panelResourceReportProjectOnlyResponsible.ResumeLayout(false);
            this.panelResourceReportProjectOnlyResponsible.PerformLayout();
            this.panelProjectReportProjectOnlyResponsible.ResumeLayout(false);
            this.panelProjectReportProjectOnlyResponsible.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            this.panelAccountingProjectOnlyResponsible.ResumeLayout(false);
            this.panelAccountingProjectOnlyResponsible.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAccountingStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
