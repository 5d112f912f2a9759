namespace Prime.Client.Controls.ComboBox
{
    partial class ComboBoxProvince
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
            if (disposing && components != null)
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
            this.ultraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditor
            // 
            this.ultraComboEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor.Location = new System.Drawing.Point(0, 0);
            this.ultraComboEditor.Name = "ultraComboEditor";
            this.ultraComboEditor.Size = new System.Drawing.Size(177, 21);
            this.ultraComboEditor.TabIndex = 14;
            // 
            // ComboBoxProvince
            // 
            this.Controls.Add(this.ultraComboEditor);
            this.MaximumSize = new System.Drawing.Size(9999, 21);
            this.Name = "ComboBoxProvince";
            this.Size = new System.Drawing.Size(177, 21);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor;
    }
}
