/*
 * Shows the recent Primavera change sets in a dialog, lets the user start a full or single-project
 * synchronisation, keeps the status display current by polling the service, and deletes selected
 * change sets. On load, the base dialog's worker hooks (OnBackgroundWorkerDoWork and its
 * completion) fetch up to 2000 change sets and the project mappings off the UI thread, then fill
 * the list control. A second worker, backgroundPooling, asks the service for the newest change set
 * every two seconds. Its completion handler merges that result into LatestChangeSetsList on the UI
 * thread and starts the next poll while the status stays at 100 or above. LatestChangeSetsList is
 * shared state: the initial load, each poll, a manual sync and a delete all replace it or merge
 * into it.
 */
using Prime.CacheInterfaces;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Common.PrimaVera;
using Prime.DataObjects;
using Prime.ServiceContracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
    public class FormPrimaveraSync : BaseDialog
    {
        /// <summary>
        /// Set once in the constructor from WebServiceCache.SyncSyncService, the same property the
        /// static SyncAll and SyncProject read directly.
        /// </summary>
        private IPrimaveraSyncService primaveraSyncService;
        /// <summary>
        /// Polling worker, separate from the base dialog's worker; each run performs exactly one
        /// poll and is restarted from its completion handler.
        /// </summary>
        private BackgroundWorker backgroundPooling;

        /// <summary>
        /// Index 0 is treated as the newest entry: LatestChangeSet reads it and
        /// MergeLatestChangeSet inserts unknown change sets there. It stays null until the first
        /// load completes.
        /// </summary>
        List<PrimaveraChangeSetData> LatestChangeSetsList { get; set; }
        List<PrimaveraProjectMappingData> ProjectMappings { get; set; }

        /// <summary>Constructor</summary>
        public FormPrimaveraSync() : base()
        {
            InitializeComponent();

            this.primaveraSyncService = WebServiceCache.SyncSyncService;

            backgroundPooling = new BackgroundWorker();
            backgroundPooling.DoWork += OnBackgroundPoolingDoWork;
            backgroundPooling.RunWorkerCompleted += BackgroundPoolingRunWorkerCompleted;

            // The menu holds only the delete item, so any click on it runs the delete flow.
            this.contextMenuStrip.ItemClicked += ContextMenuStripItemClicked;
        }


        #region Event-Handlers

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                // The load work runs through the base dialog's worker; exceptions thrown while
                // starting it go to the global handler.
                RunBackgroundWorker();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }


        /// <summary>
        /// Runs on a worker thread, so it only stores results; the controls are filled in
        /// OnBackgroundWorkerRunCompleted.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            base.OnBackgroundWorkerDoWork(sender, e);

            // The cast requires the service to return a List instance, because the list is later
            // mutated in place by MergeLatestChangeSet.
            this.LatestChangeSetsList = (List<PrimaveraChangeSetData>)this.primaveraSyncService.GetLatestChangeSets(2000);
            this.ProjectMappings = (List<PrimaveraProjectMappingData>)this.primaveraSyncService.GetProjectMappings();

            ((ICacheBase<int, ProjectData>)Prime.Client.Caching.CacheManager.Instance.ProjectCache).Refresh();
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.OnBackgroundWorkerRunCompleted(sender, e);
            try
            {
                // Mappings are handed to the control before the change set list, in the same order
                // the delete handler uses.
                this.changeSetListControl1.SetProjectMappings(this.ProjectMappings);
                this.changeSetListControl1.SetChangeSetList(this.LatestChangeSetsList);
                DisplayLatestChangeSetStatus();
                // Passing false means polling starts only if the newest change set already has a
                // status of 100 or above.
                StartBackgroundPolling(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns null for an empty list rather than throwing.
        /// </summary>
        PrimaveraChangeSetData LatestChangeSet
        {
            get
            {
                if (LatestChangeSetsList.Count > 0)
                    return LatestChangeSetsList[0];
                return null;
            }
        }

        void RefreshLatestChangeSet()
        {
            MergeLatestChangeSet(this.primaveraSyncService.GetLatestChangeSet(true));
        }

        /// <summary>
        /// A null result is ignored. Every entry with the same Guid is replaced, because the loop
        /// does not stop at the first match; otherwise the change set is inserted at the front.
        /// Example: with [A, B], an updated B gives [A, B'], while a new C gives [C, A, B].
        /// </summary>
        private void MergeLatestChangeSet(PrimaveraChangeSetData latestChangeSet)
        {
            if (latestChangeSet != null)
            {
                if (LatestChangeSetsList.Count == 0)
                    LatestChangeSetsList.Add(latestChangeSet);
                else
                {
                    bool found = false;
                    for (int c = 0; c < LatestChangeSetsList.Count; ++c)
                    {
                        if (LatestChangeSetsList[c].Guid == latestChangeSet.Guid)
                        {
                            LatestChangeSetsList[c] = (latestChangeSet);
                            found = true;
                        }
                    }
                    if(!found) LatestChangeSetsList.Insert(0, latestChangeSet);
                }
            }
        }

        void DisplayLatestChangeSetStatus()
        {
            // Poll completions can arrive while the form is being torn down; touching the label
            // then is skipped.
            if (this.Disposing)
                return;

            // With no change sets at all, the label shows the None action name instead of a status
            // description.
            if (LatestChangeSet == null)
                this.labelCurrentProcess.Text = SyncronizationAction.None.ToString();
            else
            {
                this.labelCurrentProcess.Text = TextHelper.GetSyncronizationStatusDescription(LatestChangeSet.Status);
                this.changeSetListControl1.UpdateChangeSet(LatestChangeSet);
            }
        }

        /// <summary>Startet die Synchronisation.</summary>
        static SynchronisationResult SyncAll()
        {
            // Only FaultException is turned into an Error result with a fresh Guid. Any other
            // exception propagates to the catch in OnLabelSyncClicked.
            try
            {
                return WebServiceCache.SyncSyncService.UpdateAll(Prime.Client.Caching.CacheManager.Instance.UserInfo.Id, true);
            }
            catch (FaultException fex)
            {
                return new SynchronisationResult(Guid.NewGuid(), SynchronisationError.Error, StaticStrings.ExceptionEvalutaion(fex, true));
            }
        }

        static SynchronisationResult SyncProject(string projectCode)
        {
            try
            {
                // Same fault handling as SyncAll, but limited to the project code chosen in the
                // options dialog.
                return WebServiceCache.SyncSyncService.UpdateProject(projectCode, Prime.Client.Caching.CacheManager.Instance.UserInfo.Id, true);
            }
            catch (FaultException fex)
            {
                return new SynchronisationResult(Guid.NewGuid(), SynchronisationError.Error, StaticStrings.ExceptionEvalutaion(fex, true));
            }
        }

        /// <summary>
        /// Returns true, after warning the user, when the newest change set exists and its status
        /// is neither Finished nor Error. A null change set means nothing is running.
        /// </summary>
        bool CheckCurrentChangeSet()
        {
            var latestChangeSet = this.primaveraSyncService.GetLatestChangeSet(true);
            if (latestChangeSet != null && latestChangeSet.Status != (int)SyncronizationAction.Finished && latestChangeSet.Status != (int)SyncronizationAction.Error)
            {
                ShowMessageBoxSyncInProgess();
                return true;
            }
            return false;
        }

        void ShowMessageBoxSyncInProgess()
        {
            MessageBox.Show(this, "Es ist bereits ein synchronisations Vorgang in arbeit.", "Synchronisation nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void ShowMessageBoxSyncError(SynchronisationResult result)
        {
            MessageBox.Show(this, string.Format("Bei der synchronisation ist ein unerwarteter Fehler ({0}) aufgetreten.", result.ErrorMessage), "Synchronisation nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void ShowMessageProjectNotFound()
        {
            MessageBox.Show(this, string.Format("Das angegebene Projekt konnte nicht gefunden werden."), "Projekt nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void OnLabelSyncClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Checked before the options dialog so the user is not asked for options when a
                // sync is already running.
                if (CheckCurrentChangeSet())
                    return;

                var lastSyncChangeSet = this.primaveraSyncService.GetLatestChangeSet(false);
                var syncOptions = App.MyMainWindow.ShowFormPrimaVeraSyncOptions(lastSyncChangeSet);

                // neu prüfen es könnte ein Sync gestartet worden sein.
                if (CheckCurrentChangeSet())
                    return;

                // Item1 gates the whole sync; Item2 picks the kind and Item3 carries the project
                // code for a project sync.
                if (syncOptions.Item1)
                {
                    try
                    {
                        this.UseWaitCursor = true;
                        SynchronisationResult result;
                        switch (syncOptions.Item2)
                        {
                            case FormPrimaVeraSyncOptions.SyncOptionType.Complete:
                                result = SyncAll();
                                break;
                            case FormPrimaVeraSyncOptions.SyncOptionType.Projekt:
                                result = SyncProject(syncOptions.Item3);
                                break;
                            default:
                                // This exception reaches the outer catch, and the finally block
                                // still resets the wait cursor.
                                throw new ArgumentException(string.Format("Invalid sync option {0}", syncOptions.Item2));
                        }

                        // A successful result shows no message; the refreshed status label reports
                        // it instead.
                        if (result.SyncResult == SynchronisationError.InProgress)
                            ShowMessageBoxSyncInProgess();
                        else if (result.SyncResult == SynchronisationError.Error)
                            ShowMessageBoxSyncError(result);
                        else if (result.SyncResult == SynchronisationError.ProjectNotFound)
                            ShowMessageProjectNotFound();

                        // The newest change set is fetched synchronously so the label reflects the
                        // just-started sync. Polling is then forced regardless of its status.
                        RefreshLatestChangeSet();
                        DisplayLatestChangeSetStatus();
                        StartBackgroundPolling(true);
                    }
                    finally
                    {
                        this.UseWaitCursor = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>Starts the background worker that updates the controls.</summary>
        void StartBackgroundPolling(bool forceStart)
        {
            // Forced starts skip the status check; non-forced calls poll again only while the
            // newest status is at least 100, and stop on an empty list or a lower status.
            if (forceStart)
            {
                backgroundPooling.RunWorkerAsync();
                return;
            }

            if ((LatestChangeSet != null && LatestChangeSet.Status >= 100))
                backgroundPooling.RunWorkerAsync();
        }

        /// <summary>Executed when the background worker does its job.</summary>
        public void OnBackgroundPoolingDoWork(object sender, DoWorkEventArgs e)
        {
            // Waiting two seconds at the start of each run spaces consecutive polls at least two
            // seconds apart.
            Thread.Sleep(2000);
            // Only the service call runs here; the result is merged into LatestChangeSetsList on
            // the UI thread in the completion handler.
            e.Result = this.primaveraSyncService.GetLatestChangeSet(true);
        }

        /// <summary>Executed when the background worker has finished.</summary>
        public void BackgroundPoolingRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed poll is reported and not rescheduled, so polling stops until a new sync
            // forces it again.
            if (e.Error != null)
            {
                Globals.HandleException(e.Error);
                return;
            }

            try
            {
                // A null result leaves the list unchanged, but the label is still refreshed and
                // the status check decides whether to poll again.
                MergeLatestChangeSet((PrimaveraChangeSetData)e.Result);
                DisplayLatestChangeSetStatus();
                StartBackgroundPolling(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>Wird aufgerufen wenn Die Veränderung gelöscht werden soll</summary>
        void ContextMenuStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The selected data items feed the deletability check. The deletion loop below
                // iterates SelectedItems instead.
                var list = this.changeSetListControl1.SelectedDataItems;

                // Bestätigung beim Löschen 
                var result = App.MyMainWindow.ShowChangeInformationWindow(() =>
                {
                    return WebServiceCache.PrimaveraChangeSetService.CanDeleteList(list);
                }, () => { return true; }, () => { return; }, "DeletePrimaVeraChangeSet16");

                if (result)
                {
                    MakeWaiting();
                    int count = 1;
                    // Deletes one service call per item. DoEvents lets the progress message, e.g.
                    // "Lösche 2 / 5", repaint between calls.
                    foreach (var item in this.changeSetListControl1.SelectedItems)
                    {
                        SetStatusMessage("Lösche " + count.ToString() + " / " + this.changeSetListControl1.SelectedItems.Count.ToString());
                        System.Windows.Forms.Application.DoEvents();
                        WebServiceCache.PrimaveraChangeSetService.Delete(item);
                        count++;
                    }



                    // After deleting, the list and mappings are reloaded from the service instead
                    // of removing the entries locally.
                    this.LatestChangeSetsList = (List<PrimaveraChangeSetData>)this.primaveraSyncService.GetLatestChangeSets(2000);
                    this.ProjectMappings = (List<PrimaveraProjectMappingData>)this.primaveraSyncService.GetProjectMappings();
                    this.changeSetListControl1.SetProjectMappings(this.ProjectMappings);
                    this.changeSetListControl1.SetChangeSetList(this.LatestChangeSetsList);
                    DisplayLatestChangeSetStatus();
                    MakeReady();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region IDisposable
        /// <summary>Method to clean all allocated resources.</summary>
        /// <param name="disposing">true = dispose all, false = dispose unmanaged</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu strip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        System.ComponentModel.IContainer components;
        private Prime.Client.Controls.ChangeSetListControl changeSetListControl1;
        private System.Windows.Forms.LinkLabel linkLabelSyncAll;
        private System.Windows.Forms.Label labelCurrentProcessCaption;
        private System.Windows.Forms.Label labelCurrentProcess;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem delete;

        /// <summary>
        /// Designer layout: the link label starts a sync through OnLabelSyncClicked, and the
        /// context menu is attached to the change set list.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormPrimaveraSync));
            this.linkLabelSyncAll = new System.Windows.Forms.LinkLabel();
            this.labelCurrentProcessCaption = new System.Windows.Forms.Label();
            this.labelCurrentProcess = new System.Windows.Forms.Label();
            this.changeSetListControl1 = new Prime.Client.Controls.ChangeSetListControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delete = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(219, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(311, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(403, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelCurrentProcess);
            this.panelMain.Controls.Add(this.labelCurrentProcessCaption);
            this.panelMain.Controls.Add(this.linkLabelSyncAll);
            this.panelMain.Controls.Add(this.changeSetListControl1);
            this.panelMain.Size = new System.Drawing.Size(493, 344);
            // 
            // linkLabelSyncAll
            // 
            this.linkLabelSyncAll.AutoSize = true;
            this.linkLabelSyncAll.Location = new System.Drawing.Point(12, 20);
            this.linkLabelSyncAll.Name = "linkLabelSyncAll";
            this.linkLabelSyncAll.Size = new System.Drawing.Size(117, 13);
            this.linkLabelSyncAll.TabIndex = 23;
            this.linkLabelSyncAll.TabStop = true;
            this.linkLabelSyncAll.Text = "Synchronisation starten";
            this.linkLabelSyncAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLabelSyncClicked);
            // 
            // labelCurrentProcessCaption
            // 
            this.labelCurrentProcessCaption.AutoSize = true;
            this.labelCurrentProcessCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentProcessCaption.Location = new System.Drawing.Point(10, 52);
            this.labelCurrentProcessCaption.Name = "labelCurrentProcessCaption";
            this.labelCurrentProcessCaption.Size = new System.Drawing.Size(84, 13);
            this.labelCurrentProcessCaption.TabIndex = 24;
            this.labelCurrentProcessCaption.Text = "Aktueller Status:";
            // 
            // labelCurrentProcess
            // 
            this.labelCurrentProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrentProcess.Location = new System.Drawing.Point(10, 72);
            this.labelCurrentProcess.Name = "labelCurrentProcess";
            this.labelCurrentProcess.Size = new System.Drawing.Size(471, 28);
            this.labelCurrentProcess.TabIndex = 25;
            this.labelCurrentProcess.Text = "Kein Vorgang";
            // 
            // changeSetListControl1
            // 
            this.changeSetListControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.changeSetListControl1.ContextMenuStrip = this.contextMenuStrip;
            this.changeSetListControl1.Location = new System.Drawing.Point(3, 103);
            this.changeSetListControl1.Name = "changeSetListControl1";
            this.changeSetListControl1.Size = new System.Drawing.Size(486, 241);
            this.changeSetListControl1.TabIndex = 20;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delete});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(183, 48);
            // 
            // delete
            // 
            this.delete.Name = "delete";
            this.delete.Size = new System.Drawing.Size(182, 22);
            this.delete.Text = "Changesets Löschen";
            // 
            // FormPrimaveraSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 397);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FormPrimaveraSync";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Primavera Synchronisation";
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
