using System;
using Prime.Common;

namespace Prime.Client.Controls.Date
{
    partial class DateRangePicker
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioButtonYear;
        private System.Windows.Forms.RadioButton radioButtonQuarter;
        private System.Windows.Forms.RadioButton radioButtonMonth;
        private System.Windows.Forms.RadioButton radioButtonDay;
        private DateEditor dateEditorFrom;
        private DateEditor dateEditorTo;
        private System.Windows.Forms.RadioButton radioButtonWeek;
        private System.Windows.Forms.RadioButton radioButtonDeactivate;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DateRangePicker_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DateRangePicker_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DateRangePicker_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DateRangePicker_Toolbars_Dock_Area_Top;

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
            Infragistics.Win.UltraWinToolbars.UltraToolbar _DateRangePicker_Toolbars_Dock_Area_Right_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenu_ContextMenuA = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool _withoutTools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yesterday");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TwoDaysAgo");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentWeek");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastWeek");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentOuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastQuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool Today = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            Infragistics.Win.UltraWinToolbars.ButtonTool Yesterday = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yesterday");
            Infragistics.Win.UltraWinToolbars.ButtonTool TwoDaysAgo = new Infragistics.Win.UltraWinToolbars.ButtonTool("TwoDaysAgo");
            Infragistics.Win.UltraWinToolbars.ButtonTool CurrentWeek = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentWeek");
            Infragistics.Win.UltraWinToolbars.ButtonTool LastWeek = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastWeek");
            Infragistics.Win.UltraWinToolbars.ButtonTool CurrentMonth = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool LastMonth = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool CurrentOuarter = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentOuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool LastQuarter = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastQuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool CurrentYear = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool LastYear = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            this.radioButtonYear = new System.Windows.Forms.RadioButton();
            this.radioButtonQuarter = new System.Windows.Forms.RadioButton();
            this.radioButtonMonth = new System.Windows.Forms.RadioButton();
            this.radioButtonDay = new System.Windows.Forms.RadioButton();
            this.radioButtonWeek = new System.Windows.Forms.RadioButton();
            this.radioButtonDeactivate = new System.Windows.Forms.RadioButton();
            this._DateRangePicker_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._DateRangePicker_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DateRangePicker_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DateRangePicker_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.dateEditorTo = new Prime.Client.Controls.Date.DateEditor();
            this.dateEditorFrom = new Prime.Client.Controls.Date.DateEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonYear
            // 
            this.radioButtonYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonYear.AutoSize = true;
            this.radioButtonYear.Location = new System.Drawing.Point(206, 5);
            this.radioButtonYear.Name = "radioButtonYear";
            this.radioButtonYear.Size = new System.Drawing.Size(44, 18);
            this.radioButtonYear.TabIndex = 4;
            this.radioButtonYear.Text = "Jahr";
            this.radioButtonYear.UseCompatibleTextRendering = true;
            this.radioButtonYear.UseVisualStyleBackColor = true;
            // 
            // radioButtonQuarter
            // 
            this.radioButtonQuarter.AutoSize = true;
            this.radioButtonQuarter.Location = new System.Drawing.Point(113, 26);
            this.radioButtonQuarter.Name = "radioButtonQuarter";
            this.radioButtonQuarter.Size = new System.Drawing.Size(59, 18);
            this.radioButtonQuarter.TabIndex = 3;
            this.radioButtonQuarter.Text = "Quartal";
            this.radioButtonQuarter.UseCompatibleTextRendering = true;
            this.radioButtonQuarter.UseVisualStyleBackColor = true;
            // 
            // radioButtonMonth
            // 
            this.radioButtonMonth.AutoSize = true;
            this.radioButtonMonth.Location = new System.Drawing.Point(113, 5);
            this.radioButtonMonth.Name = "radioButtonMonth";
            this.radioButtonMonth.Size = new System.Drawing.Size(54, 18);
            this.radioButtonMonth.TabIndex = 2;
            this.radioButtonMonth.Text = "Monat";
            this.radioButtonMonth.UseCompatibleTextRendering = true;
            this.radioButtonMonth.UseVisualStyleBackColor = true;
            // 
            // radioButtonDay
            // 
            this.radioButtonDay.AutoSize = true;
            this.radioButtonDay.Checked = true;
            this.radioButtonDay.Location = new System.Drawing.Point(8, 5);
            this.radioButtonDay.Name = "radioButtonDay";
            this.radioButtonDay.Size = new System.Drawing.Size(62, 18);
            this.radioButtonDay.TabIndex = 0;
            this.radioButtonDay.TabStop = true;
            this.radioButtonDay.Text = "Von-Bis";
            this.radioButtonDay.UseCompatibleTextRendering = true;
            this.radioButtonDay.UseVisualStyleBackColor = true;
            // 
            // radioButtonWeek
            // 
            this.radioButtonWeek.AutoSize = true;
            this.radioButtonWeek.Location = new System.Drawing.Point(8, 26);
            this.radioButtonWeek.Name = "radioButtonWeek";
            this.radioButtonWeek.Size = new System.Drawing.Size(57, 18);
            this.radioButtonWeek.TabIndex = 1;
            this.radioButtonWeek.Text = "Woche";
            this.radioButtonWeek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonWeek.UseCompatibleTextRendering = true;
            this.radioButtonWeek.UseVisualStyleBackColor = true;
            // 
            // radioButtonDeactivate
            // 
            this.radioButtonDeactivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonDeactivate.AutoSize = true;
            this.radioButtonDeactivate.Checked = true;
            this.radioButtonDeactivate.Location = new System.Drawing.Point(206, 26);
            this.radioButtonDeactivate.Name = "radioButtonDeactivate";
            this.radioButtonDeactivate.Size = new System.Drawing.Size(57, 18);
            this.radioButtonDeactivate.TabIndex = 7;
            this.radioButtonDeactivate.TabStop = true;
            this.radioButtonDeactivate.Text = "Projekt";
            this.radioButtonDeactivate.UseCompatibleTextRendering = true;
            this.radioButtonDeactivate.UseVisualStyleBackColor = true;
            // 
            // _DateRangePicker_Toolbars_Dock_Area_Left
            // 
            this._DateRangePicker_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DateRangePicker_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._DateRangePicker_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DateRangePicker_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DateRangePicker_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._DateRangePicker_Toolbars_Dock_Area_Left.Name = "_DateRangePicker_Toolbars_Dock_Area_Left";
            this._DateRangePicker_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 80);
            this._DateRangePicker_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            _DateRangePicker_Toolbars_Dock_Area_Right_Toolbar.DockedColumn = 0;
            _DateRangePicker_Toolbars_Dock_Area_Right_Toolbar.DockedRow = 0;
            _DateRangePicker_Toolbars_Dock_Area_Right_Toolbar.Text = "UltraToolbar";
            _DateRangePicker_Toolbars_Dock_Area_Right_Toolbar.Visible = false;
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _DateRangePicker_Toolbars_Dock_Area_Right_Toolbar});
            PopupMenu_ContextMenuA.SharedPropsInternal.Caption = "ContextMenu";
            ButtonTool4.InstanceProps.IsFirstInGroup = true;
            ButtonTool6.InstanceProps.IsFirstInGroup = true;
            ButtonTool8.InstanceProps.IsFirstInGroup = true;
            ButtonTool10.InstanceProps.IsFirstInGroup = true;
            PopupMenu_ContextMenuA.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _withoutTools,
            ButtonTool2,
            ButtonTool3,
            ButtonTool4,
            ButtonTool5,
            ButtonTool6,
            ButtonTool7,
            ButtonTool8,
            ButtonTool9,
            ButtonTool10,
            ButtonTool11});
            Today.SharedPropsInternal.Caption = "Heute";
            Yesterday.SharedPropsInternal.Caption = "Gestern";
            TwoDaysAgo.SharedPropsInternal.Caption = "Vorgestern";
            CurrentWeek.SharedPropsInternal.Caption = "Diese Woche";
            LastWeek.SharedPropsInternal.Caption = "Letzte Woche";
            CurrentMonth.SharedPropsInternal.Caption = "Dieser Monat";
            LastMonth.SharedPropsInternal.Caption = "Letzter Monat";
            CurrentOuarter.SharedPropsInternal.Caption = "Dieses Quartal";
            LastQuarter.SharedPropsInternal.Caption = "Letztes Quartal";
            CurrentYear.SharedPropsInternal.Caption = "Dieses Jahr";
            LastYear.SharedPropsInternal.Caption = "Letztes Jahr";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenu_ContextMenuA,
            Today,
            Yesterday,
            TwoDaysAgo,
            CurrentWeek,
            LastWeek,
            CurrentMonth,
            LastMonth,
            CurrentOuarter,
            LastQuarter,
            CurrentYear,
            LastYear});
            // 
            // _DateRangePicker_Toolbars_Dock_Area_Right
            // 
            this._DateRangePicker_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DateRangePicker_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._DateRangePicker_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DateRangePicker_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DateRangePicker_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(269, 0);
            this._DateRangePicker_Toolbars_Dock_Area_Right.Name = "_DateRangePicker_Toolbars_Dock_Area_Right";
            this._DateRangePicker_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 80);
            this._DateRangePicker_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _DateRangePicker_Toolbars_Dock_Area_Top
            // 
            this._DateRangePicker_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DateRangePicker_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._DateRangePicker_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DateRangePicker_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DateRangePicker_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DateRangePicker_Toolbars_Dock_Area_Top.Name = "_DateRangePicker_Toolbars_Dock_Area_Top";
            this._DateRangePicker_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(269, 0);
            this._DateRangePicker_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _DateRangePicker_Toolbars_Dock_Area_Bottom
            // 
            this._DateRangePicker_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DateRangePicker_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._DateRangePicker_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DateRangePicker_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DateRangePicker_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 80);
            this._DateRangePicker_Toolbars_Dock_Area_Bottom.Name = "_DateRangePicker_Toolbars_Dock_Area_Bottom";
            this._DateRangePicker_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(269, 0);
            this._DateRangePicker_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // dateEditorTo
            // 
            this.dateEditorTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEditorTo.BackColor = System.Drawing.SystemColors.Window;
            this.dateEditorTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateEditorTo.DateState = Prime.Common.DatePartEnum.Day;
            this.dateEditorTo.DateTime = new System.DateTime(2010, 3, 9, 0, 0, 0, 0);
            this.dateEditorTo.Location = new System.Drawing.Point(138, 51);
            this.dateEditorTo.MaxDate = new System.DateTime(3000, 2, 1, 0, 0, 0, 0);
            this.dateEditorTo.MinDate = new System.DateTime(1974, 1, 1, 0, 0, 0, 0);
            this.dateEditorTo.MyCulture = new System.Globalization.CultureInfo("de-DE");
            this.dateEditorTo.Name = "dateEditorTo";
            this.dateEditorTo.ShowDropDown = true;
            this.dateEditorTo.ShowSpinButton = true;
            this.dateEditorTo.Size = new System.Drawing.Size(120, 21);
            this.dateEditorTo.SpinWrap = Prime.Client.Controls.Date.DateEditor.SpinWrapStyle.WrapEx;
            this.dateEditorTo.TabIndex = 6;
            // 
            // dateEditorFrom
            // 
            this.dateEditorFrom.BackColor = System.Drawing.SystemColors.Window;
            this.dateEditorFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateEditorFrom.DateState = Prime.Common.DatePartEnum.Day;
            this.dateEditorFrom.DateTime = new System.DateTime(2010, 3, 9, 0, 0, 0, 0);
            this.dateEditorFrom.Location = new System.Drawing.Point(8, 51);
            this.dateEditorFrom.MaxDate = new System.DateTime(3000, 2, 1, 0, 0, 0, 0);
            this.dateEditorFrom.MinDate = new System.DateTime(1974, 1, 1, 0, 0, 0, 0);
            this.dateEditorFrom.MyCulture = new System.Globalization.CultureInfo("de-DE");
            this.dateEditorFrom.Name = "dateEditorFrom";
            this.dateEditorFrom.ShowDropDown = true;
            this.dateEditorFrom.ShowSpinButton = true;
            this.dateEditorFrom.Size = new System.Drawing.Size(120, 21);
            this.dateEditorFrom.SpinWrap = Prime.Client.Controls.Date.DateEditor.SpinWrapStyle.WrapEx;
            this.dateEditorFrom.TabIndex = 5;
            // 
            // ContextMenu
            // 
            this.ultraToolbarsManager.SetContextMenuUltra(this, "ContextMenu");
            // 
            // DateRangePicker
            // 
            this.Controls.Add(this.radioButtonDeactivate);
            this.Controls.Add(this.radioButtonWeek);
            this.Controls.Add(this.dateEditorTo);
            this.Controls.Add(this.dateEditorFrom);
            this.Controls.Add(this.radioButtonYear);
            this.Controls.Add(this.radioButtonQuarter);
            this.Controls.Add(this.radioButtonMonth);
            this.Controls.Add(this.radioButtonDay);
            this.Controls.Add(this._DateRangePicker_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DateRangePicker_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DateRangePicker_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DateRangePicker_Toolbars_Dock_Area_Top);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DateRangePicker";
            this.Size = new System.Drawing.Size(269, 80);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
