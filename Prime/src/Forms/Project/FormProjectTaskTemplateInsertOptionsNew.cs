/*
 * Dialog whose panel is filled entirely by an editable ProjectTaskTemplateDataControl with no
 * options set, shown above the base dialog's OK, Apply and Cancel buttons; the class attaches no
 * handlers and reads no options.
 */
using System.Windows.Forms;

namespace Prime.Client.Forms.Project
{
    public class FormProjectTaskTemplateInsertOptionsNew : BaseDialog
    {
        public FormProjectTaskTemplateInsertOptionsNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cleaning code.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null here and only the
            // base class is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Prime.Client.Controls.ProjectTasks.ProjectTaskTemplateDataControl projectTaskTemplateDataControl1;


        private void InitializeComponent()
        {
            this.projectTaskTemplateDataControl1 = new Prime.Client.Controls.ProjectTasks.ProjectTaskTemplateDataControl();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.projectTaskTemplateDataControl1);
            this.panelMain.Size = new System.Drawing.Size(371, 320);
            // 
            // projectTaskTemplateDataControl1
            // 
            this.projectTaskTemplateDataControl1.AllowEdit = true;
            this.projectTaskTemplateDataControl1.AutoScroll = true;
            this.projectTaskTemplateDataControl1.BackColor = System.Drawing.SystemColors.Control;
            this.projectTaskTemplateDataControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectTaskTemplateDataControl1.Location = new System.Drawing.Point(0, 0);
            this.projectTaskTemplateDataControl1.Name = "projectTaskTemplateDataControl1";
            this.projectTaskTemplateDataControl1.Options = null;
            this.projectTaskTemplateDataControl1.Size = new System.Drawing.Size(371, 320);
            this.projectTaskTemplateDataControl1.TabIndex = 1;
            // 
            // FormProjectTaskTemplateInsertOptionsNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 373);
            this.Name = "FormProjectTaskTemplateInsertOptionsNew";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Vorgangs Vorlage hinzufügen";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
