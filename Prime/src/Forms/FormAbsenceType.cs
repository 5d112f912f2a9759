/*
 * Edits one absence type in a dialog by working on a clone and copying the result back onto the
 * caller's object only when saving. The constructor prepares the caller's object when it is new,
 * clones it into internalAbsenceType and calls CommonInit, whose first UpdateControls fills the
 * controls and attaches the event handlers for the first time. After that, every input change runs
 * EventHandler and then ValueChangedHandler, which reads all controls into the working copy and
 * calls UpdateControls to write the result back. DeRegisterEvents and RegisterEvents turn the
 * subscriptions off and on around each such write, and UpdateControls always ends by attaching
 * them again. OnSave copies the working copy onto originalAbsenceType and then clears its change
 * state.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Prime.Common;
using Prime.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Dialog for creating or editing an absence type. All edits go to a cloned working copy and
    /// are copied onto the caller's instance only in OnSave, so Cancel leaves the caller's object
    /// untouched.
    /// </summary>
    public class FormAbsenceType : BaseDialog
    {
        #region Private Member

        /// <summary>
        /// Held by reference as passed in, so each GetDefault call sees the caller's current
        /// dictionary contents.
        /// </summary>
        private readonly Dictionary<Guid, ColorDefinition> internalColorDefinitionDefault;

        /// <summary>
        /// The caller's instance. Only the constructor, for a new type, and OnSave write to it.
        /// CommonInit reads its State and UpdateControls reads its Editable flag.
        /// </summary>
        private readonly AbsenceType originalAbsenceType;
        /// <summary>
        /// Every handler writes its edits here. It is readonly and set once in the constructor, so
        /// it is null for any method called before the clone exists.
        /// </summary>
        private readonly AbsenceType internalAbsenceType;

        /// <summary>
        /// Passed as fore and border colour whenever a single picked back colour is applied.
        /// </summary>
        private System.Drawing.Color convertedTransParent;
        /// <summary>
        /// Built from the cache entry for the current user's id. Only Privileges.EditAbsenceTypes
        /// is read from it.
        /// </summary>
        private Employee employee;

        private bool isDefault;
        #endregion

        #region Ctor
        /// <summary>
        /// Any failure during setup is reported and the dialog closes instead of opening
        /// half-initialised.
        /// </summary>
        public FormAbsenceType(AbsenceType absenceType, Dictionary<Guid, ColorDefinition> colorDefinitionDefaults)
        {
            try
            {
                InitializeComponent();

                internalColorDefinitionDefault = colorDefinitionDefaults;
                // Rebuilds Transparent from its ARGB value, so the colour compares by value rather
                // than as a named colour.
                convertedTransParent = System.Drawing.Color.FromArgb(Color.Transparent.ToArgb());

                // These run after InitializeComponent because the designer sets ShowStatusStrip
                // and ShowButtonApply to true. Placed earlier, they would be overwritten.
                ShowStatusStrip = false;
                ShowButtonApply = false;
                // If the cache lookup throws, the catch below reports the error and closes the
                // dialog.
                employee = new Employee(Caching.CacheManager.Instance.EmployeeCache.Get(Caching.CacheManager.Instance.UserInfo.Id));
                // For a new type, neutral colours and class 0 are set on the caller's object
                // before cloning, so the working copy starts from them.
                if (absenceType.State == EntityState.New)
                {
                    // Clears bold and makes back, fore and border transparent on all four targets.
                    ApplyColors(absenceType, false, convertedTransParent, convertedTransParent, convertedTransParent);
                    absenceType.AbsenceClassId = 0;
                }
                // Replaces the designer title with a create or edit caption, depending on the
                // entity state.
                Text = "Abwesenheit " + (absenceType.State == EntityState.New ? "anlegen" : "bearbeiten");

                // Stores the reference itself, so OnSave writes back into the caller's object.
                originalAbsenceType = absenceType;
                // The working copy is built from a clone of InternalData, so changes to it do not
                // reach originalAbsenceType until OnSave copies them field by field.
                internalAbsenceType = new AbsenceType((Prime.DataObjects.AbsenceTypeData)absenceType.InternalData.Clone());

                // Must come after the clone, because UpdateControls and SetDefaultAdmin read
                // internalAbsenceType.
                CommonInit();
            }
            catch (Exception ex)
            {
                // Closing from the constructor means a caller may get back a form that is already
                // closed.
                Globals.HandleException(ex);
                Close();
            }
        }
        #endregion

        #region Protected Properties
        /// <summary>
        /// Save is allowed only when a name is present and something has changed.
        /// </summary>
        protected override bool IsValid => !string.IsNullOrEmpty(internalAbsenceType.Description) && HasChanges;

        protected override bool OnSave()
        {
            try
            {
                // Each of the four groups is copied in turn: bold flag, then back, fore and border
                // colour. After that come the texts, the class and the two request flags.
                originalAbsenceType.AdminSetBold = internalAbsenceType.AdminSetBold;
                originalAbsenceType.BackColor = internalAbsenceType.BackColor;
                originalAbsenceType.AdminForeColor = internalAbsenceType.AdminForeColor;
                originalAbsenceType.AdminBorderColor = internalAbsenceType.AdminBorderColor;

                originalAbsenceType.AdminBookingBold = internalAbsenceType.AdminBookingBold;
                originalAbsenceType.AdminBookingBackColor = internalAbsenceType.AdminBookingBackColor;
                originalAbsenceType.AdminBookingForeColor = internalAbsenceType.AdminBookingForeColor;
                originalAbsenceType.AdminBookingBorderColor = internalAbsenceType.AdminBookingBorderColor;

                originalAbsenceType.WebBold = internalAbsenceType.WebBold;
                originalAbsenceType.WebBackColor = internalAbsenceType.WebBackColor;
                originalAbsenceType.WebForeColor = internalAbsenceType.WebForeColor;
                originalAbsenceType.WebBorderColor = internalAbsenceType.WebBorderColor;

                originalAbsenceType.ReportBold = internalAbsenceType.ReportBold;
                originalAbsenceType.AdminReportBackColor = internalAbsenceType.AdminReportBackColor;
                originalAbsenceType.AdminReportForeColor = internalAbsenceType.AdminReportForeColor;
                originalAbsenceType.AdminReportBorderColor = internalAbsenceType.AdminReportBorderColor;

                originalAbsenceType.Comment = internalAbsenceType.Comment;
                originalAbsenceType.Description = internalAbsenceType.Description;
                originalAbsenceType.ShortCode = internalAbsenceType.ShortCode;
                originalAbsenceType.AbsenceClassId = internalAbsenceType.AbsenceClassId;
                originalAbsenceType.CanBeDeclared = internalAbsenceType.CanBeDeclared;
                originalAbsenceType.NeedsVerification = internalAbsenceType.NeedsVerification;

                originalAbsenceType.Comment = internalAbsenceType.Comment;
                originalAbsenceType.Description = internalAbsenceType.Description;
                originalAbsenceType.ShortCode = internalAbsenceType.ShortCode;

                // Marks the working copy unchanged after copying, so HasChanges reports false
                // until the next edit.
                internalAbsenceType.AcceptChanges();
                // The base class result is returned. The working copy has already been accepted at
                // this point.
                return base.OnSave();


            }
            catch (Exception ex)
            {
                // A failure after some assignments leaves those fields on the caller's instance.
                // The dialog is closed and false is returned through the line below.
                Globals.HandleException(ex);
                Close();
            }
            return false;
        }
        /// <summary>
        /// Change tracking relies on the entity state of the working copy, not on comparing control
        /// values.
        /// </summary>
        protected override bool HasChanges => internalAbsenceType.State != EntityState.Unchanged;
        #endregion

        #region Event Handling
        /// <summary>
        /// Shared handler for every input control. Any exception is reported and the dialog closes.
        /// </summary>
        private void EventHandler(object sender, EventArgs e)
        {
            try
            {
                // The sender is passed on, but every control is read again whatever control raised
                // the event.
                ValueChangedHandler(sender);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }
        /// <summary>
        /// DeRegisterEvents is balanced by the RegisterEvents at the end of UpdateControls. If an
        /// exception hits before that point, handlers stay detached until the catch closes the
        /// dialog.
        /// </summary>
        private void ValueChangedHandler(object sender)
        {
            try
            {
                // Events are detached first because UpdateControls writes back into the same
                // controls. Without this, each write would re-enter this handler.
                DeRegisterEvents();
                internalAbsenceType.Comment = textBoxComment.Text;
                internalAbsenceType.Description = textBoxDescription.Text;
                internalAbsenceType.ShortCode = textBoxShortDesc.Text;

                // Clears bold and resets fore and border to transparent on all four targets. A
                // bold flag or colours restored by SetDefaultAdmin are therefore replaced at the
                // next edit of any control.
                ApplyColors(internalAbsenceType, false, ultraColorPickerGlobal.Color, convertedTransParent, convertedTransParent);

                // If the colour still equals the default for the current class and the user picked
                // a different class, the colour follows the new class's default. A colour the user
                // chose stays as it is when the class changes. The class must be assigned before
                // GetDefault is called again, because the default depends on AbsenceClassId.
                if (internalAbsenceType.AdminBackColor == internalAbsenceType.GetDefault(internalColorDefinitionDefault).AdminBackColor
                    && internalAbsenceType.AbsenceClassId != (radioButtonAbsenceClassId1.Checked ? 0 : radioButtonAbsenceClassId2.Checked ? 1 : radioButtonAbsenceClassId3.Checked ? 2 : 3))
                {
                    // Class ids follow the radio order: 0, 1, 2, and 3 when none of the first
                    // three is checked.
                    internalAbsenceType.AbsenceClassId = radioButtonAbsenceClassId1.Checked ? 0 : radioButtonAbsenceClassId2.Checked ? 1 : radioButtonAbsenceClassId3.Checked ? 2 : 3;
                    // The picker is written while events are detached, so ColorChanged does not
                    // call this handler again. Example: the class is 0 and its default colour is
                    // unchanged. The user checks the second radio button, so the class becomes 1
                    // and the picker and all four back colours take class 1's default.
                    ultraColorPickerGlobal.Color = internalAbsenceType.GetDefault(internalColorDefinitionDefault).AdminBackColor;
                    ApplyColors(internalAbsenceType, false, ultraColorPickerGlobal.Color, convertedTransParent, convertedTransParent);
                }
                else
                {
                    // If the user picked their own colour, only the class id changes and the
                    // colours stay.
                    internalAbsenceType.AbsenceClassId = radioButtonAbsenceClassId1.Checked ? 0 : radioButtonAbsenceClassId2.Checked ? 1 : radioButtonAbsenceClassId3.Checked ? 2 : 3;
                }
                // Both flags are read as they are. UpdateControls then disables the approval box
                // when requesting is off, but it does not clear NeedsVerification.
                internalAbsenceType.CanBeDeclared = checkBoxRequest.Checked;
                internalAbsenceType.NeedsVerification = checkBoxApprovalRequired.Checked;
                // Writes the working copy back into the controls and attaches the handlers again.
                UpdateControls(sender);
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }
        /// <summary>
        /// Resets all four colour sets to the defaults for the current class. Ids 1 to 5 also get
        /// their default name, short code and comment back.
        /// </summary>
        private void SetDefaultAdmin(object sender, EventArgs e)
        {

            // The default depends on the current AbsenceClassId, so changing the class first
            // changes the colours returned here.
            var colorDef = internalAbsenceType.GetDefault(internalColorDefinitionDefault);
            // Unlike ValueChangedHandler, this applies the default's own bold flag, fore colour
            // and border colour, not transparent ones.
            ApplyColors(internalAbsenceType, colorDef.AdminSetBold, colorDef.AdminBackColor, colorDef.AdminForeColor, colorDef.AdminBorderColor);
            // Inclusive range 1..5. Other ids keep their texts and only the colours reset.
            if (internalAbsenceType.Id <= 5 && internalAbsenceType.Id >= 1)
            {
                internalAbsenceType.Description = colorDef.TypeDescription;
                internalAbsenceType.ShortCode = colorDef.ShortCode;
                internalAbsenceType.Comment = colorDef.Comment;
            }
            // The radio button passed in depends on the class, with class 3 mapped to the third
            // one. UpdateControls does not read its sender in the code shown.
            UpdateControls(internalAbsenceType.AbsenceClassId == 0 ? radioButtonAbsenceClassId1 : internalAbsenceType.AbsenceClassId == 1 ? radioButtonAbsenceClassId2 : radioButtonAbsenceClassId3);

        }
        /// <summary>
        /// Controls are filled before defaults are applied. For a new type, SetDefaultAdmin then
        /// overwrites them with the default colours.
        /// </summary>
        private void CommonInit()
        {
            try
            {
                // The form receives key events before the focused control does.
                KeyPreview = true;
                // This first call also performs the first RegisterEvents. No handler is attached
                // before it.
                UpdateControls(null);

                // Runs only for a new type. An existing type keeps its stored colours and texts
                // when it opens.
                if (originalAbsenceType.State == EntityState.New)
                    SetDefaultAdmin(null, null);

                // These limits replace the MaxLength values set in InitializeComponent: 50 for the
                // name, 3 for the short code and 500 for the comment.
                textBoxDescription.MaxLength = 50;
                textBoxShortDesc.MaxLength = 3;
                textBoxComment.MaxLength = 500;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }
        /// <summary>
        /// Must stay in step with DeRegisterEvents. A handler attached twice would fire twice per
        /// change.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // CheckedChanged, TextChanged and ColorChanged all lead to ValueChangedHandler.
                // The Standard button leads to SetDefaultAdmin.
                checkBoxRequest.CheckedChanged += EventHandler;
                checkBoxApprovalRequired.CheckedChanged += EventHandler;
                ultraColorPickerGlobal.ColorChanged += EventHandler;
                // The fourth radio button gets no handler. Choosing it still raises CheckedChanged
                // on the other button in panel1 that gets cleared.
                radioButtonAbsenceClassId1.CheckedChanged += EventHandler;
                radioButtonAbsenceClassId2.CheckedChanged += EventHandler;
                radioButtonAbsenceClassId3.CheckedChanged += EventHandler;
                textBoxComment.TextChanged += EventHandler;
                ultraButtonSetDefaultAdmin.Click += SetDefaultAdmin;
                textBoxDescription.TextChanged += EventHandler;
                textBoxShortDesc.TextChanged += EventHandler;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }
        private void DeRegisterEvents()
        {
            try
            {
                // Removing a handler that is not attached does nothing. The call at the start of
                // the first UpdateControls is therefore harmless.
                checkBoxRequest.CheckedChanged -= EventHandler;
                checkBoxApprovalRequired.CheckedChanged -= EventHandler;
                ultraColorPickerGlobal.ColorChanged -= EventHandler;
                radioButtonAbsenceClassId1.CheckedChanged -= EventHandler;
                radioButtonAbsenceClassId2.CheckedChanged -= EventHandler;
                radioButtonAbsenceClassId3.CheckedChanged -= EventHandler;
                textBoxComment.TextChanged -= EventHandler;
                ultraButtonSetDefaultAdmin.Click -= SetDefaultAdmin;
                textBoxDescription.TextChanged -= EventHandler;
                textBoxShortDesc.TextChanged -= EventHandler;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }
        #endregion

        #region Control Handling
        /// <summary>
        /// Pushes the working copy into the controls with events detached, then reattaches them at
        /// the end.
        /// </summary>
        private void UpdateControls(object sender)
        {
            try
            {
                // Without this, each property set below could raise a change event and rerun
                // ValueChangedHandler halfway through the update.
                DeRegisterEvents();

                // The Editable assignment further down sets this property again, so that
                // assignment decides the final state.
                textBoxDescription.Enabled = employee.Privileges.EditAbsenceTypes;
                textBoxDescription.Text = internalAbsenceType.Description;
                textBoxShortDesc.Text = internalAbsenceType.ShortCode;
                textBoxComment.Text = internalAbsenceType.Comment;
                // Only the admin back colour is shown. The other targets and the fore and border
                // colours have no control.
                ultraColorPickerGlobal.Color = internalAbsenceType.AdminBackColor;

                // Class ids 0 to 3 check exactly one button. Any other id leaves all four
                // unchecked, and the next change then stores class 3.
                radioButtonAbsenceClassId1.Checked = internalAbsenceType.AbsenceClassId == 0;
                radioButtonAbsenceClassId2.Checked = internalAbsenceType.AbsenceClassId == 1;
                radioButtonAbsenceClassId3.Checked = internalAbsenceType.AbsenceClassId == 2;
                radioButtonAbsenceClassId4.Checked = internalAbsenceType.AbsenceClassId == 3;

                checkBoxRequest.Checked = internalAbsenceType.CanBeDeclared;
                checkBoxApprovalRequired.Checked = internalAbsenceType.NeedsVerification;
                // Approval can only be required for a type that staff may request.
                checkBoxApprovalRequired.Enabled = internalAbsenceType.CanBeDeclared;

                // A non-editable type locks the class choice and all three text boxes whatever the
                // privileges.
                panel1.Enabled = originalAbsenceType.Editable;
                textBoxDescription.Enabled = originalAbsenceType.Editable;
                textBoxComment.Enabled = originalAbsenceType.Editable;
                textBoxShortDesc.Enabled = originalAbsenceType.Editable;

                // Runs while handlers are still detached, before RegisterEvents attaches them
                // again.
                UpdateDialogButtons();
                RegisterEvents();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Writes one bold flag and colour set to all four targets: admin, booking, report and web.
        /// They therefore always match after this call.
        /// </summary>
        private void ApplyColors(AbsenceType absenceType, bool bold, Color back, Color fore, Color border)
        {

            absenceType.AdminSetBold = bold;
            // The argument order is back, fore, border, and each group below follows the same
            // order.
            absenceType.AdminBackColor = back;
            absenceType.AdminForeColor = fore;
            absenceType.AdminBorderColor = border;

            absenceType.AdminBookingBold = bold;
            absenceType.AdminBookingBackColor = back;
            absenceType.AdminBookingForeColor = fore;
            absenceType.AdminBookingBorderColor = border;

            absenceType.ReportBold = bold;
            absenceType.AdminReportBackColor = back;
            absenceType.AdminReportForeColor = fore;
            absenceType.AdminReportBorderColor = border;

            absenceType.WebBold = bold;
            absenceType.WebBackColor = back;
            absenceType.WebForeColor = fore;
            absenceType.WebBorderColor = border;
        }
        #endregion

        #region Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelShortDesc;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxShortDesc;
        private System.Windows.Forms.CheckBox checkBoxApprovalRequired;
        private System.Windows.Forms.CheckBox checkBoxRequest;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private UltraColorPicker ultraColorPickerGlobal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioButtonAbsenceClassId3;
        private System.Windows.Forms.RadioButton radioButtonAbsenceClassId2;
        private System.Windows.Forms.RadioButton radioButtonAbsenceClassId1;
        private UltraButton ultraButtonSetDefaultAdmin;
        /// <summary>
        /// Not part of RegisterEvents. It is only read indirectly, as the fallback class 3 when the
        /// other three are unchecked.
        /// </summary>
        private RadioButton radioButtonAbsenceClassId4;
        /// <summary>
        /// Lays out the controls. The MaxLength values set here are replaced in CommonInit, and the
        /// Apply button and status strip turned on here are hidden again by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            labelDescription = new Label();
            labelShortDesc = new Label();
            textBoxDescription = new TextBox();
            textBoxShortDesc = new TextBox();
            checkBoxApprovalRequired = new CheckBox();
            checkBoxRequest = new CheckBox();
            label2 = new Label();
            textBoxComment = new TextBox();
            label8 = new Label();
            label10 = new Label();
            ultraColorPickerGlobal = new UltraColorPicker();
            ultraButtonSetDefaultAdmin = new UltraButton();
            panel1 = new Panel();
            label7 = new Label();
            radioButtonAbsenceClassId3 = new RadioButton();
            radioButtonAbsenceClassId2 = new RadioButton();
            radioButtonAbsenceClassId1 = new RadioButton();
            radioButtonAbsenceClassId4 = new RadioButton();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraColorPickerGlobal).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Location = new Point(69, 4);
            buttonOK.Margin = new Padding(4);
            // 
            // buttonApply
            // 
            buttonApply.Location = new Point(161, 4);
            buttonApply.Margin = new Padding(4);
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new Point(253, 4);
            buttonCancel.Margin = new Padding(4);
            // 
            // panelMain
            // 
            panelMain.Controls.Add(panel1);
            panelMain.Controls.Add(ultraButtonSetDefaultAdmin);
            panelMain.Controls.Add(label10);
            panelMain.Controls.Add(ultraColorPickerGlobal);
            panelMain.Controls.Add(checkBoxApprovalRequired);
            panelMain.Controls.Add(checkBoxRequest);
            panelMain.Controls.Add(textBoxShortDesc);
            panelMain.Controls.Add(textBoxComment);
            panelMain.Controls.Add(textBoxDescription);
            panelMain.Controls.Add(label8);
            panelMain.Controls.Add(label2);
            panelMain.Controls.Add(labelShortDesc);
            panelMain.Controls.Add(labelDescription);
            panelMain.Margin = new Padding(4);
            panelMain.Size = new Size(343, 324);
            // 
            // labelDescription
            // 
            labelDescription.AutoSize = true;
            labelDescription.Location = new Point(12, 9);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(34, 17);
            labelDescription.TabIndex = 0;
            labelDescription.Text = "Name";
            labelDescription.TextAlign = ContentAlignment.MiddleLeft;
            labelDescription.UseCompatibleTextRendering = true;
            // 
            // labelShortDesc
            // 
            labelShortDesc.AutoSize = true;
            labelShortDesc.Location = new Point(12, 35);
            labelShortDesc.Name = "labelShortDesc";
            labelShortDesc.Size = new Size(36, 17);
            labelShortDesc.TabIndex = 1;
            labelShortDesc.Text = "Kürzel";
            labelShortDesc.TextAlign = ContentAlignment.MiddleLeft;
            labelShortDesc.UseCompatibleTextRendering = true;
            // 
            // textBoxDescription
            // 
            textBoxDescription.Location = new Point(61, 9);
            textBoxDescription.MaxLength = 100;
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.Size = new Size(272, 20);
            textBoxDescription.TabIndex = 0;
            // 
            // textBoxShortDesc
            // 
            textBoxShortDesc.Location = new Point(61, 35);
            textBoxShortDesc.MaxLength = 10;
            textBoxShortDesc.Name = "textBoxShortDesc";
            textBoxShortDesc.Size = new Size(37, 20);
            textBoxShortDesc.TabIndex = 2;
            // 
            // checkBoxApprovalRequired
            // 
            checkBoxApprovalRequired.AutoSize = true;
            checkBoxApprovalRequired.Location = new Point(53, 319);
            checkBoxApprovalRequired.Name = "checkBoxApprovalRequired";
            checkBoxApprovalRequired.Size = new Size(190, 18);
            checkBoxApprovalRequired.TabIndex = 10;
            checkBoxApprovalRequired.Text = "Prüfen - Muss genehmigt werden";
            checkBoxApprovalRequired.UseCompatibleTextRendering = true;
            checkBoxApprovalRequired.UseVisualStyleBackColor = true;
            // 
            // checkBoxRequest
            // 
            checkBoxRequest.AutoSize = true;
            checkBoxRequest.Location = new Point(34, 295);
            checkBoxRequest.Name = "checkBoxRequest";
            checkBoxRequest.Size = new Size(257, 18);
            checkBoxRequest.TabIndex = 9;
            checkBoxRequest.Text = "Antrag - Kann beantragt werden (Prime - Web)";
            checkBoxRequest.UseCompatibleTextRendering = true;
            checkBoxRequest.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 65);
            label2.Name = "label2";
            label2.Size = new Size(23, 17);
            label2.TabIndex = 0;
            label2.Text = "Info";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            label2.UseCompatibleTextRendering = true;
            // 
            // textBoxComment
            // 
            textBoxComment.AcceptsReturn = true;
            textBoxComment.Location = new Point(61, 66);
            textBoxComment.MaxLength = 100;
            textBoxComment.Multiline = true;
            textBoxComment.Name = "textBoxComment";
            textBoxComment.Size = new Size(272, 58);
            textBoxComment.TabIndex = 6;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            label8.Location = new Point(12, 270);
            label8.Name = "label8";
            label8.Size = new Size(86, 17);
            label8.TabIndex = 8;
            label8.Text = "Antragsprozess";
            label8.UseCompatibleTextRendering = true;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(105, 37);
            label10.Name = "label10";
            label10.Size = new Size(34, 17);
            label10.TabIndex = 3;
            label10.Text = "Farbe";
            label10.UseCompatibleTextRendering = true;
            // 
            // ultraColorPickerGlobal
            // 
            ultraColorPickerGlobal.Color = Color.FromArgb(64, 64, 64);
            ultraColorPickerGlobal.Location = new Point(145, 33);
            ultraColorPickerGlobal.Name = "ultraColorPickerGlobal";
            ultraColorPickerGlobal.Size = new Size(107, 21);
            ultraColorPickerGlobal.TabIndex = 4;
            ultraColorPickerGlobal.Text = "64; 64; 64";
            // 
            // ultraButtonSetDefaultAdmin
            // 
            ultraButtonSetDefaultAdmin.Location = new Point(258, 33);
            ultraButtonSetDefaultAdmin.Name = "ultraButtonSetDefaultAdmin";
            ultraButtonSetDefaultAdmin.Size = new Size(75, 23);
            ultraButtonSetDefaultAdmin.TabIndex = 5;
            ultraButtonSetDefaultAdmin.Text = "Standard";
            // 
            // panel1
            // 
            panel1.Controls.Add(label7);
            panel1.Controls.Add(radioButtonAbsenceClassId4);
            panel1.Controls.Add(radioButtonAbsenceClassId3);
            panel1.Controls.Add(radioButtonAbsenceClassId2);
            panel1.Controls.Add(radioButtonAbsenceClassId1);
            panel1.Location = new Point(6, 134);
            panel1.Name = "panel1";
            panel1.Size = new Size(309, 117);
            panel1.TabIndex = 7;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            label7.Location = new Point(6, 7);
            label7.Name = "label7";
            label7.Size = new Size(24, 17);
            label7.TabIndex = 0;
            label7.Text = "Typ";
            label7.UseCompatibleTextRendering = true;
            // 
            // radioButtonAbsenceClassId3
            // 
            radioButtonAbsenceClassId3.AutoSize = true;
            radioButtonAbsenceClassId3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButtonAbsenceClassId3.Location = new Point(14, 73);
            radioButtonAbsenceClassId3.Name = "radioButtonAbsenceClassId3";
            radioButtonAbsenceClassId3.Size = new Size(293, 17);
            radioButtonAbsenceClassId3.TabIndex = 2;
            radioButtonAbsenceClassId3.TabStop = true;
            radioButtonAbsenceClassId3.Text = "Gleitzeit - Kein Einfluss auf das Sollkonto des Mitarbeiters";
            radioButtonAbsenceClassId3.UseVisualStyleBackColor = true;
            // 
            // radioButtonAbsenceClassId2
            // 
            radioButtonAbsenceClassId2.AutoSize = true;
            radioButtonAbsenceClassId2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButtonAbsenceClassId2.Location = new Point(14, 50);
            radioButtonAbsenceClassId2.Name = "radioButtonAbsenceClassId2";
            radioButtonAbsenceClassId2.Size = new Size(249, 17);
            radioButtonAbsenceClassId2.TabIndex = 1;
            radioButtonAbsenceClassId2.TabStop = true;
            radioButtonAbsenceClassId2.Text = "Urlaub - reduziert das Sollkonto des Mitarbeiters";
            radioButtonAbsenceClassId2.UseVisualStyleBackColor = true;
            // 
            // radioButtonAbsenceClassId1
            // 
            radioButtonAbsenceClassId1.AutoSize = true;
            radioButtonAbsenceClassId1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButtonAbsenceClassId1.Location = new Point(14, 27);
            radioButtonAbsenceClassId1.Name = "radioButtonAbsenceClassId1";
            radioButtonAbsenceClassId1.Size = new Size(254, 17);
            radioButtonAbsenceClassId1.TabIndex = 0;
            radioButtonAbsenceClassId1.TabStop = true;
            radioButtonAbsenceClassId1.Text = "Fehlzeit - reduziert das Sollkonto des Mitarbeiters";
            radioButtonAbsenceClassId1.UseVisualStyleBackColor = true;
            // 
            // radioButtonAbsenceClassId4
            // 
            radioButtonAbsenceClassId4.AutoSize = true;
            radioButtonAbsenceClassId4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButtonAbsenceClassId4.Location = new Point(14, 96);
            radioButtonAbsenceClassId4.Name = "radioButtonAbsenceClassId4";
            radioButtonAbsenceClassId4.Size = new Size(286, 17);
            radioButtonAbsenceClassId4.TabIndex = 3;
            radioButtonAbsenceClassId4.TabStop = true;
            radioButtonAbsenceClassId4.Text = "Extern - Kein Einfluss auf das Sollkonto des Mitarbeiters";
            radioButtonAbsenceClassId4.UseVisualStyleBackColor = true;
            // 
            // FormAbsenceType
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(343, 377);
            Margin = new Padding(4);
            Name = "FormAbsenceType";
            ShowButtonApply = true;
            ShowButtonCancel = true;
            ShowButtonOk = true;
            ShowDialogButtonPanel = true;
            ShowStatusStrip = true;
            Text = "Regel bearbeiten";
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ultraColorPickerGlobal).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
