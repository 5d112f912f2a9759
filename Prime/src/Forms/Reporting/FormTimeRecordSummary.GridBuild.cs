/*
 * Rebuilds the time-record summary grid for the current view ("employee", "month" or "year") from
 * the chosen options, column and summary trees, checked employees and dates. RebuildGrid first
 * works out which colors to hide, the latest date that may be picked, and whether the record
 * filter has to be refreshed. Then, with field updates and dispatcher processing suspended, it
 * orders columns and summaries and reloads data through MyController. It recreates and shows or
 * hides the fields for each employee or month block, updates the filter conditions' ValidSums,
 * pins rows and filters the legend. After the grid resumes, it sizes the header and data fields
 * block by block, using the per-view dictionaries on MyController keyed by ViewState and the last*
 * fields that hold the previous call's settings.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Entities;
using Prime.ClientInterfaces;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Button = System.Windows.Forms.Button;

#endregion

namespace Prime.Client.Forms.Reporting
{
    public partial class FormTimeRecordSummary : BaseReport,
        ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>,
        ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>,
        ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>
    {
        /// <summary>
        /// makeReady forces the record filter to be reapplied even when nothing else changed, and
        /// it is passed on to EndWaiting. isRefreshing is set at the start and reset only at the
        /// end of the successful path.
        /// </summary>
        private void RebuildGrid(bool makeReady)
        {
            isRefreshing = true;
            StartWaiting(string.Empty);

            // The list is created anew on each call, so turning a display option back on drops its
            // color. Each color type whose "Show…" option is off is added; ShowLimits covers two
            // colors at once.
            MyController.DayController.InValidColors = new List<int>();
            if (!Controller.OptionActive("ShowTooHighMustIs"))
            {
                MyController.DayController.InValidColors.Add(MyController.DayController.GetColorById(DayController.ColorIdTooHighMustIs).Type);
            }
            if (!Controller.OptionActive("ShowTooLowMustIs"))
            {
                MyController.DayController.InValidColors.Add(MyController.DayController.GetColorById(DayController.ColorIdTooLowMustIs).Type);
            }
            if (!Controller.OptionActive("ShowLimits"))
            {
                MyController.DayController.InValidColors.Add(MyController.DayController.GetColorById(DayController.ColorIdBeforeIgnoreLimit).Type);
                MyController.DayController.InValidColors.Add(MyController.DayController.GetColorById(DayController.ColorIdArchived).Type);
            }

            // Both position strings are read before the Position values are reassigned below. The
            // column string is compared again after reassignment to detect reordering, and both
            // old strings go to EndWaiting.
            var oldColumnPositions = GetColumnPositionsString();
            var oldSummaryPositions = GetSummaryPositionsString();

            // True when the start date or any of the four future/today options differs from the
            // values saved by the previous call. On the first call it is compared against the
            // fields' initial values.
            var refreshFilter =
                (DateEditor.DateFrom.Date != LastDate ||
                Controller.OptionActive("WithFuture") != lastWithFuture ||
                Controller.OptionActive("WithToday") != lastWithToday
                || Controller.OptionActive("WithFutureMust") != lastWithFutureMust ||
                Controller.OptionActive("WithTodayMust") != lastWithTodayMust);
            // The current values are saved only after the comparison, so the next call compares
            // against this call's settings.
            LastDate = DateEditor.DateFrom.Date;
            lastWithFuture = Controller.OptionActive("WithFuture");
            lastWithToday = Controller.OptionActive("WithToday");
            lastWithFutureMust = Controller.OptionActive("WithFutureMust");
            lastWithTodayMust = Controller.OptionActive("WithTodayMust");

            // A signature of the filter as it stands before this rebuild, compared at the filter
            // step further down. The second record filter is read only in the year view; other
            // views pass an empty list, so both filters must already exist with a
            // TimeRecordGridSummaryCondition first.
            var oldFilter = GetCurrentFilter(((TimeRecordGridSummaryCondition)Grid.RecordFilters[0].Conditions[0]).ValidSums,
                (MyController.ViewState == "year") ? ((TimeRecordGridSummaryCondition)Grid.RecordFilters[1].Conditions[0]).ValidSums : new List<string>());

            // Latest allowed date. WithFuture gives DateTime.MaxValue minus 1000 years, so there
            // is no practical limit. WithToday gives today. Otherwise the month and employee views
            // allow up to yesterday, and the year view allows up to the last day of the previous
            // month: in March, AddMonths(-1) gives February, the 1st of February plus one month
            // minus 1 ms lands on February's last day, and .Date drops the time.
            var minTo = Controller.OptionActive("WithFuture")
                ? DateTime.MaxValue.AddYears(-1000) : (Controller.OptionActive("WithToday"))
                ? DateTime.Now.Date : MyController.ViewState != "year"
                ? DateTime.Now.Date.AddDays(-1)
                : new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1).AddMonths(1).AddMilliseconds(-1).Date;

            // The employee view clamps both ends of its range picker. The other views clamp only
            // DateEditor.DateTime. DateEditor.MaxDate is set in every view.
            if (MyController.ViewState == "employee")
            {
                if (dateRangePickerEmployee.DateFrom > minTo)
                {
                    dateRangePickerEmployee.DateFrom = minTo;
                }
                if (dateRangePickerEmployee.DateTo > minTo)
                {
                    dateRangePickerEmployee.DateTo = minTo;
                }
            }
            else
            {
                if (DateEditor.DateTime > minTo)
                {
                    DateEditor.DateTime = minTo;
                }
            }

            DateEditor.MaxDate = minTo;

            // Field changes and dispatcher processing stay suspended until just before the widths
            // are measured. The catch block disposes the dispatcher handle.
            Grid.Fields.BeginUpdate();
            var gridDispatcher = Grid.Dispatcher.DisableProcessing();
            try
            {
                var wasRegistered = registered;
                if (wasRegistered)
                {
                    RegisterEvents(false);
                }
                if (wasRegistered)
                {
                    RegisterEvents(true);
                }

                // Each non-option column known to the controller gets a Position in the order of
                // the Columns tree nodes. Keys not in Controller.Columns, and option entries, do
                // not use up an ordinal. LastColumn ends up as the last node in tree order that is
                // both VisibleInForm and ExcelVisible.
                var ordinal = 0;
                foreach (UltraTreeNode node in Columns.Nodes)
                {
                    if (Controller.Columns.ContainsKey(node.Key) && !Controller.Columns[node.Key].IsOption)
                    {
                        Controller.Columns[node.Key].Position = ordinal;
                        if (Controller.Columns[node.Key].VisibleInForm && Controller.Columns[node.Key].ExcelVisible)
                        {
                            MyController.LastColumn[MyController.ViewState] = node.Key;
                        }
                        ordinal++;
                    }
                }

                // Fresh lists for the current view only. The lists of other views stay as they
                // were.
                MyController.CheckedColumns[MyController.ViewState] = new List<string>();
                MyController.CheckedSummaries[MyController.ViewState] = new List<string>();

                // True on the first run (nothing stored yet) or when either set holds an id the
                // other lacks. For example, old {1,2} and new {1,2,3}: the first loop finds
                // nothing and the second finds 3. A change in order alone does not count.
                var employeeChanged = (MyController.CheckedEmployees == null);
                if (!employeeChanged)
                {
                    foreach (var e in MyController.CheckedEmployees)
                    {
                        if (!EmployeeTree.CheckedEmployees.Contains(e))
                        {
                            employeeChanged = true;
                            break;
                        }
                    }
                }
                if (!employeeChanged)
                {
                    foreach (var e in EmployeeTree.CheckedEmployees)
                    {
                        if (!MyController.CheckedEmployees.Contains(e))
                        {
                            employeeChanged = true;
                            break;
                        }
                    }
                }
                MyController.CheckedEmployees = EmployeeTree.CheckedEmployees;

                // Keys 0 to 2 are reserved for the branch, department and employee header fields,
                // and data columns go in at Position + 3 so they sort after them. Included columns
                // must have distinct positions, because SortedDictionary.Add throws on a duplicate
                // key. Inclusion here tests ExcelVisibleInternal, while LastColumn above tests
                // ExcelVisible.
                var columnsByPosition = new SortedDictionary<int, string>();
                columnsByPosition.Add(0, BranchHeaderField);
                columnsByPosition.Add(1, DepartmentHeaderField);
                columnsByPosition.Add(2, EmployeeHeaderField);
                foreach (var kvp in Controller.Columns)
                {
                    if (!kvp.Value.IsOption && kvp.Value.VisibleInForm && kvp.Value.ExcelVisibleInternal)
                    {
                        columnsByPosition.Add(kvp.Value.Position + 3, kvp.Key);
                    }
                }
                // CheckedColumns for this view always starts with the three header names, so a
                // count above 3 means at least one data column is chosen. Later steps rely on that
                // test.
                foreach (var kvp in columnsByPosition)
                {
                    MyController.CheckedColumns[MyController.ViewState].Add(kvp.Value);
                }

                // Summaries get positions from the Summaries tree order, counting only option
                // columns whose key ends with "Summary". LastSummary becomes the last such node
                // that is visible and active.
                ordinal = 0;
                foreach (UltraTreeNode node in Summaries.Nodes)
                {
                    if (Controller.Columns.ContainsKey(node.Key) && Controller.Columns[node.Key].IsOption)
                    {
                        if (node.Key.EndsWith("Summary"))
                        {
                            Controller.Columns[node.Key].Position = ordinal;
                            if (Controller.Columns[node.Key].VisibleInForm && Controller.Columns[node.Key].OptionActive)
                            {
                                MyController.LastSummary[MyController.ViewState] = node.Key;
                            }
                            ordinal++;
                        }
                    }

                }

                // The summary names are collected in Controller.Columns enumeration order rather
                // than tree order, with "Summary" removed. For example, a key "XSummary" is added
                // as "X".
                foreach (var kvp in Controller.Columns)
                {
                    if (kvp.Value.IsOption && kvp.Value.VisibleInForm && kvp.Value.OptionActive)
                    {
                        if (kvp.Key.EndsWith("Summary"))
                        {
                            MyController.CheckedSummaries[MyController.ViewState].Add(kvp.Key.Replace("Summary", String.Empty));
                        }
                    }
                }
                // The list always holds the three header names at this point, so "globalSum" is
                // added on every pass. It is removed again further down when no data column is
                // chosen.
                if (MyController.CheckedColumns[MyController.ViewState].Count > 0)
                {
                    MyController.CheckedSummaries[MyController.ViewState].Add("globalSum");
                }

                // Only the employee view compares its picker range with the controller's current
                // range, and it does so before UpdateEmployeeData is called. The month and year
                // views leave refreshDates false.
                var refreshDates = false;
                switch (MyController.ViewState)
                {
                    case "employee":

                        refreshDates = (dateRangePickerEmployee.DateFrom != MyController.CurrentDateFrom ||
                            dateRangePickerEmployee.DateToWithMax != MyController.CurrentDateTo);
                        MyController.UpdateEmployeeData(EmployeeTree.CheckedEmployees,
                            dateRangePickerEmployee.DateFrom, dateRangePickerEmployee.DateToWithMax);
                        break;

                    case "month":
                        MyController.UpdateMonthData(EmployeeTree.CheckedEmployees, DateEditor.DateFrom.Date,
                            DateEditor.DateToWithMax.Date);
                        break;

                    case "year":
                        MyController.UpdateYearData(EmployeeTree.CheckedEmployees, DateEditor.DateFrom.Date,
                            DateEditor.DateToWithMax.Date);
                        break;

                }

                // Grid fields are re-added and their visibility recomputed only when column order,
                // the employee set or the employee-view range changed. The column string is
                // re-read here after the positions were reassigned above.
                if (oldColumnPositions != GetColumnPositionsString() || employeeChanged || refreshDates)
                {
                    // fieldOrdinal starts at 1 and advances only after a data field, so header
                    // fields share the ordinal of the data field that follows them. In the year
                    // view, the three header fields of one employee share one ordinal and it
                    // advances once per employee.
                    var fieldOrdinal = 1;
                    Grid.ClearCustomizations(CustomizationType.RecordFilters);
                    foreach (var id in EmployeeTree.CheckedEmployees)
                    {
                        switch (MyController.ViewState)
                        {
                            case "employee":
                                // In the employee view each block is a month. Its id is the year
                                // digits followed by the two-digit month, for example month 3 pads
                                // to "03", so the id is yyyyMM.
                                foreach (var curDate in MyController.GetDates(dateRangePickerEmployee.DateFrom, dateRangePickerEmployee.DateToWithMax))
                                {
                                    var monthId = int.Parse(curDate.Year.ToString() + curDate.Month.ToString().PadLeft(2, '0'));
                                    foreach (var kvp in columnsByPosition)
                                    {
                                        AddField(kvp.Value, monthId,
                                                 !MyController.Columns.ContainsKey(kvp.Value) ? string.Empty : MyController.Columns[kvp.Value].ExcelTitle,
                                                 kvp.Value == BranchHeaderField || kvp.Value == DepartmentHeaderField || kvp.Value == EmployeeHeaderField,
                                                 fieldOrdinal);
                                        if (kvp.Value != BranchHeaderField && kvp.Value != DepartmentHeaderField && kvp.Value != EmployeeHeaderField)
                                        {
                                            fieldOrdinal++;
                                        }
                                    }
                                }
                                break;
                            case "month":
                                foreach (var kvp in columnsByPosition)
                                {
                                    AddField(kvp.Value, id,
                                             !MyController.Columns.ContainsKey(kvp.Value) ? string.Empty : MyController.Columns[kvp.Value].ExcelTitle,
                                             kvp.Value == BranchHeaderField || kvp.Value == DepartmentHeaderField || kvp.Value == EmployeeHeaderField,
                                             fieldOrdinal);
                                    if (kvp.Value != BranchHeaderField && kvp.Value != DepartmentHeaderField && kvp.Value != EmployeeHeaderField)
                                    {
                                        fieldOrdinal++;
                                    }
                                }
                                break;
                            case "year":
                                // The year view adds only the three header fields per employee,
                                // and the employee header gets false where the month view passes
                                // true.
                                AddField(BranchHeaderField, id, string.Empty, true, fieldOrdinal);
                                AddField(DepartmentHeaderField, id, string.Empty, true, fieldOrdinal);
                                AddField(EmployeeHeaderField, id, string.Empty, false, fieldOrdinal);
                                fieldOrdinal++;
                                break;
                        }
                    }

                    // The field name is the key with every digit removed, and the removed digits
                    // form the block id. For example, a key "Name17" gives key "Name" and id 17.
                    // Keys without digits, such as "Day", leave nothing behind and are skipped
                    // here.
                    foreach (var kvp in Fields)
                    {
                        var key = kvp.Key.Replace("0", String.Empty).Replace("1", String.Empty)
                            .Replace("2", String.Empty).Replace("3", String.Empty).Replace("4", String.Empty)
                            .Replace("5", String.Empty).Replace("6", String.Empty).Replace("7", String.Empty)
                            .Replace("8", String.Empty).Replace("9", String.Empty);
                        if (kvp.Key.Replace(key, String.Empty) != string.Empty)
                        {
                            var id = int.Parse(kvp.Key.Replace(key, String.Empty));

                            // In the month and year views a block is shown if its employee is
                            // still checked.
                            var bShow = EmployeeTree.CheckedEmployees.Contains(id);
                            if (MyController.ViewState == "employee")
                            {
                                // In the employee view the id is split back into year (first four
                                // digits) and month (next two). The block is shown when that
                                // month's 1st lies between the 1st of DateFrom's month and
                                // DateToWithMax, and at least one employee is checked.
                                var curDate = new DateTime(int.Parse(id.ToString().Substring(0, 4)),
                                                           int.Parse(id.ToString().Substring(4, 2)), 1);
                                bShow = (curDate >= new DateTime(dateRangePickerEmployee.DateFrom.Year, dateRangePickerEmployee.DateFrom.Month, 1) && curDate <= dateRangePickerEmployee.DateToWithMax &&
                                            EmployeeTree.CheckedEmployees.Count > 0);
                            }

                            // A field is visible only when there is something to show (a data
                            // column or any summary), its block is shown, and its name is among
                            // the checked columns. The header names are always among them.
                            var compareShow = ((MyController.CheckedColumns[MyController.ViewState].Count > 3 ||
                                                MyController.CheckedSummaries[MyController.ViewState].Count > 0) && bShow &&
                                               MyController.CheckedColumns[MyController.ViewState].Contains(key)) ? Visibility.Visible :
                                               Visibility.Collapsed;

                            // In the month and year views, a branch or department header is kept
                            // only for the first checked employee sharing that branch or
                            // department. For example, with checked [5, 8] in one branch, employee
                            // 8's branch field finds 5 first and collapses. The cache lookups here
                            // are dereferenced without a null check.
                            if (MyController.ViewState != "employee" && compareShow.Equals(Visibility.Visible) && (key == BranchHeaderField || key == DepartmentHeaderField))
                            {
                                var fieldEmployee = CacheManager.Instance.EmployeeCache.Get(id);
                                var fieldDepartment = CacheManager.Instance.DepartmentCache.Get(fieldEmployee.DepartmentId);
                                var fieldBranchId = fieldDepartment.BranchId;
                                foreach (var checkedId in EmployeeTree.CheckedEmployees)
                                {
                                    var checkedEmployee = CacheManager.Instance.EmployeeCache.Get(checkedId);
                                    var checkedDepartment = CacheManager.Instance.DepartmentCache.Get(checkedEmployee.DepartmentId);
                                    if ((key == BranchHeaderField && checkedDepartment.BranchId == fieldBranchId) || (key == DepartmentHeaderField && checkedDepartment.Id == fieldDepartment.Id))
                                    {
                                        compareShow = (checkedId == id) ? Visibility.Visible : Visibility.Collapsed;
                                        break;
                                    }
                                }
                            }
                            // Visibility is assigned only when it actually differs from the
                            // current value.
                            if (!compareShow.Equals(kvp.Value.Visibility))
                            {
                                kvp.Value.Visibility = compareShow;
                            }
                        }
                    }

                    // The Day field and the Excel export button use the same rule: at least one
                    // data column or summary, and at least one checked employee.
                    Fields["Day"].Visibility =
                        (MyController.CheckedColumns[MyController.ViewState].Count > 3 ||
                        MyController.CheckedSummaries[MyController.ViewState].Count > 0) &&
                                              EmployeeTree.CheckedEmployees.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

                    buttonExcelExport.Enabled = (MyController.CheckedColumns[MyController.ViewState].Count > 3 ||
                                                 MyController.CheckedSummaries[MyController.ViewState].Count > 0) &&
                                                EmployeeTree.CheckedEmployees.Count > 0;
                }

                // validSums is the same list object stored in CheckedSummaries for this view, so
                // the additions below also change that stored list. branchCount counts how many
                // header entries are added.
                var validSums = MyController.CheckedSummaries[MyController.ViewState];
                var branchCount = 0;
                if (Controller.OptionActive("ShowBranch"))
                {
                    branchCount++;
                    validSums.Add(BranchHeaderField);
                }

                if (Controller.OptionActive("ShowDepartment"))
                {
                    branchCount++;
                    validSums.Add(DepartmentHeaderField);
                }

                // In the year view validSumsYear is the CheckedColumns list itself, and it goes to
                // the second record filter.
                var validSumsYear = (MyController.ViewState == "year") ? MyController.CheckedColumns[MyController.ViewState] : new List<string>();
                // With a data column chosen, "Title" and "Data" rows are allowed. Without one,
                // "globalSum" is removed again.
                if (MyController.CheckedColumns[MyController.ViewState].Count > 3)
                {
                    validSums.Add("Title");
                    validSums.Add("Data");
                }
                else
                {
                    validSums.Remove("globalSum");
                }
                // The count tested here already includes the branch and department names, "Title"
                // and "Data". For example, with ShowBranch on, no summaries and no data columns,
                // the list is just [branch], its count equals branchCount, and the employee header
                // is not added.
                if (MyController.CheckedSummaries[MyController.ViewState].Count > branchCount || MyController.CheckedColumns[MyController.ViewState].Count > 3)
                {
                    validSums.Add(EmployeeHeaderField);
                    branchCount++;
                }
                // The filter is reassigned and refreshed only when its signature changed or a
                // date, option or makeReady asks for it. A list holding nothing but header names
                // is replaced by an empty list. In the example above, count 1 is not greater than
                // 1.
                if (oldFilter != GetCurrentFilter(validSums, validSumsYear) || refreshFilter || refreshDates || makeReady)
                {
                    ((TimeRecordGridSummaryCondition)Grid.RecordFilters[0].Conditions[0]).ValidSums =
                        (validSums.Count > branchCount) ? validSums : new List<string>();
                    if (MyController.ViewState == "year")
                    {
                        ((TimeRecordGridSummaryCondition)Grid.RecordFilters[1].Conditions[0]).ValidSums = validSumsYear;
                    }

                    Grid.RefreshFilters();
                }

                // Day stays pinned on the left, and every record whose data item is not an actual
                // value is fixed to the top. Each record is cast to DataRecord holding
                // TimeRecordSummaryGridData.
                Fields["Day"].FixedLocation = FixedFieldLocation.Left;
                foreach (Record r in Grid.Records)
                {
                    if (!((TimeRecordSummaryGridData)((DataRecord)r).DataItem).IsActualValue)
                    {
                        r.FixedLocation = FixedRecordLocation.FixedToTop;
                    }
                }

                // The legend is limited to the color definitions used for the checked employees in
                // DateEditor's range. That range is used in the employee view as well.
                var usedDefinitions = MyController.DayController.GetUsedDefinitions(DateEditor.DateFrom, DateEditor.DateToWithMax,
                    EmployeeTree.CheckedEmployees, null, Controller.OptionActive("ShowTemp"),
                    Controller.OptionActive("TempOverride"));
                var legendDefinitions = new List<ColorDefinition>();
                foreach (var kvp in usedDefinitions)
                {
                    legendDefinitions.Add(kvp.Value);
                }
                Legend.Filter(legendDefinitions, true, false);

                // Field updates and dispatcher processing are resumed, and pending messages are
                // pumped, before the auto-size extents below are measured.
                gridDispatcher.Dispose();
                Grid.Fields.EndUpdate();
                System.Windows.Forms.Application.DoEvents();

                var branchWidth = 0.00;
                var departmentWidth = 0.00;
                Field visibleBranchField = null;
                Field visibleDepartmentField = null;
                Field employeeField = null;
                Field fBranch = null;
                Field fDepartment = null;
                // Each block id is either a checked employee id or, in the employee view, a month
                // id from GetIntDates. It is appended to a field name to build the field keys.
                var blockIds = (MyController.ViewState != "employee")
                                ? EmployeeTree.CheckedEmployees
                                : MyController.GetIntDates(dateRangePickerEmployee.DateFrom, dateRangePickerEmployee.DateToWithMax);
                foreach (var subId in blockIds)
                {
                    // fBranch, fDepartment, their visible fields and their widths are declared
                    // outside the loop. A block without a visible branch or department field
                    // therefore keeps the previous block's field and width.
                    if (MyController.ViewState != "employee")
                    {
                        if (Fields.ContainsKey(BranchHeaderField + subId.ToString()))
                        {
                            fBranch = Fields[BranchHeaderField + subId.ToString()];
                        }
                        if (Fields.ContainsKey(DepartmentHeaderField + subId.ToString()))
                        {
                            fDepartment = Fields[DepartmentHeaderField + subId.ToString()];
                        }
                        if (fBranch != null)
                        {
                            if (fBranch.Visibility.Equals(Visibility.Visible))
                            {
                                visibleBranchField = fBranch;
                                branchWidth = visibleBranchField.CalculateAutoSizeExtent(FieldAutoSizeOptions.DataCells, FieldAutoSizeScope.ViewableRecords) * CalcFact;
                            }
                        }
                        if (fDepartment != null)
                        {
                            if (fDepartment.Visibility.Equals(Visibility.Visible))
                            {
                                visibleDepartmentField = fDepartment;
                                departmentWidth = visibleDepartmentField.CalculateAutoSizeExtent(FieldAutoSizeOptions.DataCells, FieldAutoSizeScope.ViewableRecords) * CalcFact;
                            }
                        }
                    }
                    // employeeField is also declared outside the loop, while employeeWidth starts
                    // at 0 for each block. Every measured extent is scaled by CalcFact.
                    double employeeWidth = 0.00;
                    if (Fields.ContainsKey(EmployeeHeaderField + subId.ToString()))
                    {
                        employeeField = Fields[EmployeeHeaderField + subId.ToString()];
                        employeeWidth = employeeField.CalculateAutoSizeExtent(FieldAutoSizeOptions.DataCells, FieldAutoSizeScope.ViewableRecords) * CalcFact;
                    }

                    double dataColumnsWidth = 0.00;
                    var widthList = new Dictionary<string, double>();
                    // In the month view each chosen data column gets a width of 60 under
                    // FixedColumnSize, otherwise its measured extent. Columns with no field for
                    // this block get no entry and add nothing to the total.
                    if (MyController.ViewState == "month")
                    {
                        foreach (var s in MyController.CheckedColumns[MyController.ViewState])
                        {
                            if (s != BranchHeaderField &&
                                s != DepartmentHeaderField &&
                                s != EmployeeHeaderField)
                            {
                                if (MyController.OptionActive("FixedColumnSize"))
                                {
                                    widthList.Add(s, 60);
                                }
                                else if (Fields.ContainsKey(s + subId.ToString()))
                                {
                                    widthList.Add(s, Fields[s + subId.ToString()].CalculateAutoSizeExtent(FieldAutoSizeOptions.DataCells, FieldAutoSizeScope.ViewableRecords) * CalcFact);
                                }
                                if (widthList.ContainsKey(s))
                                {
                                    // dataColumnsWidth is the total width of this employee's data
                                    // columns in the month view. In other views it stays 0.
                                    dataColumnsWidth += widthList[s];
                                }
                            }
                        }
                    }
                    // Header widths are raised to at least the block's data-column total. For
                    // example, three fixed columns give 180, so a branch width measured at 95
                    // becomes 180, and FixedColumnSize then caps it at 60.
                    if (MyController.ViewState != "employee")
                    {

                        if (dataColumnsWidth > branchWidth)
                        {
                            branchWidth = dataColumnsWidth;
                        }
                        if (dataColumnsWidth > departmentWidth)
                        {
                            departmentWidth = dataColumnsWidth;
                        }
                    }
                    if (dataColumnsWidth > employeeWidth)
                    {
                        employeeWidth = dataColumnsWidth;
                    }
                    if (visibleBranchField != null)
                    {
                        // A width is applied only when the measurement is a number. With
                        // FixedColumnSize, each header width is capped at 60.
                        if (!Double.IsNaN(branchWidth))
                        {
                            if (MyController.OptionActive("FixedColumnSize") && branchWidth > 60)
                            {
                                branchWidth = 60;
                            }
                            visibleBranchField.Width = new FieldLength(branchWidth);
                        }
                    }
                    if (visibleDepartmentField != null)
                    {
                        if (!Double.IsNaN(departmentWidth))
                        {
                            if (MyController.OptionActive("FixedColumnSize") && departmentWidth > 60)
                            {
                                departmentWidth = 60;
                            }
                            visibleDepartmentField.Width = new FieldLength(departmentWidth);
                        }
                    }
                    if (employeeField != null)
                    {
                        if (!Double.IsNaN(employeeWidth))
                        {
                            if (MyController.OptionActive("FixedColumnSize") && employeeWidth > 60)
                            {
                                employeeWidth = 60;
                            }
                            employeeField.Width = new FieldLength(employeeWidth);
                        }
                    }
                    // The month view applies the stored widths to the block's data fields.
                    // FixedColumnSize pins both min and max cell width to 60, and otherwise the
                    // limits are reset to 0 and 6000.
                    if (MyController.ViewState == "month")
                    {
                        if (!Double.IsNaN(dataColumnsWidth))
                        {
                            foreach (var s in MyController.CheckedColumns[MyController.ViewState])
                            {
                                if (s != BranchHeaderField && s != DepartmentHeaderField && s != EmployeeHeaderField && widthList.ContainsKey(s) && !Double.IsNaN(widthList[s]))
                                {
                                    Fields[s + subId.ToString()].Width = new FieldLength(widthList[s]);
                                    if (MyController.OptionActive("FixedColumnSize"))
                                    {
                                        Fields[s + subId.ToString()].Settings.CellMinWidth = 60;
                                        Fields[s + subId.ToString()].Settings.CellMaxWidth = 60;
                                    }
                                    else
                                    {
                                        Fields[s + subId.ToString()].Settings.CellMinWidth = 0;
                                        Fields[s + subId.ToString()].Settings.CellMaxWidth = 6000;
                                    }
                                }
                            }
                        }
                    }
                }

                // The positions captured before the rebuild are handed to EndWaiting along with
                // makeReady.
                EndWaiting(true, makeReady, oldSummaryPositions, oldColumnPositions);
                isRefreshing = false;
            }
            catch (Exception e)
            {
                // On failure the dispatcher handle is disposed, the exception is passed to
                // Globals.HandleException, and the form is closed. EndWaiting is not called on
                // this path.
                gridDispatcher.Dispose();
                Globals.HandleException(e, string.Empty, false);
                Close();
            }
        }

    }
}
