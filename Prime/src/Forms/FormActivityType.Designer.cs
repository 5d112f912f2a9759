namespace Prime.Client.Forms
{
    partial class FormActivityType
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox checkBoxActive;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorPrice;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorCost;
        private System.Windows.Forms.Label labelCost;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelName;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorRedMineId;
        private System.Windows.Forms.Label labelRedMineId;
        private System.Windows.Forms.TextBox textBoxBlueAntID;
        private System.Windows.Forms.Label labelBlueAnt;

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

        #region Component-Designer generierter Code

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxActive = new System.Windows.Forms.CheckBox();
            this.numericEditorPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numericEditorCost = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelCost = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.ultraNumericEditorRedMineId = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelRedMineId = new System.Windows.Forms.Label();
            this.labelBlueAnt = new System.Windows.Forms.Label();
            this.textBoxBlueAntID = new System.Windows.Forms.TextBox();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorRedMineId)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(130, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(222, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(314, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.textBoxBlueAntID);
            this.panelMain.Controls.Add(this.checkBoxActive);
            this.panelMain.Controls.Add(this.labelBlueAnt);
            this.panelMain.Controls.Add(this.ultraNumericEditorRedMineId);
            this.panelMain.Controls.Add(this.labelRedMineId);
            this.panelMain.Controls.Add(this.numericEditorPrice);
            this.panelMain.Controls.Add(this.numericEditorCost);
            this.panelMain.Controls.Add(this.labelCost);
            this.panelMain.Controls.Add(this.labelPrice);
            this.panelMain.Controls.Add(this.textBoxCode);
            this.panelMain.Controls.Add(this.labelCode);
            this.panelMain.Controls.Add(this.textBoxName);
            this.panelMain.Controls.Add(this.labelName);
            this.panelMain.Size = new System.Drawing.Size(404, 121);
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.AutoSize = true;
            this.checkBoxActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxActive.Location = new System.Drawing.Point(221, 35);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new System.Drawing.Size(50, 17);
            this.checkBoxActive.TabIndex = 1;
            this.checkBoxActive.Text = "Aktiv";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            this.checkBoxActive.Visible = false;
            // 
            // numericEditorPrice
            // 
            this.numericEditorPrice.FormatString = "0.00";
            this.numericEditorPrice.Location = new System.Drawing.Point(94, 59);
            this.numericEditorPrice.MaskInput = "{double:9.2}";
            this.numericEditorPrice.MinValue = 0;
            this.numericEditorPrice.Name = "numericEditorPrice";
            this.numericEditorPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numericEditorPrice.PromptChar = ' ';
            this.numericEditorPrice.Size = new System.Drawing.Size(100, 21);
            this.numericEditorPrice.TabIndex = 3;
            this.numericEditorPrice.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // numericEditorCost
            // 
            this.numericEditorCost.FormatString = "0.00";
            this.numericEditorCost.Location = new System.Drawing.Point(277, 58);
            this.numericEditorCost.MaskInput = "{double:9.2}";
            this.numericEditorCost.MinValue = 0;
            this.numericEditorCost.Name = "numericEditorCost";
            this.numericEditorCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numericEditorCost.PromptChar = ' ';
            this.numericEditorCost.Size = new System.Drawing.Size(100, 21);
            this.numericEditorCost.TabIndex = 4;
            this.numericEditorCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // labelCost
            // 
            this.labelCost.AutoSize = true;
            this.labelCost.Location = new System.Drawing.Point(206, 62);
            this.labelCost.Name = "labelCost";
            this.labelCost.Size = new System.Drawing.Size(65, 13);
            this.labelCost.TabIndex = 14;
            this.labelCost.Text = "Kosten / PT";
            this.labelCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(33, 63);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(55, 13);
            this.labelPrice.TabIndex = 12;
            this.labelPrice.Text = "Preis / PT";
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCode
            // 
            this.textBoxCode.Location = new System.Drawing.Point(94, 33);
            this.textBoxCode.MaxLength = 10;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(100, 20);
            this.textBoxCode.TabIndex = 2;
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(52, 36);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(36, 13);
            this.labelCode.TabIndex = 10;
            this.labelCode.Text = "Kürzel";
            this.labelCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(94, 7);
            this.textBoxName.MaxLength = 100;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(283, 20);
            this.textBoxName.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(19, 10);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(69, 13);
            this.labelName.TabIndex = 8;
            this.labelName.Text = "Bezeichnung";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ultraNumericEditorRedMineId
            // 
            this.ultraNumericEditorRedMineId.FormatString = "0";
            this.ultraNumericEditorRedMineId.Location = new System.Drawing.Point(94, 87);
            this.ultraNumericEditorRedMineId.MaskInput = "nnnnnnn";
            this.ultraNumericEditorRedMineId.MaxValue = 9999999;
            this.ultraNumericEditorRedMineId.MinValue = 0;
            this.ultraNumericEditorRedMineId.Name = "ultraNumericEditorRedMineId";
            this.ultraNumericEditorRedMineId.Nullable = true;
            this.ultraNumericEditorRedMineId.PromptChar = ' ';
            this.ultraNumericEditorRedMineId.Size = new System.Drawing.Size(55, 21);
            this.ultraNumericEditorRedMineId.TabIndex = 5;
            this.ultraNumericEditorRedMineId.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // labelRedMineId
            // 
            this.labelRedMineId.AutoSize = true;
            this.labelRedMineId.Location = new System.Drawing.Point(19, 91);
            this.labelRedMineId.Name = "labelRedMineId";
            this.labelRedMineId.Size = new System.Drawing.Size(62, 13);
            this.labelRedMineId.TabIndex = 16;
            this.labelRedMineId.Text = "RedMine Id";
            this.labelRedMineId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBlueAnt
            // 
            this.labelBlueAnt.AutoSize = true;
            this.labelBlueAnt.Location = new System.Drawing.Point(215, 91);
            this.labelBlueAnt.Name = "labelBlueAnt";
            this.labelBlueAnt.Size = new System.Drawing.Size(56, 13);
            this.labelBlueAnt.TabIndex = 16;
            this.labelBlueAnt.Text = "BlueAnt Id";
            this.labelBlueAnt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxBlueAntID
            // 
            this.textBoxBlueAntID.Location = new System.Drawing.Point(277, 88);
            this.textBoxBlueAntID.MaxLength = 100;
            this.textBoxBlueAntID.Name = "textBoxBlueAntID";
            this.textBoxBlueAntID.Size = new System.Drawing.Size(100, 20);
            this.textBoxBlueAntID.TabIndex = 17;
            // 
            // FormActivityType
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 174);
            this.Name = "FormActivityType";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Tag = "";
            this.Text = "Leistungsart";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorRedMineId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
