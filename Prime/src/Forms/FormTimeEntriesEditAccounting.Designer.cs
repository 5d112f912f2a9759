namespace Prime.Client.Forms
{
    partial class FormTimeEntriesEditAccounting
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
            this.panelFilter = new System.Windows.Forms.Panel();
            this.labelFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.labelTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.checkedListBoxStates = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxEditStates = new System.Windows.Forms.CheckedListBox();
            this.checkBoxBillableYes = new System.Windows.Forms.CheckBox();
            this.checkBoxBillableNo = new System.Windows.Forms.CheckBox();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.accountingControl = new Prime.Client.Controls.TimeEntryAccountingControl();
            this.panelMain.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(616, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(708, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(800, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.accountingControl);
            this.panelMain.Controls.Add(this.panelFilter);
            this.panelMain.Size = new System.Drawing.Size(892, 520);
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.labelFrom);
            this.panelFilter.Controls.Add(this.dateTimePickerFrom);
            this.panelFilter.Controls.Add(this.labelTo);
            this.panelFilter.Controls.Add(this.dateTimePickerTo);
            this.panelFilter.Controls.Add(this.checkedListBoxStates);
            this.panelFilter.Controls.Add(this.checkedListBoxEditStates);
            this.panelFilter.Controls.Add(this.checkBoxBillableYes);
            this.panelFilter.Controls.Add(this.checkBoxBillableNo);
            this.panelFilter.Controls.Add(this.buttonLoad);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(892, 100);
            this.panelFilter.TabIndex = 0;
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(8, 12);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(24, 13);
            this.labelFrom.TabIndex = 0;
            this.labelFrom.Text = "&Von";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(44, 8);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(8, 40);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(21, 13);
            this.labelTo.TabIndex = 2;
            this.labelTo.Text = "&Bis";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerTo.Location = new System.Drawing.Point(44, 36);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerTo.TabIndex = 3;
            // 
            // checkedListBoxStates
            // 
            this.checkedListBoxStates.CheckOnClick = true;
            this.checkedListBoxStates.Location = new System.Drawing.Point(160, 8);
            this.checkedListBoxStates.Name = "checkedListBoxStates";
            this.checkedListBoxStates.Size = new System.Drawing.Size(160, 84);
            this.checkedListBoxStates.TabIndex = 4;
            // 
            // checkedListBoxEditStates
            // 
            this.checkedListBoxEditStates.CheckOnClick = true;
            this.checkedListBoxEditStates.Location = new System.Drawing.Point(332, 8);
            this.checkedListBoxEditStates.Name = "checkedListBoxEditStates";
            this.checkedListBoxEditStates.Size = new System.Drawing.Size(180, 84);
            this.checkedListBoxEditStates.TabIndex = 5;
            // 
            // checkBoxBillableYes
            // 
            this.checkBoxBillableYes.AutoSize = true;
            this.checkBoxBillableYes.Checked = true;
            this.checkBoxBillableYes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBillableYes.Location = new System.Drawing.Point(528, 10);
            this.checkBoxBillableYes.Name = "checkBoxBillableYes";
            this.checkBoxBillableYes.Size = new System.Drawing.Size(90, 17);
            this.checkBoxBillableYes.TabIndex = 6;
            this.checkBoxBillableYes.Text = "Abrechenbar";
            // 
            // checkBoxBillableNo
            // 
            this.checkBoxBillableNo.AutoSize = true;
            this.checkBoxBillableNo.Checked = true;
            this.checkBoxBillableNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBillableNo.Location = new System.Drawing.Point(528, 34);
            this.checkBoxBillableNo.Name = "checkBoxBillableNo";
            this.checkBoxBillableNo.Size = new System.Drawing.Size(110, 17);
            this.checkBoxBillableNo.TabIndex = 7;
            this.checkBoxBillableNo.Text = "Nicht abrechenbar";
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(528, 64);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(86, 24);
            this.buttonLoad.TabIndex = 8;
            this.buttonLoad.Text = "&Anzeigen";
            // 
            // accountingControl
            // 
            this.accountingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountingControl.Location = new System.Drawing.Point(0, 100);
            this.accountingControl.Name = "accountingControl";
            this.accountingControl.Size = new System.Drawing.Size(892, 420);
            this.accountingControl.TabIndex = 1;
            // 
            // FormTimeEntriesEditAccounting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 573);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "FormTimeEntriesEditAccounting";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Abrechnung bearbeiten";
            this.panelMain.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.CheckedListBox checkedListBoxStates;
        private System.Windows.Forms.CheckedListBox checkedListBoxEditStates;
        private System.Windows.Forms.CheckBox checkBoxBillableYes;
        private System.Windows.Forms.CheckBox checkBoxBillableNo;
        private System.Windows.Forms.Button buttonLoad;
        private Prime.Client.Controls.TimeEntryAccountingControl accountingControl;
    }
}
