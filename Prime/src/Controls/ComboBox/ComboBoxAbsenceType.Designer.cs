namespace Prime.Client.Controls.ComboBox
{
    partial class ComboBoxAbsenceType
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraCombo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraCombo
            // 
            this.ultraCombo.LimitToList = true;
            this.ultraCombo.Nullable = true;
            this.ultraCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraCombo.Location = new System.Drawing.Point(0, 0);
            this.ultraCombo.Margin = new System.Windows.Forms.Padding(4);
            this.ultraCombo.Name = "ultraCombo";
            this.ultraCombo.Size = new System.Drawing.Size(187, 25);
            this.ultraCombo.TabIndex = 0;
            // 
            // ComboBoxAbsenceType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraCombo);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(13332, 26);
            this.MinimumSize = new System.Drawing.Size(0, 26);
            this.Name = "ComboBoxAbsenceType";
            this.Size = new System.Drawing.Size(187, 26);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCombo;
    }
}
