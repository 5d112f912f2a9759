namespace Prime.Client.Controls
{
    using Prime.Client.HelperClasses;
    using Prime.Client.ServiceProxy;
    using Prime.Client.WebService;
    using Prime.DataObjects;

    partial class LockProject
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.ultraGridLockProject = new GridBase();
            this.SuspendLayout();
            // 
            // ultraGridLockProject
            // 
            this.ultraGridLockProject.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.ultraGridLockProject.AllowCustomSort = false;
            this.ultraGridLockProject.AllowEdit = false;
            this.ultraGridLockProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridLockProject.FullRowSelect = true;
            this.ultraGridLockProject.HandleKeys = true;
            this.ultraGridLockProject.Location = new System.Drawing.Point(0, 0);
            this.ultraGridLockProject.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ultraGridLockProject.Name = "ultraGridLockProject";
            this.ultraGridLockProject.SelectOnRightClick = false;
            this.ultraGridLockProject.Size = new System.Drawing.Size(307, 212);
            this.ultraGridLockProject.TabIndex = 0;
            // 
            // LockProject
            // 
            this.Controls.Add(this.ultraGridLockProject);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "LockProject";
            this.Size = new System.Drawing.Size(307, 212);
            this.ResumeLayout(false);

        }

        #endregion

        private GridBase ultraGridLockProject;
    }
}
