namespace Prime.Client.Forms.Project
{
    partial class FormProjectTaskTemplatesMissingEmployees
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.checkedListBoxEmployees = new System.Windows.Forms.CheckedListBox();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.checkedListBoxEmployees);
            this.panelMain.Controls.Add(this.labelInfo);
            this.panelMain.Size = new System.Drawing.Size(334, 250);
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo.Location = new System.Drawing.Point(0, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new System.Windows.Forms.Padding(3);
            this.labelInfo.Size = new System.Drawing.Size(334, 44);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "Diese Mitarbeiter sind in der Vorlage zugewiesen, aber nicht dem Projekt. Die angehakten Mitarbeiter werden dem Projekt zugewiesen:";
            // 
            // checkedListBoxEmployees
            // 
            this.checkedListBoxEmployees.CheckOnClick = true;
            this.checkedListBoxEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxEmployees.Location = new System.Drawing.Point(0, 44);
            this.checkedListBoxEmployees.Name = "checkedListBoxEmployees";
            this.checkedListBoxEmployees.Size = new System.Drawing.Size(334, 206);
            this.checkedListBoxEmployees.TabIndex = 1;
            // 
            // FormProjectTaskTemplatesMissingEmployees
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 303);
            this.Name = "FormProjectTaskTemplatesMissingEmployees";
            this.ShowButtonApply = false;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = false;
            this.Text = "Fehlende Mitarbeiter";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.CheckedListBox checkedListBoxEmployees;
    }
}
