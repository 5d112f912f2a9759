/*
 * Shows a small dialog for editing one link between project tasks: its reference type, a lag
 * amount and the lag's duration unit. The caller passes the link in through SetProjectTaskLink
 * before showing the form, and that call loads the controls and then clears the change flag. Any
 * later edit to one of the three inputs sets the flag through its ValueChanged handler and
 * refreshes the dialog buttons. OnSave then writes all three values back into the link in a single
 * SetValue call, but only when the flag is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Prime.Client.Controls.ComboBox;
using Prime.Client.Properties;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Entities.ProjectControlling;
using static Prime.Common.Cpm.ReferenceType;

namespace Prime.Client.Forms.Project
{
    public class FormProjectTaskLink : BaseDialog
    {
        /// <summary>
        /// Each of the three ValueChanged handlers sets this flag, and it is cleared only at the
        /// end of SetProjectTaskLink. OnSave reads it to decide whether to write anything back to
        /// the link.
        /// </summary>
        private bool hasChanges;

        public FormProjectTaskLink()
        {
            InitializeComponent();

            InitializeComboBoxType();
            InitializeComboBoxLagUnit();

            // These handlers are attached only after both lists are filled, so adding the items
            // cannot mark the dialog as changed. The lag field's handler is wired up in
            // InitializeComponent instead.
            dropDownBoxReferenceType.ValueChanged += OnDropDownBoxReferenceType_ValueChanged;
            dropDownBoxDurationUnit.ValueChanged += OnDropDownBoxDurationUnit_ValueChanged;

            // KeyPreview lets the form see Enter and Escape before the focused control does;
            // SetProjectTaskLink sets it again.
            KeyPreview = true;
        }

        /// <summary>
        /// Only SetProjectTaskLink assigns this property, and OnSave writes the edited values into
        /// the object it holds.
        /// </summary>
        public ProjectTaskLink ProjectTaskLink { get; private set; }

        public bool ShowFormNextToMouse { get; set; }

        /// <summary>
        /// Reports the flag kept by the ValueChanged handlers, so it is false right after a link is
        /// loaded and true after any edit.
        /// </summary>
        protected override bool HasChanges
        {
            get { return hasChanges; }
        }
        /// <summary>
        /// Call before showing the dialog; the link must not be null, since its members are read
        /// right away and OnSave writes to it.
        /// </summary>
        public void SetProjectTaskLink(ProjectTaskLink projectTaskLink)
        {
            // Any exception raised while loading goes to Globals.HandleException instead of
            // reaching the caller.
            try
            {
                ProjectTaskLink = projectTaskLink;
                KeyPreview = true;

                dropDownBoxReferenceType.Value = new EnumWrapper(projectTaskLink.ReferenceType);
                numericUpDownLagValue.Value = projectTaskLink.LagValue;
                dropDownBoxDurationUnit.SetValue(new EnumWrapper(projectTaskLink.LagUnit));

                // Set before the flag is cleared; the checkbox handler does not touch hasChanges,
                // so this alone does not mark a change.
                checkBoxCloseToMouse.Checked = ShowFormNextToMouse;

                // Loading the values above raises the ValueChanged handlers, which set the flag;
                // it is cleared only after all three are set so a freshly loaded link starts
                // unchanged.
                hasChanges = false;

                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Wraps the base OK handling so that an exception from it is handled here, whether it came
        /// from a click or from the Return key in OnKeyDown.
        /// </summary>
        protected override void OnButtonOkClicked()
        {
            try
            {
                base.OnButtonOkClicked();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Escape and Return are both checked without else, and base.OnKeyDown runs after
                // either, so a key is never swallowed here.
                if (e.KeyCode == Keys.Escape)
                {
                    // Focus moves to the form first so a control still being edited commits its
                    // value before the button handler reads it.
                    Focus();
                    OnButtonCancelClicked();
                }

                if (e.KeyCode == Keys.Return)
                {
                    Focus();
                    OnButtonOkClicked();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // This runs even when a handler above threw, because the catch does not rethrow.
            base.OnKeyDown(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Apply and the status strip are turned off before base.OnLoad, overriding the
                // designer which switches both on.
                ShowButtonApply = false;
                ShowStatusStrip = false;

                SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
                Cursor = Cursors.WaitCursor;

                base.OnLoad(e);

                Cursor = Cursors.Default;
                SetStatusMessage(Properties.Resources.StatusMessageReady);

                // Focus and full selection on the lag field let the user type a new number
                // straight over the old one.
                numericUpDownLagValue.Focus();
                // For a lag of 15 the text is "15", so characters 0 to 2 are selected and typing
                // replaces the whole number.
                numericUpDownLagValue.Select(0, numericUpDownLagValue.Text.Length);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override bool OnSave()
        {
            // Without a change the link is left untouched; the result is true either way, so OK
            // never stays open on save.
            if (hasChanges)
                ProjectTaskLink.SetValue((ReferenceType)dropDownBoxReferenceType.Value.Type, (int)numericUpDownLagValue.Value, (DurationUnit)dropDownBoxDurationUnit.Value.Type);

            return true;
        }

        #region CheckBoxes & Combo Boxes Events

        private void CheckBoxCloseToMouse_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is only kept in the property; opening next to the mouse is left to
            // whoever reads ShowFormNextToMouse.
            ShowFormNextToMouse = checkBoxCloseToMouse.Checked;
        }

        private void InitializeComboBoxLagUnit()
        {
            dropDownBoxDurationUnit.BeginUpdate();

            try
            {
                // The order here, largest to smallest, is the order shown in the list.
                dropDownBoxDurationUnit.AddItem(new EnumWrapper(DurationUnit.Year));
                dropDownBoxDurationUnit.AddItem(new EnumWrapper(DurationUnit.Month));
                dropDownBoxDurationUnit.AddItem(new EnumWrapper(DurationUnit.Week));
                dropDownBoxDurationUnit.AddItem(new EnumWrapper(DurationUnit.Day));
                dropDownBoxDurationUnit.AddItem(new EnumWrapper(DurationUnit.Hour));
                dropDownBoxDurationUnit.AddItem(new EnumWrapper(DurationUnit.Minute));
            }
            finally
            {
                dropDownBoxDurationUnit.EndUpdate();
            }
        }

        private void InitializeComboBoxType()
        {
            dropDownBoxReferenceType.BeginUpdate();

            try
            {
                // The list offers four link kinds, with finish-to-start first.
                dropDownBoxReferenceType.AddItem(new EnumWrapper(FinishToStart));
                dropDownBoxReferenceType.AddItem(new EnumWrapper(StartToFinish));
                dropDownBoxReferenceType.AddItem(new EnumWrapper(StartToStart));
                dropDownBoxReferenceType.AddItem(new EnumWrapper(FinishToFinish));
            }
            finally
            {
                dropDownBoxReferenceType.EndUpdate();
            }
        }

        #endregion

        /// <summary>
        /// This also fires when SetProjectTaskLink loads the lag, which is why that method clears
        /// the flag afterwards.
        /// </summary>
        private void NumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                hasChanges = true;
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Like the lag handler, this marks the dialog as changed and refreshes the buttons
        /// whenever the unit changes, including during loading.
        /// </summary>
        private void OnDropDownBoxDurationUnit_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                hasChanges = true;
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The same rule applies to the link kind: any change sets the flag, and SetProjectTaskLink
        /// clears it again after loading.
        /// </summary>
        private void OnDropDownBoxReferenceType_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                hasChanges = true;
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the tool tip created in InitializeComponent, so
            // disposing it releases that tool tip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the designer setup. The last element of the lag field's Minimum array sets the
        /// decimal sign bit, which gives a range of -999 to 999. It also switches Apply and the
        /// status strip on, and OnLoad turns both off again.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectTaskLink));
            this.labelLag = new System.Windows.Forms.Label();
            this.numericUpDownLagValue = new System.Windows.Forms.NumericUpDown();
            this.labelLinkType = new System.Windows.Forms.Label();
            this.toolTipLink = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxCloseToMouse = new System.Windows.Forms.CheckBox();
            this.dropDownBoxDurationUnit = new Prime.Client.Controls.ComboBox.DropDownBoxDurationUnit();
            this.dropDownBoxReferenceType = new Prime.Client.Controls.ComboBox.DropDownBoxReferenceType();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLagValue)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dropDownBoxReferenceType);
            this.panelMain.Controls.Add(this.dropDownBoxDurationUnit);
            this.panelMain.Controls.Add(this.checkBoxCloseToMouse);
            this.panelMain.Controls.Add(this.labelLag);
            this.panelMain.Controls.Add(this.numericUpDownLagValue);
            this.panelMain.Controls.Add(this.labelLinkType);
            resources.ApplyResources(this.panelMain, "panelMain");
            // 
            // labelLag
            // 
            resources.ApplyResources(this.labelLag, "labelLag");
            this.labelLag.Name = "labelLag";
            // 
            // numericUpDownLagValue
            // 
            resources.ApplyResources(this.numericUpDownLagValue, "numericUpDownLagValue");
            this.numericUpDownLagValue.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownLagValue.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.numericUpDownLagValue.Name = "numericUpDownLagValue";
            this.toolTipLink.SetToolTip(this.numericUpDownLagValue, resources.GetString("numericUpDownLagValue.ToolTip"));
            this.numericUpDownLagValue.ValueChanged += new System.EventHandler(this.NumericUpDown1_ValueChanged);
            // 
            // labelLinkType
            // 
            resources.ApplyResources(this.labelLinkType, "labelLinkType");
            this.labelLinkType.Name = "labelLinkType";
            // 
            // checkBoxCloseToMouse
            // 
            resources.ApplyResources(this.checkBoxCloseToMouse, "checkBoxCloseToMouse");
            this.checkBoxCloseToMouse.Name = "checkBoxCloseToMouse";
            this.checkBoxCloseToMouse.UseVisualStyleBackColor = true;
            this.checkBoxCloseToMouse.CheckedChanged += new System.EventHandler(this.CheckBoxCloseToMouse_CheckedChanged);
            // 
            // dropDownBoxDurationUnit
            // 
            resources.ApplyResources(this.dropDownBoxDurationUnit, "dropDownBoxDurationUnit");
            this.dropDownBoxDurationUnit.MaximumSize = new System.Drawing.Size(9999, 21);
            this.dropDownBoxDurationUnit.MinimumSize = new System.Drawing.Size(21, 21);
            this.dropDownBoxDurationUnit.Name = "dropDownBoxDurationUnit";
            // 
            // dropDownBoxReferenceType
            // 
            resources.ApplyResources(this.dropDownBoxReferenceType, "dropDownBoxReferenceType");
            this.dropDownBoxReferenceType.MaximumSize = new System.Drawing.Size(9999, 21);
            this.dropDownBoxReferenceType.MinimumSize = new System.Drawing.Size(21, 21);
            this.dropDownBoxReferenceType.Name = "dropDownBoxReferenceType";
            // 
            // FormProjectTaskLink
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormProjectTaskLink";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLagValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Created at the start of InitializeComponent and passed to the tool tip so that Dispose
        /// can release it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelLag;
        private System.Windows.Forms.NumericUpDown numericUpDownLagValue;
        private System.Windows.Forms.Label labelLinkType;
        private System.Windows.Forms.ToolTip toolTipLink;
        private System.Windows.Forms.CheckBox checkBoxCloseToMouse;
        private Prime.Client.Controls.ComboBox.DropDownBoxDurationUnit dropDownBoxDurationUnit;
        private Prime.Client.Controls.ComboBox.DropDownBoxReferenceType dropDownBoxReferenceType;
    }
}
