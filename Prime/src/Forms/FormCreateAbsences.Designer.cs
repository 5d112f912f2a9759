namespace Prime.Client.Forms
{
    partial class FormCreateAbsences
    {
        private System.ComponentModel.IContainer components;
        private Prime.Client.Controls.AbsenceControl absenceControl;
        private System.Windows.Forms.GroupBox treeBox;
        private Prime.Client.Controls.EmployeeTree employeeTree;
        private System.Windows.Forms.Panel panelMain_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeBox = new System.Windows.Forms.GroupBox();
            this.employeeTree = new Prime.Client.Controls.EmployeeTree();
            this.absenceControl = new Prime.Client.Controls.AbsenceControl();
            this.panelMain_Fill_Panel = new System.Windows.Forms.Panel();
            this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panelMain.SuspendLayout();
            this.treeBox.SuspendLayout();
            this.panelMain_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(282, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(374, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(466, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // panelMain
            // 
            this.panelMain.CausesValidation = false;
            this.panelMain.Controls.Add(this.panelMain_Fill_Panel);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(556, 423);
            // 
            // treeBox
            // 
            this.treeBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeBox.Controls.Add(this.employeeTree);
            this.treeBox.Location = new System.Drawing.Point(6, 12);
            this.treeBox.Name = "treeBox";
            this.treeBox.Size = new System.Drawing.Size(268, 405);
            this.treeBox.TabIndex = 0;
            this.treeBox.TabStop = false;
            this.treeBox.Text = "Mitarbeiter";
            // 
            // employeeTree
            // 
            this.employeeTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeTree.Location = new System.Drawing.Point(5, 18);
            this.employeeTree.Margin = new System.Windows.Forms.Padding(2);
            this.employeeTree.Name = "employeeTree";
            this.employeeTree.Size = new System.Drawing.Size(258, 382);
            this.employeeTree.TabIndex = 0;
            // 
            // absenceControl
            // 
            this.absenceControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.absenceControl.CanShowAbsence = true;
            this.absenceControl.HasChanges = false;
            this.absenceControl.IsAbsence = false;
            this.absenceControl.Location = new System.Drawing.Point(280, 12);
            this.absenceControl.Name = "absenceControl";
            this.absenceControl.Size = new System.Drawing.Size(264, 405);
            this.absenceControl.TabIndex = 1;
            this.absenceControl.Vacation1 = null;
            this.absenceControl.Vacation2 = null;
            // 
            // panelMain_Fill_Panel
            // 
            this.panelMain_Fill_Panel.Controls.Add(this.absenceControl);
            this.panelMain_Fill_Panel.Controls.Add(this.treeBox);
            this.panelMain_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelMain_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.panelMain_Fill_Panel.Name = "panelMain_Fill_Panel";
            this.panelMain_Fill_Panel.Size = new System.Drawing.Size(556, 423);
            this.panelMain_Fill_Panel.TabIndex = 0;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Left
            // 
            this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
            this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 454);
            // 
            // _BaseDialog_Toolbars_Dock_Area_Right
            // 
            this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(556, 0);
            this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
            this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 454);
            // 
            // _BaseDialog_Toolbars_Dock_Area_Bottom
            // 
            this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 454);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(556, 0);
            // 
            // FormCreateAbsences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 476);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(556, 476);
            this.Name = "FormCreateAbsences";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowIcon = false;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Abwesenheiten";
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            this.treeBox.ResumeLayout(false);
            this.panelMain_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
