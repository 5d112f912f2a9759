/*
 * Lets the user change the stored password and the auto-login choice for the current connection in
 * a dialog. The constructor fills the inputs from the current connection and the saved settings,
 * and only then wires the change handlers. HasChanges compares the inputs with those values.
 * OnSave sends a changed password to the employee web service, writes it into the connection, and
 * saves the connection settings with the checkbox state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.WebService;
using Prime.Common;

namespace Prime.Client.Forms
{
    public class FormLoginChange : BaseDialog
    {
        private readonly LoginConnectionsController connectionController;
        private readonly LoginController loginController;
        private IContainer components;
        private TextBox textBoxPassword;
        private CheckBox checkBoxAutoLogin;
        private Label label1;
        private Label labelPasswort;
        private TextBox textBoxPasswordConfirm;

        public FormLoginChange()
        {
            InitializeComponent();

            // This runs after InitializeComponent, which sets ShowButtonApply to true, so this
            // line decides the final state.
            ShowButtonApply = false;

            loginController = new LoginController();

            // ConnectionInfo
            connectionController = new LoginConnectionsController();
            connectionController.LoadSavedConnections();

            // Admin users never see the auto-login option, but its Checked value is still read and
            // saved.
            checkBoxAutoLogin.Visible = !CacheManager.Instance.UserInfo.IsAdmin;

            textBoxPassword.Text = loginController.CurrentConnection.Password;
            // The confirm box starts equal to the password, so an untouched dialog passes the
            // match check in OnSave.
            textBoxPasswordConfirm.Text = textBoxPassword.Text;
            checkBoxAutoLogin.Checked = connectionController.AutoLogin;

            // The handlers are attached only after the fields are filled, so the prefill does not
            // trigger UpdateDialogButtons.
            textBoxPassword.TextChanged += OnTextBoxPasswordTextChanged;
            checkBoxAutoLogin.CheckedChanged += OnCheckBoxAutoLoginCheckedChanged;
        }

        #region Properties

        protected override bool HasChanges
        {
            get
            {
                return loginController.CurrentConnection.Password != textBoxPassword.Text ||
                       checkBoxAutoLogin.Checked != connectionController.AutoLogin;
            }
        }

        /// <summary>
        /// Valid means changed: with nothing edited, the dialog counts as invalid.
        /// </summary>
        protected override bool IsValid
        {
            get
            {
                return HasChanges;
            }
        }

        #endregion

        protected override bool OnSave()
        {
            if (textBoxPassword.Text != loginController.CurrentConnection.Password)
            {
                // The comparison is case-sensitive because ignoreCase is false, so "Abc" and "abc"
                // do not match.
                if (string.Compare(textBoxPassword.Text, textBoxPasswordConfirm.Text, false) != 0)
                {
                    MessageBox.Show(this, "Die eingegbenen Passwörter stimmen nicht überein.", "Passworteingabe ungültig", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // The connection password is set only after this call returns, so if the call
                // throws, the connection keeps its old password.
                WebServiceCache.EmployeeService.ChangePassword(CacheManager.Instance.UserInfo.Id, textBoxPassword.Text);

                loginController.CurrentConnection.Password = textBoxPassword.Text;
                WebServiceCache.Reset();
            }

            // This runs on every successful save, whether or not the password changed.
            connectionController.SaveConnectionSettings(loginController.CurrentConnection, checkBoxAutoLogin.Checked);

            return true;
        }

        private void OnCheckBoxAutoLoginCheckedChanged(object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        /// <summary>
        /// Edits in the confirm box have no handler, so they do not refresh the dialog buttons.
        /// </summary>
        private void OnTextBoxPasswordTextChanged(object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        #region Designer Code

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
            textBoxPassword = new TextBox();
            textBoxPasswordConfirm = new TextBox();
            labelPasswort = new Label();
            label1 = new Label();
            checkBoxAutoLogin = new CheckBox();
            panelMain.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(83, 4);
            // 
            // buttonApply
            // 
            buttonApply.Location = new System.Drawing.Point(175, 4);
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(267, 4);
            // 
            // panelMain
            // 
            panelMain.Controls.Add(checkBoxAutoLogin);
            panelMain.Controls.Add(label1);
            panelMain.Controls.Add(labelPasswort);
            panelMain.Controls.Add(textBoxPasswordConfirm);
            panelMain.Controls.Add(textBoxPassword);
            panelMain.Size = new System.Drawing.Size(357, 131);
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new System.Drawing.Point(127, 28);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new System.Drawing.Size(218, 20);
            textBoxPassword.TabIndex = 1;
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // textBoxPasswordConfirm
            // 
            textBoxPasswordConfirm.Location = new System.Drawing.Point(128, 58);
            textBoxPasswordConfirm.Name = "textBoxPasswordConfirm";
            textBoxPasswordConfirm.Size = new System.Drawing.Size(217, 20);
            textBoxPasswordConfirm.TabIndex = 3;
            textBoxPasswordConfirm.UseSystemPasswordChar = true;
            // 
            // labelPasswort
            // 
            labelPasswort.AutoSize = true;
            labelPasswort.Location = new System.Drawing.Point(12, 35);
            labelPasswort.Name = "labelPasswort";
            labelPasswort.Size = new System.Drawing.Size(84, 13);
            labelPasswort.TabIndex = 0;
            labelPasswort.Text = "Neues Passwort";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 61);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 13);
            label1.TabIndex = 2;
            label1.Text = "Passwort wiederholen";
            // 
            // checkBoxAutoLogin
            // 
            checkBoxAutoLogin.AutoSize = true;
            checkBoxAutoLogin.Location = new System.Drawing.Point(128, 93);
            checkBoxAutoLogin.Name = "checkBoxAutoLogin";
            checkBoxAutoLogin.Size = new System.Drawing.Size(146, 17);
            checkBoxAutoLogin.TabIndex = 4;
            checkBoxAutoLogin.Text = "Automatische Anmeldung";
            checkBoxAutoLogin.UseVisualStyleBackColor = true;
            // 
            // FormLoginChange
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(357, 184);
            Name = "FormLoginChange";
            ShowButtonApply = true;
            ShowButtonCancel = true;
            ShowButtonOk = true;
            ShowDialogButtonPanel = true;
            ShowStatusStrip = true;
            Text = "Anmeldung ändern";
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
