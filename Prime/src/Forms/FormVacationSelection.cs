/*
 * Collects a set of weekdays from seven button-style toggles and hands them out through
 * SelectedDays once the dialog is confirmed. The BaseDialog save path calls OnSave, which rebuilds
 * the list from the toggles before returning the base result. Pressing Return runs the same OK
 * path when IsValid holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Prime.Common;

#pragma warning disable 1591

namespace Prime.Client.Forms
{
    /// <summary>
    /// Dialog for picking non-working weekdays. The checkboxes start unchecked and are never filled
    /// from SelectedDays.
    /// </summary>
    public class FormVacationSelection : BaseDialog
    {
        public FormVacationSelection()
        {
            // InitializeComponent runs first, so the settings below override its ShowStatusStrip =
            // true and keep the Apply button hidden.
            InitializeComponent();

            SelectedDays = new List<Days>();
            ShowButtonApply = false;
            ShowStatusStrip = false;
            // KeyPreview lets OnKeyDown see Return even while a toggle has focus.
            KeyPreview = true;
        }

        public List<Days> SelectedDays { get; set; }

        /// <summary>
        /// Sealed, so the assignment InitializeComponent makes during construction cannot reach a
        /// subclass override.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Return confirms only when the base validation passes; other keys go straight to
                // the base handler.
                if (e.KeyCode == Keys.Return && IsValid)
                {
                    Focus();
                    OnButtonOkClicked();
                }
            }
            catch (Exception ex)
            {
                // A failure here is reported and swallowed, so base.OnKeyDown below still runs.
                Globals.HandleException(ex);
            }

            base.OnKeyDown(e);
        }

        protected override bool OnSave()
        {
            // Rebuilt on every save, Monday to Sunday in order. With nothing checked the list is
            // empty, not null.
            SelectedDays = new List<Days>();
            if (checkBoxMonday.Checked)
                SelectedDays.Add(Days.Monday);
            if (checkBoxTuesday.Checked)
                SelectedDays.Add(Days.Tuesday);
            if (checkBoxWednesday.Checked)
                SelectedDays.Add(Days.Wednesday);
            if (checkBoxThursday.Checked)
                SelectedDays.Add(Days.Thursday);
            if (checkBoxFriday.Checked)
                SelectedDays.Add(Days.Friday);
            if (checkBoxSaturday.Checked)
                SelectedDays.Add(Days.Saturday);
            if (checkBoxSunday.Checked)
                SelectedDays.Add(Days.Sunday);

            // The base result decides the save outcome, but SelectedDays has already been replaced
            // even if it reports failure.
            return base.OnSave();
        }

        protected override void Dispose(bool disposing)
        {
            // The base Dispose releases the child controls; only the components container is
            // handled here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.labelWeekday = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(74, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(74, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(166, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelWeekday);
            this.panelMain.Controls.Add(this.checkBoxSunday);
            this.panelMain.Controls.Add(this.checkBoxSaturday);
            this.panelMain.Controls.Add(this.checkBoxFriday);
            this.panelMain.Controls.Add(this.checkBoxThursday);
            this.panelMain.Controls.Add(this.checkBoxWednesday);
            this.panelMain.Controls.Add(this.checkBoxTuesday);
            this.panelMain.Controls.Add(this.checkBoxMonday);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(256, 19);
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.Location = new System.Drawing.Point(12, 9);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new System.Drawing.Size(32, 23);
            this.checkBoxMonday.TabIndex = 7;
            this.checkBoxMonday.Text = "Mo";
            this.checkBoxMonday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            // 
            // checkBoxTuesday
            // 
            this.checkBoxTuesday.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxTuesday.AutoSize = true;
            this.checkBoxTuesday.Location = new System.Drawing.Point(50, 9);
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.Size = new System.Drawing.Size(27, 23);
            this.checkBoxTuesday.TabIndex = 8;
            this.checkBoxTuesday.Text = "Di";
            this.checkBoxTuesday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.Location = new System.Drawing.Point(83, 9);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new System.Drawing.Size(28, 23);
            this.checkBoxWednesday.TabIndex = 9;
            this.checkBoxWednesday.Text = "Mi";
            this.checkBoxWednesday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxThursday.AutoSize = true;
            this.checkBoxThursday.Location = new System.Drawing.Point(117, 9);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.Size = new System.Drawing.Size(31, 23);
            this.checkBoxThursday.TabIndex = 10;
            this.checkBoxThursday.Text = "Do";
            this.checkBoxThursday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.Location = new System.Drawing.Point(154, 9);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new System.Drawing.Size(26, 23);
            this.checkBoxFriday.TabIndex = 11;
            this.checkBoxFriday.Text = "Fr";
            this.checkBoxFriday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.Location = new System.Drawing.Point(186, 9);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new System.Drawing.Size(30, 23);
            this.checkBoxSaturday.TabIndex = 12;
            this.checkBoxSaturday.Text = "Sa";
            this.checkBoxSaturday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.Location = new System.Drawing.Point(222, 9);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new System.Drawing.Size(30, 23);
            this.checkBoxSunday.TabIndex = 13;
            this.checkBoxSunday.Text = "So";
            this.checkBoxSunday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            // 
            // labelWeekday
            // 
            this.labelWeekday.AutoSize = true;
            this.labelWeekday.Location = new System.Drawing.Point(12, 9);
            this.labelWeekday.Name = "labelWeekday";
            this.labelWeekday.Size = new System.Drawing.Size(0, 13);
            this.labelWeekday.TabIndex = 14;
            // 
            // FormVacationSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 72);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormVacationSelection";
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Arbeitsfreie Tage";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private CheckBox checkBoxMonday;
        private Label labelWeekday;
        private CheckBox checkBoxSunday;
        private CheckBox checkBoxSaturday;
        private CheckBox checkBoxFriday;
        private CheckBox checkBoxThursday;
        private CheckBox checkBoxWednesday;
        private CheckBox checkBoxTuesday;

    }
}
