namespace Prime.Client.Forms
{
    partial class FormPrimaVeraSyncOptions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrimaVeraSyncOptions));
            this.labelPrimaveraProjectId = new System.Windows.Forms.Label();
            this.radioButtonProjekt = new System.Windows.Forms.RadioButton();
            this.radioButtonChangedSince = new System.Windows.Forms.RadioButton();
            this.radioButtonComplete = new System.Windows.Forms.RadioButton();
            this.labelDate = new System.Windows.Forms.Label();
            this.textBoxProjectCode = new System.Windows.Forms.TextBox();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(64, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(156, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(248, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.textBoxProjectCode);
            this.panelMain.Controls.Add(this.labelDate);
            this.panelMain.Controls.Add(this.labelPrimaveraProjectId);
            this.panelMain.Controls.Add(this.radioButtonProjekt);
            this.panelMain.Controls.Add(this.radioButtonChangedSince);
            this.panelMain.Controls.Add(this.radioButtonComplete);
            this.panelMain.Size = new System.Drawing.Size(338, 124);
            // 
            // labelPrimaveraProjectId
            // 
            this.labelPrimaveraProjectId.AutoSize = true;
            this.labelPrimaveraProjectId.Location = new System.Drawing.Point(28, 94);
            this.labelPrimaveraProjectId.Name = "labelPrimaveraProjectId";
            this.labelPrimaveraProjectId.Size = new System.Drawing.Size(117, 13);
            this.labelPrimaveraProjectId.TabIndex = 22;
            this.labelPrimaveraProjectId.Text = "Primavera Projekt code";
            // 
            // radioButtonProjekt
            // 
            this.radioButtonProjekt.AutoSize = true;
            this.radioButtonProjekt.Location = new System.Drawing.Point(12, 63);
            this.radioButtonProjekt.Name = "radioButtonProjekt";
            this.radioButtonProjekt.Size = new System.Drawing.Size(182, 17);
            this.radioButtonProjekt.TabIndex = 20;
            this.radioButtonProjekt.Text = "Einzelnes Projekt snychronisieren";
            this.radioButtonProjekt.UseVisualStyleBackColor = true;
            // 
            // radioButtonChangedSince
            // 
            this.radioButtonChangedSince.AutoSize = true;
            this.radioButtonChangedSince.Checked = true;
            this.radioButtonChangedSince.Location = new System.Drawing.Point(219, 63);
            this.radioButtonChangedSince.Name = "radioButtonChangedSince";
            this.radioButtonChangedSince.Size = new System.Drawing.Size(215, 17);
            this.radioButtonChangedSince.TabIndex = 19;
            this.radioButtonChangedSince.TabStop = true;
            this.radioButtonChangedSince.Text = "Synchronisation ab letzter Aktualisierung";
            this.radioButtonChangedSince.UseVisualStyleBackColor = true;
            this.radioButtonChangedSince.Visible = false;
            // 
            // radioButtonComplete
            // 
            this.radioButtonComplete.AutoSize = true;
            this.radioButtonComplete.Location = new System.Drawing.Point(12, 25);
            this.radioButtonComplete.Name = "radioButtonComplete";
            this.radioButtonComplete.Size = new System.Drawing.Size(150, 17);
            this.radioButtonComplete.TabIndex = 18;
            this.radioButtonComplete.Text = "Komplette Synchronisation";
            this.radioButtonComplete.UseVisualStyleBackColor = true;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(235, 89);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(186, 13);
            this.labelDate.TabIndex = 24;
            this.labelDate.Text = "Datum der letzten synchronisation: {0}";
            this.labelDate.Visible = false;
            // 
            // textBoxProjectCode
            // 
            this.textBoxProjectCode.Location = new System.Drawing.Point(152, 90);
            this.textBoxProjectCode.Name = "textBoxProjectCode";
            this.textBoxProjectCode.Size = new System.Drawing.Size(125, 20);
            this.textBoxProjectCode.TabIndex = 25;
            this.textBoxProjectCode.TextChanged += new System.EventHandler(this.OnTextBoxProjectCodeTextChanged);
            // 
            // FormPrimaVeraSyncOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 155);
            this.Name = "FormPrimaVeraSyncOptions";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.Text = "Synchronisierung Optionen";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPrimaveraProjectId;
        private System.Windows.Forms.RadioButton radioButtonProjekt;
        private System.Windows.Forms.RadioButton radioButtonChangedSince;
        private System.Windows.Forms.RadioButton radioButtonComplete;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.TextBox textBoxProjectCode;
    }
}
