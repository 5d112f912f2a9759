using Prime.Client.Caching;
using Prime.Common;
using Prime.Entities;

namespace Prime.Client.Controls
{
    partial class AbsenceControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.radioButtonWorkFree = new System.Windows.Forms.RadioButton();
            this.radioButtonAbsence = new System.Windows.Forms.RadioButton();
            this.groupBoxTimeRange = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraDateTimeEditorDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelTo = new System.Windows.Forms.Label();
            this.groupBoxAbsendeDetails = new System.Windows.Forms.GroupBox();
            this.comboBoxAbsenceTypeSecond = new Prime.Client.Controls.ComboBox.ComboBoxAbsenceType();
            this.comboBoxAbsenceType = new Prime.Client.Controls.ComboBox.ComboBoxAbsenceType();
            this.labelNote = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.labelSecHalf = new System.Windows.Forms.Label();
            this.labelAbsenceReason = new System.Windows.Forms.Label();
            this.checkBoxHalfDay = new System.Windows.Forms.CheckBox();
            this.comboBoxAbsenceTypeSecond = new Prime.Client.Controls.ComboBox.ComboBoxAbsenceType();
            this.comboBoxAbsenceType = new Prime.Client.Controls.ComboBox.ComboBoxAbsenceType();
            this.groupBoxType.SuspendLayout();
            this.groupBoxTimeRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorDateFrom)).BeginInit();
            this.groupBoxAbsendeDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxType
            // 
            this.groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxType.Controls.Add(this.radioButtonWorkFree);
            this.groupBoxType.Controls.Add(this.radioButtonAbsence);
            this.groupBoxType.Location = new System.Drawing.Point(0, 62);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size(252, 46);
            this.groupBoxType.TabIndex = 3;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "Abwesenheitsart";
            // 
            // radioButtonWorkFree
            // 
            this.radioButtonWorkFree.AutoSize = true;
            this.radioButtonWorkFree.Location = new System.Drawing.Point(96, 20);
            this.radioButtonWorkFree.Name = "radioButtonWorkFree";
            this.radioButtonWorkFree.Size = new System.Drawing.Size(102, 17);
            this.radioButtonWorkFree.TabIndex = 3;
            this.radioButtonWorkFree.Text = "Arbeits&freier Tag";
            this.radioButtonWorkFree.UseVisualStyleBackColor = true;
            // 
            // radioButtonAbsence
            // 
            this.radioButtonAbsence.AutoSize = true;
            this.radioButtonAbsence.Location = new System.Drawing.Point(4, 20);
            this.radioButtonAbsence.Name = "radioButtonAbsence";
            this.radioButtonAbsence.Size = new System.Drawing.Size(86, 17);
            this.radioButtonAbsence.TabIndex = 2;
            this.radioButtonAbsence.Text = "&Abwesenheit";
            this.radioButtonAbsence.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimeRange
            // 
            this.groupBoxTimeRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTimeRange.Controls.Add(this.label1);
            this.groupBoxTimeRange.Controls.Add(this.ultraDateTimeEditorDateTo);
            this.groupBoxTimeRange.Controls.Add(this.ultraDateTimeEditorDateFrom);
            this.groupBoxTimeRange.Controls.Add(this.labelTo);
            this.groupBoxTimeRange.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTimeRange.Name = "groupBoxTimeRange";
            this.groupBoxTimeRange.Size = new System.Drawing.Size(252, 53);
            this.groupBoxTimeRange.TabIndex = 0;
            this.groupBoxTimeRange.TabStop = false;
            this.groupBoxTimeRange.Text = "Zeitraum";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "&Von";
            // 
            // ultraDateTimeEditorDateTo
            // 
            this.ultraDateTimeEditorDateTo.Location = new System.Drawing.Point(164, 20);
            this.ultraDateTimeEditorDateTo.Name = "ultraDateTimeEditorDateTo";
            this.ultraDateTimeEditorDateTo.Size = new System.Drawing.Size(84, 21);
            this.ultraDateTimeEditorDateTo.TabIndex = 1;
            // 
            // ultraDateTimeEditorDateFrom
            // 
            this.ultraDateTimeEditorDateFrom.Location = new System.Drawing.Point(44, 20);
            this.ultraDateTimeEditorDateFrom.Name = "ultraDateTimeEditorDateFrom";
            this.ultraDateTimeEditorDateFrom.Size = new System.Drawing.Size(86, 21);
            this.ultraDateTimeEditorDateFrom.TabIndex = 0;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(135, 24);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(21, 13);
            this.labelTo.TabIndex = 26;
            this.labelTo.Text = "&Bis";
            // 
            // groupBoxAbsendeDetails
            // 
            this.groupBoxAbsendeDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAbsendeDetails.Controls.Add(this.comboBoxAbsenceTypeSecond);
            this.groupBoxAbsendeDetails.Controls.Add(this.comboBoxAbsenceType);
            this.groupBoxAbsendeDetails.Controls.Add(this.labelNote);
            this.groupBoxAbsendeDetails.Controls.Add(this.textBoxNote);
            this.groupBoxAbsendeDetails.Controls.Add(this.labelSecHalf);
            this.groupBoxAbsendeDetails.Controls.Add(this.labelAbsenceReason);
            this.groupBoxAbsendeDetails.Controls.Add(this.checkBoxHalfDay);
            this.groupBoxAbsendeDetails.Location = new System.Drawing.Point(0, 114);
            this.groupBoxAbsendeDetails.Name = "groupBoxAbsendeDetails";
            this.groupBoxAbsendeDetails.Size = new System.Drawing.Size(252, 255);
            this.groupBoxAbsendeDetails.TabIndex = 6;
            this.groupBoxAbsendeDetails.TabStop = false;
            this.groupBoxAbsendeDetails.Text = "Abwesenheit";
            // 
            // comboBoxAbsenceTypeSecond
            // 
            this.comboBoxAbsenceTypeSecond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAbsenceTypeSecond.Location = new System.Drawing.Point(7, 98);
            this.comboBoxAbsenceTypeSecond.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxAbsenceTypeSecond.MaximumSize = new System.Drawing.Size(9999, 21);
            this.comboBoxAbsenceTypeSecond.MinimumSize = new System.Drawing.Size(0, 21);
            this.comboBoxAbsenceTypeSecond.Name = "comboBoxAbsenceTypeSecond";
            this.comboBoxAbsenceTypeSecond.Size = new System.Drawing.Size(238, 21);
            this.comboBoxAbsenceTypeSecond.TabIndex = 6;
            // 
            // comboBoxAbsenceType
            // 
            this.comboBoxAbsenceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAbsenceType.Location = new System.Drawing.Point(7, 56);
            this.comboBoxAbsenceType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxAbsenceType.MaximumSize = new System.Drawing.Size(9999, 21);
            this.comboBoxAbsenceType.MinimumSize = new System.Drawing.Size(0, 21);
            this.comboBoxAbsenceType.Name = "comboBoxAbsenceType";
            this.comboBoxAbsenceType.Size = new System.Drawing.Size(238, 21);
            this.comboBoxAbsenceType.TabIndex = 5;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(7, 123);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(31, 13);
            this.labelNote.TabIndex = 27;
            this.labelNote.Text = "&Notiz";
            // 
            // textBoxNote
            // 
            this.textBoxNote.AcceptsReturn = true;
            this.textBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNote.Location = new System.Drawing.Point(7, 141);
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(238, 108);
            this.textBoxNote.TabIndex = 7;
            // 
            // labelSecHalf
            // 
            this.labelSecHalf.AutoSize = true;
            this.labelSecHalf.Location = new System.Drawing.Point(7, 81);
            this.labelSecHalf.Name = "labelSecHalf";
            this.labelSecHalf.Size = new System.Drawing.Size(47, 13);
            this.labelSecHalf.TabIndex = 26;
            this.labelSecHalf.Text = "&2. Hälfte";
            // 
            // labelAbsenceReason
            // 
            this.labelAbsenceReason.AutoSize = true;
            this.labelAbsenceReason.Location = new System.Drawing.Point(7, 39);
            this.labelAbsenceReason.Name = "labelAbsenceReason";
            this.labelAbsenceReason.Size = new System.Drawing.Size(118, 13);
            this.labelAbsenceReason.TabIndex = 24;
            this.labelAbsenceReason.Text = "&Grund der Abwesenheit";
            // 
            // checkBoxHalfDay
            // 
            this.checkBoxHalfDay.AutoSize = true;
            this.checkBoxHalfDay.Location = new System.Drawing.Point(7, 19);
            this.checkBoxHalfDay.Name = "checkBoxHalfDay";
            this.checkBoxHalfDay.Size = new System.Drawing.Size(138, 17);
            this.checkBoxHalfDay.TabIndex = 4;
            this.checkBoxHalfDay.Text = "&Halber oder halbe Tage";
            this.checkBoxHalfDay.UseVisualStyleBackColor = true;
            // 
            // comboBoxAbsenceTypeSecond
            // 
            this.comboBoxAbsenceTypeSecond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAbsenceTypeSecond.Location = new System.Drawing.Point(7, 98);
            this.comboBoxAbsenceTypeSecond.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxAbsenceTypeSecond.MaximumSize = new System.Drawing.Size(9999, 21);
            this.comboBoxAbsenceTypeSecond.MinimumSize = new System.Drawing.Size(0, 21);
            this.comboBoxAbsenceTypeSecond.Name = "comboBoxAbsenceTypeSecond";
            this.comboBoxAbsenceTypeSecond.Size = new System.Drawing.Size(238, 21);
            this.comboBoxAbsenceTypeSecond.TabIndex = 9;
            // 
            // comboBoxAbsenceType
            // 
            this.comboBoxAbsenceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAbsenceType.Location = new System.Drawing.Point(7, 56);
            this.comboBoxAbsenceType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxAbsenceType.MaximumSize = new System.Drawing.Size(9999, 21);
            this.comboBoxAbsenceType.MinimumSize = new System.Drawing.Size(0, 21);
            this.comboBoxAbsenceType.Name = "comboBoxAbsenceType";
            this.comboBoxAbsenceType.Size = new System.Drawing.Size(238, 21);
            this.comboBoxAbsenceType.TabIndex = 8;
            // 
            // AbsenceControl
            // 
            this.Controls.Add(this.groupBoxAbsendeDetails);
            this.Controls.Add(this.groupBoxTimeRange);
            this.Controls.Add(this.groupBoxType);
            this.Name = "AbsenceControl";
            this.Size = new System.Drawing.Size(260, 369);
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxType.PerformLayout();
            this.groupBoxTimeRange.ResumeLayout(false);
            this.groupBoxTimeRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorDateFrom)).EndInit();
            this.groupBoxAbsendeDetails.ResumeLayout(false);
            this.groupBoxAbsendeDetails.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxType;
        private System.Windows.Forms.RadioButton radioButtonWorkFree;
        private System.Windows.Forms.RadioButton radioButtonAbsence;
        private System.Windows.Forms.GroupBox groupBoxTimeRange;
        private System.Windows.Forms.GroupBox groupBoxAbsendeDetails;
        private Controls.ComboBox.ComboBoxAbsenceType comboBoxAbsenceTypeSecond;
        private Controls.ComboBox.ComboBoxAbsenceType comboBoxAbsenceType;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Label labelSecHalf;
        private System.Windows.Forms.Label labelAbsenceReason;
        private System.Windows.Forms.CheckBox checkBoxHalfDay;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorDateTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorDateFrom;
        private System.Windows.Forms.Label labelTo;


    }
}
