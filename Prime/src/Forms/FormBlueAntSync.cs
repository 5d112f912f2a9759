/*
 * Shows the BlueAnt time entries that the controller holds in an editable grid with their sync
 * state, lets the user mark entries as ignored, and lets them save, start a manual import or poll
 * the import status. The constructor checks the BlueAnt privilege and creates the controller, and
 * OnLoad starts the dialog's background work, whose DoWork override loads the latest state and the
 * positions. The completion override then builds the columns, binds the data, restores the saved
 * checkbox values, wires the event handlers and applies the first filter. The four checkboxes only
 * rebuild grid column filters, except that Ok and Ignore also reload from the controller when the
 * loaded set no longer matches the checkbox, and these reloads ask before discarding unsaved
 * edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Controls;
using Prime.Client.Properties;
using Prime.Common;

namespace Prime.Client.Forms
{
  /// <summary>
  /// Import via BlueAnt form
  /// </summary>
  public class FormBlueAntSync : BaseDialog
  {
    /// <summary>
    /// The controller for this form
    /// </summary>
    private readonly BlueAntSyncController controller;

    /// <summary>
    /// Owns the context menu created in InitializeComponent; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBoxStatus;
    private System.Windows.Forms.Button buttonStartManual;
    private System.Windows.Forms.Label labelStatusCaption;
    private System.Windows.Forms.Label labelStatusValue;
    private System.Windows.Forms.Button buttonRefreshStatus;
    private GridBase grid;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIgnore;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnIgnore;
    private CheckBox checkBoxShowIgnored;
    private CheckBox checkBoxShowOk;
    private CheckBox checkBoxEmptyEmployees;
    private CheckBox checkBoxEmptyProjects;

    /// <summary>
    /// Builds the controls before the privilege check, so a user without the BlueAnt privilege gets
    /// an exception from the constructor and no controller is ever created; callers must handle
    /// that exception.
    /// </summary>
    public FormBlueAntSync()
    {
      InitializeComponent();
      buttonRefreshStatus.Image = Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("Refresh16");
      if (!CacheManager.Instance.UserInfo.Privileges.BlueAnt)
      {
        throw new Exception("Not allowed!");
      }
      controller = new BlueAntSyncController();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // The data loading runs in the background work below, so the form shows before the
      // controller has queried anything.
      RunBackgroundWorker();
    }

    /// <summary>
    /// Loads the latest sync state first and then the positions; any exception goes to
    /// Globals.HandleException here and is not rethrown.
    /// </summary>
    protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
    {
      try
      {
        controller.RefreshLatestState();
        controller.RefreshInvalidPositions();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Configures the grid only after the data has been loaded. The column keys are looked up by
    /// name in UpdateFilter, ApplyData and the context menu handler, so renaming a key breaks those
    /// lookups.
    /// </summary>
    protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      try
      {
        // Overrides the designer settings (no edit, full row select) so that single cells can be
        // selected for the context menu and the Ignore checkbox can be edited.
        grid.Grid.DisplayLayout.GroupByBox.Hidden = false;
        grid.AllowCustomSort = true;
        grid.AllowEdit = true;
        grid.FullRowSelect = false;
        // Ignore is the only column set to AllowEdit; every other column below uses NoEdit, so it
        // is the only user change a row can carry.
        var col = grid.AddColumn("Ignore", "Ignorieren", typeof(bool), false);
        col.CellActivation = Activation.AllowEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.SortIndicator = SortIndicator.Ascending;
        col.Header.VisiblePosition = 0;

        // The displayed text is compared with the literal "Ok" in UpdateFilter to hide successful
        // positions.
        col = grid.AddColumn("SyncStateDescription", "Status", typeof(string), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 1;

        col = grid.AddColumn("Date", "Datum", typeof(DateTime), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.SortIndicator = SortIndicator.Ascending;
        col.Header.VisiblePosition = 2;

        col = grid.AddColumn("BlueAntHours", "Zeitdauer", typeof(int), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 3;

        col = grid.AddColumn("IsService", "Abrechenbar", typeof(bool), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 4;

        col = grid.AddColumn("PrimeCustomer", "Prime Kunde", typeof(string), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 5;

        col = grid.AddColumn("PrimeProject", "Prime Projekt", typeof(string), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 6;

        col = grid.AddColumn("PrimeActivity", "Prime Leistungsart", typeof(string), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 7;

        // Together with PrimeProject, this column is filtered for null or empty values when new
        // employees are hidden.
        col = grid.AddColumn("PrimeEmployee", "Prime Mitarbeiter", typeof(string), false);
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.SortIndicator = SortIndicator.None;
        col.Header.VisiblePosition = 8;

        col = grid.AddColumn("BlueAntDescription", "Beschreibung", typeof(string), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 9;

        col = grid.AddColumn("SyncError", "Synchronisierungs Fehler", typeof(string), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 10;

        col = grid.AddColumn("BlueAntId", "BlueAnt ID", typeof(int), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 11;

        col = grid.AddColumn("ZeiteintragId", "Prime Buchung Id", typeof(int), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 12;

        col = grid.AddColumn("CreatedAt", "Angelegt am", typeof(DateTime), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 13;

        col = grid.AddColumn("EditedAt", "bearbeited am", typeof(DateTime), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 14;

        col = grid.AddColumn("BlueAntEmployeeId", "BlueAnt Mitarbeiter Id", typeof(int), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 15;

        col = grid.AddColumn("BlueAntProjectId", "BlueAnt Projekt Id", typeof(int), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 16;

        col = grid.AddColumn("BlueAntProjectNumber", "BlueAnt Projekt Nummer", typeof(int), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 17;

        col = grid.AddColumn("BlueAntActivityId", "BlueAnt Leistungsart Id", typeof(int), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 18;

        col = grid.AddColumn("BlueAntActivityName", "BlueAnt Leistungsart Name", typeof(string), false);
        col.CellActivation = Activation.NoEdit;
        col.AllowRowFiltering = DefaultableBoolean.True;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 19;

        // Unlike the other columns, this one leaves row filtering at the grid's default.
        col = grid.AddColumn("LastSyncDate", "Synchronisiert am", typeof(DateTime), false);
        col.CellActivation = Activation.NoEdit;
        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
        col.Header.VisiblePosition = 20;

        // Sets the enabled state of the grid and the start button from the sync state before the
        // entries are bound.
        ApplySyncState();
        ApplyData();


        // The saved values are restored before the CheckedChanged handlers are attached below, so
        // setting them here does not yet run UpdateFilter.
        checkBoxEmptyProjects.Checked = UserSettings.Default.BlueAntShowNewProject;
        checkBoxEmptyEmployees.Checked = UserSettings.Default.BlueAntShowNewUser;



        // Show ignored and Show Ok listen to Click rather than CheckedChanged, so setting those
        // boxes in code (as the cancel branches do) does not run their handlers again.
        contextMenuStrip1.ItemClicked += ContextMenuStrip1ItemClicked;
        controller.Changed += ControllerChanged;
        buttonStartManual.Click += ButtonStartManualClick;
        checkBoxShowIgnored.Click += UpdateFilter;
        checkBoxShowOk.Click += CheckBoxShowOkClick;
        checkBoxEmptyProjects.CheckedChanged += UpdateFilter;
        checkBoxEmptyEmployees.CheckedChanged += UpdateFilter;
        buttonRefreshStatus.Click += ButtonRefreshStatusClick;

        // Applies the filters once for the restored checkbox values; the handler does not use its
        // arguments, so nulls are fine.
        UpdateFilter(null, null);

        // The base completion runs last, after the grid is fully set up.
        base.OnBackgroundWorkerRunCompleted(sender, e);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Rebuilds each column filter from scratch: clears its conditions and then adds conditions for
    /// the boxes that are unchecked, combined with And. Afterwards it reloads from the controller
    /// if the Ignore checkbox no longer matches what was loaded.
    /// </summary>
    private void UpdateFilter(object sender, EventArgs eventArgs)
    {
      try
      {
        grid.Grid.Rows.ColumnFilters["PrimeEmployee"].ClearFilterConditions();
        // With And, both NotEquals conditions must hold. With the box unchecked, a row whose
        // PrimeEmployee is null or "" is hidden, while a row with any other text stays visible.
        grid.Grid.Rows.ColumnFilters["PrimeEmployee"].LogicalOperator = FilterLogicalOperator.And;

        if (!checkBoxEmptyEmployees.Checked)
        {
          grid.Grid.Rows.ColumnFilters["PrimeEmployee"].FilterConditions.Add(
            FilterComparisionOperator.NotEquals,
            (SpecialFilterOperand)null);
          grid.Grid.Rows.ColumnFilters["PrimeEmployee"].FilterConditions.Add(
            FilterComparisionOperator.NotEquals,
            string.Empty);
        }

        grid.Grid.Rows.ColumnFilters["PrimeProject"].ClearFilterConditions();
        grid.Grid.Rows.ColumnFilters["PrimeProject"].LogicalOperator = FilterLogicalOperator.And;

        if (!checkBoxEmptyProjects.Checked)
        {
          grid.Grid.Rows.ColumnFilters["PrimeProject"].FilterConditions.Add(
            FilterComparisionOperator.NotEquals,
            (SpecialFilterOperand)null);
          grid.Grid.Rows.ColumnFilters["PrimeProject"].FilterConditions.Add(
            FilterComparisionOperator.NotEquals,
            string.Empty);
        }

        grid.Grid.Rows.ColumnFilters["SyncStateDescription"].ClearFilterConditions();
        grid.Grid.Rows.ColumnFilters["SyncStateDescription"].LogicalOperator = FilterLogicalOperator.And;

        // Only the exact text "Ok" is hidden; any other description stays visible.
        if (!checkBoxShowOk.Checked)
        {
          grid.Grid.Rows.ColumnFilters["SyncStateDescription"].FilterConditions.Add(FilterComparisionOperator.NotEquals,
            "Ok");
        }

        grid.Grid.Rows.ColumnFilters["Ignore"].ClearFilterConditions();
        grid.Grid.Rows.ColumnFilters["Ignore"].LogicalOperator = FilterLogicalOperator.And;

        // Compares against Checked, so an Indeterminate box counts as unchecked and the condition
        // is added.
        if (checkBoxShowIgnored.CheckState != CheckState.Checked)
        {
          grid.Grid.Rows.ColumnFilters["Ignore"].FilterConditions.Add(FilterComparisionOperator.NotEquals, 1);
        }


        // A reload is needed only when the checkbox and controller.IgnoreLoaded disagree. For
        // example, checking the box while IgnoreLoaded is false, or unchecking it while
        // IgnoreLoaded is true, triggers a reload. Changes to the employee or project boxes leave
        // them in agreement, so those boxes only refilter.
        if ((!controller.IgnoreLoaded && checkBoxShowIgnored.CheckState == CheckState.Checked) || (controller.IgnoreLoaded &&
                                                                                                   checkBoxShowIgnored.
                                                                                                     CheckState !=
                                                                                                   CheckState.Checked))
        {
          // Reloading replaces controller.TimeEntries, so unsaved Ignore edits would be lost
          // without this confirmation, as for the Ok checkbox.
          if (HasChanges)
          {
            var result =
              MessageBox.Show(this,
                "Sie haben Änderungen an den Einträgen vorgenommen. Wenn Sie die Daten neu laden gehen alle Änderungen verloren !\r\nSind Sie sicher, dass Sie alle Änderungen verwerfen möchten ?",
                "Änderungen verwerfen ?",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);

            if (result != DialogResult.OK)
            {
              // Reverts the checkbox to what IgnoreLoaded says was loaded and filters again for it.
              checkBoxShowIgnored.CheckState = controller.IgnoreLoaded ? CheckState.Checked : CheckState.Unchecked;
              // After the revert, the checkbox matches IgnoreLoaded again, so this call only
              // rebuilds the filters and does not recurse further.
              UpdateFilter(null, null);
              return;
            }
          }

          // Records the new state so that later calls find checkbox and flag in agreement and do
          // not reload again.
          controller.IgnoreLoaded = checkBoxShowIgnored.CheckState == CheckState.Checked;

          // The form is disabled during the synchronous reload. The dialog buttons are updated
          // after ApplyData because the reload replaces the entries and any pending edits with
          // them.
          DialogEnabled(false);
          controller.RefreshInvalidPositions();
          ApplyData();
          UpdateDialogButtons();
          DialogEnabled(true);
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Reloads only when Ok positions are requested for the first time. Unchecking never reloads,
    /// because OkLoaded stays true and the "Ok" filter alone hides them.
    /// </summary>
    private void CheckBoxShowOkClick(object sender, EventArgs e)
    {
      try
      {
        if (!controller.OkLoaded && checkBoxShowOk.Checked)
        {
          if (HasChanges)
          {
            var result =
              MessageBox.Show(this,
                "Sie haben Änderungen an den Einträgen vorgenommen. Wenn Sie die Daten neu laden gehen alle Änderungen verloren !\r\nSind Sie sicher, dass Sie alle Änderungen verwerfen möchten ?",
                "Änderungen verwerfen ?",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);

            if (result != DialogResult.OK)
            {
              // The filters still reflect the unchecked state from before the click, so returning
              // without UpdateFilter is enough.
              checkBoxShowOk.Checked = false;
              return;
            }
          }

          controller.OkLoaded = true;
          DialogEnabled(false);
          controller.RefreshInvalidPositions();
          ApplyData();
          UpdateDialogButtons();
          DialogEnabled(true);
        }

        // Runs in every case that is not cancelled, so checking or unchecking Ok always updates
        // the SyncStateDescription filter.
        UpdateFilter(null,null);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// The checkbox preferences are saved before the unsaved-changes question, so they persist even
    /// when the user cancels the close.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      UserSettings.Default.BlueAntShowNewProject = checkBoxEmptyProjects.Checked;
      UserSettings.Default.BlueAntShowNewUser = checkBoxEmptyEmployees.Checked;
      UserSettings.Default.Save();


      if (!CheckForChanges())
      {
        e.Cancel = true;
        return;
      }

      base.OnClosing(e);
    }

    /// <summary>
    /// Delegates to the controller; the Ignore and Ok handlers use it to decide whether to ask
    /// before reloading.
    /// </summary>
    protected override bool HasChanges { get { return controller.HasChanges; } }

    /// <summary>
    /// Saves the entries, then reloads the positions and rebinds the grid so it shows the state
    /// after the save. Returns false if anything throws, and the finally block restores the cursor,
    /// the panel and the status text either way.
    /// </summary>
    protected override bool OnSave()
    {
      try
      {
        Cursor = Cursors.WaitCursor;
        panelMain.Enabled = false;
        controller.Save();
        SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
        // Lets the loading status message paint before the synchronous reload blocks the UI
        // thread.
        Application.DoEvents();
        controller.RefreshInvalidPositions();
        ApplyData();
        return true;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        return false;
      }
      finally
      {
        Cursor = Cursors.Default;
        panelMain.Enabled = true;
        SetStatusMessage(Properties.Resources.StatusMessageReady);
      }
    }

    /// <summary>
    /// Sets Ignore on the row of each selected cell; several selected cells in one row set the same
    /// value again. The value comes from the item name: toolStripMenuItemUnIgnore ends with
    /// "UnIgnore" and yields false, and toolStripMenuItemIgnore yields true, so renaming the items
    /// changes the behavior.
    /// </summary>
    private void ContextMenuStrip1ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      foreach (UltraGridCell cell in grid.Grid.Selected.Cells)
      {
        cell.Row.Cells["Ignore"].Value = !e.ClickedItem.Name.EndsWith("UnIgnore");
      }
    }

    private void ButtonStartManualClick(object sender, EventArgs e)
    {
      try
      {
        // Pending edits are discarded as soon as the user accepts losing them (or has none), even
        // if the import is then declined below.
        if (CheckForChanges())
        {
          controller.DiscardChanged();
          UpdateDialogButtons();

          var result =
           MessageBox.Show(this,
             "Sind Sie sicher, dass Sie manuell einen Import starten wollen?",
             "Manuellen Import starten?",
             MessageBoxButtons.YesNo,
             MessageBoxIcon.Question,
             MessageBoxDefaultButton.Button2);

          if (result == DialogResult.Yes)
          {
            // A second confirmation is asked only when more than 30 days lie between now and
            // EditDateFrom. For example, if EditDateFrom is 45 days back, the message shows 45
            // days, counted from date parts only.
            if ((DateTime.Now - CacheManager.Instance.PrimeSettings.EditDateFrom()).TotalDays > 30)
            {
              result =
                 MessageBox.Show(this,
                  "Sie sind im Begriff " + ((DateTime.Now.Date - CacheManager.Instance.PrimeSettings.EditDateFrom().Date).TotalDays).ToString() + " Tage zu synchronisieren, möchten Sie das wirklich?",
                  "Manuellen Import starten?",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question,
                  MessageBoxDefaultButton.Button2);
            }
          }

          // The result is shared by both prompts: No at the first prompt stays No, No at the
          // second becomes No, and a span of 30 days or fewer keeps the first Yes.
          if (result == DialogResult.Yes)
          {
            try
            {
              Cursor = Cursors.WaitCursor;
              controller.StartManualImport();
              // Sets the state locally to Start so that ApplySyncState disables the grid and the
              // start button until a status refresh reports a different state.
              controller.LastSyncState = BlueAntSynchronizationState.Start;
              ApplySyncState();
            }
            finally
            {
              Cursor = Cursors.Default;
            }

          }
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    private void ButtonRefreshStatusClick(object sender, EventArgs e)
    {
      try
      {
        RefreshSyncState();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Raised by the controller; keeps the dialog buttons in step with edits in the grid.
    /// </summary>
    private void ControllerChanged()
    {
      UpdateDialogButtons();
    }

    #region private methods

    /// <summary>
    /// Rebinds the grid to the controller's current entries. The fixed description width is set
    /// after the auto resize; the other order would let the resize widen the column again for long
    /// texts.
    /// </summary>
    private void ApplyData()
    {
      grid.SetDataSource(controller.TimeEntries);
      grid.PerformAutoResize();
      grid.Columns["BlueAntDescription"].Width = 120;
      grid.Focus();
    }

    /// <summary>
    /// Reads the latest state and refreshes the label. The positions are reloaded only when the
    /// state has just left Start, meaning the running import has ended; for example, a change from
    /// Start to any other state reloads, while a change from any other state to Start does not.
    /// </summary>
    private void RefreshSyncState()
    {
      Cursor = Cursors.WaitCursor;
      buttonRefreshStatus.Enabled = false;

      var oldState = controller.LastSyncState;

      controller.RefreshLatestState();

      ApplySyncState();

      if (oldState == BlueAntSynchronizationState.Start && controller.LastSyncState != BlueAntSynchronizationState.Start)
      {
        controller.RefreshInvalidPositions();
        ApplyData();
        UpdateDialogButtons();
      }


      Cursor = Cursors.Default;
      buttonRefreshStatus.Enabled = true;
    }




    /// <summary>
    /// Apply the label for the current sync state
    /// </summary>
    private void ApplySyncState()
    {
      // While an import is in the Start state, both starting another import and editing the grid
      // are blocked.
      buttonStartManual.Enabled = controller.LastSyncState != BlueAntSynchronizationState.Start;
      labelStatusValue.Text = controller.LatestStatusString;
      grid.Enabled = controller.LastSyncState != BlueAntSynchronizationState.Start;
      UpdateDialogButtons();
    }

    /// <summary>
    /// Check if the form has unsaved changes and ask if they should be discarded
    /// </summary>
    /// <returns>True if there are no unsaved changes or if they should be discarded</returns>
    bool CheckForChanges()
    {
      // Only asks; discarding is left to the caller. ButtonStartManualClick calls DiscardChanged,
      // and OnClosing lets the close go ahead.
      if (controller.HasChanges)
      {
        var dialogResult =
          MessageBox.Show(this,
            "Sie haben Änderungen an den fehlerhaften Einträgen vorgenommen. Wenn Sie das Formular jetzt schließen gehen alle Änderungen verloren !\r\nSind Sie sicher, dass Sie alle Änderungen verwerfen möchten ?",
            "Änderungen verwerfen ?",
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);

        if (dialogResult != DialogResult.OK)
        {
          return false;
        }
      }
      return true;
    }


    #endregion


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container, which owns the context menu, then the base dialog.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBlueAntSync));
      groupBoxStatus = new System.Windows.Forms.GroupBox();
      checkBoxEmptyEmployees = new System.Windows.Forms.CheckBox();
      checkBoxEmptyProjects = new System.Windows.Forms.CheckBox();
      checkBoxShowOk = new System.Windows.Forms.CheckBox();
      checkBoxShowIgnored = new System.Windows.Forms.CheckBox();
      buttonStartManual = new System.Windows.Forms.Button();
      buttonRefreshStatus = new System.Windows.Forms.Button();
      labelStatusValue = new System.Windows.Forms.Label();
      labelStatusCaption = new System.Windows.Forms.Label();
      grid = new GridBase();
      contextMenuStrip1 = new ContextMenuStrip(components);
      toolStripMenuItemIgnore = new ToolStripMenuItem();
      toolStripMenuItemUnIgnore = new ToolStripMenuItem();
      panelMain.SuspendLayout();
      groupBoxStatus.SuspendLayout();
      contextMenuStrip1.SuspendLayout();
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
      panelMain.Controls.Add(grid);
      panelMain.Controls.Add(groupBoxStatus);
      panelMain.Size = new System.Drawing.Size(784, 375);
      // 
      // groupBoxStatus
      // 
      groupBoxStatus.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
      groupBoxStatus.Controls.Add(checkBoxEmptyEmployees);
      groupBoxStatus.Controls.Add(checkBoxEmptyProjects);
      groupBoxStatus.Controls.Add(checkBoxShowOk);
      groupBoxStatus.Controls.Add(checkBoxShowIgnored);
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
      // checkBoxEmptyEmployees
      // 
      checkBoxEmptyEmployees.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      checkBoxEmptyEmployees.AutoSize = true;
      checkBoxEmptyEmployees.Location = new System.Drawing.Point(241, 28);
      checkBoxEmptyEmployees.Name = "checkBoxEmptyEmployees";
      checkBoxEmptyEmployees.Size = new System.Drawing.Size(150, 17);
      checkBoxEmptyEmployees.TabIndex = 3;
      checkBoxEmptyEmployees.Text = "Neue Mitarbeiter anzeigen";
      checkBoxEmptyEmployees.UseVisualStyleBackColor = true;
      // 
      // checkBoxEmptyProjects
      // 
      checkBoxEmptyProjects.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      checkBoxEmptyProjects.AutoSize = true;
      checkBoxEmptyProjects.Location = new System.Drawing.Point(241, 9);
      checkBoxEmptyProjects.Name = "checkBoxEmptyProjects";
      checkBoxEmptyProjects.Size = new System.Drawing.Size(140, 17);
      checkBoxEmptyProjects.TabIndex = 2;
      checkBoxEmptyProjects.Text = "Neue Projekte anzeigen";
      checkBoxEmptyProjects.UseVisualStyleBackColor = true;
      // 
      // checkBoxShowOk
      // 
      checkBoxShowOk.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      checkBoxShowOk.AutoSize = true;
      checkBoxShowOk.Location = new System.Drawing.Point(403, 28);
      checkBoxShowOk.Name = "checkBoxShowOk";
      checkBoxShowOk.Size = new System.Drawing.Size(180, 17);
      checkBoxShowOk.TabIndex = 5;
      checkBoxShowOk.Text = "Erfolgreiche Positionen anzeigen";
      checkBoxShowOk.UseVisualStyleBackColor = true;
      // 
      // checkBoxShowIgnored
      // 
      checkBoxShowIgnored.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      checkBoxShowIgnored.AutoSize = true;
      checkBoxShowIgnored.Location = new System.Drawing.Point(403, 9);
      checkBoxShowIgnored.Name = "checkBoxShowIgnored";
      checkBoxShowIgnored.Size = new System.Drawing.Size(168, 17);
      checkBoxShowIgnored.TabIndex = 4;
      checkBoxShowIgnored.Text = "Ignorierte Positionen anzeigen";
      checkBoxShowIgnored.UseVisualStyleBackColor = true;
      // 
      // buttonStartManual
      // 
      buttonStartManual.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      buttonStartManual.Location = new System.Drawing.Point(618, 14);
      buttonStartManual.Name = "buttonStartManual";
      buttonStartManual.Size = new System.Drawing.Size(153, 24);
      buttonStartManual.TabIndex = 7;
      buttonStartManual.Text = "Import manuell starten";
      buttonStartManual.UseVisualStyleBackColor = true;
      // 
      // buttonRefreshStatus
      // 
      buttonRefreshStatus.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      buttonRefreshStatus.Location = new System.Drawing.Point(589, 14);
      buttonRefreshStatus.Name = "buttonRefreshStatus";
      buttonRefreshStatus.Size = new System.Drawing.Size(24, 24);
      buttonRefreshStatus.TabIndex = 6;
      buttonRefreshStatus.UseVisualStyleBackColor = true;
      // 
      // labelStatusValue
      // 
      labelStatusValue.AutoSize = true;
      labelStatusValue.Location = new System.Drawing.Point(138, 19);
      labelStatusValue.Name = "labelStatusValue";
      labelStatusValue.Size = new System.Drawing.Size(64, 13);
      labelStatusValue.TabIndex = 1;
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
      // grid
      // 
      grid.AllowAddNew = AllowAddNew.No;
      grid.AllowCustomSort = false;
      grid.AllowEdit = false;
      grid.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
      grid.ContextMenuStrip = contextMenuStrip1;
      grid.FullRowSelect = true;
      grid.HandleKeys = true;
      grid.Location = new System.Drawing.Point(12, 54);
      grid.Name = "grid";
      grid.SelectOnRightClick = false;
      grid.Size = new System.Drawing.Size(760, 315);
      grid.TabIndex = 0;
      // 
      // contextMenuStrip1
      // 
      contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItemIgnore,
            toolStripMenuItemUnIgnore});
      contextMenuStrip1.Name = "contextMenuStrip1";
      contextMenuStrip1.Size = new System.Drawing.Size(262, 48);
      // 
      // toolStripMenuItemIgnore
      // 
      toolStripMenuItemIgnore.Name = "toolStripMenuItemIgnore";
      toolStripMenuItemIgnore.Size = new System.Drawing.Size(261, 22);
      toolStripMenuItemIgnore.Text = "Selektierte Einträge ignorieren";
      // 
      // toolStripMenuItemUnIgnore
      // 
      toolStripMenuItemUnIgnore.Name = "toolStripMenuItemUnIgnore";
      toolStripMenuItemUnIgnore.Size = new System.Drawing.Size(261, 22);
      toolStripMenuItemUnIgnore.Text = "Selektierte Einträge nicht ignorieren";
      // 
      // FormBlueAntSync
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      ClientSize = new System.Drawing.Size(784, 428);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      MaximizeBox = true;
      Name = "FormBlueAntSync";
      ShowButtonApply = true;
      ShowButtonCancel = true;
      ShowButtonOk = true;
      ShowDialogButtonPanel = true;
      ShowIcon = false;
      ShowStatusStrip = true;
      ShowStatusStripSizingGrip = true;
      Text = "BlueAnt Buchungen";
      Controls.SetChildIndex(panelMain, 0);
      panelMain.ResumeLayout(false);
      groupBoxStatus.ResumeLayout(false);
      groupBoxStatus.PerformLayout();
      contextMenuStrip1.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
