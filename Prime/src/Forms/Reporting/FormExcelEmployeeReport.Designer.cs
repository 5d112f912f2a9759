namespace Prime.Client.Forms.Reporting
{
    partial class FormExcelEmployeeReport
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBoxTemplate;
        private Prime.Client.Controls.TemplateSelectors.UserControlExcelEmployeeReportTemplateSelector userControlExcelEmployeeReportTemplateSelector;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Prime.Client.Controls.BaseExplorerBar explorerBarLeft;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl11;
        private Prime.Client.Controls.EmployeeTree employeeTree;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeOptions;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
        private Prime.Client.Controls.Date.DateRangePicker dateRangePicker;
        private Prime.Client.Controls.BaseExplorerBar explorerBarRight;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private Prime.Client.Controls.BaseCheckboxTree ultraTreeDetails;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
        private Prime.Client.Controls.PivotFieldsControl pivotFieldsControlDetails;
        private System.Windows.Forms.Button buttonExport;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Prime.Client.Controls.TemplateSelectors.UserControlExcelTimeRecordReportTemplateSelector userControlExcelTimeRecordReportTemplateSelector;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.Windows.Forms.Integration.ElementHost elementHost2;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExcelEmployeeReport));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.dateRangePicker = new Prime.Client.Controls.Date.DateRangePicker();
            this.ultraExplorerBarContainerControl11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.employeeTree = new Prime.Client.Controls.EmployeeTree();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeOptions = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeDetails = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.pivotFieldsControlDetails = new Prime.Client.Controls.PivotFieldsControl();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.userControlExcelTimeRecordReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelTimeRecordReportTemplateSelector();
            this.elementHost1.Child = this.userControlExcelTimeRecordReportTemplateSelector;
            this.groupBoxTemplate = new System.Windows.Forms.GroupBox();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.userControlExcelEmployeeReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelEmployeeReportTemplateSelector();
            this.elementHost2.Child = this.userControlExcelEmployeeReportTemplateSelector;
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.explorerBarLeft = new Prime.Client.Controls.BaseExplorerBar();
            this.explorerBarRight = new Prime.Client.Controls.BaseExplorerBar();
            this.buttonExport = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.ultraExplorerBarContainerControl6.SuspendLayout();
            this.ultraExplorerBarContainerControl11.SuspendLayout();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).BeginInit();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeDetails)).BeginInit();
            this.ultraExplorerBarContainerControl7.SuspendLayout();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.groupBoxTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarLeft)).BeginInit();
            this.explorerBarLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarRight)).BeginInit();
            this.explorerBarRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(347, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOK.Visible = false;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(439, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
            this.buttonApply.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(531, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Visible = false;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonExport);
            this.panelMain.Controls.Add(this.groupBoxTemplate);
            this.panelMain.Controls.Add(this.splitContainer1);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Size = new System.Drawing.Size(621, 636);
            // 
            // ultraExplorerBarContainerControl6
            // 
            this.ultraExplorerBarContainerControl6.Controls.Add(this.dateRangePicker);
            this.ultraExplorerBarContainerControl6.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControl6.MaximumSize = new System.Drawing.Size(4000, 80);
            this.ultraExplorerBarContainerControl6.MinimumSize = new System.Drawing.Size(0, 80);
            this.ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
            this.ultraExplorerBarContainerControl6.Size = new System.Drawing.Size(304, 80);
            this.ultraExplorerBarContainerControl6.TabIndex = 16;
            // 
            // dateRangePicker
            // 
            this.dateRangePicker.BackColor = System.Drawing.SystemColors.Window;
            this.dateRangePicker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.dateRangePicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateRangePicker.DateFrom = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dateRangePicker.DateState = Prime.Common.DatePartEnum.Year;
            this.dateRangePicker.DateTo = new System.DateTime(2010, 12, 31, 23, 59, 59, 999);
            this.dateRangePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateRangePicker.Location = new System.Drawing.Point(0, 0);
            this.dateRangePicker.Margin = new System.Windows.Forms.Padding(0);
            this.dateRangePicker.MaxDate = new System.DateTime(5000, 2, 1, 0, 0, 0, 0);
            this.dateRangePicker.MaximumSize = new System.Drawing.Size(40000, 80);
            this.dateRangePicker.MinDate = new System.DateTime(1873, 1, 1, 0, 0, 0, 0);
            this.dateRangePicker.MinimumSize = new System.Drawing.Size(2, 80);
            this.dateRangePicker.Name = "dateRangePicker";
            this.dateRangePicker.ShowDeactivate = false;
            this.dateRangePicker.Size = new System.Drawing.Size(304, 80);
            this.dateRangePicker.TabIndex = 29;
            // 
            // ultraExplorerBarContainerControl11
            // 
            this.ultraExplorerBarContainerControl11.Controls.Add(this.employeeTree);
            this.ultraExplorerBarContainerControl11.Location = new System.Drawing.Point(2, 132);
            this.ultraExplorerBarContainerControl11.Name = "ultraExplorerBarContainerControl11";
            this.ultraExplorerBarContainerControl11.Size = new System.Drawing.Size(304, 150);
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
            this.employeeTree.Size = new System.Drawing.Size(304, 150);
            this.employeeTree.TabIndex = 19;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.ultraTreeOptions);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(2, 309);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(304, 228);
            this.ultraExplorerBarContainerControl4.TabIndex = 15;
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
            this.ultraTreeOptions.Size = new System.Drawing.Size(304, 228);
            this.ultraTreeOptions.TabIndex = 5;
            this.ultraTreeOptions.TabStop = false;
            this.ultraTreeOptions.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraTreeDetails);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(264, 0);
            this.ultraExplorerBarContainerControl2.TabIndex = 7;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // ultraTreeDetails
            // 
            this.ultraTreeDetails.ActiveNode = null;
            this.ultraTreeDetails.AllowCollapse = false;
            this.ultraTreeDetails.AutoCheck = false;
            this.ultraTreeDetails.DependentOptions = null;
            this.ultraTreeDetails.DependentOptionsParents = null;
            this.ultraTreeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeDetails.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeDetails.FillExplorer = false;
            this.ultraTreeDetails.HideExtension = false;
            this.ultraTreeDetails.IsChecking = false;
            this.ultraTreeDetails.IsPivot = false;
            this.ultraTreeDetails.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeDetails.MandatoryOptions = null;
            this.ultraTreeDetails.MandatoryOptionsDefaults = null;
            this.ultraTreeDetails.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeDetails.MassCheckedNodes = null;
            this.ultraTreeDetails.Name = "ultraTreeDetails";
            this.ultraTreeDetails.PreventRemove = false;
            this.ultraTreeDetails.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeDetails.RemoveAfterDrag = false;
            this.ultraTreeDetails.ShowButton = false;
            this.ultraTreeDetails.ShowCheckBox = false;
            this.ultraTreeDetails.ShowImage = false;
            this.ultraTreeDetails.ShowToolTips = false;
            this.ultraTreeDetails.SimpleOptionParents = null;
            this.ultraTreeDetails.Size = new System.Drawing.Size(264, 0);
            this.ultraTreeDetails.TabIndex = 4;
            this.ultraTreeDetails.TabStop = false;
            this.ultraTreeDetails.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Controls.Add(this.pivotFieldsControlDetails);
            this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size(465, 0);
            this.ultraExplorerBarContainerControl7.TabIndex = 11;
            this.ultraExplorerBarContainerControl7.Visible = false;
            // 
            // pivotFieldsControlDetails
            // 
            this.pivotFieldsControlDetails.BackColor = System.Drawing.SystemColors.Window;
            this.pivotFieldsControlDetails.BaseSheetKey = null;
            this.pivotFieldsControlDetails.BaseSheetName = null;
            this.pivotFieldsControlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pivotFieldsControlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotFieldsControlDetails.IsInitialized = false;
            this.pivotFieldsControlDetails.Location = new System.Drawing.Point(0, 0);
            this.pivotFieldsControlDetails.MinimumSize = new System.Drawing.Size(50, 50);
            this.pivotFieldsControlDetails.Name = "pivotFieldsControlDetails";
            this.pivotFieldsControlDetails.Size = new System.Drawing.Size(465, 50);
            this.pivotFieldsControlDetails.TabIndex = 1;
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.elementHost1);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(2, 71);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(281, 26);
            this.ultraExplorerBarContainerControl1.TabIndex = 12;
            // 
            // elementHost1 / userControlExcelTimeRecordReportTemplateSelector
            // 
            this.userControlExcelTimeRecordReportTemplateSelector.DefaultId = null;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlExcelTimeRecordReportTemplateSelector.EditorControl = null;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.userControlExcelTimeRecordReportTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlExcelTimeRecordReportTemplateSelector.Name = "userControlExcelTimeRecordReportTemplateSelector";
            this.userControlExcelTimeRecordReportTemplateSelector.PopUpEditor = null;
            this.elementHost1.Size = new System.Drawing.Size(281, 26);
            this.userControlExcelTimeRecordReportTemplateSelector.TabIndex = 57;
            this.userControlExcelTimeRecordReportTemplateSelector.TemplateType = null;
            this.userControlExcelTimeRecordReportTemplateSelector.UsePopUpEditor = false;
            // 
            // groupBoxTemplate
            // 
            this.groupBoxTemplate.Controls.Add(this.elementHost2);
            this.groupBoxTemplate.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTemplate.Name = "groupBoxTemplate";
            this.groupBoxTemplate.Size = new System.Drawing.Size(308, 55);
            this.groupBoxTemplate.TabIndex = 43;
            this.groupBoxTemplate.TabStop = false;
            this.groupBoxTemplate.Text = "&Vorlage";
            // 
            // elementHost2 / userControlExcelEmployeeReportTemplateSelector
            // 
            this.elementHost2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlExcelEmployeeReportTemplateSelector.DefaultId = null;
            this.userControlExcelEmployeeReportTemplateSelector.EditorControl = null;
            this.elementHost2.Location = new System.Drawing.Point(6, 18);
            this.userControlExcelEmployeeReportTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlExcelEmployeeReportTemplateSelector.Name = "userControlExcelEmployeeReportTemplateSelector";
            this.userControlExcelEmployeeReportTemplateSelector.PopUpEditor = null;
            this.elementHost2.Size = new System.Drawing.Size(296, 26);
            this.userControlExcelEmployeeReportTemplateSelector.TabIndex = 0;
            this.userControlExcelEmployeeReportTemplateSelector.TemplateType = null;
            this.userControlExcelEmployeeReportTemplateSelector.UsePopUpEditor = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(12, 82);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.explorerBarLeft);
            this.splitContainer1.Panel1MinSize = 308;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.explorerBarRight);
            this.splitContainer1.Panel2MinSize = 10;
            this.splitContainer1.Size = new System.Drawing.Size(597, 548);
            this.splitContainer1.SplitterDistance = 308;
            this.splitContainer1.TabIndex = 31;
            // 
            // explorerBarLeft
            // 
            this.explorerBarLeft.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarLeft.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.None;
            this.explorerBarLeft.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarLeft.ColumnSpacing = 0;
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl11);
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl6);
            this.explorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl6;
            ultraExplorerBarGroup1.Key = "LimitByTime";
            ultraExplorerBarGroup1.Settings.ContainerHeight = 80;
            ultraExplorerBarGroup1.Text = "Zeitraum";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl11;
            ultraExplorerBarGroup2.Key = "LimitByEmployee";
            ultraExplorerBarGroup2.Text = "Mitarbeiter";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup3.Key = "options";
            ultraExplorerBarGroup3.Settings.ContainerHeight = 228;
            ultraExplorerBarGroup3.Text = "Optionen";
            this.explorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.explorerBarLeft.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarLeft.GroupSpacing = 0;
            this.explorerBarLeft.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarLeft.InvisibleCheckBoxes")));
            this.explorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.explorerBarLeft.Margins.Bottom = 0;
            this.explorerBarLeft.Margins.Left = 0;
            this.explorerBarLeft.Margins.Right = 0;
            this.explorerBarLeft.Margins.Top = 0;
            this.explorerBarLeft.Name = "explorerBarLeft";
            this.explorerBarLeft.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnButtonClick;
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Standard;
            this.explorerBarLeft.ScrollBarLook = scrollBarLook1;
            this.explorerBarLeft.ShowDefaultContextMenu = false;
            this.explorerBarLeft.Size = new System.Drawing.Size(308, 548);
            this.explorerBarLeft.TabIndex = 36;
            this.explorerBarLeft.TabStop = false;
            this.explorerBarLeft.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarLeft.UnCollapsable")));
            this.explorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // explorerBarRight
            // 
            this.explorerBarRight.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarRight.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.None;
            this.explorerBarRight.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarRight.ColumnSpacing = 0;
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControl7);
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.explorerBarRight.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup4.Expanded = false;
            ultraExplorerBarGroup4.Key = "Details";
            ultraExplorerBarGroup4.Text = "Details";
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl7;
            ultraExplorerBarGroup5.Expanded = false;
            ultraExplorerBarGroup5.Key = "DetailsPivot";
            ultraExplorerBarGroup5.Text = "Details Pivot";
            ultraExplorerBarGroup6.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup6.Settings.ContainerHeight = 26;
            ultraExplorerBarGroup6.Key = "DetailsTimeRecord";
            ultraExplorerBarGroup6.Text = "Standardbericht";
            this.explorerBarRight.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6});
            this.explorerBarRight.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarRight.GroupSpacing = 0;
            this.explorerBarRight.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarRight.InvisibleCheckBoxes")));
            this.explorerBarRight.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarRight.Location = new System.Drawing.Point(0, 0);
            this.explorerBarRight.Margin = new System.Windows.Forms.Padding(0);
            this.explorerBarRight.Margins.Bottom = 0;
            this.explorerBarRight.Margins.Left = 0;
            this.explorerBarRight.Margins.Right = 0;
            this.explorerBarRight.Margins.Top = 0;
            this.explorerBarRight.Name = "explorerBarRight";
            this.explorerBarRight.ShowDefaultContextMenu = false;
            this.explorerBarRight.Size = new System.Drawing.Size(285, 548);
            this.explorerBarRight.TabIndex = 36;
            this.explorerBarRight.TabStop = false;
            this.explorerBarRight.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarRight.UnCollapsable")));
            this.explorerBarRight.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.Location = new System.Drawing.Point(485, 15);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(0);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Padding = new System.Windows.Forms.Padding(3);
            this.buttonExport.Size = new System.Drawing.Size(124, 52);
            this.buttonExport.TabIndex = 55;
            this.buttonExport.Text = "       &Export-Report";
            this.buttonExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.UseVisualStyleBackColor = true;
            // 
            // FormExcelEmployeeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(621, 689);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(637, 728);
            this.Name = "FormExcelEmployeeReport";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Mitarbeiter Export";
            this.panelMain.ResumeLayout(false);
            this.ultraExplorerBarContainerControl6.ResumeLayout(false);
            this.ultraExplorerBarContainerControl11.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).EndInit();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeDetails)).EndInit();
            this.ultraExplorerBarContainerControl7.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.groupBoxTemplate.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarLeft)).EndInit();
            this.explorerBarLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarRight)).EndInit();
            this.explorerBarRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
