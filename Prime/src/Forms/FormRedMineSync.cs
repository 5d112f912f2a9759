/*
 * A dialog that lists imported time entries, lets a user who holds the RedmineSync privilege mark
 * entries as ignored and save them, and can start a manual import and poll its state. Loading is
 * deferred: OnLoad starts the background worker, DoWork asks the controller to refresh the latest
 * sync state and the entry list, and the completion handler builds the grid columns, binds the
 * entries, wires every event handler and applies the default filters. All data and state live in
 * the shared RedMineSyncController, including the entries, the LastSyncState, the OkLoaded flag
 * and change tracking; the form only reads that state and reflects it in its controls. While the
 * sync state equals SyncStateRunning, the import button and the grid are disabled, and a refresh
 * that sees the state leave that value reloads the entries.
 */
namespace Prime.Client.Forms
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using Infragistics.Win.UltraWinExplorerBar;

    using Prime.Common;
    using Prime.Client.Controller;
    using Prime.Client.Caching;
    using Prime.Client.Properties;
    using Prime.Client.Resources.ResourceHelper;


    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    public class FormRedMineSync : BaseDialog
    {
        /// <summary>
        /// This is the only LastSyncState value the form interprets. While the controller reports
        /// it, ApplySyncState disables the manual import button and the grid, and RefreshSyncState
        /// reloads the entries once the state moves away from it.
        /// </summary>
        private const int SyncStateRunning = 1;

        /// <summary>
        /// Created in the constructor only after the privilege check passes. Every load, save,
        /// discard and import goes through this one instance.
        /// </summary>
        private readonly RedMineSyncController controller;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxStatus;
        private global::System.Windows.Forms.Button buttonStartManual;
        private Label labelStatusCaption;
        private Label labelStatusValue;
        private Button buttonRefreshStatus;
        private Prime.Client.Controls.GridBase grid;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemIgnore;
        private ToolStripMenuItem toolStripMenuItemUnIgnore;
        private CheckBox checkBoxShowIgnored;
        private CheckBox checkBoxShowOk;

        /// <summary>
        /// InitializeComponent runs before the privilege check, so the controls exist even when
        /// construction fails. The plain Exception thrown for users without the RedmineSync
        /// privilege propagates to whoever creates the form.
        /// </summary>
        public FormRedMineSync()
            : base()
        {
            this.InitializeComponent();
            this.buttonRefreshStatus.Image = ResourceHelper.GetImage("Refresh16");
            
            if(!CacheManager.Instance.UserInfo.Privileges.RedmineSync)
                throw new Exception("Not allowed!");
            
            this.controller = new RedMineSyncController();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Loading data is left to the background worker, so the form can appear before the
            // controller has fetched anything.
            RunBackgroundWorker();
        }
        
        /// <summary>
        /// Only controller calls run here, with no control access. Failures go to
        /// Globals.HandleException instead of propagating, so the completion handler still runs and
        /// builds the grid.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.controller.RefreshLatestState();
                this.controller.RefreshInvalidPositions();
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs once the worker finishes. Event handlers are attached here rather than in the
        /// constructor, so the buttons, check boxes and context menu do nothing until the first
        /// load completes.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            try
            {
                this.grid.Grid.DisplayLayout.GroupByBox.Hidden = false;

                this.grid.AllowCustomSort = true;
                this.grid.AllowEdit = true;
                // These settings override the designer defaults (AllowEdit false, FullRowSelect
                // true). Turning them around lets single cells be selected and the Ignore cell be
                // edited, and the context menu handler works on selected cells.
                this.grid.FullRowSelect = false;

                UltraGridColumn c;
                // Ignore is the only column set to AllowEdit. Every other column below is NoEdit,
                // so the ignore flag is the one value a user can change in the grid.
                c = this.grid.AddColumn("Ignore", "Ignorieren", typeof(bool), false);
                c.CellActivation = Activation.AllowEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.SortIndicator = SortIndicator.Ascending;
                c.Header.VisiblePosition = 0;

                c = this.grid.AddColumn("SyncStateDescription", "Status", typeof(string), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 1;

                c = this.grid.AddColumn("Date", "Datum", typeof(DateTime), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.SortIndicator = SortIndicator.Ascending;
                c.Header.VisiblePosition = 2;

                c = this.grid.AddColumn("RedMineHours", "Zeitdauer", typeof(decimal), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 3;

                c = this.grid.AddColumn("IsService", "Abrechenbar", typeof(bool), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 4;

                c = this.grid.AddColumn("PrimeCustomer", "Prime Kunde", typeof(string), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 5;

                c = this.grid.AddColumn("PrimeProject", "Prime Projekt", typeof(string), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 6;

                c = this.grid.AddColumn("PrimeActivity", "Prime Leistungsart", typeof(string), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 7;

                c = this.grid.AddColumn("PrimeEmployee", "Prime Mitarbeiter", typeof(string), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.SortIndicator = SortIndicator.None;
                c.Header.VisiblePosition = 8;

                c = this.grid.AddColumn("RedMineDescription", "Beschreibung", typeof(string), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 9;

                c = this.grid.AddColumn("SyncError", "Synchronisierungs Fehler", typeof(string), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 10;

                c = this.grid.AddColumn("RedMineId", "RedMine ID", typeof(int), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 11;

                c = this.grid.AddColumn("ZeiteintragId", "Prime Buchung Id", typeof(int), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 12;

                c = this.grid.AddColumn("CreatedAt", "Angelegt am", typeof(DateTime), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 13;

                c = this.grid.AddColumn("EditedAt", "bearbeited am", typeof(DateTime), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 14;

                c = this.grid.AddColumn("RedMineEmployeeId", "RedMine Mitarbeiter Id", typeof(int), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 15;

                c = this.grid.AddColumn("RedMineProjectId", "RedMine Projekt Id", typeof(int), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 16;

                c = this.grid.AddColumn("RedMineActivityId", "RedMine Leistungsart Id", typeof(int), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 17;

                c = this.grid.AddColumn("RedMineIssueId", "RedMine Issue Id", typeof(int), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 18;

                c = this.grid.AddColumn("CostUnitId", "Cost Unit Id", typeof(string), false);
                c.CellActivation = Activation.NoEdit;
                c.AllowRowFiltering = DefaultableBoolean.True;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 19;

                // This is the one column that does not set AllowRowFiltering explicitly.
                c = this.grid.AddColumn("LastSyncDate", "Synchronisiert am", typeof(System.DateTime), false);
                c.CellActivation = Activation.NoEdit;
                c.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                c.Header.VisiblePosition = 20;

                // Sync state is applied before binding, so a sync already running leaves the grid
                // disabled from the start.
                this.ApplySyncState();
                this.ApplyData();

                this.contextMenuStrip1.ItemClicked += this.ContextMenuStrip1ItemClicked;
                this.controller.Changed += this.ControllerChanged;
                
                this.buttonStartManual.Click += this.ButtonStartManualClick;
                this.checkBoxShowIgnored.Click += this.CheckBoxShowIgnoredClick;
                this.checkBoxShowOk.Click += this.CheckBoxShowOkClick;
                this.buttonRefreshStatus.Click += this.ButtonRefreshStatusClick;

                this.grid.KeyDown += this.grid_KeyDown;

                // The filter keys must match the column keys added above. These two filters
                // reproduce what the click handlers apply when both check boxes are unchecked:
                // rows with status "Ok" and ignored rows start out hidden.
                this.grid.Grid.Rows.ColumnFilters["SyncStateDescription"].ClearFilterConditions();
                this.grid.Grid.Rows.ColumnFilters["SyncStateDescription"].FilterConditions.Add( FilterComparisionOperator.NotEquals, "Ok" );

                this.grid.Grid.Rows.ColumnFilters["Ignore"].ClearFilterConditions();
                // This is the same condition CheckBoxShowIgnoredClick adds when its box is not
                // checked.
                this.grid.Grid.Rows.ColumnFilters["Ignore"].FilterConditions.Add( FilterComparisionOperator.NotEquals, 1 );

                base.OnBackgroundWorkerRunCompleted(sender, e);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Rows with status "Ok" are only fetched once. On the first check while
        /// controller.OkLoaded is false, the entries are reloaded, which discards unsaved edits and
        /// therefore asks first. After that, toggling only changes the filter. For example, check
        /// (reload), then uncheck (filter out "Ok"), then check again (filter cleared, no reload);
        /// unchecking never drops the loaded rows.
        /// </summary>
        private void CheckBoxShowOkClick(object sender, EventArgs e)
        {
            try
            {
                if( !this.controller.OkLoaded && this.checkBoxShowOk.Checked )
                {
                    if( this.HasChanges )
                    {
                        DialogResult dr = MessageBox.Show(
                            this,
                            "Sie haben Änderungen an den Einträgen vorgenommen. Wenn Sie die Daten neu laden gehen alle Änderungen verloren !\r\nSind Sie sicher, dass Sie alle Änderungen verwerfen möchten ?",
                            "Änderungen verwerfen ?", 
                            MessageBoxButtons.OKCancel, 
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);
                        if( dr != DialogResult.OK )
                        {
                            // Cancelling undoes the tick and returns before the filter is touched,
                            // so the view stays as it was.
                            this.checkBoxShowOk.Checked = false;
                            return;
                        }
                    }
                    this.controller.OkLoaded = true;
                    // The dialog is disabled during the synchronous reload, and the dialog buttons
                    // are recomputed because the reload replaced the entries.
                    this.DialogEnabled(false);
                    this.controller.RefreshInvalidPositions();
                    this.ApplyData();
                    this.UpdateDialogButtons();
                    this.DialogEnabled(true);
                }
                this.grid.Grid.Rows.ColumnFilters["SyncStateDescription"].ClearFilterConditions();
                if( !this.checkBoxShowOk.Checked )
                    this.grid.Grid.Rows.ColumnFilters["SyncStateDescription"].FilterConditions.Add( FilterComparisionOperator.NotEquals, "Ok" );
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Toggling the ignored rows only changes the grid filter. Nothing is reloaded and no
        /// confirmation is needed.
        /// </summary>
        private void CheckBoxShowIgnoredClick(object sender, EventArgs e)
        {
            try
            {
                this.grid.Grid.Rows.ColumnFilters["Ignore"].ClearFilterConditions();
                if( this.checkBoxShowIgnored.CheckState != CheckState.Checked )
                {
                    this.grid.Grid.Rows.ColumnFilters["Ignore"].ClearFilterConditions();
                    this.grid.Grid.Rows.ColumnFilters["Ignore"].FilterConditions.Add( FilterComparisionOperator.NotEquals, 1 );
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void grid_KeyDown( object sender, KeyEventArgs e )
        {
        }

        /// <summary>
        /// Closing is cancelled when unsaved changes exist and the user does not confirm discarding
        /// them. The base handler only runs when closing goes ahead.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if(!this.CheckForChanges())
            {
                e.Cancel = true;
                return;
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// The controller's change tracking decides this, and the Show Ok handler uses it to decide
        /// whether to warn before reloading.
        /// </summary>
        protected override bool HasChanges => this.controller.HasChanges;

        /// <summary>
        /// After saving, the entry list is fetched again and rebound, so the grid shows the states
        /// of the saved entries. An exception is reported and the method returns false. The finally
        /// block restores the cursor, the panel and the status text on both paths.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                this.panelMain.Enabled = false;
                this.controller.Save();

                this.SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
                // DoEvents lets the status message paint before the blocking reload starts.
                System.Windows.Forms.Application.DoEvents();

                this.controller.RefreshInvalidPositions();
                this.ApplyData();

                return true;
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Default;

                this.panelMain.Enabled = true;
                this.SetStatusMessage(Properties.Resources.StatusMessageReady);
            }
        }

        /// <summary>
        /// The menu item is chosen by its Name suffix: "toolStripMenuItemUnIgnore" ends in
        /// "UnIgnore" and clears the flag, while any other item, including
        /// "toolStripMenuItemIgnore", sets it. The loop goes over selected cells, so a row with
        /// several selected cells is simply set several times. With SelectOnRightClick off, a right
        /// click keeps the current selection.
        /// </summary>
        private void ContextMenuStrip1ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach(UltraGridCell cell in this.grid.Grid.Selected.Cells)
            {
                if(e.ClickedItem.Name.EndsWith("UnIgnore"))
                {
                    cell.Row.Cells["Ignore"].Value = false;
                    
                }
                else
                {
                    cell.Row.Cells["Ignore"].Value = true;
                }
            }
        }

        private void ButtonStartManualClick(object sender, EventArgs e)
        {
            try
            {
                // Pending edits are checked and dropped before the import is even offered. A "No"
                // to the import question that follows does not restore them.
                if(!this.CheckForChanges())
                    return;

                this.controller.DiscardChanged();
                this.UpdateDialogButtons();

                DialogResult dr = MessageBox.Show(
                    this,
                    "Sind Sie sicher, dass Sie manuell einen Import starten wollen?",
                    "Manuellen Import starten?",
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);

                if( dr == DialogResult.Yes)
                {
                    // The threshold uses the exact elapsed time, while the figure shown counts
                    // calendar days. For example, an EditDateFrom 30 days and 5 hours back passes
                    // the "> 30" test, and the message then shows 30 or 31 depending on the times
                    // of day.
                    var days = (DateTime.Now -
                                CacheManager.Instance.PrimeSettings.EditDateFrom()).TotalDays;
                    if(days > 30.0d)
                    {
                        int dayCount = (int) (DateTime.Now.Date - CacheManager.Instance.PrimeSettings.EditDateFrom().Date).TotalDays;
                        dr = MessageBox.Show(
                            this,
                            "Sie sind im Begriff " + dayCount.ToString() + " Tage zu synchronisieren, möchten Sie das wirklich?",
                            "Manuellen Import starten?",
                            MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);
                    }
                }
                
                // dr is reused, so the import starts only if the first answer was Yes and either
                // no second prompt appeared or it was also answered Yes.
                if(dr == DialogResult.Yes)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.controller.StartManualImport();
                        // The state is set to running locally without asking the server, so
                        // ApplySyncState immediately disables the import button and the grid. The
                        // real state only arrives through a later status refresh.
                        this.controller.LastSyncState = SyncStateRunning;
                        this.ApplySyncState();
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }    
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ButtonRefreshStatusClick(object sender, EventArgs e)
        {
            try
            {
                this.RefreshSyncState();
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Raised by the controller, this keeps the OK and Apply buttons in step with its change
        /// tracking.
        /// </summary>
        private void ControllerChanged()
        {
            this.UpdateDialogButtons();
        }

        /// <summary>
        /// Autosizing happens before the fixed 120-pixel width is set. If the order were reversed,
        /// the autosize would widen the description column again to fit long texts.
        /// </summary>
        private void ApplyData()
        {
            this.grid.SetDataSource(this.controller.TimeEntries);
            this.grid.PerformAutoResize();
            this.grid.Columns["RedMineDescription"].Width = 120;
            this.grid.Focus();
        }

        /// <summary>
        /// The entries are reloaded only on the transition out of running. For example, a previous
        /// state of 1 and a new state of 2 triggers a reload, while 2 followed by 2, or 1 followed
        /// by 1, only updates the status display. The previous state must be read before
        /// RefreshLatestState overwrites it.
        /// </summary>
        private void RefreshSyncState()
        {
            Cursor = Cursors.WaitCursor;
            this.buttonRefreshStatus.Enabled = false;

            int previousSyncState = controller.LastSyncState;

            this.controller.RefreshLatestState();
            this.ApplySyncState();
            if( previousSyncState == SyncStateRunning && this.controller.LastSyncState != SyncStateRunning )
            {
                this.controller.RefreshInvalidPositions();
                this.ApplyData();
                this.UpdateDialogButtons();
            }

            this.Cursor = Cursors.Default;
            this.buttonRefreshStatus.Enabled = true;
        }

        private void ApplySyncState()
        {
            // The manual import button and the grid are both locked while the controller reports a
            // running sync.
            this.buttonStartManual.Enabled = controller.LastSyncState != SyncStateRunning;
            this.labelStatusValue.Text = this.controller.LatestStatusString;
            this.grid.Enabled = this.controller.LastSyncState != SyncStateRunning;

            this.UpdateDialogButtons();
        }

        /// <summary>
        /// Returns true when there are no changes or the user chose OK, and false on Cancel. Cancel
        /// is the default button, so pressing Enter keeps the changes.
        /// </summary>
        private bool CheckForChanges()
        {
            if(this.controller.HasChanges)
            {
                DialogResult dr = MessageBox.Show(
                    this,
                    "Sie haben Änderungen an den fehlerhaften Einträgen vorgenommen. Wenn Sie das Formular jetzt schließen gehen alle Änderungen verloren !\r\nSind Sie sicher, dass Sie alle Änderungen verwerfen möchten ?",
                    "Änderungen verwerfen ?",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);
                if(dr != DialogResult.OK)
                    return false;
            }

            return true;
        }

        #region Dispose
            /// <summary>
            /// Disposes the designer container that owns the context menu, then lets the base
            /// dialog release its own resources.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if(disposing)
                {
                    if(this.components != null)
                        this.components.Dispose();
                }
            
                base.Dispose(disposing);
            }
        #endregion

        #region Component Initialization
            /// <summary>
            /// Designer layout. Several grid values set here, such as AllowEdit false and
            /// FullRowSelect true, are overridden when loading completes. SelectOnRightClick false
            /// keeps the existing selection for the context menu.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRedMineSync));
                this.groupBoxStatus = new System.Windows.Forms.GroupBox();
                this.checkBoxShowIgnored = new System.Windows.Forms.CheckBox();
                this.buttonStartManual = new System.Windows.Forms.Button();
                this.buttonRefreshStatus = new System.Windows.Forms.Button();
                this.labelStatusValue = new System.Windows.Forms.Label();
                this.labelStatusCaption = new System.Windows.Forms.Label();
                this.grid = new Prime.Client.Controls.GridBase();
                this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.toolStripMenuItemIgnore = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItemUnIgnore = new System.Windows.Forms.ToolStripMenuItem();
                this.checkBoxShowOk = new System.Windows.Forms.CheckBox();
                this.panelMain.SuspendLayout();
                this.groupBoxStatus.SuspendLayout();
                this.contextMenuStrip1.SuspendLayout();
                this.SuspendLayout();
                // 
                // buttonOK
                // 
                this.buttonOK.Location = new System.Drawing.Point(510, 4);
                // 
                // buttonApply
                // 
                this.buttonApply.Location = new System.Drawing.Point(602, 4);
                // 
                // buttonCancel
                // 
                this.buttonCancel.Location = new System.Drawing.Point(694, 4);
                // 
                // panelMain
                // 
                this.panelMain.Controls.Add(this.grid);
                this.panelMain.Controls.Add(this.groupBoxStatus);
                this.panelMain.Size = new System.Drawing.Size(784, 375);
                // 
                // groupBoxStatus
                // 
                this.groupBoxStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
                this.groupBoxStatus.Controls.Add(this.checkBoxShowOk);
                this.groupBoxStatus.Controls.Add(this.checkBoxShowIgnored);
                this.groupBoxStatus.Controls.Add(this.buttonStartManual);
                this.groupBoxStatus.Controls.Add(this.buttonRefreshStatus);
                this.groupBoxStatus.Controls.Add(this.labelStatusValue);
                this.groupBoxStatus.Controls.Add(this.labelStatusCaption);
                this.groupBoxStatus.Location = new System.Drawing.Point(3, 3);
                this.groupBoxStatus.Name = "groupBoxStatus";
                this.groupBoxStatus.Size = new System.Drawing.Size(777, 45);
                this.groupBoxStatus.TabIndex = 0;
                this.groupBoxStatus.TabStop = false;
                this.groupBoxStatus.Text = "Importvorgänge";
                // 
                // checkBoxShowIgnored
                // 
                this.checkBoxShowIgnored.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
                this.checkBoxShowIgnored.AutoSize = true;
                this.checkBoxShowIgnored.Location = new System.Drawing.Point(403, 9);
                this.checkBoxShowIgnored.Name = "checkBoxShowIgnored";
                this.checkBoxShowIgnored.Size = new System.Drawing.Size(168, 17);
                this.checkBoxShowIgnored.TabIndex = 6;
                this.checkBoxShowIgnored.Text = "Ignorierte Positionen anzeigen";
                this.checkBoxShowIgnored.UseVisualStyleBackColor = true;
                // 
                // buttonStartManual
                // 
                this.buttonStartManual.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
                this.buttonStartManual.Location = new System.Drawing.Point(618, 14);
                this.buttonStartManual.Name = "buttonStartManual";
                this.buttonStartManual.Size = new System.Drawing.Size(153, 24);
                this.buttonStartManual.TabIndex = 1;
                this.buttonStartManual.Text = "Import manuell starten";
                this.buttonStartManual.UseVisualStyleBackColor = true;
                // 
                // buttonRefreshStatus
                // 
                this.buttonRefreshStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
                this.buttonRefreshStatus.Location = new System.Drawing.Point(589, 14);
                this.buttonRefreshStatus.Name = "buttonRefreshStatus";
                this.buttonRefreshStatus.Size = new System.Drawing.Size(24, 24);
                this.buttonRefreshStatus.TabIndex = 3;
                this.buttonRefreshStatus.UseVisualStyleBackColor = true;
                // 
                // labelStatusValue
                // 
                this.labelStatusValue.AutoSize = true;
                this.labelStatusValue.Location = new System.Drawing.Point(138, 19);
                this.labelStatusValue.Name = "labelStatusValue";
                this.labelStatusValue.Size = new System.Drawing.Size(64, 13);
                this.labelStatusValue.TabIndex = 2;
                this.labelStatusValue.Text = "[unbekannt]";
                // 
                // labelStatusCaption
                // 
                this.labelStatusCaption.AutoSize = true;
                this.labelStatusCaption.Location = new System.Drawing.Point(6, 19);
                this.labelStatusCaption.Name = "labelStatusCaption";
                this.labelStatusCaption.Size = new System.Drawing.Size(126, 13);
                this.labelStatusCaption.TabIndex = 0;
                this.labelStatusCaption.Text = "Letzter bekannter Status:";
                // 
                // grid
                // 
                this.grid.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
                this.grid.AllowCustomSort = false;
                this.grid.AllowEdit = false;
                this.grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right)));
                this.grid.ContextMenuStrip = contextMenuStrip1;
                this.grid.FullRowSelect = true;
                this.grid.HandleKeys = true;
                this.grid.Location = new System.Drawing.Point(12, 54);
                this.grid.Name = "grid";
                this.grid.SelectOnRightClick = false;
                this.grid.Size = new System.Drawing.Size(760, 315);
                this.grid.TabIndex = 1;
                // 
                // contextMenuStrip1
                // 
                this.contextMenuStrip1.Items.AddRange(
                    new ToolStripItem[] {
                        this.toolStripMenuItemIgnore,
                        this.toolStripMenuItemUnIgnore});
                this.contextMenuStrip1.Name = "contextMenuStrip1";
                this.contextMenuStrip1.Size = new System.Drawing.Size(262, 48);
                // 
                // toolStripMenuItemIgnore
                // 
                this.toolStripMenuItemIgnore.Name = "toolStripMenuItemIgnore";
                this.toolStripMenuItemIgnore.Size = new System.Drawing.Size(261, 22);
                this.toolStripMenuItemIgnore.Text = "Selektierte Einträge ignorieren";
                // 
                // toolStripMenuItemUnIgnore
                // 
                this.toolStripMenuItemUnIgnore.Name = "toolStripMenuItemUnIgnore";
                this.toolStripMenuItemUnIgnore.Size = new System.Drawing.Size(261, 22);
                this.toolStripMenuItemUnIgnore.Text = "Selektierte Einträge nicht ignorieren";
                // 
                // checkBoxShowOk
                // 
                this.checkBoxShowOk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
                this.checkBoxShowOk.AutoSize = true;
                this.checkBoxShowOk.Location = new System.Drawing.Point(403, 28);
                this.checkBoxShowOk.Name = "checkBoxShowOk";
                this.checkBoxShowOk.Size = new System.Drawing.Size(180, 17);
                this.checkBoxShowOk.TabIndex = 7;
                this.checkBoxShowOk.Text = "Erfolgreiche Positionen anzeigen";
                this.checkBoxShowOk.UseVisualStyleBackColor = true;
                // 
                // FormRedMineSync
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.ClientSize = new System.Drawing.Size(784, 428);
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MaximizeBox = true;
                this.Name = "FormRedMineSync";
                this.ShowButtonApply = true;
                this.ShowButtonCancel = true;
                this.ShowButtonOk = true;
                this.ShowDialogButtonPanel = true;
                this.ShowIcon = false;
                this.ShowStatusStrip = true;
                this.ShowStatusStripSizingGrip = true;
                this.Text = "RedMine Buchungen";
                this.Controls.SetChildIndex(this.panelMain, 0);
                this.panelMain.ResumeLayout(false);
                this.groupBoxStatus.ResumeLayout(false);
                this.groupBoxStatus.PerformLayout();
                this.contextMenuStrip1.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }
        #endregion

    }
}
