#region Using Directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

#endregion Using Directives
namespace Prime.Client.Forms
{
	public partial class FormEmployeeWorkTimeSetting
	{
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelDescription = new System.Windows.Forms.Label();
			this.ultraNumericEditorMonday = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.textBoxNote = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxMonday = new System.Windows.Forms.CheckBox();
			this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
			this.ultraNumericEditorTuesday = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
			this.ultraNumericEditorWednesday = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
			this.ultraNumericEditorSaturday = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.checkBoxFriday = new System.Windows.Forms.CheckBox();
			this.ultraNumericEditorFriday = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.checkBoxThursday = new System.Windows.Forms.CheckBox();
			this.ultraNumericEditorThursday = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.checkBoxSunday = new System.Windows.Forms.CheckBox();
			this.ultraNumericEditorSunday = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraDateTimeEditorValidFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.checkBoxShowFreedaysInCalender = new System.Windows.Forms.CheckBox();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorMonday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorTuesday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorWednesday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSaturday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFriday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorThursday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSunday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(58, 4);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(150, 4);
			this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(242, 4);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
			this.buttonCancel.TabIndex = 1;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.checkBoxShowFreedaysInCalender);
			this.panelMain.Controls.Add(this.ultraDateTimeEditorValidFrom);
			this.panelMain.Controls.Add(this.checkBoxSunday);
			this.panelMain.Controls.Add(this.ultraNumericEditorSunday);
			this.panelMain.Controls.Add(this.checkBoxSaturday);
			this.panelMain.Controls.Add(this.ultraNumericEditorSaturday);
			this.panelMain.Controls.Add(this.checkBoxFriday);
			this.panelMain.Controls.Add(this.ultraNumericEditorFriday);
			this.panelMain.Controls.Add(this.checkBoxThursday);
			this.panelMain.Controls.Add(this.ultraNumericEditorThursday);
			this.panelMain.Controls.Add(this.checkBoxWednesday);
			this.panelMain.Controls.Add(this.ultraNumericEditorWednesday);
			this.panelMain.Controls.Add(this.checkBoxTuesday);
			this.panelMain.Controls.Add(this.ultraNumericEditorTuesday);
			this.panelMain.Controls.Add(this.checkBoxMonday);
			this.panelMain.Controls.Add(this.label2);
			this.panelMain.Controls.Add(this.textBoxNote);
			this.panelMain.Controls.Add(this.ultraNumericEditorMonday);
			this.panelMain.Controls.Add(this.labelDescription);
			this.panelMain.Margin = new System.Windows.Forms.Padding(4);
			this.panelMain.Size = new System.Drawing.Size(332, 252);
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.Location = new System.Drawing.Point(6, 9);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(50, 17);
			this.labelDescription.TabIndex = 0;
			this.labelDescription.Text = "Gültig ab";
			this.labelDescription.UseCompatibleTextRendering = true;
			// 
			// ultraNumericEditorMonday
			// 
			this.ultraNumericEditorMonday.Location = new System.Drawing.Point(6, 66);
			this.ultraNumericEditorMonday.MaskInput = "nn.nn";
			this.ultraNumericEditorMonday.MaxValue = ((decimal)(new decimal(new int[] {
            24,
            0,
            0,
            0})));
			this.ultraNumericEditorMonday.MinValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ultraNumericEditorMonday.Name = "ultraNumericEditorMonday";
			this.ultraNumericEditorMonday.Nullable = true;
			this.ultraNumericEditorMonday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorMonday.PromptChar = ' ';
			this.ultraNumericEditorMonday.Size = new System.Drawing.Size(41, 21);
			this.ultraNumericEditorMonday.TabIndex = 8;
			// 
			// textBoxNote
			// 
			this.textBoxNote.AcceptsReturn = true;
			this.textBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNote.Location = new System.Drawing.Point(5, 140);
			this.textBoxNote.MaxLength = 500;
			this.textBoxNote.Multiline = true;
			this.textBoxNote.Name = "textBoxNote";
			this.textBoxNote.Size = new System.Drawing.Size(323, 106);
			this.textBoxNote.TabIndex = 16;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 17);
			this.label2.TabIndex = 10;
			this.label2.Text = "Notiz";
			this.label2.UseCompatibleTextRendering = true;
			// 
			// checkBoxMonday
			// 
			this.checkBoxMonday.AutoSize = true;
			this.checkBoxMonday.Location = new System.Drawing.Point(6, 43);
			this.checkBoxMonday.Name = "checkBoxMonday";
			this.checkBoxMonday.Size = new System.Drawing.Size(41, 17);
			this.checkBoxMonday.TabIndex = 1;
			this.checkBoxMonday.Text = "Mo";
			this.checkBoxMonday.UseVisualStyleBackColor = true;
			// 
			// checkBoxTuesday
			// 
			this.checkBoxTuesday.AutoSize = true;
			this.checkBoxTuesday.Location = new System.Drawing.Point(53, 43);
			this.checkBoxTuesday.Name = "checkBoxTuesday";
			this.checkBoxTuesday.Size = new System.Drawing.Size(36, 17);
			this.checkBoxTuesday.TabIndex = 2;
			this.checkBoxTuesday.Text = "Di";
			this.checkBoxTuesday.UseVisualStyleBackColor = true;
			// 
			// ultraNumericEditorTuesday
			// 
			this.ultraNumericEditorTuesday.Location = new System.Drawing.Point(53, 66);
			this.ultraNumericEditorTuesday.MaskInput = "nn.nn";
			this.ultraNumericEditorTuesday.MaxValue = ((decimal)(new decimal(new int[] {
            24,
            0,
            0,
            0})));
			this.ultraNumericEditorTuesday.MinValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ultraNumericEditorTuesday.Name = "ultraNumericEditorTuesday";
			this.ultraNumericEditorTuesday.Nullable = true;
			this.ultraNumericEditorTuesday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorTuesday.PromptChar = ' ';
			this.ultraNumericEditorTuesday.Size = new System.Drawing.Size(41, 21);
			this.ultraNumericEditorTuesday.TabIndex = 9;
			// 
			// checkBoxWednesday
			// 
			this.checkBoxWednesday.AutoSize = true;
			this.checkBoxWednesday.Location = new System.Drawing.Point(100, 43);
			this.checkBoxWednesday.Name = "checkBoxWednesday";
			this.checkBoxWednesday.Size = new System.Drawing.Size(37, 17);
			this.checkBoxWednesday.TabIndex = 3;
			this.checkBoxWednesday.Text = "Mi";
			this.checkBoxWednesday.UseVisualStyleBackColor = true;
			// 
			// ultraNumericEditorWednesday
			// 
			this.ultraNumericEditorWednesday.Location = new System.Drawing.Point(100, 66);
			this.ultraNumericEditorWednesday.MaskInput = "nn.nn";
			this.ultraNumericEditorWednesday.MaxValue = ((decimal)(new decimal(new int[] {
            24,
            0,
            0,
            0})));
			this.ultraNumericEditorWednesday.MinValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ultraNumericEditorWednesday.Name = "ultraNumericEditorWednesday";
			this.ultraNumericEditorWednesday.Nullable = true;
			this.ultraNumericEditorWednesday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorWednesday.PromptChar = ' ';
			this.ultraNumericEditorWednesday.Size = new System.Drawing.Size(41, 21);
			this.ultraNumericEditorWednesday.TabIndex = 10;
			// 
			// checkBoxSaturday
			// 
			this.checkBoxSaturday.AutoSize = true;
			this.checkBoxSaturday.Location = new System.Drawing.Point(238, 43);
			this.checkBoxSaturday.Name = "checkBoxSaturday";
			this.checkBoxSaturday.Size = new System.Drawing.Size(39, 17);
			this.checkBoxSaturday.TabIndex = 6;
			this.checkBoxSaturday.Text = "Sa";
			this.checkBoxSaturday.UseVisualStyleBackColor = true;
			// 
			// ultraNumericEditorSaturday
			// 
			this.ultraNumericEditorSaturday.Location = new System.Drawing.Point(238, 66);
			this.ultraNumericEditorSaturday.MaskInput = "nn.nn";
			this.ultraNumericEditorSaturday.MaxValue = ((decimal)(new decimal(new int[] {
            24,
            0,
            0,
            0})));
			this.ultraNumericEditorSaturday.MinValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ultraNumericEditorSaturday.Name = "ultraNumericEditorSaturday";
			this.ultraNumericEditorSaturday.Nullable = true;
			this.ultraNumericEditorSaturday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorSaturday.PromptChar = ' ';
			this.ultraNumericEditorSaturday.Size = new System.Drawing.Size(41, 21);
			this.ultraNumericEditorSaturday.TabIndex = 13;
			// 
			// checkBoxFriday
			// 
			this.checkBoxFriday.AutoSize = true;
			this.checkBoxFriday.Location = new System.Drawing.Point(191, 43);
			this.checkBoxFriday.Name = "checkBoxFriday";
			this.checkBoxFriday.Size = new System.Drawing.Size(35, 17);
			this.checkBoxFriday.TabIndex = 5;
			this.checkBoxFriday.Text = "Fr";
			this.checkBoxFriday.UseVisualStyleBackColor = true;
			// 
			// ultraNumericEditorFriday
			// 
			this.ultraNumericEditorFriday.Location = new System.Drawing.Point(191, 66);
			this.ultraNumericEditorFriday.MaskInput = "nn.nn";
			this.ultraNumericEditorFriday.MaxValue = ((decimal)(new decimal(new int[] {
            24,
            0,
            0,
            0})));
			this.ultraNumericEditorFriday.MinValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ultraNumericEditorFriday.Name = "ultraNumericEditorFriday";
			this.ultraNumericEditorFriday.Nullable = true;
			this.ultraNumericEditorFriday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorFriday.PromptChar = ' ';
			this.ultraNumericEditorFriday.Size = new System.Drawing.Size(41, 21);
			this.ultraNumericEditorFriday.TabIndex = 12;
			// 
			// checkBoxThursday
			// 
			this.checkBoxThursday.AutoSize = true;
			this.checkBoxThursday.Location = new System.Drawing.Point(144, 43);
			this.checkBoxThursday.Name = "checkBoxThursday";
			this.checkBoxThursday.Size = new System.Drawing.Size(40, 17);
			this.checkBoxThursday.TabIndex = 4;
			this.checkBoxThursday.Text = "Do";
			this.checkBoxThursday.UseVisualStyleBackColor = true;
			// 
			// ultraNumericEditorThursday
			// 
			this.ultraNumericEditorThursday.Location = new System.Drawing.Point(144, 66);
			this.ultraNumericEditorThursday.MaskInput = "nn.nn";
			this.ultraNumericEditorThursday.MaxValue = ((decimal)(new decimal(new int[] {
            24,
            0,
            0,
            0})));
			this.ultraNumericEditorThursday.MinValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ultraNumericEditorThursday.Name = "ultraNumericEditorThursday";
			this.ultraNumericEditorThursday.Nullable = true;
			this.ultraNumericEditorThursday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorThursday.PromptChar = ' ';
			this.ultraNumericEditorThursday.Size = new System.Drawing.Size(41, 21);
			this.ultraNumericEditorThursday.TabIndex = 11;
			// 
			// checkBoxSunday
			// 
			this.checkBoxSunday.AutoSize = true;
			this.checkBoxSunday.Location = new System.Drawing.Point(285, 43);
			this.checkBoxSunday.Name = "checkBoxSunday";
			this.checkBoxSunday.Size = new System.Drawing.Size(39, 17);
			this.checkBoxSunday.TabIndex = 7;
			this.checkBoxSunday.Text = "So";
			this.checkBoxSunday.UseVisualStyleBackColor = true;
			// 
			// ultraNumericEditorSunday
			// 
			this.ultraNumericEditorSunday.Location = new System.Drawing.Point(285, 66);
			this.ultraNumericEditorSunday.MaskInput = "nn.nn";
			this.ultraNumericEditorSunday.MaxValue = ((decimal)(new decimal(new int[] {
            24,
            0,
            0,
            0})));
			this.ultraNumericEditorSunday.MinValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
			this.ultraNumericEditorSunday.Name = "ultraNumericEditorSunday";
			this.ultraNumericEditorSunday.Nullable = true;
			this.ultraNumericEditorSunday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorSunday.PromptChar = ' ';
			this.ultraNumericEditorSunday.Size = new System.Drawing.Size(41, 21);
			this.ultraNumericEditorSunday.TabIndex = 14;
			// 
			// ultraDateTimeEditorValidFrom
			// 
			this.ultraDateTimeEditorValidFrom.Location = new System.Drawing.Point(55, 5);
			this.ultraDateTimeEditorValidFrom.Name = "ultraDateTimeEditorValidFrom";
			this.ultraDateTimeEditorValidFrom.Nullable = false;
			this.ultraDateTimeEditorValidFrom.Size = new System.Drawing.Size(86, 21);
			this.ultraDateTimeEditorValidFrom.TabIndex = 0;
			// 
			// checkBoxShowFreedaysInCalender
			// 
			this.checkBoxShowFreedaysInCalender.AutoSize = true;
			this.checkBoxShowFreedaysInCalender.Location = new System.Drawing.Point(5, 93);
			this.checkBoxShowFreedaysInCalender.Name = "checkBoxShowFreedaysInCalender";
			this.checkBoxShowFreedaysInCalender.Size = new System.Drawing.Size(248, 17);
			this.checkBoxShowFreedaysInCalender.TabIndex = 15;
			this.checkBoxShowFreedaysInCalender.Text = "Arbeitsfreie Wochentage im Kalender eintragen";
			this.checkBoxShowFreedaysInCalender.UseVisualStyleBackColor = true;
			// 
			// FormEmployeeWorkTimeSetting
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(332, 305);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(340, 337);
			this.Name = "FormEmployeeWorkTimeSetting";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowIcon = false;
			this.ShowStatusStrip = true;
			this.ShowStatusStripSizingGrip = true;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Arbeitszeit";
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorMonday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorTuesday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorWednesday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSaturday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFriday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorThursday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorSunday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Windows Form Designer generated code
	}
}
