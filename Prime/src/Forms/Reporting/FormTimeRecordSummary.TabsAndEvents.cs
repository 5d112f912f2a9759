/*
 * Drives the time record summary report's month, year and employee tabs. The first time a tab is
 * selected, its template box, legend, column, summary and option trees, employee tree, grid
 * fields, filters and date limits are set up. On later switches it only re-applies the employee
 * selection or refreshes the grid when something differs. Per-view state lives in dictionaries
 * keyed by the selected tab's key (MyController.ViewState). RegisterEvents detaches and reattaches
 * handlers around programmatic changes. The context-menu code turns the grid's selected cells into
 * PrimeDayDescription entries.
 */
using Prime.Client.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controller;
using Prime.Client.Controls.Date;
using Prime.Common;
using Prime.Controller;
using Prime.Entities;
using Prime.DataObjects;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Controls;
using Infragistics.Documents.Excel;

using System.Text.RegularExpressions;
using Prime.ClientInterfaces;
using Prime.Properties;
using Prime.Exceptions;
using Brushes = System.Windows.Media.Brushes;

using Infragistics.Shared;

using Prime.Client.Properties;

namespace Prime.Client.Forms.Reporting
{
    public partial class FormTimeRecordSummary :
        BaseReport,
        ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>,
        ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>,
        ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>
    {
        #region Event handlers

        #region TabChanged

        /// <summary>
        /// Runs on every tab switch. The checked employees are read before ViewState changes so
        /// they can be compared with the set checked after the switch.
        /// </summary>
        private void UltraTabControlBookingReportSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                var oldEmployeeIds = EmployeeTree.CheckedEmployees;

                // Every dictionary lookup below is keyed by this tab key, and the branches compare
                // it with "month", "year" and "employee".
                MyController.ViewState = ultraTabControlBookingReport.SelectedTab.Key;

                // These entries are created on a view's first visit so that later indexing by
                // ViewState, here and in RegisterEvents, never hits a missing key.
                if (!MyController.LastColumn.ContainsKey(MyController.ViewState))
                {
                    MyController.LastColumn.Add(MyController.ViewState, "");
                }
                if (!MyController.LastSummary.ContainsKey(MyController.ViewState))
                {
                    MyController.LastSummary.Add(MyController.ViewState, "");
                }

                if(!fieldCache.ContainsKey(MyController.ViewState))
                {
                    fieldCache.Add(MyController.ViewState, new Dictionary<string, Field>());
                }

                if (!MyController.CheckedColumns.ContainsKey(MyController.ViewState))
                {
                    MyController.CheckedColumns.Add(MyController.ViewState, new List<string>());
                }
                if (!MyController.CheckedSummaries.ContainsKey(MyController.ViewState))
                {
                    MyController.CheckedSummaries.Add(MyController.ViewState, new List<string>());
                }

                if(!isInitialized.ContainsKey(MyController.ViewState))
                {
                    isInitialized.Add(MyController.ViewState, false);
                }
                
                if(!lastDates.ContainsKey(MyController.ViewState))
                {
                    // A view starts from initialDate and later keeps its own last date.
                    lastDates.Add(MyController.ViewState, initialDate);
                }


                // Forces a reload on a view's first visit. Otherwise it reports a change only when
                // the checked sets differ in either direction, regardless of order. Example: old
                // {3, 5}, new {3}: the first loop finds nothing new, the second finds 5 missing,
                // so the result is true.
                bool controlChanged = !isInitialized[MyController.ViewState];
                if (!controlChanged)
                {
                    foreach (int employeeId in EmployeeTree.CheckedEmployees)
                    {
                        if(!oldEmployeeIds.Contains(employeeId))
                        {
                            controlChanged = true;
                            break;
                        }
                    }
                    if (!controlChanged)
                    {
                        foreach (int employeeId in oldEmployeeIds)
                        {
                            if(!EmployeeTree.CheckedEmployees.Contains(employeeId))
                            {
                                controlChanged = true;
                                break;
                            }
                        }
                    }
                }

                // All three view hosts are hidden and then ElementHost is made visible.
                elementHostMonth.Visible = false;
                elementHostYear.Visible = false;
                elementHostEmployee.Visible = false;
                ElementHost.Visible = true;                                  
                                
                // One-time setup per view. RegisterEvents(false) runs while isInitialized is still
                // false, so it only detaches the form-level handlers, including this tab handler.
                // That keeps the programmatic changes below from re-entering.
                if(!isInitialized[MyController.ViewState])
                {
                    RegisterEvents(false);

                    // Templates
                    TemplateBox.TemplateType = MyController.ViewState == "month" ? "ExcelTimeRecordSummaryMonthReport" : MyController.ViewState == "year" ? "ExcelTimeRecordSummaryYearReport" : "ExcelTimeRecordSummaryEmployeeReport";
                    TemplateBox.UsePopUpEditor = false;
                    TemplateBox.CustomEditorControl = this;
                    TemplateBox.ShowButtons = MyController.DayController.LoggedInEmployee.CanAlterBookingOverView;
                    TemplateBox.ShowButtonApply = false;
                    TemplateBox.ShowButtonsSave = false;
                    TemplateBox.MayChangeGlobalTemplate = MyController.DayController.LoggedInEmployee.CanAlterPublicBookingOverView;
                    // Uses the last template saved for this view's report type, or null when the
                    // stored Guid equals Guid.Empty.
                    TemplateBox.DefaultId = MyController.ViewState == "month" ? UserSettings.Default.LastExcelTimeRecordSummaryMonthReportTemplate != Guid.Empty ? (Guid?)UserSettings.Default.LastExcelTimeRecordSummaryMonthReportTemplate : null : MyController.ViewState == "year" ? UserSettings.Default.LastExcelTimeRecordSummaryYearReportTemplate != Guid.Empty ? (Guid?)UserSettings.Default.LastExcelTimeRecordSummaryYearReportTemplate : null : UserSettings.Default.LastExcelTimeRecordSummaryEmployeeReportTemplate != Guid.Empty ? (Guid?)UserSettings.Default.LastExcelTimeRecordSummaryEmployeeReportTemplate : null;
                    // Called after all TemplateBox settings are assigned, so the load uses them.
                    TemplateBox.LoadData();

                    // Legend
                    Legend.Init(MyController.DayController.CanEditColors && MyController.DayController.CanEditAbsenceTypes && CacheManager.Instance.PrimeSettings.ModuleEditColors, new List<string> { "Booking" }, false, false, new BindingList<ColorDefinition>());
                    // The legend is editable only when color editing, absence type editing and the
                    // color module are all enabled. It is then bound to the controller's color
                    // definitions.
                    Legend.SetDataSource(MyController.ColorDefinitions);
                    // Resized after binding, so the measured rows have content.
                    Legend.Grid.Columns["TypeDescription"].PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);

                    // Columns
                    Columns.ShowCheckBox = true;
                    Columns.UsePosition = true;
                    Columns.HideExtension = true;
                    // Columns and Summaries are both built from MyController.Columns. Because
                    // RemoveAfterDrag is false and PreventRemove is true, a drag copies a node and
                    // leaves the source tree intact.
                    Columns.InitializeTree(MyController.Columns, new List<string>(), false, true, true, false, true, false);
                    Columns.AllowDragDrop = true;
                    Columns.RemoveAfterDrag = false;
                    Columns.PreventRemove = true;

                    // Summaries
                    Summaries.ShowCheckBox = true;
                    Summaries.UsePosition = true;
                    Summaries.HideExtension = true;
                    Summaries.InitializeTree(MyController.Columns, new List<string>(), false, true, true, false, false, false);
                    Summaries.AllowDragDrop = true;
                    Summaries.RemoveAfterDrag = false;
                    Summaries.PreventRemove = true;

                    // Options
                    Options.ShowCheckBox = true;
                    // Option drag-drop is turned off, so options can only be toggled.
                    Options.InitializeTree(MyController.Columns, new List<string> { "EmployeeNameGroup", "TimeGroup" }, true, true, true, false, true, false);
                    // Three mandatory option groups are declared, each with a default option
                    // listed alongside.
                    Options.MandatoryOptions = new List<string> { "EmployeeNameGroup", "TimeGroup", "HoursDaysGroup" };
                    Options.MandatoryOptionsDefaults = new List<string> { "EmployeeUserName", "TimeDecimal", "ShowHours"};
                    Options.SimpleOptionParents = new List<string> { "ShowTemp", "WithFuture", "WithToday" };
                    Options.AllowDragDrop = false;

                    // Employee tree
                    EmployeeTree.ActualTree.FillExplorer = true;
                    // Only the employee view builds its tree without teams. The last Init argument
                    // is true only for that view as well.
                    if (MyController.ViewState == "employee")
                    {
                        EmployeeTree.UseTeams = false;
                    }

                    EmployeeTree.ActualTree.ShowToolTips = false;
                    // Whether a fixed employee path was requested is passed in here. It is also
                    // used later when the selection is applied.
                    EmployeeTree.Init(primeStructure.HasFixEmployeePath, true, true, "TimeRecordSummary", false, new List<int>(), MyController.ViewState == "employee");
                    
                    // Grid
                    Grid.InitializeLayout();
                    // Nested panels are off and selection is extended for both cells and records.
                    // Resizing, filtering by the user and the group box are disabled.
                    Grid.ViewSettings.UseNestedPanels = false;
                    Grid.UpdatePrivileges();
                    Grid.ShowRecordSelectors = false;
                    Grid.CellHeight = 20;
                    Grid.LabelLocation = LabelLocation.SeparateHeader;
                    Grid.SelectionTypeCell = SelectionType.Extended;
                    Grid.SelectionTypeRecord = SelectionType.Extended;
                    Grid.ShowGroupBox = false;
                    Grid.AllowResize = false;
                    Grid.AllowRecordFiltering = false;
                    Grid.AllowSummaries = true;
                    Grid.RecordSeparatorLocation = RecordSeparatorLocation.None;
                    Grid.CellClickAction = CellClickAction.EnterEditModeIfAllowed;
                    Grid.AutoSizeScope = FieldAutoSizeScope.ViewableRecords;
                    Grid.AutoSizeOptions = FieldAutoSizeOptions.DataCells;
                    Grid.AllowFixing = AllowFieldFixing.Default;
                    Grid.AllowRecordFixing = AllowRecordFixing.Default;

                    // Grid style
                    Grid.DataRecordCellAreaStyle = new Style(typeof(DataRecordCellArea));
                    // The record area is made transparent, with no hover or fill colours, so the
                    // per-cell background bound through SetCellLayout is what shows. Only the
                    // active and selected borders are drawn, in blue.
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.BackgroundProperty, Brushes.Transparent));
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.BackgroundActiveProperty, Brushes.Transparent));
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.BackgroundSelectedProperty, Brushes.Transparent));
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.ForegroundHoverStyleProperty, null));
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.BackgroundHoverProperty, Brushes.Transparent));
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.BorderThicknessProperty, new Thickness(0)));
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.BorderHoverBrushProperty, Brushes.Transparent));
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.BorderActiveBrushProperty, Brushes.Blue));
                    Grid.DataRecordCellAreaStyle.Setters.Add(new Setter(DataRecordCellArea.BorderSelectedBrushProperty, Brushes.Blue));

                    // Grid fields

                    // Not visible Fields
                    Fields.Add("SortIndex", Grid.AddField("SortIndex", "SortIndex", typeof(int), null, false, null, null, 0));
                    // These are hidden helper fields. SortIndex drives the sort order, and
                    // RowFilter, plus ColumnKey in the year view, feed the record filters
                    // registered below.
                    Fields.Add("RowFilter", Grid.AddField("RowFilter", "RowFilter", typeof(string), null, false, null, null, 0));
                    if (MyController.ViewState == "year")
                    {
                        Fields.Add("ColumnKey", Grid.AddField("ColumnKey", "ColumnKey", typeof(string), null, false, null, null, 0));
                    }

                    // Normal (visible) Fields
                    Fields.Add("Day", Grid.AddUnboundField("Data[Day]", "Datum", typeof(string), true, false, 0));
                    // The Day column binds one-way to the row's Data[Day] indexer and is fixed to
                    // the near edge, so it stays visible while scrolling. Colour, border, tooltip
                    // and background come from per-row DataItem indexers.
                    Fields["Day"].AlternateBinding = new System.Windows.Data.Binding("Data[Day]") { Mode = System.Windows.Data.BindingMode.OneWay };
                    Fields["Day"].Settings.AllowEdit = false;
                    Fields["Day"].FixedLocation = FixedFieldLocation.FixedToNearEdge;
                    Fields["Day"].Settings.CellValuePresenterStyle = new Style(typeof(CellValuePresenter));
                    Fields["Day"].Settings.CellValuePresenterStyle.Setters.Add(new Setter(TextBlock.ForegroundProperty, new System.Windows.Data.Binding("DataItem.ForeColor[Day]")));
                    Fields["Day"].Settings.CellValuePresenterStyle.Setters.Add(new Setter(Border.BorderThicknessProperty, new System.Windows.Data.Binding("DataItem.BorderThickness[Day]")));
                    Fields["Day"].Settings.CellValuePresenterStyle.Setters.Add(new Setter(Border.BorderBrushProperty, MyController.BorderBrush));
                    Fields["Day"].Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderHoverBrushProperty, MyController.BorderBrush));
                    // A right-click on a Day cell goes to GridMouseDown.
                    Fields["Day"].Settings.CellValuePresenterStyle.Setters.Add(new EventSetter(UIElement.MouseRightButtonDownEvent, new MouseButtonEventHandler(GridMouseDown)));
                    Fields["Day"].Settings.CellValuePresenterStyle.Setters.Add(new Setter(TextBlock.ToolTipProperty, new System.Windows.Data.Binding("DataItem.ToolTip[Day]")));
                    if (MyController.ViewState == "employee")
                    {
                        // Only the employee view binds the cell alignment, through the row's
                        // HolizontalAlignment indexer.
                        Fields["Day"].Settings.CellValuePresenterStyle.Setters.Add(new Setter(System.Windows.Controls.Control.HorizontalContentAlignmentProperty, new System.Windows.Data.Binding("DataItem.HolizontalAlignment[Day]")));
                    }
                    SetCellLayout("DataItem.BackColor[Day]", Fields["Day"].Settings.CellValuePresenterStyle);
                    Fields["Day"].Row = 0;
                    Fields["Day"].Column = 0;

                    // Register filters and hide fields
                    Grid.RecordFilters.Add(new RecordFilter(Fields["RowFilter"]));
                    // The filter order matters: RecordFilters[0] is RowFilter and RecordFilters[1]
                    // exists only in the year view as ColumnKey. The indexed access below relies
                    // on this.
                    if (MyController.ViewState == "year")
                    {
                        Grid.RecordFilters.Add(new RecordFilter(Fields["ColumnKey"]));
                    }

                    // Each condition starts with an empty list.
                    Grid.RecordFilters[0].Conditions.Add(new TimeRecordGridSummaryCondition(new List<string>()));
                    if (MyController.ViewState == "year")
                    {
                        Grid.RecordFilters[1].Conditions.Add(new TimeRecordGridSummaryCondition(new List<string>()));
                    }

                    // Rows are ordered by the hidden SortIndex field.
                    Grid.SetSorting("SortIndex");
                    
                    // Gives the last day of the current month at midnight; on 15 March it is 31
                    // March. This limit is in effect while the date values below are assigned.
                    DateEditor.MaxDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddMilliseconds(-1).Date;

                    if (MyController.ViewState == "employee" )
                    {
                        // The explorer bar grows by the picker's button height and moves up by the
                        // same amount, so its bottom edge stays in place.
                        explorerBarEmployee.Height += dateRangePickerEmployee.ButtonHeight;
                        explorerBarEmployee.Location = new System.Drawing.Point(explorerBarEmployee.Location.X, explorerBarEmployee.Location.Y - dateRangePickerEmployee.ButtonHeight);
                        // Restores the date granularity last used for the employee report.
                        dateRangePickerEmployee.DateState = (DatePartEnum) UserSettings.Default.LastExcelTimeRecordSummaryEmployeeDateState;
                        // With no initialDate, the default is today, or five days back in the
                        // first five days of a month. Example: 3 April gives 29 March, 12 April
                        // stays 12 April.
                        dateRangePickerEmployee.DateFrom = initialDate == default(DateTime) ? DateTime.Now.Day > 5 ? DateTime.Now.Date : DateTime.Now.Date.AddDays(-5) : initialDate;
                        dateRangePickerEmployee.DateTo = initialDate == default(DateTime) ? DateTime.Now.Day > 5 ? DateTime.Now.Date : DateTime.Now.Date.AddDays(-5) : initialDate;
                    }
                    else
                    {
                        ActualDateEditor.DateTime = initialDate == default(DateTime) ? DateTime.Now.Day > 5 ? DateTime.Now.Date : DateTime.Now.Date.AddDays(-5) : initialDate;
                    }

                    // The maximum date depends on the options. WithFuture allows dates up to 1000
                    // years before DateTime.MaxValue, and WithToday allows today. Otherwise the
                    // month view allows yesterday, and the year and employee views allow the first
                    // day of the previous month; on 20 May that is 1 April.
                    DateEditor.MaxDate =  Controller.OptionActive("WithFuture") ? DateTime.MaxValue.AddYears(-1000) : Controller.OptionActive("WithToday") ? DateTime.Now.Date : MyController.ViewState == "month" ? DateTime.Now.Date.AddDays(-1) : new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
                    DateEditor.DateTime = initialDate == default(DateTime) ? DateTime.Now.Day > 5 ? DateTime.Now.Date : DateTime.Now.Date.AddDays(-5) : initialDate;
                    
                    // The option and view-specific row and summary groups are shown only to users
                    // who may alter the booking overview. Group keys are built from the view key,
                    // for example "ShowmonthRows".
                    Explorer.Groups["options"].Visible = MyController.DayController.LoggedInEmployee.CanAlterBookingOverView;
                    Explorer.InvisibleCheckBoxes.Add("Show" + MyController.ViewState + "Rows");
                    Explorer.InvisibleCheckBoxes.Add("Show" + MyController.ViewState + "Summaries");
                    Explorer.CheckBoxGroups.Add("Show" + MyController.ViewState + "Rows");
                    Explorer.CheckBoxGroups.Add("Show" + MyController.ViewState + "Summaries");
                    Explorer.Groups["Show" + MyController.ViewState + "Rows"].Visible = MyController.DayController.LoggedInEmployee.CanAlterBookingOverView;
                    Explorer.Groups["Show" + MyController.ViewState + "Summaries"].Visible = MyController.DayController.LoggedInEmployee.CanAlterBookingOverView;

                    // The view is marked initialized before the data source is attached and the
                    // template applied. This stops later visits from repeating the setup, and lets
                    // RegisterEvents(true) attach the view's tree, grid and date handlers.
                    isInitialized[MyController.ViewState] = true;
                    Grid.AttachDataSource(MyController.CurrentData, true);
                    Explorer.PerformResize();
                    ApplyCurrentTemplate(TemplateBox.SelectedReportTemplate, false);
                }

                // The last three visibility flags all follow the ShowInActive option.
                EmployeeTree.SetVisibility(false, false, true, true, true, MyController.OptionActive("ShowInActive"), MyController.OptionActive("ShowInActive"), MyController.OptionActive("ShowInActive"));

                // When the selection differs or the view is new, handlers are detached so the
                // check-state changes below don't trigger DateChange for each node.
                if (controlChanged)
                {
                    RegisterEvents(false);

                    // The fixed employee path is applied once and then cleared, so later tab
                    // switches take the normal branch. In the employee view the call is wrapped by
                    // MakeReady and MakeWaiting.
                    if (primeStructure.HasFixEmployeePath)
                    {
                        if (MyController.ViewState == "employee")
                        {
                            MakeReady();
                        }

                        EmployeeTree.InitFixPath(primeStructure.BranchId, primeStructure.DepartmentId, new List<int>{ primeStructure.EmployeeId}, true, true);

                        if (MyController.ViewState == "employee")
                        {
                            MakeWaiting();
                        }

                        primeStructure.HasFixEmployeePath = false;
                    }
                    else
                    {
                        // Unless the form is still initializing, all nodes are unchecked first and
                        // then the previous employees are re-applied.
                        if(!isInitializing)
                        {
                            EmployeeTree.CheckNodesRecursive(CheckState.Unchecked);
                        }

                        if (MyController.ViewState == "employee")
                        {
                            // The employee view shows a single employee, so only the first
                            // previously checked employee's node is activated.
                            foreach (int employeeId in oldEmployeeIds)
                            {
                                EmployeeTree.ActivateNode("Employee" + employeeId);
                                break;
                            }
                        }
                        else
                        {
                            foreach (int employeeId in oldEmployeeIds)
                            {
                                // The other views re-check every previously checked employee by
                                // node key "Employee" plus the id.
                                EmployeeTree.ActualTree.SetCheckState(EmployeeTree.ActualTree.GetNodeByKey("Employee" + employeeId).Key, CheckState.Checked, true);
                            }
                        }
                    }
                    // Now that isInitialized is true for this view, the view-level handlers are
                    // attached too.
                    RegisterEvents(true);
                    MyController.CheckedEmployees = null;
                    UpdateGrid(false);
                }
                else if ( MyController.ColorsChanged || dataChanged)

                {
                    // The flag is reset before the refresh, so the next switch does not reload
                    // again unless new data arrives.
                    dataChanged = false;
                    UpdateGrid(false);
                }
                // Cleared on every path, so one color change causes at most one refresh.
                MyController.ColorsChanged = false;
            }
            catch (Exception ex)
            {
                // Any failure is reported and the form closes. Every handler in this file follows
                // this pattern.
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Keeps the form at least as wide as the left panel plus 10 pixels, with a fixed minimum
        /// height of 600. Example: a 300-pixel panel gives 310 × 600.
        /// </summary>
        private void FormTimeRecordSummaryResizeEnd(object sender, EventArgs e)
        {
            try
            {
                MinimumSize = new System.Drawing.Size((splitContainer1.Panel1.Width + 10), 600);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }



        /// <summary>
        /// Attaches (true) or detaches (false) handlers and records the state in registered. Calls
        /// should alternate, because each true call adds another subscription.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            try
            {
                registered = register;

                Register(register);

                dateRangePickerEmployee.RegisterEvents(register);


                // Tree, grid and date handlers are touched only once the current view has been set
                // up, since before that they were never attached for it.
                if (isInitialized[MyController.ViewState])
                {
                    if (register)
                    {
                        Summaries.FinishedMoving += UltraTreeFinishedMoving;
                        Summaries.CanBeDropped += CanBeDroppedSummaries;
                        Summaries.DragCheck += DragCheckSummaries;
                        Columns.FinishedMoving += UltraTreeFinishedMoving;
                        Columns.CanBeDropped += CanBeDroppedColumns;
                        Columns.DragCheck += DragCheckColumns;

                        Grid.MouseDoubleClick += TimeRecordGridMouseDoubleClick;
           

                        // Both a date change and an employee tree change route to DateChange.
                        DateEditor.ValueChanged += DateChange;

                        EmployeeTree.ValueChanged += DateChange;
                    }
                    else
                    {
                        Summaries.FinishedMoving -= UltraTreeFinishedMoving;
                        Summaries.CanBeDropped -= CanBeDroppedSummaries;
                        Summaries.DragCheck -= DragCheckSummaries;
                        Columns.FinishedMoving -= UltraTreeFinishedMoving;
                        Columns.CanBeDropped -= CanBeDroppedColumns;
                        Columns.DragCheck -= DragCheckColumns;

                        Grid.MouseDoubleClick -= TimeRecordGridMouseDoubleClick;


                        DateEditor.ValueChanged -= DateChange;

                        EmployeeTree.ValueChanged -= DateChange;
                    }
                }
                if (register)
                {
                    // The form-level handlers include this file's tab handler, so detaching them
                    // also blocks re-entrant tab switches.
                    ResizeEnd += FormTimeRecordSummaryResizeEnd;

                    ultraTabControlBookingReport.SelectedTabChanged += UltraTabControlBookingReportSelectedTabChanged;

                    buttonExcelExport.Click += ExcelExport;

                    MyController.DetailsChanged += ContollerDetailsChanged;

                    contextMenuStrip.Opening += ContextMenuStripOpening;
                    contextMenuStrip.ItemClicked += ContextMenuStripItemClicked;
                }
                else
                {
                    ResizeEnd -= FormTimeRecordSummaryResizeEnd;

                    ultraTabControlBookingReport.SelectedTabChanged -= UltraTabControlBookingReportSelectedTabChanged;

                    buttonExcelExport.Click -= ExcelExport;

                    MyController.DetailsChanged -= ContollerDetailsChanged;

                    contextMenuStrip.Opening -= ContextMenuStripOpening;
                    contextMenuStrip.ItemClicked -= ContextMenuStripItemClicked;
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// A right-button press on a Day cell is re-raised on the cell presenter as a left-button
        /// MouseDown, so the grid handles it as a normal left click.
        /// </summary>
        private void GridMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var cellValuePresenter = sender as CellValuePresenter;
                if (sender is CellValuePresenter)
                {
                    cellValuePresenter.RaiseEvent(new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left)
                        {
                            RoutedEvent = Mouse.MouseDownEvent,
                            Source = this,
                        });
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }        
        }

        /// <summary>
        /// Cancels the menu when any selected record is a global header row. The texts and
        /// visibilities are still applied from the current selection. The last three flags are true
        /// for each view other than the one shown.
        /// </summary>
        private void ContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            try
            {
                var selectedItems = Grid.SelectedItemsWithCells;
                foreach (var selectedItem in selectedItems)
                {
                    if (((TimeRecordSummaryGridData)selectedItem.Key).GlobalHeader)
                    {
                        e.Cancel = true;
                        break;
                    }
                }

                var primeDayDescriptions = CurrentSelection();
                primeDayClientHelper.ApplyTextsAndVisibilites(primeDayDescriptions, true, MyController.ViewState != "month", MyController.ViewState != "year", MyController.ViewState != "employee");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Builds one description per selected cell. SelectedItemsWithCells maps each record to its
        /// selected field names.
        /// </summary>
        private List<PrimeDayDescription> CurrentSelection()
        {
            try
            {
                var primeDayDescriptions = new List<PrimeDayDescription>();
                var selectedItems = Grid.SelectedItemsWithCells;
                foreach (var selectedItem in selectedItems)
                {
                    foreach (var fieldName in selectedItem.Value)
                    {
                        int dayNumber;
                        // All ASCII letters are stripped and the rest parsed as a day number:
                        // "Day12" becomes 12 and picks that day's description. A name with no
                        // digits, such as "Day" itself, fails to parse and is treated as a total.
                        if(Int32.TryParse(new Regex("([A-Z]|[a-z])").Replace(fieldName, ""), out dayNumber))
                        {
                            primeDayDescriptions.Add(((TimeRecordSummaryGridData)selectedItem.Key).PrimeDayDescription[dayNumber]);
                        }
                        else // A Total
                        {
                            // A total covers the record's date range for its current employee.
                            primeDayDescriptions.Add(new PrimeDayDescription(true)
                                {
                                    Date = ((TimeRecordSummaryGridData)selectedItem.Key).Date,
                                    DateTo = ((TimeRecordSummaryGridData)selectedItem.Key).DateTo,
                                    EmployeeId = ((TimeRecordSummaryGridData)selectedItem.Key).ActualEmployee
                                });
                        }
                    }
                }
                return primeDayDescriptions;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
            // Reached only after an exception has been handled and the form closed; callers then
            // get an empty list.
            return new List<PrimeDayDescription>();
        }
    }


}
