namespace Prime.Client.Controls.ComboBox
{
    partial class ComboBoxProjectStatus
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

        private void InitializeComponent()
        {
            this.ultraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditor
            // 
            this.ultraComboEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditor.Location = new System.Drawing.Point(0, 0);
            this.ultraComboEditor.Name = "ultraComboEditor";
            this.ultraComboEditor.Size = new System.Drawing.Size(171, 21);
            this.ultraComboEditor.TabIndex = 0;
            // 
            // ComboBoxProjectStatus
            // 
            this.Controls.Add(this.ultraComboEditor);
            this.MaximumSize = new System.Drawing.Size(9999, 21);
            this.MinimumSize = new System.Drawing.Size(21, 21);
            this.Name = "ComboBoxProjectStatus";
            this.Size = new System.Drawing.Size(171, 21);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor;
    }
}
