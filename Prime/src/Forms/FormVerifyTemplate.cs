/*
 * Lets the user confirm or change a template's name and whether it is global or private before it
 * is saved. The form edits the passed Template in place: typing updates Template.Name, and
 * toggling the global checkbox sets Template.UserId to null or to the current user's id. The
 * hasChanges flag records these edits. The constructor resets the flag after its own setup has
 * fired the change handlers, and pressing OK without changes turns the result into Cancel.
 */
using System;
using System.Windows.Forms;

using Prime.DataObjects;
using Prime.Entities;
using Prime.Common;

#pragma warning disable 1591

namespace Prime.Client.Forms
{
    public sealed class FormVerifyTemplate<T> : BaseDialog where T : IEquatable<T>, IUpdatable<T>
    {
        /// <summary>
        /// Whether the current user may store global templates; decides the global checkbox's
        /// visibility and initial state.
        /// </summary>
        private readonly bool maySaveGlobalTemplate;

        private bool hasChanges;

        public Template<T> Template { get; set; }

        /// <summary>
        /// Reports the override checkbox, which is shown only after the name is edited or when a
        /// global template may not be kept global.
        /// </summary>
        public bool SaveAsNew
        {
            get { return checkBoxOverride.Checked; }
        }

        public FormVerifyTemplate(Template<T> thisTemplate, bool maySaveGlobal)
        {
            InitializeComponent();
            maySaveGlobalTemplate = maySaveGlobal;

            ShowStatusStrip = false;
            ShowButtonApply = false;

            Template = thisTemplate;
            // Setting the text raises TextChanged, which shows the override checkbox and sets
            // hasChanges; the next line hides the checkbox again, and hasChanges is reset at the
            // end of the constructor.
            textBoxTemplateName.Text = Template.Name;
            checkBoxOverride.Visible = false;

            #region determine (and make possible) override
            #region no user -> no override
            // A global template that this user may not save globally cannot be overwritten, so the
            // override option is shown but locked off.
            if (!Template.UserId.HasValue && !maySaveGlobalTemplate)
            {
                checkBoxOverride.Enabled = false;
                checkBoxOverride.Checked = false;
                checkBoxOverride.Visible = true;
            }
            #endregion
            // Changing Checked from its designer value of false raises CheckedChanged, which sets
            // UserId itself. If UserId is null and global saving is allowed, the result is true
            // and the handler runs through the event. If UserId is set, the result is false with
            // no event. If UserId is null without global rights, the result is false with no
            // event. The condition below matches only that last case and calls the handler
            // directly, making the template private to the current user.
            checkBoxIsGlobal.Checked = !Template.UserId.HasValue && maySaveGlobalTemplate;
            if (Template.UserId.HasValue == checkBoxIsGlobal.Checked)
            {
                //simulate the IsGlobal-Changed event - because then all is done as needed
                CheckBoxIsGlobalCheckedChanged(this, new EventArgs());
            }
            #endregion

            #region Location of override checkbox
            //depending on whether global-checkbox is enabled, position the override checkbox
            checkBoxOverride.Location = (checkBoxOverride.Visible && !checkBoxIsGlobal.Visible)
                ? checkBoxIsGlobal.Location
                        : new System.Drawing.Point(55, 60);
            #endregion

            // Discards the flag set by the handler calls above, so an unedited dialog reports no
            // changes.
            hasChanges = false;
            UpdateDialogButtons();
        }

        protected override void OnLoad(EventArgs e)
        {
            Globals.LoadWindowPos(this);

            base.OnLoad(e);

            checkBoxIsGlobal.Visible = maySaveGlobalTemplate;

            //depending on whether global-checkbox is enabled, position the override checkbox
            checkBoxOverride.Location = (checkBoxOverride.Visible && !checkBoxIsGlobal.Visible)
                ? checkBoxIsGlobal.Location
                : new System.Drawing.Point(55, 60);

            // Drops the global checkbox's row when it is hidden and locks the size to the result,
            // for example 151 becoming 127 for the minimum, maximum and current height.
            var height = Height - (checkBoxIsGlobal.Visible ? 0 : 24);
            MinimumSize = new System.Drawing.Size(Width, height);
            MaximumSize = new System.Drawing.Size(Width, height);
            Size = new System.Drawing.Size(Width, height);
        }

        protected override bool HasChanges
        {
            get { return hasChanges; }
        }

