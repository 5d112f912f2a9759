/*
 * Handles the time-record summary form's context menu, template application and grid refreshes.
 * Menu commands either switch between the employee, month and year tabs while carrying the chosen
 * dates across, or pass the merged per-employee day selection from the grid to
 * primeDayClientHelper and then request a refresh. Templates move both ways: ApplyCurrentTemplate
 * pushes a template into the controller and controls, while ApplyCurrentState writes the current
 * columns back into a template. In this code the grid is not rebuilt directly; UpdateGrid only
 * sets the shared flags needsUpdate, updateIsDue and pendingMakeReady, which TimerTick later turns
 * into one RebuildGrid call. Most methods report exceptions through Globals.HandleException and
 * then close the form.
 */
#region

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Prime.Client.Controls;
using Prime.Client.Controls.Date;
using Prime.Client.Controls.Grids;
using Prime.Client.Entities;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using DateEditor = Prime.Client.Controls.Date.DateEditor;
using MessageBox = System.Windows.Forms.MessageBox;
using Timer = System.Windows.Forms.Timer;
using UserControl = System.Windows.Forms.UserControl;
#endregion

namespace Prime.Client.Forms.Reporting
{
    public partial class FormTimeRecordSummary : BaseReport, ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>,
        ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>,
        ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>
    {
        /// <summary>
        /// Converts the grid's selected cells into one EmployeeDays entry per employee, with each
        /// date listed once and dates kept in the order they were first seen.
        /// </summary>
        List<EmployeeDays> CurrentEmployeeSelection()
        {
            try
            {
                List<EmployeeDays> selection = new List<EmployeeDays>();

                var selectedCells = Grid.SelectedItemsWithCells;

                Dictionary<int, List<DateTime>> daysByEmployee = new Dictionary<int, List<DateTime>>();

                foreach (KeyValuePair<Object, List<String>> kvp in selectedCells)
                {
                    foreach (var cell in kvp.Value)
                    {
                        int day;
                        EmployeeDays employeeDays = new EmployeeDays();
                        // Letters are stripped from the cell key and the rest is parsed as a day
                        // index, so a key such as "D12" gives 12 and looks up
                        // PrimeDayDescription[12], which may cover several dates. A key with no
                        // digits, or with other characters left over, fails to parse and falls
                        // back to the row's own Date and ActualEmployee.
                        if (Int32.TryParse(new Regex("([A-Z]|[a-z])").Replace(cell, string.Empty), out day))
                        {
                            var dayDescription = ((TimeRecordSummaryGridData)kvp.Key).PrimeDayDescription[day];
                            employeeDays = new EmployeeDays { Days = dayDescription.Days, EmployeeId = dayDescription.EmployeeId };
                        }
                        else
                        {
                            employeeDays = new EmployeeDays
                            {
                                Days = new List<DateTime>() { ((TimeRecordSummaryGridData)kvp.Key).Date },
                                EmployeeId = ((TimeRecordSummaryGridData)kvp.Key).ActualEmployee
                            };
                        }

                        // Cells whose employee id is 0 are dropped, so rows without an employee
                        // never reach the result.
                        if (employeeDays.EmployeeId != 0)
                        {
                            if (!daysByEmployee.ContainsKey(employeeDays.EmployeeId))
                            {
                                daysByEmployee.Add(employeeDays.EmployeeId, new List<DateTime>());
                            }

                            foreach (var date in employeeDays.Days)
                            {
                                // This check keeps a date from being added twice when two selected
                                // cells resolve to the same employee and day.
                                if (!daysByEmployee[employeeDays.EmployeeId].Contains(date))
                                {
                                    daysByEmployee[employeeDays.EmployeeId].Add(date);
                                }
                            }
                        }
                    }
                }

                foreach (var kvp in daysByEmployee)
                {
                    EmployeeDays employeeDays = new EmployeeDays();
                    employeeDays.EmployeeId = kvp.Key;
                    foreach (DateTime dateTime in kvp.Value)
                    {
                        employeeDays.Days.Add(dateTime);
                    }
                    selection.Add(employeeDays);
                }


                return selection;
            }
            catch (Exception err)
            {
                // On error the form is closed and an empty list is returned, so a caller such as
                // the default menu branch receives no employees rather than a partial selection.
                Globals.HandleException(err);
                Close();
            }

            return new List<EmployeeDays>();
        }

        /// <summary>
        /// Menu item names select tab switching, refresh or bookings; any other name is treated as
        /// a command for primeDayClientHelper.
        /// </summary>
        void ContextMenuStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                System.Windows.Forms.Application.DoEvents();
                contextMenuStrip.Close();
                var sel = CurrentSelection();

                switch (e.ClickedItem.Name)
                {
                    case "toolStripMenuItemRefresh":
                        // The day controller is reset before the refresh is queued with makeReady
                        // false.
                        MyController.DayController.Reset();
                        UpdateGrid(false, null);
                        break;

                    case "toolStripMenuItemShowEmployee":
                        {
                            // The range is read before the tab changes, so it comes from the month
                            // or year view in use when the menu was opened, and is then copied
                            // into the employee picker.
                            DateTime from = ActualDateEditor.DateFrom;
                            DateTime to = ActualDateEditor.DateTo;
                            ultraTabControlBookingReport.SelectedTab = ultraTabControlBookingReport.Tabs["employee"];
                            dateRangePickerEmployee.DateFrom = from;
                            dateRangePickerEmployee.DateTo = to;
                        }
                        break;

                    case "toolStripMenuItemShowMonth":
                        {
                            // From the employee view the start of the employee range is used;
                            // otherwise the current ActualDateEditor date is kept. Either way it
                            // is written back after the tab switch.
                            DateTime date = MyController.ViewState == "employee" ? dateRangePickerEmployee.DateFrom : ActualDateEditor.DateTime;

                            ultraTabControlBookingReport.SelectedTab = ultraTabControlBookingReport.Tabs["month"];
                            ActualDateEditor.DateTime = date;
                        }
                        break;

                    case "toolStripMenuItemShowYear":
                        {
                            DateTime date = MyController.ViewState == "employee" ? dateRangePickerEmployee.DateFrom : ActualDateEditor.DateTime;

                            ultraTabControlBookingReport.SelectedTab = ultraTabControlBookingReport.Tabs["year"];
                            ActualDateEditor.DateTime = date;
                        }
                        break;

                    case "toolStripMenuItemShowBookings":
                        // Null sender and arguments reuse the double-click handler to open the
                        // bookings.
                        TimeRecordGridMouseDoubleClick(null, null);
                        break;

                    default:

                        // The helper gets the merged selection, the clicked item's name and its
                        // Tag; afterwards a refresh with makeReady true is queued and dataChanged
                        // records the edit.
                        StartWaiting(string.Empty);
                        primeDayClientHelper.Execute(CurrentEmployeeSelection(), e.ClickedItem.Name, e.ClickedItem.Tag);
                        UpdateGrid(true, null);
                        dataChanged = true;
                        break;
                }
            }
            catch (Exception error)
            {
                Globals.HandleException(error);
            }
        }

        /// <summary>
        /// Queues a plain refresh with makeReady false whenever the controller reports changed
        /// details.
        /// </summary>
        void ContollerDetailsChanged()
        {
            try
            {
                UpdateGrid(false, null);
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
                Close();
            }
        }

        /// <summary>
        /// Applies a template to the controller and controls. When the current view is already
        /// initialized, event handlers are detached while columns, summaries and positions change
        /// and are reattached afterwards, and only then is a refresh queued if doUpdate is true.
        /// For a view that is not yet initialized, only the template, columns, base controls and
        /// dialog buttons are set.
        /// </summary>
        void ApplyCurrentTemplate(IReportTemplate templateItem, bool doUpdate)
        {
            try
            {
                if (isInitialized[MyController.ViewState])
                {
                    RegisterEvents(false);
                }

                MyController.Template = templateItem;

                MyController.CreateExcelTimeRecordSummaryMonthReportColumnsByTemplate(true);
                ApplyTemplateToBaseControls();

                if (isInitialized[MyController.ViewState])
                {
                    // Summary and column positions follow the controller's rebuilt columns.
                    Summaries.UpdatePositions(Controller.Columns);
                    Columns.UpdatePositions(Controller.Columns);
                }

                UpdateDialogButtons();
                if (isInitialized[MyController.ViewState])
                {
                    RegisterEvents(true);
                    if (doUpdate)
                    {
                        UpdateGrid(false, null);
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
                Close();
            }
        }

        /// <summary>
        /// Writes the form's current state into the template: the view state first, then fresh
        /// Columns and ColumnViews lists filled from each controller column's base and view data,
        /// replacing whatever lists the template held before.
        /// </summary>
        void ApplyCurrentState(IReportTemplate templateItem)
        {
            try
            {
                ApplyCurrentViewStateToTemplate();

                templateItem.Columns = new List<ReportColumnTemplateData>();
                templateItem.ColumnViews = new List<ReportColumnTemplateViewData>();
                if (MyController != null && MyController.Columns != null)
                {
                    foreach (var kvp in MyController.Columns)
                    {
                        templateItem.Columns.Add(kvp.Value.InternalBaseData);
                        templateItem.ColumnViews.Add(kvp.Value.InternalData);
                    }
                }

                MyController.CreateExcelTimeRecordSummaryMonthReportColumnsByTemplate(false);
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
                Close();
            }
        }

        /// <summary>
        /// Debounces refreshes. A pending update runs only on the second tick after it was
        /// requested, and never while a refresh is in progress. Each new UpdateGrid call clears
        /// updateIsDue and so restarts the wait.
        /// </summary>
        void TimerTick(object sender, System.EventArgs e)
        {
            try
            {
                // While a refresh runs, the flags are left as they are, so the request stays
                // pending and is picked up on a later tick.
                if (needsUpdate && !isRefreshing)
                {
                    if (updateIsDue)
                    {
                        needsUpdate = false;
                        updateIsDue = false;
                        // Both flags are cleared before RebuildGrid runs, so a request raised
                        // during the rebuild schedules another pass.
                        RebuildGrid(pendingMakeReady);
                    }
                    else
                    {
                        updateIsDue = true;
                    }
                }
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
                Close();
            }
        }

        /// <summary>
        /// Requests a refresh rather than performing one. In the employee view it first caps the
        /// date range, then clears the grid selection and sets the flags that TimerTick reads.
        /// </summary>
        void UpdateGrid(bool makeReady, object sender = null)
        {
            try
            {
                if (MyController.ViewState == "employee")
                {
                    // Ranges longer than 370 days are pulled back. When the To editor changed, or
                    // no sender is given, From moves to the first day of the month eleven months
                    // before To; for example, To in June gives From on the first of July a year
                    // earlier. When the From editor changed, To moves to the first day of the
                    // month eleven months after From; for example, From in March gives To on the
                    // first of February a year later.
                    if ((DateEditor.DateTo - DateEditor.DateFrom).TotalDays > 370)
                    {
                        if (sender == null || sender is DateEditor && ((DateEditor)sender).Name == "dateEditorTo")
                        {
                            var newFrom = DateEditor.DateTo.AddMonths(-11);
                            DateEditor.DateFrom = new DateTime(newFrom.Year, newFrom.Month, 1);
                        }

                        if (sender is DateEditor && ((DateEditor)sender).Name == "dateEditorFrom")
                        {
                            var newTo = DateEditor.DateFrom.AddMonths(11);
                            DateEditor.DateTo = new DateTime(newTo.Year, newTo.Month, 1);
                        }
                    }
                }

                // The selection is cleared when the request is made, so a menu command issued
                // before the rebuild finds no selected cells from the old layout.
                Grid.ClearSelection();

                // Only the last request's makeReady survives: UpdateGrid(true) followed by
                // UpdateGrid(false) before the rebuild gives RebuildGrid(false).
                pendingMakeReady = makeReady;
                needsUpdate = true;
                // Resetting updateIsDue restarts the two-tick wait, so a burst of calls produces
                // one rebuild after the last of them.
                updateIsDue = false;
            }
            catch (Exception err)
            {
                Globals.HandleException(err);
                Close();
            }
        }
    }
}
