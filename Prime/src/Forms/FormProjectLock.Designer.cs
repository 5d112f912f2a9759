namespace Prime.Client.Forms
{
    partial class FormProjectLock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectLock));
            this.lockProject = new Prime.Client.Controls.LockProject();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(4, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonApply
            // 
            this.buttonApply.Enabled = true;
            this.buttonApply.Location = new System.Drawing.Point(96, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(188, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.lockProject);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(278, 224);
            // 
            // lockProject
            // 
            this.lockProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lockProject.Location = new System.Drawing.Point(0, 0);
            this.lockProject.Margin = new System.Windows.Forms.Padding(4);
            this.lockProject.Name = "lockProject";
            this.lockProject.Size = new System.Drawing.Size(278, 224);
            this.lockProject.TabIndex = 0;
            // 
            // FormProjectLock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 277);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormProjectLock";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Gesperrte Projekte";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.LockProject lockProject;
    }
}
