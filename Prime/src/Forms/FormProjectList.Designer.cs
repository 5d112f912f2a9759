namespace Prime.Client.Forms
{
    partial class FormProjectList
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            this.listBoxProjects = new System.Windows.Forms.ListBox();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(45, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(5);
            this.buttonOK.Size = new System.Drawing.Size(86, 23);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(137, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(5);
            this.buttonApply.Size = new System.Drawing.Size(86, 23);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(229, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(5);
            this.buttonCancel.Size = new System.Drawing.Size(86, 23);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.listBoxProjects);
            this.panelMain.Margin = new System.Windows.Forms.Padding(5);
            this.panelMain.Size = new System.Drawing.Size(319, 236);
            // 
            // listBoxProjects
            // 
            this.listBoxProjects.FormattingEnabled = true;
            this.listBoxProjects.ItemHeight = 16;
            this.listBoxProjects.Location = new System.Drawing.Point(4, 4);
            this.listBoxProjects.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxProjects.Name = "listBoxProjects";
            this.listBoxProjects.Size = new System.Drawing.Size(308, 244);
            this.listBoxProjects.TabIndex = 0;
            // 
            // FormProjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 292);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FormProjectList";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Projekte";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxProjects;

        
    }
}
