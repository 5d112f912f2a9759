namespace Prime.Client.Forms.Project
{
    partial class FormProjectTaskTemplatesInsertOptions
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
            this.projectTaskTemplateDataControl = new Prime.Client.Controls.ProjectTasks.ProjectTaskTemplateDataControl();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.projectTaskTemplateDataControl);
            this.panelMain.Size = new System.Drawing.Size(371, 320);
            // 
            // projectTaskTemplateDataControl
            // 
            this.projectTaskTemplateDataControl.AllowEdit = true;
            this.projectTaskTemplateDataControl.AutoScroll = true;
            this.projectTaskTemplateDataControl.BackColor = System.Drawing.SystemColors.Control;
            this.projectTaskTemplateDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectTaskTemplateDataControl.Location = new System.Drawing.Point(0, 0);
            this.projectTaskTemplateDataControl.Name = "projectTaskTemplateDataControl";
            this.projectTaskTemplateDataControl.Size = new System.Drawing.Size(371, 320);
            this.projectTaskTemplateDataControl.TabIndex = 1;
            // 
            // FormProjectTaskTemplatesInsertOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 373);
            this.Name = "FormProjectTaskTemplatesInsertOptions";
            this.ShowButtonApply = false;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Vorlage einfügen";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Prime.Client.Controls.ProjectTasks.ProjectTaskTemplateDataControl projectTaskTemplateDataControl;
    }
}
