namespace Prime.Client.Forms.Project
{
    partial class FormProjectTaskEditTimeRecords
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectTaskEditTimeRecords));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxSplitt = new System.Windows.Forms.CheckBox();
            this.timeRecordEditControlCurrent = new Prime.Client.Controls.ProjectTasks.ProjectTaskTimeRecordEditControl();
            this.timeRecordEditControlNew = new Prime.Client.Controls.ProjectTasks.ProjectTaskTimeRecordEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(457, 369);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(101, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "Übernehmen";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(564, 369);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(108, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.Location = new System.Drawing.Point(0, 0);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditor1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.timeRecordEditControlCurrent);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(659, 171);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aktuelle Buchung";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.timeRecordEditControlNew);
            this.groupBox2.Location = new System.Drawing.Point(12, 193);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(659, 169);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Neue Buchung";
            // 
            // checkBoxSplitt
            // 
            this.checkBoxSplitt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSplitt.AutoSize = true;
            this.checkBoxSplitt.Location = new System.Drawing.Point(12, 375);
            this.checkBoxSplitt.Name = "checkBoxSplitt";
            this.checkBoxSplitt.Size = new System.Drawing.Size(107, 17);
            this.checkBoxSplitt.TabIndex = 4;
            this.checkBoxSplitt.Text = "Buchung Splitten";
            this.checkBoxSplitt.UseVisualStyleBackColor = true;
            this.checkBoxSplitt.CheckedChanged += new System.EventHandler(this.OnCheckBoxSplittCheckedChanged);
            // 
            // timeRecordEditControlCurrent
            // 
            this.timeRecordEditControlCurrent.BookedTime = System.TimeSpan.Parse("00:00:00");
            this.timeRecordEditControlCurrent.Description = "";
            this.timeRecordEditControlCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeRecordEditControlCurrent.EnableTimeEdit = false;
            this.timeRecordEditControlCurrent.IsBillable = false;
            this.timeRecordEditControlCurrent.IsReadOnly = true;
            this.timeRecordEditControlCurrent.Location = new System.Drawing.Point(3, 16);
            this.timeRecordEditControlCurrent.MaxBookedTime = System.TimeSpan.Parse("23:59:59");
            this.timeRecordEditControlCurrent.Name = "timeRecordEditControlCurrent";
            this.timeRecordEditControlCurrent.Size = new System.Drawing.Size(653, 152);
            this.timeRecordEditControlCurrent.TabIndex = 1;
            // 
            // timeRecordEditControlNew
            // 
            this.timeRecordEditControlNew.BookedTime = System.TimeSpan.Parse("00:00:00");
            this.timeRecordEditControlNew.Description = "";
            this.timeRecordEditControlNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeRecordEditControlNew.EnableTimeEdit = false;
            this.timeRecordEditControlNew.IsBillable = false;
            this.timeRecordEditControlNew.IsReadOnly = false;
            this.timeRecordEditControlNew.Location = new System.Drawing.Point(3, 16);
            this.timeRecordEditControlNew.MaxBookedTime = System.TimeSpan.Parse("23:59:59");
            this.timeRecordEditControlNew.Name = "timeRecordEditControlNew";
            this.timeRecordEditControlNew.Size = new System.Drawing.Size(653, 150);
            this.timeRecordEditControlNew.TabIndex = 3;
            // 
            // FormProjectTaskEditTimeRecords
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(684, 399);
            this.Controls.Add(this.checkBoxSplitt);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProjectTaskEditTimeRecords";
            this.ShowInTaskbar = false;
            this.Text = "Buchung bearbeiten";
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private Prime.Client.Controls.ProjectTasks.ProjectTaskTimeRecordEditControl timeRecordEditControlCurrent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Prime.Client.Controls.ProjectTasks.ProjectTaskTimeRecordEditControl timeRecordEditControlNew;
        private System.Windows.Forms.CheckBox checkBoxSplitt;
    }
}
