namespace Prime.Client.Controls
{
partial class ColorLegendGrid
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowOnlyActive", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowOnlyRelevant", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolFields");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowOnlyActive", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowOnlyRelevant", "");
            this._ColorLegendGrid_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.gridBaseLegend = new Prime.Client.Controls.GridBase();
            this._ColorLegendGrid_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ColorLegendGrid_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // _ColorLegendGrid_Toolbars_Dock_Area_Left
            // 
            this._ColorLegendGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ColorLegendGrid_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ColorLegendGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ColorLegendGrid_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ColorLegendGrid_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ColorLegendGrid_Toolbars_Dock_Area_Left.Name = "_ColorLegendGrid_Toolbars_Dock_Area_Left";
            this._ColorLegendGrid_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 150);
            this._ColorLegendGrid_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            stateButtonTool4.SharedPropsInternal.Caption = "Nur Aktive Konfigurationen anzeigen";
            stateButtonTool5.SharedPropsInternal.Caption = "Nur relevante Konfigurationen";
            popupMenuTool6.SharedPropsInternal.Caption = "PopupMenuTool1";
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            stateButtonTool3});
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool4,
            stateButtonTool5,
            popupMenuTool6});
            this.ultraToolbarsManager.Visible = false;
            // 
            // gridBaseLegend
            // 
            this.gridBaseLegend.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridBaseLegend.AllowCustomSort = false;
            this.gridBaseLegend.AllowEdit = false;
            this.ultraToolbarsManager.SetContextMenuUltra(this.gridBaseLegend, "PopupMenuTool1");
            this.gridBaseLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBaseLegend.FullRowSelect = true;
            this.gridBaseLegend.HandleKeys = true;
            this.gridBaseLegend.Location = new System.Drawing.Point(0, 0);
            this.gridBaseLegend.Name = "gridBaseLegend";
            this.gridBaseLegend.SelectOnRightClick = false;
            this.gridBaseLegend.Size = new System.Drawing.Size(150, 150);
            this.gridBaseLegend.TabIndex = 0;
            // 
            // _ColorLegendGrid_Toolbars_Dock_Area_Right
            // 
            this._ColorLegendGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ColorLegendGrid_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ColorLegendGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ColorLegendGrid_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ColorLegendGrid_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(150, 0);
            this._ColorLegendGrid_Toolbars_Dock_Area_Right.Name = "_ColorLegendGrid_Toolbars_Dock_Area_Right";
            this._ColorLegendGrid_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 150);
            this._ColorLegendGrid_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ColorLegendGrid_Toolbars_Dock_Area_Top
            // 
            this._ColorLegendGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ColorLegendGrid_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ColorLegendGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ColorLegendGrid_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ColorLegendGrid_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ColorLegendGrid_Toolbars_Dock_Area_Top.Name = "_ColorLegendGrid_Toolbars_Dock_Area_Top";
            this._ColorLegendGrid_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(150, 0);
            this._ColorLegendGrid_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ColorLegendGrid_Toolbars_Dock_Area_Bottom
            // 
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 150);
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom.Name = "_ColorLegendGrid_Toolbars_Dock_Area_Bottom";
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(150, 0);
            this._ColorLegendGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ColorLegendGrid
            // 
            this.Controls.Add(this.gridBaseLegend);
            this.Controls.Add(this._ColorLegendGrid_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ColorLegendGrid_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ColorLegendGrid_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ColorLegendGrid_Toolbars_Dock_Area_Top);
            this.Name = "ColorLegendGrid";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GridBase gridBaseLegend;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ColorLegendGrid_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ColorLegendGrid_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ColorLegendGrid_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ColorLegendGrid_Toolbars_Dock_Area_Top;
}
}
