using Prime.Client.Controls.TemplateSelectors;

namespace Prime.Client.Forms.Reporting
{
	partial class FormExcelPlanningReport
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

		#region Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExcelPlanningReport));
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			this.ultraExplorerBarContainerControlProjects = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraTreeFields = new Prime.Client.Controls.BaseCheckboxTree();
			this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraTreeTimeRecords = new Prime.Client.Controls.BaseCheckboxTree();
			this.container2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.employeeTree = new Prime.Client.Controls.EmployeeTree();
			this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraTreeTasks = new Prime.Client.Controls.BaseCheckboxTree();
			this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraTreeOptions = new Prime.Client.Controls.BaseCheckboxTree();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
			this.userControlExcelPlanningReportTemplateSelector = new Prime.Client.Controls.TemplateSelectors.UserControlExcelPlanningReportTemplateSelector();
			this.elementHost2.Child = this.userControlExcelPlanningReportTemplateSelector;
			this.labelDepth = new System.Windows.Forms.Label();
			this.comboBoxDepth = new System.Windows.Forms.ComboBox();
			this.explorerBarFields = new Prime.Client.Controls.BaseExplorerBar();
			this.explorerBarOptions = new Prime.Client.Controls.BaseExplorerBar();
			this.buttonExport = new System.Windows.Forms.Button();
			this.checkBoxSwitchViews = new System.Windows.Forms.CheckBox();
			this.panelMain.SuspendLayout();
			this.ultraExplorerBarContainerControlProjects.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeFields)).BeginInit();
			this.ultraExplorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeTimeRecords)).BeginInit();
			this.container2.SuspendLayout();
			this.ultraExplorerBarContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeTasks)).BeginInit();
			this.ultraExplorerBarContainerControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBarFields)).BeginInit();
			this.explorerBarFields.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBarOptions)).BeginInit();
			this.explorerBarOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(417, 4);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
			this.buttonOK.Visible = false;
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(509, 4);
			this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
			this.buttonApply.Visible = false;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(601, 4);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
			this.buttonCancel.Visible = false;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.buttonExport);
			this.panelMain.Controls.Add(this.checkBoxSwitchViews);
			this.panelMain.Controls.Add(this.explorerBarOptions);
			this.panelMain.Controls.Add(this.explorerBarFields);
			this.panelMain.Controls.Add(this.groupBox1);
			this.panelMain.Margin = new System.Windows.Forms.Padding(2);
			this.panelMain.Size = new System.Drawing.Size(691, 477);
			// 
			// ultraExplorerBarContainerControlProjects
			// 
			this.ultraExplorerBarContainerControlProjects.Controls.Add(this.ultraTreeFields);
			this.ultraExplorerBarContainerControlProjects.Location = new System.Drawing.Point(2, 25);
			this.ultraExplorerBarContainerControlProjects.Name = "ultraExplorerBarContainerControlProjects";
			this.ultraExplorerBarContainerControlProjects.Size = new System.Drawing.Size(247, 389);
			this.ultraExplorerBarContainerControlProjects.TabIndex = 4;
			// 
			// ultraTreeFields
			// 
			this.ultraTreeFields.ActiveNode = null;
			this.ultraTreeFields.AllowCollapse = true;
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
			this.ultraTreeFields.Margin = new System.Windows.Forms.Padding(2);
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
			this.ultraTreeFields.Size = new System.Drawing.Size(247, 389);
			this.ultraTreeFields.TabIndex = 4;
			this.ultraTreeFields.UsePosition = false;
			// 
			// ultraExplorerBarContainerControl1
			// 
			this.ultraExplorerBarContainerControl1.Controls.Add(this.ultraTreeTimeRecords);
			this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
			this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(337, 280);
			this.ultraExplorerBarContainerControl1.TabIndex = 6;
			this.ultraExplorerBarContainerControl1.Visible = false;
			// 
			// ultraTreeTimeRecords
			// 
			this.ultraTreeTimeRecords.ActiveNode = null;
			this.ultraTreeTimeRecords.AllowCollapse = true;
			this.ultraTreeTimeRecords.AutoCheck = false;
			this.ultraTreeTimeRecords.DependentOptions = null;
			this.ultraTreeTimeRecords.DependentOptionsParents = null;
			this.ultraTreeTimeRecords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTreeTimeRecords.ExpansionAndCheckOnSameLevel = false;
			this.ultraTreeTimeRecords.FillExplorer = false;
			this.ultraTreeTimeRecords.HideExtension = false;
			this.ultraTreeTimeRecords.IsChecking = false;
			this.ultraTreeTimeRecords.IsPivot = false;
			this.ultraTreeTimeRecords.Location = new System.Drawing.Point(0, 0);
			this.ultraTreeTimeRecords.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeTimeRecords.MandatoryOptions")));
			this.ultraTreeTimeRecords.MandatoryOptionsDefaults = null;
			this.ultraTreeTimeRecords.Margin = new System.Windows.Forms.Padding(2);
			this.ultraTreeTimeRecords.MassCheckedNodes = null;
			this.ultraTreeTimeRecords.Name = "ultraTreeTimeRecords";
			this.ultraTreeTimeRecords.PreventRemove = false;
			this.ultraTreeTimeRecords.RaiseTreeCheckChangeEvent = false;
			this.ultraTreeTimeRecords.RemoveAfterDrag = false;
			this.ultraTreeTimeRecords.ShowButton = false;
			this.ultraTreeTimeRecords.ShowCheckBox = false;
			this.ultraTreeTimeRecords.ShowImage = false;
			this.ultraTreeTimeRecords.ShowToolTips = false;
			this.ultraTreeTimeRecords.SimpleOptionParents = null;
			this.ultraTreeTimeRecords.Size = new System.Drawing.Size(337, 280);
			this.ultraTreeTimeRecords.TabIndex = 4;
			this.ultraTreeTimeRecords.UsePosition = false;
			// 
			// container2
			// 
			this.container2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.container2.Controls.Add(this.employeeTree);
			this.container2.Location = new System.Drawing.Point(2, 25);
			this.container2.Name = "container2";
			this.container2.Size = new System.Drawing.Size(375, 253);
			this.container2.TabIndex = 6;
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
			this.employeeTree.Size = new System.Drawing.Size(375, 253);
			this.employeeTree.TabIndex = 20;
			// 
			// ultraExplorerBarContainerControl2
			// 
			this.ultraExplorerBarContainerControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraTreeTasks);
			this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(2, 305);
			this.ultraExplorerBarContainerControl2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
			this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(375, 253);
			this.ultraExplorerBarContainerControl2.TabIndex = 11;
			// 
			// ultraTreeTasks
			// 
			this.ultraTreeTasks.ActiveNode = null;
			this.ultraTreeTasks.AllowCollapse = true;
			this.ultraTreeTasks.AutoCheck = false;
			this.ultraTreeTasks.DependentOptions = null;
			this.ultraTreeTasks.DependentOptionsParents = null;
			this.ultraTreeTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTreeTasks.ExpansionAndCheckOnSameLevel = false;
			this.ultraTreeTasks.FillExplorer = false;
			this.ultraTreeTasks.HideExtension = false;
			this.ultraTreeTasks.IsChecking = false;
			this.ultraTreeTasks.IsPivot = false;
			this.ultraTreeTasks.Location = new System.Drawing.Point(0, 0);
			this.ultraTreeTasks.MandatoryOptions = ((System.Collections.Generic.List<string>)(resources.GetObject("ultraTreeTasks.MandatoryOptions")));
			this.ultraTreeTasks.MandatoryOptionsDefaults = null;
			this.ultraTreeTasks.Margin = new System.Windows.Forms.Padding(0);
			this.ultraTreeTasks.MassCheckedNodes = null;
			this.ultraTreeTasks.Name = "ultraTreeTasks";
			this.ultraTreeTasks.PreventRemove = false;
			this.ultraTreeTasks.RaiseTreeCheckChangeEvent = false;
			this.ultraTreeTasks.RemoveAfterDrag = false;
			this.ultraTreeTasks.ShowButton = false;
			this.ultraTreeTasks.ShowCheckBox = false;
			this.ultraTreeTasks.ShowImage = false;
			this.ultraTreeTasks.ShowToolTips = false;
			this.ultraTreeTasks.SimpleOptionParents = null;
			this.ultraTreeTasks.Size = new System.Drawing.Size(375, 253);
			this.ultraTreeTasks.TabIndex = 12;
			this.ultraTreeTasks.UsePosition = false;
			// 
			// ultraExplorerBarContainerControl4
			// 
			this.ultraExplorerBarContainerControl4.Controls.Add(this.ultraTreeOptions);
			this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
			this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(310, 182);
			this.ultraExplorerBarContainerControl4.TabIndex = 4;
			this.ultraExplorerBarContainerControl4.Visible = false;
			// 
			// ultraTreeOptions
			// 
			this.ultraTreeOptions.ActiveNode = null;
			this.ultraTreeOptions.AllowCollapse = true;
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
			this.ultraTreeOptions.Size = new System.Drawing.Size(310, 182);
			this.ultraTreeOptions.TabIndex = 5;
			this.ultraTreeOptions.UsePosition = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.elementHost2);
			this.groupBox1.Controls.Add(this.labelDepth);
			this.groupBox1.Controls.Add(this.comboBoxDepth);
			this.groupBox1.Location = new System.Drawing.Point(9, 11);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(400, 55);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Vorlage";
			// 
			// userControlExcelPlanningReportTemplateSelector
			// 
			this.userControlExcelPlanningReportTemplateSelector.DefaultId = null;
			this.userControlExcelPlanningReportTemplateSelector.EditorControl = null;
			this.elementHost2.Location = new System.Drawing.Point(11, 18);
			this.userControlExcelPlanningReportTemplateSelector.MayChangeGlobalTemplate = false;
			this.userControlExcelPlanningReportTemplateSelector.Name = "userControlExcelPlanningReportTemplateSelector";
			this.userControlExcelPlanningReportTemplateSelector.PopUpEditor = null;
			this.elementHost2.Size = new System.Drawing.Size(265, 26);
			this.userControlExcelPlanningReportTemplateSelector.TabIndex = 0;
			this.userControlExcelPlanningReportTemplateSelector.TemplateType = null;
			this.userControlExcelPlanningReportTemplateSelector.UsePopUpEditor = false;
			// 
			// labelDepth
			// 
			this.labelDepth.AutoSize = true;
			this.labelDepth.Location = new System.Drawing.Point(281, 22);
			this.labelDepth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelDepth.Name = "labelDepth";
			this.labelDepth.Size = new System.Drawing.Size(74, 17);
			this.labelDepth.TabIndex = 28;
			this.labelDepth.Text = "Vorgangstiefe";
			this.labelDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelDepth.UseCompatibleTextRendering = true;
			// 
			// comboBoxDepth
			// 
			this.comboBoxDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDepth.FormattingEnabled = true;
			this.comboBoxDepth.Location = new System.Drawing.Point(358, 20);
			this.comboBoxDepth.Name = "comboBoxDepth";
			this.comboBoxDepth.Size = new System.Drawing.Size(37, 21);
			this.comboBoxDepth.TabIndex = 1;
			// 
			// explorerBarFields
			// 
			this.explorerBarFields.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
			this.explorerBarFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBarFields.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.explorerBarFields.Controls.Add(this.ultraExplorerBarContainerControlProjects);
			this.explorerBarFields.Controls.Add(this.ultraExplorerBarContainerControl1);
			this.explorerBarFields.Controls.Add(this.ultraExplorerBarContainerControl4);
			ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControlProjects;
			ultraExplorerBarGroup1.Key = "fields";
			ultraExplorerBarGroup1.Settings.ContainerHeight = 389;
			ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2010ReportingLeftPane;
			ultraExplorerBarGroup1.Text = "Spalten Projektreport";
			ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl1;
			ultraExplorerBarGroup2.Key = "timeRecords";
			ultraExplorerBarGroup2.Settings.ContainerHeight = 280;
			ultraExplorerBarGroup2.Text = "Spalten Buchungsreport";
			ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl4;
			ultraExplorerBarGroup3.Key = "Options";
			ultraExplorerBarGroup3.Settings.ContainerHeight = 182;
			ultraExplorerBarGroup3.Text = "Optionen";
			this.explorerBarFields.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			this.explorerBarFields.GroupSettings.AppearancesSmall.Appearance = appearance1;
			this.explorerBarFields.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2010ReportingLeftPane;
			this.explorerBarFields.GroupSpacing = 0;
			this.explorerBarFields.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarFields.InvisibleCheckBoxes")));
			this.explorerBarFields.Location = new System.Drawing.Point(411, 72);
			this.explorerBarFields.Margins.Bottom = 0;
			this.explorerBarFields.Margins.Left = 0;
			this.explorerBarFields.Margins.Right = 0;
			this.explorerBarFields.Margins.Top = 0;
			this.explorerBarFields.Name = "explorerBarFields";
			this.explorerBarFields.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.FormAreaWhenMinimum;
			this.explorerBarFields.RightToLeft = System.Windows.Forms.RightToLeft.No;
			scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2013;
			this.explorerBarFields.ScrollBarLook = scrollBarLook1;
			this.explorerBarFields.ShowDefaultContextMenu = false;
			this.explorerBarFields.Size = new System.Drawing.Size(268, 404);
			this.explorerBarFields.TabIndex = 47;
			this.explorerBarFields.TabStop = false;
			this.explorerBarFields.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarFields.UnCollapsable")));
			this.explorerBarFields.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook;
			// 
			// explorerBarOptions
			// 
			this.explorerBarOptions.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
			this.explorerBarOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBarOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.explorerBarOptions.Controls.Add(this.container2);
			this.explorerBarOptions.Controls.Add(this.ultraExplorerBarContainerControl2);
			ultraExplorerBarGroup4.Container = this.container2;
			ultraExplorerBarGroup4.Key = "Employees";
			ultraExplorerBarGroup4.Settings.ContainerHeight = 253;
			ultraExplorerBarGroup4.Text = "Mitarbeiter";
			ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl2;
			ultraExplorerBarGroup5.Key = "Tasks";
			ultraExplorerBarGroup5.Settings.ContainerHeight = 253;
			ultraExplorerBarGroup5.Text = "Vorgänge";
			this.explorerBarOptions.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5});
			appearance2.BackColor = System.Drawing.SystemColors.Control;
			this.explorerBarOptions.GroupSettings.AppearancesSmall.Appearance = appearance2;
			this.explorerBarOptions.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2010ReportingLeftPane;
			this.explorerBarOptions.GroupSpacing = 0;
			this.explorerBarOptions.InvisibleCheckBoxes = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarOptions.InvisibleCheckBoxes")));
			this.explorerBarOptions.Location = new System.Drawing.Point(9, 72);
			this.explorerBarOptions.Margins.Bottom = 0;
			this.explorerBarOptions.Margins.Left = 0;
			this.explorerBarOptions.Margins.Right = 0;
			this.explorerBarOptions.Margins.Top = 0;
			this.explorerBarOptions.Name = "explorerBarOptions";
			scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2013;
			this.explorerBarOptions.ScrollBarLook = scrollBarLook2;
			this.explorerBarOptions.ShowDefaultContextMenu = false;
			this.explorerBarOptions.Size = new System.Drawing.Size(396, 404);
			this.explorerBarOptions.TabIndex = 48;
			this.explorerBarOptions.TabStop = false;
			this.explorerBarOptions.UnCollapsable = ((System.Collections.Generic.List<string>)(resources.GetObject("explorerBarOptions.UnCollapsable")));
			this.explorerBarOptions.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook;
			// 
			// buttonExport
			// 
			this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonExport.Location = new System.Drawing.Point(430, 15);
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
			this.checkBoxSwitchViews.Location = new System.Drawing.Point(555, 15);
			this.checkBoxSwitchViews.Name = "checkBoxSwitchViews";
			this.checkBoxSwitchViews.Padding = new System.Windows.Forms.Padding(3);
			this.checkBoxSwitchViews.Size = new System.Drawing.Size(124, 52);
			this.checkBoxSwitchViews.TabIndex = 54;
			this.checkBoxSwitchViews.Text = "       Einstellungen  >";
			this.checkBoxSwitchViews.UseVisualStyleBackColor = true;
			// 
			// FormExcelPlanningReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(691, 530);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MinimumSize = new System.Drawing.Size(707, 562);
			this.Name = "FormExcelPlanningReport";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.ShowStatusStripSizingGrip = true;
			this.Text = "Planungsbericht";
			this.panelMain.ResumeLayout(false);
			this.ultraExplorerBarContainerControlProjects.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeFields)).EndInit();
			this.ultraExplorerBarContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeTimeRecords)).EndInit();
			this.container2.ResumeLayout(false);
			this.ultraExplorerBarContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeTasks)).EndInit();
			this.ultraExplorerBarContainerControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBarFields)).EndInit();
			this.explorerBarFields.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.explorerBarOptions)).EndInit();
			this.explorerBarOptions.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControlProjects;
		private System.Windows.Forms.GroupBox groupBox1;
		private UserControlExcelPlanningReportTemplateSelector userControlExcelPlanningReportTemplateSelector;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private global::Prime.Client.Controls.BaseCheckboxTree ultraTreeTasks;
		private System.Windows.Forms.ComboBox comboBoxDepth;
		private System.Windows.Forms.Label labelDepth;
		private global::Prime.Client.Controls.BaseExplorerBar explorerBarOptions;
		private global::Prime.Client.Controls.BaseExplorerBar explorerBarFields;
		private global::Prime.Client.Controls.BaseCheckboxTree ultraTreeFields;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
		private global::Prime.Client.Controls.BaseCheckboxTree ultraTreeTimeRecords;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl container2;
		private global::Prime.Client.Controls.EmployeeTree employeeTree;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
		private global::Prime.Client.Controls.BaseCheckboxTree ultraTreeOptions;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.CheckBox checkBoxSwitchViews;
		private System.Windows.Forms.Integration.ElementHost elementHost2;
	}
}
