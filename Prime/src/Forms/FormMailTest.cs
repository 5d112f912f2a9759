/*
 * Dialog for sending a test e-mail to an address typed into a combo box, through a
 * MailTestController built from the given PrimeSettings. OK sends the mail synchronously and
 * reports either success or the captured exception in a message box. It then starts the base
 * background worker and keeps the form disabled until that worker completes. Every override
 * catches exceptions, reports them through Globals.HandleException and closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Controller;
using Prime.Client.Properties;
using Prime.Entities;

namespace Prime.Client.Forms
{
    public partial class FormMailTest : BaseDialog
    {
        readonly MailTestController controller;
        string mailTo;

        public FormMailTest(PrimeSettings settings)
        {
            InitializeComponent();

            controller = new MailTestController(settings);
            // KeyPreview lets the form see keys before the focused control, so Escape and Return
            // act as Cancel and OK anywhere in the dialog.
            KeyPreview = true;
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    OnButtonCancelClicked();

                // The two key checks are independent, and the key is still passed to the base
                // handler afterwards.
                if (e.KeyCode == Keys.Return)
                    OnButtonOkClicked();

                base.OnKeyDown(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                SaveWindowSettings();
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        protected override void OnButtonOkClicked()
        {
            try
            {
                mailTo = comboBoxMailTo.Text;
                // An empty recipient skips sending but still runs the worker below.
                if (!string.IsNullOrEmpty(mailTo))
                {
                    var result = false;
                    // Exceptions from SendMail are captured rather than thrown so their text
                    // appears in the error box; a false result with no exception shows the message
                    // without details.
                    Exception ex = null;
                    try
                    {
                        result = controller.SendMail(mailTo);
                    }
                    catch (Exception e)
                    {
                        ex = e;
                    }
                    
                    if (result)
                        MessageBox.Show(this, "Test E-Mail wurde erfolgreich versendet!", "Erfolg!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        var statusMessage = "Test EMail wurde NICHT erfolgreich versendet!" + Environment.NewLine + 
                                            "Die Fehlermeldung latutete:" + Environment.NewLine + (ex == null ? string.Empty : ex.ToString());
                        
                        MessageBox.Show(this, statusMessage, "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // The form stays disabled with a wait cursor until OnBackgroundWorkerRunCompleted
                // re-enables it and resets the status text.
                Enabled = false;
                Cursor = Cursors.WaitCursor;

                SetStatusMessage("Sende Mail");
                RunBackgroundWorker();

            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
            
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                base.OnBackgroundWorkerRunCompleted(sender, e);
                Enabled = true;
                Cursor = Cursors.Default;
                SetStatusMessage(Properties.Resources.StatusMessageReady);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                SaveWindowSettings();
                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }
    }
}
