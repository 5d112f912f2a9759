namespace Prime.Client.Forms
{
    partial class FormProjectAssignments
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
            this.labelProject = new System.Windows.Forms.Label();
            this.comboBoxProject = new System.Windows.Forms.ComboBox();
            this.labelEmployees = new System.Windows.Forms.Label();
            this.checkedListBoxEmployees = new System.Windows.Forms.CheckedListBox();
            this.checkBoxCanBook = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(80, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(172, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(264, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.checkBoxCanBook);
            this.panelMain.Controls.Add(this.checkedListBoxEmployees);
            this.panelMain.Controls.Add(this.labelEmployees);
            this.panelMain.Controls.Add(this.comboBoxProject);
            this.panelMain.Controls.Add(this.labelProject);
            this.panelMain.Size = new System.Drawing.Size(354, 380);
            // 
            // labelProject
            // 
            this.labelProject.AutoSize = true;
            this.labelProject.Location = new System.Drawing.Point(8, 11);
            this.labelProject.Name = "labelProject";
            this.labelProject.Size = new System.Drawing.Size(40, 13);
            this.labelProject.TabIndex = 0;
            this.labelProject.Text = "&Projekt";
            // 
            // comboBoxProject
            // 
            this.comboBoxProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProject.Location = new System.Drawing.Point(80, 8);
            this.comboBoxProject.Name = "comboBoxProject";
            this.comboBoxProject.Size = new System.Drawing.Size(266, 21);
            this.comboBoxProject.TabIndex = 1;
            // 
            // labelEmployees
            // 
            this.labelEmployees.AutoSize = true;
            this.labelEmployees.Location = new System.Drawing.Point(8, 40);
            this.labelEmployees.Name = "labelEmployees";
            this.labelEmployees.Size = new System.Drawing.Size(130, 13);
            this.labelEmployees.TabIndex = 2;
            this.labelEmployees.Text = "&Zugewiesene Mitarbeiter";
            // 
            // checkedListBoxEmployees
            // 
            this.checkedListBoxEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxEmployees.CheckOnClick = true;
            this.checkedListBoxEmployees.Location = new System.Drawing.Point(8, 58);
            this.checkedListBoxEmployees.Name = "checkedListBoxEmployees";
            this.checkedListBoxEmployees.Size = new System.Drawing.Size(338, 289);
            this.checkedListBoxEmployees.TabIndex = 3;
            // 
            // checkBoxCanBook
            // 
            this.checkBoxCanBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxCanBook.AutoSize = true;
            this.checkBoxCanBook.Enabled = false;
            this.checkBoxCanBook.Location = new System.Drawing.Point(8, 356);
            this.checkBoxCanBook.Name = "checkBoxCanBook";
            this.checkBoxCanBook.Size = new System.Drawing.Size(180, 17);
            this.checkBoxCanBook.TabIndex = 4;
            this.checkBoxCanBook.Text = "Darf auf das Projekt &buchen";
            // 
            // FormProjectAssignments
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 433);
            this.MinimumSize = new System.Drawing.Size(360, 400);
            this.Name = "FormProjectAssignments";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Zuweisungen bearbeiten";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelProject;
        private System.Windows.Forms.ComboBox comboBoxProject;
        private System.Windows.Forms.Label labelEmployees;
        private System.Windows.Forms.CheckedListBox checkedListBoxEmployees;
        private System.Windows.Forms.CheckBox checkBoxCanBook;
    }
}
