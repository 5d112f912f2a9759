/*
 * Lets the user review Navision import positions that the controller flags as invalid, edit and
 * save them, see the latest import status and start a manual import. The constructor builds the
 * controls and the controller. OnLoad starts the background worker: its DoWork initializes the
 * controller and the list off the UI thread, and its completion handler wires events, binds the
 * list and fills the status. From then on the form works with the controller through its Changed
 * and Refresh events and through direct calls from the buttons, the checkbox, OnSave and
 * OnClosing. Unsaved edits live in the controller, so closing the form or toggling ignored
 * positions asks before discarding them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Prime.Client.Controller;
using Prime.Client.Controls;
using Prime.Client.Resources.ResourceHelper;
using Prime.Common;
using Prime.DataObjects;
using Prime.Client.Properties;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Zeigt den Status der Navision-Synchronisation an und ermöglicht es, Datensätze zu korrigieren
    /// und Importvorgänge einzuleiten
    /// </summary>
    public class FormNavisionSync : BaseDialog
    {
        /// <summary>
        /// Single controller shared by every handler; it holds the loaded positions, the latest
        /// status and the unsaved-edit flag, and is readonly so the event subscriptions made in
        /// InitForm stay attached to the same instance.
        /// </summary>
        private readonly NavisionSyncController controller;
        private IContainer components;
        private GroupBox groupBoxInvalidRecords;
        private GroupBox groupBoxStatus;
        private Button buttonStartManual;
        private Label labelStatusCaption;
        private Label labelStatusValue;
        private InvalidNavisionPositionListControl invalidNavisionPositionList;
        private Button buttonRefreshStatus;
        private CheckBox checkBoxShowIgnored;

        #region Constructor

        /// <summary>
        /// Erzeugt eine neue Instanz dieser Form
        /// </summary>
        public FormNavisionSync()
        {
            InitializeComponent();

            // Set after InitializeComponent because the button does not exist before that call
            // runs.
            buttonRefreshStatus.Image = ResourceHelper.GetImage("Refresh16");

            // Only constructed here; its data is loaded later by Initialize in
            // OnBackgroundWorkerDoWork, so code that reads it runs from the completion handler
            // onward.
            controller = new NavisionSyncController();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Not cached: each read asks the controller, so the value follows edits as soon as the
        /// controller records them.
        /// </summary>
        protected override bool HasChanges
        {
            get { return controller.HasChanges; }
        }

        /// <summary>
        /// Calls controller.IsValid() on every read, so validation runs again each time the
        /// property is asked.
        /// </summary>
        protected override bool IsValid
        {
            get { return controller.IsValid(); }
        }

        #endregion

        /// <summary>
        /// Runs on the background worker thread; form controls are filled only in the completion
        /// handler.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            controller.Initialize();

            // The list is prepared on the worker thread as well; it receives its data only in
            // InitForm, on the UI thread.
            invalidNavisionPositionList.Initialize();
        }

        /// <summary>
        /// InitForm subscribes event handlers, so it must run only once; this handler follows the
        /// single RunBackgroundWorker call in OnLoad.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Base handling runs first, before the form is wired and filled.
            base.OnBackgroundWorkerRunCompleted(sender, e);

            // Order matters: InitForm subscribes the handlers and binds the list, FillForm then
            // sets the status label and the Start button, and UpdateDialogButtons runs last so it
            // sees the loaded state.
            InitForm();
            FillForm();
            UpdateDialogButtons();

            invalidNavisionPositionList.Focus();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Checked before base.OnClosing, so a cancelled close never reaches the base handling.
            if (controller.HasChanges)
            {
                // Defaults to Cancel, so pressing Enter keeps the form open with its edits.
                var result = MessageBox.Show(this,
                                             "Sie haben Änderungen an den fehlerhaften Positionen vorgenommen. Wenn Sie das Formular jetzt schließen gehen alle Änderungen verloren !\r\nSind Sie sicher, dass Sie alle Änderungen verwerfen möchten ?",
                                             "Änderungen verwerfen ?", MessageBoxButtons.OKCancel,
                                             MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // Any answer other than OK, including closing the message box, keeps the form
                // open.
                if (result != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached only when there are no edits or the user confirmed discarding them.
            base.OnClosing(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Started once per load; every control update waits for
            // OnBackgroundWorkerRunCompleted.
            RunBackgroundWorker();
        }

        protected override bool OnSave()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Disabling the panel also keeps the list from taking input during the DoEvents
                // call below.
                panelMain.Enabled = false;

                // If Save throws, the reload below is skipped and OnSave returns false through the
                // catch.
                controller.Save();

                SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
                // Lets the status text paint before the blocking reload.
                Application.DoEvents();

                // Reloads the invalid positions after the save, with the loading status text
                // already painted.
                controller.RefreshInvalidPositions();

                return true;
            }
            catch (Exception ex)
            {
                // Errors are reported here and turned into a failed save; the finally block
                // restores cursor, panel and status in every case.
                Globals.HandleException(ex, "", false);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
                panelMain.Enabled = true;
                SetStatusMessage(Properties.Resources.StatusMessageReady);
            }
        }

        #region Refresh-Button

        private void ButtonRefreshStatusClick(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Disabled while the request runs so repeated clicks cannot start another refresh.
                buttonRefreshStatus.Enabled = false;

                // There is no catch here: if this throws, the finally block still restores the
                // cursor and the button before the exception leaves the handler.
                controller.RefreshLatestState();

                FillForm();
            }
            finally
            {
                Cursor = Cursors.Default;
                buttonRefreshStatus.Enabled = true;
            }
        }

        #endregion

        #region StartManual

        private void ButtonStartManualClick(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this,
                                                  "Sind Sie sicher, dass Sie manuell einen Import starten wollen ?",
                                                  "Manuellen Import starten ?", MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // This button is not re-enabled in the finally block; FillForm decides its
                    // state from the latest status.
                    buttonStartManual.Enabled = false;
                    buttonRefreshStatus.Enabled = false;

                    // FillForm re-reads LatestStatus afterwards; for example, if the status is not
                    // Success once this call returns, the Start button stays disabled.
                    controller.StartManualImport();
                    FillForm();
                }
                finally
                {
                    Cursor = Cursors.Default;
                    buttonRefreshStatus.Enabled = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// When the user cancels, the checkbox is disabled and its Checked value reverted below.
        /// That re-fires this handler, and the disabled state marks the re-entry: the checkbox is
        /// enabled again and no reload happens.
        /// </summary>
        private void CheckBoxShowIgnoredCheckedChanged(object sender, EventArgs e)
        {
            // Evt. SUppress
            if (!checkBoxShowIgnored.Enabled)
            {
                checkBoxShowIgnored.Enabled = true;
                return;
            }

            // Set only by a Yes answer, so the save runs inside the try below together with the
            // reload.
            bool savePositions = false;

            if (controller.HasChanges)
            {
                var result = MessageBox.Show(this,
                                             "Sie haben Änderungen an den fehlerhaften Positionen vorgenommen. Wenn Sie diese nicht speichern, gehen sie beim Aktualisieren verloren !\r\nMöchten Sie jetzt speichern ?",
                                             "Änderungen speichern ?", MessageBoxButtons.YesNoCancel,
                                             MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // Yes saves and then reloads; No reloads and drops the edits; Cancel reverts the
                // checkbox and keeps the edits.
                if (result == DialogResult.Yes)
                {
                    savePositions = true;
                }
                else if (result == DialogResult.Cancel)
                {
                    checkBoxShowIgnored.Enabled = false;
                    checkBoxShowIgnored.Checked = !checkBoxShowIgnored.Checked;
                    return;
                }
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                panelMain.Enabled = false;

                // Anzeige von ignorierten Neu laden
                if (savePositions)
                {
                    // Saving before ShowIgnoredPositions keeps the edits from being dropped by the
                    // reload; with no catch, a failing save stops the reload and the exception
                    // leaves after the finally block.
                    controller.Save();
                }

                SetStatusMessage(Properties.Resources.StatusMessageLoadingData);

                // Reloads the positions with or without ignored ones, matching the new checkbox
                // state.
                controller.ShowIgnoredPositions(checkBoxShowIgnored.Checked);
            }
            finally
            {
                Cursor = Cursors.Default;
                panelMain.Enabled = true;
                SetStatusMessage(Properties.Resources.StatusMessageReady);
            }
        }

        #region Controller-Event-Listeners

        /// <summary>
        /// Changed only refreshes the dialog buttons; the list is rebound only by the Refresh
        /// event.
        /// </summary>
        private void ControllerChanged(object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        /// <summary>
        /// Rebinds the list whenever the controller raises Refresh, so the list always shows the
        /// controller's current InvalidPositions.
        /// </summary>
        private void ControllerRefresh(object sender, EventArgs e)
        {
            invalidNavisionPositionList.SetDataSource(controller.InvalidPositions);

            UpdateDialogButtons();
        }

        #endregion

        /// <summary>
        /// A manual import can start only when no status is known yet or the last import has
        /// finished; any other state blocks a second start.
        /// </summary>
        private void FillForm()
        {
            // Import-Status
            buttonStartManual.Enabled = !controller.LatestStatus.HasValue ||
                                        controller.LatestStatus.Value == NavisionSyncStatus.Success;

            // Shows the controller's text for the status; FillForm runs after load, after a status
            // refresh and after a manual import.
            labelStatusValue.Text = controller.LatestStatusString;
        }

        private void InitForm()
        {
            // Subscribed here rather than in the constructor, so no handler runs before the
            // background initialization has completed.
            controller.Changed += ControllerChanged;
            controller.Refresh += ControllerRefresh;

            // ImportStatus
            buttonStartManual.Click += ButtonStartManualClick;
            buttonRefreshStatus.Click += ButtonRefreshStatusClick;

            // Tainted-Liste
            checkBoxShowIgnored.CheckedChanged += CheckBoxShowIgnoredCheckedChanged;
            // Initial binding; later rebinds come from ControllerRefresh when the controller
            // raises Refresh.
            invalidNavisionPositionList.SetDataSource(controller.InvalidPositions);
        }

        #region Designer Code

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds and lays out the controls inside layout suspension; buttonOK, buttonApply,
        /// buttonCancel and panelMain are inherited and are only moved, resized or filled here.
        /// Anchors keep the status group stretching sideways, the list group growing in both
        /// directions and the checkbox pinned to the bottom left as the sizable form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNavisionSync));
            groupBoxStatus = new System.Windows.Forms.GroupBox();
            buttonStartManual = new System.Windows.Forms.Button();
            buttonRefreshStatus = new System.Windows.Forms.Button();
            labelStatusValue = new System.Windows.Forms.Label();
            labelStatusCaption = new System.Windows.Forms.Label();
            groupBoxInvalidRecords = new System.Windows.Forms.GroupBox();
            checkBoxShowIgnored = new System.Windows.Forms.CheckBox();
            invalidNavisionPositionList = new InvalidNavisionPositionListControl();
            panelMain.SuspendLayout();
            groupBoxStatus.SuspendLayout();
            groupBoxInvalidRecords.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(510, 4);
            // 
            // buttonApply
            // 
            buttonApply.Location = new System.Drawing.Point(602, 4);
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(694, 4);
            // 
            // panelMain
            // 
            panelMain.Controls.Add(groupBoxInvalidRecords);
            panelMain.Controls.Add(groupBoxStatus);
            panelMain.Size = new System.Drawing.Size(784, 375);
            // 
            // groupBoxStatus
            // 
            groupBoxStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBoxStatus.Controls.Add(buttonStartManual);
            groupBoxStatus.Controls.Add(buttonRefreshStatus);
            groupBoxStatus.Controls.Add(labelStatusValue);
            groupBoxStatus.Controls.Add(labelStatusCaption);
            groupBoxStatus.Location = new System.Drawing.Point(3, 3);
            groupBoxStatus.Name = "groupBoxStatus";
            groupBoxStatus.Size = new System.Drawing.Size(777, 45);
            groupBoxStatus.TabIndex = 0;
            groupBoxStatus.TabStop = false;
            groupBoxStatus.Text = "Importvorgänge";
            // 
            // buttonStartManual
            // 
            buttonStartManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonStartManual.Location = new System.Drawing.Point(618, 14);
            buttonStartManual.Name = "buttonStartManual";
            buttonStartManual.Size = new System.Drawing.Size(153, 24);
            buttonStartManual.TabIndex = 1;
            buttonStartManual.Text = "Import manuell starten";
            buttonStartManual.UseVisualStyleBackColor = true;
            // 
            // buttonRefreshStatus
            // 
            buttonRefreshStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonRefreshStatus.Location = new System.Drawing.Point(589, 14);
            buttonRefreshStatus.Name = "buttonRefreshStatus";
            buttonRefreshStatus.Size = new System.Drawing.Size(24, 24);
            buttonRefreshStatus.TabIndex = 3;
            buttonRefreshStatus.UseVisualStyleBackColor = true;
            // 
            // labelStatusValue
            // 
            labelStatusValue.AutoSize = true;
            labelStatusValue.Location = new System.Drawing.Point(138, 19);
            labelStatusValue.Name = "labelStatusValue";
            labelStatusValue.Size = new System.Drawing.Size(64, 13);
            labelStatusValue.TabIndex = 2;
            labelStatusValue.Text = "[unbekannt]";
            // 
            // labelStatusCaption
            // 
            labelStatusCaption.AutoSize = true;
            labelStatusCaption.Location = new System.Drawing.Point(6, 19);
            labelStatusCaption.Name = "labelStatusCaption";
            labelStatusCaption.Size = new System.Drawing.Size(126, 13);
            labelStatusCaption.TabIndex = 0;
            labelStatusCaption.Text = "Letzter bekannter Status:";
            // 
            // groupBoxInvalidRecords
            // 
            groupBoxInvalidRecords.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBoxInvalidRecords.Controls.Add(checkBoxShowIgnored);
            groupBoxInvalidRecords.Controls.Add(invalidNavisionPositionList);
            groupBoxInvalidRecords.Location = new System.Drawing.Point(3, 54);
            groupBoxInvalidRecords.Name = "groupBoxInvalidRecords";
            groupBoxInvalidRecords.Size = new System.Drawing.Size(777, 315);
            groupBoxInvalidRecords.TabIndex = 1;
            groupBoxInvalidRecords.TabStop = false;
            groupBoxInvalidRecords.Text = "Fehlerhafte Daten";
            // 
            // checkBoxShowIgnored
            // 
            checkBoxShowIgnored.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            checkBoxShowIgnored.AutoSize = true;
            checkBoxShowIgnored.Location = new System.Drawing.Point(9, 292);
            checkBoxShowIgnored.Name = "checkBoxShowIgnored";
            checkBoxShowIgnored.Size = new System.Drawing.Size(168, 17);
            checkBoxShowIgnored.TabIndex = 1;
            checkBoxShowIgnored.Text = "Ignorierte Positionen anzeigen";
            checkBoxShowIgnored.UseVisualStyleBackColor = true;
            // 
            // invalidNavisionPositionList
            // 
            invalidNavisionPositionList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            invalidNavisionPositionList.Location = new System.Drawing.Point(9, 19);
            invalidNavisionPositionList.Name = "invalidNavisionPositionList";
            invalidNavisionPositionList.Size = new System.Drawing.Size(760, 267);
            invalidNavisionPositionList.TabIndex = 0;
            // 
            // FormNavisionSync
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(784, 428);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            MaximizeBox = true;
            Name = "FormNavisionSync";
            ShowButtonApply = true;
            ShowButtonCancel = true;
            ShowButtonOk = true;
            ShowStatusStrip = true;
            ShowStatusStripSizingGrip = true;
            Text = "Navision Importe";
            panelMain.ResumeLayout(false);
            groupBoxStatus.ResumeLayout(false);
            groupBoxStatus.PerformLayout();
            groupBoxInvalidRecords.ResumeLayout(false);
            groupBoxInvalidRecords.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
