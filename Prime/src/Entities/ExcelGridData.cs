/*
 * Holds the per-cell text and layout of one row of a time summary grid that also feeds an Excel
 * export. The constructor's flags pick the row's kind (header, title, summary, value) and are
 * fixed afterwards. SetKey runs each virtual Get method for a key and stores the results in the
 * ten dictionaries the grid binds to; RaiseChange then tells the bindings to reread them. Derived
 * rows override the Get methods; EmployeeGridData turns month keys into day numbers and month
 * headers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Prime.Client.Controller;

namespace Prime.Client.Entities {

    /// <summary>
    /// One row of a summary grid that is also written to Excel. Each cell key (employee id plus
    /// column key, or "Day") gets its text and layout computed by SetKey; the grid binds to them
    /// through the indexed properties (Data[key], BackColor[key], ...). RaiseChange refreshes all
    /// bindings of the row.
    /// </summary>
    public abstract class ExcelGridData : INotifyPropertyChanged {

        private string rowFilter;
        private int sortIndex;

        /// <summary>
        /// All ten dictionaries start empty, so a cell key has to go through SetKey before the grid
        /// reads it.
        /// </summary>
        protected ExcelGridData(int sortIndex, String colKey, bool globalHeader, bool isHeader, bool isSummary,
            bool globalSummary, bool isTitle, bool isActualValue, TimeRecordSummaryController controller) {
            this.sortIndex = sortIndex;
            ColumnKey = colKey;
            GlobalHeader = globalHeader;
            IsHeader = isHeader;
            IsSummary = isSummary;
            GlobalSummary = globalSummary;
            IsTitle = isTitle;
            IsActualValue = isActualValue;
            Controller = controller;
            Data = new Dictionary<string, string>();
            ToolTip = new Dictionary<string, string>();
            BackColor = new Dictionary<string, Brush>();
            ForeColor = new Dictionary<string, Brush>();
            BorderColor = new Dictionary<string, Brush>();
            Bold = new Dictionary<string, FontWeight>();
            BorderThickness = new Dictionary<string, Thickness>();
            Visibility = new Dictionary<string, Visibility>();
            Visibility2 = new Dictionary<string, Visibility>();
            HolizontalAlignment = new Dictionary<string, HorizontalAlignment>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Supplies the shared colours and brushes, the checked columns per view state and the
        /// branch and department names.
        /// </summary>
        protected TimeRecordSummaryController Controller { get; private set; }

        public int SortIndex {
            get { return sortIndex; }
            // Notifies on every set, also when the value is unchanged.
            set { sortIndex = value; RaisePropertyChanged("SortIndex"); }
        }

        /// <summary>
        /// IsFirst compares this key with the first checked column of the current view.
        /// </summary>
        public string ColumnKey { get; private set; }

        /// <summary>
        /// The grid filters rows on this value ("Hide" hides a row).
        /// </summary>
        public string RowFilter {
            get { return rowFilter; }
            // Like SortIndex, notifies on every set.
            set { rowFilter = value; RaisePropertyChanged("RowFilter"); }
        }

        public bool GlobalHeader { get; private set; }
        public bool IsHeader { get; private set; }
        public bool IsSummary { get; private set; }
        public bool GlobalSummary { get; private set; }
        public bool IsTitle { get; private set; }
        public bool IsActualValue { get; private set; }

        /// <summary>
        /// IsLast and LastSummary can change after construction, but setting them raises no change;
        /// call RaiseChange if the grid already shows the row.
        /// </summary>
        public bool IsLast { get; set; }
        public bool LastSummary { get; set; }

        /// <summary>
        /// A value row of the view's first checked column: it opens a block (e.g. a month of the
        /// year view).
        /// </summary>
        public bool IsFirst {
            get {
                List<string> columns;
                // The null checks and TryGetValue make this false, rather than throwing, while no
                // view state or checked columns are set. Example: if the view's checked columns
                // are {"A","B"}, only value rows with ColumnKey "A" are first; rows of "B" and
                // header rows are not.
                return IsActualValue && !string.IsNullOrEmpty(ColumnKey) && Controller.CheckedColumns != null
                    && Controller.ViewState != null && Controller.CheckedColumns.TryGetValue(Controller.ViewState, out columns)
                    && columns.Count > 0 && columns[0] == ColumnKey;
            }
        }

        public virtual bool IsGlobalForeColor {
            // The base row uses the global colours only for global headers; derived rows can widen
            // this.
            get { return GlobalHeader; }
        }

        public virtual bool IsGlobalBackColor {
            get { return GlobalHeader; }
        }

        public virtual Brush GlobalBackColor {
            get {
                // Checked in order: a global header wins over a title and a title over a global
                // summary; a row with none of these flags gets the plain summary colour.
                return GlobalHeader ? Controller.GlobalHeaderBackColor
                    : IsTitle ? Controller.TitleBackColor
                    : GlobalSummary ? Controller.GlobalSummaryBackColor : Controller.SummaryBackColor;
            }
        }

        public virtual Brush GlobalForeColor {
            // White text on the global header colour, black on all other rows.
            get { return GlobalHeader ? Brushes.White : Brushes.Black; }
        }

        /// <summary>
        /// Each dictionary is keyed by cell key and filled only by SetKey.
        /// </summary>
        public Dictionary<string, string> Data { get; private set; }
        public Dictionary<string, string> ToolTip { get; private set; }
        public Dictionary<string, Brush> BackColor { get; private set; }
        public Dictionary<string, Brush> ForeColor { get; private set; }
        public Dictionary<string, Brush> BorderColor { get; private set; }
        public Dictionary<string, FontWeight> Bold { get; private set; }
        public Dictionary<string, Thickness> BorderThickness { get; private set; }
        public Dictionary<string, Visibility> Visibility { get; private set; }
        public Dictionary<string, Visibility> Visibility2 { get; private set; }
        public Dictionary<string, HorizontalAlignment> HolizontalAlignment { get; private set; }

        /// <summary>
        /// Computes text and layout of one cell key.
        /// </summary>
        public void SetKey(string key) {
            // Overwrites any earlier values for the key but raises no change; call RaiseChange
            // after the row's keys are set.
            Data[key] = GetData(key);
            ToolTip[key] = GetToolTip(key);
            BackColor[key] = GetBackColor(key);
            ForeColor[key] = GetForeColor(key);
            BorderColor[key] = GetBorderColor(key);
            Bold[key] = GetBold(key);
            BorderThickness[key] = GetBorderThickness(key);
            Visibility[key] = GetVisibility(key);
            Visibility2[key] = GetVisibility2(key);
            HolizontalAlignment[key] = GetHolizontalAlignment(key);
        }

        public void RaiseChange() {
            // An empty property name tells WPF that all properties changed, which also refreshes
            // the indexed bindings such as Data[key].
            RaisePropertyChanged(string.Empty);
        }

        public virtual string GetData(string key) {
            return string.Empty;
        }

        public virtual string GetToolTip(string key) {
            return string.Empty;
        }

        public virtual Brush GetBackColor(string key) {
            // Falls back to white unless IsGlobalBackColor is set, so GlobalBackColor is read only
            // for rows that use it.
            return IsGlobalBackColor ? GlobalBackColor : Brushes.White;
        }

        public virtual Brush GetForeColor(string key) {
            return IsGlobalForeColor ? GlobalForeColor : Brushes.Black;
        }

        public virtual Brush GetBorderColor(string key) {
            return Controller.BorderBrush;
        }

        public virtual FontWeight GetBold(string key) {
            return GlobalHeader ? FontWeights.Bold : FontWeights.Normal;
        }

        /// <summary>
        /// The same half-unit border on all four sides of every cell unless a derived row overrides
        /// it.
        /// </summary>
        public virtual Thickness GetBorderThickness(string key) {
            return new Thickness(0.5);
        }

        public virtual Visibility GetVisibility(string key) {
            return System.Windows.Visibility.Visible;
        }

        public virtual Visibility GetVisibility2(string key) {
            // The defaults differ: Visibility is Visible and Visibility2 Collapsed unless a
            // derived row overrides them.
            return System.Windows.Visibility.Collapsed;
        }

        public virtual HorizontalAlignment GetHolizontalAlignment(string key) {
            return System.Windows.HorizontalAlignment.Right;
        }

        protected void RaisePropertyChanged(string propertyName) {
            // Nothing is raised while no one has subscribed.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Row of the employee view: one employee over several months. The cell keys carry the month
    /// (yyyyMM) in place of an employee id, and day row n shows day n of each month.
    /// </summary>
    public class EmployeeGridData : MonthGridData {

        public EmployeeGridData(int sortIndex, String colKey, bool globalHeader, bool isHeader, bool isSummary,
            bool globalSummary, bool isTitle, bool isActualValue, TimeRecordSummaryController controller)
            : base(sortIndex, colKey, globalHeader, isHeader, isSummary, globalSummary, isTitle, isActualValue, controller) {
        }

        /// <summary>
        /// The day of the month this row shows (1 to 31).
        /// </summary>
        public int Day { get; set; }

        public override string GetData(string key) {
            // Strips the month number from the key: key "202403Hours" with CurrentEmployee 202403
            // gives "Hours". Replace removes every occurrence.
            string cellKey = key.Replace(CurrentEmployee.ToString(), string.Empty);
            // Only value rows print their day: Day 5 gives "5.".
            if (cellKey == "Day" && IsActualValue) {
                return Day + ".";
            }
            // The header cells name the employee once and each column's month.
            if (GlobalHeader && cellKey.EndsWith("DisplayValues") && cellKey == RowFilter) {
                // The RowFilter prefix picks the header text: Branch and Department give the name
                // of ActualEmployee's branch or department.
                if (RowFilter.StartsWith("Branch")) {
                    return Controller.GetBranchName(ActualEmployee);
                }
                if (RowFilter.StartsWith("Department")) {
                    return Controller.GetDepartmentName(ActualEmployee);
                }
                // Otherwise CurrentEmployee is read as yyyyMM: 202403 gives year 2024, month 3,
                // shown in German as "März 2024". A value whose last two digits are not 1 to 12
                // makes the DateTime constructor throw.
                return new DateTime(CurrentEmployee / 100, CurrentEmployee % 100, 1).ToString("MMMM yyyy", System.Globalization.CultureInfo.GetCultureInfo("de-DE"));
            }
            // Every other cell takes the base class's text.
            return base.GetData(key);
        }
    }
}