        protected override void OnButtonOkClicked()
        {
            // An OK without edits is reported to the caller as Cancel.
            if (!hasChanges)
                DialogResult = DialogResult.Cancel;

            // Cleared before the base handler runs, so HasChanges reads false from then on.
            hasChanges = false;
            base.OnButtonOkClicked();
        }

        private void TextBoxTemplateNameTextChanged(object sender, EventArgs e)
        {
            Template.Name = textBoxTemplateName.Text;
            // Any rename offers the override option, moved into the global checkbox's slot when
            // that checkbox is hidden.
            checkBoxOverride.Visible = true;

            //depending on whether global-checkbox is enabled, position the override checkbox
            checkBoxOverride.Location = (checkBoxOverride.Visible && !checkBoxIsGlobal.Visible)
                ? checkBoxIsGlobal.Location
                : new System.Drawing.Point(55, 60);
            hasChanges = true;
            UpdateDialogButtons();
        }

        private void CheckBoxIsGlobalCheckedChanged(object sender, EventArgs e)
        {
            // A null UserId marks a global template; otherwise the template is owned by the
            // current user.
            Template.UserId = (checkBoxIsGlobal.Checked) ? null : (int?)Caching.CacheManager.Instance.UserInfo.Id;
            hasChanges = true;
            UpdateDialogButtons();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these keys reach the form before the
            // focused control; SuppressKeyPress keeps the text box from also receiving them.
            if (e.KeyCode == Keys.Escape)
            {
                OnButtonCancelClicked();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                OnButtonOkClicked();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxTemplateName = new System.Windows.Forms.TextBox();
            this.checkBoxIsGlobal = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxOverride = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(-20, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(72, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(164, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.checkBoxOverride);
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.checkBoxIsGlobal);
            this.panelMain.Controls.Add(this.textBoxTemplateName);
            this.panelMain.Size = new System.Drawing.Size(274, 90);
            // 
            // textBoxTemplateName
            // 
            this.textBoxTemplateName.Location = new System.Drawing.Point(55, 12);
            this.textBoxTemplateName.MaxLength = 200;
            this.textBoxTemplateName.Name = "textBoxTemplateName";
            this.textBoxTemplateName.Size = new System.Drawing.Size(205, 20);
            this.textBoxTemplateName.TabIndex = 0;
            this.textBoxTemplateName.TextChanged += new System.EventHandler(this.TextBoxTemplateNameTextChanged);
            // 
            // checkBoxIsGlobal
            // 
            this.checkBoxIsGlobal.AutoSize = true;
            this.checkBoxIsGlobal.Location = new System.Drawing.Point(55, 38);
            this.checkBoxIsGlobal.Name = "checkBoxIsGlobal";
            this.checkBoxIsGlobal.Size = new System.Drawing.Size(101, 17);
            this.checkBoxIsGlobal.TabIndex = 1;
            this.checkBoxIsGlobal.Text = "Globale Vorlage";
            this.checkBoxIsGlobal.UseVisualStyleBackColor = true;
            this.checkBoxIsGlobal.CheckedChanged += new System.EventHandler(this.CheckBoxIsGlobalCheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Vorlage";
            // 
            // checkBoxOverride
            // 
            this.checkBoxOverride.AutoSize = true;
            this.checkBoxOverride.Location = new System.Drawing.Point(55, 60);
            this.checkBoxOverride.Name = "checkBoxOverride";
            this.checkBoxOverride.Size = new System.Drawing.Size(208, 17);
            this.checkBoxOverride.TabIndex = 2;
            this.checkBoxOverride.Text = "Überschreiben - alte Vorlage löschen";
            this.toolTip1.SetToolTip(this.checkBoxOverride, "Die alte Vorlage wird gelöscht und die aktuelle unter dem neuen Namen gespeichert");
            this.checkBoxOverride.UseVisualStyleBackColor = true;
            // 
            // FormVerifyTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 112);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(290, 151);
            this.MinimumSize = new System.Drawing.Size(290, 151);
            this.Name = "FormVerifyTemplate";
            this.ShowStatusStrip = true;
            this.Text = "Vorlage speichern";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBoxIsGlobal;
		private System.Windows.Forms.TextBox textBoxTemplateName;
		private System.Windows.Forms.CheckBox checkBoxOverride;
		private System.Windows.Forms.ToolTip toolTip1;
    }
}
