namespace Prime.Client.Forms.Reporting
{
    public partial class FormTimeRecordSummary : BaseReport, Prime.ClientInterfaces.ITemplateEditorControl<Prime.DataObjects.ExcelTimeRecordSummaryMonthReportTemplateData>, Prime.ClientInterfaces.ITemplateEditorControl<Prime.DataObjects.ExcelTimeRecordSummaryYearReportTemplateData>, Prime.ClientInterfaces.ITemplateEditorControl<Prime.DataObjects.ExcelTimeRecordSummaryEmployeeReportTemplateData>
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTimeRecordSummary));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup19 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup20 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook4 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup21 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup22 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup23 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup24 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup25 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook6 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.employeeTreeMonth = new Prime.Client.Controls.EmployeeTree();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.legendGridMonth = new Prime.Client.Controls.ColorLegendGrid();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeOptionsMonth = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeColumnsMonth = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeSummariesMonth = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.employeeTreeYear = new Prime.Client.Controls.EmployeeTree();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.legendGridYear = new Prime.Client.Controls.ColorLegendGrid();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeOptionsYear = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeColumnsYear = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeSummariesYear = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.employeeTreeEmployee = new Prime.Client.Controls.EmployeeTree();
            this.ultraExplorerBarContainerControl11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.legendGridEmployee = new Prime.Client.Controls.ColorLegendGrid();
            this.ultraExplorerBarContainerControl12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeOptionsEmployee = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl14 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeColumnsEmployee = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeSummariesEmployee = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraTabPageControl1Helper = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.explorerBarMonth = new Prime.Client.Controls.BaseExplorerBar();
            this.elementHostTemplateMonth = new System.Windows.Forms.Integration.ElementHost();
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelTimeRecordSummaryMonthReportTemplateSelector();
            this.dateEditorMonth = new Prime.Client.Controls.Date.DateEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.explorerBarYear = new Prime.Client.Controls.BaseExplorerBar();
            this.elementHostTemplateYear = new System.Windows.Forms.Integration.ElementHost();
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelTimeRecordSummaryYearReportTemplateSelector();
            this.dateEditorYear = new Prime.Client.Controls.Date.DateEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dateRangePickerEmployee = new Prime.Client.Controls.Date.DateRangePicker();
            this.explorerBarEmployee = new Prime.Client.Controls.BaseExplorerBar();
            this.elementHostTemplateEmployee = new System.Windows.Forms.Integration.ElementHost();
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelTimeRecordSummaryEmployeeReportTemplateSelector();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonExcelExport = new System.Windows.Forms.Button();
            this.ultraTabControlBookingReport = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.elementHostEmployee = new System.Windows.Forms.Integration.ElementHost();
            this.timeRecordGridEmployee = new Prime.Client.Controls.Grids.GridControlBase();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.elementHostMonth = new System.Windows.Forms.Integration.ElementHost();
            this.timeRecordGridMonth = new Prime.Client.Controls.Grids.GridControlBase();
            this.elementHostYear = new System.Windows.Forms.Integration.ElementHost();
            this.timeRecordGridYear = new Prime.Client.Controls.Grids.GridControlBase();
            this.panelMain.SuspendLayout();
            this.ultraExplorerBarContainerControl7.SuspendLayout();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptionsMonth)).BeginInit();
            this.ultraExplorerBarContainerControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeColumnsMonth)).BeginInit();
            this.ultraExplorerBarContainerControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeSummariesMonth)).BeginInit();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptionsYear)).BeginInit();
            this.ultraExplorerBarContainerControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeColumnsYear)).BeginInit();
            this.ultraExplorerBarContainerControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeSummariesYear)).BeginInit();
            this.ultraExplorerBarContainerControl13.SuspendLayout();
            this.ultraExplorerBarContainerControl11.SuspendLayout();
            this.ultraExplorerBarContainerControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptionsEmployee)).BeginInit();
            this.ultraExplorerBarContainerControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeColumnsEmployee)).BeginInit();
            this.ultraExplorerBarContainerControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeSummariesEmployee)).BeginInit();
            this.ultraTabPageControl1Helper.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarMonth)).BeginInit();
            this.explorerBarMonth.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarYear)).BeginInit();
            this.explorerBarYear.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarEmployee)).BeginInit();
            this.explorerBarEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlBookingReport)).BeginInit();
            this.ultraTabControlBookingReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point( 860, 4 );
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point( 952, 4 );
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point( 1044, 4 );
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add( this.splitContainer1 );
            this.panelMain.Size = new System.Drawing.Size( 1134, 783 );
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Controls.Add( this.employeeTreeMonth );
            this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point( 2, 25 );
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size( 284, 150 );
            this.ultraExplorerBarContainerControl7.TabIndex = 14;
            // 
            // employeeTreeMonth
            // 
            this.employeeTreeMonth.BackColor = System.Drawing.SystemColors.Window;
            this.employeeTreeMonth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.employeeTreeMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeTreeMonth.Location = new System.Drawing.Point( 0, 0 );
            this.employeeTreeMonth.Margin = new System.Windows.Forms.Padding( 0 );
            this.employeeTreeMonth.Name = "employeeTreeMonth";
            this.employeeTreeMonth.NegateFilter = false;
            this.employeeTreeMonth.SelectedItem = null;
            this.employeeTreeMonth.SelectedItemType = null;
            this.employeeTreeMonth.SelectedKey = null;
            this.employeeTreeMonth.SelectedPath = null;
            this.employeeTreeMonth.ShowInactive = false;
            this.employeeTreeMonth.Size = new System.Drawing.Size( 284, 150 );
            this.employeeTreeMonth.TabIndex = 19;
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add( this.legendGridMonth );
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point( 2, 202 );
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size( 284, 150 );
            this.ultraExplorerBarContainerControl1.TabIndex = 10;
            // 
            // legendGridMonth
            // 
            this.legendGridMonth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.legendGridMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendGridMonth.Location = new System.Drawing.Point( 0, 0 );
            this.legendGridMonth.Name = "legendGridMonth";
            this.legendGridMonth.Size = new System.Drawing.Size( 284, 150 );
            this.legendGridMonth.TabIndex = 2;
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add( this.ultraTreeOptionsMonth );
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point( 2, 225 );
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size( 245, 0 );
            this.ultraExplorerBarContainerControl2.TabIndex = 13;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // ultraTreeOptionsMonth
            // 
            this.ultraTreeOptionsMonth.ActiveNode = null;
            this.ultraTreeOptionsMonth.AllowCollapse = false;
            this.ultraTreeOptionsMonth.AutoCheck = false;
            this.ultraTreeOptionsMonth.DependentOptions = null;
            this.ultraTreeOptionsMonth.DependentOptionsParents = null;
            this.ultraTreeOptionsMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeOptionsMonth.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeOptionsMonth.FillExplorer = false;
            this.ultraTreeOptionsMonth.HideExtension = false;
            this.ultraTreeOptionsMonth.IsChecking = false;
            this.ultraTreeOptionsMonth.IsPivot = false;
            this.ultraTreeOptionsMonth.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeOptionsMonth.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject( "ultraTreeOptionsMonth.MandatoryOptions" )));
            this.ultraTreeOptionsMonth.MandatoryOptionsDefaults = null;
            this.ultraTreeOptionsMonth.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeOptionsMonth.MassCheckedNodes = null;
            this.ultraTreeOptionsMonth.Name = "ultraTreeOptionsMonth";
            this.ultraTreeOptionsMonth.PreventRemove = false;
            this.ultraTreeOptionsMonth.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeOptionsMonth.RemoveAfterDrag = false;
            this.ultraTreeOptionsMonth.ShowButton = false;
            this.ultraTreeOptionsMonth.ShowCheckBox = false;
            this.ultraTreeOptionsMonth.ShowImage = false;
            this.ultraTreeOptionsMonth.ShowToolTips = false;
            this.ultraTreeOptionsMonth.SimpleOptionParents = null;
            this.ultraTreeOptionsMonth.Size = new System.Drawing.Size( 245, 0 );
            this.ultraTreeOptionsMonth.TabIndex = 31;
            this.ultraTreeOptionsMonth.TabStop = false;
            this.ultraTreeOptionsMonth.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl8
            // 
            this.ultraExplorerBarContainerControl8.Controls.Add( this.ultraTreeColumnsMonth );
            this.ultraExplorerBarContainerControl8.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
            this.ultraExplorerBarContainerControl8.Size = new System.Drawing.Size( 245, 0 );
            this.ultraExplorerBarContainerControl8.TabIndex = 15;
            this.ultraExplorerBarContainerControl8.Visible = false;
            // 
            // ultraTreeColumnsMonth
            // 
            this.ultraTreeColumnsMonth.ActiveNode = null;
            this.ultraTreeColumnsMonth.AllowCollapse = false;
            this.ultraTreeColumnsMonth.AutoCheck = false;
            this.ultraTreeColumnsMonth.DependentOptions = null;
            this.ultraTreeColumnsMonth.DependentOptionsParents = null;
            this.ultraTreeColumnsMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeColumnsMonth.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeColumnsMonth.FillExplorer = false;
            this.ultraTreeColumnsMonth.HideExtension = false;
            this.ultraTreeColumnsMonth.IsChecking = false;
            this.ultraTreeColumnsMonth.IsPivot = false;
            this.ultraTreeColumnsMonth.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeColumnsMonth.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject( "ultraTreeColumnsMonth.MandatoryOptions" )));
            this.ultraTreeColumnsMonth.MandatoryOptionsDefaults = null;
            this.ultraTreeColumnsMonth.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeColumnsMonth.MassCheckedNodes = null;
            this.ultraTreeColumnsMonth.Name = "ultraTreeColumnsMonth";
            this.ultraTreeColumnsMonth.PreventRemove = false;
            this.ultraTreeColumnsMonth.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeColumnsMonth.RemoveAfterDrag = false;
            this.ultraTreeColumnsMonth.ShowButton = false;
            this.ultraTreeColumnsMonth.ShowCheckBox = false;
            this.ultraTreeColumnsMonth.ShowImage = false;
            this.ultraTreeColumnsMonth.ShowToolTips = false;
            this.ultraTreeColumnsMonth.SimpleOptionParents = null;
            this.ultraTreeColumnsMonth.Size = new System.Drawing.Size( 245, 0 );
            this.ultraTreeColumnsMonth.TabIndex = 32;
            this.ultraTreeColumnsMonth.TabStop = false;
            this.ultraTreeColumnsMonth.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl10
            // 
            this.ultraExplorerBarContainerControl10.Controls.Add( this.ultraTreeSummariesMonth );
            this.ultraExplorerBarContainerControl10.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraExplorerBarContainerControl10.Name = "ultraExplorerBarContainerControl10";
            this.ultraExplorerBarContainerControl10.Size = new System.Drawing.Size( 245, 0 );
            this.ultraExplorerBarContainerControl10.TabIndex = 16;
            this.ultraExplorerBarContainerControl10.Visible = false;
            // 
            // ultraTreeSummariesMonth
            // 
            this.ultraTreeSummariesMonth.ActiveNode = null;
            this.ultraTreeSummariesMonth.AllowCollapse = false;
            this.ultraTreeSummariesMonth.AutoCheck = false;
            this.ultraTreeSummariesMonth.DependentOptions = null;
            this.ultraTreeSummariesMonth.DependentOptionsParents = null;
            this.ultraTreeSummariesMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeSummariesMonth.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeSummariesMonth.FillExplorer = false;
            this.ultraTreeSummariesMonth.HideExtension = false;
            this.ultraTreeSummariesMonth.IsChecking = false;
            this.ultraTreeSummariesMonth.IsPivot = false;
            this.ultraTreeSummariesMonth.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeSummariesMonth.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject( "ultraTreeSummariesMonth.MandatoryOptions" )));
            this.ultraTreeSummariesMonth.MandatoryOptionsDefaults = null;
            this.ultraTreeSummariesMonth.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeSummariesMonth.MassCheckedNodes = null;
            this.ultraTreeSummariesMonth.Name = "ultraTreeSummariesMonth";
            this.ultraTreeSummariesMonth.PreventRemove = false;
            this.ultraTreeSummariesMonth.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeSummariesMonth.RemoveAfterDrag = false;
            this.ultraTreeSummariesMonth.ShowButton = false;
            this.ultraTreeSummariesMonth.ShowCheckBox = false;
            this.ultraTreeSummariesMonth.ShowImage = false;
            this.ultraTreeSummariesMonth.ShowToolTips = false;
            this.ultraTreeSummariesMonth.SimpleOptionParents = null;
            this.ultraTreeSummariesMonth.Size = new System.Drawing.Size( 245, 0 );
            this.ultraTreeSummariesMonth.TabIndex = 32;
            this.ultraTreeSummariesMonth.TabStop = false;
            this.ultraTreeSummariesMonth.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add( this.employeeTreeYear );
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point( 2, 25 );
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size( 284, 150 );
            this.ultraExplorerBarContainerControl5.TabIndex = 14;
            // 
            // employeeTreeYear
            // 
            this.employeeTreeYear.BackColor = System.Drawing.SystemColors.Window;
            this.employeeTreeYear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.employeeTreeYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeTreeYear.Location = new System.Drawing.Point( 0, 0 );
            this.employeeTreeYear.Margin = new System.Windows.Forms.Padding( 2 );
            this.employeeTreeYear.Name = "employeeTreeYear";
            this.employeeTreeYear.NegateFilter = false;
            this.employeeTreeYear.SelectedItem = null;
            this.employeeTreeYear.SelectedItemType = null;
            this.employeeTreeYear.SelectedKey = null;
            this.employeeTreeYear.SelectedPath = null;
            this.employeeTreeYear.ShowInactive = false;
            this.employeeTreeYear.Size = new System.Drawing.Size( 284, 150 );
            this.employeeTreeYear.TabIndex = 19;
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add( this.legendGridYear );
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point( 2, 202 );
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size( 261, 0 );
            this.ultraExplorerBarContainerControl3.TabIndex = 10;
            this.ultraExplorerBarContainerControl3.Visible = false;
            // 
            // legendGridYear
            // 
            this.legendGridYear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.legendGridYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendGridYear.Location = new System.Drawing.Point( 0, 0 );
            this.legendGridYear.Name = "legendGridYear";
            this.legendGridYear.Size = new System.Drawing.Size( 261, 0 );
            this.legendGridYear.TabIndex = 3;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add( this.ultraTreeOptionsYear );
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point( 2, 379 );
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size( 244, 0 );
            this.ultraExplorerBarContainerControl4.TabIndex = 13;
            this.ultraExplorerBarContainerControl4.Visible = false;
            // 
            // ultraTreeOptionsYear
            // 
            this.ultraTreeOptionsYear.ActiveNode = null;
            this.ultraTreeOptionsYear.AllowCollapse = false;
            this.ultraTreeOptionsYear.AutoCheck = false;
            this.ultraTreeOptionsYear.DependentOptions = null;
            this.ultraTreeOptionsYear.DependentOptionsParents = null;
            this.ultraTreeOptionsYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeOptionsYear.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeOptionsYear.FillExplorer = false;
            this.ultraTreeOptionsYear.HideExtension = false;
            this.ultraTreeOptionsYear.IsChecking = false;
            this.ultraTreeOptionsYear.IsPivot = false;
            this.ultraTreeOptionsYear.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeOptionsYear.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject( "ultraTreeOptionsYear.MandatoryOptions" )));
            this.ultraTreeOptionsYear.MandatoryOptionsDefaults = null;
            this.ultraTreeOptionsYear.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeOptionsYear.MassCheckedNodes = null;
            this.ultraTreeOptionsYear.Name = "ultraTreeOptionsYear";
            this.ultraTreeOptionsYear.PreventRemove = false;
            this.ultraTreeOptionsYear.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeOptionsYear.RemoveAfterDrag = false;
            this.ultraTreeOptionsYear.ShowButton = false;
            this.ultraTreeOptionsYear.ShowCheckBox = false;
            this.ultraTreeOptionsYear.ShowImage = false;
            this.ultraTreeOptionsYear.ShowToolTips = false;
            this.ultraTreeOptionsYear.SimpleOptionParents = null;
            this.ultraTreeOptionsYear.Size = new System.Drawing.Size( 244, 0 );
            this.ultraTreeOptionsYear.TabIndex = 31;
            this.ultraTreeOptionsYear.TabStop = false;
            this.ultraTreeOptionsYear.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl6
            // 
            this.ultraExplorerBarContainerControl6.Controls.Add( this.ultraTreeColumnsYear );
            this.ultraExplorerBarContainerControl6.Location = new System.Drawing.Point( 2, 248 );
            this.ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
            this.ultraExplorerBarContainerControl6.Size = new System.Drawing.Size( 284, 150 );
            this.ultraExplorerBarContainerControl6.TabIndex = 15;
            // 
            // ultraTreeColumnsYear
            // 
            this.ultraTreeColumnsYear.ActiveNode = null;
            this.ultraTreeColumnsYear.AllowCollapse = false;
            this.ultraTreeColumnsYear.AutoCheck = false;
            this.ultraTreeColumnsYear.DependentOptions = null;
            this.ultraTreeColumnsYear.DependentOptionsParents = null;
            this.ultraTreeColumnsYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeColumnsYear.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeColumnsYear.FillExplorer = false;
            this.ultraTreeColumnsYear.HideExtension = false;
            this.ultraTreeColumnsYear.IsChecking = false;
            this.ultraTreeColumnsYear.IsPivot = false;
            this.ultraTreeColumnsYear.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeColumnsYear.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject( "ultraTreeColumnsYear.MandatoryOptions" )));
            this.ultraTreeColumnsYear.MandatoryOptionsDefaults = null;
            this.ultraTreeColumnsYear.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeColumnsYear.MassCheckedNodes = null;
            this.ultraTreeColumnsYear.Name = "ultraTreeColumnsYear";
            this.ultraTreeColumnsYear.PreventRemove = false;
            this.ultraTreeColumnsYear.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeColumnsYear.RemoveAfterDrag = false;
            this.ultraTreeColumnsYear.ShowButton = false;
            this.ultraTreeColumnsYear.ShowCheckBox = false;
            this.ultraTreeColumnsYear.ShowImage = false;
            this.ultraTreeColumnsYear.ShowToolTips = false;
            this.ultraTreeColumnsYear.SimpleOptionParents = null;
            this.ultraTreeColumnsYear.Size = new System.Drawing.Size( 284, 150 );
            this.ultraTreeColumnsYear.TabIndex = 32;
            this.ultraTreeColumnsYear.TabStop = false;
            this.ultraTreeColumnsYear.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl9
            // 
            this.ultraExplorerBarContainerControl9.Controls.Add( this.ultraTreeSummariesYear );
            this.ultraExplorerBarContainerControl9.Location = new System.Drawing.Point( 2, 425 );
            this.ultraExplorerBarContainerControl9.Name = "ultraExplorerBarContainerControl9";
            this.ultraExplorerBarContainerControl9.Size = new System.Drawing.Size( 284, 150 );
            this.ultraExplorerBarContainerControl9.TabIndex = 16;
            // 
            // ultraTreeSummariesYear
            // 
            this.ultraTreeSummariesYear.ActiveNode = null;
            this.ultraTreeSummariesYear.AllowCollapse = false;
            this.ultraTreeSummariesYear.AutoCheck = false;
            this.ultraTreeSummariesYear.DependentOptions = null;
            this.ultraTreeSummariesYear.DependentOptionsParents = null;
            this.ultraTreeSummariesYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeSummariesYear.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeSummariesYear.FillExplorer = false;
            this.ultraTreeSummariesYear.HideExtension = false;
            this.ultraTreeSummariesYear.IsChecking = false;
            this.ultraTreeSummariesYear.IsPivot = false;
            this.ultraTreeSummariesYear.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeSummariesYear.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject( "ultraTreeSummariesYear.MandatoryOptions" )));
            this.ultraTreeSummariesYear.MandatoryOptionsDefaults = null;
            this.ultraTreeSummariesYear.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeSummariesYear.MassCheckedNodes = null;
            this.ultraTreeSummariesYear.Name = "ultraTreeSummariesYear";
            this.ultraTreeSummariesYear.PreventRemove = false;
            this.ultraTreeSummariesYear.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeSummariesYear.RemoveAfterDrag = false;
            this.ultraTreeSummariesYear.ShowButton = false;
            this.ultraTreeSummariesYear.ShowCheckBox = false;
            this.ultraTreeSummariesYear.ShowImage = false;
            this.ultraTreeSummariesYear.ShowToolTips = false;
            this.ultraTreeSummariesYear.SimpleOptionParents = null;
            this.ultraTreeSummariesYear.Size = new System.Drawing.Size( 284, 150 );
            this.ultraTreeSummariesYear.TabIndex = 32;
            this.ultraTreeSummariesYear.TabStop = false;
            this.ultraTreeSummariesYear.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl13
            // 
            this.ultraExplorerBarContainerControl13.Controls.Add( this.employeeTreeEmployee );
            this.ultraExplorerBarContainerControl13.Location = new System.Drawing.Point( 2, 25 );
            this.ultraExplorerBarContainerControl13.Name = "ultraExplorerBarContainerControl13";
            this.ultraExplorerBarContainerControl13.Size = new System.Drawing.Size( 267, 150 );
            this.ultraExplorerBarContainerControl13.TabIndex = 14;
            // 
            // employeeTreeEmployee
            // 
            this.employeeTreeEmployee.BackColor = System.Drawing.SystemColors.Window;
            this.employeeTreeEmployee.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.employeeTreeEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeTreeEmployee.Location = new System.Drawing.Point( 0, 0 );
            this.employeeTreeEmployee.Margin = new System.Windows.Forms.Padding( 2 );
            this.employeeTreeEmployee.Name = "employeeTreeEmployee";
            this.employeeTreeEmployee.NegateFilter = false;
            this.employeeTreeEmployee.SelectedItem = null;
            this.employeeTreeEmployee.SelectedItemType = null;
            this.employeeTreeEmployee.SelectedKey = null;
            this.employeeTreeEmployee.SelectedPath = null;
            this.employeeTreeEmployee.ShowInactive = false;
            this.employeeTreeEmployee.Size = new System.Drawing.Size( 267, 150 );
            this.employeeTreeEmployee.TabIndex = 19;
            // 
            // ultraExplorerBarContainerControl11
            // 
            this.ultraExplorerBarContainerControl11.Controls.Add( this.legendGridEmployee );
            this.ultraExplorerBarContainerControl11.Location = new System.Drawing.Point( 2, 202 );
            this.ultraExplorerBarContainerControl11.Name = "ultraExplorerBarContainerControl11";
            this.ultraExplorerBarContainerControl11.Size = new System.Drawing.Size( 261, 0 );
            this.ultraExplorerBarContainerControl11.TabIndex = 10;
            this.ultraExplorerBarContainerControl11.Visible = false;
            // 
            // legendGridEmployee
            // 
            this.legendGridEmployee.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.legendGridEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendGridEmployee.Location = new System.Drawing.Point( 0, 0 );
            this.legendGridEmployee.Name = "legendGridEmployee";
            this.legendGridEmployee.Size = new System.Drawing.Size( 261, 0 );
            this.legendGridEmployee.TabIndex = 3;
            // 
            // ultraExplorerBarContainerControl12
            // 
            this.ultraExplorerBarContainerControl12.Controls.Add( this.ultraTreeOptionsEmployee );
            this.ultraExplorerBarContainerControl12.Location = new System.Drawing.Point( 2, 225 );
            this.ultraExplorerBarContainerControl12.Name = "ultraExplorerBarContainerControl12";
            this.ultraExplorerBarContainerControl12.Size = new System.Drawing.Size( 267, 150 );
            this.ultraExplorerBarContainerControl12.TabIndex = 13;
            // 
            // ultraTreeOptionsEmployee
            // 
            this.ultraTreeOptionsEmployee.ActiveNode = null;
            this.ultraTreeOptionsEmployee.AllowCollapse = false;
            this.ultraTreeOptionsEmployee.AutoCheck = false;
            this.ultraTreeOptionsEmployee.DependentOptions = null;
            this.ultraTreeOptionsEmployee.DependentOptionsParents = null;
            this.ultraTreeOptionsEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeOptionsEmployee.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeOptionsEmployee.FillExplorer = false;
            this.ultraTreeOptionsEmployee.HideExtension = false;
            this.ultraTreeOptionsEmployee.IsChecking = false;
            this.ultraTreeOptionsEmployee.IsPivot = false;
            this.ultraTreeOptionsEmployee.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeOptionsEmployee.MandatoryOptions = null;
            this.ultraTreeOptionsEmployee.MandatoryOptionsDefaults = null;
            this.ultraTreeOptionsEmployee.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeOptionsEmployee.MassCheckedNodes = null;
            this.ultraTreeOptionsEmployee.Name = "ultraTreeOptionsEmployee";
            this.ultraTreeOptionsEmployee.PreventRemove = false;
            this.ultraTreeOptionsEmployee.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeOptionsEmployee.RemoveAfterDrag = false;
            this.ultraTreeOptionsEmployee.ShowButton = false;
            this.ultraTreeOptionsEmployee.ShowCheckBox = false;
            this.ultraTreeOptionsEmployee.ShowImage = false;
            this.ultraTreeOptionsEmployee.ShowToolTips = false;
            this.ultraTreeOptionsEmployee.SimpleOptionParents = null;
            this.ultraTreeOptionsEmployee.Size = new System.Drawing.Size( 267, 150 );
            this.ultraTreeOptionsEmployee.TabIndex = 31;
            this.ultraTreeOptionsEmployee.TabStop = false;
            this.ultraTreeOptionsEmployee.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl14
            // 
            this.ultraExplorerBarContainerControl14.Controls.Add( this.ultraTreeColumnsEmployee );
            this.ultraExplorerBarContainerControl14.Location = new System.Drawing.Point( 2, 402 );
            this.ultraExplorerBarContainerControl14.Name = "ultraExplorerBarContainerControl14";
            this.ultraExplorerBarContainerControl14.Size = new System.Drawing.Size( 267, 150 );
            this.ultraExplorerBarContainerControl14.TabIndex = 15;
            // 
            // ultraTreeColumnsEmployee
            // 
            this.ultraTreeColumnsEmployee.ActiveNode = null;
            this.ultraTreeColumnsEmployee.AllowCollapse = false;
            this.ultraTreeColumnsEmployee.AutoCheck = false;
            this.ultraTreeColumnsEmployee.DependentOptions = null;
            this.ultraTreeColumnsEmployee.DependentOptionsParents = null;
            this.ultraTreeColumnsEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeColumnsEmployee.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeColumnsEmployee.FillExplorer = false;
            this.ultraTreeColumnsEmployee.HideExtension = false;
            this.ultraTreeColumnsEmployee.IsChecking = false;
            this.ultraTreeColumnsEmployee.IsPivot = false;
            this.ultraTreeColumnsEmployee.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeColumnsEmployee.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject( "ultraTreeColumnsEmployee.MandatoryOptions" )));
            this.ultraTreeColumnsEmployee.MandatoryOptionsDefaults = null;
            this.ultraTreeColumnsEmployee.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeColumnsEmployee.MassCheckedNodes = null;
            this.ultraTreeColumnsEmployee.Name = "ultraTreeColumnsEmployee";
            this.ultraTreeColumnsEmployee.PreventRemove = false;
            this.ultraTreeColumnsEmployee.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeColumnsEmployee.RemoveAfterDrag = false;
            this.ultraTreeColumnsEmployee.ShowButton = false;
            this.ultraTreeColumnsEmployee.ShowCheckBox = false;
            this.ultraTreeColumnsEmployee.ShowImage = false;
            this.ultraTreeColumnsEmployee.ShowToolTips = false;
            this.ultraTreeColumnsEmployee.SimpleOptionParents = null;
            this.ultraTreeColumnsEmployee.Size = new System.Drawing.Size( 267, 150 );
            this.ultraTreeColumnsEmployee.TabIndex = 32;
            this.ultraTreeColumnsEmployee.TabStop = false;
            this.ultraTreeColumnsEmployee.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl15
            // 
            this.ultraExplorerBarContainerControl15.Controls.Add( this.ultraTreeSummariesEmployee );
            this.ultraExplorerBarContainerControl15.Location = new System.Drawing.Point( 2, 579 );
            this.ultraExplorerBarContainerControl15.Name = "ultraExplorerBarContainerControl15";
            this.ultraExplorerBarContainerControl15.Size = new System.Drawing.Size( 267, 150 );
            this.ultraExplorerBarContainerControl15.TabIndex = 16;
            // 
            // ultraTreeSummariesEmployee
            // 
            this.ultraTreeSummariesEmployee.ActiveNode = null;
            this.ultraTreeSummariesEmployee.AllowCollapse = false;
            this.ultraTreeSummariesEmployee.AutoCheck = false;
            this.ultraTreeSummariesEmployee.DependentOptions = null;
            this.ultraTreeSummariesEmployee.DependentOptionsParents = null;
            this.ultraTreeSummariesEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeSummariesEmployee.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeSummariesEmployee.FillExplorer = false;
            this.ultraTreeSummariesEmployee.HideExtension = false;
            this.ultraTreeSummariesEmployee.IsChecking = false;
            this.ultraTreeSummariesEmployee.IsPivot = false;
            this.ultraTreeSummariesEmployee.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTreeSummariesEmployee.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject( "ultraTreeSummariesEmployee.MandatoryOptions" )));
            this.ultraTreeSummariesEmployee.MandatoryOptionsDefaults = null;
            this.ultraTreeSummariesEmployee.Margin = new System.Windows.Forms.Padding( 0 );
            this.ultraTreeSummariesEmployee.MassCheckedNodes = null;
            this.ultraTreeSummariesEmployee.Name = "ultraTreeSummariesEmployee";
            this.ultraTreeSummariesEmployee.PreventRemove = false;
            this.ultraTreeSummariesEmployee.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeSummariesEmployee.RemoveAfterDrag = false;
            this.ultraTreeSummariesEmployee.ShowButton = false;
            this.ultraTreeSummariesEmployee.ShowCheckBox = false;
            this.ultraTreeSummariesEmployee.ShowImage = false;
            this.ultraTreeSummariesEmployee.ShowToolTips = false;
            this.ultraTreeSummariesEmployee.SimpleOptionParents = null;
            this.ultraTreeSummariesEmployee.Size = new System.Drawing.Size( 267, 150 );
            this.ultraTreeSummariesEmployee.TabIndex = 32;
            this.ultraTreeSummariesEmployee.TabStop = false;
            this.ultraTreeSummariesEmployee.UsePosition = false;
            // 
            // ultraTabPageControl1Helper
            // 
            this.ultraTabPageControl1Helper.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl1Helper.Name = "ultraTabPageControl1Helper";
            this.ultraTabPageControl1Helper.Size = new System.Drawing.Size( 296, 753 );
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add( this.explorerBarMonth );
            this.ultraTabPageControl1.Controls.Add( this.elementHostTemplateMonth );
            this.ultraTabPageControl1.Controls.Add( this.dateEditorMonth );
            this.ultraTabPageControl1.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size( 296, 753 );
            // 
            // explorerBarMonth
            // 
            this.explorerBarMonth.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarMonth.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.BringToTop;
            this.explorerBarMonth.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarMonth.ColumnSpacing = 0;
            this.explorerBarMonth.Controls.Add( this.ultraExplorerBarContainerControl1 );
            this.explorerBarMonth.Controls.Add( this.ultraExplorerBarContainerControl2 );
            this.explorerBarMonth.Controls.Add( this.ultraExplorerBarContainerControl7 );
            this.explorerBarMonth.Controls.Add( this.ultraExplorerBarContainerControl8 );
            this.explorerBarMonth.Controls.Add( this.ultraExplorerBarContainerControl10 );
            ultraExplorerBarGroup7.Container = this.ultraExplorerBarContainerControl7;
            ultraExplorerBarGroup7.Key = "employees";
            ultraExplorerBarGroup7.Text = "Mitarbeiter";
            ultraExplorerBarGroup8.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup8.Key = "legend";
            ultraExplorerBarGroup8.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup8.Text = "Legende";
            ultraExplorerBarGroup9.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup9.Expanded = false;
            ultraExplorerBarGroup9.Key = "options";
            ultraExplorerBarGroup9.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup9.Text = "Optionen";
            ultraExplorerBarGroup10.Container = this.ultraExplorerBarContainerControl8;
            ultraExplorerBarGroup10.Expanded = false;
            ultraExplorerBarGroup10.Key = "ShowmonthRows";
            ultraExplorerBarGroup10.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup10.Text = "Spalten";
            ultraExplorerBarGroup11.Container = this.ultraExplorerBarContainerControl10;
            ultraExplorerBarGroup11.Expanded = false;
            ultraExplorerBarGroup11.Key = "ShowmonthSummaries";
            ultraExplorerBarGroup11.Text = "Kopfzeilen";
            this.explorerBarMonth.Groups.AddRange( new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup7,
            ultraExplorerBarGroup8,
            ultraExplorerBarGroup9,
            ultraExplorerBarGroup10,
            ultraExplorerBarGroup11} );
            this.explorerBarMonth.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarMonth.GroupSpacing = 0;
            this.explorerBarMonth.HiddenExpander = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarMonth.HiddenExpander" )));
            this.explorerBarMonth.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarMonth.InvisibleCheckBoxes" )));
            this.explorerBarMonth.Location = new System.Drawing.Point( 5, 68 );
            this.explorerBarMonth.Margins.Bottom = 0;
            this.explorerBarMonth.Margins.Left = 0;
            this.explorerBarMonth.Margins.Right = 0;
            this.explorerBarMonth.Margins.Top = 0;
            this.explorerBarMonth.Name = "explorerBarMonth";
            this.explorerBarMonth.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnButtonClick;
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Standard;
            this.explorerBarMonth.ScrollBarLook = scrollBarLook2;
            this.explorerBarMonth.SettingsKey = "FormTimeRecordSummary.explorerBarMonth";
            this.explorerBarMonth.ShowDefaultContextMenu = false;
            this.explorerBarMonth.Size = new System.Drawing.Size( 288, 683 );
            this.explorerBarMonth.TabIndex = 50;
            this.explorerBarMonth.TabStop = false;
            this.explorerBarMonth.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarMonth.UnCollapsable" )));
            this.explorerBarMonth.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.VisualStudio2005;
            // 
            // elementHostTemplateMonth
            // 
            this.elementHostTemplateMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHostTemplateMonth.Location = new System.Drawing.Point( 5, 9 );
            this.elementHostTemplateMonth.Name = "elementHostTemplateMonth";
            this.elementHostTemplateMonth.Size = new System.Drawing.Size( 288, 26 );
            this.elementHostTemplateMonth.Child = this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector;
            // 
            // userControlExcelTimeRecordSummaryMonthReportTemplateSelector
            // 
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.DefaultId = null;
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.EditorControl = null;
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.Name = "userControlExcelTimeRecordSummaryMonthReportTemplateSelector";
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.PopUpEditor = null;
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.TabIndex = 45;
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.TemplateType = null;
            this.userControlExcelTimeRecordSummaryMonthReportTemplateSelector.UsePopUpEditor = false;
            // 
            // dateEditorMonth
            // 
            this.dateEditorMonth.BackColor = System.Drawing.SystemColors.Window;
            this.dateEditorMonth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateEditorMonth.DateState = Prime.Common.DatePartEnum.Month;
            this.dateEditorMonth.DateTime = new System.DateTime( 2014, 8, 14, 0, 0, 0, 0 );
            this.dateEditorMonth.Location = new System.Drawing.Point( 5, 41 );
            this.dateEditorMonth.MaxDate = new System.DateTime( 3000, 2, 1, 0, 0, 0, 0 );
            this.dateEditorMonth.MaximumSize = new System.Drawing.Size( 3000, 22 );
            this.dateEditorMonth.MinDate = new System.DateTime( 1974, 1, 1, 0, 0, 0, 0 );
            this.dateEditorMonth.MinimumSize = new System.Drawing.Size( 120, 21 );
            this.dateEditorMonth.MyCulture = new System.Globalization.CultureInfo( "de-DE" );
            this.dateEditorMonth.Name = "dateEditorMonth";
            this.dateEditorMonth.ShowDropDown = true;
            this.dateEditorMonth.ShowSpinButton = true;
            this.dateEditorMonth.Size = new System.Drawing.Size( 135, 21 );
            this.dateEditorMonth.SpinWrap = Prime.Client.Controls.Date.DateEditor.SpinWrapStyle.WrapEx;
            this.dateEditorMonth.TabIndex = 44;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add( this.explorerBarYear );
            this.ultraTabPageControl2.Controls.Add( this.elementHostTemplateYear );
            this.ultraTabPageControl2.Controls.Add( this.dateEditorYear );
            this.ultraTabPageControl2.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size( 296, 753 );
            // 
            // explorerBarYear
            // 
            this.explorerBarYear.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarYear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarYear.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.BringToTop;
            this.explorerBarYear.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarYear.ColumnSpacing = 0;
            this.explorerBarYear.Controls.Add( this.ultraExplorerBarContainerControl3 );
            this.explorerBarYear.Controls.Add( this.ultraExplorerBarContainerControl4 );
            this.explorerBarYear.Controls.Add( this.ultraExplorerBarContainerControl5 );
            this.explorerBarYear.Controls.Add( this.ultraExplorerBarContainerControl6 );
            this.explorerBarYear.Controls.Add( this.ultraExplorerBarContainerControl9 );
            ultraExplorerBarGroup12.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup12.Key = "employees";
            ultraExplorerBarGroup12.Text = "Mitarbeiter";
            ultraExplorerBarGroup13.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup13.Expanded = false;
            ultraExplorerBarGroup13.Key = "legend";
            ultraExplorerBarGroup13.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup13.Text = "Legende";
            ultraExplorerBarGroup16.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup16.Expanded = false;
            ultraExplorerBarGroup16.Key = "options";
            ultraExplorerBarGroup16.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup16.Text = "Optionen";
            ultraExplorerBarGroup19.Container = this.ultraExplorerBarContainerControl6;
            ultraExplorerBarGroup19.Key = "ShowyearRows";
            ultraExplorerBarGroup19.Text = "Monatszeilen";
            ultraExplorerBarGroup20.Container = this.ultraExplorerBarContainerControl9;
            ultraExplorerBarGroup20.Key = "ShowyearSummaries";
            ultraExplorerBarGroup20.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup20.Text = "Kopfzeilen";
            this.explorerBarYear.Groups.AddRange( new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup12,
            ultraExplorerBarGroup13,
            ultraExplorerBarGroup16,
            ultraExplorerBarGroup19,
            ultraExplorerBarGroup20} );
            this.explorerBarYear.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarYear.GroupSpacing = 0;
            this.explorerBarYear.HiddenExpander = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarYear.HiddenExpander" )));
            this.explorerBarYear.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarYear.InvisibleCheckBoxes" )));
            this.explorerBarYear.Location = new System.Drawing.Point( 5, 68 );
            this.explorerBarYear.Margins.Bottom = 0;
            this.explorerBarYear.Margins.Left = 0;
            this.explorerBarYear.Margins.Right = 0;
            this.explorerBarYear.Margins.Top = 0;
            this.explorerBarYear.Name = "explorerBarYear";
            this.explorerBarYear.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnButtonClick;
            scrollBarLook4.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Standard;
            this.explorerBarYear.ScrollBarLook = scrollBarLook4;
            this.explorerBarYear.SettingsKey = "FormTimeRecordSummary.explorerBarYear";
            this.explorerBarYear.ShowDefaultContextMenu = false;
            this.explorerBarYear.Size = new System.Drawing.Size( 288, 683 );
            this.explorerBarYear.TabIndex = 49;
            this.explorerBarYear.TabStop = false;
            this.explorerBarYear.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarYear.UnCollapsable" )));
            this.explorerBarYear.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.VisualStudio2005;
            // 
            // elementHostTemplateYear
            // 
            this.elementHostTemplateYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHostTemplateYear.Location = new System.Drawing.Point( 5, 9 );
            this.elementHostTemplateYear.Name = "elementHostTemplateYear";
            this.elementHostTemplateYear.Size = new System.Drawing.Size( 288, 26 );
            this.elementHostTemplateYear.Child = this.userControlExcelTimeRecordSummaryYearReportTemplateSelector;
            // 
            // userControlExcelTimeRecordSummaryYearReportTemplateSelector
            // 
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.DefaultId = null;
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.EditorControl = null;
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.Name = "userControlExcelTimeRecordSummaryYearReportTemplateSelector";
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.PopUpEditor = null;
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.TabIndex = 48;
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.TemplateType = null;
            this.userControlExcelTimeRecordSummaryYearReportTemplateSelector.UsePopUpEditor = false;
            // 
            // dateEditorYear
            // 
            this.dateEditorYear.BackColor = System.Drawing.SystemColors.Window;
            this.dateEditorYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateEditorYear.DateState = Prime.Common.DatePartEnum.Year;
            this.dateEditorYear.DateTime = new System.DateTime( 2014, 8, 14, 0, 0, 0, 0 );
            this.dateEditorYear.Location = new System.Drawing.Point( 5, 41 );
            this.dateEditorYear.MaxDate = new System.DateTime( 3000, 2, 1, 0, 0, 0, 0 );
            this.dateEditorYear.MaximumSize = new System.Drawing.Size( 3000, 22 );
            this.dateEditorYear.MinDate = new System.DateTime( 1974, 1, 1, 0, 0, 0, 0 );
            this.dateEditorYear.MinimumSize = new System.Drawing.Size( 120, 21 );
            this.dateEditorYear.MyCulture = new System.Globalization.CultureInfo( "de-DE" );
            this.dateEditorYear.Name = "dateEditorYear";
            this.dateEditorYear.ShowDropDown = true;
            this.dateEditorYear.ShowSpinButton = true;
            this.dateEditorYear.Size = new System.Drawing.Size( 130, 21 );
            this.dateEditorYear.SpinWrap = Prime.Client.Controls.Date.DateEditor.SpinWrapStyle.WrapEx;
            this.dateEditorYear.TabIndex = 47;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add( this.dateRangePickerEmployee );
            this.ultraTabPageControl3.Controls.Add( this.explorerBarEmployee );
            this.ultraTabPageControl3.Controls.Add( this.elementHostTemplateEmployee );
            this.ultraTabPageControl3.Location = new System.Drawing.Point( 1, 27 );
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size( 296, 753 );
            // 
            // dateRangePickerEmployee
            // 
            this.dateRangePickerEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dateRangePickerEmployee.BackColor = System.Drawing.SystemColors.Window;
            this.dateRangePickerEmployee.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.dateRangePickerEmployee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateRangePickerEmployee.DateFrom = new System.DateTime( 2010, 1, 1, 0, 0, 0, 0 );
            this.dateRangePickerEmployee.DateState = Prime.Common.DatePartEnum.Year;
            this.dateRangePickerEmployee.DateTo = new System.DateTime( 2010, 12, 31, 23, 59, 59, 999 );
            this.dateRangePickerEmployee.Location = new System.Drawing.Point( 4, 36 );
            this.dateRangePickerEmployee.Margin = new System.Windows.Forms.Padding( 0 );
            this.dateRangePickerEmployee.MaxDate = new System.DateTime( 5000, 2, 1, 0, 0, 0, 0 );
            this.dateRangePickerEmployee.MaximumSize = new System.Drawing.Size( 40000, 80 );
            this.dateRangePickerEmployee.MinDate = new System.DateTime( 1873, 1, 1, 0, 0, 0, 0 );
            this.dateRangePickerEmployee.MinimumSize = new System.Drawing.Size( 2, 80 );
            this.dateRangePickerEmployee.Name = "dateRangePickerEmployee";
            this.dateRangePickerEmployee.ShowDeactivate = false;
            this.dateRangePickerEmployee.Size = new System.Drawing.Size( 287, 80 );
            this.dateRangePickerEmployee.TabIndex = 53;
            this.dateRangePickerEmployee.SpecialRanges();
            // 
            // explorerBarEmployee
            // 
            this.explorerBarEmployee.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarEmployee.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.BringToTop;
            this.explorerBarEmployee.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarEmployee.ColumnSpacing = 0;
            this.explorerBarEmployee.Controls.Add( this.ultraExplorerBarContainerControl11 );
            this.explorerBarEmployee.Controls.Add( this.ultraExplorerBarContainerControl12 );
            this.explorerBarEmployee.Controls.Add( this.ultraExplorerBarContainerControl13 );
            this.explorerBarEmployee.Controls.Add( this.ultraExplorerBarContainerControl14 );
            this.explorerBarEmployee.Controls.Add( this.ultraExplorerBarContainerControl15 );
            ultraExplorerBarGroup21.Container = this.ultraExplorerBarContainerControl13;
            ultraExplorerBarGroup21.Key = "employees";
            ultraExplorerBarGroup21.Text = "Mitarbeiter";
            ultraExplorerBarGroup22.Container = this.ultraExplorerBarContainerControl11;
            ultraExplorerBarGroup22.Expanded = false;
            ultraExplorerBarGroup22.Key = "legend";
            ultraExplorerBarGroup22.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup22.Text = "Legende";
            ultraExplorerBarGroup23.Container = this.ultraExplorerBarContainerControl12;
            ultraExplorerBarGroup23.Key = "options";
            ultraExplorerBarGroup23.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup23.Text = "Optionen";
            ultraExplorerBarGroup24.Container = this.ultraExplorerBarContainerControl14;
            ultraExplorerBarGroup24.Key = "ShowemployeeRows";
            ultraExplorerBarGroup24.Text = "Monatszeilen";
            ultraExplorerBarGroup25.Container = this.ultraExplorerBarContainerControl15;
            ultraExplorerBarGroup25.Key = "ShowemployeeSummaries";
            ultraExplorerBarGroup25.Text = "Kopfzeilen";
            this.explorerBarEmployee.Groups.AddRange( new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup21,
            ultraExplorerBarGroup22,
            ultraExplorerBarGroup23,
            ultraExplorerBarGroup24,
            ultraExplorerBarGroup25} );
            this.explorerBarEmployee.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarEmployee.GroupSpacing = 0;
            this.explorerBarEmployee.HiddenExpander = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarEmployee.HiddenExpander" )));
            this.explorerBarEmployee.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarEmployee.InvisibleCheckBoxes" )));
            this.explorerBarEmployee.Location = new System.Drawing.Point( 4, 119 );
            this.explorerBarEmployee.Margins.Bottom = 0;
            this.explorerBarEmployee.Margins.Left = 0;
            this.explorerBarEmployee.Margins.Right = 0;
            this.explorerBarEmployee.Margins.Top = 0;
            this.explorerBarEmployee.Name = "explorerBarEmployee";
            this.explorerBarEmployee.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnButtonClick;
            scrollBarLook6.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Standard;
            this.explorerBarEmployee.ScrollBarLook = scrollBarLook6;
            this.explorerBarEmployee.SettingsKey = "FormTimeRecordSummary.explorerBarYear";
            this.explorerBarEmployee.ShowDefaultContextMenu = false;
            this.explorerBarEmployee.Size = new System.Drawing.Size( 288, 628 );
            this.explorerBarEmployee.TabIndex = 52;
            this.explorerBarEmployee.TabStop = false;
            this.explorerBarEmployee.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject( "explorerBarEmployee.UnCollapsable" )));
            this.explorerBarEmployee.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.VisualStudio2005;
            // 
            // elementHostTemplateEmployee
            // 
            this.elementHostTemplateEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHostTemplateEmployee.Location = new System.Drawing.Point( 4, 5 );
            this.elementHostTemplateEmployee.Name = "elementHostTemplateEmployee";
            this.elementHostTemplateEmployee.Size = new System.Drawing.Size( 288, 26 );
            this.elementHostTemplateEmployee.Child = this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector;
            // 
            // userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector
            // 
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.DefaultId = null;
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.EditorControl = null;
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.Name = "userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector";
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.PopUpEditor = null;
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.TabIndex = 51;
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.TemplateType = null;
            this.userControlExcelTimeRecordSummaryEmployeeReportTemplateSelector.UsePopUpEditor = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add( this.buttonExcelExport );
            this.splitContainer1.Panel1.Controls.Add( this.ultraTabControlBookingReport );
            this.splitContainer1.Panel1MinSize = 300;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add( this.elementHostEmployee );
            this.splitContainer1.Panel2.Controls.Add( this.elementHostMonth );
            this.splitContainer1.Panel2.Controls.Add( this.elementHostYear );
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 2 );
            this.splitContainer1.Size = new System.Drawing.Size( 1134, 783 );
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 32;
            // 
            // buttonExcelExport
            // 
            this.buttonExcelExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExcelExport.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonExcelExport.Location = new System.Drawing.Point( 202, 1 );
            this.buttonExcelExport.Margin = new System.Windows.Forms.Padding( 0 );
            this.buttonExcelExport.Name = "buttonExcelExport";
            this.buttonExcelExport.Size = new System.Drawing.Size( 96, 24 );
            this.buttonExcelExport.TabIndex = 48;
            this.buttonExcelExport.Text = "&Export-Report";
            this.buttonExcelExport.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.buttonExcelExport.UseVisualStyleBackColor = true;
            // 
            // ultraTabControlBookingReport
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTabControlBookingReport.ActiveTabAppearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTabControlBookingReport.Appearance = appearance16;
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTabControlBookingReport.ClientAreaAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTabControlBookingReport.CloseButtonAppearance = appearance18;
            this.ultraTabControlBookingReport.Controls.Add( this.ultraTabSharedControlsPage1 );
            this.ultraTabControlBookingReport.Controls.Add( this.ultraTabPageControl1Helper );
            this.ultraTabControlBookingReport.Controls.Add( this.ultraTabPageControl1 );
            this.ultraTabControlBookingReport.Controls.Add( this.ultraTabPageControl2 );
            this.ultraTabControlBookingReport.Controls.Add( this.ultraTabPageControl3 );
            this.ultraTabControlBookingReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControlBookingReport.Location = new System.Drawing.Point( 0, 0 );
            this.ultraTabControlBookingReport.Name = "ultraTabControlBookingReport";
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTabControlBookingReport.SelectedTabAppearance = appearance19;
            this.ultraTabControlBookingReport.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControlBookingReport.Size = new System.Drawing.Size( 300, 783 );
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTabControlBookingReport.TabHeaderAreaAppearance = appearance20;
            this.ultraTabControlBookingReport.TabIndex = 36;
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTabControlBookingReport.TabListButtonAppearance = appearance21;
            ultraTab1.Key = "helper";
            ultraTab1.TabPage = this.ultraTabPageControl1Helper;
            ultraTab1.Text = "Helper";
            ultraTab2.Key = "month";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Monat";
            ultraTab3.Key = "year";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Jahr";
            ultraTab4.Key = "employee";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Mitarbeiter";
            this.ultraTabControlBookingReport.Tabs.AddRange( new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4} );
            this.ultraTabControlBookingReport.TabSize = new System.Drawing.Size( 0, 24 );
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size( 296, 753 );
            // 
            // elementHostEmployee
            // 
            this.elementHostEmployee.ContextMenuStrip = this.contextMenuStrip;
            this.elementHostEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostEmployee.Location = new System.Drawing.Point( 0, 0 );
            this.elementHostEmployee.Name = "elementHostEmployee";
            this.elementHostEmployee.Size = new System.Drawing.Size( 830, 781 );
            this.elementHostEmployee.TabIndex = 42;
            this.elementHostEmployee.Text = "elementHost1";
            this.elementHostEmployee.Child = this.timeRecordGridEmployee;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size( 36, 4 );
            // 
            // elementHostMonth
            // 
            this.elementHostMonth.ContextMenuStrip = this.contextMenuStrip;
            this.elementHostMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostMonth.Location = new System.Drawing.Point( 0, 0 );
            this.elementHostMonth.Name = "elementHostMonth";
            this.elementHostMonth.Size = new System.Drawing.Size( 830, 781 );
            this.elementHostMonth.TabIndex = 41;
            this.elementHostMonth.Text = "elementHostMonth";
            this.elementHostMonth.Child = this.timeRecordGridMonth;
            // 
            // elementHostYear
            // 
            this.elementHostYear.ContextMenuStrip = this.contextMenuStrip;
            this.elementHostYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostYear.Location = new System.Drawing.Point( 0, 0 );
            this.elementHostYear.Name = "elementHostYear";
            this.elementHostYear.Size = new System.Drawing.Size( 830, 781 );
            this.elementHostYear.TabIndex = 41;
            this.elementHostYear.Text = "elementHostYear";
            this.elementHostYear.Visible = false;
            this.elementHostYear.Child = this.timeRecordGridYear;
            // 
            // FormTimeRecordSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 1134, 836 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "FormTimeRecordSummary";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Buchungsübersicht";
            this.Controls.SetChildIndex( this.panelMain, 0 );
            this.panelMain.ResumeLayout( false );
            this.ultraExplorerBarContainerControl7.ResumeLayout( false );
            this.ultraExplorerBarContainerControl1.ResumeLayout( false );
            this.ultraExplorerBarContainerControl2.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptionsMonth)).EndInit();
            this.ultraExplorerBarContainerControl8.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeColumnsMonth)).EndInit();
            this.ultraExplorerBarContainerControl10.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeSummariesMonth)).EndInit();
            this.ultraExplorerBarContainerControl5.ResumeLayout( false );
            this.ultraExplorerBarContainerControl3.ResumeLayout( false );
            this.ultraExplorerBarContainerControl4.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptionsYear)).EndInit();
            this.ultraExplorerBarContainerControl6.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeColumnsYear)).EndInit();
            this.ultraExplorerBarContainerControl9.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeSummariesYear)).EndInit();
            this.ultraExplorerBarContainerControl13.ResumeLayout( false );
            this.ultraExplorerBarContainerControl11.ResumeLayout( false );
            this.ultraExplorerBarContainerControl12.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptionsEmployee)).EndInit();
            this.ultraExplorerBarContainerControl14.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeColumnsEmployee)).EndInit();
            this.ultraExplorerBarContainerControl15.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeSummariesEmployee)).EndInit();
            this.ultraTabPageControl1Helper.ResumeLayout( false );
            this.ultraTabPageControl1.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarMonth)).EndInit();
            this.explorerBarMonth.ResumeLayout( false );
            this.ultraTabPageControl2.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarYear)).EndInit();
            this.explorerBarYear.ResumeLayout( false );
            this.ultraTabPageControl3.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarEmployee)).EndInit();
            this.explorerBarEmployee.ResumeLayout( false );
            this.splitContainer1.Panel1.ResumeLayout( false );
            this.splitContainer1.Panel2.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlBookingReport)).EndInit();
            this.ultraTabControlBookingReport.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
