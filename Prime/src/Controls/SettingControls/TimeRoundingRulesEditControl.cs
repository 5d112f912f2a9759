/*
 * Edits the list of time rounding rules in an UltraGrid and reports each edit through the
 * RulesChanged event. Initialize must run first: it sets the settings controller that
 * DefaultRuleId reads and writes, then LoadData wraps each cached rule in a TimeRuleData and binds
 * the list. Adding and deleting change only the in-memory list and entity states. SaveChanges then
 * sends the remaining rules, together with the cached ones, to a batch update and reloads on
 * success. Which rule is the default is held in the accounting settings, and the Default column
 * mirrors it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Prime.DataObjects;
using Prime.Client.Caching;
using Prime.Common;
using Prime.Controller;
using Prime.Entities;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace Prime.Client.Controls.SettingControls {
  public partial class TimeRoundingRulesEditControl : UserControl {

    public event EventHandler RulesChanged;

    private List<TimeRuleData> list;
    private PrimeSettingsController controller;
    private Form myWindow;
    /// <summary>
    /// Ids for unsaved rules count down from -1, so each new row added in this control gets a
    /// distinct id.
    /// </summary>
    private int tempId = -1;

    public TimeRoundingRulesEditControl() {
      InitializeComponent();
      InitGrid();
      buttonAdd.Click += OnButtonAddClick;
      buttonDelete.Click += OnButtonDeleteClick;
    }

    [DefaultValue(-1)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int? DefaultRuleId {
      // The controller is only set in Initialize, so reading or writing this earlier throws a
      // NullReferenceException.
      get { return controller.AccountingSettings.DefaultTimeRoundingId; }
      set { controller.AccountingSettings.DefaultTimeRoundingId = value; }
    }

    public void Initialize(PrimeSettingsController settingsController, Form myWindow) {
      this.controller = settingsController;
      LoadData(true);
    }

    /// <summary>
    /// Loads the time rounding rules and puts them to the UltraGrid
    /// </summary>
    public void LoadData(bool reload) {
      // Rebuilding the list discards unsaved rows and their states, and each new wrapper's
      // PropertyChanged is routed to RulesChanged.
      CacheManager.Instance.TimeRoundingRuleCache.Refresh(reload);
      var timeRoundingRules = CacheManager.Instance.TimeRoundingRuleCache.GetAll();
      list = new List<TimeRuleData>(timeRoundingRules.Count);
      foreach (TimeRoundingRuleData timeRoundingRule in timeRoundingRules) {
        var entity = new TimeRuleData(timeRoundingRule);
        list.Add(entity);
        entity.PropertyChanged += OnItemPropertyChanged;
      }
      ultraGrid.SetDataBinding(list, null, true);
    }

    private void InitGrid() {
      ultraGrid.InitializeRow += OnUltraGridInitializeRow;
      ultraGrid.CellChange += OnUltraGridCellChange;
      ultraGrid.AfterRowActivate += OnUltraGridAfterRowActivate;
      // OnCellChange updates the bound item as soon as a cell's value changes, without waiting for
      // the user to leave the cell or row.
      ultraGrid.UpdateMode = UpdateMode.OnCellChange;

      var band = ultraGrid.DisplayLayout.Bands[0];
      band.Override.MinRowHeight = 24;
      band.Override.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;

      int visiblePosition = 0;

      UltraGridColumn column = band.Columns.Add("Id", "ID");
      column.Header.VisiblePosition = visiblePosition++;
      column.Hidden = true;
      column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

      column = band.Columns.Add("Enabled", "Aktiv");
      column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      column.Header.VisiblePosition = visiblePosition++;
      column.DataType = typeof(bool);

      column = band.Columns.Add("Interval", "Runden auf");
      column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      column.Header.VisiblePosition = visiblePosition++;
      column.DataType = typeof(int);

      column = band.Columns.Add("Midpoint", "Toleranz");
      column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      column.Header.VisiblePosition = visiblePosition++;
      column.DataType = typeof(int);
      column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerWithSpin;

      column = band.Columns.Add("RoundDown", "AR");
      column.Header.VisiblePosition = visiblePosition++;
      column.DataType = typeof(bool);
      column.Header.ToolTipText = "Abrunden wenn der Toleranzwert nicht erreicht wird";

      column = band.Columns.Add("Default", "Auto");
      column.Header.VisiblePosition = visiblePosition;
      column.DataType = typeof(bool);
      column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
    }

    private void OnButtonAddClick(object sender, EventArgs e) {
      try {
        // For example, the first click adds a rule with Id -1 and the next one a rule with Id -2.
        var rule = new TimeRuleData(new TimeRoundingRuleData { Id = this.tempId });
        rule.State = EntityState.New;
        this.tempId--;
        list.Add(rule);
        ultraGrid.Rows.Refresh(RefreshRow.ReloadData);
        RaiseChangedEvent();
      } catch (Exception ex) {
        Globals.HandleException(ex);
      }
    }

    private void OnButtonDeleteClick(object sender, EventArgs e) {
      try {
        if (ultraGrid.ActiveRow == null)
          return;

        var item = (TimeRuleData) ultraGrid.ActiveRow.ListObject;
        // Stored rules go to the change information window with a CanDelete check on their Id and
        // ExecuteDelete as the action. New rules were never saved, so they are removed at once.
        if (item.State != EntityState.New) { // exists in database
          App.MyMainWindow.ShowChangeInformationWindow(
            () => WebService.WebServiceCache.TimeRoundingRuleService.CanDelete(item.Id),
            () => true,
            () => ExecuteDelete(item),
            "DeleteTimeRoundingRule16");
        } else {
          ExecuteDelete(item);
        }
      } catch (Exception ex) {
        Globals.HandleException(ex);
      }
    }

    private void ExecuteDelete(TimeRuleData item) {
      // Once the item is removed, SaveChanges no longer sends it, while the cached list passed to
      // the batch update still holds it. If the item was the default, the default is cleared.
      item.State = EntityState.Deleted;
      this.list.Remove(item);

      if (item.Id == DefaultRuleId)
        DefaultRuleId = null;

      ultraGrid.Rows.Refresh(RefreshRow.ReloadData);
      RaiseChangedEvent();
    }

    private void OnUltraGridAfterRowActivate(object sender, EventArgs e) {
      buttonDelete.Enabled = ultraGrid.ActiveRow != null;
    }

    private void OnUltraGridInitializeRow(object sender, InitializeRowEventArgs e) {
      var data = (TimeRuleData) e.Row.ListObject;
      // Only the row whose Id equals DefaultRuleId is checked, so at most one Default box appears
      // set.
      if (DefaultRuleId.HasValue && DefaultRuleId.Value == data.Id)
        e.Row.Cells["Default"].Value = true;
      else
        e.Row.Cells["Default"].Value = false;
    }

    private void OnUltraGridCellChange(object sender, CellEventArgs e) {
      if (e.Cell.Column.Key == "Default") {
        var data = (TimeRuleData) e.Cell.Row.ListObject;
        // EditorResolved gives the checkbox's new state during the change. For example, with
        // default 3, checking rule 5 sets DefaultRuleId to 5, and the FireInitializeRow refresh
        // then unchecks row 3. Unchecking a row that is not the default leaves the default as it
        // is.
        if ((bool) e.Cell.EditorResolved.Value)
          DefaultRuleId = data.Id;
        else {
          if (DefaultRuleId == data.Id)
            DefaultRuleId = null;
        }
        ultraGrid.Rows.Refresh(RefreshRow.FireInitializeRow);
      }
      // The event is raised for edits in any column, not only Default.
      RaiseChangedEvent();
    }

    public bool SaveChanges() {
      var rulesList = new List<TimeRoundingRuleData>();
      foreach (var rule in list)
        if (rule.State != EntityState.Deleted) {
          rulesList.Add(rule.Data);
        }

      var result = CacheManager.Instance.BatchUpdateTimeRoundingRules(rulesList, CacheManager.Instance.TimeRoundingRuleCache.GetAll());
      if (!result.Result) {
        // On failure, the rules refused for deletion are listed by their Interval. The grid is not
        // reloaded, so the edits stay visible.
        if (result.NotDeleted != null && result.NotDeleted.Count > 0) {
          var sb = new System.Text.StringBuilder();
          sb.Append("Folgende Rundgungsregeln konnten nicht gelöscht werden, da sie bereits verwendet werden:");
          sb.AppendLine();
          sb.AppendLine();
          foreach (TimeRoundingRuleData rule in result.NotDeleted) {
            sb.AppendLine(rule.Interval.ToString());
          }
          MessageBox.Show(sb.ToString(), "Fehler beim Speichern!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      } else {
        // Every row is visited and the last one with Default set wins; if none is set,
        // DefaultRuleId keeps its value. LoadData(false) then rebuilds the wrappers from the
        // cache.
        foreach (var row in ultraGrid.Rows) {
          if ((bool) row.Cells["Default"].Value)
            DefaultRuleId = (int) row.Cells["Id"].Value;
        }
        LoadData(false);
      }

      return result.Result;
    }

    public bool HasChanges() {
      if (list != null) {
        foreach (var rule in list) {
          // Returns true as soon as one rule has a state other than Unchanged; a null or empty
          // list gives false.
          if (rule != null && rule.State != EntityState.Unchanged) {
            return true;
          }
        }
      }
        return false;
    }

    private void OnItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
      RaiseChangedEvent();
    }

    private void RaiseChangedEvent() {
      // Copying the handler to a local first means that a subscriber removed between the null
      // check and the call cannot cause a call on null.
      EventHandler handler = this.RulesChanged;
      if (handler != null)
        handler(this, EventArgs.Empty);
    }
  }
}
