/*
 * Shows time bookings in an Infragistics grid so their accounting status, billable flag and billed
 * time can be changed and sent back to the accounting web service. Callers run Init once to build
 * the status drop-down and context menu from the cached settings, then call one of the LoadData
 * overloads. These fetch bookings, wrap them with cached project and customer data, bind them and
 * keep a baseline list. Cell edits and menu commands call SetChanged, which raises DataChanged,
 * and several of them call AutoSave. SaveChanges and CheckForChanges send the changed entries
 * together with the baseline to the server. Loads and selection changes recompute the time totals
 * exposed through CurrentSum.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Caching;
using Prime.Client.ControlItemEntities;
using Prime.Client.Controls.Extensions;
using Prime.Client.Entities;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Data.Reference;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Prime.Messaging.Binary;

#endregion

namespace Prime.Client.Controls
{
    /// <summary>
    ///     The time entry accounting control.
    /// </summary>
    public class TimeEntryAccountingControl : UserControl
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="TimeEntryAccountingControl" /> class.
        /// </summary>
        public TimeEntryAccountingControl()
        {
            // Default process id. SaveChanges and CheckForChanges put it into AccountingProcessId
            // of every record they send, and SaveChanges also writes it into each saved entry;
            // callers may set another value before saving.
            this.DialogAccountingEditStatus = 3;

            // Both flags must be set before InitializeGrid runs, because it reads them to decide
            // whether the Customer, Project and ProjectNumber columns start hidden.
            this.showCustomer = true;
            this.showProject = true;
            // Creates ultraGrid and contextMenuStrip1, which every following line of the
            // constructor relies on.
            this.InitializeComponent();

            // Configure the filter provider
            this.gridFilterUiProvider = new UltraGridFilterUIProvider
            {
                OperandListFilterBehavior = OperandListFilterBehavior.Normal,
                ViewStyle = FilterUIProviderViewStyle.Office2007,
                UseOsThemes = DefaultableBoolean.True
            };
            // After the filter menu for a column is built, the handler trims entries for the
            // status and date columns.
            this.gridFilterUiProvider.AfterMenuPopulate += this.OnFilterUiProviderAfterMenuPopulate;

            this.gridFilterUiProvider.AfterMenuPopulate += this.OnFilterUiProviderAfterMenuPopulate;

            // Columns keep the widths computed in LoadData instead of being stretched to the
            // control width.
            this.ultraGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;

            // Columns use the Office 2007 style filter menus configured above.
            this.ultraGrid.DisplayLayout.Override.FilterUIProvider = this.gridFilterUiProvider;

            // AfterRowUpdate drives AutoSave, so with SaveOnRowChange set each committed row leads
            // to a save.
            this.ultraGrid.AfterRowUpdate += this.OnUltraGridAfterRowUpdate;
            // A selection change only alters the selected-row totals, which UpdateSummaries
            // recomputes.
            this.ultraGrid.AfterSelectChange += this.UltraGridAfterSelectChange;
            this.ultraGrid.BeforeRowFilterDropDownPopulate += this.OnUltraGridBeforeRowFilterDropDownPopulate;

            // Both value lists must exist before InitializeGrid, which assigns them to the
            // AccountingStatusId and AccountingProcessId columns; Init fills them later.
            this.accountingStates = new ValueList
            {
                DisplayStyle = ValueListDisplayStyle.FormattedValue
            };

            this.accounttingEditStates = new ValueList
            {
                DisplayStyle = ValueListDisplayStyle.FormattedValue
            };

            // Adds all band columns and summaries; the handlers below look these column keys up by
            // name.
            this.InitializeGrid();

            // interesting events
            this.ultraGrid.AfterColPosChanged += this.UltraGridAfterColPosChanged;

            // Right-click selection, IsBillable toggling, validation of the F-Zeit cell and row
            // colouring.
            this.ultraGrid.MouseDown += this.OnUltraGridMouseDown;
            this.ultraGrid.DoubleClickCell += this.OnUltraGridDoubleClickCell;
            this.ultraGrid.BeforeExitEditMode += this.OnUltraGridBeforeExitEditMode;
            this.ultraGrid.InitializeRow += this.OnUltraGridInitializeRow;

            // Clicks are dispatched by item Name or Tag type, and Opening enables items according
            // to the current selection.
            this.contextMenuStrip1.ItemClicked += this.OnContextMenuItemClicked;
            this.contextMenuStrip1.Opening += this.OnContextMenuOpening;
        }

        /// <summary>
        /// Keeps the selected-row totals in CurrentSum in step with the grid selection; exceptions
        /// go to Globals.HandleException.
        /// </summary>
        private void UltraGridAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                this.UpdateSummaries();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }


        #endregion

        #region Public Events

        /// <summary>
        /// The positions changed.
        /// </summary>
        public event BaseCheckboxTree.VoidDelegate PositionsChanged;

        /// <summary>
        /// The summaries updated.
        /// </summary>
        public event TimeEntryAccountingControl.VoidDelegate SummariesUpdated;

        /// <summary>
        ///     The data changed,
        /// </summary>
        public event EventHandler DataChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Totals of Time and Accountingtime over every data row, recomputed from zero by
        /// UpdateSummaries.
        /// </summary>
        private TimeSpan CurrentTimeSum { get; set; }
        private TimeSpan CurrentFTimeSum { get; set; }

        /// <summary>
        /// Same totals restricted to selected data rows; together with the full totals they make up
        /// CurrentSum.
        /// </summary>
        private TimeSpan CurrentSelectedTimeSum { get; set; }
        private TimeSpan CurrentSelectedFTimeSum { get; set; }

        /// <summary>
        /// Text such as 'Summe Stunden: 01:30 / 04:15 | ...', rebuilt by UpdateSummaries before
        /// SummariesUpdated is raised; a value set from outside lasts until the next recomputation.
        /// </summary>
        public string CurrentSum { get; set; }

        /// <summary>
        /// Exposes the grid itself, so callers can change its layout and selection directly.
        /// </summary>
        public UltraGrid Grid
        {
            get { return this.ultraGrid; }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether has changes.
        /// </summary>
        public bool HasChanges { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether enable time edit.
        /// </summary>
        public bool EnableTimeEdit
        {
            get
            {
                return this.enableTimeEdit;
            }

            set
            {
                try
                {
                    // Setting the current value changes nothing.
                    if (value == this.enableTimeEdit)
                    {
                        return;
                    }

                    this.enableTimeEdit = value;
                    // Before Init has run only the flag is stored; Init then applies it to the
                    // rounding menu items itself.
                    if (!this.isInitialized)
                    {
                        return;
                    }

                    // The rounding menu exists only if Init was called with UseTimeRoundig set.
                    if (this.accountingTimeMenuItem != null)
                    {
                        this.accountingTimeMenuSperator.Visible = this.enableTimeEdit;
                        this.accountingTimeMenuItem.Visible = this.enableTimeEdit;
                    }

                    var band = this.ultraGrid.DisplayLayout.Bands[0];
                    // Dummy is the visible F-Zeit column, which holds the billed time as a time of
                    // day; OnUltraGridBeforeExitEditMode handles its edits.
                    var column = band.Columns["Dummy"];

                    // Enabling lets a click enter edit mode with the text selected and unhides the
                    // column; disabling hides it and makes clicks select the row again.
                    if (this.EnableTimeEdit)
                    {
                        column.CellClickAction = CellClickAction.EditAndSelectText;
                        column.CellActivation = Activation.AllowEdit;

                        if (column.Hidden)
                        {
                            column.Hidden = false;
                        }
                    }
                    else
                    {
                        column.CellClickAction = CellClickAction.RowSelect;
                        column.CellActivation = Activation.Disabled;
                        column.Hidden = true;
                    }
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether show customer.
        /// </summary>
        public bool ShowCustomer
        {
            get
            {
                return this.showCustomer;
            }

            set
            {
                try
                {
                    if (value == this.showCustomer)
                    {
                        return;
                    }

                    // Only the Customer column follows this flag; InitializeGrid also reads it for
                    // the column's initial Hidden state.
                    this.showCustomer = value;

                    this.ultraGrid.DisplayLayout.Bands[0].Columns["Customer"].Hidden = !this.showCustomer;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether show project.
        /// </summary>
        public bool ShowProject
        {
            get
            {
                return this.showProject;
            }

            set
            {
                try
                {
                    if (value == this.showProject)
                    {
                        return;
                    }

                    // Project name and project number are shown or hidden together.
                    this.showProject = value;
                    this.ultraGrid.DisplayLayout.Bands[0].Columns["Project"].Hidden = !this.showProject;
                    this.ultraGrid.DisplayLayout.Bands[0].Columns["ProjectNumber"].Hidden = !this.showProject;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Task whose bookings, together with those of all its descendant tasks, stay visible; null
        /// or a root task removes the filter.
        /// </summary>
        public ProjectTask ProjectTaskFilter
        {
            get
            {
                return this.projectTask;
            }

            set
            {
                try
                {
                    // Compared by reference, so assigning the same task object again does not
                    // reapply the filter.
                    if (value == this.projectTask)
                    {
                        return;
                    }

                    this.projectTask = value;
                    this.ApplyCurrentProjectTask();
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether save on row change.
        /// </summary>
        public bool SaveOnRowChange { get; set; }

        /// <summary>
        ///     Gets or sets the dialog accounting edit status.
        /// </summary>
        public int DialogAccountingEditStatus { get; set; }

        /// <summary>
        /// When true, the LoadData overloads ask the service for all days rather than finished days
        /// only, even if ShowOnlyFinishedDaysInAccounting is set.
        /// </summary>
        public bool ProjectTasks { get; set; }

        /// <summary>
        ///     The init.
        /// </summary>
        /// <param name="accountintgSettings">
        ///     The accountint settings.
        /// </param>
        public void Init(AccountingSettingsData accountintgSettings)
        {
            try
            {
                // Reads the cached settings and the record of the signed-in user;
                // TimeEntryAccountingControlBeforeDropDown also reads the employee field filled
                // here.
                var settings = CacheManager.Instance.PrimeSettings;
                this.employee = CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id);

                UltraGridBand band = this.ultraGrid.DisplayLayout.Bands[0];
                UltraGridColumn column = band.Columns["IsBillable"];
                // InitializeGrid creates IsBillable hidden and outside the column chooser; Init
                // makes it visible and choosable.
                column.Hidden = false;
                column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

                // The menu is rebuilt from scratch, which drops the designer items and anything
                // added by an earlier Init call. The four navigation items get the Name values
                // that OnContextMenuItemClicked, OnContextMenuOpening and SetStateEnabledStates
                // compare against.
                this.contextMenuStrip1.Items.Clear();
                ToolStripItem m = this.contextMenuStrip1.Items.Add("Alle selektieren");
                m.Name = "selectAllToolStripMenuItem";
                m = this.contextMenuStrip1.Items.Add("Gruppe selektieren");
                m.Name = "selectGroupToolStripMenuItem";
                m = this.contextMenuStrip1.Items.Add("Gruppe erweitern");
                m.Name = "expandGroups";
                m = this.contextMenuStrip1.Items.Add("Gruppe reduzieren");
                m.Name = "collapsGroups";
                this.contextMenuStrip1.Items.Add(new ToolStripSeparator());


                this.accountingStates.ValueListItems.Clear();
                // editableAccountingStates receives every state, while the menu only gets the
                // states that pass all three checks below.
                var values = PrimeEnums.IntValues[StaticTypes.AccountingState];
                this.editableAccountingStates = new BindingList<TupleIntString>();
                foreach (var state in values)
                {
                    this.accountingStates.ValueListItems.Add(state.Key, state.Value);
                    this.editableAccountingStates.Add(new TupleIntString(state.Key, state.Value));

                    // Each check looks for the key followed by ';' in a semicolon-terminated list
                    // of ids; for example, key 3 is found in '1;3;'. A state gets a menu item only
                    // when the employee list, the global editable list and the global visible list
                    // all contain it.
                    if (this.employee.AccountStates.IndexOf(state.Key + ";", StringComparison.Ordinal) == -1)
                    {
                        continue;
                    }

                    if (CacheManager.Instance.PrimeSettings.GlobalEditableAccountingStates.IndexOf(state.Key + ";", StringComparison.Ordinal) == -1)
                    {
                        continue;
                    }

                    if (CacheManager.Instance.PrimeSettings.GlobalVisibleAccountingStates.IndexOf(state.Key + ";", StringComparison.Ordinal) == -1)
                    {
                        continue;
                    }

                    // OnContextMenuItemClicked recognises status items by the type of this tag and
                    // passes it on to OnStatusMenuItemClicked.
                    ToolStripItem item = this.contextMenuStrip1.Items.Add(state.Value);
                    item.Tag = state;
                }

                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).DisplayMember = "Item2";
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).DataMember = "Item1";
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).ValueMember = "Item1";
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).SetDataBinding(this.editableAccountingStates, null);
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).DisplayLayout.Bands[0].Columns["Item1"].Hidden = true;
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).BeforeDropDown += this.TimeEntryAccountingControlBeforeDropDown;
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
                ((UltraCombo)this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].EditorComponent).DisplayLayout.Bands[0].ColHeadersVisible = false;

                // Process states get no menu items; they only supply the display texts for the
                // read-only AccountingProcessId column.
                this.accounttingEditStates.ValueListItems.Clear();
                var editvalues = PrimeEnums.IntValues[StaticTypes.AccountingEditState];
                foreach (var state in editvalues)
                {
                    this.accounttingEditStates.ValueListItems.Add(state.Key, state.Value);
                }

                var menuItemSep = new ToolStripSeparator();
                this.contextMenuStrip1.Items.Add(menuItemSep);

                // Sets the billable flag of every selected row; CheckOnClick flips Checked when
                // the item is clicked.
                this.menuItemIsBillable = new ToolStripMenuItem("MA-Abrechenbar") { CheckOnClick = true };
                this.menuItemIsBillable.Click += this.OnMenuItemIsBillableClick;
                this.contextMenuStrip1.Items.Add(this.menuItemIsBillable);

                // The separator, the billable menu item and editing of IsBillable all depend on
                // the same three settings. If any of them is false, the item is hidden and the
                // column is read-only, with clicks selecting the row.
                menuItemSep.Visible = settings.EntryService &&
                                      settings.GlobalAccountingEditIsService &&
                                      settings.GlobalAccountingShowIsService;

                this.menuItemIsBillable.Visible = menuItemSep.Visible = settings.EntryService &&
                    settings.GlobalAccountingEditIsService &&
                    settings.GlobalAccountingShowIsService;

                this.ultraGrid.DisplayLayout.Bands[0].Columns["IsBillable"].CellActivation = settings.EntryService &&
                    settings.GlobalAccountingEditIsService && settings.GlobalAccountingShowIsService ? Activation.AllowEdit : Activation.NoEdit;
                this.ultraGrid.DisplayLayout.Bands[0].Columns["IsBillable"].CellClickAction = settings.EntryService &&
                    settings.GlobalAccountingEditIsService && settings.GlobalAccountingShowIsService ? CellClickAction.Edit : CellClickAction.RowSelect;

                // The rounding submenu is built only when the settings passed in ask for time
                // rounding; otherwise accountingTimeMenuItem stays null and EnableTimeEdit skips
                // the menu.
                if (accountintgSettings.UseTimeRoundig)
                {
                    var roundingRules = CacheManager.Instance.TimeRoundingRuleCache.GetAll();
                    this.accountingTimeMenuSperator = new ToolStripSeparator();
                    this.contextMenuStrip1.Items.Add(this.accountingTimeMenuSperator);
                    this.accountingTimeMenuItem = new ToolStripMenuItem { Text = "Zeit Faktura", Name = "Accountingtime" };
                    this.contextMenuStrip1.Items.Add(this.accountingTimeMenuItem);

                    this.accountingTimeMenuItem.DropDownItemClicked += this.OnAccountingMenuDropDownItemClicked;

                    foreach (var rule in roundingRules)
                    {
                        // Disabled rules get no menu item.
                        if (rule.Enabled == false)
                        {
                            continue;
                        }


                        // The caption shows the interval, the tolerance and whether rounding down
                        // is on (An/Aus). The AccountingRoundingRule tag is what
                        // OnAccountingMenuDropDownItemClicked uses for rounding.
                        var name = string.Format("Runden auf {0} Minuten, Toleranz={1}, Abrunden = {2}", rule.Interval, rule.Midpoint, rule.RoundDown ? "An" : "Aus");
                        var tag = new AccountingRoundingRule(rule);
                        var dropDownMenuItem = new ToolStripMenuItem(name) { Tag = tag };
                        this.accountingTimeMenuItem.DropDownItems.Add(dropDownMenuItem);

                        // The rule that the settings name as default is drawn in bold; this code
                        // does not apply it automatically.
                        if (rule.Id == accountintgSettings.DefaultTimeRoundingId)
                        {
                            dropDownMenuItem.Font = new Font(this.Font, FontStyle.Bold);
                        }
                    }

                    // Visibility follows the current EnableTimeEdit value; later changes go
                    // through the property setter.
                    this.accountingTimeMenuSperator.Visible = this.enableTimeEdit;
                    this.accountingTimeMenuItem.Visible = this.enableTimeEdit;
                }

                // Set last, so an exception earlier in Init leaves the EnableTimeEdit setter only
                // storing its value.
                this.isInitialized = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs each time the status combo opens. It sizes the list to the grid column and hides
        /// states the user may not pick, using the same three list checks as Init, so the drop-down
        /// offers the same states as the context menu.
        /// </summary>
        private void TimeEntryAccountingControlBeforeDropDown(object sender, CancelEventArgs e)
        {
            try
            {
                ((UltraCombo)sender).Width = this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].Width;
                ((UltraCombo)sender).DropDownWidth = this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].Width;
                ((UltraCombo)sender).DisplayLayout.Bands[0].Columns["Item2"].Width = this.ultraGrid.DisplayLayout.Bands[0].Columns["AccountingStatusId"].Width - 2;
                ((UltraCombo)sender).MaxDropDownItems = 10;
                // Rows are hidden rather than removed, so editableAccountingStates keeps every
                // state.
                foreach (UltraGridRow u in ((UltraCombo)sender).Rows)
                {
                    UltraGridRow uLocal = u;
                    uLocal.Hidden =
                       this.employee.AccountStates.IndexOf(((TupleIntString)u.ListObject).Item1 + ";",
                           StringComparison.Ordinal) == -1 || CacheManager.Instance.PrimeSettings.GlobalEditableAccountingStates.IndexOf(((TupleIntString)u.ListObject).Item1 + ";", StringComparison.Ordinal) == -1
                       || CacheManager.Instance.PrimeSettings.GlobalVisibleAccountingStates.IndexOf(((TupleIntString)u.ListObject).Item1 + ";", StringComparison.Ordinal) == -1;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        ///     The load data.
        /// </summary>
        /// <param name="dateFrom">
        ///     The date from.
        /// </param>
        /// <param name="dateTo">
        ///     The date to.
        /// </param>
        /// <param name="selectedEmployees">
        ///     The selected employees.
        /// </param>
        /// <param name="selectedProjects">
        ///     The selected projects.
        /// </param>
        /// <param name="accountingStateIds">
        ///     The accounting state ids.
        /// </param>
        /// <param name="accountEditStates">
        /// The account Edit States.
        /// </param>
        /// <param name="billableYes">
        /// Bei Mitarbeiter Abrechnung JA
        /// </param>
        /// <param name="billableNo">
        /// Bei Mitarbeiter Abrechnung NEIN
        /// </param>
        public void LoadData(DateTime dateFrom, DateTime dateTo, int[] selectedEmployees, int[] selectedProjects, int[] accountingStateIds, int[] accountEditStates, bool billableYes, bool billableNo)
        {
            try
            {
                List<TimeRecordReferenceData> timeEntries;
                // An empty selection array, or neither billable option chosen, means nothing can
                // match, so an empty list is bound without calling the service.
                if (selectedEmployees.Length == 0 || selectedProjects.Length == 0 || accountEditStates.Length == 0 || accountingStateIds.Length == 0 || (!billableYes && !billableNo))
                {
                    timeEntries = new List<TimeRecordReferenceData>();
                }
                else
                {
                    // The service filters by project, employee and date range; the
                    // finished-days-only option applies when the setting is on and ProjectTasks is
                    // false. Status, process state and billable flag are filtered locally below.
                    timeEntries = (List<TimeRecordReferenceData>)WebServiceCache.TimeEntryAccountingService.GetFiltered(selectedProjects.ToList(), selectedEmployees.ToList(), dateFrom, dateTo, CacheManager.Instance.PrimeSettings.ShowOnlyFinishedDaysInAccounting && !this.ProjectTasks);
                    timeEntries = timeEntries.Where(item => accountingStateIds.Contains(item.AccountingStatusId)).ToList();
                    timeEntries = timeEntries.Where(item => accountEditStates.Contains(item.AccountingProcessId)).ToList();
                    // Only one chosen billable option narrows the list: billableYes alone keeps
                    // entries whose IsService is true, billableNo alone keeps those whose
                    // IsService is false, and both together keep all.
                    if (billableYes != billableNo)
                    {
                        timeEntries = timeEntries.Where(item => item.IsService == billableYes).ToList();
                    }
                }


                List<TimeEntryAccountingDataEntry> entries = new List<TimeEntryAccountingDataEntry>(timeEntries.Count);
                foreach (TimeRecordReferenceData item in timeEntries)
                {
                    // The project may be missing from the cache; then both project and customer
                    // are passed as null.
                    var projectCacheItem = CacheManager.Instance.ProjectCache.Get(item.ProjektId);

                    entries.Add(new TimeEntryAccountingDataEntry(projectCacheItem == null ? null : CacheManager.Instance.CustomerCache.Get(projectCacheItem.CustomerId), projectCacheItem, item));
                }

                // The list overload binds the wrapped entries and records the baseline.
                this.LoadData(entries);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        ///     The load data.
        /// </summary>
        /// <param name="projectId">
        ///     The project id.
        /// </param>
        public void LoadData(int projectId)
        {
            try
            {
                // Fetches every booking of one project across the whole date range, for any
                // employee, without status or billable filtering.
                BinarySerializableList<TimeRecordReferenceData> timeEntries =
                    WebServiceCache.TimeEntryAccountingService.GetFiltered(new List<int> { projectId }, null, DateTime.MinValue, DateTime.MaxValue, CacheManager.Instance.PrimeSettings.ShowOnlyFinishedDaysInAccounting && !this.ProjectTasks);

                List<TimeEntryAccountingDataEntry> entries = new List<TimeEntryAccountingDataEntry>(timeEntries.Count);
                foreach (TimeRecordReferenceData item in timeEntries)
                {
                    var projectCacheItem = CacheManager.Instance.ProjectCache.Get(item.ProjektId);
                    entries.Add(new TimeEntryAccountingDataEntry(projectCacheItem == null ? null : CacheManager.Instance.CustomerCache.Get(projectCacheItem.CustomerId), projectCacheItem, item));
                }

                this.LoadData(entries);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        ///     The load data.
        /// </summary>
        /// <param name="timeEntries">
        ///     The time entries.
        /// </param>
        public void LoadData(IList<TimeEntryAccountingDataEntry> timeEntries)
        {
            // Loading resets the change state. suppressChangeEvent keeps SetChanged silent while
            // the data is bound, and the finally block clears it even if binding fails.
            this.HasChanges = false;
            this.suppressChangeEvent = true;

            try
            {
                // originalData is the baseline that CheckForChanges and SaveChanges send along
                // with the changed entries; it holds one Clone result per loaded entry.
                this.originalData = new List<TimeRecordReferenceData>();

                // dataSource is the list the grid is bound to, so ContainsState, SetState and the
                // save methods see edits made through the grid.
                this.dataSource = timeEntries;
                foreach (TimeEntryAccountingDataEntry item in timeEntries)
                {
                    this.originalData.Add(item.Clone());
                }

                // The two true arguments hide columns and bands that the layout does not already
                // define, so only the columns from InitializeGrid show.
                this.ultraGrid.SetDataBinding(timeEntries, string.Empty, true, true);
                // Pumps pending window messages before the column widths are measured.
                Application.DoEvents();

                // Each visible column is sized to header and data. Columns that InitializeGrid
                // gives AutoSizeMode AllRows measure every row of the band; the others measure
                // every row of the column.
                foreach (UltraGridColumn column in this.ultraGrid.DisplayLayout.Bands[0].Columns)
                {
                    if (column.Hidden == false)
                    {
                        if (column.AutoSizeMode == ColumnAutoSizeMode.AllRows)
                        {
                            column.PerformAutoResize(PerformAutoSizeType.AllRowsInBand, AutoResizeColumnWidthOptions.AddHeaderWidthToCalculations | AutoResizeColumnWidthOptions.BandHeadersWidth | AutoResizeColumnWidthOptions.DataRowsData);
                        }
                        else
                        {
                            column.PerformAutoResize(PerformAutoSizeType.AllRowsInColumn, AutoResizeColumnWidthOptions.AddHeaderWidthToCalculations | AutoResizeColumnWidthOptions.BandHeadersWidth | AutoResizeColumnWidthOptions.DataRowsData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            finally
            {
                this.suppressChangeEvent = false;
                // Totals are recomputed after every load, including one that failed.
                this.UpdateSummaries();
            }
        }

        /// <summary>
        ///     The contains state.
        /// </summary>
        /// <param name="state">
        ///     The state.
        /// </param>
        /// <returns>
        ///     The System.Boolean.
        /// </returns>
        public bool ContainsState(int state)
        {
            // Scans every loaded entry, including rows hidden by filters. It returns false when no
            // entry matches or when the scan throws, for example before the first LoadData call.
            try
            {
                foreach (TimeEntryAccountingDataEntry item in this.dataSource)
                {
                    if (item.AccountingStatusId == state)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        ///     The set state.
        /// </summary>
        public void SetState()
        {
            try
            {
                // Every loaded entry gets status Done, not just the selected or visible ones; only
                // the active row is committed and redrawn here.
                foreach (TimeEntryAccountingDataEntry item in this.dataSource)
                {
                    item.AccountingStatusId = (int)AccountingState.Done;
                }

                if (this.ultraGrid.ActiveRow != null)
                {
                    this.ultraGrid.ActiveRow.Update();
                    this.ultraGrid.ActiveRow.Refresh(RefreshRow.FireInitializeRow);
                }

                // Raises DataChanged unless a load is in progress.
                this.SetChanged();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Called after row commits and after status or billable menu actions. It saves only when
        /// SaveOnRowChange is set; otherwise changes wait for an explicit SaveChanges call.
        /// </summary>
        private void AutoSave()
        {
            if (this.SaveOnRowChange == false)
            {
                return;
            }

            try
            {
                this.SaveChanges();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        ///     The check for changes.
        /// </summary>
        /// <returns>
        ///     The System.Boolean.
        /// </returns>
        public bool CheckForChanges()
        {
            try
            {
                // Builds the same payload as SaveChanges: one record per entry whose Changed flag
                // is set, with id, status, billable flag, DialogAccountingEditStatus as process id
                // and the billed time in minutes, for example 1:30 becomes 90.
                var updatedTimeReferenceDatas = new List<TimeRecordReferenceData>();
                foreach (TimeEntryAccountingDataEntry entry in this.dataSource)
                {
                    if (entry.Changed)
                    {
                        updatedTimeReferenceDatas.Add(new TimeRecordReferenceData
                        {
                            Id = entry.Id,
                            AccountingStatusId = entry.AccountingStatusId,
                            AccountingProcessId = this.DialogAccountingEditStatus,
                            AccountingTime = (short)entry.Accountingtime.TotalMinutes,
                            IsService = entry.IsBillable

                        });
                    }
                }

                // A non-empty result from the service, called with false as its last argument, is
                // taken as a conflict with the baseline; it is shown as a warning and returned as
                // true, and the local entries are left unchanged.
                if (WebServiceCache.TimeEntryAccountingService.CheckForChanges(this.originalData, updatedTimeReferenceDatas, false).Count > 0)
                {
                    MessageBox.Show(@"Buchungen mit dem Faktura-Status " + Environment.NewLine + "'Abrechenbar' oder höher wurden" + Environment.NewLine + "zwischenzeitlich geändert!" + Environment.NewLine + "Bitte prüfen Sie Ihre Mails auf" + Environment.NewLine + "Buchungsänderungen",
                                    @"Warnung - Änderungen an Buchungen",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);

                    return true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // False also covers a failed service call, because the exception is handled above.
            return false;
        }

        /// <summary>
        ///     The save changes.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                // Entries without the Changed flag are not sent; casting TotalMinutes to short
                // drops any fraction of a minute.
                var updatedTimeReferenceDatas = new List<TimeRecordReferenceData>();
                foreach (TimeEntryAccountingDataEntry entry in this.dataSource)
                {
                    if (entry.Changed)
                    {
                        updatedTimeReferenceDatas.Add(new TimeRecordReferenceData
                        {
                            Id = entry.Id,
                            AccountingStatusId = entry.AccountingStatusId,
                            AccountingProcessId = this.DialogAccountingEditStatus,
                            AccountingTime = (short)entry.Accountingtime.TotalMinutes,
                            IsService = entry.IsBillable
                        });
                    }
                }

                // Update returns the ids of entries that failed the server check; the result must
                // be a List<int> for this cast to succeed.
                List<int> checkFailedIds = (List<int>)WebServiceCache.TimeEntryAccountingService.Update(this.originalData, updatedTimeReferenceDatas);

                // One warning covers all conflicts; the loop below handles the affected entries
                // one by one.
                if (checkFailedIds.Count > 0)
                {
                    MessageBox.Show(@"Buchungen mit dem Faktura-Status" + Environment.NewLine + "'Abrechenbar' oder höher wurden" + Environment.NewLine + "zwischenzeitlich geändert!" + Environment.NewLine + "Bitte prüfen Sie Ihre Mails auf" + Environment.NewLine + "Buchungsänderungen",
                        @"Warnung - Änderungen an Buchungen",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }

                // Grid painting is held back while the entries change and resumes when the context
                // is disposed.
                using (this.ultraGrid.BeginUpdateContext())
                {
                    // This loop runs after every save, with or without reported conflicts.
                    // Every changed entry, conflicting or not, then gets the dialog process id
                    // and has its Changed flag cleared.
                    foreach (TimeEntryAccountingDataEntry entry in this.dataSource)
                    {
                        if (entry.Changed)
                        {
                            // Only Exported, Released and Written are mapped back, to ToInvoice,
                            // ToEdit and Invoiced; any other edited status is kept as it is, even
                            // on a conflicting entry.
                            if (checkFailedIds.Contains(entry.Id))
                            {
                                // Konflikt, den alten Status wieder herstellen
                                switch (entry.AccountingStatusId)
                                {
                                    case (int)AccountingState.Exported:
                                        entry.AccountingStatusId = (int)AccountingState.ToInvoice;
                                        break;
                                    case (int)AccountingState.Released:
                                        entry.AccountingStatusId = (int)AccountingState.ToEdit;
                                        break;
                                    case (int)AccountingState.Written:
                                        entry.AccountingStatusId = (int)AccountingState.Invoiced;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            entry.AccountingProcessId = this.DialogAccountingEditStatus;
                            entry.Changed = false;
                        }
                    }
                }

                // Reloads the rows from their entries, then rebuilds the baseline so the next
                // comparison starts from the state just sent. HasChanges is cleared without
                // raising DataChanged.
                this.RefreshGrid();
                this.originalData = new List<TimeRecordReferenceData>();
                foreach (TimeEntryAccountingDataEntry item in this.dataSource)
                {
                    this.originalData.Add(item.Clone());
                }
                this.HasChanges = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        ///     The refresh grid.
        /// </summary>
        public void RefreshGrid()
        {
            try
            {
                // The second argument also refreshes the rows inside groups.
                this.ultraGrid.Rows.Refresh(RefreshRow.ReloadData, true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Widens the selection to whole groups. Each selected group row, or the parent group of
        /// each selected data row, adds all of its filtered-in data rows. The finally block ends
        /// the update, so the early return on an empty selection still resumes painting.
        /// </summary>
        public void SelectCurrentGroup()
        {
            this.ultraGrid.BeginUpdate();
            try
            {
                var rows = this.ultraGrid.Selected.Rows;
                if (rows.Count == 0)
                {
                    return;
                }

                // A set, so several selected rows in one group visit that group only once;
                // selected rows outside any group add nothing.
                var groupRow = new HashSet<UltraGridRow>();
                foreach (var selectedRow in rows)
                {
                    if (selectedRow.IsGroupByRow)
                    {
                        groupRow.Add(selectedRow);
                    }
                    else if (selectedRow.ParentRow != null)
                    {
                        groupRow.Add(selectedRow.ParentRow);
                    }
                }

                foreach (var row in groupRow)
                {
                    foreach (UltraGridChildBand childBand in row.ChildBands)
                    {
                        // Only data rows that pass the current column filters get selected.
                        var myRows = childBand.Rows.GetFilteredInNonGroupByRows();
                        foreach (var myRow in myRows)
                        {
                            myRow.Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            finally
            {
                this.ultraGrid.EndUpdate();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Defines the band's columns in display order, with cnt giving each column the next
        /// VisiblePosition. Keys here must match the string lookups used elsewhere in this control.
        /// </summary>
        private void InitializeGrid()
        {
            try
            {
                this.ultraGrid.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.True;
                this.ultraGrid.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
                // A row is committed as soon as one of its cells changes.
                this.ultraGrid.UpdateMode = UpdateMode.OnCellChange;
                // Group rows show the caption, the value and the number of entries, with the noun
                // picked by count, for example '(1 Eintrag)'.
                this.ultraGrid.DisplayLayout.Override.GroupByRowDescriptionMask = "[caption] : [value] ([count] [count,Einträge,Eintrag,Einträge])";
                this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                this.ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                this.ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                this.ultraGrid.DisplayLayout.Override.AutoResizeColumnWidthOptions = AutoResizeColumnWidthOptions.DataRowsData;

                UltraGridBand band = this.ultraGrid.DisplayLayout.Bands[0];
                // Cells can't be selected on their own; Extended row selection allows the
                // multi-row selections that the context menu commands act on.
                band.Override.SelectTypeCell = SelectType.None;
                band.Override.SelectTypeRow = SelectType.Extended;

                int cnt = 0;
                // Id, ProjectTaskId and Changed are hidden and kept out of the column chooser;
                // ApplyCurrentProjectTask filters on ProjectTaskId.
                UltraGridColumn column = band.Columns.Add("Id", "ID");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.Hidden = true;
                column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                this.projectTaskIdColumn = band.Columns.Add("ProjectTaskId", "Vorgangs ID");
                this.projectTaskIdColumn.CellAppearance.TextVAlign = VAlign.Middle;
                this.projectTaskIdColumn.Header.VisiblePosition = cnt++;
                this.projectTaskIdColumn.Hidden = true;
                this.projectTaskIdColumn.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                column = band.Columns.Add("Changed", "Changed");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.Hidden = true;
                column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // Text columns offer every filter operator except Equals and StartsWith.
                column = band.Columns.Add("Customer", "Kunde/Produkt");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.Hidden = !this.showCustomer;
                column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.All & ~(FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.StartsWith);

                column = band.Columns.Add("Project", "Projekt");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.Hidden = !this.showProject;
                // Contains is the preselected operator for project name and project number.
                column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.All & ~(FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.StartsWith);

                column = band.Columns.Add("ProjectNumber", "Projektnummer");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.Hidden = !this.showProject;
                column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.All & ~(FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.StartsWith);


                column = band.Columns.Add("ProjectTask", "Vorgang");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.All & ~(FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.StartsWith);

                column = band.Columns.Add("Employee", "Mitarbeiter");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.All & ~(FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.StartsWith);

                column = band.Columns.Add("Activity", "Leistungsart");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.All & ~(FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.StartsWith);

                column = band.Columns.Add("Date", "Datum");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.Format = "dd.MM.yyyy";
                column.DataType = typeof(DateTime);
                column.CellActivation = Activation.Disabled;
                column.Header.VisiblePosition = cnt++;

                column = band.Columns.Add("BookingDate", "Buchungsdatum");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.DataType = typeof(DateTime);
                column.CellActivation = Activation.Disabled;
                column.Header.VisiblePosition = cnt++;

                // Booked time. TimeSpanSummarizer totals it in group rows, and UpdateSummaries
                // reads the same cell values as TimeSpan.
                column = band.Columns.Add("Time", "Zeit");
                column.CellAppearance.TextHAlign = HAlign.Right;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Format = "HH:mm";
                column.Header.VisiblePosition = cnt++;
                column.Header.ToolTipText = "Gebuchte Zeit";
                column.AllowRowFiltering = DefaultableBoolean.False;
                column.Layout.Override.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows;
                band.Summaries.Add("Time", SummaryType.Custom, new TimeSpanSummarizer(), band.Columns["Time"], SummaryPosition.Left, null);
                band.Summaries["Time"].DisplayFormat = "{0}";

                // F-Zeit is shown through Dummy, a DateTime cell edited as a time.
                // OnUltraGridInitializeRow fills it from Accountingtime, and
                // OnUltraGridBeforeExitEditMode writes the time of day back. It starts disabled
                // because enableTimeEdit is still false while the constructor runs.
                column = band.Columns.Add("Dummy", "F-Zeit");
                column.DataType = typeof(DateTime);
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.CellAppearance.TextHAlign = HAlign.Right;
                column.Format = "HH:mm";
                column.Header.VisiblePosition = cnt++;
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
                column.AllowRowFiltering = DefaultableBoolean.False;
                if (this.EnableTimeEdit)
                {
                    column.CellClickAction = CellClickAction.EditAndSelectText;
                    column.CellActivation = Activation.AllowEdit;
                }
                else
                {
                    column.CellClickAction = CellClickAction.RowSelect;
                    column.CellActivation = Activation.Disabled;
                }

                // Holds the billed TimeSpan itself and stays hidden, but its group-row summary is
                // drawn under the Dummy column given as the last argument.
                column = band.Columns.Add("Accountingtime", "F-Zeit2");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.CellAppearance.TextHAlign = HAlign.Right;
                column.Format = "hh:mm";
                column.DataType = typeof(TimeSpan);
                column.Header.VisiblePosition = cnt++;
                column.Hidden = true;
                column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                column.Layout.Override.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows;
                band.Summaries.Add("Accountingtime", SummaryType.Custom, new TimeSpanSummarizer(), band.Columns["Accountingtime"], SummaryPosition.Left, band.Columns["Dummy"]);
                band.Summaries["Accountingtime"].DisplayFormat = "{0}";

                // The accountingStates value list supplies the display text, and an UltraCombo,
                // which Init binds to editableAccountingStates, is the editor.
                column = band.Columns.Add("AccountingStatusId", "Status Faktura");
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.Header.VisiblePosition = cnt++;
                column.ValueList = this.accountingStates;
                column.EditorComponent = new UltraCombo();
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                column.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnMouseEnter;
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.CellClickAction = CellClickAction.RowSelect;
                // Closing the drop-down reloads all rows from their entries, so the choice shows
                // at once.
                column.Editor.AfterCloseUp += this.OnEditorAfterCloseUp;

                // LBP shows the process state through accounttingEditStates and can't be edited;
                // SaveChanges sets it.
                column = band.Columns.Add("AccountingProcessId", "LBP");
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.Header.VisiblePosition = cnt++;
                column.ValueList = this.accounttingEditStates;
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.CellClickAction = CellClickAction.RowSelect;
                column.CellActivation = Activation.Disabled;

                column = band.Columns.Add("IsBillable", "MA-Abr.");
                column.AutoSizeMode = ColumnAutoSizeMode.AllRows;
                column.Header.ToolTipText = "Abrechenbar (Angabe des Mitarbeiters)";
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.Header.VisiblePosition = cnt++;
                column.CellClickAction = CellClickAction.RowSelect;
                column.Hidden = true;
                column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // The double-click and menu handlers cast this cell value straight to bool.
                column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;

                column = band.Columns.Add("Description", "Buchungstext");
                column.CellAppearance.TextVAlign = VAlign.Middle;
                // Last column, so cnt is not incremented.
                column.Header.VisiblePosition = cnt;
                column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.All & ~(FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.StartsWith);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Central change notification. It does nothing while LoadData runs; otherwise it sets
        /// HasChanges and raises DataChanged on every call, even when HasChanges is already set.
        /// </summary>
        private void SetChanged()
        {
            try
            {
                if (this.suppressChangeEvent)
                {
                    return;
                }

                this.HasChanges = true;
                if (this.DataChanged != null)
                {
                    this.DataChanged.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Makes the grid show the status picked in the combo right after it closes.
        /// </summary>
        private void OnEditorAfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                this.ultraGrid.Rows.Refresh(RefreshRow.ReloadData);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Validates and stores edits of the Dummy cell. For any other column, or when no cell is
        /// active, it returns early, but the finally block still calls SetChanged because Cancel
        /// stays false.
        /// </summary>
        private void OnUltraGridBeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            try
            {
                e.Cancel = false;

                UltraGridCell cell = this.ultraGrid.ActiveCell;
                if (cell == null)
                {
                    return;
                }

                if (cell.Column.Key != "Dummy")
                {
                    return;
                }

                // An invalid time keeps the cell in edit mode and skips SetChanged.
                if (!cell.EditorResolved.IsValid)
                {
                    e.Cancel = true;
                    return;
                }

                // A cleared cell becomes midnight of the cell's current date, so the billed time
                // becomes zero; otherwise the editor's DateTime is used. Only TimeOfDay reaches
                // the entry, for example 01:45 gives 1 h 45 min.
                var time = cell.EditorResolved.Value is DBNull
                    ? new DateTime(((DateTime)cell.Value).Year, ((DateTime)cell.Value).Month, ((DateTime)cell.Value).Day)
                    : (DateTime)cell.EditorResolved.Value;
                var data = (TimeEntryAccountingDataEntry)cell.Row.ListObject;
                data.Accountingtime = time.TimeOfDay;
                // The cell gets the same value, so cell and entry agree.
                cell.Value = time;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            finally
            {
                if (!e.Cancel)
                {
                    this.SetChanged();
                }
            }
        }

        private void OnUltraGridDoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            try
            {
                // Double-click toggles the flag only when Init has made the column editable.
                if (e.Cell.Column.Key == "IsBillable" && e.Cell.Column.CellActivation == Activation.AllowEdit)
                {
                    var checkValue = (bool)e.Cell.Value;
                    e.Cell.Value = !checkValue;
                    this.SetChanged();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs for each row when data is bound or a row is refreshed: it copies Accountingtime
        /// into Dummy and colours the rows of changed entries.
        /// </summary>
        private void OnUltraGridInitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                var data = e.Row.ListObject as TimeEntryAccountingDataEntry;
                if (data == null)
                {
                    return;
                }

                if (e.Row.IsDataRow)
                {
                    // A fixed day carries the time, because only the time part is shown and read
                    // back; for example, 2:15 becomes 2000-01-01 02:15 and is displayed as 02:15.
                    e.Row.Cells["Dummy"].Value = new DateTime(2000, 1, 1).Add(data.Accountingtime);
                }

                // Changed entries get the Info background and the HasChanges16 selector image; the
                // else branch resets rows after a save.
                if (data.Changed)
                {
                    e.Row.Appearance.BackColor = SystemColors.Info;
                    e.Row.RowSelectorAppearance.Image = ResourceHelper.GetImage("HasChanges16");
                }
                else
                {
                    e.Row.Appearance.BackColor = SystemColors.Window;
                    e.Row.RowSelectorAppearance.Image = null;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Raises PositionsChanged, without arguments, whenever a column is moved.
        /// </summary>
        private void UltraGridAfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            try
            {
                if (this.PositionsChanged != null)
                {
                    this.PositionsChanged();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnUltraGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button changes the selection here; left clicks keep the grid's
                // own selection handling.
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }

                UIElement uiElement = this.ultraGrid.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
                if (uiElement == null)
                {
                    return;
                }

                // Clicks on headers or empty space have no row context and leave the selection
                // alone.
                var row = uiElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (row == null)
                {
                    return;
                }

                // A row that is already selected keeps a multi-row selection intact, so the
                // context menu acts on all of it.
                if (row.Selected)
                {
                    return;
                }

                // Otherwise the clicked row replaces the selection and becomes active, so menu
                // commands target it.
                this.ultraGrid.Selected.Rows.Clear();
                row.Activated = true;
                row.Selected = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnUltraGridAfterRowUpdate(object sender, RowEventArgs e)
        {
            try
            {
                // Each committed row triggers AutoSave.
                this.AutoSave();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The four navigation items are dispatched by Name.
                if (e.ClickedItem.Name == "selectAllToolStripMenuItem")
                {
                    foreach (var row in this.ultraGrid.Rows)
                    {
                        row.Selected = true;
                    }

                    return;
                }

                if (e.ClickedItem.Name == "selectGroupToolStripMenuItem")
                {
                    this.SelectCurrentGroup();
                    return;
                }

                if (e.ClickedItem.Name == "expandGroups")
                {
                    // With no active row nothing happens. An active row at the top level expands
                    // the top-level rows; a row inside a group expands only that parent group.
                    if (this.ultraGrid.ActiveRow != null)
                    {
                        if (this.ultraGrid.ActiveRow.ParentRow == null)
                        {
                            this.ultraGrid.Rows.ExpandAll(false);
                        }
                        else
                        {
                            this.ultraGrid.ActiveRow.ParentRow.ExpandAll();
                        }
                    }
                    return;
                }

                if (e.ClickedItem.Name == "collapsGroups")
                {
                    if (this.ultraGrid.ActiveRow != null)
                    {
                        if (this.ultraGrid.ActiveRow.ParentRow == null)
                        {
                            this.ultraGrid.Rows.CollapseAll(false);
                        }
                        else
                        {
                            this.ultraGrid.ActiveRow.ParentRow.CollapseAll();
                        }
                    }
                    return;
                }

                // Any other item counts as a status item only if its Tag is a
                // KeyValuePair<int,string>, so separators, the billable item and the rounding
                // submenu fall through.
                if (e.ClickedItem != null && e.ClickedItem.Tag != null && e.ClickedItem.Tag.GetType() == typeof(KeyValuePair<int, string>))
                {
                    this.OnStatusMenuItemClicked((KeyValuePair<int, string>)e.ClickedItem.Tag);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnAccountingMenuDropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Only submenu items built from enabled rounding rules carry this tag.
                var tag = e.ClickedItem.Tag as AccountingRoundingRule;
                if (tag == null)
                {
                    return;
                }

                var rows = this.ultraGrid.Selected.Rows;

                if (rows.Count == 0)
                {
                    return;
                }

                bool valueChanged = false;
                // Each selected data row's billed time is recomputed from its booked time, not
                // from its current billed time, and only values that differ are written; group
                // rows are skipped. Unlike the status and billable commands, this command does not
                // call AutoSave.
                foreach (UltraGridRow row in this.ultraGrid.Selected.Rows)
                {
                    if (row.IsDataRow)
                    {
                        var data = row.ListObject as TimeEntryAccountingDataEntry;
                        if (data != null)
                        {
                            var time = tag.Round(data.Time);

                            if (time != data.Accountingtime)
                            {
                                data.Accountingtime = time;
                                row.Refresh(RefreshRow.ReloadData, false);
                                valueChanged = true;
                            }
                        }
                    }
                }

                if (valueChanged)
                {
                    this.SetChanged();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Sets IsBillable on every selected data row to the checked state of the menu item, which
        /// CheckOnClick has just flipped.
        /// </summary>
        private void OnMenuItemIsBillableClick(object sender, EventArgs e)
        {
            try
            {
                var rows = this.ultraGrid.Selected.Rows;
                if (rows.Count == 0)
                {
                    return;
                }



                foreach (UltraGridRow row in rows)
                {
                    var data = row.ListObject as TimeEntryAccountingDataEntry;
                    if (data != null)
                    {
                        row.Cells["IsBillable"].Value = this.menuItemIsBillable.Checked;
                        row.Refresh(RefreshRow.RepositionRow, false);
                    }
                }

                this.AutoSave();
                this.SetChanged();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Applies a status chosen in the context menu. With no selection only the active row is
        /// changed and committed. Otherwise every selected data row with a different status is
        /// changed, and SetChanged runs only if at least one row changed.
        /// </summary>
        private void OnStatusMenuItemClicked(KeyValuePair<int, string> stateData)
        {
            try
            {
                var rows = this.ultraGrid.Selected.Rows;
                if (rows.Count == 0)
                {
                    if (this.ultraGrid.ActiveRow == null)
                    {
                        return;
                    }

                    var data = this.ultraGrid.ActiveRow.ListObject as TimeEntryAccountingDataEntry;
                    if (data == null)
                    {
                        return;
                    }

                    data.AccountingStatusId = stateData.Key;
                    this.ultraGrid.ActiveRow.Update();
                    this.ultraGrid.ActiveRow.Refresh(RefreshRow.FireInitializeRow);
                    this.AutoSave();
                }
                else
                {
                    var hasChanges = false;
                    foreach (UltraGridRow row in this.ultraGrid.Selected.Rows)
                    {
                        if (row.IsDataRow)
                        {
                            var data = row.ListObject as TimeEntryAccountingDataEntry;
                            if (data != null && data.AccountingStatusId != stateData.Key)
                            {
                                data.AccountingStatusId = stateData.Key;
                                row.Refresh(RefreshRow.ReloadData, false);
                                hasChanges = true;
                            }
                        }
                    }

                    if (hasChanges)
                    {
                        this.AutoSave();
                        this.SetChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            try
            {
                // No menu opens on an empty grid.
                if (this.ultraGrid.Rows.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }

                // 'Select all' is offered only for an ungrouped grid; the three group commands
                // only for a grouped one.
                this.contextMenuStrip1.Items["selectAllToolStripMenuItem"].Visible = !this.ultraGrid.Rows.IsGroupByRows;

                this.contextMenuStrip1.Items["selectGroupToolStripMenuItem"].Visible = this.ultraGrid.Rows.IsGroupByRows;
                this.contextMenuStrip1.Items["expandGroups"].Visible = this.ultraGrid.Rows.IsGroupByRows;
                this.contextMenuStrip1.Items["collapsGroups"].Visible = this.ultraGrid.Rows.IsGroupByRows;
                var rows = this.ultraGrid.Selected.Rows;
                // Without a selection the group and state commands are disabled.
                if (rows.Count == 0)
                {
                    this.contextMenuStrip1.Items["selectGroupToolStripMenuItem"].Enabled = false;
                    this.SetStateEnabledStates(false);
                    return;
                }

                this.SetStateEnabledStates(true);

                var rowList = new List<UltraGridRow>(rows.Count);
                foreach (UltraGridRow row in rows)
                {
                    if (row.IsDataRow)
                    {
                        rowList.Add(row);
                    }
                }

                if (this.menuItemIsBillable != null)
                {
                    if (rowList.Count == 0)
                    {
                        // A selection made only of group rows disables the state commands.
                        this.contextMenuStrip1.Items["selectGroupToolStripMenuItem"].Enabled = false;
                        this.SetStateEnabledStates(false);
                    }
                    else
                    {
                        // The billable item mirrors the selection: checked if all selected data
                        // rows are billable, unchecked if none are, and indeterminate on a mix
                        // such as true, true, false.
                        var checkValue = (bool)rowList[0].Cells["IsBillable"].Value;
                        CheckState checkState = checkValue ? CheckState.Checked : CheckState.Unchecked;
                        for (int i = 1; i < rowList.Count; i++)
                        {
                            var value = (bool)rowList[i].Cells["IsBillable"].Value;
                            if (value != checkValue)
                            {
                                checkState = CheckState.Indeterminate;
                                break;
                            }
                        }

                        this.SetStateEnabledStates(true);
                        this.menuItemIsBillable.CheckState = checkState;
                    }
                }



                // Select group is enabled only if a selected row is a group row or lies inside
                // one, the same test SelectCurrentGroup uses.
                HashSet<UltraGridRow> groupRow = new HashSet<UltraGridRow>();
                foreach (var row in rows)
                {
                    if (row.IsGroupByRow)
                    {
                        groupRow.Add(row);
                    }
                    else if (row.ParentRow != null)
                    {
                        groupRow.Add(row.ParentRow);
                    }
                }

                if (groupRow.Count == 0)
                {
                    this.contextMenuStrip1.Items["selectGroupToolStripMenuItem"].Enabled = false;
                }
                else
                {
                    this.contextMenuStrip1.Items["selectGroupToolStripMenuItem"].Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Enables or disables every menu item except the four navigation items, which covers the
        /// status items, the billable item and the rounding submenu. Separators are not
        /// ToolStripMenuItems and are skipped.
        /// </summary>
        private void SetStateEnabledStates(bool setTo)
        {
            try
            {
                this.menuItemIsBillable.Enabled = setTo;
                foreach (object o in this.contextMenuStrip1.Items)
                {
                    var item = o as ToolStripMenuItem;
                    if (item != null)

                        if (item.Name != "selectAllToolStripMenuItem" &&
                            item.Name != "selectGroupToolStripMenuItem" &&
                            item.Name != "expandGroups" &&
                            item.Name != "collapsGroups")
                        {
                            item.Enabled = setTo;
                        }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region Fields

        // These list are used to set the list values of the columns
        private readonly ValueList accountingStates;
        /// <summary>
        /// Display texts of the process states for the AccountingProcessId column.
        /// </summary>
        private readonly ValueList accounttingEditStates;

        /// <summary>
        /// Filter menus for all columns; its AfterMenuPopulate handler trims the generated entries.
        /// </summary>
        private readonly UltraGridFilterUIProvider gridFilterUiProvider;
        /// <summary>
        /// Every accounting state as an (id, text) pair bound to the status combo; entries the user
        /// may not pick are hidden when the list opens.
        /// </summary>
        private BindingList<TupleIntString> editableAccountingStates;
        /// <summary>
        /// The list currently bound to the grid; null until the first LoadData call.
        /// </summary>
        private IList<TimeEntryAccountingDataEntry> dataSource;

        private ToolStripMenuItem menuItemIsBillable;
        private ToolStripSeparator accountingTimeMenuSperator;
        private ToolStripMenuItem accountingTimeMenuItem;
        /// <summary>
        /// True only while LoadData runs; SetChanged does nothing during that time.
        /// </summary>
        private bool suppressChangeEvent;
        /// <summary>
        /// Set at the end of Init; until then EnableTimeEdit only stores its value.
        /// </summary>
        private bool isInitialized;
        private bool enableTimeEdit;
        /// <summary>
        /// Stored by InitializeGrid; the task filter addresses this column through ColumnFilters by
        /// its key.
        /// </summary>
        private UltraGridColumn projectTaskIdColumn;

        private ProjectTask projectTask;
        private bool showCustomer;
        private bool showProject;

        /// <summary>
        /// Baseline taken on each load and after each save; it is sent to the service to detect
        /// changes made elsewhere.
        /// </summary>
        private List<TimeRecordReferenceData> originalData;
        /// <summary>
        /// Record of the signed-in user; its AccountStates list limits which statuses are offered.
        /// </summary>
        private EmployeeData employee;

        #endregion

        /// <summary>
        /// Adjusts the value lists of the filter drop-downs. For the date, F-Zeit and two status
        /// columns, the entry at index 1 is removed. For IsBillable that entry is removed too, and
        /// Ja/Nein entries for true and false are added before the event is marked handled.
        /// </summary>
        private void OnUltraGridBeforeRowFilterDropDownPopulate(object sender, BeforeRowFilterDropDownPopulateEventArgs e)
        {
            try
            {
                switch (e.Column.Key)
                {
                    case "Date":
                    case "BookingDate":
                    case "Dummy":
                    case "AccountingStatusId":
                    case "AccountingProcessId":
                        if (e.ValueList.ValueListItems.Count > 0)
                        {
                            e.ValueList.ValueListItems.RemoveAt(1);
                        }
                        break;

                    case "IsBillable":
                        if (e.ValueList.ValueListItems.Count > 0)
                        {
                            e.ValueList.ValueListItems.RemoveAt(1);
                        }

                        e.ValueList.ValueListItems.Add(true, "Ja");
                        e.ValueList.ValueListItems.Add(false, "Nein");
                        e.Handled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnFilterUiProviderAfterMenuPopulate(object sender, AfterMenuPopulateEventArgs e)
        {
            try
            {
                // Filter menus that are not tied to a grid column are left as they are.
                if (e.ColumnFilter == null || e.ColumnFilter.Column == null)
                {
                    return;
                }

                UltraGridColumn column = e.ColumnFilter.Column;
                switch (column.Key)
                {
                    case "AccountingStatusId":
                    case "AccountingProcessId":
                        // For the status columns the second entry of the filter menu is removed.
                        e.MenuItems.RemoveAt(1);
                        break;

                    case "Date":
                    case "BookingDate":
                        // For the two date columns the future ranges are removed from the submenu
                        // at index 1; if that entry is not a FilterMenuTool nothing is removed.
                        var timeMenu = e.MenuItems[1] as FilterMenuTool;
                        if (timeMenu != null)
                        {
                            RemoveFilterTools(timeMenu, "Tomorrow", "NextWeek", "NextMonth", "NextQuarter", "NextYear");
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Removes each listed tool id in turn; RemoveFilterTool handles its own exceptions, so the
        /// remaining ids are still tried.
        /// </summary>
        private static void RemoveFilterTools(FilterMenuTool fmt, params string[] toolIds)
        {
            try
            {
                foreach (string toolId in toolIds)
                {
                    RemoveFilterTool(fmt, toolId);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Removes the tool with the specified Id from the FilterMenuTool.
        /// </summary>
        private static void RemoveFilterTool(FilterMenuTool fmt, string toolId)
        {
            try
            {
                // Only the first tool with this id is removed; an unknown id leaves the menu
                // unchanged.
                FilterTool toDelete = fmt.Tools.FirstOrDefault(i => i.Id == toolId);
                if (toDelete == null)
                {
                    return;
                }

                if (toDelete.IsFirstInGroup)
                {
                    // If we are deleting the first item in a group and it is not the
                    // last item... ensure that the next item is the first in the group
                    int index = fmt.Tools.IndexOf(toDelete);
                    // When the removed tool is the last one in the menu, no other tool needs to
                    // take over the group start.
                    if (index < fmt.Tools.Count - 1)
                    {
                        fmt.Tools[index + 1].IsFirstInGroup = true;
                    }
                }

                fmt.Tools.Remove(toDelete);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }



        /// <summary>
        /// Applies a stored column layout. fullyHide true sets ExcludeFromColumnChooser.False and
        /// false sets True, position becomes the header's VisiblePosition, and excelVisible decides
        /// Hidden. An unknown key is reported through Globals.HandleException.
        /// </summary>
        public void UpdateColumn(string key, bool excelVisible, int position, bool fullyHide)
        {
            try
            {
                this.ultraGrid.DisplayLayout.Bands[0].Columns[key].ExcludeFromColumnChooser = fullyHide
                    ? ExcludeFromColumnChooser.False
                    : ExcludeFromColumnChooser.True;
                this.ultraGrid.DisplayLayout.Bands[0].Columns[key].Header.VisiblePosition = position;
                this.ultraGrid.DisplayLayout.Bands[0].Columns[key].Hidden = !excelVisible;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Unknown keys are reported and treated as not visible.
        /// </summary>
        public bool ColumnVisible(string key)
        {
            try
            {
                return !this.ultraGrid.DisplayLayout.Bands[0].Columns[key].Hidden;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns -1 when the lookup fails, for example for an unknown key.
        /// </summary>
        public int ColumnPosition(string key)
        {
            try
            {
                return this.ultraGrid.DisplayLayout.Bands[0].Columns[key].Header.VisiblePosition;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds the ProjectTaskId filter inside an update context. Old conditions are always
        /// cleared; when a task is set, one Equals condition per task id is added, joined by Or, so
        /// rows of the task or any of its descendants pass.
        /// </summary>
        private void ApplyCurrentProjectTask()
        {
            try
            {
                using (this.ultraGrid.BeginUpdateContext())
                {
                    IEnumerable<int> filter = this.GetTaskFilter();
                    this.ultraGrid.DisplayLayout.Bands[0].ColumnFilters["ProjectTaskId"].ClearFilterConditions();

                    if (filter != null)
                    {
                        this.ultraGrid.DisplayLayout.Bands[0].ColumnFilters["ProjectTaskId"].LogicalOperator = FilterLogicalOperator.Or;
                        foreach (int taskId in filter)
                        {
                            this.ultraGrid.DisplayLayout.Bands[0].ColumnFilters["ProjectTaskId"].FilterConditions.Add(FilterComparisionOperator.Equals, taskId);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns null for no task or a root task, meaning no filter. Otherwise it returns the
        /// task id followed by all descendant ids in depth-first order; for example, task 5 with
        /// children 7 (which has child 9) and 8 gives 5, 7, 9, 8. On an exception the ids gathered
        /// so far are returned.
        /// </summary>
        private IEnumerable<int> GetTaskFilter()
        {
            var result = new List<int>();

            try
            {
                if (this.projectTask == null || this.projectTask.IsRoot)

                {
                    return null;
                }

                result.Add(this.projectTask.Id);
                this.AddChildTasksToFilter(this.projectTask, result);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Appends ids in pre-order; the recursion goes as deep as the task tree.
        /// </summary>
        private void AddChildTasksToFilter(ProjectTask task, List<int> taskList)
        {
            try
            {
                for (int i = 0; i < task.ChildNodes.Count; i++)
                {
                    ProjectTask subTask = task.ChildNodes[i];
                    taskList.Add(subTask.Id);
                    this.AddChildTasksToFilter(subTask, taskList);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Resets all four totals and walks the grid rows from the top; called after loads and
        /// selection changes.
        /// </summary>
        private void UpdateSummaries()
        {
            try
            {
                CurrentTimeSum = default(TimeSpan);
                CurrentFTimeSum = default(TimeSpan);

                CurrentSelectedTimeSum = default(TimeSpan);
                CurrentSelectedFTimeSum = default(TimeSpan);

                // The cast lets the recursive overload treat top-level rows and the rows inside
                // groups alike.
                UpdateSummaries((IEnumerable<UltraGridRow>)Grid.Rows);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Descends into group rows and adds each data row's Time and Accountingtime to the totals.
        /// A selected row also adds them to the selected totals; null and DBNull values are
        /// skipped.
        /// </summary>
        private void UpdateSummaries(IEnumerable<UltraGridRow> rows)
        {
            try
            {
                foreach (UltraGridRow row in rows)
                {
                    var gbRow = row as UltraGridGroupByRow;
                    if (gbRow != null)
                    {
                        // Nested groups are handled by recursion, so every level of grouping is
                        // summed.
                        UpdateSummaries(gbRow.Rows);
                    }
                    else
                    {
                        //normal row
                        var value = row.GetCellValue("Time");

                        if (value != null && !(value is DBNull))
                        {
                            CurrentTimeSum += ((TimeSpan)value);
                            if (row.Selected)
                            {
                                CurrentSelectedTimeSum += ((TimeSpan)value);
                            }
                        }

                        value = row.GetCellValue("Accountingtime");
                        if (value != null && !(value is DBNull))
                        {
                            CurrentFTimeSum += ((TimeSpan)value);
                            if (row.Selected)
                            {
                                CurrentSelectedFTimeSum += ((TimeSpan)value);
                            }
                        }
                    }
                }

                // Builds 'selected / total' for both sums; for example, with 1:30 selected out of
                // 1:30 and 2:45 it starts 'Summe Stunden: 01:30 / 04:15'.
                CurrentSum = "Summe Stunden: " + this.FormatTimeSpan(CurrentSelectedTimeSum) + " / " + this.FormatTimeSpan(CurrentTimeSum) + 
                    " | Summe F-Stunden: " + this.FormatTimeSpan(CurrentSelectedFTimeSum) + " / " + this.FormatTimeSpan(CurrentFTimeSum);

                // Listeners read CurrentSum after this event.
                if (this.SummariesUpdated != null)
                {
                    this.SummariesUpdated();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private string FormatTimeSpan(TimeSpan span)
        {
            try
            {
                // Whole hours may go past 24: 27 h 5 min gives '27:05' and 7 min gives '00:07'.
                return ((int)span.TotalHours).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + ":" + span.Minutes.ToString().PadLeft(2, '0');
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return string.Empty;
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Parameterless callback type used by SummariesUpdated.
        /// </summary>
        public delegate void VoidDelegate();

        #region Infragistics Komponenten Designer generated code

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        /// <summary>
        /// Its designer items are replaced in Init by the menu built there.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Init's Clear takes this designer item out of the menu; the item Init adds under the same
        /// Name is a new one.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem selectGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGrid
            // 
            this.ultraGrid.ContextMenuStrip = this.contextMenuStrip1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(406, 150);
            this.ultraGrid.TabIndex = 0;
            this.ultraGrid.Text = "ultraGrid1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectGroupToolStripMenuItem,
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(139, 32);
            // 
            // selectGroupToolStripMenuItem
            // 
            this.selectGroupToolStripMenuItem.Name = "selectGroupToolStripMenuItem";
            this.selectGroupToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.selectGroupToolStripMenuItem.Text = "SelectGroup";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(135, 6);
            // 
            // TimeEntryAccountingControl
            // 
            this.Controls.Add(this.ultraGrid);
            this.Name = "TimeEntryAccountingControl";
            this.Size = new System.Drawing.Size(406, 150);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
