/*
 * Shows a list of invalid positions loaded by an EuroFibuSyncController and lets the user edit and
 * save them. Loading runs on the background worker started in OnLoad. Only after that work
 * completes are the controller's Changed and Refresh events and the check box handler attached,
 * and the list bound to InvalidPositions. Dialog button state follows the controller's HasChanges
 * and IsValid. Switching the ignored-positions filter first asks whether to save pending edits,
 * since reloading drops them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Controller;
using Prime.Client.Properties;

namespace Prime.Client.Forms
{
    public partial class FormEuroFibuSync : BaseDialog
    {
        readonly EuroFibuSyncController controller;

		public FormEuroFibuSync()
        {

			InitializeComponent();

			AskForSaveOnClose = true;

			controller = new EuroFibuSyncController();
        }

		/// <summary>
		/// Both checks delegate to the controller; this form keeps no edit state of its own.
		/// </summary>
		protected override bool HasChanges => controller.HasChanges;
        
        protected override bool IsValid => controller.IsValid();

        /// <summary>
        /// Funktion wird aufgerufen, wenn der Background worker die Aufgabe übernimmt
        /// In erster Linie, fürs Laden der Daten 
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {

            // Runs on the worker thread: the controller loads its data first, then the list
            // control prepares itself.
            controller.Initialize();
            invalidPositionList.Initialize();

        }

        /// <summary>
        /// Funktion wird aufgerufen, wenn der BackgroundWorker fertig ist.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.OnBackgroundWorkerRunCompleted(sender, e);
            // InitForm must follow the load so the list is bound to the populated InvalidPositions
            // and the handlers start after data exists.
            InitForm();
            UpdateDialogButtons();
            invalidPositionList.Focus();
        }

        /// <summary>
        /// Funktion wird aufgerufen, wenn das Formaular zuerst geladen wird 
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunBackgroundWorker();


        }

        /// <summary>
        /// Funktion wird aufgerufen wenn der Speichern Button gedrückt wird. Die Funktion gibt einen bool-Wert wieder, um festzulegen, ob gespeicher wurde, Oder nicht 
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                panelMain.Enabled = false;

                controller.Save();

                SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
                // Pumps pending messages so the new status text is painted before the refresh
                // blocks the UI thread.
                Application.DoEvents();

                // Reloads the invalid positions after a successful save; an exception from Save or
                // from this reload lands in the catch, is reported, and makes the method return
                // false.
                controller.RefreshInvalidPositions();
                return true;
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
                return false;
            }
            finally
            {
                // Runs on both success and failure, so the panel and cursor are restored either
                // way.
                Cursor = Cursors.Default;
                panelMain.Enabled = true;
                SetStatusMessage(Properties.Resources.StatusMessageReady);
            }
        }



        void CheckBoxShowIgnoredCheckedChanged(object sender, EventArgs e)
        {
            // The Enabled flag doubles as a re-entry marker: the Cancel branch below disables the
            // box and flips Checked back, which raises this event again; that second call only
            // re-enables the box and returns, so no reload happens.
            if (!checkBoxShowIgnored.Enabled)
            {
                checkBoxShowIgnored.Enabled = true;
                return;
            }

            var save = false;
            // Yes saves before reloading, No reloads and drops the pending edits, and Cancel
            // restores the previous check state.
            if (controller.HasChanges)
            {
                var result = MessageBox.Show(this, "Sie haben Änderungen an den fehlerhaften Positionen vorgenommen. Wenn Sie diese nicht speichern, gehen sie beim Aktualisieren verloren !\r\nMöchten Sie jetzt speichern ?", @"Änderungen speichern ?",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                switch (result)
                {
                    case DialogResult.Yes:
                        save = true;
                        break;
                    case DialogResult.Cancel:
                        checkBoxShowIgnored.Enabled = false;
                        checkBoxShowIgnored.Checked = !checkBoxShowIgnored.Checked;
                        return;
                }
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                panelMain.Enabled = false;
                if (save)
                    controller.Save();

                SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
                // Reloads with or without ignored entries; there is no catch here, so a failing
                // Save or reload propagates after the finally block resets the UI.
                controller.ShowIgnoredPositions(checkBoxShowIgnored.Checked);
            }
            finally
            {
                Cursor = Cursors.Default;
                panelMain.Enabled = true;
                SetStatusMessage(Properties.Resources.StatusMessageReady);
            }
        }

        /// <summary>
        /// Funktion wird aufgerufen, wenn es eine Änderung im Controller gibt  
        /// </summary>
        void ControllerChanged(object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        /// <summary>
        /// Funktion wird aufgerufen, wenn der Controller etwas ausgetauscht hat 
        /// </summary>

        void ControllerRefresh(object sender, EventArgs e)
        {
            // Rebinds the list to the collection the controller currently exposes, then
            // re-evaluates the buttons against the new state.
            invalidPositionList.SetDataSource(controller.InvalidPositions);
            UpdateDialogButtons();
        }

        void InitForm()
        {
            // Attached here, after the background load, so the check box handler cannot fire
            // during initialization and events raised by Initialize on the worker thread do not
            // reach these UI handlers.
            controller.Changed += ControllerChanged;
            controller.Refresh += ControllerRefresh;
            checkBoxShowIgnored.CheckedChanged += CheckBoxShowIgnoredCheckedChanged;
            invalidPositionList.SetDataSource(controller.InvalidPositions);
        }


    }
}
