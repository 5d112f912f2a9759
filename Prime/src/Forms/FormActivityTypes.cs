/*
 * Shows the activity types in a grid dialog where they can be added, edited in the list or in a
 * separate dialog, deleted, reordered and saved. The controller's ActivityTypes list is the grid's
 * data source and the state everything shares. Each entity's OrderNumber is rewritten to match its
 * row position, and the move, insert and select code relies on that match. Toolbar button states
 * drive the Active filter, whether the hourly or the per-day price and cost columns are visible,
 * and in-list editing. On load, a background worker fills the controller; on completion the list
 * is bound to the grid and the menus are refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Controls;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Entities;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace Prime.Client.Forms
{
    public class FormActivityTypes : BaseDialog
    {
        #region type members

        /// <summary>
        /// Owns the list bound to the grid and tracks unsaved changes; its HasChanges drives the
        /// Save button and the dialog's HasChanges.
        /// </summary>
        private readonly ActivityTypesController controller;
        /// <summary>
        /// Read once in the constructor; per-day values are hourly values multiplied by it, and
        /// hourly values are per-day values divided by it.
        /// </summary>
        private readonly decimal hoursPerDay;

        private IContainer components;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _FormActivityTypes_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormActivityTypes_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormActivityTypes_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormActivityTypes_Toolbars_Dock_Area_Bottom;
        private GridBase grid;

        protected override bool HasChanges => controller.HasChanges;

        /// <summary>
        /// Null when the grid has no selection, because the cast of a null reference yields null.
        /// </summary>
        private ActivityType SelectedItem => (ActivityType)grid.SelectedItem;

        /// <summary>
        /// Write-only switch: true shows the two per-day columns, false hides them.
        /// </summary>
        private bool ShowPriceAndCostPerDay
        {
            set
            {
                grid.Columns["PricePerDay"].Hidden = !value;
                grid.Columns["CostPerDay"].Hidden = !value;
            }
        }

        private bool ShowPriceAndCostPerHour
        {
            set
            {
                grid.Columns["Price"].Hidden = !value;
                grid.Columns["Cost"].Hidden = !value;
            }
        }

        #endregion

        #region construction

        /// <summary>
        /// The grid is set up before the controller exists, so the grid handlers hooked here must
        /// not touch the controller until Load runs.
        /// </summary>
        public FormActivityTypes()
        {
            InitializeComponent();

            ultraToolbarsManager1.Tools["ViewHour"].SharedPropsInternal.SetAppearance("ViewHour");
            ultraToolbarsManager1.Tools["ViewDay"].SharedPropsInternal.SetAppearance("ViewDay");
            ultraToolbarsManager1.Tools["ViewShowInactive"].SharedPropsInternal.SetAppearance("ShowInactiveActivityType");
            ultraToolbarsManager1.Tools["Save"].SharedPropsInternal.SetAppearance("Save");
            ultraToolbarsManager1.Tools["Delete"].SharedPropsInternal.SetAppearance("DeleteActivityType");
            ultraToolbarsManager1.Tools["New"].SharedPropsInternal.SetAppearance("NewActivityType");
            ultraToolbarsManager1.Tools["Edit"].SharedPropsInternal.SetAppearance("EditActivityType");
            ultraToolbarsManager1.Tools["EditEnabled"].SharedPropsInternal.SetAppearance("DirectEdit");
            ultraToolbarsManager1.Tools["PositionUp"].SharedPropsInternal.SetAppearance("MoveUp");
            ultraToolbarsManager1.Tools["PositionDown"].SharedPropsInternal.SetAppearance("MoveDown");

            // ApplyView reads the column filter of the Active column, so the columns must be added
            // first.
            InitializeGrid();
            ApplyView();

            AskForSaveOnClose = true;

            controller = new ActivityTypesController();
            // Read before the InitializeRow handler is hooked, so every row initialized later
            // converts with this value.
            hoursPerDay = CacheManager.Instance.PrimeSettings.HoursPerDay;
            grid.Grid.InitializeRow += GridInitializeRow;
            controller.ValueChanged += ControllerValueChanged;
            // Loading is deferred to the Load event, which starts the background worker.
            Load += FormActivityTypesLoad;
        }

        #endregion

        #region background worker

        /// <summary>
        /// Runs off the UI thread, so it only fills the controller and touches no controls.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            controller.Initialize(true);
        }

        /// <summary>
        /// Back on completion the list is bound, the menus are set from the new selection and focus
        /// returns to the grid.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            grid.SelectRow(0);
            base.OnBackgroundWorkerRunCompleted(sender, e);

            FillListView();
            UpdateMenus();

            grid.Focus();
        }

        #endregion

        #region save items

        /// <summary>
        /// Rejects duplicate external ids across all activity types before anything is sent; a
        /// duplicate shows an error box and returns false without calling the controller.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                List<int> redmineIds = new List<int>();
                List<string> blueAntIds = new List<string>();

                // With the RedMine module on, each non-null RedMineId is collected, and the second
                // occurrence of a value aborts the save.
                if (CacheManager.Instance.PrimeSettings.ModuleRedMine)
                {
                    foreach(ActivityType a in controller.ActivityTypes)
                    {
                        if(a.RedMineId != null)
                        {
                            if (redmineIds.Contains((int)a.RedMineId))
                            {
                                MessageBox.Show("Bitte korrigieren Sie Ihre Eingaben!", "Doppelte RedMine Id's vergeben!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            
                            redmineIds.Add((int)a.RedMineId);
                        }
                    }
                }

                // Each BlueAntId is normalized into a ';'-terminated list without empty entries.
                // Each entry must be unique across all types and within one string. For example,
                // "A;;;B" gets ";" appended, then Replace turns it into "A;;B;", and the rebuild
                // skips the empty part to give "A;B;". Strings processed before a duplicate is
                // found keep their rewritten form.
                if (CacheManager.Instance.PrimeSettings.ModuleBlueAnt)
                {
                    foreach(ActivityType a in controller.ActivityTypes)
                    {
                        if (!string.IsNullOrEmpty(a.BlueAntId))
                        {
                            //Append semicolon at the end if there is none
                            if (!a.BlueAntId.EndsWith(";")) a.BlueAntId += ";";

                            //Remove double semicolons
                            a.BlueAntId = a.BlueAntId.Replace(";;", ";");

                            //Build a new string
                            string newString = string.Empty;
                            List<string> validStrings = new List<string>();
                            foreach(string s in a.BlueAntId.Split(';'))
                            {
                                if (s != string.Empty)
                                {
                                    if(blueAntIds.Contains(s))
                                    {
                                        MessageBox.Show("Bitte korrigieren Sie Ihre Eingaben!", "Doppelte BlueAnt Id's vergeben!", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                                        return false;
                                    }
                                    blueAntIds.Add(s);
                                    validStrings.Add(s);
                                }
                            }

                            foreach (string s in validStrings)
                            {
                                newString += s + ";";
                            }

                            a.BlueAntId = newString;
                        }
                    }
                }


                // Entities the server refused to delete are listed in a warning, but the method
                // still reports result.Result.
                var result = controller.Save();
                if (result.NotDeleted != null && result.NotDeleted.Count > 0)
                {
                    var message = new StringBuilder();
                    message.Append("Folgende Leistungsarten konnten nicht gelöscht werden, da sie bereits verwendet werden:");
                    message.AppendLine();
                    message.AppendLine();
                    foreach (var activityType in result.NotDeleted)
                    {
                        message.AppendLine(activityType.Name);
                    }
                    MessageBox.Show(this, message.ToString(), "Fehler beim Speichern!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Only a successful save rebinds the list and refreshes the menus; base.OnSave
                // runs in both cases.
                if (result.Result)
                {
                    FillListView();
                    UpdateMenus();
                }
                base.OnSave();
                return result.Result;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                return false;
            }
        }

        #endregion

        #region grid event handler

        /// <summary>
        /// Cancels every delete made through the grid itself, so rows leave only through the
        /// controller list in ExecuteDelete.
        /// </summary>
        private static void GridBeforeDelete(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Name may be neither DBNull nor an empty string; every other column only rejects DBNull.
        /// Cancelling keeps the cell's old value.
        /// </summary>
        private static void GridBeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "Name")
            {
                if (e.NewValue == DBNull.Value)
                {
                    e.Cancel = true;
                    return;
                }

                var s = (string)e.NewValue;

                if (s.Length == 0)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                if (e.NewValue == DBNull.Value)
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region add new

        /// <summary>
        /// Makes sure a row is selected, switches off in-list editing, then opens the single-item
        /// dialog with a new entity that is given the hours-per-day setting.
        /// </summary>
        private void AddNew()
        {
            if (grid.SelectedIndex == -1 && grid.Grid.Rows.Count > 0)
            {
                grid.Grid.Rows[0].Selected = true;
            }

            ((StateButtonTool)ultraToolbarsManager1.Tools["EditEnabled"]).Checked = false;
            // Unchecking EditEnabled first lets SetGridEdit restore full-row selection before the
            // modal dialog opens.
            SetGridEdit();

            var activityType = new ActivityType(CacheManager.Instance.PrimeSettings.HoursPerDay);
            var dlg = new FormActivityType(activityType);
            var dr = dlg.ShowDialog(this);

            if (dr == DialogResult.OK)
            {
                // The new entity goes after the selected row, or at the end when nothing or the
                // last row is selected. With 5 rows and row 2 selected, it is inserted at index 3;
                // with row 4 selected, it is appended. This relies on the list order matching the
                // grid row order.
                if (grid.SelectedIndex < 0 || grid.SelectedIndex >= grid.RowCount - 1)
                {
                    controller.ActivityTypes.Add(activityType);
                }
                else
                {
                    controller.ActivityTypes.Insert(grid.SelectedIndex + 1, activityType);
                }
                // Renumbering makes the new entity's OrderNumber equal to its row, and SelectItem
                // depends on that.
                GridAfterSortChange(null, null);

                SelectItem(activityType);

                UpdateMenus();
            }
        }

        #endregion

        #region apply view

        /// <summary>
        /// With ViewShowInactive unchecked, the Active column filter keeps only rows whose Active
        /// is true; when checked, the filter is cleared and all rows show. The button icon is
        /// switched to match.
        /// </summary>
        private void ApplyView()
        {
            try
            {
                var btn = (StateButtonTool)ultraToolbarsManager1.Tools["ViewShowInactive"];

                grid.Grid.BeginUpdate();

                var cf = grid.Grid.Rows.Band.ColumnFilters["Active"];
                cf.ClearFilterConditions();
                if (!btn.Checked)
                {
                    cf.FilterConditions.Add(FilterComparisionOperator.Equals, true);
                }

                ((ToolBase)btn).SharedPropsInternal.SetAppearance(!btn.Checked ? "ShowActiveActivityType" : "ShowInactiveActivityType");
            }
            finally
            {
                // EndUpdate sits in finally so the grid resumes painting even if the filter change
                // throws.
                grid.Grid.EndUpdate();
            }
        }

        #endregion

        #region event handler

        /// <summary>
        /// Any value change in the controller refreshes the dialog's buttons.
        /// </summary>
        private void ControllerValueChanged(object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        /// <summary>
        /// A new entity that was never saved is removed directly. Any other entity goes to the main
        /// window's change window together with a server CanDelete query on its Guid and
        /// ExecuteDelete as the action.
        /// </summary>
        private void DeleteSelectedActivityType()
        {
            if (SelectedItem != null)
            {
                if (((ActivityType)grid.SelectedItem).State != EntityState.New)
                {
                    App.MyMainWindow.ShowChangeInformationWindow(() => WebServiceCache.ActivityTypeService.CanDelete(((ActivityType)grid.SelectedItem).Guid), () => true, ExecuteDelete, "DeleteActivityType16", false);
                }
                else
                {
                    ExecuteDelete();
                }
                GridAfterSortChange(null, null);
            }
        }

        /// <summary>
        /// Removes the selected entity from the list and then selects the row now at the same
        /// index, clamped to the last row. For example, deleting row 4 of 5 leaves 4 rows, so index
        /// 3 is selected; deleting the only row gives -1, so nothing is selected.
        /// </summary>
        private void ExecuteDelete()
        {
            var oldIndex = grid.SelectedIndex;
            controller.ActivityTypes.Remove((ActivityType)grid.SelectedItem);

            if (oldIndex >= grid.RowCount)
            {
                oldIndex = grid.RowCount - 1;
            }

            if (oldIndex >= 0)
            {
                grid.SelectRow(oldIndex);
            }

            UpdateMenus();
        }

        /// <summary>
        /// Editing happens in the main window's activity-type form, working on the same entity
        /// object.
        /// </summary>
        private void Edit()
        {
            if (grid.SelectedItem != null)
            {
                App.MyMainWindow.ShowFormActivityType((ActivityType)grid.SelectedItem);
                UpdateMenus();
            }
        }

        private void FillListView()
        {
            grid.SetDataSource(controller.ActivityTypes, true);
        }

        private void FormActivityTypesLoad(object sender, EventArgs e)
        {
            RunBackgroundWorker();
            UpdateMenus();
        }

        private void GridSelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateMenus();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void GridDoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Inactive rows get the configured inactive text color.
        /// </summary>
        private void GridInitializeRow(object sender, InitializeRowEventArgs e)
        {
            var at = (ActivityType)e.Row.ListObject;
            e.Row.Appearance.ForeColor = at.Active ? SystemColors.WindowText : UserSettings.Default.ColorInactive;

            // On first initialization, the per-day cells are derived from the hourly ones; with
            // Price 80 and 8 hours per day, PricePerDay is 640.
            if (!e.ReInitialize)
            {
                e.Row.Cells["PricePerDay"].Value = (decimal)e.Row.Cells["Price"].Value * hoursPerDay;
                e.Row.Cells["CostPerDay"].Value = (decimal)e.Row.Cells["Cost"].Value * hoursPerDay;
            }
            else
            {
                if ((decimal)e.Row.Cells["PricePerDay"].Value != (decimal)e.Row.Cells["Price"].Value * hoursPerDay)
                {
                    e.Row.Cells["Price"].Value = (decimal)e.Row.Cells["PricePerDay"].Value / hoursPerDay;
                }

                if ((decimal)e.Row.Cells["CostPerDay"].Value != (decimal)e.Row.Cells["Cost"].Value * hoursPerDay)
                {
                    e.Row.Cells["Cost"].Value = (decimal)e.Row.Cells["CostPerDay"].Value / hoursPerDay;
                }
            }
        }

        /// <summary>
        /// Ctrl+Up and Ctrl+Down move the selected row and swallow the key. Return edits, Insert
        /// adds and Delete deletes the selected row, and these keys are passed on.
        /// </summary>
        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        if (e.Control)
                        {
                            MoveSelectedItemUp();
                            e.Handled = true;
                        }
                        break;

                    case Keys.Down:
                        if (e.Control)
                        {
                            MoveSelectedItemDown();
                            e.Handled = true;
                        }
                        break;

                    case Keys.Return:
                        Edit();
                        break;

                    case Keys.Insert:
                        AddNew();
                        break;

                    case Keys.Delete:
                        DeleteSelectedActivityType();
                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region grid initialize

        /// <summary>
        /// Hooks the grid events and defines the columns. The fourth AddColumn argument is set for
        /// bookkeeping columns and for the RedMine and BlueAnt columns when their module is off.
        /// The hourly Price and Cost columns start with it set, which matches ViewDay being checked
        /// at start.
        /// </summary>
        private void InitializeGrid()
        {
            grid.SelectedItemChanged += GridSelectedItemChanged;
            grid.Grid.DoubleClickRow += GridDoubleClickRow;
            grid.BeforeDelete += GridBeforeDelete;

            grid.AllowCustomSort = true;
            grid.Grid.BeforeCellUpdate += GridBeforeCellUpdate;

            grid.Grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            grid.AddColumn("Guid", "Guid", typeof(Guid), true);
            grid.AddColumnNonSizable("Active", "Aktiv", typeof(bool), false, 40);
            var column = grid.AddColumn("Name", "Bezeichnung", typeof(string), false, 200, 60, 1000);
            column.DefaultCellValue = string.Empty;
            column.MaxLength = 100;
            column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            column = grid.AddColumn("Code", "Kürzel", typeof(string), false, 60, 60, 80);
            column.DefaultCellValue = string.Empty;
            column.MaxLength = 10;
            column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            column = grid.AddColumn("Price", "Preis/h", typeof(decimal), true, 60, 60, 80);
            column.DefaultCellValue = 0d;
            column.Header.Appearance.TextHAlign = HAlign.Right;
            column = grid.AddColumn("PricePerDay", "Preis/PT", typeof(decimal), false, 60, 60, 80);
            column.DefaultCellValue = 0d;
            column.Header.Appearance.TextHAlign = HAlign.Right;
            column = grid.AddColumn("Cost", "Kosten/h", typeof(decimal), true, 60, 60, 80);
            column.Header.Appearance.TextHAlign = HAlign.Right;
            column = grid.AddColumn("CostPerDay", "Kosten/PT", typeof(decimal), false, 60, 60, 80);
            column.Header.Appearance.TextHAlign = HAlign.Right;
            grid.AddColumn("OrderNumber", "Position", typeof(int), true);
            // Rows are kept sorted by OrderNumber, which the move methods and
            // GetNextActive/GetPreviousActive treat as the row index.
            grid.AddSortedColumn("OrderNumber", false, false);
            grid.AddColumn("_state", "_state", typeof(int), true);

            // Every sort change renumbers OrderNumber to the new row order.
            grid.Grid.AfterSortChange += GridAfterSortChange;

            UltraGridColumn redmineColumn = grid.AddColumn("RedMineId", "RedMine Id",
                                       typeof(int?), CacheManager.Instance.PrimeSettings.ModuleRedMine == false,
                                       70, 70, 70);
            redmineColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.MaskedEdit;
            redmineColumn.CellAppearance.TextHAlign = HAlign.Right;
            // Seven mask digits match the MaxValue of 9999999, and MinValue 0 rules out negative
            // ids.
            redmineColumn.MaskInput = "nnnnnnn";
            redmineColumn.PromptChar = ' ';
            redmineColumn.MaxValue = 9999999;
            redmineColumn.MinValue = 0;

            grid.AddColumn("BlueAntId", "BlueAnt Ids", typeof(string), CacheManager.Instance.PrimeSettings.ModuleBlueAnt == false, 200, 100, 400);
        }

        #endregion

        #region sort

        /// <summary>
        /// Applies the current sort, then writes each row's position 0..n-1 into OrderNumber so the
        /// stored order follows what is shown. AddNew and the delete path call it with null
        /// arguments.
        /// </summary>
        private void GridAfterSortChange(object sender, BandEventArgs e)
        {
            grid.RefreshSort();
            var position = 0;
            foreach (UltraGridRow row in grid.Grid.Rows)
            {
                ((ActivityType)row.ListObject).OrderNumber = position;
                position++;
            }
        }

        /// <summary>
        /// Detaches the renumber handler while re-sorting by OrderNumber, so the swap below is not
        /// overwritten halfway; it is reattached at the end.
        /// </summary>
        private void MoveSelectedItemDown()
        {
            grid.Grid.AfterSortChange -= GridAfterSortChange;
            grid.ClearSort();
            grid.AddSortedColumn("OrderNumber", false, false);
            var selectedItem = SelectedItem;

            var lastEditedGuid = new Tuple<Guid, int>(Guid.Empty, 0);
            var testEditMode = false;
            // Walks rows top to bottom. When the selected row is found, the next visible row is
            // located, the selected OrderNumber grows by that offset, and each later row, up to
            // and including that target, is decremented. For example, with order 0..4, the
            // selection at 1, row 2 hidden and row 3 active, the offset is 2: the selection
            // becomes 3 and rows 2 and 3 become 1 and 2.
            for (var i = 0; i < grid.Grid.Rows.Count; i++)
            {
                var at = (ActivityType)grid.Grid.Rows[i].ListObject;
                if (testEditMode)
                {
                    at.OrderNumber--;
                    if (at.Guid == lastEditedGuid.Item1)
                    {
                        break;
                    }
                }

                // The last row (OrderNumber n-1) cannot move further down.
                if (at.Guid != selectedItem.Guid || at.OrderNumber >= grid.Grid.Rows.Count - 1)
                {
                    continue;
                }

                var nextSelectedGuid = GetNextActive(at.OrderNumber);

                // No visible row below, so nothing moves.
                if (nextSelectedGuid.Item1 == Guid.Empty)
                {
                    continue;
                }

                at.OrderNumber += nextSelectedGuid.Item2;
                lastEditedGuid = nextSelectedGuid;
                testEditMode = true;

            }
            grid.RefreshSort();
            grid.Grid.AfterSortChange += GridAfterSortChange;
        }

        /// <summary>
        /// Mirror of MoveSelectedItemDown: it walks bottom to top, subtracts the offset to the
        /// previous visible row and increments the rows in between, up to and including that
        /// target.
        /// </summary>
        private void MoveSelectedItemUp()
        {
            grid.Grid.AfterSortChange -= GridAfterSortChange;
            grid.ClearSort();
            grid.AddSortedColumn("OrderNumber", false, false);
            var selectedItem = SelectedItem;

            var lastEditedGuid = new Tuple<Guid, int>(Guid.Empty, 0);
            var testEditMode = false;
            for (var i = grid.Grid.Rows.Count - 1; i >= 0; i--)
            {
                var at = (ActivityType)grid.Grid.Rows[i].ListObject;

                if (testEditMode)
                {
                    at.OrderNumber++;
                    if (at.Guid == lastEditedGuid.Item1)
                    {
                        break;
                    }
                }

                // The first row (OrderNumber 0) cannot move further up.
                if (at.Guid != selectedItem.Guid || at.OrderNumber <= 0)
                {
                    continue;
                }

                var nextSelectedGuid = GetPreviousActive(at.OrderNumber);

                if (nextSelectedGuid.Item1 == Guid.Empty)
                {
                    continue;
                }

                at.OrderNumber -= nextSelectedGuid.Item2;
                lastEditedGuid = nextSelectedGuid;
                testEditMode = true;

            }
            grid.RefreshSort();
            grid.Grid.AfterSortChange += GridAfterSortChange;
        }

        /// <summary>
        /// Scans the rows after startPosition and returns the Guid of the first row that is visible
        /// under the Active filter, with its distance. When inactive rows are hidden, they are
        /// skipped and counted in the offset. Guid.Empty with offset 0 means no such row.
        /// </summary>
        public Tuple<Guid, int> GetNextActive(int startPosition)
        {
            var activeOnly = !((StateButtonTool)ultraToolbarsManager1.Tools["ViewShowInactive"]).Checked;
            startPosition++;
            var offset = 1;
            for (var i = startPosition; i < grid.Grid.Rows.Count; i++)
            {
                var at = (ActivityType)grid.Grid.Rows[i].ListObject;
                if (at.Active || !activeOnly) return new Tuple<Guid, int>(at.Guid, offset);
                offset++;
            }
            return new Tuple<Guid, int>(Guid.Empty, 0);
        }

        /// <summary>
        /// Same scan as GetNextActive, going upward from the row before startPosition.
        /// </summary>
        public Tuple<Guid, int> GetPreviousActive(int startPosition)
        {
            var activeOnly = !((StateButtonTool)ultraToolbarsManager1.Tools["ViewShowInactive"]).Checked;
            startPosition--;
            var offset = 1;
            for (var i = startPosition; i >= 0; i--)
            {
                var at = (ActivityType)grid.Grid.Rows[i].ListObject;
                if (at.Active || !activeOnly) return new Tuple<Guid, int>(at.Guid, offset);
                offset++;
            }
            return new Tuple<Guid, int>(Guid.Empty, 0);
        }

        #endregion

        #region select item

        /// <summary>
        /// Uses OrderNumber as the row index, so it is only correct right after renumbering.
        /// </summary>
        private void SelectItem(ActivityType activityType)
        {
            grid.SelectRow(activityType.OrderNumber);
        }

        #endregion

        #region view functions

        /// <summary>
        /// With EditEnabled checked, full-row selection is turned off so that single cells can be
        /// edited in the list.
        /// </summary>
        private void SetGridEdit()
        {
            var btnActive = (StateButtonTool)ultraToolbarsManager1.Tools["EditEnabled"];
            grid.FullRowSelect = !btnActive.Checked;
        }

        /// <summary>
        /// Each button's checked state decides whether its column pair is shown.
        /// </summary>
        private void SetPriceCostView()
        {
            var btnView = (StateButtonTool)ultraToolbarsManager1.Tools["ViewDay"];
            var btnEdit = (StateButtonTool)ultraToolbarsManager1.Tools["ViewHour"];
            ShowPriceAndCostPerDay = btnView.Checked;
            ShowPriceAndCostPerHour = btnEdit.Checked;
        }

        #endregion

        #region toolbar event handler

        /// <summary>
        /// The toolbar, the menus and the context menu reuse the same tool keys, so this one switch
        /// handles clicks from all of them. Exceptions go to the global handler.
        /// </summary>
        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "Edit":
                        Edit();
                        break;

                    case "New":
                        AddNew();
                        break;

                    case "Delete":
                        DeleteSelectedActivityType();
                        break;

                    case "EditEnabled":
                        SetGridEdit();
                        break;

                    case "PositionDown":
                        MoveSelectedItemDown();
                        break;

                    case "PositionUp":
                        MoveSelectedItemUp();
                        break;

                    case "ViewDay":
                    case "ViewHour":
                        SetPriceCostView();
                        break;

                    case "ViewShowInactive":
                        ApplyView();
                        break;

                    case "Save":
                        // The save result is ignored here; OnSave has already shown any message.
                        OnSave();
                        break;

                    case "Close":
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region update menus

        /// <summary>
        /// Edit and the move buttons need a selection. Delete stays enabled because
        /// DeleteSelectedActivityType checks for a selection itself, and Save follows the
        /// controller's pending changes.
        /// </summary>
        private void UpdateMenus()
        {
            var isItemSelected = SelectedItem != null;

            UpdateDialogButtons();

            ultraToolbarsManager1.Tools["Save"].SharedProps.Enabled = controller.HasChanges;
            ultraToolbarsManager1.Tools["Edit"].SharedProps.Enabled = isItemSelected;

            ultraToolbarsManager1.Tools["PositionDown"].SharedProps.Enabled = isItemSelected;
            ultraToolbarsManager1.Tools["PositionUp"].SharedProps.Enabled = isItemSelected;
            ultraToolbarsManager1.Tools["Delete"].SharedProps.Enabled = true;
        }

        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the menus, the context menu and the grid. Several tools share a key
        /// so that one click handler serves all of them. ViewDay starts checked, matching the
        /// initial column visibility, and the grid starts in full-row-select mode with the custom
        /// key handler attached.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var optionSetView = new OptionSet("view");
            var toolbar = new UltraToolbar("toolbar");
            var toolbarSave = new ButtonTool("Save");
            var toolbarNew = new ButtonTool("New");
            var toolbarDelete = new ButtonTool("Delete");
            var toolbarPositionUp = new ButtonTool("PositionUp");
            var toolbarPositionDown = new ButtonTool("PositionDown");
            var toolbarEditEnabled = new StateButtonTool("EditEnabled", Properties.Resources.StatusMessageException);
            var toolbarViewShowInactive = new StateButtonTool("ViewShowInactive", "");
            var toolbarViewDay = new StateButtonTool("ViewDay", Properties.Resources.StatusMessageException);
            var toolbarViewHour = new StateButtonTool("ViewHour", Properties.Resources.StatusMessageException);
            var menuFile = new PopupMenuTool("MenuFile");
            var menuFileNew = new ButtonTool("New");
            var menuFileEdit = new ButtonTool("Edit");
            var menuFileDelete = new ButtonTool("Delete");
            var menuFileSave = new ButtonTool("Save");
            var menuFileClose = new ButtonTool("Close");
            var toolSave = new ButtonTool("Save");
            var appearanceSaveLarge = new Infragistics.Win.Appearance();
            var appearanceSaveSmall = new Infragistics.Win.Appearance();
            var toolClose = new ButtonTool("Close");
            var menuView = new PopupMenuTool("Ansicht");
            var menuViewShowInactive = new StateButtonTool("ViewShowInactive", "");
            var toolEdit = new ButtonTool("Edit");
            var toolNew = new ButtonTool("New");
            var appearanceNewLarge = new Infragistics.Win.Appearance();
            var appearanceNewSmall = new Infragistics.Win.Appearance();
            var toolDelete = new ButtonTool("Delete");
            var appearanceDeleteLarge = new Infragistics.Win.Appearance();
            var appearanceDeleteSmall = new Infragistics.Win.Appearance();
            var contextMenu = new PopupMenuTool("ContextMenu");
            var contextMenuNew = new ButtonTool("New");
            var contextMenuEdit = new ButtonTool("Edit");
            var contextMenuDelete = new ButtonTool("Delete");
            var contextMenuPositionUp = new ButtonTool("PositionUp");
            var contextMenuPositionDown = new ButtonTool("PositionDown");
            var menuEdit = new PopupMenuTool("menuEdit");
            var menuEditEditEnabled = new StateButtonTool("EditEnabled", Properties.Resources.StatusMessageException);
            var menuEditPositionUp = new ButtonTool("PositionUp");
            var menuEditPositionDown = new ButtonTool("PositionDown");
            var toolPositionDown = new ButtonTool("PositionDown");
            var appearancePositionDownLarge = new Infragistics.Win.Appearance();
            var appearancePositionDownSmall = new Infragistics.Win.Appearance();
            var toolPositionUp = new ButtonTool("PositionUp");
            var appearancePositionUpLarge = new Infragistics.Win.Appearance();
            var appearancePositionUpSmall = new Infragistics.Win.Appearance();
            var toolViewDay = new StateButtonTool("ViewDay", Properties.Resources.StatusMessageException);
            var appearanceViewDay = new Infragistics.Win.Appearance();
            var toolViewHour = new StateButtonTool("ViewHour", Properties.Resources.StatusMessageException);
            var appearanceViewHour = new Infragistics.Win.Appearance();
            var toolEditEnabled = new StateButtonTool("EditEnabled", Properties.Resources.StatusMessageException);
            var appearanceEditEnabled = new Infragistics.Win.Appearance();
            var toolViewShowInactive = new StateButtonTool("ViewShowInactive", "");
            var appearanceViewShowInactive = new Infragistics.Win.Appearance();
            ultraToolbarsManager1 = new UltraToolbarsManager(components);
            grid = new GridBase();
            _FormActivityTypes_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            _FormActivityTypes_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            _FormActivityTypes_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            _FormActivityTypes_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            panelMain.SuspendLayout();
            ((ISupportInitialize)ultraToolbarsManager1).BeginInit();
            SuspendLayout();
            // 
            // buttons
            // 
            buttonOK.Location = new Point(146, 4);
            buttonApply.Location = new Point(238, 4);
            buttonCancel.Location = new Point(330, 4);
            // 
            // panelMain
            // 
            panelMain.Controls.Add(grid);
            panelMain.Location = new Point(0, 52);
            panelMain.Size = new Size(420, 316);
            // 
            // ultraToolbarsManager1
            // 
            ultraToolbarsManager1.AlwaysShowMenusExpanded = DefaultableBoolean.True;
            ultraToolbarsManager1.DesignerFlags = 1;
            ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbarsManager1.DockWithinContainerBaseType = typeof(BaseDialog);
            optionSetView.AllowAllUp = false;
            ultraToolbarsManager1.OptionSets.Add(optionSetView);
            ultraToolbarsManager1.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
            ultraToolbarsManager1.ShowFullMenusDelay = 500;
            toolbar.DockedColumn = 0;
            toolbar.DockedRow = 0;
            toolbarNew.InstanceProps.IsFirstInGroup = true;
            toolbarPositionUp.InstanceProps.IsFirstInGroup = true;
            toolbarEditEnabled.InstanceProps.IsFirstInGroup = true;
            toolbarViewShowInactive.InstanceProps.IsFirstInGroup = true;
            toolbarViewDay.Checked = true;
            toolbarViewDay.InstanceProps.IsFirstInGroup = true;
            toolbar.NonInheritedTools.AddRange(new ToolBase[] { toolbarSave, toolbarNew, toolbarDelete, toolbarPositionUp, toolbarPositionDown, toolbarEditEnabled, toolbarViewShowInactive, toolbarViewDay, toolbarViewHour });
            toolbar.Settings.FillEntireRow = DefaultableBoolean.True;
            toolbar.Text = "toolbar";
            ultraToolbarsManager1.Toolbars.AddRange(new[] { toolbar });
            ultraToolbarsManager1.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
            ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
            ultraToolbarsManager1.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
            ultraToolbarsManager1.ToolbarSettings.AllowDockTop = DefaultableBoolean.False;
            ultraToolbarsManager1.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
            ultraToolbarsManager1.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            ultraToolbarsManager1.ToolbarSettings.GrabHandleStyle = GrabHandleStyle.NoGlyph;
            menuFile.SharedPropsInternal.Caption = "Datei";
            menuFileSave.InstanceProps.IsFirstInGroup = true;
            menuFileClose.InstanceProps.IsFirstInGroup = true;
            menuFile.Tools.AddRange(new ToolBase[] { menuFileNew, menuFileEdit, menuFileDelete, menuFileSave, menuFileClose });
            toolSave.SharedPropsInternal.AppearancesLarge.Appearance = appearanceSaveLarge;
            toolSave.SharedPropsInternal.AppearancesSmall.Appearance = appearanceSaveSmall;
            toolSave.SharedPropsInternal.Caption = "Speichern";
            toolSave.SharedPropsInternal.Category = "menuFile";
            toolSave.SharedPropsInternal.Shortcut = Shortcut.CtrlS;
            toolSave.SharedPropsInternal.ShowInCustomizer = false;
            toolClose.SharedPropsInternal.Caption = "Schließen";
            toolClose.SharedPropsInternal.Category = "menuFile";
            menuView.SharedPropsInternal.Caption = "Ansicht";
            menuViewShowInactive.InstanceProps.IsFirstInGroup = true;
            menuView.Tools.AddRange(new ToolBase[] { menuViewShowInactive });
            toolEdit.SharedPropsInternal.Caption = "Leistungsart bearbeiten";
            toolNew.SharedPropsInternal.AppearancesLarge.Appearance = appearanceNewLarge;
            toolNew.SharedPropsInternal.AppearancesSmall.Appearance = appearanceNewSmall;
            toolNew.SharedPropsInternal.Caption = "Neue Leistungsart";
            toolDelete.SharedPropsInternal.AppearancesLarge.Appearance = appearanceDeleteLarge;
            toolDelete.SharedPropsInternal.AppearancesSmall.Appearance = appearanceDeleteSmall;
            toolDelete.SharedPropsInternal.Caption = "Leistungsart löschen";
            contextMenu.SharedPropsInternal.Caption = "ContextMenu";
            contextMenuPositionUp.InstanceProps.IsFirstInGroup = true;
            contextMenu.Tools.AddRange(new ToolBase[] { contextMenuNew, contextMenuEdit, contextMenuDelete, contextMenuPositionUp, contextMenuPositionDown });
            menuEdit.SharedPropsInternal.Caption = "Bearbeiten";
            menuEditPositionUp.InstanceProps.IsFirstInGroup = true;
            menuEdit.Tools.AddRange(new ToolBase[] { menuEditEditEnabled, menuEditPositionUp, menuEditPositionDown });
            toolPositionDown.SharedPropsInternal.AppearancesLarge.Appearance = appearancePositionDownLarge;
            toolPositionDown.SharedPropsInternal.AppearancesSmall.Appearance = appearancePositionDownSmall;
            toolPositionDown.SharedPropsInternal.Caption = "Nach unten verschieben";
            toolPositionDown.SharedPropsInternal.Category = "menuEdit";
            toolPositionUp.SharedPropsInternal.AppearancesLarge.Appearance = appearancePositionUpLarge;
            toolPositionUp.SharedPropsInternal.AppearancesSmall.Appearance = appearancePositionUpSmall;
            toolPositionUp.SharedPropsInternal.Caption = "Nach oben verschieben";
            toolPositionUp.SharedPropsInternal.Category = "menuEdit";
            toolViewDay.Checked = true;
            toolViewDay.OptionSetKey = Properties.Resources.StatusMessageException;
            toolViewDay.SharedPropsInternal.AppearancesSmall.Appearance = appearanceViewDay;
            toolViewDay.SharedPropsInternal.Caption = "Preise / Kosten pro Personentag";
            toolViewDay.SharedPropsInternal.Category = "menuView";
            toolViewHour.OptionSetKey = Properties.Resources.StatusMessageException;
            toolViewHour.SharedPropsInternal.AppearancesSmall.Appearance = appearanceViewHour;
            toolViewHour.SharedPropsInternal.Caption = "Preise / Kosten pro Stunde";
            toolViewHour.SharedPropsInternal.Category = "menuView";
            toolEditEnabled.OptionSetKey = Properties.Resources.StatusMessageException;
            toolEditEnabled.SharedPropsInternal.AppearancesSmall.Appearance = appearanceEditEnabled;
            toolEditEnabled.SharedPropsInternal.Caption = "Bearbeitung in der Liste";
            toolEditEnabled.SharedPropsInternal.Category = "menuEdit";
            toolEditEnabled.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            toolViewShowInactive.SharedPropsInternal.AppearancesSmall.Appearance = appearanceViewShowInactive;
            toolViewShowInactive.SharedPropsInternal.Caption = "Deaktivierte Leistungsarten anzeigen";
            ultraToolbarsManager1.Tools.AddRange(new ToolBase[] { menuFile, toolSave, toolClose, menuView, toolEdit, toolNew, toolDelete, contextMenu, menuEdit, toolPositionDown, toolPositionUp, toolViewDay, toolViewHour, toolEditEnabled, toolViewShowInactive });
            ultraToolbarsManager1.ToolClick += UltraToolbarsManagerToolClick;
            // 
            // grid
            // 
            grid.AllowAddNew = AllowAddNew.No;
            grid.AllowCustomSort = false;
            grid.AllowEdit = true;
            ultraToolbarsManager1.SetContextMenuUltra(grid, "ContextMenu");
            grid.Dock = DockStyle.Fill;
            grid.FullRowSelect = true;
            grid.HandleKeys = true;
            grid.Location = new Point(0, 0);
            grid.Name = "grid";
            grid.SelectOnRightClick = true;
            grid.Size = new Size(420, 316);
            grid.TabIndex = 5;
            grid.KeyDown += GridKeyDown;
            // 
            // _FormActivityTypes_Toolbars_Dock_Area_Left
            // 
            _FormActivityTypes_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _FormActivityTypes_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            _FormActivityTypes_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _FormActivityTypes_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            _FormActivityTypes_Toolbars_Dock_Area_Left.Location = new Point(0, 52);
            _FormActivityTypes_Toolbars_Dock_Area_Left.Name = "_FormActivityTypes_Toolbars_Dock_Area_Left";
            _FormActivityTypes_Toolbars_Dock_Area_Left.Size = new Size(0, 347);
            _FormActivityTypes_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager1;
            // 
            // _FormActivityTypes_Toolbars_Dock_Area_Right
            // 
            _FormActivityTypes_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _FormActivityTypes_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            _FormActivityTypes_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _FormActivityTypes_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            _FormActivityTypes_Toolbars_Dock_Area_Right.Location = new Point(420, 52);
            _FormActivityTypes_Toolbars_Dock_Area_Right.Name = "_FormActivityTypes_Toolbars_Dock_Area_Right";
            _FormActivityTypes_Toolbars_Dock_Area_Right.Size = new Size(0, 347);
            _FormActivityTypes_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager1;
            // 
            // _FormActivityTypes_Toolbars_Dock_Area_Top
            // 
            _FormActivityTypes_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _FormActivityTypes_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            _FormActivityTypes_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _FormActivityTypes_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            _FormActivityTypes_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            _FormActivityTypes_Toolbars_Dock_Area_Top.Name = "_FormActivityTypes_Toolbars_Dock_Area_Top";
            _FormActivityTypes_Toolbars_Dock_Area_Top.Size = new Size(420, 52);
            _FormActivityTypes_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager1;
            // 
            // _FormActivityTypes_Toolbars_Dock_Area_Bottom
            // 
            _FormActivityTypes_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _FormActivityTypes_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            _FormActivityTypes_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _FormActivityTypes_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            _FormActivityTypes_Toolbars_Dock_Area_Bottom.Location = new Point(0, 399);
            _FormActivityTypes_Toolbars_Dock_Area_Bottom.Name = "_FormActivityTypes_Toolbars_Dock_Area_Bottom";
            _FormActivityTypes_Toolbars_Dock_Area_Bottom.Size = new Size(420, 0);
            _FormActivityTypes_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager1;
            // 
            // FormActivityTypes
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 421);
            Controls.Add(_FormActivityTypes_Toolbars_Dock_Area_Left);
            Controls.Add(_FormActivityTypes_Toolbars_Dock_Area_Right);
            Controls.Add(_FormActivityTypes_Toolbars_Dock_Area_Bottom);
            Controls.Add(_FormActivityTypes_Toolbars_Dock_Area_Top);
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = "FormActivityTypes";
            ShowButtonApply = true;
            ShowButtonCancel = true;
            ShowButtonOk = true;
            ShowDialogButtonPanel = true;
            ShowStatusStrip = true;
            Text = "Leistungsarten";
            Controls.SetChildIndex(_FormActivityTypes_Toolbars_Dock_Area_Top, 0);
            Controls.SetChildIndex(_FormActivityTypes_Toolbars_Dock_Area_Bottom, 0);
            Controls.SetChildIndex(_FormActivityTypes_Toolbars_Dock_Area_Right, 0);
            Controls.SetChildIndex(_FormActivityTypes_Toolbars_Dock_Area_Left, 0);
            Controls.SetChildIndex(panelMain, 0);
            panelMain.ResumeLayout(false);
            ((ISupportInitialize)ultraToolbarsManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
