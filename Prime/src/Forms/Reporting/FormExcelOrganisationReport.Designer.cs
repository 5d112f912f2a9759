namespace Prime.Client.Forms.Reporting
{
    partial class FormExcelOrganisationReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExcelOrganisationReport));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.employeeTree = new Prime.Client.Controls.EmployeeTree();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeOptions = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeBranchFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeDepartmentFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeEmployeeFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeAssignmentFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.groupBoxTemplate = new System.Windows.Forms.GroupBox();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.userControlExcelOrganizationReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelOrganisationReportTemplateSelector();
            this.elementHost2.Child = this.userControlExcelOrganizationReportTemplateSelector;
            this.explorerBarLeft = new Prime.Client.Controls.BaseExplorerBar();
            this.explorerBarRight = new Prime.Client.Controls.BaseExplorerBar();
            this.buttonExport = new System.Windows.Forms.Button();
            this.checkBoxSwitchViews = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.ultraExplorerBarContainerControl11.SuspendLayout();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).BeginInit();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeBranchFields)).BeginInit();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeDepartmentFields)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeEmployeeFields)).BeginInit();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAssignmentFields)).BeginInit();
            this.groupBoxTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarLeft)).BeginInit();
            this.explorerBarLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarRight)).BeginInit();
            this.explorerBarRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(355, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOK.Visible = false;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(447, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
            this.buttonApply.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(539, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Visible = false;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonExport);
            this.panelMain.Controls.Add(this.checkBoxSwitchViews);
            this.panelMain.Controls.Add(this.explorerBarRight);
            this.panelMain.Controls.Add(this.explorerBarLeft);
            this.panelMain.Controls.Add(this.groupBoxTemplate);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Size = new System.Drawing.Size(629, 513);
            // 
            // ultraExplorerBarContainerControl11
            // 
            this.ultraExplorerBarContainerControl11.Controls.Add(this.employeeTree);
            this.ultraExplorerBarContainerControl11.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControl11.Name = "ultraExplorerBarContainerControl11";
            this.ultraExplorerBarContainerControl11.Size = new System.Drawing.Size(254, 150);
            this.ultraExplorerBarContainerControl11.TabIndex = 14;
            // 
            // employeeTree
            // 
            this.employeeTree.BackColor = System.Drawing.SystemColors.Window;
            this.employeeTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.employeeTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeTree.Location = new System.Drawing.Point(0, 0);
            this.employeeTree.Margin = new System.Windows.Forms.Padding(0);
            this.employeeTree.Name = "employeeTree";
            this.employeeTree.NegateFilter = false;
            this.employeeTree.SelectedItem = null;
            this.employeeTree.SelectedItemType = null;
            this.employeeTree.SelectedKey = null;
            this.employeeTree.SelectedPath = null;
            this.employeeTree.ShowInactive = false;
            this.employeeTree.Size = new System.Drawing.Size(254, 150);
            this.employeeTree.TabIndex = 20;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.ultraTreeOptions);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(2, 48);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(254, 0);
            this.ultraExplorerBarContainerControl4.TabIndex = 15;
            this.ultraExplorerBarContainerControl4.Visible = false;
            // 
            // ultraTreeOptions
            // 
            this.ultraTreeOptions.ActiveNode = null;
            this.ultraTreeOptions.AllowCollapse = false;
            this.ultraTreeOptions.AutoCheck = false;
            this.ultraTreeOptions.DependentOptions = null;
            this.ultraTreeOptions.DependentOptionsParents = null;
            this.ultraTreeOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeOptions.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeOptions.FillExplorer = false;
            this.ultraTreeOptions.HideExtension = false;
            this.ultraTreeOptions.IsChecking = false;
            this.ultraTreeOptions.IsPivot = false;
            this.ultraTreeOptions.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeOptions.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeOptions.MandatoryOptions")));
            this.ultraTreeOptions.MandatoryOptionsDefaults = null;
            this.ultraTreeOptions.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeOptions.MassCheckedNodes = null;
            this.ultraTreeOptions.Name = "ultraTreeOptions";
            this.ultraTreeOptions.PreventRemove = false;
            this.ultraTreeOptions.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeOptions.RemoveAfterDrag = false;
            this.ultraTreeOptions.ShowButton = false;
            this.ultraTreeOptions.ShowCheckBox = false;
            this.ultraTreeOptions.ShowImage = false;
            this.ultraTreeOptions.ShowToolTips = false;
            this.ultraTreeOptions.SimpleOptionParents = null;
            this.ultraTreeOptions.Size = new System.Drawing.Size(254, 0);
            this.ultraTreeOptions.TabIndex = 5;
            this.ultraTreeOptions.TabStop = false;
            this.ultraTreeOptions.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraTreeBranchFields);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(473, 0);
            this.ultraExplorerBarContainerControl2.TabIndex = 7;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // ultraTreeBranchFields
            // 
            this.ultraTreeBranchFields.ActiveNode = null;
            this.ultraTreeBranchFields.AllowCollapse = false;
            this.ultraTreeBranchFields.AutoCheck = false;
            this.ultraTreeBranchFields.DependentOptions = null;
            this.ultraTreeBranchFields.DependentOptionsParents = null;
            this.ultraTreeBranchFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeBranchFields.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeBranchFields.FillExplorer = false;
            this.ultraTreeBranchFields.HideExtension = false;
            this.ultraTreeBranchFields.IsChecking = false;
            this.ultraTreeBranchFields.IsPivot = false;
            this.ultraTreeBranchFields.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeBranchFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeBranchFields.MandatoryOptions")));
            this.ultraTreeBranchFields.MandatoryOptionsDefaults = null;
            this.ultraTreeBranchFields.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeBranchFields.MassCheckedNodes = null;
            this.ultraTreeBranchFields.Name = "ultraTreeBranchFields";
            this.ultraTreeBranchFields.PreventRemove = false;
            this.ultraTreeBranchFields.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeBranchFields.RemoveAfterDrag = false;
            this.ultraTreeBranchFields.ShowButton = false;
            this.ultraTreeBranchFields.ShowCheckBox = false;
            this.ultraTreeBranchFields.ShowImage = false;
            this.ultraTreeBranchFields.ShowToolTips = false;
            this.ultraTreeBranchFields.SimpleOptionParents = null;
            this.ultraTreeBranchFields.Size = new System.Drawing.Size(473, 0);
            this.ultraTreeBranchFields.TabIndex = 4;
            this.ultraTreeBranchFields.TabStop = false;
            this.ultraTreeBranchFields.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.ultraTreeDepartmentFields);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(465, 0);
            this.ultraExplorerBarContainerControl1.TabIndex = 8;
            this.ultraExplorerBarContainerControl1.Visible = false;
            // 
            // ultraTreeDepartmentFields
            // 
            this.ultraTreeDepartmentFields.ActiveNode = null;
            this.ultraTreeDepartmentFields.AllowCollapse = false;
            this.ultraTreeDepartmentFields.AutoCheck = false;
            this.ultraTreeDepartmentFields.DependentOptions = null;
            this.ultraTreeDepartmentFields.DependentOptionsParents = null;
            this.ultraTreeDepartmentFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeDepartmentFields.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeDepartmentFields.FillExplorer = false;
            this.ultraTreeDepartmentFields.HideExtension = false;
            this.ultraTreeDepartmentFields.IsChecking = false;
            this.ultraTreeDepartmentFields.IsPivot = false;
            this.ultraTreeDepartmentFields.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeDepartmentFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeDepartmentFields.MandatoryOptions")));
            this.ultraTreeDepartmentFields.MandatoryOptionsDefaults = null;
            this.ultraTreeDepartmentFields.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeDepartmentFields.MassCheckedNodes = null;
            this.ultraTreeDepartmentFields.Name = "ultraTreeDepartmentFields";
            this.ultraTreeDepartmentFields.PreventRemove = false;
            this.ultraTreeDepartmentFields.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeDepartmentFields.RemoveAfterDrag = false;
            this.ultraTreeDepartmentFields.ShowButton = false;
            this.ultraTreeDepartmentFields.ShowCheckBox = false;
            this.ultraTreeDepartmentFields.ShowImage = false;
            this.ultraTreeDepartmentFields.ShowToolTips = false;
            this.ultraTreeDepartmentFields.SimpleOptionParents = null;
            this.ultraTreeDepartmentFields.Size = new System.Drawing.Size(465, 0);
            this.ultraTreeDepartmentFields.TabIndex = 5;
            this.ultraTreeDepartmentFields.TabStop = false;
            this.ultraTreeDepartmentFields.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.ultraTreeEmployeeFields);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(465, 0);
            this.ultraExplorerBarContainerControl3.TabIndex = 9;
            this.ultraExplorerBarContainerControl3.Visible = false;
            // 
            // ultraTreeEmployeeFields
            // 
            this.ultraTreeEmployeeFields.ActiveNode = null;
            this.ultraTreeEmployeeFields.AllowCollapse = false;
            this.ultraTreeEmployeeFields.AutoCheck = false;
            this.ultraTreeEmployeeFields.DependentOptions = null;
            this.ultraTreeEmployeeFields.DependentOptionsParents = null;
            this.ultraTreeEmployeeFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeEmployeeFields.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeEmployeeFields.FillExplorer = false;
            this.ultraTreeEmployeeFields.HideExtension = false;
            this.ultraTreeEmployeeFields.IsChecking = false;
            this.ultraTreeEmployeeFields.IsPivot = false;
            this.ultraTreeEmployeeFields.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeEmployeeFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeEmployeeFields.MandatoryOptions")));
            this.ultraTreeEmployeeFields.MandatoryOptionsDefaults = null;
            this.ultraTreeEmployeeFields.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeEmployeeFields.MassCheckedNodes = null;
            this.ultraTreeEmployeeFields.Name = "ultraTreeEmployeeFields";
            this.ultraTreeEmployeeFields.PreventRemove = false;
            this.ultraTreeEmployeeFields.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeEmployeeFields.RemoveAfterDrag = false;
            this.ultraTreeEmployeeFields.ShowButton = false;
            this.ultraTreeEmployeeFields.ShowCheckBox = false;
            this.ultraTreeEmployeeFields.ShowImage = false;
            this.ultraTreeEmployeeFields.ShowToolTips = false;
            this.ultraTreeEmployeeFields.SimpleOptionParents = null;
            this.ultraTreeEmployeeFields.Size = new System.Drawing.Size(465, 0);
            this.ultraTreeEmployeeFields.TabIndex = 5;
            this.ultraTreeEmployeeFields.TabStop = false;
            this.ultraTreeEmployeeFields.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.ultraTreeAssignmentFields);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(2, 94);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(336, 150);
            this.ultraExplorerBarContainerControl5.TabIndex = 10;
            // 
            // ultraTreeAssignmentFields
            // 
            this.ultraTreeAssignmentFields.ActiveNode = null;
            this.ultraTreeAssignmentFields.AllowCollapse = false;
            this.ultraTreeAssignmentFields.AutoCheck = false;
            this.ultraTreeAssignmentFields.DependentOptions = null;
            this.ultraTreeAssignmentFields.DependentOptionsParents = null;
            this.ultraTreeAssignmentFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeAssignmentFields.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeAssignmentFields.FillExplorer = false;
            this.ultraTreeAssignmentFields.HideExtension = false;
            this.ultraTreeAssignmentFields.IsChecking = false;
            this.ultraTreeAssignmentFields.IsPivot = false;
            this.ultraTreeAssignmentFields.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeAssignmentFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeAssignmentFields.MandatoryOptions")));
            this.ultraTreeAssignmentFields.MandatoryOptionsDefaults = null;
            this.ultraTreeAssignmentFields.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeAssignmentFields.MassCheckedNodes = null;
            this.ultraTreeAssignmentFields.Name = "ultraTreeAssignmentFields";
            this.ultraTreeAssignmentFields.PreventRemove = false;
            this.ultraTreeAssignmentFields.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeAssignmentFields.RemoveAfterDrag = false;
            this.ultraTreeAssignmentFields.ShowButton = false;
            this.ultraTreeAssignmentFields.ShowCheckBox = false;
            this.ultraTreeAssignmentFields.ShowImage = false;
            this.ultraTreeAssignmentFields.ShowToolTips = false;
            this.ultraTreeAssignmentFields.SimpleOptionParents = null;
            this.ultraTreeAssignmentFields.Size = new System.Drawing.Size(336, 150);
            this.ultraTreeAssignmentFields.TabIndex = 5;
            this.ultraTreeAssignmentFields.TabStop = false;
            this.ultraTreeAssignmentFields.UsePosition = false;
            // 
            // groupBoxTemplate
            // 
            this.groupBoxTemplate.Controls.Add(this.elementHost2);
            this.groupBoxTemplate.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTemplate.Name = "groupBoxTemplate";
            this.groupBoxTemplate.Size = new System.Drawing.Size(350, 54);
            this.groupBoxTemplate.TabIndex = 43;
            this.groupBoxTemplate.TabStop = false;
            this.groupBoxTemplate.Text = "&Vorlage";
            // 
            // elementHost2
            // 
            this.elementHost2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlExcelOrganizationReportTemplateSelector.DefaultId = null;
            this.userControlExcelOrganizationReportTemplateSelector.EditorControl = null;
            this.elementHost2.Location = new System.Drawing.Point(6, 18);
            this.userControlExcelOrganizationReportTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlExcelOrganizationReportTemplateSelector.Name = "userControlExcelOrganizationReportTemplateSelector";
            this.userControlExcelOrganizationReportTemplateSelector.PopUpEditor = null;
            this.elementHost2.Size = new System.Drawing.Size(336, 26);
            this.userControlExcelOrganizationReportTemplateSelector.TabIndex = 0;
            this.userControlExcelOrganizationReportTemplateSelector.TemplateType = null;
            this.userControlExcelOrganizationReportTemplateSelector.UsePopUpEditor = false;
            // 
            // explorerBarLeft
            // 
            this.explorerBarLeft.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarLeft.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.None;
            this.explorerBarLeft.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarLeft.ColumnSpacing = 0;
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl11);
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl4);
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl11;
            ultraExplorerBarGroup1.Key = "LimitByEmployee";
            ultraExplorerBarGroup1.Text = "Mitarbeiter";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup2.Expanded = false;
            ultraExplorerBarGroup2.Key = "options";
            ultraExplorerBarGroup2.Settings.ContainerHeight = 228;
            ultraExplorerBarGroup2.Text = "Optionen";
            this.explorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.explorerBarLeft.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarLeft.GroupSpacing = 0;
            this.explorerBarLeft.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarLeft.InvisibleCheckBoxes")));
            this.explorerBarLeft.Location = new System.Drawing.Point(12, 76);
            this.explorerBarLeft.Margins.Bottom = 0;
            this.explorerBarLeft.Margins.Left = 0;
            this.explorerBarLeft.Margins.Right = 0;
            this.explorerBarLeft.Margins.Top = 0;
            this.explorerBarLeft.Name = "explorerBarLeft";
            this.explorerBarLeft.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnButtonClick;
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Standard;
            this.explorerBarLeft.ScrollBarLook = scrollBarLook1;
            this.explorerBarLeft.ShowDefaultContextMenu = false;
            this.explorerBarLeft.Size = new System.Drawing.Size(258, 434);
            this.explorerBarLeft.TabIndex = 46;
            this.explorerBarLeft.TabStop = false;
            this.explorerBarLeft.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarLeft.UnCollapsable")));
            this.explorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // explorerBarRight
            // 
            this.explorerBarRight.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarRight.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.None;
            this.explorerBarRight.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarRight.ColumnSpacing = 0;
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControl5);
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup3.Expanded = false;
            ultraExplorerBarGroup3.Key = "ShowBranch";
            ultraExplorerBarGroup3.Text = "Filiale";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup4.Expanded = false;
            ultraExplorerBarGroup4.Key = "ShowDepartment";
            ultraExplorerBarGroup4.Text = "Abteilung";
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup5.Expanded = false;
            ultraExplorerBarGroup5.Key = "ShowEmployee";
            ultraExplorerBarGroup5.Settings.ContainerHeight = 228;
            ultraExplorerBarGroup5.Text = "Mitarbeiter";
            ultraExplorerBarGroup6.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup6.Key = "ShowAssignment";
            ultraExplorerBarGroup6.Text = "Zuweisungen";
            this.explorerBarRight.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6});
            this.explorerBarRight.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarRight.GroupSpacing = 0;
            this.explorerBarRight.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarRight.InvisibleCheckBoxes")));
            this.explorerBarRight.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarRight.Location = new System.Drawing.Point(277, 76);
            this.explorerBarRight.Margin = new System.Windows.Forms.Padding(0);
            this.explorerBarRight.Margins.Bottom = 0;
            this.explorerBarRight.Margins.Left = 0;
            this.explorerBarRight.Margins.Right = 0;
            this.explorerBarRight.Margins.Top = 0;
            this.explorerBarRight.Name = "explorerBarRight";
            this.explorerBarRight.ShowDefaultContextMenu = false;
            this.explorerBarRight.Size = new System.Drawing.Size(340, 434);
            this.explorerBarRight.TabIndex = 47;
            this.explorerBarRight.TabStop = false;
            this.explorerBarRight.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarRight.UnCollapsable")));
            this.explorerBarRight.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // buttonExport
            // 
            this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.Location = new System.Drawing.Point(365, 17);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(0);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Padding = new System.Windows.Forms.Padding(3);
            this.buttonExport.Size = new System.Drawing.Size(124, 50);
            this.buttonExport.TabIndex = 57;
            this.buttonExport.Text = "       &Export-Report";
            this.buttonExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.UseVisualStyleBackColor = true;
            // 
            // checkBoxSwitchViews
            // 
            this.checkBoxSwitchViews.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxSwitchViews.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSwitchViews.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxSwitchViews.Location = new System.Drawing.Point(493, 17);
            this.checkBoxSwitchViews.Name = "checkBoxSwitchViews";
            this.checkBoxSwitchViews.Padding = new System.Windows.Forms.Padding(3);
            this.checkBoxSwitchViews.Size = new System.Drawing.Size(124, 50);
            this.checkBoxSwitchViews.TabIndex = 56;
            this.checkBoxSwitchViews.Text = "       Einstellungen  >";
            this.checkBoxSwitchViews.UseVisualStyleBackColor = true;
            // 
            // FormExcelOrganisationReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(629, 566);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(645, 605);
            this.Name = "FormExcelOrganisationReport";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Organisationsbericht";
            this.panelMain.ResumeLayout(false);
            this.ultraExplorerBarContainerControl11.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).EndInit();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeBranchFields)).EndInit();
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeDepartmentFields)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeEmployeeFields)).EndInit();
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAssignmentFields)).EndInit();
            this.groupBoxTemplate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarLeft)).EndInit();
            this.explorerBarLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarRight)).EndInit();
            this.explorerBarRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTemplate;
        private Prime.Client.Controls.TemplateSelectors.UserControlExcelOrganisationReportTemplateSelector userControlExcelOrganizationReportTemplateSelector;
        private Prime.Client.Controls.BaseExplorerBar explorerBarRight;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeBranchFields;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeDepartmentFields;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeEmployeeFields;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeAssignmentFields;
        private Prime.Client.Controls.BaseExplorerBar explorerBarLeft;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl11;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeOptions;
        private Prime.Client.Controls.EmployeeTree employeeTree;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.CheckBox checkBoxSwitchViews;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
    }
}
