namespace Prime.Client.Forms
{
    partial class FormMailTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            this.labelRecipient = new System.Windows.Forms.Label();
            this.comboBoxMailTo = new System.Windows.Forms.ComboBox();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.comboBoxMailTo);
            this.panelMain.Controls.Add(this.labelRecipient);
            this.panelMain.Size = new System.Drawing.Size(371, 59);
            // 
            // labelRecipient
            // 
            this.labelRecipient.AutoSize = true;
            this.labelRecipient.Location = new System.Drawing.Point(12, 9);
            this.labelRecipient.Name = "labelRecipient";
            this.labelRecipient.Size = new System.Drawing.Size(58, 13);
            this.labelRecipient.TabIndex = 0;
            this.labelRecipient.Text = "Empfänger";
            // 
            // comboBoxMailTo
            // 
            this.comboBoxMailTo.FormattingEnabled = true;
            this.comboBoxMailTo.Location = new System.Drawing.Point(12, 25);
            this.comboBoxMailTo.Name = "comboBoxMailTo";
            this.comboBoxMailTo.Size = new System.Drawing.Size(347, 21);
            this.comboBoxMailTo.TabIndex = 1;
            // 
            // FormMailTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 112);
            this.Name = "FormMailTest";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "FormMailTest";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelRecipient;
        private System.Windows.Forms.ComboBox comboBoxMailTo;




    }
}
