namespace Prime.Client.Forms.Reporting
{
	partial class FormExcelProjectReport
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExcelProjectReport));
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup groupData = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup groupOptions = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup groupOtherRegister = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLookData = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup groupTimeRange = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup groupState = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup groupProjects = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearanceProjects = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLookProjects = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			this.ultraExplorerBarContainerControlProjectData = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraTreeFields = new Prime.Client.Controls.BaseCheckboxTree();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraCheckEditorShowPivotPlannedActual = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditorShowProjectRegister = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraTreeOptions = new Prime.Client.Controls.BaseCheckboxTree();
			this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraTreeOtherRegister = new Prime.Client.Controls.BaseCheckboxTree();
			this.ultraExplorerBarContainerControlTimeRange = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.dateRangePicker = new Prime.Client.Controls.Date.DateRangePicker();
			this.ultraExplorerBarContainerControlStates = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraTreeStates = new Prime.Client.Controls.BaseCheckboxTree();
			this.ultraExplorerBarContainerControlOptions = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.categoryCustomerProjectTree = new Prime.Client.Controls.CategoryCustomerProjectTree();
			this.groupBoxTemplate = new System.Windows.Forms.GroupBox();
			this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
			this.userControlExcelCustomerProjectReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelProjectReportTemplateSelector();
			this.elementHost2.Child = this.userControlExcelCustomerProjectReportTemplateSelector;
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.ultraExplorerBarData = new Prime.Client.Controls.BaseExplorerBar();
			this.ultraExplorerBarProjects = new Prime.Client.Controls.BaseExplorerBar();
			this.buttonExport = new System.Windows.Forms.Button();
			this.checkBoxSwitchViews = new System.Windows.Forms.CheckBox();
			this.panelMain.SuspendLayout();
			this.ultraExplorerBarContainerControlProjectData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeFields)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorShowPivotPlannedActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorShowProjectRegister)).BeginInit();
			this.ultraExplorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).BeginInit();
			this.ultraExplorerBarContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeOtherRegister)).BeginInit();
			this.ultraExplorerBarContainerControlTimeRange.SuspendLayout();
			this.ultraExplorerBarContainerControlStates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeStates)).BeginInit();
			this.ultraExplorerBarContainerControlOptions.SuspendLayout();
			this.groupBoxTemplate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarData)).BeginInit();
			this.ultraExplorerBarData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarProjects)).BeginInit();
			this.ultraExplorerBarProjects.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(351, 4);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
			this.buttonOK.Visible = false;
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(443, 4);
			this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
			this.buttonApply.Visible = false;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(535, 4);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
			this.buttonCancel.Visible = false;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.buttonExport);
			this.panelMain.Controls.Add(this.checkBoxSwitchViews);
			this.panelMain.Controls.Add(this.ultraExplorerBarProjects);
			this.panelMain.Controls.Add(this.ultraExplorerBarData);
			this.panelMain.Controls.Add(this.groupBoxTemplate);
			this.panelMain.Margin = new System.Windows.Forms.Padding(2);
			this.panelMain.Size = new System.Drawing.Size(625, 576);
			// 
			// ultraExplorerBarContainerControlProjectData
			// 
			this.ultraExplorerBarContainerControlProjectData.Controls.Add(this.ultraTreeFields);
			this.ultraExplorerBarContainerControlProjectData.Controls.Add(this.panel2);
			this.ultraExplorerBarContainerControlProjectData.Location = new System.Drawing.Point(2, 25);
			this.ultraExplorerBarContainerControlProjectData.Margin = new System.Windows.Forms.Padding(0);
			this.ultraExplorerBarContainerControlProjectData.Name = "ultraExplorerBarContainerControlProjectData";
			this.ultraExplorerBarContainerControlProjectData.Size = new System.Drawing.Size(290, 370);
			this.ultraExplorerBarContainerControlProjectData.TabIndex = 5;
			// 
			// ultraTreeFields
			// 
			this.ultraTreeFields.ActiveNode = null;
			this.ultraTreeFields.AllowCollapse = false;
			this.ultraTreeFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTreeFields.AutoCheck = false;
			this.ultraTreeFields.DependentOptions = null;
			this.ultraTreeFields.DependentOptionsParents = null;
			this.ultraTreeFields.ExpansionAndCheckOnSameLevel = false;
			this.ultraTreeFields.FillExplorer = false;
			this.ultraTreeFields.HideExtension = false;
			this.ultraTreeFields.IsChecking = false;
			this.ultraTreeFields.IsPivot = false;
			this.ultraTreeFields.Location = new System.Drawing.Point(1, 41);
			this.ultraTreeFields.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeFields.MandatoryOptions")));
			this.ultraTreeFields.MandatoryOptionsDefaults = null;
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
			this.ultraTreeFields.Size = new System.Drawing.Size(289, 329);
			this.ultraTreeFields.TabIndex = 15;
			this.ultraTreeFields.TabStop = false;
			this.ultraTreeFields.UsePosition = false;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.ultraCheckEditorShowPivotPlannedActual);
			this.panel2.Controls.Add(this.ultraCheckEditorShowProjectRegister);
			this.panel2.Location = new System.Drawing.Point(0, -1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(290, 36);
			this.panel2.TabIndex = 14;
			// 
			// ultraCheckEditorShowPivotPlannedActual
			// 
			this.ultraCheckEditorShowPivotPlannedActual.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.ultraCheckEditorShowPivotPlannedActual.BackColor = System.Drawing.SystemColors.Control;
			this.ultraCheckEditorShowPivotPlannedActual.BackColorInternal = System.Drawing.SystemColors.Control;
			this.ultraCheckEditorShowPivotPlannedActual.Location = new System.Drawing.Point(96, 8);
			this.ultraCheckEditorShowPivotPlannedActual.Name = "ultraCheckEditorShowPivotPlannedActual";
			this.ultraCheckEditorShowPivotPlannedActual.Size = new System.Drawing.Size(131, 13);
			this.ultraCheckEditorShowPivotPlannedActual.TabIndex = 14;
			this.ultraCheckEditorShowPivotPlannedActual.Text = "Pivot Soll/Ist erstellen";
			// 
			// ultraCheckEditorShowProjectRegister
			// 
			this.ultraCheckEditorShowProjectRegister.BackColor = System.Drawing.SystemColors.Control;
			this.ultraCheckEditorShowProjectRegister.BackColorInternal = System.Drawing.SystemColors.Control;
			this.ultraCheckEditorShowProjectRegister.Location = new System.Drawing.Point(6, 8);
			this.ultraCheckEditorShowProjectRegister.Name = "ultraCheckEditorShowProjectRegister";
			this.ultraCheckEditorShowProjectRegister.Size = new System.Drawing.Size(87, 13);
			this.ultraCheckEditorShowProjectRegister.TabIndex = 13;
			this.ultraCheckEditorShowProjectRegister.Text = "Projektdaten";
			// 
			// ultraExplorerBarContainerControl1
			// 
			this.ultraExplorerBarContainerControl1.Controls.Add(this.ultraTreeOptions);
			this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(2, 48);
			this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
			this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(260, 0);
			this.ultraExplorerBarContainerControl1.TabIndex = 6;
			this.ultraExplorerBarContainerControl1.Visible = false;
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
			this.ultraTreeOptions.Size = new System.Drawing.Size(260, 0);
			this.ultraTreeOptions.TabIndex = 4;
			this.ultraTreeOptions.TabStop = false;
			this.ultraTreeOptions.UsePosition = false;
			// 
			// ultraExplorerBarContainerControl2
			// 
			this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraTreeOtherRegister);
			this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(2, 71);
			this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
			this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(277, 0);
			this.ultraExplorerBarContainerControl2.TabIndex = 7;
			this.ultraExplorerBarContainerControl2.Visible = false;
			// 
			// ultraTreeOtherRegister
			// 
			this.ultraTreeOtherRegister.ActiveNode = null;
			this.ultraTreeOtherRegister.AllowCollapse = false;
			this.ultraTreeOtherRegister.AutoCheck = false;
			this.ultraTreeOtherRegister.DependentOptions = null;
			this.ultraTreeOtherRegister.DependentOptionsParents = null;
			this.ultraTreeOtherRegister.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTreeOtherRegister.ExpansionAndCheckOnSameLevel = false;
			this.ultraTreeOtherRegister.FillExplorer = false;
			this.ultraTreeOtherRegister.HideExtension = false;
			this.ultraTreeOtherRegister.IsChecking = false;
			this.ultraTreeOtherRegister.IsPivot = false;
			this.ultraTreeOtherRegister.Location = new System.Drawing.Point(0, 0);
			this.ultraTreeOtherRegister.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeOtherRegister.MandatoryOptions")));
			this.ultraTreeOtherRegister.MandatoryOptionsDefaults = null;
			this.ultraTreeOtherRegister.MassCheckedNodes = null;
			this.ultraTreeOtherRegister.Name = "ultraTreeOtherRegister";
			this.ultraTreeOtherRegister.PreventRemove = false;
			this.ultraTreeOtherRegister.RaiseTreeCheckChangeEvent = false;
			this.ultraTreeOtherRegister.RemoveAfterDrag = false;
			this.ultraTreeOtherRegister.ShowButton = false;
			this.ultraTreeOtherRegister.ShowCheckBox = false;
			this.ultraTreeOtherRegister.ShowImage = false;
			this.ultraTreeOtherRegister.ShowToolTips = false;
			this.ultraTreeOtherRegister.SimpleOptionParents = null;
			this.ultraTreeOtherRegister.Size = new System.Drawing.Size(277, 0);
			this.ultraTreeOtherRegister.TabIndex = 2;
			this.ultraTreeOtherRegister.TabStop = false;
			this.ultraTreeOtherRegister.UsePosition = false;
			// 
			// ultraExplorerBarContainerControlTimeRange
			// 
			this.ultraExplorerBarContainerControlTimeRange.Controls.Add(this.dateRangePicker);
			this.ultraExplorerBarContainerControlTimeRange.Location = new System.Drawing.Point(2, 25);
			this.ultraExplorerBarContainerControlTimeRange.Margin = new System.Windows.Forms.Padding(0);
			this.ultraExplorerBarContainerControlTimeRange.MaximumSize = new System.Drawing.Size(4444, 80);
			this.ultraExplorerBarContainerControlTimeRange.MinimumSize = new System.Drawing.Size(1, 80);
			this.ultraExplorerBarContainerControlTimeRange.Name = "ultraExplorerBarContainerControlTimeRange";
			this.ultraExplorerBarContainerControlTimeRange.Size = new System.Drawing.Size(283, 80);
			this.ultraExplorerBarContainerControlTimeRange.TabIndex = 1;
			// 
			// dateRangePicker
			// 
			this.dateRangePicker.BackColor = System.Drawing.SystemColors.Window;
			this.dateRangePicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dateRangePicker.DateFrom = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			this.dateRangePicker.DateState = default(Prime.Common.DatePartEnum);
			this.dateRangePicker.DateTo = new System.DateTime(2010, 12, 31, 23, 59, 59, 999);
			this.dateRangePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateRangePicker.Location = new System.Drawing.Point(0, 0);
			this.dateRangePicker.Margin = new System.Windows.Forms.Padding(0);
			this.dateRangePicker.MaxDate = new System.DateTime(5000, 2, 1, 0, 0, 0, 0);
			this.dateRangePicker.MinDate = new System.DateTime(1874, 1, 1, 0, 0, 0, 0);
			this.dateRangePicker.MinimumSize = new System.Drawing.Size(284, 80);
			this.dateRangePicker.Name = "dateRangePicker";
			this.dateRangePicker.ShowDeactivate = false;
			this.dateRangePicker.Size = new System.Drawing.Size(284, 80);
			this.dateRangePicker.TabIndex = 2;
			// 
			// ultraExplorerBarContainerControlStates
			// 
			this.ultraExplorerBarContainerControlStates.Controls.Add(this.ultraTreeStates);
			this.ultraExplorerBarContainerControlStates.Location = new System.Drawing.Point(2, 132);
			this.ultraExplorerBarContainerControlStates.Name = "ultraExplorerBarContainerControlStates";
			this.ultraExplorerBarContainerControlStates.Size = new System.Drawing.Size(283, 197);
			this.ultraExplorerBarContainerControlStates.TabIndex = 2;
			// 
			// ultraTreeStates
			// 
			this.ultraTreeStates.ActiveNode = null;
			this.ultraTreeStates.AllowCollapse = false;
			this.ultraTreeStates.AutoCheck = false;
			this.ultraTreeStates.DependentOptions = null;
			this.ultraTreeStates.DependentOptionsParents = null;
			this.ultraTreeStates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTreeStates.ExpansionAndCheckOnSameLevel = false;
			this.ultraTreeStates.FillExplorer = false;
			this.ultraTreeStates.HideExtension = false;
			this.ultraTreeStates.IsChecking = false;
			this.ultraTreeStates.IsPivot = false;
			this.ultraTreeStates.Location = new System.Drawing.Point(0, 0);
			this.ultraTreeStates.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeStates.MandatoryOptions")));
			this.ultraTreeStates.MandatoryOptionsDefaults = null;
			this.ultraTreeStates.MassCheckedNodes = null;
			this.ultraTreeStates.Name = "ultraTreeStates";
			this.ultraTreeStates.PreventRemove = false;
			this.ultraTreeStates.RaiseTreeCheckChangeEvent = false;
			this.ultraTreeStates.RemoveAfterDrag = false;
			this.ultraTreeStates.ShowButton = false;
			this.ultraTreeStates.ShowCheckBox = false;
			this.ultraTreeStates.ShowImage = false;
			this.ultraTreeStates.ShowToolTips = false;
			this.ultraTreeStates.SimpleOptionParents = null;
			this.ultraTreeStates.Size = new System.Drawing.Size(283, 197);
			this.ultraTreeStates.TabIndex = 1;
			this.ultraTreeStates.TabStop = false;
			this.ultraTreeStates.UsePosition = false;
			// 
			// ultraExplorerBarContainerControlOptions
			// 
			this.ultraExplorerBarContainerControlOptions.Controls.Add(this.categoryCustomerProjectTree);
			this.ultraExplorerBarContainerControlOptions.Location = new System.Drawing.Point(2, 356);
			this.ultraExplorerBarContainerControlOptions.Name = "ultraExplorerBarContainerControlOptions";
			this.ultraExplorerBarContainerControlOptions.Size = new System.Drawing.Size(283, 324);
			this.ultraExplorerBarContainerControlOptions.TabIndex = 3;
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
			this.categoryCustomerProjectTree.Size = new System.Drawing.Size(283, 324);
			this.categoryCustomerProjectTree.TabIndex = 11;
			// 
			// groupBoxTemplate
			// 
			this.groupBoxTemplate.Controls.Add(this.elementHost2);
			this.groupBoxTemplate.Location = new System.Drawing.Point(9, 11);
			this.groupBoxTemplate.Name = "groupBoxTemplate";
			this.groupBoxTemplate.Size = new System.Drawing.Size(317, 55);
			this.groupBoxTemplate.TabIndex = 0;
			this.groupBoxTemplate.TabStop = false;
			this.groupBoxTemplate.Text = "&Vorlage";
			// 
			// userControlExcelCustomerProjectReportTemplateSelector
			// 
			this.userControlExcelCustomerProjectReportTemplateSelector.DefaultId = null;
			this.userControlExcelCustomerProjectReportTemplateSelector.EditorControl = null;
			this.elementHost2.Location = new System.Drawing.Point(4, 19);
			this.userControlExcelCustomerProjectReportTemplateSelector.MayChangeGlobalTemplate = false;
			this.userControlExcelCustomerProjectReportTemplateSelector.Name = "userControlExcelCustomerProjectReportTemplateSelector";
			this.userControlExcelCustomerProjectReportTemplateSelector.PopUpEditor = null;
			this.elementHost2.Size = new System.Drawing.Size(308, 26);
			this.userControlExcelCustomerProjectReportTemplateSelector.TabIndex = 2;
			this.userControlExcelCustomerProjectReportTemplateSelector.TemplateType = null;
			this.userControlExcelCustomerProjectReportTemplateSelector.UsePopUpEditor = false;
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// ultraExplorerBarData
			// 
			this.ultraExplorerBarData.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
			this.ultraExplorerBarData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraExplorerBarData.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraExplorerBarData.Controls.Add(this.ultraExplorerBarContainerControlProjectData);
			this.ultraExplorerBarData.Controls.Add(this.ultraExplorerBarContainerControl1);
			this.ultraExplorerBarData.Controls.Add(this.ultraExplorerBarContainerControl2);
			groupData.Container = this.ultraExplorerBarContainerControlProjectData;
			groupData.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.True;
			groupData.ItemSettings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.Standard;
			groupData.Key = "data";
			groupData.Settings.ContainerHeight = 370;
			groupData.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			groupData.Text = "Projektdaten";
			groupOptions.Container = this.ultraExplorerBarContainerControl1;
			groupOptions.Expanded = false;
			groupOptions.Key = "options";
			groupOptions.Settings.ContainerHeight = 488;
			groupOptions.Text = "Optionen";
			groupOtherRegister.Container = this.ultraExplorerBarContainerControl2;
			groupOtherRegister.Expanded = false;
			groupOtherRegister.Key = "otherRegister";
			groupOtherRegister.Text = "Weitere Register";
			this.ultraExplorerBarData.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
			groupData,
			groupOptions,
			groupOtherRegister});
			this.ultraExplorerBarData.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			this.ultraExplorerBarData.GroupSpacing = 0;
			this.ultraExplorerBarData.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraExplorerBarData.InvisibleCheckBoxes")));
			this.ultraExplorerBarData.Location = new System.Drawing.Point(319, 72);
			this.ultraExplorerBarData.Margins.Bottom = 0;
			this.ultraExplorerBarData.Margins.Left = 0;
			this.ultraExplorerBarData.Margins.Right = 0;
			this.ultraExplorerBarData.Margins.Top = 0;
			this.ultraExplorerBarData.Name = "ultraExplorerBarData";
			this.ultraExplorerBarData.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnButtonClick;
			scrollBarLookData.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Standard;
			this.ultraExplorerBarData.ScrollBarLook = scrollBarLookData;
			this.ultraExplorerBarData.ShowDefaultContextMenu = false;
			this.ultraExplorerBarData.Size = new System.Drawing.Size(294, 501);
			this.ultraExplorerBarData.TabIndex = 49;
			this.ultraExplorerBarData.TabStop = false;
			this.ultraExplorerBarData.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraExplorerBarData.UnCollapsable")));
			this.ultraExplorerBarData.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
			// 
			// ultraExplorerBarProjects
			// 
			this.ultraExplorerBarProjects.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
			this.ultraExplorerBarProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraExplorerBarProjects.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraExplorerBarProjects.ColumnSpacing = 0;
			this.ultraExplorerBarProjects.Controls.Add(this.ultraExplorerBarContainerControlStates);
			this.ultraExplorerBarProjects.Controls.Add(this.ultraExplorerBarContainerControlOptions);
			this.ultraExplorerBarProjects.Controls.Add(this.ultraExplorerBarContainerControlTimeRange);
			groupTimeRange.Container = this.ultraExplorerBarContainerControlTimeRange;
			groupTimeRange.Key = "timerange";
			groupTimeRange.Settings.ContainerHeight = 80;
			groupTimeRange.Settings.HotTracking = Infragistics.Win.DefaultableBoolean.False;
			groupTimeRange.Text = "Zeitraum (Filter)";
			groupState.Container = this.ultraExplorerBarContainerControlStates;
			groupState.Key = "state";
			groupState.Settings.ContainerHeight = 197;
			groupState.Text = "Projektstatus (Filter)";
			groupProjects.Container = this.ultraExplorerBarContainerControlOptions;
			groupProjects.Key = "projects";
			groupProjects.Settings.ContainerHeight = 324;
			groupProjects.Text = "Projekte (Filter)";
			this.ultraExplorerBarProjects.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
			groupTimeRange,
			groupState,
			groupProjects});
			appearanceProjects.BackColor = System.Drawing.SystemColors.Control;
			this.ultraExplorerBarProjects.GroupSettings.AppearancesSmall.Appearance = appearanceProjects;
			this.ultraExplorerBarProjects.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			this.ultraExplorerBarProjects.GroupSpacing = 0;
			this.ultraExplorerBarProjects.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraExplorerBarProjects.InvisibleCheckBoxes")));
			this.ultraExplorerBarProjects.Location = new System.Drawing.Point(9, 72);
			this.ultraExplorerBarProjects.Margins.Bottom = 0;
			this.ultraExplorerBarProjects.Margins.Left = 0;
			this.ultraExplorerBarProjects.Margins.Right = 0;
			this.ultraExplorerBarProjects.Margins.Top = 0;
			this.ultraExplorerBarProjects.Name = "ultraExplorerBarProjects";
			scrollBarLookProjects.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Standard;
			this.ultraExplorerBarProjects.ScrollBarLook = scrollBarLookProjects;
			this.ultraExplorerBarProjects.ShowDefaultContextMenu = false;
			this.ultraExplorerBarProjects.Size = new System.Drawing.Size(304, 501);
			this.ultraExplorerBarProjects.TabIndex = 50;
			this.ultraExplorerBarProjects.TabStop = false;
			this.ultraExplorerBarProjects.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraExplorerBarProjects.UnCollapsable")));
			this.ultraExplorerBarProjects.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
			// 
			// buttonExport
			// 
			this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonExport.Location = new System.Drawing.Point(329, 16);
			this.buttonExport.Margin = new System.Windows.Forms.Padding(0);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Padding = new System.Windows.Forms.Padding(3);
			this.buttonExport.Size = new System.Drawing.Size(124, 52);
			this.buttonExport.TabIndex = 55;
			this.buttonExport.Text = "       &Export-Report";
			this.buttonExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonExport.UseVisualStyleBackColor = true;
			// 
			// checkBoxSwitchViews
			// 
			this.checkBoxSwitchViews.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxSwitchViews.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxSwitchViews.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxSwitchViews.Location = new System.Drawing.Point(489, 16);
			this.checkBoxSwitchViews.Name = "checkBoxSwitchViews";
			this.checkBoxSwitchViews.Padding = new System.Windows.Forms.Padding(3);
			this.checkBoxSwitchViews.Size = new System.Drawing.Size(124, 52);
			this.checkBoxSwitchViews.TabIndex = 54;
			this.checkBoxSwitchViews.Text = "       Einstellungen  >";
			this.checkBoxSwitchViews.UseVisualStyleBackColor = true;
			// 
			// FormExcelProjectReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = null;
			this.ClientSize = new System.Drawing.Size(625, 629);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MinimumSize = new System.Drawing.Size(641, 668);
			this.Name = "FormExcelProjectReport";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.ShowStatusStripSizingGrip = true;
			this.Text = "Projektbericht";
			this.panelMain.ResumeLayout(false);
			this.ultraExplorerBarContainerControlProjectData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeFields)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorShowPivotPlannedActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorShowProjectRegister)).EndInit();
			this.ultraExplorerBarContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).EndInit();
			this.ultraExplorerBarContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeOtherRegister)).EndInit();
			this.ultraExplorerBarContainerControlTimeRange.ResumeLayout(false);
			this.ultraExplorerBarContainerControlStates.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeStates)).EndInit();
			this.ultraExplorerBarContainerControlOptions.ResumeLayout(false);
			this.groupBoxTemplate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarData)).EndInit();
			this.ultraExplorerBarData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarProjects)).EndInit();
			this.ultraExplorerBarProjects.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxTemplate;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private Prime.Client.Controls.TemplateSelectors.UserControlExcelProjectReportTemplateSelector userControlExcelCustomerProjectReportTemplateSelector;
		private Prime.Client.Controls.BaseExplorerBar ultraExplorerBarProjects;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControlStates;
		private Prime.Client.Controls.BaseCheckboxTree ultraTreeStates;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControlOptions;
		private Prime.Client.Controls.CategoryCustomerProjectTree categoryCustomerProjectTree;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControlTimeRange;
		private Prime.Client.Controls.Date.DateRangePicker dateRangePicker;
		private Prime.Client.Controls.BaseExplorerBar ultraExplorerBarData;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControlProjectData;
		private Prime.Client.Controls.BaseCheckboxTree ultraTreeFields;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShowPivotPlannedActual;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShowProjectRegister;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
		private Prime.Client.Controls.BaseCheckboxTree ultraTreeOptions;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
		private Prime.Client.Controls.BaseCheckboxTree ultraTreeOtherRegister;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.CheckBox checkBoxSwitchViews;
		private System.Windows.Forms.Integration.ElementHost elementHost2;
	}
}
