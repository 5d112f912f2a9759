/*
 * Exports what the time record summary grid currently shows to a spreadsheet report, and
 * implements the month-report template editor interface for the form. Export collects every
 * visible grid field into a column map ordered by grid column. It then reads each unfiltered
 * record cell by cell, taking values, colors, borders and alignment from the on-screen cell
 * presenters, and passes parallel value and format tables to
 * TimeRecordReportSummaryController.CreateReport. In the employee view it adds two blank header
 * rows and, when the special-sum option is on, three spacer columns with range totals beside the
 * data. The template members build a default template from stored default columns or forward to
 * the form's shared apply and capture helpers, and each one reports exceptions through
 * Globals.HandleException and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controls.Date;
using Prime.Client.Controls.Grids;
using Prime.Client.Controller;
using Prime.Client.Entities;
using Prime.Client.ServiceProxy;
using Prime.Client.WebService;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using TimeRecordSummaryEntry = Prime.Client.Entities.TimeRecordSummaryGridData;
namespace Prime.Client.Forms.Reporting
{
    public partial class FormTimeRecordSummary : ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>, ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>, ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>
    {
        /// <summary>
        /// Border style code written for a cell side whose grid border thickness is zero or less.
        /// </summary>
        private const int ExcelLineStyleNone = -4142;
        /// <summary>
        /// Border style code written for a cell side with any positive border thickness.
        /// </summary>
        private const int ExcelLineStyleContinuous = 1;
        /// <summary>
        /// Border weight written for thicknesses above 1.5 up to 2.5; the other weights used below
        /// are the literals 0, 1, 2 and 4.
        /// </summary>
        private const int ExcelBorderWeightMedium = -4138;

        /// <summary>   Exports the given excel. </summary>

        private void Export(List<string> decimalCells, Dictionary<int, Dictionary<string, string>> replacerDictionary)
        {
            // decimalCells lists column names with their digits removed; those columns always get
            // the decimal format outside header rows. replacerDictionary maps a row counter and a
            // field name to text that replaces the grid value. The row counter counts every grid
            // record, filtered or not, and in the employee view it starts at 2 because of the two
            // added header rows. The grid is scrolled while cells are read and its scroll position
            // is restored afterwards. On any exception the error is reported and the form is
            // closed.
            try
            {
                // Paired with the EndWaiting call at the end of the try block, which also receives
                // the current summary and column position strings.
                StartWaiting("Exportiere ... ");
                // Cleared so that selection highlighting is not picked up in the foreground and
                // background colors copied from the cell presenters below.
                Grid.ClearSelection();
                // set all columns into export list
                var exportedColumns = new SortedDictionary<int, ReportColumnTemplateView>();
                var reportController = new TimeRecordReportSummaryController();
                // Row counter used as the key into replacerDictionary, not an index into the
                // exported tables.
                var firstRow = 0;
                foreach (var field in Grid.Fields)
                {
                    // Only visible fields are exported; keying by field.Column makes the
                    // SortedDictionary enumerate columns left to right.
                    if (field.Visibility == Visibility.Visible)
                    {
                        var column = new ReportColumnTemplateView
                        {
                            Name = field.Name,
                            Position = field.Column,
                            IncreaseColumnCount = true,
                            SetColumFormat = false,
                            Format = field.DataType == typeof(decimal) ? reportController.DecimalFormat : reportController.TextFormat,
                            ExcelVisible = true,
                            AllowedToSeeField = true,
                            DependentOptionsActive = true,
                            ExcelSheetName = "Bookings",
                            BorderType = string.Empty,
                            ExcelTitle = field.Label.ToString()
                        };

                        // When several visible fields share one grid column, the later field
                        // replaces the entry and its IsMergeColumn gathers the earlier entry's
                        // merge names, its own name and the earlier name, with no duplicates.
                        // Example: A then B in column 3 gives entry B with [B, A]; a third field C
                        // there gives C with [B, A, C].
                        if (exportedColumns.ContainsKey(field.Column))
                        {
                            if (column.IsMergeColumn == null)
                            {
                                column.IsMergeColumn = new List<string>();
                            }
                            if (exportedColumns[field.Column].IsMergeColumn != null)
                            {
                                foreach (var mergeColumn in exportedColumns[field.Column].IsMergeColumn)
                                {
                                    column.IsMergeColumn.Add(mergeColumn);
                                }
                            }
                            if (!column.IsMergeColumn.Contains(column.Name))
                            {
                                column.IsMergeColumn.Add(column.Name);
                            }
                            var exportColumn = exportedColumns[field.Column];
                            if (!column.IsMergeColumn.Contains(exportColumn.Name))
                            {
                                column.IsMergeColumn.Add(exportColumn.Name);
                            }
                            exportedColumns[field.Column] = column;
                        }
                        else
                        {
                            exportedColumns.Add(field.Column, column);
                        }
                    }
                }
                // Saved because BringCellIntoView below scrolls the grid; both offsets are set
                // back once the report has been created.
                var horizontalScrollValue = Grid.grid.ScrollInfo.HorizontalOffset;
                var verticalScrollValue = Grid.grid.ScrollInfo.VerticalOffset;
                reportController.CreateFormats(false);

                // With no visible fields or no records nothing is exported, but EndWaiting still
                // runs.
                if (exportedColumns.Count > 0 && Grid.Records.Count > 0)
                {
                    // dataTable and formatTable are parallel: the same row index and the same
                    // column-name keys give a cell's value and its ExcelCellDetails.
                    var dataTable = new List<Dictionary<string, object>>();
                    var formatTable = new List<Dictionary<string, ExcelCellDetails>>();
                    var black = ToArgb(Brushes.Black.Color);
                    var white = ToArgb(Brushes.White.Color);
                    // Set to the dataTable index of the first title row and left at -1 when there
                    // is none; the spacer code copies from a row only when its index is below this
                    // value, so with -1 nothing is copied.
                    int numberOfTitles = -1;
                    string lastExportColumn = string.Empty;
                    string lastDataColumn = string.Empty;
                    // lastExportColumn becomes the first column not named "day", and
                    // lastDataColumn the column right after it, whatever its name. Example:
                    // columns day, X, Y, Z give X and Y. Both stay empty if the columns run out,
                    // and only the special-sum block uses them.
                    foreach (var column in exportedColumns)
                    {
                        if (lastExportColumn != string.Empty && lastDataColumn == string.Empty)
                        {
                            lastDataColumn = column.Value.Name;
                            break;
                        }
                        if (column.Value.Name != "day" && lastExportColumn == string.Empty)
                        {
                            lastExportColumn = column.Value.Name;
                        }
                    }
                    // The employee view gets two bold, frozen, empty header rows at indices 0 and
                    // 1; firstRow moves past both so replacer keys still match the grid records.
                    if (MyController.ViewState == "employee")
                    {
                        var firstHeaderRow = new Dictionary<string, object>();
                        var firstHeaderFormat = new Dictionary<string, ExcelCellDetails>();
                        foreach (var column in exportedColumns)
                        {
                            firstHeaderRow.Add(column.Value.Name, string.Empty);
                            var cell = new ExcelCellDetails();
                            cell.Bold = true;
                            cell.FreezeRow = true;
                            firstHeaderFormat.Add(column.Value.Name, cell);
                        }
                        dataTable.Add(firstHeaderRow);
                        formatTable.Add(firstHeaderFormat);
                        firstRow++;
                        var secondHeaderRow = new Dictionary<string, object>();
                        var secondHeaderFormat = new Dictionary<string, ExcelCellDetails>();
                        foreach (var column in exportedColumns)
                        {
                            secondHeaderRow.Add(column.Value.Name, string.Empty);
                            var cell = new ExcelCellDetails();
                            cell.Bold = true;
                            cell.FreezeRow = true;
                            secondHeaderFormat.Add(column.Value.Name, cell);
                        }
                        dataTable.Add(secondHeaderRow);
                        formatTable.Add(secondHeaderFormat);
                        firstRow++;
                    }
                    foreach (DataRecord summaryRow in Grid.Records)
                    {
                        // Filtered-out records add no rows, but firstRow is still advanced for
                        // them further down.
                        if (summaryRow.IsFilteredOut != true)
                        {
                            if ((summaryRow.DataItem as TimeRecordSummaryEntry).IsTitle && numberOfTitles == -1)
                            {
                                numberOfTitles = dataTable.Count;
                            }
                            var rowDataExport = new Dictionary<string, object>();
                            var rowFormatExport = new Dictionary<string, ExcelCellDetails>();
                            foreach (var column in exportedColumns)
                            {
                                // Bringing each cell into view makes the grid create its
                                // CellValuePresenter, from which visibility and all styling are
                                // read; when a presenter is still null the cell exports a null
                                // value and an unstyled format apart from Format.
                                summaryRow.DataPresenter.BringCellIntoView(summaryRow.Cells[column.Value.Name]);
                                string field = column.Value.Name;
                                var isMergedField = false;
                                if (column.Value.IsMergeColumn != null)
                                {
                                    // For a stacked column, the first merged field whose presenter
                                    // is visible in this record supplies the value and style, and
                                    // the cell is marked merged so MergeCount takes that field's
                                    // ColumnSpan.
                                    foreach (var mergedField in column.Value.IsMergeColumn)
                                    {
                                        summaryRow.DataPresenter.BringCellIntoView(summaryRow.Cells[mergedField]);
                                        var presenter = CellValuePresenter.FromCell(summaryRow.Cells[mergedField]);
                                        if (presenter != null && presenter.Visibility == Visibility.Visible)
                                        {
                                            isMergedField = true;
                                            field = mergedField;
                                            break;
                                        }
                                    }
                                }
                                var cellPresenter = CellValuePresenter.FromCell(summaryRow.Cells[field]);
                                var resultValue = summaryRow.Cells[field].Value == null ? string.Empty : summaryRow.Cells[field].Value.ToString();
                                // Replacement text from the caller overrides the grid value before
                                // it is typed.
                                if (replacerDictionary.ContainsKey(firstRow) && replacerDictionary[firstRow].ContainsKey(field))
                                {
                                    resultValue = replacerDictionary[firstRow][field];
                                }
                                DateTime temporaryTime;
                                // Typing rules: an exact dd.MM.yyyy match becomes a DateTime; only
                                // a non-date is tried as a current-culture decimal; an int counts
                                // only when the text has no comma or period. Example: "12" exports
                                // as int 12, "12,5" as a decimal under a culture with a comma
                                // decimal separator, and "7:30" stays text.
                                var isTime = DateTime.TryParseExact(resultValue, "dd.MM.yyyy", CultureInfo.CurrentCulture.DateTimeFormat, DateTimeStyles.None, out temporaryTime);
                                decimal temporaryDecimal = 0;
                                var isDecimal = !isTime && decimal.TryParse(resultValue, out temporaryDecimal);
                                int temporaryInteger;
                                bool isInt = int.TryParse(resultValue, out temporaryInteger) && !(resultValue ?? string.Empty).Contains(",") && !(resultValue ?? string.Empty).Contains(".");
                                // Priority is int, then decimal, then date, then non-empty text;
                                // empty text gives null, and a missing or hidden presenter gives
                                // null whatever the value.
                                rowDataExport.Add(column.Value.Name, cellPresenter != null && cellPresenter.Visibility == Visibility.Visible ? isInt ? (object)temporaryInteger : !isDecimal ? !isTime ? string.IsNullOrEmpty(resultValue) ? null : (object)resultValue : temporaryTime : temporaryDecimal : null);
                                var fieldXFormat = new ExcelCellDetails();
                                if (cellPresenter != null)
                                {
                                // A black foreground is stored as -1 instead of its ARGB value; a
                                // white background is handled the same way below, and a non-solid
                                // background leaves BackColor at its default.
                                fieldXFormat.ForeColor = ToArgb(((SolidColorBrush)cellPresenter.Foreground).Color);
                                if (fieldXFormat.ForeColor == black)
                                {
                                    fieldXFormat.ForeColor = -1;
                                }
                                if (cellPresenter.Background as System.Windows.Media.SolidColorBrush != null)
                                {
                                    fieldXFormat.BackColor = ToArgb((cellPresenter.Background as System.Windows.Media.SolidColorBrush).Color);
                                }
                                if (fieldXFormat.BackColor == white)
                                {
                                    fieldXFormat.BackColor = -1;
                                }
                                // All four border colors come from the presenter's single
                                // BorderBrush.
                                fieldXFormat.BorderColorLeft = ToArgb((cellPresenter.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                                fieldXFormat.BorderColorRight = ToArgb((cellPresenter.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                                fieldXFormat.BorderColorTop = ToArgb((cellPresenter.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                                fieldXFormat.BorderColorBottom = ToArgb((cellPresenter.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                                // A side gets a continuous line only when its thickness is
                                // positive.
                                fieldXFormat.BorderStyleBottom = cellPresenter.BorderThickness.Bottom <= 0 ? ExcelLineStyleNone : ExcelLineStyleContinuous;
                                fieldXFormat.BorderStyleTop = cellPresenter.BorderThickness.Top <= 0 ? ExcelLineStyleNone : ExcelLineStyleContinuous;
                                fieldXFormat.BorderStyleRight = cellPresenter.BorderThickness.Right <= 0 ? ExcelLineStyleNone : ExcelLineStyleContinuous;
                                fieldXFormat.BorderStyleLeft = cellPresenter.BorderThickness.Left <= 0 ? ExcelLineStyleNone : ExcelLineStyleContinuous;
                                // Thickness is bucketed: up to 0 gives 0, up to 0.5 gives 1, up to
                                // 1.5 gives 2, up to 2.5 gives the medium constant, anything
                                // larger gives 4. Example: 1.0 gives 2, 2.0 gives -4138, 3.0 gives
                                // 4.
                                fieldXFormat.BorderWeightBottom = cellPresenter.BorderThickness.Bottom <= 0 ? 0 : cellPresenter.BorderThickness.Bottom <= 0.5 ? 1 : cellPresenter.BorderThickness.Bottom <= 1.5 ? 2 : cellPresenter.BorderThickness.Bottom <= 2.5 ? ExcelBorderWeightMedium : 4;
                                fieldXFormat.BorderWeightTop = cellPresenter.BorderThickness.Top <= 0 ? 0 : cellPresenter.BorderThickness.Top <= 0.5 ? 1 : cellPresenter.BorderThickness.Top <= 1.5 ? 2 : cellPresenter.BorderThickness.Top <= 2.5 ? ExcelBorderWeightMedium : 4;
                                fieldXFormat.BorderWeightRight = cellPresenter.BorderThickness.Right <= 0 ? 0 : cellPresenter.BorderThickness.Right <= 0.5 ? 1 : cellPresenter.BorderThickness.Right <= 1.5 ? 2 : cellPresenter.BorderThickness.Right <= 2.5 ? ExcelBorderWeightMedium : 4;
                                fieldXFormat.BorderWeightLeft = cellPresenter.BorderThickness.Left <= 0 ? 0 : cellPresenter.BorderThickness.Left <= 0.5 ? 1 : cellPresenter.BorderThickness.Left <= 1.5 ? 2 : cellPresenter.BorderThickness.Left <= 2.5 ? ExcelBorderWeightMedium : 4;
                                // Freeze flags follow fixed fields and fixed records in the grid.
                                fieldXFormat.FreezeCol = cellPresenter.Field.IsFixed;
                                fieldXFormat.FreezeRow = summaryRow.IsFixed;
                                fieldXFormat.MergeCount = isMergedField ? summaryRow.Cells[field].Field.ColumnSpan : 0;
                                fieldXFormat.RightAlign = cellPresenter.HorizontalContentAlignment == HorizontalAlignment.Right;
                                fieldXFormat.CenterAlign = cellPresenter.HorizontalContentAlignment == HorizontalAlignment.Center;
                                }
                                // Digits are stripped before the lookup, so a column named abc12
                                // is checked as abc; header rows never take the forced decimal
                                // format.
                                var isDecimalColumn = !(summaryRow.DataItem as TimeRecordSummaryEntry).IsHeader && decimalCells.Contains(Regex.Replace(column.Value.Name, "[0-9]", string.Empty));
                                // Format precedence: integer, then "[h]:mm" for any text
                                // containing a colon, then decimal (parsed or forced by column),
                                // then date, then text.
                                fieldXFormat.Format = isInt ? reportController.IntegerFormat : (resultValue ?? string.Empty).Contains(":") ? "[h]:mm" : isDecimal || isDecimalColumn ? reportController.DecimalFormat : isTime ? reportController.DateTimeFormat : reportController.TextFormat;
                                // A format of "@" is cleared to an empty string.
                                if (fieldXFormat.Format == "@")
                                {
                                    fieldXFormat.Format = string.Empty;
                                }
                                // Bold whenever the presenter's font weight is anything other than
                                // Normal; a null presenter is never bold.
                                fieldXFormat.Bold = cellPresenter != null && cellPresenter.FontWeight != FontWeights.Normal;
                                rowFormatExport.Add(column.Value.Name, fieldXFormat);
                            }
                            dataTable.Add(rowDataExport);
                            formatTable.Add(rowFormatExport);
                        }
                        // Advanced for every record, including filtered-out ones, to keep replacer
                        // keys aligned with grid records.
                        firstRow++;
                    }
                    // One header row plus one for each of the ShowDepartment and ShowBranch
                    // options; the count is passed to CreateReport.
                    int numFirstHeaderRows = 1;
                    if (Controller.OptionActive("ShowDepartment"))
                    {
                        numFirstHeaderRows++;
                    }
                    if (Controller.OptionActive("ShowBranch"))
                    {
                        numFirstHeaderRows++;
                    }
                    // Adds a side block of range totals for the first checked employee, made of
                    // three extra columns named spacer, spacer2 and spacer3.
                    if (MyController.OptionActive("ShowSpecialSum") && MyController.ViewState == "employee")
                    {
                        var range = MyController.GetDates(dateRangePickerEmployee.DateFrom, dateRangePickerEmployee.DateToWithMax);
                        var primeDayDescription = new PrimeDayDescription();
                        // Every date between the picker's bounds applies that employee's stored
                        // day data to one PrimeDayDescription, from which GetValue reads the
                        // summary values.
                        foreach (var date in range)
                        {
                            primeDayDescription.Apply(MyController.DayController.MonthDataStore[date][EmployeeTree.CheckedEmployees[0]]);
                        }
                        var tableRow = 0;
                        // Starts at 3: rows 0 and 1 are the blank header rows and row 2 carries
                        // the "Summary" label, so the first total lands on row 3.
                        var tableStartIndex = 3;
                        var sortedSummaryFields = new SortedDictionary<int, string>();
                        // Excludes globalSum, Title, Data and the employee header field, and
                        // orders the rest by the position of their "<field>Summary" column; two
                        // fields with the same position make Add throw, which ends in the catch
                        // below.
                        foreach (var field in MyController.CheckedSummaries["employee"])
                        {
                            if (field != "globalSum" && field != "Title" && field != "Data" && field != EmployeeHeaderField)
                            {
                                sortedSummaryFields.Add(Controller.Columns[field + "Summary"].Position, field);
                            }
                        }
                        // Each summary fills the three spacer cells of one row, starting at row 3.
                        // Example: three summaries fill rows 3, 4 and 5, so the tables need at
                        // least that many rows or indexing throws.
                        foreach (var row in sortedSummaryFields)
                        {
                            // Typed like grid cells, except that the decimal parse runs even for
                            // date-shaped text, and in the value a decimal wins over a date.
                            var rowValueString = MyController.GetValue(row.Value, primeDayDescription, true);
                            decimal temporaryDecimal;
                            var isDecimal = decimal.TryParse(rowValueString, out temporaryDecimal);
                            DateTime temporaryTime;
                            var isTime = DateTime.TryParseExact(rowValueString, "dd.MM.yyyy", CultureInfo.CurrentCulture.DateTimeFormat, DateTimeStyles.None, out temporaryTime);
                            int temporaryInteger;
                            bool isInt = int.TryParse(rowValueString, out temporaryInteger) && !(rowValueString ?? string.Empty).Contains(",") && !(rowValueString ?? string.Empty).Contains(".");
                            // The first spacer is empty, with weight-2 left and right borders in
                            // MyController.BorderBrush's color and transparent, styleless top and
                            // bottom.
                            formatTable[tableStartIndex].Add("spacer", new ExcelCellDetails());
                            formatTable[tableStartIndex]["spacer"].BorderStyleRight = ExcelLineStyleContinuous;
                            formatTable[tableStartIndex]["spacer"].BorderWeightRight = 2;
                            formatTable[tableStartIndex]["spacer"].BorderColorRight = ToArgb((MyController.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                            formatTable[tableStartIndex]["spacer"].BorderStyleLeft = ExcelLineStyleContinuous;
                            formatTable[tableStartIndex]["spacer"].BorderWeightLeft = 2;
                            formatTable[tableStartIndex]["spacer"].BorderColorLeft = ToArgb((MyController.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                            formatTable[tableStartIndex]["spacer"].BorderStyleBottom = ExcelLineStyleNone;
                            formatTable[tableStartIndex]["spacer"].BorderWeightBottom = 0;
                            formatTable[tableStartIndex]["spacer"].BorderColorBottom = ToArgb(MyController.TransparentBrush.Color);
                            formatTable[tableStartIndex]["spacer"].BorderStyleTop = ExcelLineStyleNone;
                            formatTable[tableStartIndex]["spacer"].BorderWeightTop = 0;
                            formatTable[tableStartIndex]["spacer"].BorderColorTop = ToArgb(MyController.TransparentBrush.Color);
                            // spacer2 clones this row's lastExportColumn format with freeze and
                            // merge cleared and adds a left border; its value copies that column's
                            // value only for rows before the first title row.
                            var spacer2Cell = formatTable[tableStartIndex][lastExportColumn].Clone();
                            spacer2Cell.FreezeCol = false;
                            spacer2Cell.MergeCount = 0;
                            spacer2Cell.BorderWeightLeft = 2;
                            spacer2Cell.BorderStyleLeft = ExcelLineStyleContinuous;
                            spacer2Cell.BorderColorLeft = ToArgb((MyController.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                            formatTable[tableStartIndex].Add("spacer2", spacer2Cell);
                            // spacer3 clones the lastDataColumn format with a right border; its
                            // format uses the same precedence as grid cells, but decimalCells is
                            // checked against the raw field name.
                            var spacer3Cell = formatTable[tableStartIndex][lastDataColumn].Clone();
                            spacer3Cell.FreezeCol = false;
                            spacer3Cell.MergeCount = 0;
                            spacer3Cell.BorderStyleRight = ExcelLineStyleContinuous;
                            spacer3Cell.BorderWeightRight = 2;
                            spacer3Cell.BorderColorRight = ToArgb((MyController.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                            spacer3Cell.Format = isInt ? reportController.IntegerFormat : (rowValueString ?? string.Empty).Contains(":") ? "[h]:mm" : isDecimal || decimalCells.Contains(row.Value) ? reportController.DecimalFormat : isTime ? reportController.DateTimeFormat : reportController.TextFormat;
                            formatTable[tableStartIndex].Add("spacer3", spacer3Cell);
                            dataTable[tableStartIndex].Add("spacer", string.Empty);
                            dataTable[tableStartIndex].Add("spacer2", tableStartIndex < numberOfTitles ? dataTable[tableStartIndex][lastExportColumn] : (object)string.Empty);
                            dataTable[tableStartIndex].Add("spacer3", isInt ? (object)temporaryInteger : !isDecimal ? !isTime ? string.IsNullOrEmpty(rowValueString) ? null : (object)rowValueString : temporaryTime : temporaryDecimal);
                            tableStartIndex++;
                        }
                        // Rows without a total still need all three spacer keys; row 2 gets the
                        // "Summary" label in spacer2.
                        foreach (var row in dataTable)
                        {
                            if (!row.ContainsKey("spacer3"))
                            {
                                row.Add("spacer", string.Empty);
                                row.Add("spacer2", tableRow == 2 ? "Summary" : string.Empty);
                                row.Add("spacer3", string.Empty);
                            }
                            tableRow++;
                        }
                        tableRow = 0;
                        // Their formats: spacer has no borders at all, while spacer2 and spacer3
                        // clone the row's lastExportColumn and lastDataColumn formats before the
                        // first title row and start blank from there on.
                        foreach (var row in formatTable)
                        {
                            if (!row.ContainsKey("spacer3"))
                            {
                                row.Add("spacer", new ExcelCellDetails());
                                row["spacer"].BorderStyleBottom = ExcelLineStyleNone;
                                row["spacer"].BorderWeightBottom = 0;
                                row["spacer"].BorderColorBottom = ToArgb(MyController.TransparentBrush.Color);
                                row["spacer"].BorderStyleTop = ExcelLineStyleNone;
                                row["spacer"].BorderWeightTop = 0;
                                row["spacer"].BorderColorTop = ToArgb(MyController.TransparentBrush.Color);
                                row["spacer"].BorderStyleLeft = ExcelLineStyleNone;
                                row["spacer"].BorderWeightLeft = 0;
                                row["spacer"].BorderColorLeft = ToArgb(MyController.TransparentBrush.Color);
                                row["spacer"].BorderStyleRight = ExcelLineStyleNone;
                                row["spacer"].BorderWeightRight = 0;
                                row["spacer"].BorderColorRight = ToArgb(MyController.TransparentBrush.Color);
                                var spacer2Cell = tableRow < numberOfTitles ? formatTable[tableRow][lastExportColumn].Clone() : new ExcelCellDetails();
                                spacer2Cell.FreezeCol = false;
                                // Row 2, where the label sits, gets a left border and a MergeCount
                                // of 2 on spacer2; every other spacer2 has MergeCount 0.
                                if (tableRow == 2)
                                {
                                    spacer2Cell.BorderStyleLeft = ExcelLineStyleContinuous;
                                    spacer2Cell.BorderWeightLeft = 2;
                                    spacer2Cell.BorderColorLeft = ToArgb((MyController.BorderBrush as System.Windows.Media.SolidColorBrush).Color);
                                }
                                spacer2Cell.MergeCount = tableRow == 2 ? 2 : 0;
                                row.Add("spacer2", spacer2Cell);
                                var spacer3Cell = tableRow < numberOfTitles ? formatTable[tableRow][lastDataColumn].Clone() : new ExcelCellDetails();
                                spacer3Cell.FreezeCol = false;
                                spacer3Cell.MergeCount = 0;
                                row.Add("spacer3", spacer3Cell);
                            }
                            tableRow++;
                        }
                        var firstColumnIndex = 0;
                        var endColumnIndex = 0;
                        // Since the SortedDictionary enumerates keys in ascending order,
                        // firstColumnIndex ends as the largest key, so the spacer columns are
                        // appended after all grid columns. Example: a last key of 7 puts them at
                        // 8, 9 and 10.
                        foreach (var column in exportedColumns)
                        {
                            firstColumnIndex = column.Key;
                            if (column.Value.ColumnIndex > endColumnIndex)
                            {
                                endColumnIndex = column.Value.ColumnIndex;
                            }
                        }
                        exportedColumns.Add(firstColumnIndex + 1, new ReportColumnTemplateView() { Name = "spacer", ExcelVisible = true, IncreaseColumnCount = true, ExcelSheetName = "Bookings", AllowedToSeeField = true, DependentOptionsActive = true });
                        exportedColumns.Add(firstColumnIndex + 2, new ReportColumnTemplateView() { Name = "spacer2", ExcelVisible = true, IncreaseColumnCount = true, ExcelSheetName = "Bookings", AllowedToSeeField = true, DependentOptionsActive = true });
                        exportedColumns.Add(firstColumnIndex + 3, new ReportColumnTemplateView() { Name = "spacer3", ExcelVisible = true, IncreaseColumnCount = true, ExcelSheetName = "Bookings", AllowedToSeeField = true, DependentOptionsActive = true });
                    }
                    // In the employee view the report title is the first checked employee's name
                    // followed by the picker's date description; in other views it is empty.
                    reportController.CreateReport(exportedColumns, dataTable, formatTable, numFirstHeaderRows, Controller.OptionActive("FixedColumnSize"), MyController.ViewState == "employee" ? MyController.GetEmployeeName(EmployeeTree.CheckedEmployees[0]) + " " + dateRangePickerEmployee.DateDescription()?.ToString() : string.Empty, MyController.ViewState);
                    Grid.grid.ScrollInfo.SetHorizontalOffset(horizontalScrollValue);
                    Grid.grid.ScrollInfo.SetVerticalOffset(verticalScrollValue);
                }
                EndWaiting(true, false, GetSummaryPositionsString(), GetColumnPositionsString());
            }
            catch (Exception x)
            {
                // Any failure during export is reported and the form is closed, so EndWaiting in
                // the try block is skipped.
                Globals.HandleException(x, "", false);
                Close();
            }
        }

        #region ITemplateEditorControl

        /// <summary>
        /// Builds the default "Standard" template with a new id and no user, copying columns,
        /// column views and pivot settings from the stored month default for the current user. If
        /// loading fails, the error is reported, the form closes, and the template is still
        /// returned with whatever was already set.
        /// </summary>
        Template<ExcelTimeRecordSummaryMonthReportTemplateData> ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>.CreateDefault()
        {
            var template = new Template<ExcelTimeRecordSummaryMonthReportTemplateData>();
            try
            {
                template.Id = Guid.NewGuid();
                template.Name = "Standard";
                template.UserId = null;
                template.TemplateItem = new ExcelTimeRecordSummaryMonthReportTemplateData();
                ReportTemplate reportTemplate = MyController.ApplyDefaultColumnsForReport("ExcelTimeRecordSummaryMonthReportTemplateDefault", CacheManager.Instance.UserInfo.Id, WebServiceCache.TemplateService);
                template.TemplateItem.Columns = reportTemplate.Columns;
                template.TemplateItem.ColumnViews = reportTemplate.ColumnViews;
                template.TemplateItem.PivotTableSettings = reportTemplate.PivotTableSettings;
            }
            catch (Exception x)
            {
                Globals.HandleException(x, "", false);
                Close();
            }
            return template;
        }

        /// <summary>
        /// Forwards to ApplyCurrentTemplate with true; failures are reported and close the form.
        /// </summary>
        public void ApplyTemplateData(ExcelTimeRecordSummaryMonthReportTemplateData templateItem)
        {
            try
            {
                ApplyCurrentTemplate(templateItem, true);
            }
            catch (Exception x)
            {
                Globals.HandleException(x, "", false);
                Close();
            }
        }

        /// <summary>
        /// Copies the form's current state into templateItem through ApplyCurrentState; failures
        /// are reported and close the form.
        /// </summary>
        public void ApplyCurrentStateToTemplate(ExcelTimeRecordSummaryMonthReportTemplateData templateItem)
        {
            try
            {
                ApplyCurrentState(templateItem);
            }
            catch (Exception x)
            {
                Globals.HandleException(x, "", false);
                Close();
            }
        }

        /// <summary>
        /// Has no body, so calling it leaves the form unchanged.
        /// </summary>
        public void ApplyTemplateToControl(ExcelTimeRecordSummaryMonthReportTemplateData templateItem, bool sortForClient)
        {
        }

        /// <summary>
        /// The add and remove accessors keep no handler, so subscribing through this interface
        /// stores nothing and no handler is ever called from here.
        /// </summary>
        event TemplateDetailsChangedDelegate ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>.TemplateDetailsChanged
        {
            add
            {
            }
            remove
            {
            }
        }

        #endregion

    }
}
