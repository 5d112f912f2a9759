/*
 * Shows a read-only grid of time entries for a list of employees over a date range. The
 * constructor stores the filter and builds the window title. OnLoad starts the background worker:
 * its work step loads entries through the controller off the UI thread, and the completion handler
 * then builds columns, binds the loaded entries and applies column widths. Widths are kept in
 * application settings, seeded on first use, restored on later openings and written back on
 * closing. Rows whose entry is marked temporary are drawn in italics.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Controller;
using Prime.Client.Properties;
using Infragistics.Win.UltraWinGrid;

namespace Prime.Client.Forms {
  public class FormTimeEntries : BaseDialog
  {
    #region Properties

    private string UserName { get; set; }
    /// <summary>
    /// The count of this list decides one column argument in the completion handler.
    /// </summary>
    private List<int> Employees { get; set; }
    private DateTime DateFrom { get; set; }
    private DateTime DateTo { get; set; }

    /// <summary>
    /// Filled by LoadData on the worker thread and read by the completion handler, which binds its
    /// TimeEntries list to the grid.
    /// </summary>
    private readonly TimeEntriesController timeEntriesController;

    #endregion

    #region Constructor, dispose

    public FormTimeEntries(string userName, List<int> employees, DateTime dateFrom, DateTime? dateTo)
    {
      try {
        InitializeComponent();

        UserName = userName;
        Employees = employees;
        DateFrom = dateFrom;
        // A null end date becomes DateTime.MaxValue. The load then has no upper bound, and the
        // title below takes its range form ending at that value.
        DateTo = dateTo ?? DateTime.MaxValue;

        timeEntriesController = new TimeEntriesController();

        // The full DateTime values are compared, time of day included. Two equal timestamps give
        // the single-date title, while the same day with different times still gives the range
        // form.
        Text = DateFrom != DateTo
          ? String.Format("Buchungen von {0} vom {1} bis {2}", UserName, DateFrom.ToShortDateString(), DateTo.ToShortDateString())
          : String.Format("Buchungen von {0} vom {1}", UserName, DateFrom.ToShortDateString());

        // Overrides the designer setting, so the Apply button is not shown.
        ShowButtonApply = false;
      }
      catch (Exception eException) {
        // Any failure while setting up is reported, and the dialog closes instead of opening
        // half-built.
        Globals.HandleException(eException);
        this.Close();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region BackgroundWorker

    protected override void OnLoad(EventArgs e)
    {
      // The load starts before the base OnLoad runs, so data fetching begins as the form first
      // loads.
      RunBackgroundWorker();
      base.OnLoad(e);
    }

    protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
    {
      // The data is loaded before the base handler runs; an exception here reaches the
      // completion handler, where the base handler reports it and closes the dialog.
      timeEntriesController.LoadData(DateFrom, DateTo, Employees, new List<Guid>());

      base.OnBackgroundWorkerDoWork(sender, e);
    }

    protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      try {
        // After a failed load no columns are built; the base handler reports the error and
        // closes the dialog.
        if (e.Error != null) {
          base.OnBackgroundWorkerRunCompleted(sender, e);
          return;
        }

        // The fourth argument is true only when the column would repeat one value: a single
        // employee here, and a range that starts and ends on the same calendar day for Date.
        timeEntryGrid.AddColumn("EmployeeName", "Mitarbeiter", typeof(String), (Employees.Count == 1));
        timeEntryGrid.Columns["EmployeeName"].Width = 130;

        timeEntryGrid.AddColumn("Date", "Datum", typeof(DateTime), (DateFrom.Date == DateTo.Date));
        timeEntryGrid.Columns["Date"].Width = 70;

        timeEntryGrid.AddColumn("CustomerName", "Kunde/Produkt", typeof(string), false);
        timeEntryGrid.Columns["CustomerName"].Width = 140;

        timeEntryGrid.AddColumn("ProjectName", "Projekt", typeof(string), false);
        timeEntryGrid.Columns["ProjectName"].Width = 140;

        timeEntryGrid.AddColumn("ProjectTaskName", "Vorgang", typeof(string), false);
        timeEntryGrid.Columns["ProjectTaskName"].Width = 180;

        timeEntryGrid.AddColumn("ActivityTypeName", "Leistungsart", typeof(string), false);
        timeEntryGrid.Columns["ActivityTypeName"].Width = 120;

        // Format displays durations with two decimals, and the alignment below right-aligns them.
        timeEntryGrid.AddColumn("Duration", "Std.", typeof(String), false).Format = "0.00";
        timeEntryGrid.Columns["Duration"].Width = 35;
        timeEntryGrid.Columns["Duration"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

        timeEntryGrid.AddColumn("Description", "Beschreibung", typeof(string), false);

        timeEntryGrid.SetDataSource(timeEntriesController.TimeEntries);
        timeEntryGrid.Grid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
        timeEntryGrid.Grid.InitializeRow += new InitializeRowEventHandler(GridInitializeRow);
        timeEntryGrid.Grid.DisplayLayout.GroupByBox.Hidden = false;
        timeEntryGrid.Grid.DisplayLayout.Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.SummaryCells;
        timeEntryGrid.Grid.DisplayLayout.Override.GroupByRowDescriptionMask = "[value]:";

        // With no stored widths, the widths just set are recorded for every column and saved at
        // once. The dictionary therefore exists before OnClosing writes into it.
        if (Prime.Client.Properties.ApplicationSettings.Default.TimeRecordDetailGridSizes == null) {

          Prime.Client.Properties.ApplicationSettings.Default.TimeRecordDetailGridSizes = new Dictionary<string, int>();

          foreach (UltraGridColumn eGridColumn in timeEntryGrid.Columns) {
            Prime.Client.Properties.ApplicationSettings.Default.TimeRecordDetailGridSizes.Add(eGridColumn.Key, eGridColumn.Width);
          }

          Prime.Client.Properties.ApplicationSettings.Default.Save();
        }
        else {

          // On later openings each stored width is applied to the column with the same key,
          // replacing the defaults set above.
          foreach (KeyValuePair<string, int> entry in Prime.Client.Properties.ApplicationSettings.Default.TimeRecordDetailGridSizes) {
            timeEntryGrid.Columns[entry.Key].Width = entry.Value;
          }
        }

        // Runs after the stored widths, so Description is always sized to the text of its visible
        // rows rather than to a saved value.
        timeEntryGrid.Columns["Description"].PerformAutoResize(PerformAutoSizeType.VisibleRows, AutoResizeColumnWidthOptions.All);

        base.OnBackgroundWorkerRunCompleted(sender, e);
        // Called after the base completion handler so the buttons reflect the finished load.
        UpdateDialogButtons();
      }
      catch (Exception eException) {
        Globals.HandleException(eException);
        this.Close();
      }
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      try {
        foreach (UltraGridColumn eGridColumn in timeEntryGrid.Columns) {
          // The indexer overwrites existing keys and adds new ones, so the saved set follows the
          // grid's current columns.
          Prime.Client.Properties.ApplicationSettings.Default.TimeRecordDetailGridSizes[eGridColumn.Key] = eGridColumn.Width;
        }

        Prime.Client.Properties.ApplicationSettings.Default.Save();

        base.OnClosing(e);
      }
      catch (Exception eException) {
        Globals.HandleException(eException);
        this.Close();
      }
    }

    private void GridInitializeRow(object sender, InitializeRowEventArgs e)
    {
      try {
        // Only rows bound to a TimeEntryData with IsTemp set are changed. Other rows keep the
        // default font.
        if (e.Row.ListObject is Prime.Client.Entities.TimeEntryData && (e.Row.ListObject as Prime.Client.Entities.TimeEntryData).IsTemp) {
          foreach (UltraGridCell CurCell in e.Row.Cells) {
            CurCell.Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
          }
        }
      }
      catch (Exception eException) {
        Globals.HandleException(eException);
        this.Close();
      }

    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTimeEntries));
      this.timeEntryGrid = new Prime.Client.Controls.GridBase();
      this.panelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(860, 4);
      this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
      // 
      // buttonApply
      // 
      this.buttonApply.Location = new System.Drawing.Point(952, 4);
      this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
      this.buttonApply.Visible = false;
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(1044, 4);
      this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
      this.buttonCancel.Visible = false;
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add(this.timeEntryGrid);
      this.panelMain.Margin = new System.Windows.Forms.Padding(4);
      this.panelMain.Size = new System.Drawing.Size(1134, 308);
      // 
      // timeEntryGrid
      // 
      this.timeEntryGrid.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
      this.timeEntryGrid.AllowCustomSort = false;
      this.timeEntryGrid.AllowEdit = false;
      this.timeEntryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.timeEntryGrid.FullRowSelect = true;
      this.timeEntryGrid.HandleKeys = true;
      this.timeEntryGrid.Location = new System.Drawing.Point(0, 0);
      this.timeEntryGrid.Name = "timeEntryGrid";
      this.timeEntryGrid.SelectOnRightClick = false;
      this.timeEntryGrid.Size = new System.Drawing.Size(1134, 308);
      this.timeEntryGrid.TabIndex = 0;
      // 
      // FormTimeEntries
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1134, 361);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MinimumSize = new System.Drawing.Size(550, 200);
      this.Name = "FormTimeEntries";
      this.ShowButtonApply = true;
      this.ShowButtonCancel = true;
      this.ShowButtonOk = true;
      this.ShowDialogButtonPanel = true;
      this.ShowStatusStrip = true;
      this.ShowStatusStripSizingGrip = true;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "Buchungen";
      this.panelMain.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    private System.ComponentModel.IContainer components;
    private Controls.GridBase timeEntryGrid;

    #endregion

  }
}
