/*
 * Supplies cell text and styling for rows of the time record summary grid, with YearGridData as
 * the variant for the year layout. Each row stores one PrimeDayDescription per employee id.
 * SetEmployeeData or UpdateDisplayData must run before a non-Day key is styled, because they fill
 * that dictionary and set CurrentEmployee, which the later lookups index. Colours, borders, bold
 * and tooltips come from the definitions that Controller.DayController derives from the current
 * description and the ShowTemp and TempOverride options. YearGridData strips the employee id from
 * cell keys and maps them to the row's filter or column key before delegating to the base.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using Prime.Client.Controller;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Entities {

    public class TimeRecordSummaryGridData: ExcelGridData {

        public TimeRecordSummaryGridData(int sortIndex, String colKey, bool globalHeader, bool isHeader, bool isSummary,
            bool globalSummary, bool isTitle, bool isActualValue, TimeRecordSummaryController controller) : base(sortIndex, colKey, globalHeader, isHeader, isSummary, globalSummary, isTitle, isActualValue, controller) {
            PrimeDayDescription = new Dictionary<int, PrimeDayDescription>();
        }

        /// <summary>
        /// One day description per employee id; storing for an id already present replaces its
        /// entry.
        /// </summary>
        public Dictionary<int, PrimeDayDescription> PrimeDayDescription { get; set; }

        /// <summary>
        /// Employee passed to GetDefinition and to name lookups. CurrentEmployee picks the
        /// dictionary entry and is the id prefix in cell keys; the two-argument setters make both
        /// equal.
        /// </summary>
        public int ActualEmployee { get; set; }

        protected int CurrentEmployee { get; set; }

        public override bool IsGlobalForeColor {
            get { return GlobalHeader || IsTitle; }
        }

        public override bool IsGlobalBackColor {
            get { return GlobalHeader || IsTitle; }
        }

        public DateTime Date { get; set; }
        public DateTime DateTo { get; set; }

        /// <summary>
        /// Setzt für das aktueller Datum und deklariert die Werte des Tages in summierbaren Spaltenlayouts
        /// </summary>

        public void UpdateDateData(DateTime currentDate, bool hide, bool force) {

            // Date keeps only the date part, so a currentDate carrying a time of day never equals
            // it and always reruns this block.
            if (Date != currentDate || force) {

                Date = currentDate.Date;

                if (Controller.ViewState == @"month") {
                    var test = currentDate.AddDays(1);
                    // In month view a row is last on the final day of its month, e.g. 31 January,
                    // since the next day falls in February. Without WithFuture it is also last on
                    // today when WithToday is set, or on yesterday when it is not; these checks
                    // compare only month and day.
                    IsLast = (test.Month != currentDate.Month || (!Controller.OptionActive("WithFuture") && Controller.OptionActive("WithToday") && currentDate.Month == DateTime.Now.Month && currentDate.Day == DateTime.Now.Day) || (!Controller.OptionActive("WithFuture") && !Controller.OptionActive("WithToday") && currentDate.Month == DateTime.Now.AddDays(-1).Month && currentDate.Day == DateTime.Now.AddDays(-1).Day));
                }

                if (IsActualValue && Controller.ViewState != @"employee") {
                    // Any earlier "Hide" is removed and then added again when the date falls
                    // outside the controller's current month or year, or past the cut-off. In
                    // month view the cut-off is after today with WithToday, or from today on
                    // without it. In year view it is a later month of this year, or also this
                    // month without WithToday. Example: in month view with WithToday only and
                    // today the 15th of the current month, the 16th gets "Hide" and the 15th does
                    // not.
                    RowFilter = (RowFilter ?? String.Empty).Replace("Hide", String.Empty) + ((((Controller.ViewState == "month" && currentDate.Month != Controller.CurrentMonth)||(Controller.ViewState == "year" && currentDate.Year != Controller.CurrentYear))
                                || (Controller.ViewState == "month" && ((!Controller.OptionActive("WithFuture") && Controller.OptionActive("WithToday") && currentDate.Date > DateTime.Now.Date) || (!Controller.OptionActive("WithFuture") && !Controller.OptionActive("WithToday") && currentDate.Date >= DateTime.Now.Date)))
                                || (Controller.ViewState == "year" && ((!Controller.OptionActive("WithFuture") && Controller.OptionActive("WithToday") && (currentDate.Date.Month > DateTime.Now.Date.Month) && (currentDate.Date.Year == DateTime.Now.Date.Year))
                                    || (!Controller.OptionActive("WithFuture") && !Controller.OptionActive("WithToday") && (currentDate.Date.Month >= DateTime.Now.Date.Month) && (currentDate.Date.Year == DateTime.Now.Date.Year))))) ? "Hide" : String.Empty);
                }

                SetKey("Day");
            }
        }

        /// <summary>
        /// Same as the three-argument form, with the employee as its own actual employee.
        /// </summary>
        public void SetEmployeeData(int employee, PrimeDayDescription primeDayDescription) {
            SetEmployeeData(employee, primeDayDescription, employee);
        }

        public void SetEmployeeData(int employee, PrimeDayDescription primeDayDescription, int actualEmployeeId) {
            if (!PrimeDayDescription.ContainsKey(employee)) {
                PrimeDayDescription.Add(employee, primeDayDescription);
            } else {
                PrimeDayDescription[employee] = primeDayDescription;
            }

            ActualEmployee = actualEmployeeId;
            CurrentEmployee = employee;
            // A description whose EmployeeId is -1 leaves Date, DateTo and the Day key untouched;
            // the columns are still refreshed below.
            if (primeDayDescription.EmployeeId != -1) {
                Date = primeDayDescription.Date;
                DateTo = primeDayDescription.DateTo;
                SetKey("Day");
            }

            // Stores the description a second time and refreshes each column key.
            UpdateDisplayData(employee, primeDayDescription, actualEmployeeId);
        }

        public void UpdateDisplayData(int employee, PrimeDayDescription primeDayDescription) {
            UpdateDisplayData(employee, primeDayDescription, employee);

        }

        public void UpdateDisplayData(int employee, PrimeDayDescription primeDayDescription, int actualEmployeeId) {

            if (!PrimeDayDescription.ContainsKey(employee)) {
                PrimeDayDescription.Add(employee, primeDayDescription);
            } else {
                PrimeDayDescription[employee] = primeDayDescription;
            }
            CurrentEmployee = employee;
            ActualEmployee = actualEmployeeId;
            // Cell keys are the employee id followed by the column name, e.g. employee 7 and
            // column WorkTime give "7WorkTime". Only the columns checked for the current ViewState
            // are refreshed.
            foreach (var column in Controller.CheckedColumns[Controller.ViewState]) {
                SetKey(employee + column);
            }
        }

        /// <summary>
        /// Maps each absence column, plain or Summary, to a fixed slot of Controller.Colors and
        /// returns that slot's first brush. Any other key returns null so callers fall through to
        /// other colouring.
        /// </summary>
        public Brush GetHolidayColor(string key) {

            switch (key) {
                case "AbsenceDescriptionHoliday":
                case "AbsenceDescriptionHolidaySummary":
                    return Controller.Colors[21].Item1;
                case "AbsenceDescriptionFlexTime":
                case "AbsenceDescriptionFlexTimeSummary":
                    return Controller.Colors[23].Item1;
                case "AbsenceDescriptionExternalTime":
                case "AbsenceDescriptionExternalTimeSummary":
                    return Controller.Colors[25].Item1;
                case "AbsenceDescriptionMissedTime":
                case "AbsenceDescriptionMissedTimeSummary":
                    return Controller.Colors[22].Item1;
                case "AbsenceDescriptionRestHoliday":
                case "AbsenceDescriptionRestHolidaySummary":
                    return Controller.Colors[24].Item1;
                case "AbsenceDescriptionSummary":
                case "AbsenceDescription":
                    return Controller.AbsenceSummaryColor;
                default:
                    return null;
            }

        }

        public override Brush GetBackColor(string key) {

            // Checks run in order: global header or title rows, then the Day column and global
            // summaries, then absence colours on summary rows, then the booking definitions. The
            // first match decides.
            if (IsGlobalBackColor) {
                return GlobalBackColor;
            }

            if (key == "Day" || GlobalSummary) {
                if (GlobalSummary) {
                    return GlobalBackColor;
                }

                // Plain Day cells use DayBackColor, which YearGridData overrides for its first
                // row.
                return IsSummary ? Controller.DaySummaryHeaderColor : DayBackColor;
            }

            if (IsSummary && !GlobalSummary) {
                var brush = GetHolidayColor(key);
                if (brush != null) {
                    return brush;
                }
            }

            // Indexes the current employee's description, so this throws if none was stored for
            // CurrentEmployee.
            var defintions = Controller.DayController.GetDefinition(PrimeDayDescription[CurrentEmployee], ActualEmployee, null, true, Controller.OptionActive("ShowTemp"), Controller.OptionActive("TempOverride"));

            var types = new List<int>();
            int tempColors = 0;
            // Collects the types of definitions with a visible background. Types of 20 or more are
            // counted and scanning goes on; the first lower type is kept and ends the scan.
            // Example: visible types 21, 22, 5, 30 give types 21, 22, 5 with tempColors 2.
            foreach (var def in defintions) {
                if (def.AdminBookingBackColor != Controller.ConvertedTransParent) {
                    types.Add(def.Type);
                    if (def.Type >= 20)
                        tempColors++;
                    else
                        break;
                }
            }

            if (types.Count > 0) {
                // Two or more types of 20 and above produce horizontal stripes. Each type gets two
                // stops in the same colour, so the bands have hard edges, each 10 absolute units
                // tall and repeating down the cell. With three types, step is 1/3 and the end
                // point is 30. Type 99 is drawn white, and every other entry must be a
                // SolidColorBrush.
                if (tempColors > 1) {
                    double step = 1.0/types.Count;
                    var brush = new LinearGradientBrush();
                    brush.StartPoint = new Point(0, 0);
                    brush.EndPoint = new Point(0, 10 * types.Count);
                    brush.MappingMode = BrushMappingMode.Absolute;
                    brush.SpreadMethod = GradientSpreadMethod.Repeat;
                    double position = 0;
                    foreach (var type in types) {
                        brush.GradientStops.Add(new GradientStop((type == 99)?Colors.White:((SolidColorBrush)Controller.Colors[type].Item1).Color, position));
                        position += step;
                        brush.GradientStops.Add(new GradientStop((type == 99) ? Colors.White : ((SolidColorBrush)Controller.Colors[type].Item1).Color, position));
                    }
                    return brush;
                }
                // With at most one type of 20 or more, the brush of the first collected type is
                // used.
                return Controller.Colors[types[0]].Item1;
            } else if (GlobalSummary) {
                return GlobalBackColor;
            } else {
                // No definition with a visible background leaves the cell white.
                return Brushes.White;
            }
        }

        public virtual Brush DayBackColor {
            get { return Controller.DayBackColor; }
        }

        public virtual Brush DayForeColor {
            get { return Brushes.Black; }
        }

        /// <summary>
        /// Work time columns take the second brush of the first definition with a visible
        /// foreground. If none has one, they fall to the default like every key not listed.
        /// </summary>
        public override Brush GetForeColor(string key) {

            if (IsGlobalForeColor) {
                return GlobalForeColor;
            }

            switch (key) {
                case "Day":
                    return GlobalSummary ? GlobalForeColor : DayForeColor;

                case "MustTime":
                    // On non-summary rows, MustTime text uses the global header's background
                    // colour.
                    return IsSummary ? Brushes.Black : Controller.GlobalHeaderBackColor;
                case "WorkTime":
                case "WorkTimeDiff":
                case "WorkTimeDiffNoExternal":
                case "WorkTimeDiffNoFlex":
                    var defintions = Controller.DayController.GetDefinition(PrimeDayDescription[CurrentEmployee], ActualEmployee, null, false,Controller.OptionActive("ShowTemp"), Controller.OptionActive("TempOverride"));
                    foreach (var def in defintions) {
                        if (def.AdminBookingForeColor != Controller.ConvertedTransParent) {
                            return Controller.Colors[def.Type].Item2;
                        }
                    }
                    goto default;
                default:
                    return GlobalSummary ? GlobalForeColor : Brushes.Black;
            }
        }

        /// <summary>
        /// Header, summary and title rows and the Day column use the controller's border brush.
        /// Other cells take the third brush of the first definition with a visible border.
        /// </summary>
        public override Brush GetBorderColor(string key) {

            if (IsGlobalForeColor || IsSummary || GlobalSummary || IsTitle) {
                return Controller.BorderBrush;
            }

            if (key == "Day") {
                return Controller.BorderBrush;
            }
            var defintions = Controller.DayController.GetDefinition(PrimeDayDescription[CurrentEmployee], ActualEmployee, null, false, Controller.OptionActive("ShowTemp"), Controller.OptionActive("TempOverride"));
            foreach (var def in defintions) {
                if (def.AdminBookingBorderColor != Controller.ConvertedTransParent) {
                    return Controller.Colors[def.Type].Item3;
                }
            }
            return Controller.BorderBrush;
        }

        public override string GetToolTip(string key) {

            if (key.Contains("Branch") || key.Contains("Department")) {
                return String.Empty;
            }

            // The Day tooltip is the comment of the column named by RowFilter, else by ColumnKey,
            // with Summary appended on summary rows. Each two-character \n sequence in the comment
            // becomes a line break.
            if (key == "Day") {
                if (Controller.Columns.ContainsKey(RowFilter + (IsSummary ? "Summary" : String.Empty))) {
                    return Controller.Columns[RowFilter + (IsSummary ? "Summary" : String.Empty)].Comment.Replace("\\n", Environment.NewLine);
                } else if (Controller.Columns.ContainsKey(ColumnKey + (IsSummary ? "Summary" : String.Empty))) {
                    return Controller.Columns[ColumnKey + (IsSummary ? "Summary" : String.Empty)].Comment.Replace("\\n", Environment.NewLine);
                } else {
                    return String.Empty;
                }
            }

            // Without a stored description for CurrentEmployee, null and an empty name are passed;
            // the remaining flags carry the display options.
            return Controller.DayController.GetToolTip(PrimeDayDescription.ContainsKey(CurrentEmployee) ? PrimeDayDescription[CurrentEmployee] : null, !PrimeDayDescription.ContainsKey(CurrentEmployee) ? String.Empty : Controller.GetEmployeeName(ActualEmployee), false, Controller.OptionActive("ShowTemp"), Controller.OptionActive("TempOverride"), true, Controller.OptionActive("TimeDecimal"), Controller.OptionActive("TimeDecimalIndustial"), Controller.OptionActive("ShowDays"), Controller.OptionActive("TimeTime"));
        }

        public override FontWeight GetBold(string key) {

            if (IsGlobalForeColor) {
                return GlobalHeader ? FontWeights.Bold : FontWeights.Normal;
            }
            // WorkTime is bold when any definition sets AdminBookingBold, regardless of its
            // colours.
            if (key == "WorkTime") {
                var defintions = Controller.DayController.GetDefinition(PrimeDayDescription[CurrentEmployee], ActualEmployee, null, false, Controller.OptionActive("ShowTemp"), Controller.OptionActive("TempOverride"));
                foreach (var def in defintions) {
                    if (def.AdminBookingBold) {
                        return FontWeights.Bold;
                    }
                }
                return FontWeights.Normal;
            }
            return (GlobalHeader ? FontWeights.Bold : FontWeights.Normal);
        }

        public override Visibility GetVisibility(string key) {
            return IsHeader ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Visible for the EmployeeDisplayValues column of summary rows and, on global header rows,
        /// for the column whose key ends with RowFilter.
        /// </summary>
        public override Visibility GetVisibility2(string key) {
            return (IsSummary && key.EndsWith("EmployeeDisplayValues")) || (GlobalHeader && key.EndsWith(RowFilter)) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        public override HorizontalAlignment GetHolizontalAlignment(string key) {
            // Cells are right-aligned except in global headers and titles and, on actual-value
            // rows, in the NotFinished and AbsenceDescription columns, which are centred.
            return !GlobalHeader
                && !(key.EndsWith("NotFinished") && IsActualValue) && !(key.EndsWith("AbsenceDescription") && IsActualValue)
                && !IsTitle ? HorizontalAlignment.Right : HorizontalAlignment.Center;
        }
    }

    /// <summary>
    /// Year-layout row whose cell keys carry the employee id prefix. Styling strips the prefix and
    /// maps the key to the row's filter or column before using the base logic.
    /// </summary>
    public class YearGridData : TimeRecordSummaryGridData {

        public YearGridData(int sortIndex, String colKey, bool globalHeader, bool isHeader, bool isSummary,
            bool globalSummary, bool isTitle, bool isActualValue, TimeRecordSummaryController controller) : base(sortIndex, colKey, globalHeader, isHeader, isSummary, globalSummary, isTitle, isActualValue, controller) {
        }

        /// <summary>
        /// Turns a cell key into the key the base styling expects. With CurrentEmployee 7,
        /// "7WorkTime" becomes RowFilter on a summary row that is not a global summary, and
        /// ColumnKey otherwise; "7Day" stays "Day".
        /// </summary>
        private string GetKey(String key) {
            key = key.Replace(CurrentEmployee.ToString(), String.Empty);

            if (key != "Day") {
                if (IsSummary && !GlobalSummary) {
                    key = RowFilter;
                } else {
                    key = ColumnKey;
                }
            }
            return key;
        }

        public override string GetData(String key) {

            key = key.Replace(CurrentEmployee.ToString(), String.Empty);

            if (key == "Day") {
                // Day cell text depends on the row. Global header rows show the year only when
                // RowFilter is EmployeeDisplayValues, and header rows show the filter column's
                // title. Global summaries show "Summen". The first row prefixes the column title
                // with the month abbreviation in de-DE formatting, and other rows show the title
                // alone.
                return !GlobalHeader ? 
                    (!IsHeader ?
                        (!GlobalSummary ?
                            (!IsFirst ? Controller.Columns[ColumnKey].ExcelTitle :
                            Date.Date.ToString("MMM", CultureInfo.GetCultureInfo("de-DE").DateTimeFormat) + ":  " + Controller.Columns[ColumnKey].ExcelTitle) : 
                                "Summen") : Controller.Columns[RowFilter + (IsSummary ? "Summary" : String.Empty)].ExcelTitle) : (RowFilter == "EmployeeDisplayValues" ? Date.Year.ToString() : String.Empty);
            }

            // A column with an OptionKey is read under that key instead.
            if (Controller.Columns.ContainsKey(key) && !string.IsNullOrEmpty(Controller.Columns[key].OptionKey))
            {
                key = Controller.Columns[key].OptionKey;
            }
            // DisplayValues cells on non-summary rows show the value of ColumnKey. On global
            // header rows they show the branch, department or employee name chosen by RowFilter.
            // Summary rows show the value of RowFilter.
            if (key.EndsWith("DisplayValues")) {
                if (!IsSummary) {
                    return !GlobalHeader ? this.Controller.GetValue(ColumnKey, PrimeDayDescription[CurrentEmployee], true) : (RowFilter.StartsWith("Branch") && key ==RowFilter) ? Controller.GetBranchName(CurrentEmployee) : ((RowFilter.StartsWith("Department") && key == RowFilter) ? Controller.GetDepartmentName(CurrentEmployee) : Controller.GetEmployeeName(CurrentEmployee));
                }
                return this.Controller.GetValue(RowFilter, PrimeDayDescription[CurrentEmployee], true);

            }
            if (IsTitle) {
                return Controller.Columns.ContainsKey(key) ? Controller.Columns[key].ExcelTitle : String.Empty;

            }

            // Other cells show the column's value. On global summary rows, only summaries checked
            // for the current ViewState are filled, and unknown keys give an empty string.
            return Controller.Columns.ContainsKey(key) && (!GlobalSummary || (GlobalSummary && this.Controller.CheckedSummaries[this.Controller.ViewState].Contains(key))) ? this.Controller.GetValue(key, PrimeDayDescription[CurrentEmployee], true) : string.Empty;

        }

        public override string GetToolTip(string key) {
            key = key.Replace(CurrentEmployee.ToString(), String.Empty);

            // Title rows show the column's full Title instead of the base tooltip.
            if (IsTitle && Controller.Columns.ContainsKey(key)) {
                return Controller.Columns[key].Title;
            }

            return base.GetToolTip(key);
        }

        public override Brush GetForeColor(string key) {
            return base.GetForeColor(GetKey(key));
        }

        /// <summary>
        /// The first row has a fixed background. After that, absence colours apply on every row,
        /// not only on summary rows as in the base.
        /// </summary>
        public override Brush GetBackColor(string key) {
            if (IsFirst) {
                return Controller.FirstYearRow;
            }

            key = GetKey(key);

            var brush = GetHolidayColor(key);
            if (brush != null) {
                return brush;
            }

            return base.GetBackColor(key);
        }

        public override Brush GetBorderColor(string key) {
            return base.GetBorderColor(GetKey(key));
        }

        public override FontWeight GetBold(string key) {
            return base.GetBold(GetKey(key));
        }

        /// <summary>
        /// The first row is set apart with its own day background and blue text.
        /// </summary>
        public override Brush DayBackColor {
            get { return IsFirst ? Controller.FirstDayBackColor : base.DayBackColor; }
        }

        public override Brush DayForeColor {
            get { return IsFirst ? Brushes.Blue : base.DayForeColor; }
        }

        public override Thickness GetBorderThickness(string key) {
            key = key.Replace(CurrentEmployee.ToString(), String.Empty);

            // Heavy 1.5 lines mark group edges and 0.5 lines the rest. The bottom is heavy for
            // global headers, the last summary, titles and the last row. The right side is heavy
            // for global headers, summaries and the last column. Example: an ordinary inner cell
            // gets 0.5 on all sides, while the Day column gets 1.5 left and right.
            var top = GlobalHeader ? 1.5 : 0.5;
            var bottom = GlobalHeader ? 1.5 : (IsSummary ? (LastSummary ? 1.5 : 0.5) : (IsTitle ? 1.5 : (IsLast ? 1.5 : 0.5)));
            if (key == "Day") {
                return new Thickness(1.5, top, 1.5, bottom);
            }
            // The last column is EmployeeDisplayValues or the final column checked for this view,
            // which needs at least one checked column.
            var last = key == "EmployeeDisplayValues" || key == Controller.CheckedColumns[Controller.ViewState][Controller.CheckedColumns[Controller.ViewState].Count - 1];
            var right = GlobalHeader ? 1.5 : (IsSummary ? 1.5 : (last ? 1.5 : 0.5));
            return new Thickness(0.5, top, right, bottom);
        }

        /// <summary>
        /// Global header rows are hidden except the one filtered to EmployeeDisplayValues.
        /// </summary>
        public override Visibility GetVisibility(string key) {
            return !GlobalHeader || RowFilter == "EmployeeDisplayValues" ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

        }
    }
}
