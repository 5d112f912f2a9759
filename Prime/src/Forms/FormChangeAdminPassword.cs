/*
 * Dialog that sets a new administrator password and the auto-logon flag in the settings held by a
 * PrimeSettingsController. On load, the window settings are restored and a background worker makes
 * sure a controller exists. When the worker completes, the stored AutoLogin value is copied into
 * the check box. OnSave checks that the two entries match and meet the length, special-character
 * and reuse rules from the same settings, then stores a hash of the new password. After a
 * successful save it updates the connection password and resets the web service cache.
 */
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
    public class FormChangeAdminPassword : BaseDialog
    {
        #region Member 
        PrimeSettingsController settingsController;
        #endregion 

        #region General
        /// <summary>
        /// Builds its own controller from the cached services. The button and status strip flags
        /// are set after InitializeComponent, because InitializeComponent switches both on.
        /// </summary>
        public FormChangeAdminPassword()
        {
            InitializeComponent();

            settingsController = PrimeSettingsController.CreateController(WebServiceCache.PrimeSettingsService, 
                                                                          WebServiceCache.MailService,
                                                                          WebServiceCache.SharePointService,
                                                                          WebServiceCache.CompanyDivisionService,
                                                                          false,
                                                                          WebServiceCache.ArchiveSettingsService);

            ShowButtonApply = false;
            ShowStatusStrip = false;

            KeyDown += FormChangeAdminPasswordKeyDown;
            textBoxPassword.KeyDown += FormChangeAdminPasswordKeyDown;
            textBoxPasswordConfirmation.KeyDown += FormChangeAdminPasswordKeyDown;
            checkBoxAutoLogOn.KeyDown += FormChangeAdminPasswordKeyDown;
        }

        /// <summary>
        /// Uses the caller's controller and assigns it before InitializeComponent. If the argument
        /// is null, OnBackgroundWorkerDoWork creates a controller in its place.
        /// </summary>
        public FormChangeAdminPassword(PrimeSettingsController settingsController)
        {
            this.settingsController = settingsController;
            InitializeComponent();
            ShowButtonApply = false;
            ShowStatusStrip = false;

            KeyDown += FormChangeAdminPasswordKeyDown;
            textBoxPassword.KeyDown += FormChangeAdminPasswordKeyDown;
            textBoxPasswordConfirmation.KeyDown += FormChangeAdminPasswordKeyDown;
            checkBoxAutoLogOn.KeyDown += FormChangeAdminPasswordKeyDown;
        }

        public bool PasswordChanged
        {
            get; private set;
        }

        /// <summary>
        /// Window settings are loaded before base.OnLoad, and the worker starts after it. FillForm
        /// therefore runs only once the worker has completed.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            LoadWindowSettings();

            base.OnLoad(e);

            RunBackgroundWorker();
        }

        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Reached only when the second constructor was given null, because the first
            // constructor always fills the field.
            if (settingsController == null)
            {
                settingsController = PrimeSettingsController.CreateController(WebServiceCache.PrimeSettingsService,
                                                                              WebServiceCache.MailService,
                                                                              WebServiceCache.SharePointService,
                                                                              WebServiceCache.CompanyDivisionService,
                                                                              false,
                                                                              WebServiceCache.ArchiveSettingsService);
            }

            base.OnBackgroundWorkerDoWork(sender, e);
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The check box is filled here, once the worker has made sure a controller exists, and
            // focus then goes to the first password box.
            FillForm();

            base.OnBackgroundWorkerRunCompleted(sender, e);
            textBoxPassword.Focus();
        }

        protected override bool OnSave()
        {
            // string.Equals compares ordinally and case-sensitively, so "Abc" and "abc" count as a
            // mismatch and fall through to the message at the end.
            if (string.Equals(textBoxPassword.Text, textBoxPasswordConfirmation.Text))
            {
                // An empty result means every rule passed. Otherwise all broken-rule messages are
                // shown together and nothing is changed.
                string passwordText = GetPasswordValidation;
                if (!string.IsNullOrEmpty(passwordText))
                {
                    MessageBox.Show(this, passwordText, "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
              
                // Keeps the stored hash so that a refused save can put it back.
                string currentPassword = settingsController.PrimeSettings.Password;
                settingsController.PrimeSettings.Password = HashProvider.HashString(textBoxPassword.Text);
                settingsController.PrimeSettings.AutoLogin = checkBoxAutoLogOn.Checked;
                // Settings must be saved before the service cache is reset, because the save goes
                // through the services the reset discards. A refused save puts the stored hash
                // back, so the next try is checked against it.
                if (!settingsController.SaveSettings(CacheManager.Instance.UserInfo.Id))
                {
                    settingsController.PrimeSettings.Password = currentPassword;
                    return false;
                }

                // True when the stored hash is non-empty after a successful save.
                this.PasswordChanged = !string.IsNullOrEmpty(settingsController.PrimeSettings.Password);

                // The connection keeps the plain text that was entered, while the settings keep
                // only its hash.
                ConnectionSettings.Instance.Password = textBoxPassword.Text;

                WebServiceCache.Reset();

                return true;
            }

            MessageBox.Show(this, "Passwort und Wiederholung stimmen nicht überein!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// Window settings are saved before base.OnClosing, so they are written even if a Closing
        /// handler cancels the close.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            SaveWindowSettings();

            base.OnClosing(e);
        }

        /// <summary>
        /// Wired to the form and to each input control, because key events go to the control that
        /// has focus. Both keys set Handled so the control does not process the key further.
        /// </summary>
        private void FormChangeAdminPasswordKeyDown(object sender, KeyEventArgs e)
        {
            // Don't ask why but ENTER doesn't work with override OnKeyDown in combination with a GroupBox and OK Button
            // Escape works.
            if (e.KeyCode == Keys.Enter)
            {
                OnButtonOkClicked();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Escape)
            {
                OnButtonCancelClicked();
                e.Handled = true;
            }
        }

        void FillForm()
        {
            this.checkBoxAutoLogOn.Checked = settingsController.PrimeSettings.AutoLogin;
        }

        /// <summary>
        /// Collects one message per broken rule into a single string, and each rule is checked only
        /// when its setting is above zero. For example, with PwdLength 8 and PwdSpecialChars 2,
        /// "abc1" gets both messages: it is 4 characters long and has only one non-letter.
        /// </summary>
        string GetPasswordValidation
        {
            get
            {
                string passwordText = string.Empty;

                if (settingsController.PrimeSettings.PwdLength > 0)
                {
                    if (this.textBoxPassword.Text.Length < settingsController.PrimeSettings.PwdLength)
                    {
                        passwordText = "Die Mindestlänge für Passwörter beträgt " + settingsController.PrimeSettings.PwdLength + " Zeichen.\n";
                    }
                }

                if (settingsController.PrimeSettings.PwdSpecialChars > 0)
                {
                    // Any character that is not an ASCII letter counts, so digits, spaces,
                    // punctuation and umlauts each add one. "Passwort1!" counts 2.
                    char[] chart = this.textBoxPassword.Text.ToCharArray();
                    int iSpecialChars = 0;
                    for (int i = 0; i < chart.Length; i++)
                    {
                        if (!(((chart[i] >= 'A') && (chart[i] <= 'Z')) || ((chart[i] >= 'a') && (chart[i] <= 'z'))))
                        {
                            iSpecialChars += 1;
                        }
                    }

                    if (iSpecialChars < settingsController.PrimeSettings.PwdSpecialChars)
                    {
                        passwordText += "Passwörter müssen mindestens " + settingsController.PrimeSettings.PwdSpecialChars + " Sonderzeichen oder Zahlen enthalten.\n";
                    }
                }

                // The settings hold only the current password's hash, so with a history count set
                // the new password must differ from the current one.
                if (settingsController.PrimeSettings.PwdCount > 0 && HashProvider.HashString(this.textBoxPassword.Text) == settingsController.PrimeSettings.Password)
                {
                    passwordText += "Die zu letzt verwendeten Passwörter können nicht wieder verwendet werden.";
                }

                return passwordText;
            }            
        }

        #endregion        
      
        #region Dispose
        /// <summary>
        /// Disposes the designer container before the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.groupBoxPassword = new System.Windows.Forms.GroupBox();
            this.labelPasswordConfirm = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPasswordConfirmation = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxAutoLogOn = new System.Windows.Forms.CheckBox();
            this.panelMain.SuspendLayout();
            this.groupBoxPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(3, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(95, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(187, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.checkBoxAutoLogOn);
            this.panelMain.Controls.Add(this.groupBoxPassword);
            this.panelMain.Size = new System.Drawing.Size(277, 105);
            // 
            // groupBoxPassword
            // 
            this.groupBoxPassword.Controls.Add(this.labelPasswordConfirm);
            this.groupBoxPassword.Controls.Add(this.labelPassword);
            this.groupBoxPassword.Controls.Add(this.textBoxPasswordConfirmation);
            this.groupBoxPassword.Controls.Add(this.textBoxPassword);
            this.groupBoxPassword.Location = new System.Drawing.Point(10, 12);
            this.groupBoxPassword.Name = "groupBoxPassword";
            this.groupBoxPassword.Size = new System.Drawing.Size(251, 81);
            this.groupBoxPassword.TabIndex = 0;
            this.groupBoxPassword.TabStop = false;
            this.groupBoxPassword.Text = "Passwort";
            // 
            // labelPasswordConfirm
            // 
            this.labelPasswordConfirm.AutoSize = true;
            this.labelPasswordConfirm.Location = new System.Drawing.Point(15, 50);
            this.labelPasswordConfirm.Name = "labelPasswordConfirm";
            this.labelPasswordConfirm.Size = new System.Drawing.Size(110, 13);
            this.labelPasswordConfirm.TabIndex = 4;
            this.labelPasswordConfirm.Text = "Passwort wiederholen";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(15, 24);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(97, 13);
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "Passwort eingeben";
            // 
            // textBoxPasswordConfirmation
            // 
            this.textBoxPasswordConfirmation.Location = new System.Drawing.Point(131, 47);
            this.textBoxPasswordConfirmation.Name = "textBoxPasswordConfirmation";
            this.textBoxPasswordConfirmation.Size = new System.Drawing.Size(100, 20);
            this.textBoxPasswordConfirmation.TabIndex = 2;
            this.textBoxPasswordConfirmation.UseSystemPasswordChar = true;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(131, 21);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(100, 20);
            this.textBoxPassword.TabIndex = 1;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // checkBoxAutoLogOn
            // 
            this.checkBoxAutoLogOn.AutoSize = true;
            this.checkBoxAutoLogOn.Location = new System.Drawing.Point(55, 99);
            this.checkBoxAutoLogOn.Name = "checkBoxAutoLogOn";
            this.checkBoxAutoLogOn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxAutoLogOn.Size = new System.Drawing.Size(134, 17);
            this.checkBoxAutoLogOn.TabIndex = 3;
            this.checkBoxAutoLogOn.Text = "Automatisch Anmelden";
            this.checkBoxAutoLogOn.UseVisualStyleBackColor = true;
            // 
            // FormChangeAdminPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 158);
            this.Name = "FormChangeAdminPassword";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Kennwort ändern";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.groupBoxPassword.ResumeLayout(false);
            this.groupBoxPassword.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        System.ComponentModel.IContainer components;
        System.Windows.Forms.GroupBox groupBoxPassword;
        System.Windows.Forms.CheckBox checkBoxAutoLogOn;
        System.Windows.Forms.Label labelPasswordConfirm;
        System.Windows.Forms.Label labelPassword;
        System.Windows.Forms.TextBox textBoxPasswordConfirmation;
        System.Windows.Forms.TextBox textBoxPassword;
    }
}
