/*
 * A modal dialog edits one employee's yearly holiday entitlement (year, number of days, note) on a
 * cloned working copy of the caller's settings object. User edits flow from the editors into the
 * copy through ValueChangedHandler, and changes on the copy flow back to the editors through
 * UpdateControls. Each direction detaches all handlers before writing, so the two paths never
 * trigger each other. The caller's object is touched only in OnSave. The controller's
 * ValidateHoliday check both colours the year field and blocks validity.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Controller;
using Prime.Common;
using Prime.Entities;
using Infragistics.Win.UltraWinEditors;
using Prime.DataObjects;

namespace Prime.Client.Forms
{
    public class FormEmployeeHolidaySetting : BaseDialog
    {
        /// <summary>
        /// The caller's object; it receives Year, Holidays and Note only when the dialog saves.
        /// </summary>
        private readonly EmployeeHolidaySettings originalEmployeeHolidaySettings;

        /// <summary>
        /// Working copy bound to the controls; its State drives HasChanges.
        /// </summary>
        private readonly EmployeeHolidaySettings internalEmployeeHolidaySettings;

        /// <summary>
        /// Supplies ValidateHoliday, which is used to flag the year and to reject the entry.
        /// </summary>
        private readonly EmployeeController controller;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label labelDescription;
        private Label label1;
        private UltraNumericEditor ultraNumericEditorYear;
        private UltraNumericEditor ultraNumericEditorHoliday;
        private Label label2;
        private TextBox textBoxNote;

        public FormEmployeeHolidaySetting(EmployeeHolidaySettings employeeHolidaySettings, EmployeeController initializedController, bool isNew)
        {
            controller = initializedController;
            // Designerunterstützung - Diese Zeile ist für den Designer erforderlich.
            InitializeComponent();
            AskForSaveOnClose = true;
            ShowIcon = false;
            ShowButtonApply = false;
            originalEmployeeHolidaySettings = employeeHolidaySettings;
            // Cloning the data lets Cancel discard edits without touching the caller's object.
            // AcceptChanges resets the copy's state so that the copy itself does not count as a
            // change.
            internalEmployeeHolidaySettings = new EmployeeHolidaySettings((EmployeeHolidaySettingsData)employeeHolidaySettings.InternalData.Clone());
            internalEmployeeHolidaySettings.AcceptChanges();
            if (isNew)
            {
                // Runs after AcceptChanges, so the new-record marking is not cleared again.
                internalEmployeeHolidaySettings.MarkAsNew();
            }
            KeyPreview = true;
            // Fills the editors from the copy and attaches the event handlers for the first time.
            UpdateControls();
            ShowStatusStrip = false;
            ShowButtonApply = false;
        }

        #region Overrides of BaseDialog

        /// <summary>
        /// All conditions must hold. Example: Year 2024, Holidays 30, at least one edit, and
        /// ValidateHoliday returning false gives true. The same values with ValidateHoliday
        /// returning true give false; UpdateControls also tints the year editor in that case.
        /// </summary>
        protected override bool IsValid => internalEmployeeHolidaySettings.Year >= 1970 && internalEmployeeHolidaySettings.Year <= 3000 && 
            internalEmployeeHolidaySettings.Holidays >= 0 && internalEmployeeHolidaySettings.Holidays <= 365 && HasChanges && !controller.ValidateHoliday(internalEmployeeHolidaySettings);

        protected override bool OnSave()
        {
            try
            {
                // Only these three fields are copied back; the caller's object keeps its own
                // change tracking.
                originalEmployeeHolidaySettings.Year = internalEmployeeHolidaySettings.Year;
                originalEmployeeHolidaySettings.Holidays = internalEmployeeHolidaySettings.Holidays;
                originalEmployeeHolidaySettings.Note = internalEmployeeHolidaySettings.Note;
                // Resets the copy, so HasChanges turns false after a save and a close no longer
                // asks to save.
                internalEmployeeHolidaySettings.AcceptChanges();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
            // Reached even when copying failed, because the catch only reports the exception.
            return base.OnSave();
        }

        /// <summary>
        /// Any state other than Unchanged counts, including the one set by MarkAsNew.
        /// </summary>
        protected override bool HasChanges => internalEmployeeHolidaySettings.State != EntityState.Unchanged;

        #endregion

        #region Event Handling

        #region Handling for the InternalEmployeeHolidaySettings Object


        private void InternalEmployeeHolidaySettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Keeps the editors and the year highlight in step when the copy changes outside
                // the UI.
                UpdateControls();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion

        #region Other event handler

        private void EventHandler(object sender, EventArgs e)
        {
            try
            {
                // All three controls share this path, so any edit rewrites every field of the
                // copy.
                ValueChangedHandler();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion

        #region General subroutines to handle events

        private void RegisterEvents()
        {
            try
            {
                // Removing first keeps each handler attached at most once, even when this runs
                // repeatedly; removing a handler that is not attached does nothing.
                DeRegisterEvents();
                ultraNumericEditorYear.ValueChanged += EventHandler;
                ultraNumericEditorHoliday.ValueChanged += EventHandler;
                textBoxNote.TextChanged += EventHandler;
                internalEmployeeHolidaySettings.PropertyChanged += InternalEmployeeHolidaySettingsPropertyChanged;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void DeRegisterEvents()
        {
            try
            {
                ultraNumericEditorYear.ValueChanged -= EventHandler;
                ultraNumericEditorHoliday.ValueChanged -= EventHandler;
                textBoxNote.TextChanged -= EventHandler;
                internalEmployeeHolidaySettings.PropertyChanged -= InternalEmployeeHolidaySettingsPropertyChanged;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        ///     Updates the Fields in the InternalEmployeeHolidaySettings object.
        /// </summary>
        /// <remarks>
        ///     This is called after a change has been made in the user interface only.
        /// </remarks>
        private void ValueChangedHandler()
        {
            try
            {
                // Without this, setting the properties would raise PropertyChanged and re-enter
                // UpdateControls while fields are still half copied. UpdateControls at the end
                // attaches the handlers again.
                DeRegisterEvents();

                // Unboxes the editors' object values; a null or other-typed Value throws and is
                // reported by the catch.
                internalEmployeeHolidaySettings.Year = (int)ultraNumericEditorYear.Value;
                internalEmployeeHolidaySettings.Holidays = (decimal)ultraNumericEditorHoliday.Value;
                internalEmployeeHolidaySettings.Note = textBoxNote.Text;
                UpdateControls();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        ///     Sets the Fields based on the Data in the internal EmployeeHolidaySettings object
        /// </summary>
        /// <remarks>
        ///     This is called after the Data has been changed somewhere.
        /// </remarks>
        private void UpdateControls()
        {
            try
            {
                // Writing editor values would otherwise raise ValueChanged and copy the values
                // straight back into the object.
                DeRegisterEvents();
                // only write if it has somehow changed
                if ((int)ultraNumericEditorYear.Value != internalEmployeeHolidaySettings.Year)
                {
                    ultraNumericEditorYear.Value = internalEmployeeHolidaySettings.Year;
                }
                if ((decimal)ultraNumericEditorHoliday.Value != internalEmployeeHolidaySettings.Holidays)
                {
                    ultraNumericEditorHoliday.Value = internalEmployeeHolidaySettings.Holidays;
                }
                if (textBoxNote.Text != internalEmployeeHolidaySettings.Note)
                {
                    textBoxNote.Text = internalEmployeeHolidaySettings.Note;
                }
                // Info colour marks a year that ValidateHoliday reports; IsValid rejects the same
                // case.
                ultraNumericEditorYear.BackColor = controller.ValidateHoliday(internalEmployeeHolidaySettings) ? System.Drawing.SystemColors.Info : System.Drawing.SystemColors.Window;
                UpdateDialogButtons();
                // Re-attaching last restores both directions once the controls match the object.
                RegisterEvents();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDescription = new System.Windows.Forms.Label();
            this.ultraNumericEditorYear = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditorHoliday = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorHoliday)).BeginInit();
            this.SuspendLayout();
            this.buttonOK.Location = new System.Drawing.Point(-49, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            this.buttonApply.Location = new System.Drawing.Point(43, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Location = new System.Drawing.Point(135, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.textBoxNote);
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.ultraNumericEditorYear);
            this.panelMain.Controls.Add(this.ultraNumericEditorHoliday);
            this.panelMain.Controls.Add(this.labelDescription);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(225, 128);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(6, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(43, 17);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Ab Jahr";
            this.labelDescription.UseCompatibleTextRendering = true;
            // 
            // ultraNumericEditorYear
            // 
            this.ultraNumericEditorYear.Location = new System.Drawing.Point(55, 5);
            this.ultraNumericEditorYear.MaskInput = "nnnn";
            this.ultraNumericEditorYear.MaxValue = 3000;
            this.ultraNumericEditorYear.MinValue = 1976;
            this.ultraNumericEditorYear.Name = "ultraNumericEditorYear";
            this.ultraNumericEditorYear.PromptChar = ' ';
            this.ultraNumericEditorYear.Size = new System.Drawing.Size(47, 21);
            this.ultraNumericEditorYear.TabIndex = 0;
            // 
            // ultraNumericEditorHoliday
            // 
            this.ultraNumericEditorHoliday.FormatString = "";
            this.ultraNumericEditorHoliday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNumericEditorHoliday.Location = new System.Drawing.Point(174, 5);
            this.ultraNumericEditorHoliday.MaskInput = "nnn.nn";
            this.ultraNumericEditorHoliday.MaxValue = 365m;
            this.ultraNumericEditorHoliday.MinValue = 0m;
            this.ultraNumericEditorHoliday.Name = "ultraNumericEditorHoliday";
            this.ultraNumericEditorHoliday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorHoliday.PromptChar = ' ';
            this.ultraNumericEditorHoliday.Size = new System.Drawing.Size(47, 21);
            this.ultraNumericEditorHoliday.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(116, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "Anspruch";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // textBoxNote
            // 
            this.textBoxNote.AcceptsReturn = true;
            this.textBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNote.Location = new System.Drawing.Point(5, 55);
            this.textBoxNote.MaxLength = 500;
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(216, 67);
            this.textBoxNote.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "Notiz";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // FormEmployeeHolidaySetting
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(225, 181);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(233, 213);
            this.Name = "FormEmployeeHolidaySetting";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowIcon = false;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Urlaub";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorHoliday)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
