using System.Collections.Generic;
using Prime.Client.Controls;

namespace Prime.Client.Forms.Reporting
{
    partial class FormExcelTimeRecordReport
    {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExcelTimeRecordReport));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup17 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup18 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.dateRangePicker = new Prime.Client.Controls.Date.DateRangePicker();
            this.ultraExplorerBarContainerControl11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.employeeTree = new Prime.Client.Controls.EmployeeTree();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeFilterStates = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.categoryCustomerProjectTree = new Prime.Client.Controls.CategoryCustomerProjectTree();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeSortedFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControlPivot = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.pivotFieldsControl = new Prime.Client.Controls.PivotFieldsControl();
            this.ultraExplorerBarContainerControl8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeOptions = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeAccounting = new Prime.Client.Controls.BaseCheckboxTree();
            this.ultraExplorerBarContainerControl9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTreeData = new Prime.Client.Controls.BaseCheckboxTree();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.explorerBarLeft = new Prime.Client.Controls.BaseExplorerBar();
            this.explorerBarRight = new Prime.Client.Controls.BaseExplorerBar();
            this.groupBoxTemplate = new System.Windows.Forms.GroupBox();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.userControlExcelTimeRecordReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelTimeRecordReportTemplateSelector();
            this.elementHost2.Child = this.userControlExcelTimeRecordReportTemplateSelector;
            this.checkBoxSwitchViews = new System.Windows.Forms.CheckBox();
            this.explorerBarMiddle = new Prime.Client.Controls.BaseExplorerBar();
            this.buttonExport = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            this.ultraExplorerBarContainerControl11.SuspendLayout();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeFilterStates)).BeginInit();
            this.ultraExplorerBarContainerControl7.SuspendLayout();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeSortedFields)).BeginInit();
            this.ultraExplorerBarContainerControlPivot.SuspendLayout();
            this.ultraExplorerBarContainerControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeFields)).BeginInit();
            this.ultraExplorerBarContainerControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).BeginInit();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAccounting)).BeginInit();
            this.ultraExplorerBarContainerControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarLeft)).BeginInit();
            this.explorerBarLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarRight)).BeginInit();
            this.explorerBarRight.SuspendLayout();
            this.groupBoxTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarMiddle)).BeginInit();
            this.explorerBarMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(413, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOK.Visible = false;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(505, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
            this.buttonApply.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(597, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Visible = false;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonExport);
            this.panelMain.Controls.Add(this.explorerBarMiddle);
            this.panelMain.Controls.Add(this.checkBoxSwitchViews);
            this.panelMain.Controls.Add(this.groupBoxTemplate);
            this.panelMain.Controls.Add(this.splitContainer1);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Size = new System.Drawing.Size(687, 636);
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraExplorerBarContainerControl3.Controls.Add(this.dateRangePicker);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl3.MaximumSize = new System.Drawing.Size(4000, 80);
            this.ultraExplorerBarContainerControl3.MinimumSize = new System.Drawing.Size(0, 80);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(289, 80);
            this.ultraExplorerBarContainerControl3.TabIndex = 5;
            this.ultraExplorerBarContainerControl3.Visible = false;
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
            this.dateRangePicker.MaximumSize = new System.Drawing.Size(40000, 80);
            this.dateRangePicker.MaxDate = new System.DateTime(5000, 2, 1, 0, 0, 0, 0);
            this.dateRangePicker.MinimumSize = new System.Drawing.Size(2, 80);
            this.dateRangePicker.MinDate = new System.DateTime(1873, 1, 1, 0, 0, 0, 0);
            this.dateRangePicker.Name = "dateRangePicker";
            this.dateRangePicker.ShowDeactivate = false;
            this.dateRangePicker.Size = new System.Drawing.Size(289, 80);
            this.dateRangePicker.TabIndex = 28;
            // 
            // ultraExplorerBarContainerControl11
            // 
            this.ultraExplorerBarContainerControl11.Controls.Add(this.employeeTree);
            this.ultraExplorerBarContainerControl11.Location = new System.Drawing.Point(2, 48);
            this.ultraExplorerBarContainerControl11.Name = "ultraExplorerBarContainerControl11";
            this.ultraExplorerBarContainerControl11.Size = new System.Drawing.Size(306, 150);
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
            this.employeeTree.Size = new System.Drawing.Size(306, 150);
            this.employeeTree.TabIndex = 19;
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.ultraTreeFilterStates);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(2, 225);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(306, 150);
            this.ultraExplorerBarContainerControl5.TabIndex = 14;
            // 
            // ultraTreeFilterStates
            // 
            this.ultraTreeFilterStates.ActiveNode = null;
            this.ultraTreeFilterStates.AllowCollapse = false;
            this.ultraTreeFilterStates.AutoCheck = false;
            this.ultraTreeFilterStates.DependentOptions = null;
            this.ultraTreeFilterStates.DependentOptionsParents = null;
            this.ultraTreeFilterStates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeFilterStates.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeFilterStates.FillExplorer = false;
            this.ultraTreeFilterStates.HideExtension = false;
            this.ultraTreeFilterStates.IsChecking = false;
            this.ultraTreeFilterStates.IsPivot = false;
            this.ultraTreeFilterStates.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeFilterStates.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeFilterStates.MandatoryOptions")));
            this.ultraTreeFilterStates.MandatoryOptionsDefaults = null;
            this.ultraTreeFilterStates.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeFilterStates.MassCheckedNodes = null;
            this.ultraTreeFilterStates.Name = "ultraTreeFilterStates";
            this.ultraTreeFilterStates.PreventRemove = false;
            this.ultraTreeFilterStates.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeFilterStates.RemoveAfterDrag = false;
            this.ultraTreeFilterStates.ShowButton = false;
            this.ultraTreeFilterStates.ShowCheckBox = false;
            this.ultraTreeFilterStates.ShowImage = false;
            this.ultraTreeFilterStates.ShowToolTips = false;
            this.ultraTreeFilterStates.SimpleOptionParents = null;
            this.ultraTreeFilterStates.Size = new System.Drawing.Size(306, 150);
            this.ultraTreeFilterStates.TabIndex = 3;
            this.ultraTreeFilterStates.TabStop = false;
            this.ultraTreeFilterStates.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Controls.Add(this.categoryCustomerProjectTree);
            this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point(2, 402);
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size(306, 150);
            this.ultraExplorerBarContainerControl7.TabIndex = 10;
            // 
            // categoryCustomerProjectTree
            // 
            this.categoryCustomerProjectTree.BackColor = System.Drawing.SystemColors.Window;
            this.categoryCustomerProjectTree.CheckedCategories = null;
            this.categoryCustomerProjectTree.CheckedCustomers = null;
            this.categoryCustomerProjectTree.CheckedProjects = null;
            this.categoryCustomerProjectTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryCustomerProjectTree.FullyCheckedCategories = null;
            this.categoryCustomerProjectTree.FullyCheckedCustomers = null;
            this.categoryCustomerProjectTree.FullyCheckedProjects = null;
            this.categoryCustomerProjectTree.Location = new System.Drawing.Point(0, 0);
            this.categoryCustomerProjectTree.Margin = new System.Windows.Forms.Padding(0);
            this.categoryCustomerProjectTree.MultiSelect = true;
            this.categoryCustomerProjectTree.Name = "categoryCustomerProjectTree";
            this.categoryCustomerProjectTree.SelectedItem = null;
            this.categoryCustomerProjectTree.SelectedItemType = null;
            this.categoryCustomerProjectTree.SelectedKey = null;
            this.categoryCustomerProjectTree.SelectedPath = null;
            this.categoryCustomerProjectTree.ShowInactive = false;
            this.categoryCustomerProjectTree.Size = new System.Drawing.Size(306, 150);
            this.categoryCustomerProjectTree.TabIndex = 24;
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraTreeSortedFields);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(551, 0);
            this.ultraExplorerBarContainerControl2.TabIndex = 7;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // ultraTreeSortedFields
            // 
            this.ultraTreeSortedFields.ActiveNode = null;
            this.ultraTreeSortedFields.AllowCollapse = false;
            this.ultraTreeSortedFields.AutoCheck = false;
            this.ultraTreeSortedFields.DependentOptions = null;
            this.ultraTreeSortedFields.DependentOptionsParents = null;
            this.ultraTreeSortedFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeSortedFields.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeSortedFields.FillExplorer = false;
            this.ultraTreeSortedFields.HideExtension = false;
            this.ultraTreeSortedFields.IsChecking = false;
            this.ultraTreeSortedFields.IsPivot = false;
            this.ultraTreeSortedFields.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeSortedFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeSortedFields.MandatoryOptions")));
            this.ultraTreeSortedFields.MandatoryOptionsDefaults = null;
            this.ultraTreeSortedFields.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeSortedFields.MassCheckedNodes = null;
            this.ultraTreeSortedFields.Name = "ultraTreeSortedFields";
            this.ultraTreeSortedFields.PreventRemove = false;
            this.ultraTreeSortedFields.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeSortedFields.RemoveAfterDrag = false;
            this.ultraTreeSortedFields.ShowButton = false;
            this.ultraTreeSortedFields.ShowCheckBox = false;
            this.ultraTreeSortedFields.ShowImage = false;
            this.ultraTreeSortedFields.ShowToolTips = false;
            this.ultraTreeSortedFields.SimpleOptionParents = null;
            this.ultraTreeSortedFields.Size = new System.Drawing.Size(551, 0);
            this.ultraTreeSortedFields.TabIndex = 4;
            this.ultraTreeSortedFields.TabStop = false;
            this.ultraTreeSortedFields.UsePosition = false;
            // 
            // ultraExplorerBarContainerControlPivot
            // 
            this.ultraExplorerBarContainerControlPivot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraExplorerBarContainerControlPivot.Controls.Add(this.pivotFieldsControl);
            this.ultraExplorerBarContainerControlPivot.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControlPivot.MinimumSize = new System.Drawing.Size(0, 140);
            this.ultraExplorerBarContainerControlPivot.Name = "ultraExplorerBarContainerControlPivot";
            this.ultraExplorerBarContainerControlPivot.Size = new System.Drawing.Size(405, 552);
            this.ultraExplorerBarContainerControlPivot.TabIndex = 5;
            this.ultraExplorerBarContainerControlPivot.Visible = false;
            // 
            // pivotFieldsControl
            // 
            this.pivotFieldsControl.BackColor = System.Drawing.SystemColors.Window;
            this.pivotFieldsControl.BaseSheetKey = null;
            this.pivotFieldsControl.BaseSheetName = null;
            this.pivotFieldsControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pivotFieldsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotFieldsControl.IsInitialized = false;
            this.pivotFieldsControl.Location = new System.Drawing.Point(0, 0);
            this.pivotFieldsControl.MinimumSize = new System.Drawing.Size(50, 50);
            this.pivotFieldsControl.Name = "pivotFieldsControl";
            this.pivotFieldsControl.Size = new System.Drawing.Size(405, 552);
            this.pivotFieldsControl.TabIndex = 0;
            // 
            // ultraExplorerBarContainerControl8
            // 
            this.ultraExplorerBarContainerControl8.Controls.Add(this.ultraTreeFields);
            this.ultraExplorerBarContainerControl8.Location = new System.Drawing.Point(2, 25);
            this.ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
            this.ultraExplorerBarContainerControl8.Size = new System.Drawing.Size(247, 0);
            this.ultraExplorerBarContainerControl8.TabIndex = 13;
            this.ultraExplorerBarContainerControl8.Visible = false;
            // 
            // ultraTreeFields
            // 
            this.ultraTreeFields.ActiveNode = null;
            this.ultraTreeFields.AllowCollapse = false;
            this.ultraTreeFields.AutoCheck = false;
            this.ultraTreeFields.DependentOptions = null;
            this.ultraTreeFields.DependentOptionsParents = null;
            this.ultraTreeFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeFields.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeFields.FillExplorer = false;
            this.ultraTreeFields.HideExtension = false;
            this.ultraTreeFields.IsChecking = false;
            this.ultraTreeFields.IsPivot = false;
            this.ultraTreeFields.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeFields.MandatoryOptions")));
            this.ultraTreeFields.MandatoryOptionsDefaults = null;
            this.ultraTreeFields.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeFields.MassCheckedNodes = null;
            this.ultraTreeFields.Name = "ultraTreeFields";
            this.ultraTreeFields.PreventRemove = false;
            this.ultraTreeFields.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeFields.RemoveAfterDrag = false;
            this.ultraTreeFields.ShowButton = false;
            this.ultraTreeFields.ShowCheckBox = false;
            this.ultraTreeFields.ShowImage = false;
            this.ultraTreeFields.ShowToolTips = false;
            this.ultraTreeFields.SimpleOptionParents = null;
            this.ultraTreeFields.Size = new System.Drawing.Size(247, 0);
            this.ultraTreeFields.TabIndex = 31;
            this.ultraTreeFields.TabStop = false;
            this.ultraTreeFields.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl10
            // 
            this.ultraExplorerBarContainerControl10.Controls.Add(this.ultraTreeOptions);
            this.ultraExplorerBarContainerControl10.Location = new System.Drawing.Point(2, 48);
            this.ultraExplorerBarContainerControl10.Name = "ultraExplorerBarContainerControl10";
            this.ultraExplorerBarContainerControl10.Size = new System.Drawing.Size(264, 150);
            this.ultraExplorerBarContainerControl10.TabIndex = 15;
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
            this.ultraTreeOptions.Size = new System.Drawing.Size(264, 150);
            this.ultraTreeOptions.TabIndex = 2;
            this.ultraTreeOptions.TabStop = false;
            this.ultraTreeOptions.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.ultraTreeAccounting);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(2, 225);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(264, 150);
            this.ultraExplorerBarContainerControl4.TabIndex = 15;
            // 
            // ultraTreeAccounting
            // 
            this.ultraTreeAccounting.ActiveNode = null;
            this.ultraTreeAccounting.AllowCollapse = false;
            this.ultraTreeAccounting.AutoCheck = false;
            this.ultraTreeAccounting.DependentOptions = null;
            this.ultraTreeAccounting.DependentOptionsParents = null;
            this.ultraTreeAccounting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeAccounting.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeAccounting.FillExplorer = false;
            this.ultraTreeAccounting.HideExtension = false;
            this.ultraTreeAccounting.IsChecking = false;
            this.ultraTreeAccounting.IsPivot = false;
            this.ultraTreeAccounting.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeAccounting.MandatoryOptions = null;
            this.ultraTreeAccounting.MandatoryOptionsDefaults = null;
            this.ultraTreeAccounting.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeAccounting.MassCheckedNodes = null;
            this.ultraTreeAccounting.Name = "ultraTreeAccounting";
            this.ultraTreeAccounting.PreventRemove = false;
            this.ultraTreeAccounting.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeAccounting.RemoveAfterDrag = false;
            this.ultraTreeAccounting.ShowButton = false;
            this.ultraTreeAccounting.ShowCheckBox = false;
            this.ultraTreeAccounting.ShowImage = false;
            this.ultraTreeAccounting.ShowToolTips = false;
            this.ultraTreeAccounting.SimpleOptionParents = null;
            this.ultraTreeAccounting.Size = new System.Drawing.Size(264, 150);
            this.ultraTreeAccounting.TabIndex = 4;
            this.ultraTreeAccounting.TabStop = false;
            this.ultraTreeAccounting.UsePosition = false;
            // 
            // ultraExplorerBarContainerControl9
            // 
            this.ultraExplorerBarContainerControl9.Controls.Add(this.ultraTreeData);
            this.ultraExplorerBarContainerControl9.Location = new System.Drawing.Point(2, 402);
            this.ultraExplorerBarContainerControl9.Name = "ultraExplorerBarContainerControl9";
            this.ultraExplorerBarContainerControl9.Size = new System.Drawing.Size(247, 0);
            this.ultraExplorerBarContainerControl9.TabIndex = 13;
            this.ultraExplorerBarContainerControl9.Visible = false;
            // 
            // ultraTreeData
            // 
            this.ultraTreeData.ActiveNode = null;
            this.ultraTreeData.AllowCollapse = false;
            this.ultraTreeData.AutoCheck = false;
            this.ultraTreeData.DependentOptions = null;
            this.ultraTreeData.DependentOptionsParents = null;
            this.ultraTreeData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeData.ExpansionAndCheckOnSameLevel = false;
            this.ultraTreeData.FillExplorer = false;
            this.ultraTreeData.HideExtension = false;
            this.ultraTreeData.IsChecking = false;
            this.ultraTreeData.IsPivot = false;
            this.ultraTreeData.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeData.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeData.MandatoryOptions")));
            this.ultraTreeData.MandatoryOptionsDefaults = null;
            this.ultraTreeData.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeData.MassCheckedNodes = null;
            this.ultraTreeData.Name = "ultraTreeData";
            this.ultraTreeData.PreventRemove = false;
            this.ultraTreeData.RaiseTreeCheckChangeEvent = false;
            this.ultraTreeData.RemoveAfterDrag = false;
            this.ultraTreeData.ShowButton = false;
            this.ultraTreeData.ShowCheckBox = false;
            this.ultraTreeData.ShowImage = false;
            this.ultraTreeData.ShowToolTips = false;
            this.ultraTreeData.SimpleOptionParents = null;
            this.ultraTreeData.Size = new System.Drawing.Size(247, 0);
            this.ultraTreeData.TabIndex = 30;
            this.ultraTreeData.TabStop = false;
            this.ultraTreeData.UsePosition = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(12, 75);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.explorerBarLeft);
            this.splitContainer1.Panel1MinSize = 310;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.explorerBarRight);
            this.splitContainer1.Size = new System.Drawing.Size(660, 558);
            this.splitContainer1.SplitterDistance = 310;
            this.splitContainer1.TabIndex = 31;
            // 
            // explorerBarLeft
            // 
            this.explorerBarLeft.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarLeft.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.Vertical;
            this.explorerBarLeft.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarLeft.ColumnSpacing = 0;
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl7);
            this.explorerBarLeft.Controls.Add(this.ultraExplorerBarContainerControl11);
            this.explorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup1.Expanded = false;
            ultraExplorerBarGroup1.Key = "LimitByTime";
            ultraExplorerBarGroup1.Settings.ContainerHeight = 80;
            ultraExplorerBarGroup1.Text = "Zeitraum";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl11;
            ultraExplorerBarGroup2.Key = "LimitByEmployee";
            ultraExplorerBarGroup2.Text = "Mitarbeiter";
            ultraExplorerBarGroup8.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup8.Key = "FilterStates";
            ultraExplorerBarGroup8.Text = "Projektstatus";
            ultraExplorerBarGroup9.Container = this.ultraExplorerBarContainerControl7;
            ultraExplorerBarGroup9.Key = "LimitByProject";
            ultraExplorerBarGroup9.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup9.Text = "Projekte";
            this.explorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup8,
            ultraExplorerBarGroup9});
            this.explorerBarLeft.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarLeft.GroupSpacing = 0;
            this.explorerBarLeft.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarLeft.InvisibleCheckBoxes")));
            this.explorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.explorerBarLeft.Margins.Bottom = 0;
            this.explorerBarLeft.Margins.Left = 0;
            this.explorerBarLeft.Margins.Right = 0;
            this.explorerBarLeft.Margins.Top = 0;
            this.explorerBarLeft.Name = "explorerBarLeft";
            this.explorerBarLeft.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.SizePriority;
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.explorerBarLeft.ScrollBarLook = scrollBarLook1;
            this.explorerBarLeft.ShowDefaultContextMenu = false;
            this.explorerBarLeft.Size = new System.Drawing.Size(310, 558);
            this.explorerBarLeft.TabIndex = 36;
            this.explorerBarLeft.TabStop = false;
            this.explorerBarLeft.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarLeft.UnCollapsable")));
            this.explorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // explorerBarRight
            // 
            this.explorerBarRight.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarRight.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.Vertical;
            this.explorerBarRight.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarRight.ColumnSpacing = 0;
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControlPivot);
            this.explorerBarRight.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.explorerBarRight.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup10.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup10.Expanded = false;
            ultraExplorerBarGroup10.Key = "ReportFields";
            ultraExplorerBarGroup10.Text = "Spalten";
            ultraExplorerBarGroup11.Container = this.ultraExplorerBarContainerControlPivot;
            ultraExplorerBarGroup11.Expanded = false;
            ultraExplorerBarGroup11.Key = "ShowPivot";
            ultraExplorerBarGroup11.Settings.ContainerHeight = 552;
            ultraExplorerBarGroup11.Text = "Pivot";
            this.explorerBarRight.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup10,
            ultraExplorerBarGroup11});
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
            this.explorerBarRight.Size = new System.Drawing.Size(346, 558);
            this.explorerBarRight.TabIndex = 36;
            this.explorerBarRight.TabStop = false;
            this.explorerBarRight.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarRight.UnCollapsable")));
            this.explorerBarRight.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // groupBoxTemplate
            // 
            this.groupBoxTemplate.Controls.Add(this.elementHost2);
            this.groupBoxTemplate.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTemplate.Name = "groupBoxTemplate";
            this.groupBoxTemplate.Size = new System.Drawing.Size(310, 55);
            this.groupBoxTemplate.TabIndex = 44;
            this.groupBoxTemplate.TabStop = false;
            this.groupBoxTemplate.Text = "&Vorlage";
            // 
            // elementHost2
            // 
            this.elementHost2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost2.Location = new System.Drawing.Point(6, 18);
            // 
            // 
            // 
            this.userControlExcelTimeRecordReportTemplateSelector.DefaultId = null;
            this.userControlExcelTimeRecordReportTemplateSelector.EditorControl = null;
            this.userControlExcelTimeRecordReportTemplateSelector.MayChangeGlobalTemplate = false;
            this.userControlExcelTimeRecordReportTemplateSelector.Name = "userControlExcelTimeRecordReportTemplateSelector";
            this.userControlExcelTimeRecordReportTemplateSelector.PopUpEditor = null;
            this.elementHost2.Size = new System.Drawing.Size(296, 26);
            this.userControlExcelTimeRecordReportTemplateSelector.TabIndex = 0;
            this.userControlExcelTimeRecordReportTemplateSelector.TemplateType = null;
            this.userControlExcelTimeRecordReportTemplateSelector.UsePopUpEditor = false;
            // 
            // checkBoxSwitchViews
            // 
            this.checkBoxSwitchViews.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxSwitchViews.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSwitchViews.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxSwitchViews.Location = new System.Drawing.Point(548, 17);
            this.checkBoxSwitchViews.Name = "checkBoxSwitchViews";
            this.checkBoxSwitchViews.Padding = new System.Windows.Forms.Padding(3);
            this.checkBoxSwitchViews.Size = new System.Drawing.Size(124, 52);
            this.checkBoxSwitchViews.TabIndex = 48;
            this.checkBoxSwitchViews.Text = "       Einstellungen  >";
            this.checkBoxSwitchViews.UseVisualStyleBackColor = true;
            // 
            // explorerBarMiddle
            // 
            this.explorerBarMiddle.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBarMiddle.AutoScrollStyle = Infragistics.Win.UltraWinExplorerBar.AutoScrollStyle.Vertical;
            this.explorerBarMiddle.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBarMiddle.ColumnSpacing = 0;
            this.explorerBarMiddle.Controls.Add(this.ultraExplorerBarContainerControl8);
            this.explorerBarMiddle.Controls.Add(this.ultraExplorerBarContainerControl10);
            this.explorerBarMiddle.Controls.Add(this.ultraExplorerBarContainerControl9);
            this.explorerBarMiddle.Controls.Add(this.ultraExplorerBarContainerControl4);
            ultraExplorerBarGroup12.Container = this.ultraExplorerBarContainerControl8;
            ultraExplorerBarGroup12.Expanded = false;
            ultraExplorerBarGroup12.Key = "fields";
            ultraExplorerBarGroup12.Text = "Spaltenauswahl";
            ultraExplorerBarGroup16.Container = this.ultraExplorerBarContainerControl10;
            ultraExplorerBarGroup16.Key = "reportoptions";
            ultraExplorerBarGroup16.Text = "Optionen";
            ultraExplorerBarGroup17.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup17.Key = "accounting";
            ultraExplorerBarGroup17.Text = "Faktura Filter";
            ultraExplorerBarGroup17.Visible = false;
            ultraExplorerBarGroup18.Container = this.ultraExplorerBarContainerControl9;
            ultraExplorerBarGroup18.Expanded = false;
            ultraExplorerBarGroup18.Key = "data";
            ultraExplorerBarGroup18.Text = "Typfilter";
            this.explorerBarMiddle.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup12,
            ultraExplorerBarGroup16,
            ultraExplorerBarGroup17,
            ultraExplorerBarGroup18});
            this.explorerBarMiddle.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBarMiddle.GroupSpacing = 0;
            this.explorerBarMiddle.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarMiddle.InvisibleCheckBoxes")));
            this.explorerBarMiddle.Location = new System.Drawing.Point(404, 18);
            this.explorerBarMiddle.Margins.Bottom = 0;
            this.explorerBarMiddle.Margins.Left = 0;
            this.explorerBarMiddle.Margins.Right = 0;
            this.explorerBarMiddle.Margins.Top = 0;
            this.explorerBarMiddle.Name = "explorerBarMiddle";
            this.explorerBarMiddle.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.SizePriority;
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.explorerBarMiddle.ScrollBarLook = scrollBarLook2;
            this.explorerBarMiddle.ShowDefaultContextMenu = false;
            this.explorerBarMiddle.Size = new System.Drawing.Size(268, 615);
            this.explorerBarMiddle.TabIndex = 49;
            this.explorerBarMiddle.TabStop = false;
            this.explorerBarMiddle.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarMiddle.UnCollapsable")));
            this.explorerBarMiddle.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.explorerBarMiddle.Visible = false;
            // 
            // buttonExport
            // 
            this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.Location = new System.Drawing.Point(341, 17);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(0);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Padding = new System.Windows.Forms.Padding(3);
            this.buttonExport.Size = new System.Drawing.Size(124, 52);
            this.buttonExport.TabIndex = 51;
            this.buttonExport.Text = "       &Export-Report";
            this.buttonExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.UseVisualStyleBackColor = true;
            // 
            // FormExcelTimeRecordReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(687, 689);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(703, 591);
            this.Name = "FormExcelTimeRecordReport";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Standardbericht";
            this.panelMain.ResumeLayout(false);
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.ultraExplorerBarContainerControl11.ResumeLayout(false);
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeFilterStates)).EndInit();
            this.ultraExplorerBarContainerControl7.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeSortedFields)).EndInit();
            this.ultraExplorerBarContainerControlPivot.ResumeLayout(false);
            this.ultraExplorerBarContainerControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeFields)).EndInit();
            this.ultraExplorerBarContainerControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).EndInit();
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeAccounting)).EndInit();
            this.ultraExplorerBarContainerControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeData)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarLeft)).EndInit();
            this.explorerBarLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarRight)).EndInit();
            this.explorerBarRight.ResumeLayout(false);
            this.groupBoxTemplate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarMiddle)).EndInit();
            this.explorerBarMiddle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Prime.Client.Controls.BaseExplorerBar explorerBarRight;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControlPivot;
		private Controls.PivotFieldsControl pivotFieldsControl;
		private BaseExplorerBar explorerBarLeft;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
		private Controls.Date.DateRangePicker dateRangePicker;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
		private Controls.CategoryCustomerProjectTree categoryCustomerProjectTree;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl11;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl10;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl9;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.CheckBox checkBoxSwitchViews;
		private Controls.BaseExplorerBar explorerBarMiddle;
		private BaseCheckboxTree ultraTreeSortedFields;
        private BaseCheckboxTree ultraTreeFields;
        private BaseCheckboxTree ultraTreeOptions;
        private BaseCheckboxTree ultraTreeData;
		private BaseCheckboxTree ultraTreeAccounting;
		private BaseCheckboxTree ultraTreeFilterStates;
		private System.Windows.Forms.GroupBox groupBoxTemplate;
		private Controls.TemplateSelectors.UserControlExcelTimeRecordReportTemplateSelector userControlExcelTimeRecordReportTemplateSelector;
		private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private Controls.EmployeeTree employeeTree;
    }
}
