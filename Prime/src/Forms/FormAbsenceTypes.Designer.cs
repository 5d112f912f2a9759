namespace Prime.Client.Forms
{
	partial class FormAbsenceTypes
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarEdit");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolEditDirectly", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolNew");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDelete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolRestoreDefaults");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolEditDirectly", "");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonEdit");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolNew");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDelete");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolMainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolNew");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDelete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolRestoreDefaults");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolEditDirectly", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolClose");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolClose");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolRestoreDefaults");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.absenceGrid = new Prime.Client.Controls.ColorLegendGrid();
			this.colorGrid = new Prime.Client.Controls.ColorLegendGrid();
			this.colorGridDefault = new Prime.Client.Controls.ColorLegendGrid();
			this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(879, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(971, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(1063, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.splitContainer1);
			this.panelMain.Controls.Add(this.splitter2);
			this.panelMain.Location = new System.Drawing.Point(0, 27);
			this.panelMain.Size = new System.Drawing.Size(1153, 696);
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(Prime.Client.Forms.BaseDialog);
			this.ultraToolbarsManager.LockToolbars = true;
			this.ultraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ultraToolbarsManager.SettingsKey = "FormAbsenceTypes.ultraToolbarsManager";
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			buttonTool4.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
			ultraToolbar1.Text = "UltraToolbarEdit";
			this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
			stateButtonTool2.SharedPropsInternal.Caption = "&Direkt bearbeiten";
			stateButtonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
			buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
			buttonTool5.SharedPropsInternal.Caption = "&Bearbeiten";
			buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
			buttonTool6.SharedPropsInternal.Caption = "&Neu";
			buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			buttonTool7.SharedPropsInternal.Caption = "&Löschen";
			popupMenuTool1.SharedPropsInternal.Caption = "&Bearbeiten";
			buttonTool11.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            stateButtonTool3,
            buttonTool12});
			buttonTool13.SharedPropsInternal.Caption = "&Schliessen";
			buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			buttonTool14.SharedPropsInternal.Caption = "Auf Standard zurücksetzen";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            popupMenuTool1,
            buttonTool13,
            buttonTool14});
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
			// 
			// absenceGrid
			// 
			this.absenceGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ultraToolbarsManager.SetContextMenuUltra(this.absenceGrid, "PopupMenuToolMainBar");
			this.absenceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.absenceGrid.Location = new System.Drawing.Point(0, 0);
			this.absenceGrid.Name = "absenceGrid";
			this.absenceGrid.Size = new System.Drawing.Size(1144, 203);
			this.absenceGrid.TabIndex = 7;
			// 
			// colorGrid
			// 
			this.colorGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ultraToolbarsManager.SetContextMenuUltra(this.colorGrid, "PopupMenuToolMainBar");
			this.colorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorGrid.Location = new System.Drawing.Point(3, 16);
			this.colorGrid.Name = "colorGrid";
			this.colorGrid.Size = new System.Drawing.Size(1144, 149);
			this.colorGrid.TabIndex = 3;
			// 
			// colorGridDefault
			// 
			this.colorGridDefault.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ultraToolbarsManager.SetContextMenuUltra(this.colorGridDefault, "PopupMenuToolMainBar");
			this.colorGridDefault.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorGridDefault.Location = new System.Drawing.Point(3, 16);
			this.colorGridDefault.Name = "colorGridDefault";
			this.colorGridDefault.Size = new System.Drawing.Size(1144, 279);
			this.colorGridDefault.TabIndex = 3;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Left
			// 
			this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
			this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 727);
			this._BaseDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Right
			// 
			this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1153, 27);
			this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
			this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 727);
			this._BaseDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Top
			// 
			this._BaseDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._BaseDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BaseDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._BaseDialog_Toolbars_Dock_Area_Top.Name = "_BaseDialog_Toolbars_Dock_Area_Top";
			this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1153, 27);
			this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Bottom
			// 
			this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 754);
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1153, 0);
			this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(0, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 696);
			this.splitter2.TabIndex = 5;
			this.splitter2.TabStop = false;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2.Controls.Add(this.ultraGroupBox2);
			this.splitContainer1.Size = new System.Drawing.Size(1150, 696);
			this.splitContainer1.SplitterDistance = 394;
			this.splitContainer1.TabIndex = 6;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.ultraExpandableGroupBox1);
			this.splitContainer2.Panel2.Controls.Add(this.ultraGroupBox1);
			this.splitContainer2.Size = new System.Drawing.Size(1150, 394);
			this.splitContainer2.SplitterDistance = 222;
			this.splitContainer2.TabIndex = 8;
			// 
			// ultraExpandableGroupBox1
			// 
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(1150, 222);
			this.ultraExpandableGroupBox1.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(1150, 222);
			this.ultraExpandableGroupBox1.TabIndex = 8;
			this.ultraExpandableGroupBox1.Text = "Abwesenheiten";
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.absenceGrid);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 16);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(1144, 203);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.colorGrid);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(1150, 168);
			this.ultraGroupBox1.TabIndex = 3;
			this.ultraGroupBox1.Text = "Farbregeln";
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Controls.Add(this.colorGridDefault);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(1150, 298);
			this.ultraGroupBox2.TabIndex = 4;
			this.ultraGroupBox2.Text = "Standard Farben";
			// 
			// FormAbsenceTypes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1153, 776);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimumSize = new System.Drawing.Size(619, 406);
			this.Name = "FormAbsenceTypes";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.ShowStatusStripSizingGrip = true;
			this.Text = "Abwesenheiten";
			this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Top, 0);
			this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
			this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
			this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
			this.Controls.SetChildIndex(this.panelMain, 0);
			this.panelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private Prime.Client.Controls.ColorLegendGrid absenceGrid;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Prime.Client.Controls.ColorLegendGrid colorGrid;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Prime.Client.Controls.ColorLegendGrid colorGridDefault;
	}
}
