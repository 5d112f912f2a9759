/*
 * Builds three report grids for time records: a month view with one row per day, a year view with
 * blocks of month rows, and an employee view that lays out several months side by side for one
 * employee. Each Update method copies that view's column templates into a sorted list and has
 * DayController fill its caches and its day, month and year data stores. It then builds the row
 * layout once, or refreshes it in place by index, gives each row its date and PrimeDayDescription
 * values, and raises a change on every row. GetValue and GetDecimalValue turn a description and a
 * column key into cell text. Init must run before FinishInit. FinishInit builds editable colour
 * definitions, and their property changes write back to the caches, rebuild DayController's
 * lookups and raise DetailsChanged.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Entities;
using Prime.Client.WebService;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.Client.Caching;
using System.ComponentModel;
using System.Windows.Media;
using ColorDefinitionTypes = Prime.DataObjects.ColorDefinitionData.Types;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Builds the month, year and employee summary grids from DayController's stores and keeps day
    /// and absence colours in sync with the cache.
    /// </summary>
    public class TimeRecordSummaryController : BaseReportController
    {
        /// <summary>
        /// Colour types below this value are listed before the absence types.
        /// </summary>
        private const int LeadingColorDefinitionTypeLimit = 4;

        #region properties
        /// <summary>
        /// The parameterless signature used by DetailsChanged.
        /// </summary>
        public delegate void VoidDelegate();

        /// <summary>
        /// Raised only at the end of OnEntityPropertyChanged, after DayController's absence types
        /// and colours have been rebuilt from the cache. The Update methods do not raise it.
        /// </summary>
        public event VoidDelegate DetailsChanged;
        
        
        /// <summary>
        /// Set in the constructor from the packed ARGB value of Transparent, giving a
        /// System.Drawing colour that carries the same alpha and channels.
        /// </summary>
        public System.Drawing.Color ConvertedTransParent { get; set; }
        /// <summary>
        /// Created and subscribed in the constructor but only initialised by Init. Every Update
        /// method reads its caches and data stores, so Init must run before any of them.
        /// </summary>
        public DayController DayController { get; set; }

        /// <summary>
        /// Set by UpdateMonthData from the month of the date it is given.
        /// </summary>
        public int CurrentMonth { get; set; }

        /// <summary>
        /// CurrentDateFrom and CurrentDateTo are set by UpdateEmployeeData and give the range whose
        /// months become the employee grid's columns and whose days fill its rows.
        /// </summary>
        public DateTime CurrentDateFrom { get; set; }
        public DateTime CurrentDateTo { get; set; }


        /// <summary>
        /// Set by UpdateMonthData. GetDecimalValue uses it as the fallback year when a
        /// description's Date has a year of 1 or less, but only once it is above 0, so it has no
        /// effect before the first month update.
        /// </summary>
        public int CurrentMonthYear { get; set; }
        /// <summary>
        /// Set by UpdateYearData. While ViewState is "year", it replaces the description's own year
        /// in every holiday entitlement lookup in GetDecimalValue.
        /// </summary>
        public int CurrentYear { get; set; }
        
        /// <summary>
        /// Compared against "month", "year" and "employee". It also serves as the key into
        /// LastSummary and LastColumn, so those dictionaries need an entry for the current state
        /// before an Update method runs.
        /// </summary>
        public string ViewState { get; set; }


        /// <summary>
        /// The getter falls back to the employee columns for any unknown state; the setter ignores
        /// unknown states.
        /// </summary>
        public override IDictionary<string, ReportColumnTemplateView> Columns
        {
            get
            {
                switch (this.ViewState)
                {
                    case "month":
                        return this.MonthColumns;
                    case "year":
                        return this.YearColumns;
                    default:
                        return this.EmployeeColumns;
                }
            }
            // Unlike the getter, the setter has no fallback. A set while ViewState is null or
            // unknown is dropped, and a following get then returns EmployeeColumns rather than the
            // value that was set.
            set
            {
                switch (this.ViewState)
                {
                    case "month":
                        this.MonthColumns = value;
                        break;
                    case "year":
                        this.YearColumns = value;
                        break;
                    case "employee":
                        this.EmployeeColumns = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Set to true by OnEntityPropertyChanged on any colour definition edit; nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool ColorsChanged { get; set; }

        public List<int> CheckedEmployees { get; set; }

        /// <summary>
        /// Keyed by ViewState. UpdateYearData compares each non-option column's Name with the entry
        /// to set a row's IsLast, and the indexer throws KeyNotFoundException when the state has no
        /// entry.
        /// </summary>
        public Dictionary<string, string> LastColumn { get; set; }
        /// <summary>
        /// Keyed by ViewState and read by all three Update methods to mark the summary row whose
        /// column Name matches. A missing entry for the current state makes those methods throw.
        /// </summary>
        public Dictionary<string, string> LastSummary { get; set; }

        /// <summary>
        /// The column template sets for the three views. Each Update method copies its set into a
        /// SortedList, so rows follow key order and not dictionary order. A null set makes that
        /// copy loop throw.
        /// </summary>
        public IDictionary<string, ReportColumnTemplateView> EmployeeColumns { get; set; }
        public IDictionary<string, ReportColumnTemplateView> YearColumns { get; set; }
        public IDictionary<string, ReportColumnTemplateView> MonthColumns { get; set; }
        
        /// <summary>
        /// Like Columns, any state other than month or year gives the employee rows.
        /// </summary>
        public IBindingList CurrentData
        {
            get
            {
                switch (this.ViewState)
                {
                    case "month":
                        return this.monthData;
                    case "year":
                        return this.yearData;
                    default:
                        return this.employeeData;
                }
            }
        }

        public Dictionary<string, List<string>> CheckedColumns { get; set; }
        public Dictionary<string, List<string>> CheckedSummaries { get; set; }

        #region Colors

        /// <summary>
        /// Keyed by colour definition Type. The tuple holds the back, fore and border brushes built
        /// from the AdminBooking colours, plus the bold flag. FinishInit fills it, and
        /// OnEntityPropertyChanged replaces single entries.
        /// </summary>
        public Dictionary<int, Tuple<Brush, Brush, Brush, bool>> Colors { get; set; }
        /// <summary>
        /// The editable list in the order FinishInit adds it. Every item is subscribed to
        /// OnEntityPropertyChanged, so each edit writes straight back to the caches.
        /// </summary>
        public BindingList<ColorDefinition> ColorDefinitions { get; set; }
        /// <summary>
        /// A cloned copy from ColorDefinitionCache, read in Init. OnEntityPropertyChanged edits the
        /// entries that match and passes the whole list to BatchUpdateAbsenceTypes.
        /// </summary>
        public List<ColorDefinitionData> ColorDefinitionData { get; set; }
        /// <summary>
        /// Built in the constructor from the default colour cache, with each default converted by
        /// GetColorDefinition.
        /// </summary>
        public List<ColorDefinitionData> ColorDefinitionDefaultData { get; set; }
        /// <summary>
        /// Set in Init from the absence type cache. It holds the same objects that go into the
        /// lookup passed to DayController.BaseLoad.
        /// </summary>
        public List<AbsenceTypeData> AbsenceTypeData { get; set; }

        /// <summary>
        /// The brushes from here down are fixed greys or tints set in the constructor. Only
        /// FirstYearRow and AbsenceSummaryColor can be replaced, from matching default colour
        /// definitions.
        /// </summary>
        public SolidColorBrush DaySummaryHeaderColor { get; set; }
        
        public Brush DayBackColor { get; set; }
        public Brush FirstDayBackColor { get; set; }
        public Brush GlobalHeaderBackColor { get; set;  }
        public Brush SummaryBackColor { get; set; }
        public Brush GlobalSummaryBackColor { get; set; }

        public SolidColorBrush FirstYearRow { get; set; }
        
        public Brush TitleBackColor { get; set; }

        /// <summary>
        /// The one shared brush that FromRgb returns for the exact Transparent value once this
        /// property is set. Before that, each call builds its own brush.
        /// </summary>
        public SolidColorBrush TransparentBrush { get; set; }

        public Brush BorderBrush { get; set; }
        public Brush AbsenceSummaryColor { get; set; }


        #endregion

        #endregion properties

        /// <summary>
        /// Steps run in order: fixed brushes first, TransparentBrush before any call to FromRgb on
        /// cached colours, then the default colour overrides. It reads the colour default cache, so
        /// CacheManager.Instance must already hold that data when the controller is created.
        /// </summary>
        public TimeRecordSummaryController()
        {
            // A round trip through the packed ARGB int, so the result matches the values FromRgb
            // compares with.
            ConvertedTransParent = System.Drawing.Color.FromArgb(System.Drawing.Color.Transparent.ToArgb());
            BorderBrush = new SolidColorBrush(Color.FromRgb(155, 155, 155));

            // TransparentBrush is still null here, so FromRgb builds a new brush.
            TransparentBrush = FromRgb(System.Drawing.Color.Transparent.ToArgb());
            TitleBackColor = new SolidColorBrush(Color.FromRgb(191, 191, 191));
            GlobalSummaryBackColor = new SolidColorBrush(Color.FromRgb(217, 217, 217));
            SummaryBackColor = new SolidColorBrush(Color.FromRgb(248, 248, 248));
            GlobalHeaderBackColor = new SolidColorBrush(Color.FromRgb(128, 128, 128));
            FirstDayBackColor = new SolidColorBrush(Color.FromRgb(248, 248, 248));
            DayBackColor = new SolidColorBrush(Color.FromRgb(242, 242, 242));
            DaySummaryHeaderColor = new SolidColorBrush(Color.FromRgb(217, 217, 217));
            AbsenceSummaryColor = new SolidColorBrush(Color.FromRgb(230, 230, 250));
            FirstYearRow = new SolidColorBrush(Color.FromRgb(192, 255, 255));

                // GetAll is read here without touching GetClones, so the list holds whatever that
                // cache hands out in its current mode.
                List<ColorDefinitionDefaultData> ColorDefinitionDefaultDataClone = Caching.CacheManager.Instance.ColorDefinitionDefaultCache.GetAll();
                // The local list shares the property's name. The loop below iterates this local,
                // which is the same list the property receives on the next assignment.
                List<ColorDefinitionData> ColorDefinitionDefaultData = new List<ColorDefinitionData>();
                foreach (ColorDefinitionDefaultData item in ColorDefinitionDefaultDataClone)
                {
                    ColorDefinitionDefaultData.Add( item.GetColorDefinition());
                }
                // Assigned before the override loop, so the property already holds the converted
                // defaults when the two ids are matched below.
                this.ColorDefinitionDefaultData = ColorDefinitionDefaultData;

                // Two default definitions override the year-row and absence summary colours.
                foreach (ColorDefinitionData item in ColorDefinitionDefaultData)
                {
                    // The ids are compared exactly. If several defaults carry the same id, each
                    // match replaces the brush, so the last one in the list wins.
                    if (item.Id == new Guid("00000000-0000-0000-0000-000000000024"))
                    {
                        // TransparentBrush is set by now, so a transparent default gives the
                        // shared brush and not a new one.
                        FirstYearRow = this.FromRgb(item.AdminBookingBackColor);
                    }
                    if (item.Id == new Guid("00000000-0000-0000-0000-000000000023"))
                    {
                        AbsenceSummaryColor = this.FromRgb(item.AdminBookingBackColor);
                    }
                }

            // Empty until FinishInit. A Type lookup before then finds nothing.
            Colors = new Dictionary<int, Tuple<Brush, Brush, Brush, bool>>();
            
            LastColumn = new Dictionary<string, string>();
            LastSummary = new Dictionary<string, string>();
            
            CheckedColumns = new Dictionary<string, List<string>>();
            CheckedSummaries = new Dictionary<string, List<string>>();
            
            // The three row lists start empty. Each Update method builds its layout only while its
            // list has no rows, and refreshes the rows by index after that.
            monthData = new BindingList<MonthGridData>();
            employeeData = new BindingList<EmployeeGridData>();
            yearData = new BindingList<YearGridData>();

            ColorDefinitions = new BindingList<ColorDefinition>();

            // The DayController is only created and subscribed here; Init performs its setup and
            // loading.
            DayController = new DayController();
            DayController.UpdateCallBack += new DayController.UpdateCallBackDelegate(DayControllerUpdateCallBack);
            DayController.DeleteCallBack += new DayController.DeleteCallBackDelegate(DayControllerDeleteCallBack);
        }

        private void DayControllerDeleteCallBack(DateTime currentDate, int emmployee)
        {
        }

        private void DayControllerUpdateCallBack(DateTime currentDate, int emmployee, PrimeDayDescription currentDesc)
        {
        }

        /// <summary>
        /// Must run before FinishInit, which reads ColorDefinitionData and AbsenceTypeData set
        /// here.
        /// </summary>
        public void Init()
        { 
            // Sets up DayController with the current user, the cache manager and the web services.
            // BaseLoad below depends on this having run.
            DayController.Initialize(CacheManager.Instance.UserInfo,
                                     CacheManager.Instance,
                                     WebServiceCache.ArchiveSettingsService,
                                     WebServiceCache.AbsenceService,
                                     WebServiceCache.FinishedDayService,
                                     WebServiceCache.EmployeeService,
                                     WebServiceCache.TimeRecordListService,
                                     WebServiceCache.EmployeeRestHolidaysService);

            // Keyed by absence type Id. Add throws ArgumentException if the cache returns two
            // types with the same Id.
            Dictionary<int, AbsenceTypeData> absenceTypeDictionary = new Dictionary<int, AbsenceTypeData>();
            
            CacheManager.Instance.AbsenceTypeCache.GetClones = true;
            List<AbsenceTypeData> TempAbsenceTypeData = CacheManager.Instance.AbsenceTypeCache.GetAll();
            CacheManager.Instance.AbsenceTypeCache.GetClones = true;

            // The dictionary holds the same objects as TempAbsenceTypeData, which later becomes
            // AbsenceTypeData, so edits to one show in the other.
            foreach (AbsenceTypeData absenceTypeData in TempAbsenceTypeData)
            {
                absenceTypeDictionary.Add(absenceTypeData.Id, absenceTypeData);

            }

            CacheManager.Instance.DayRuleCache.GetClones = true;
            List<DayRuleData> dayRules = CacheManager.Instance.DayRuleCache.GetAll();
            CacheManager.Instance.DayRuleCache.GetClones = true;
            // Keyed by day rule Id. A duplicate Id makes Add throw.
            Dictionary<int, DayRuleData> dayRuleDictionary = new Dictionary<int, DayRuleData>();
            foreach (DayRuleData dayRuleData in dayRules)
            {
                dayRuleDictionary.Add(dayRuleData.Id, dayRuleData);
            }

            // Loads DayController with the settings, both lookups and the colour definition
            // dictionary. The boolean flags are passed as they stand.
            DayController.BaseLoad(CacheManager.Instance.PrimeSettings, absenceTypeDictionary, dayRuleDictionary,
                          true, true, true, true,
                          true, true, true, true,
                          true, true, true, true,
                          true,
                          false,
                          CacheManager.Instance.GetColorDefinitionDictionary());

            // Copies the hours-per-day setting into the base class property before the base data
            // is set.
            this.HoursPerDay = CacheManager.Instance.PrimeSettings.HoursPerDay;
            // GetClones is switched on for this read and off afterwards.
            CacheManager.Instance.ColorDefinitionCache.GetClones = true;
            ColorDefinitionData = CacheManager.Instance.ColorDefinitionCache.GetAll();
            CacheManager.Instance.ColorDefinitionCache.GetClones = false;
            // Assigned only after DayController has loaded, so FinishInit and
            // OnEntityPropertyChanged see the same list that built the lookup passed to BaseLoad.
            AbsenceTypeData = TempAbsenceTypeData;
            
            // Gives the base class the current user's employee record from EmployeeCache, wrapped
            // in an Employee, together with the settings and the accounting settings fetched from
            // the service.
            base.SetBaseData(new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)), 
                          CacheManager.Instance.PrimeSettings,
                          WebServiceCache.PrimeSettingsService.GetAccountingSettings());

        }
        

        /// <summary>
        /// Fills ColorDefinitions and Colors; each call adds entries again, so Colors.Add would
        /// throw on a second call.
        /// </summary>
        public void FinishInit()
        {
            foreach (ColorDefinitionData item in ColorDefinitionData)
            {
                // Colour types below 4 come first, then the absence types, then the remaining
                // colour types. The order of ColorDefinitions is the order shown to the user.
                if (item.Type < LeadingColorDefinitionTypeLimit)
                {

                    AddDefinition(item);
                    
                }
            }

            // Each absence type is added as a colour definition, keyed by its Type.
            foreach (AbsenceTypeData item in AbsenceTypeData)
            {
                AddHolidayDefinition(item);
            }

            foreach(ColorDefinitionData item in ColorDefinitionData)
            {
                if (item.Type >= LeadingColorDefinitionTypeLimit)
                {
                    AddDefinition(item);
                }
            }



        }

        /// <summary>
        /// Wraps one colour definition, adds its short code to the description, subscribes to its
        /// edits and registers its brushes under its Type.
        /// </summary>
        private void AddDefinition(ColorDefinitionData item)
        {
            // The second argument is passed as it stands. The short code and description used
            // below come from the wrapper and not from item.
            ColorDefinition colorDefinition = new ColorDefinition(item, 4);
            // The suffix is " (code)", or empty when there is no short code.
            string shortCode = string.IsNullOrEmpty(colorDefinition.ShortCode) ? string.Empty : " (" + colorDefinition.ShortCode + ")";
            // Removing the suffix before appending it keeps it from being doubled. For example,
            // both "Holiday (H)" and "Holiday" end up as "Holiday (H)".
            colorDefinition.TypeDescription = shortCode == string.Empty ? colorDefinition.TypeDescription : colorDefinition.TypeDescription.Replace(shortCode, string.Empty) + shortCode;
            // The handler is attached after the description rename above, so that rename cannot
            // reach OnEntityPropertyChanged or mark ColorsChanged.
            colorDefinition.PropertyChanged += new PropertyChangedEventHandler(this.OnEntityPropertyChanged);
            ColorDefinitions.Add(colorDefinition);
            // Colors.Add throws on a duplicate Type, so each Type may occur once across colour and
            // absence definitions.
            Colors.Add(colorDefinition.Type, new Tuple<Brush, Brush, Brush, bool>((Brush)this.FromRgb(colorDefinition.InternalData.AdminBookingBackColor), (Brush)this.FromRgb(colorDefinition.InternalData.AdminBookingForeColor), (Brush)this.FromRgb(colorDefinition.InternalData.AdminBookingBorderColor), colorDefinition.InternalData.AdminBookingBold));
        }

        /// <summary>
        /// Does the same for an absence type, without the short-code suffix.
        /// OnEntityPropertyChanged finds the absence type again by subtracting the AbsenceTypes
        /// offset from this definition's Type.
        /// </summary>
        private void AddHolidayDefinition(AbsenceTypeData item)
        {
            ColorDefinition colorDefinition = new ColorDefinition(item, 4);
            colorDefinition.PropertyChanged += new PropertyChangedEventHandler(this.OnEntityPropertyChanged);
            ColorDefinitions.Add(colorDefinition);
            // Shares the Colors key space with AddDefinition, so an absence definition whose Type
            // equals a colour definition's Type makes this Add throw.
            Colors.Add(colorDefinition.Type, new Tuple<Brush, Brush, Brush, bool>((Brush)this.FromRgb(colorDefinition.InternalData.AdminBookingBackColor), (Brush)this.FromRgb(colorDefinition.InternalData.AdminBookingForeColor), (Brush)this.FromRgb(colorDefinition.InternalData.AdminBookingBorderColor), colorDefinition.InternalData.AdminBookingBold));
        }
        
        /// <summary>
        /// Fills the month grid. The rows carry dates from date onward, and the values come from
        /// the day store, with the month aggregate as fallback. It always returns true.
        /// </summary>
        public bool UpdateMonthData(List<int> employees, DateTime date, DateTime dateTo)
        {
            int i = 0;

            // Copying into a SortedList fixes the column order by key. The build loop and the
            // refresh loop both walk this order, and that is what lets the refresh find each
            // summary row by index.
            SortedList<string, ReportColumnTemplateView> TempMonthColumns = new SortedList<string, ReportColumnTemplateView>();
            foreach (KeyValuePair<string, ReportColumnTemplateView> templateView in MonthColumns)
            {
                TempMonthColumns.Add(templateView.Key, templateView.Value);
            }

            // Set before the stores are loaded, so later GetDecimalValue calls for this view can
            // fall back to CurrentMonthYear.
            this.CurrentMonth = date.Month;

            this.CurrentMonthYear = date.Year;

            // Caches the whole month up to its last millisecond, whatever dateTo is.
            DayController.UpdateCache(employees, date, date.AddMonths(1).AddMilliseconds(-1), true, date.AddMonths(1).AddMilliseconds(-1));

            DayController.ClearCacheForCurrentYear();

            DateTime TempDateTo = dateTo;
            // With neither option set, the cut-off date is at most yesterday. With only
            // WithTodayMust it is at most today. With WithFutureMust the requested end date is
            // kept. The cut-off goes to UpdateDataStores beside the full end date.
            if ((!this.OptionActive("WithFutureMust")) && (!this.OptionActive("WithTodayMust")))
            {
                if (TempDateTo.Date >= DateTime.Now.Date)
                    TempDateTo = DateTime.Now.Date.AddDays(-1);
            }

            if ((!this.OptionActive("WithFutureMust")) && this.OptionActive("WithTodayMust"))
            {
                if (TempDateTo.Date > DateTime.Now.Date)
                    TempDateTo = DateTime.Now.Date;
            }

            // The first date and the full end date go in unchanged; only the last argument carries
            // the cut-off computed above.
            DayController.UpdateDataStores(date, dateTo, employees, TempDateTo);
            // The rows are built only once. Later updates index into this fixed layout: three
            // header rows, one row per summary option, a title row, the global sum row, then 31
            // day rows. The code below relies on that order.
            if (this.monthData.Count == 0)
            {
                // The constructor flags are passed as they stand. The first three rows are
                // headers, filtered by branch, department and employee display values.
                MonthGridData branch = new MonthGridData(i, string.Empty, true, true, false, false, false, false, this);
                branch.RowFilter = "BranchDisplayValues";
                this.monthData.Add(branch);
                i++;
                MonthGridData department = new MonthGridData(i, string.Empty, true, true, false, false, false, false, this);
                department.RowFilter = "DepartmentDisplayValues";
                this.monthData.Add(department);
                i++;
                MonthGridData employee = new MonthGridData(i, string.Empty, true, true, false, false, false, false, this);
                employee.RowFilter = "EmployeeDisplayValues";
                this.monthData.Add(employee);
                i++;

                foreach (KeyValuePair<string, ReportColumnTemplateView> item in TempMonthColumns)
                {
                    // Only option columns whose key ends with "Summary" get a row. The row filter
                    // is the key with every "Summary" removed, so "WorkTimeSummary" gives
                    // "WorkTime".
                    if (item.Value.IsOption && item.Key.EndsWith("Summary"))
                    {
                        string TempKey = item.Key.Replace("Summary", string.Empty);
                        // The first argument for a summary row is 3 plus the column's Position and
                        // not the running count i.
                        MonthGridData MonthData = new MonthGridData(3 + item.Value.Position, TempKey, false, true, true, false, false, false, this);
                        MonthData.RowFilter = TempKey;
                        this.monthData.Add(MonthData);
                    }
                    // i advances for every column, summary or not, so the title, sum and day rows
                    // receive 3 plus the column count. For example, 5 columns with 2 summary
                    // options give the title row an argument of 8, while its list index is 5.
                    i++;
                }

                this.monthData.Add(new MonthGridData(i, string.Empty, false, false, false, false, true, false, this));
                this.monthData[this.monthData.Count - 1].RowFilter = "Title";
                i++;
                MonthGridData sum = new MonthGridData(i, string.Empty, false, false, false, true, false, false, this);
                sum.RowFilter = "globalSum";
                this.monthData.Add(sum);
                i++;
                // Always 31 day rows, whatever the month's length. Refreshes depend on this fixed
                // count.
                for (int j = 1; j <= 31; j++)
                {
                    this.monthData.Add(new MonthGridData(i, string.Empty, false, false, false, false, false, true, this));
                    this.monthData[this.monthData.Count - 1].RowFilter = "Data";
                    i++;
                }
            }
            // This counts only summary rows, so after the loop i is the title row and i + 1 the
            // global sum. After the increment, j + i for j = 1 is the first day row.
            i = 3;
            foreach (KeyValuePair<string, ReportColumnTemplateView> item in TempMonthColumns)
            {
                if (item.Value.IsOption && item.Key.EndsWith("Summary"))
                {
                    // Recomputed on every call, so a changed Position in MonthColumns re-sorts the
                    // rows without a rebuild. The number of summary options must match the count
                    // when the rows were built, since rows are reused by index.
                    this.monthData[i].SortIndex = 3 + item.Value.Position;
                    // The LastSummary indexer throws KeyNotFoundException if the current view
                    // state has no entry.
                    this.monthData[i].LastSummary = item.Value.Name == LastSummary[this.ViewState];
                    i++;
                }
            }
            // Day row j gets date plus j - 1 days, so date should be the first of the month for
            // row j to show day j. A date on the 15th makes row 1 show the 15th.
            DateTime currentDate = date;
            i++;
            for (int j = 1; j <= 31; j++)
            {
                // Day rows past the end of a short month get a date in the next month and are
                // flagged. For example, in a 30-day month, row 31 shows the first of the next
                // month.
                this.monthData[j + i].UpdateDateData(currentDate.Date, currentDate.Month != date.Month, date.Month == DateTime.Now.Month);
                currentDate = currentDate.AddDays(1);
            }
            // Every row is visited, headers included. Rows that are not value rows always read the
            // month aggregate stored under the first of date's month.
            foreach (MonthGridData data in monthData)
            {
                foreach (int employee in employees)
                {
                    // A value row uses the day store when that day and employee are present.
                    // Otherwise it falls back to the month aggregate, whose indexer throws if the
                    // month or employee is missing.
                    data.SetEmployeeData(employee, data.IsActualValue && DayController.DayDataStore.ContainsKey(data.Date.Date) && DayController.DayDataStore[data.Date.Date].ContainsKey(employee) ? DayController.DayDataStore[data.Date.Date][employee] : DayController.MonthDataStore[new DateTime(date.Year, date.Month, 1).Date][employee]);
                }
            }
            // Values for all employees are set first and each row raises its change once
            // afterwards.
            foreach (MonthGridData data in monthData)
            {
                data.RaiseChange();
            }
            return true;

        }

        /// <summary>
        /// Fills the employee grid over several months. Each month in the range becomes a key, and
        /// only the first employee in the list is read. It always returns true.
        /// </summary>
        public bool UpdateEmployeeData(List<int> employees, DateTime dateFrom, DateTime dateTo)
        {

            CurrentDateFrom = dateFrom;
            CurrentDateTo = dateTo;



            int i = 0;

            SortedList<string, ReportColumnTemplateView> TempEmployeeColumns = new SortedList<string, ReportColumnTemplateView>();
            foreach (KeyValuePair<string, ReportColumnTemplateView> templateView in EmployeeColumns)
            {
                TempEmployeeColumns.Add(templateView.Key, templateView.Value);
            }


            // The cache runs one month past dateTo, while the last argument passes dateTo itself.
            DayController.UpdateCache(employees, this.CurrentDateFrom, this.CurrentDateTo.AddMonths(1), true, this.CurrentDateTo);

            DayController.ClearCacheForCurrentYear();

            DateTime TempDateTo = dateTo; 
            // Same cut-off rules as the month view. For example, if today is the 10th and dateTo
            // is the 31st of the same month with neither option set, the cut-off becomes the 9th.
            if ((!this.OptionActive("WithFutureMust")) && (!this.OptionActive("WithTodayMust")))
            {
                if (TempDateTo.Date >= DateTime.Now.Date)
                    TempDateTo = DateTime.Now.Date.AddDays(-1);
            }

            if ((!this.OptionActive("WithFutureMust")) && this.OptionActive("WithTodayMust"))
            {
                if (TempDateTo.Date > DateTime.Now.Date)
                    TempDateTo = DateTime.Now.Date;
            }

            DayController.UpdateDataStores(this.CurrentDateFrom, this.CurrentDateTo, employees, TempDateTo);
            

            // The layout matches the month grid exactly, so the index arithmetic below is the same
            // as well.
            if (this.employeeData.Count == 0)
            {
                EmployeeGridData branch = new EmployeeGridData(i, string.Empty, true, true, false, false, false, false, this);
                branch.RowFilter = "BranchDisplayValues";
                this.employeeData.Add(branch);
                i++;
                EmployeeGridData department = new EmployeeGridData(i, string.Empty, true, true, false, false, false, false, this);
                department.RowFilter = "DepartmentDisplayValues";
                this.employeeData.Add(department);
                i++;
                EmployeeGridData employeedata = new EmployeeGridData(i, string.Empty, true, true, false, false, false, false, this);
                employeedata.RowFilter = "EmployeeDisplayValues";
                this.employeeData.Add(employeedata);
                i++;
                foreach (KeyValuePair<string, ReportColumnTemplateView> item in TempEmployeeColumns)
                {
                    if (item.Value.IsOption && item.Key.EndsWith("Summary"))
                    {
                        string TempKey = item.Key.Replace("Summary", string.Empty);
                        EmployeeGridData EmployeeData = new EmployeeGridData(3 + item.Value.Position, TempKey, false, true, true, false, false, false, this);
                        EmployeeData.RowFilter = TempKey;
                        this.employeeData.Add(EmployeeData);
                    }
                    i++;
                }

                this.employeeData.Add(new EmployeeGridData(i, string.Empty, false, false, false, false, true, false, this));
                this.employeeData[this.employeeData.Count - 1].RowFilter = "Title";
                i++;
                EmployeeGridData sum = new EmployeeGridData(i, string.Empty, false, false, false, true, false, false, this);
                sum.RowFilter = "globalSum";
                this.employeeData.Add(sum);
                i++;
                for (int j = 1; j <= 31; j++)
                {
                    this.employeeData.Add(new EmployeeGridData(i, string.Empty, false, false, false, false, false, true, this));
                    this.employeeData[this.employeeData.Count - 1].RowFilter = "Data";
                    i++;
                }
            }
            // Mirrors the month layout: summary rows start at index 3, and i ends just before the
            // title row.
            i = 3;
            foreach (KeyValuePair<string, ReportColumnTemplateView> item in TempEmployeeColumns)
            {
                if (item.Value.IsOption && item.Key.EndsWith("Summary"))
                {
                    this.employeeData[i].SortIndex = 3 + item.Value.Position;
                    // A missing LastSummary entry for the current ViewState throws here, as in the
                    // month view.
                    this.employeeData[i].LastSummary = item.Value.Name == LastSummary[this.ViewState];
                    i++;
                }
            }


            // lastday is the highest day number in the range. For a range inside one month it is
            // that month's length, and any range of 31 days or more reaches 31.
            int lastday = -1;
            for (DateTime tempDate = CurrentDateFrom; tempDate <= CurrentDateTo; tempDate = tempDate.AddDays(1))
            {
                if (tempDate.Day > lastday)
                    lastday = tempDate.Day;
            }



            // Day rows take consecutive dates from CurrentDateFrom and not from the 1st of a
            // month. Day is set to j on its own and does not come from the date.
            DateTime currentDate = this.CurrentDateFrom;
            i++;
            for (int j = 1; j <= 31; j++)
            {
                // Rows past the last day are hidden, and the row for the last day is marked as
                // last.
                this.employeeData[j + i].RowFilter = j > lastday ? "Hide" : "";
                this.employeeData[j + i].IsLast = j == lastday;
                this.employeeData[j + i].Day = j;
                this.employeeData[j + i].UpdateDateData(currentDate.Date, currentDate.Year == DateTime.Now.Year, currentDate.Year == DateTime.Now.Year);
                currentDate = currentDate.AddDays(1);
            }

            // A separate copy of the month starts, because the loop below moves currentDates
            // forward by a day per day row while dates keeps the month keys fixed.
            List<DateTime> currentDates = new List<DateTime>();
            // One entry per month, each on the first. A range of the 15th of one month to the 10th
            // two months later gives three entries.
            List<DateTime> dates = this.GetDates(this.CurrentDateFrom, this.CurrentDateTo);
            foreach (DateTime dt in dates)
            {
                currentDates.Add(dt);
            }

            // With no employees, the rows keep their previous values.
            if (employees.Count > 0)
            {

                // Only this employee's data is read, though the whole list was loaded into the
                // stores.
                int First = employees[0];


                // j is the row index in employeeData. Here i is the global sum row, since it was
                // incremented once after the summary loop.
                int j = 0;
                foreach (EmployeeGridData data in employeeData)
                {
                    int f = 0;
                    foreach (DateTime dt in dates)
                    {
                        // The employee key is year and month joined as digits, with the month
                        // padded to two places, so month 3 gives the year digits followed by "03".
                        // Value rows read that month's day for the first employee, or an empty
                        // description if none is stored; other rows read the month aggregate.
                        data.SetEmployeeData(int.Parse(dt.Year.ToString() + dt.Month.ToString().PadLeft(2, '0')), data.IsActualValue ? DayController.DayDataStore.ContainsKey(currentDates[f]) && DayController.DayDataStore[currentDates[f]].ContainsKey(First) ? DayController.DayDataStore[currentDates[f]][First] : new PrimeDayDescription() : DayController.MonthDataStore.ContainsKey(new DateTime(currentDates[f].Date.Year, currentDates[f].Month, 1)) ? DayController.MonthDataStore[new DateTime(currentDates[f].Date.Year, currentDates[f].Month, 1)][First] : new PrimeDayDescription(), First);
                        f = f + 1;
                    }
                    // Once past row i, the next row is a day row, so every month's date moves
                    // forward one day. Day row n then reads day n of each month in the range.
                    if (j > i)
                    {
                        // All month dates move together, so every month column stays on the same
                        // day number.
                        for (int mindex = 0; mindex < currentDates.Count; mindex++)
                        {
                            currentDates[mindex] = currentDates[mindex].AddDays(1);
                        }
                    }
                    j = j + 1;
                }
            }
            foreach (EmployeeGridData data in employeeData)
            {
                data.RaiseChange();
            }
            return true;
        }

        public List<DateTime> GetDates(DateTime dateFrom, DateTime dateto)
        {
            // One entry per month from dateFrom to dateto, each set to the first of the month. The
            // list is empty when dateFrom is after dateto.
            List<DateTime> dates = new List<DateTime>();
            // The dateFrom <= dateto test never changes inside the loop. It only makes a reversed
            // range give no entries, and a range inside one month gives one.
            for (DateTime tempDate = new DateTime(dateFrom.Year, dateFrom.Month, 1); dateFrom <= dateto && tempDate <= dateto; tempDate = tempDate.AddMonths(1))
            {
                dates.Add(new DateTime(tempDate.Year, tempDate.Month, 1));
            }
            return dates;
        }

        /// <summary>
        /// Same months as GetDates, written as year and month digits, for example the year digits
        /// followed by "03" for month 3.
        /// </summary>
        public List<int> GetIntDates(DateTime dateFrom, DateTime dateto)
        {
            // Follows the same loop as GetDates, so both lists have the same length and order for
            // the same range.
            List<int> dates = new List<int>();
            for (DateTime tempDate = new DateTime(dateFrom.Year, dateFrom.Month, 1); dateFrom <= dateto && tempDate <= dateto; tempDate = tempDate.AddMonths(1))
            {
                DateTime final = new DateTime(tempDate.Year, tempDate.Month, 1);
                // Year digits followed by the month padded to two places. Month 11 adds "11" and
                // month 3 adds "03", which makes the values sort in date order.
                dates.Add(int.Parse(final.Year.ToString() + final.Month.ToString().PadLeft(2, '0')));
            }
            return dates;
        }

        /// <summary>
        /// Fills the year grid from date, which is expected to be the first of January, using 12
        /// month blocks. Values come from the month store, with the year aggregate as fallback. It
        /// always returns true.
        /// </summary>
        public bool UpdateYearData(List<int> employees, DateTime date, DateTime dateTo)
        {
            SortedList<string, ReportColumnTemplateView> TempYearColumns = new SortedList<string, ReportColumnTemplateView>();
            foreach (KeyValuePair<string, ReportColumnTemplateView> templateView in YearColumns)
            {
                TempYearColumns.Add(templateView.Key, templateView.Value);
            }

            int i = 0;

            this.CurrentYear = date.Year;

            // AddMilliseconds(-1).Date truncates to midnight of the day before the same date one
            // year on. For the first of January, the cache ends at the start of the 31st of
            // December.
            DayController.UpdateCache(employees, date, date.AddYears(1).AddMilliseconds(-1).Date, true, date.AddYears(1).AddMilliseconds(-1).Date);

            DayController.ClearCacheForCurrentYear();

            DateTime TempDateTo = dateTo;
            if ((!this.OptionActive("WithFutureMust")) && (!this.OptionActive("WithTodayMust")))
            {
                if (TempDateTo.Date >= DateTime.Now.Date)
                    TempDateTo = DateTime.Now.Date.AddDays(-1);
            }

            if ((!this.OptionActive("WithFutureMust")) && this.OptionActive("WithTodayMust"))
            {
                if (TempDateTo.Date > DateTime.Now.Date)
                    TempDateTo = DateTime.Now.Date;
            }

            DayController.UpdateDataStores(date, dateTo, employees, TempDateTo);
            // The year rows are built once: three header rows, one row per summary option, then 12
            // blocks of non-option columns. Their count must match the loops below, which index by
            // position.
            if (this.yearData.Count == 0)
            {
               
                YearGridData branch = new YearGridData(i, string.Empty, true, true, false, false, false, false, this);
                branch.RowFilter = "BranchDisplayValues";
                this.yearData.Add(branch);
                i++;
                YearGridData department = new YearGridData(i, string.Empty, true, true, false, false, false, false, this);
                department.RowFilter = "DepartmentDisplayValues";
                this.yearData.Add(department);
                i++;
                YearGridData employee = new YearGridData(i, string.Empty, true, true, false, false, false, false, this);
                employee.RowFilter = "EmployeeDisplayValues";
                this.yearData.Add(employee);
                i++;
                foreach (KeyValuePair<string, ReportColumnTemplateView> item in TempYearColumns)
                {
                    if (item.Value.IsOption && item.Key.EndsWith("Summary"))
                    {
                        string TempKey = item.Key.Replace("Summary", string.Empty);

                        // Unlike the other views, a summary row here gets the running i as its
                        // first argument and an empty second argument. i advances only for summary
                        // rows.
                        YearGridData YearData = new YearGridData(i, string.Empty, false, true, true, false, false, false, this);
                        YearData.RowFilter = TempKey;
                        this.yearData.Add(YearData);
                        i++;
                    }

                }

                // Each block holds one row per non-option column. The first argument is 3 plus its
                // Position and the second is the column key.
                for (int j = 1; j <= 12; j++)
                {
                    foreach (KeyValuePair<string, ReportColumnTemplateView> item in TempYearColumns)
                    {

                        if (!item.Value.IsOption)
                        {
                            this.yearData.Add(new YearGridData(3 + item.Value.Position, item.Key, false, false, false, false, false, true, this));
                        }
                    }

                }
            }
            // currentDate moves a month at a time after each block, so every row in block j
            // carries the first month date plus j - 1 months.
            DateTime currentDate = date;

            // The three header rows get the first day of the year.
            this.yearData[0].UpdateDateData(currentDate.Date, currentDate.Year != date.Year, date.Year == DateTime.Now.Year);
            this.yearData[1].UpdateDateData(currentDate.Date, currentDate.Year != date.Year, date.Year == DateTime.Now.Year);
            this.yearData[2].UpdateDateData(currentDate.Date, currentDate.Year != date.Year, date.Year == DateTime.Now.Year);
            
            
            
            // The refresh starts after the three header rows, and the summary rows take the year's
            // first date.
            i = 3;
            foreach (KeyValuePair<string, ReportColumnTemplateView> item in TempYearColumns)
            {
                if (item.Value.IsOption && item.Key.EndsWith("Summary"))
                {
                    this.yearData[i].SortIndex = 3 + item.Value.Position;
                    // A missing LastSummary entry for "year" throws here.
                    this.yearData[i].LastSummary = item.Value.Name == LastSummary[this.ViewState];
                    this.yearData[i].UpdateDateData(currentDate.Date, currentDate.Year != date.Year, date.Year == DateTime.Now.Year);
                    i++;
                }

            }

            // Last is the index of the first month block, and it is used as the base of the sort
            // index.
            int Last = i;
            for (int j = 1; j <= 12; j++)
            {
                foreach (KeyValuePair<string, ReportColumnTemplateView> item in TempYearColumns)
                {

                    if (!item.Value.IsOption)
                    {
                        // Each month block gets a sort range 120 wide, so a column position below
                        // 120 never runs into the next month. For example, Last = 5, month j = 2
                        // and Position = 7 give 5 + 240 + 7 = 252.
                        int index = Last + (j * 120) + item.Value.Position;
                        this.yearData[i].SortIndex = index;
                        // IsLast marks the column named in LastColumn for this view. A missing
                        // entry throws KeyNotFoundException.
                        this.yearData[i].IsLast = item.Value.Name == LastColumn[this.ViewState];
                        this.yearData[i].UpdateDateData(currentDate.Date, currentDate.Year != date.Year, date.Year == DateTime.Now.Year);
                        i++;
                    }
                }
                // The month moves forward only after all columns of the block are set, so every
                // row in a block shares one month.
                currentDate = currentDate.AddMonths(1);
            }


            foreach (YearGridData data in yearData)
            {
                foreach (int employee in employees)
                {
                    // Rows filtered as "Hide" are skipped and keep their earlier values.
                    if (data.RowFilter != "Hide")
                    {
                        // A value row reads its month from the month store when present. Otherwise
                        // it falls back to the year aggregate, whose indexer throws if it is
                        // missing.
                        data.SetEmployeeData(employee, data.IsActualValue && DayController.MonthDataStore.ContainsKey(new DateTime(data.Date.Date.Year, data.Date.Month, 1)) ? DayController.MonthDataStore[new DateTime(data.Date.Date.Year, data.Date.Month, 1)][employee] : DayController.YearDataStore[new DateTime(date.Year, 1, 1).Date][employee]);
                    }
                }
            }
            // Changes are raised only after every row and employee has its data.
            foreach (YearGridData data in yearData)
            {
                data.RaiseChange();
            }
            return true;
        }
        
        /// <summary>
        /// Formats a column key for a cell. getSum picks between the day view and the summed view;
        /// the empty default is "0.00" for sums and blank otherwise.
        /// </summary>
        public string GetValue(string key, PrimeDayDescription primeDayDescription, bool getSum)
        {
            // Formatted with the current culture, so the default sum text uses the local decimal
            // separator, for example "0,00" in some cultures.
            string retVal = getSum ? 0.ToString("#0.00") : string.Empty;

            switch (key)
            {
                // WorkTime, MustTime and the three WorkTimeDiff keys always pass true for
                // canBeZero. A day with non-zero target time therefore shows zero rather than
                // blank, whether the cell is a sum or not.
                case "WorkTime":
                    {
                        return GetDecimalString(this.GetDecimalValue(key, primeDayDescription, true));

                    }
                case "MustTime":
                    {
                        return GetDecimalString(this.GetDecimalValue(key, primeDayDescription, true));

                    }
                // These keys pass getSum as canBeZero, so a zero only shows in sums with target
                // time. Single day cells stay blank.
                case "MustTimeGross":
                    {
                        return GetDecimalString(this.GetDecimalValue(key, primeDayDescription, getSum));
                    }
                case "MustTimeNoFlex":
                    {
                        return GetDecimalString(this.GetDecimalValue(key, primeDayDescription, getSum));
                    }
                case "MustTimeNoExternal":
                    {
                        return GetDecimalString(this.GetDecimalValue(key, primeDayDescription, getSum));
                    }
                case "WorkTimeDiff":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, true));

                    }
                case "WorkTimeDiffNoFlex":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, true));

                    }
                case "WorkTimeDiffNoExternal":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, true));

                    }
                case "TimeDurationDiff":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, getSum));

                    }
                case "Day":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, getSum));

                    }
                case "Come":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, getSum));

                    }
                case "Leave":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, getSum));

                    }
                case "Break":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, getSum));

                    }
                case "WorkDuration":
                    {
                        return GetDecimalString(GetDecimalValue(key, primeDayDescription, getSum));

                    }

                // val is the absence count, used only for sums. The codes built below are used
                // only for single day cells.
                case "AbsenceDescription":
                    {
                        decimal? val = GetDecimalValue(key, primeDayDescription, getSum);

                        List<ColorDefinition> definitions = DayController.GetDefinition(primeDayDescription, primeDayDescription.EmployeeId, null, true, false, false);

                        string retStr = string.Empty;
                        bool halfDay = false;
                        // The half-day flag is set from all definitions before any code is added,
                        // so it applies to each code and not just the half absence.
                        foreach (ColorDefinition definition in definitions)
                        {
                            if (definition.Type == (int)ColorDefinitionTypes.HalfAbsence)
                                halfDay = true;
                        }

                        if (definitions != null)
                        {
                            foreach (ColorDefinition cd in definitions)
                            {
                                // Absence colour types sit above the AbsenceTypes offset, so
                                // subtracting it gives the absence type id.
                                if (DayController.AbsenceTypes.ContainsKey(cd.Type - (int)ColorDefinitionTypes.AbsenceTypes))
                                {
                                    // Codes are joined with " | ". If any definition is a half
                                    // absence, every code gets "½".
                                    retStr = retStr + (retStr != string.Empty ? " | " : string.Empty) + DayController.AbsenceTypes[cd.Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode + (halfDay ? "½" : string.Empty);
                                }
                            }
                        }
                        if (!getSum)
                        {
                            // In a single day cell the codes are shown; in a sum the count is
                            // shown, only if positive.
                            return retStr == string.Empty ? retVal : retStr;
                        }

                        // The count is formatted as a plain decimal and not through
                        // GetDecimalString, so time display options do not apply here. A count of
                        // 1.5 shows as "1.50".
                        return val.HasValue && val.Value > 0M ? val.Value.ToString("#0.00") : retVal;
                    }

                case "AbsenceDescriptionFlexTime":
                    {
                        decimal? val = GetDecimalValue(key, primeDayDescription, getSum);

                        // Only the first two definitions matter, and the DayRules indexer throws
                        // if the absence class id plus one has no rule.
                        List<ColorDefinition> definitions = DayController.GetDefinition(primeDayDescription, primeDayDescription.EmployeeId, null, false, false, false);

                        string retStr = string.Empty;
                        // Day rules are keyed by the absence class id plus one. Only the first two
                        // definitions are checked, and a match on the second replaces the first.
                        if (definitions != null && definitions.Count > 0 && DayController.AbsenceTypes.ContainsKey(definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsFlexTime)
                        {
                            retStr = DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (definitions != null && definitions.Count > 1 && DayController.AbsenceTypes.ContainsKey(definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsFlexTime)
                        {
                            retStr = DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (!getSum)
                        {
                            return retStr == string.Empty ? retVal : retStr;
                        }

                        return val.HasValue && val.Value > 0M ? val.Value.ToString("#0.00") : retVal;
                    }

                // The same two-definition check as the flex-time case, but it tests IsHoliday. The
                // sum comes from AbsencesCountHoliday.
                case "AbsenceDescriptionHoliday":
                    {
                        decimal? val = GetDecimalValue(key, primeDayDescription, getSum);

                        List<ColorDefinition> definitions = DayController.GetDefinition(primeDayDescription, primeDayDescription.EmployeeId, null, false, false, false);

                        string retStr = string.Empty;
                        if (definitions != null && definitions.Count > 0 && DayController.AbsenceTypes.ContainsKey(definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsHoliday)
                        {
                            retStr = DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (definitions != null && definitions.Count > 1 && DayController.AbsenceTypes.ContainsKey(definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsHoliday)
                        {
                            retStr = DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (!getSum)
                        {
                            return retStr == string.Empty ? retVal : retStr;
                        }

                        return val.HasValue && val.Value > 0M ? val.Value.ToString("#0.00") : retVal;
                    }
                // The same check again, with IsRestHoliday. The sum reads ActualRestHolidays and
                // not an absence count.
                case "AbsenceDescriptionRestHoliday":
                    {


                        decimal? val = GetDecimalValue(key, primeDayDescription, getSum);

                        List<ColorDefinition> definitions = DayController.GetDefinition(primeDayDescription, primeDayDescription.EmployeeId, null, false, false, false);

                        string retStr = string.Empty;
                        if (definitions != null && definitions.Count > 0 && DayController.AbsenceTypes.ContainsKey(definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsRestHoliday)
                        {
                            retStr = DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (definitions != null && definitions.Count > 1 && DayController.AbsenceTypes.ContainsKey(definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsRestHoliday)
                        {
                            retStr = DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (!getSum)
                        {
                            return retStr == string.Empty ? retVal : retStr;
                        }

                        return val.HasValue && val.Value > 0M ? val.Value.ToString("#0.00") : retVal;
                    }
                // The same check, with IsExternal. The sum reads AbsencesCountExternalTime.
                case "AbsenceDescriptionExternalTime":
                    {


                        decimal? val = GetDecimalValue(key, primeDayDescription, getSum);

                        List<ColorDefinition> definitions = DayController.GetDefinition(primeDayDescription, primeDayDescription.EmployeeId, null, false, false, false);

                        string retStr = string.Empty;
                        if (definitions != null && definitions.Count > 0 && DayController.AbsenceTypes.ContainsKey(definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsExternal)
                        {
                            retStr = DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (definitions != null && definitions.Count > 1 && DayController.AbsenceTypes.ContainsKey(definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsExternal)
                        {
                            retStr = DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (!getSum)
                        {
                            return retStr == string.Empty ? retVal : retStr;
                        }

                        return val.HasValue && val.Value > 0M ? val.Value.ToString("#0.00") : retVal;
                    }
                // The same check, with IsMissing. The sum reads AbsencesCountMissedTime.
                case "AbsenceDescriptionMissedTime":
                    {


                        decimal? val = GetDecimalValue(key, primeDayDescription, getSum);

                        List<ColorDefinition> definitions = DayController.GetDefinition(primeDayDescription, primeDayDescription.EmployeeId, null, false, false, false);

                        string retStr = string.Empty;
                        if (definitions != null && definitions.Count > 0 && DayController.AbsenceTypes.ContainsKey(definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsMissing)
                        {
                            retStr = DayController.AbsenceTypes[definitions[0].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (definitions != null && definitions.Count > 1 && DayController.AbsenceTypes.ContainsKey(definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes) && 
                            DayController.DayRules[DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].AbsenceClassId + 1].IsMissing)
                        {
                            retStr = DayController.AbsenceTypes[definitions[1].Type - (int)ColorDefinitionTypes.AbsenceTypes].ShortCode;
                        }
                        if (!getSum)
                        {
                            return retStr == string.Empty ? retVal : retStr;
                        }

                        return val.HasValue && val.Value > 0M ? val.Value.ToString("#0.00") : retVal;
                    }

                case "NotFinished":
                    // A day cell shows "!" when the day should be finished; a sum shows the count.
                    if (!getSum)
                        return primeDayDescription.ShouldBeFinished ? "!" : string.Empty;
                    // The count is written with no decimal format, so a sum of zero shows "0" and
                    // not the "0.00" default.
                    return primeDayDescription.ShouldBeFinishedCount.ToString();

                // GetDecimalValue returns early for all these keys, so the zero-to-null rule and
                // canBeZero have no effect. A value of -2.5 shows as "-2.50" and a value of 0
                // shows the default.
                case "AvailableHolidayperMonthYearFromTo":
                case "AvailableHolidayperMonthAddwedUpMonthYear":
                case "AvailableHolidayperMonthAddwedUpYearYear":
                case "AvailableHolidayperMonthYear":
                case "AvailableHolidayperMonthAddwedUpYear":
                case "AbsenceDescriptionAvailableHolidayPrevYear":
                case "AbsenceDescriptionAvailableRestHolidayPrevYear": 
                    {
                        decimal? val = GetDecimalValue(key, primeDayDescription, getSum);
                        // Unlike the absence counts, negative values are shown here too; only
                        // exact zero falls back.
                        return val.HasValue && val.Value != 0M ? val.Value.ToString("#0.00") : retVal;
                    }
            }
            // Every supported key returns above, so reaching this line means the key is unknown.
            throw new Exception("did not find " + key);
        }

        /// <summary>
        /// Walks from employee to department to branch through the caches and returns the branch
        /// name.
        /// </summary>
        public string GetBranchName(int employee)
        {
            EmployeeData empdata = Caching.CacheManager.Instance.EmployeeCache.Get(employee);
            // Each lookup uses the previous result, so an employee missing from the cache fails
            // here.
            DepartmentData depdata = Caching.CacheManager.Instance.DepartmentCache.Get(empdata.DepartmentId);
            BranchData branchdata = Caching.CacheManager.Instance.BranchCache.Get(depdata.BranchId);

            return branchdata.Name;
        }

        /// <summary>
        /// The same walk as GetBranchName, stopping at the department.
        /// </summary>
        public string GetDepartmentName(int employee)
        {
            EmployeeData empdata = Caching.CacheManager.Instance.EmployeeCache.Get(employee);
            DepartmentData depdata = Caching.CacheManager.Instance.DepartmentCache.Get(empdata.DepartmentId);

            return depdata.Name;
        }

        /// <summary>
        /// The options are checked in a fixed order and the first active one decides the format.
        /// With both EmployeeNameSurname and EmployeeShortCode active, the full name wins.
        /// </summary>
        public string GetEmployeeName(int employee)
        {
            EmployeeData empdata = Caching.CacheManager.Instance.EmployeeCache.Get(employee);

            if( this.OptionActive("EmployeeNameSurname") )
            {
                return empdata.FirstName + " " + empdata.LastName;
            }
            if (this.OptionActive("EmployeeSurnameName"))
            {
                return empdata.LastName + ", " + empdata.FirstName;
            }
            if (this.OptionActive("EmployeeShortCode"))
            {
                return empdata.ShortCode;
            }
            if (this.OptionActive("EmployeeUserName"))
            {
                return empdata.UserName;
            }
            if (this.OptionActive("EmployeeNameSurnameShort"))
            {
                // First initial plus last name, for example "A. Smith". The initial is dropped
                // when the first name is empty.
                return (!string.IsNullOrEmpty(empdata.FirstName) && (empdata.FirstName.Length > 0) ? empdata.FirstName.Substring(0, 1) + ". " : string.Empty) + empdata.LastName;
            }
            if (this.OptionActive("EmployeeSurnameNameShort"))
            {
                // First name plus last initial, for example "Anna S.".
                return empdata.FirstName + (!string.IsNullOrEmpty(empdata.LastName) && (empdata.LastName.Length > 0) ? " " + empdata.LastName.Substring(0, 1) + "." : string.Empty);
            }
            // The employee number is returned as the stored text.
            if (this.OptionActive("EmployeeNumber"))
            {
                return empdata.Number;
            }
            // With no name option active the name is blank.
            return string.Empty;
        }
        
        /// <summary>
        /// Returns the raw value of a column key for one day description. It returns null when the
        /// description is null, and throws for an unknown key.
        /// </summary>
        public decimal? GetDecimalValue(string key, PrimeDayDescription primeDayDescription, bool canBeZero)
        {
            // Stays null when the description is null, so the zero rule below is skipped and
            // callers get null.
            decimal? val = null;
            if (primeDayDescription != null)
            {

                switch (key)
                {
                    case "MustTimeGross":
                        {
                            val = primeDayDescription.MustTimeGross;
                            break;

                        }
                    case "MustTime":
                        {
                            val = primeDayDescription.MustTime;
                            break;

                        }
                    case "MustTimeNoFlex":
                        {
                            val = primeDayDescription.MustTimeNoFlex;
                            break;
                        }
                    case "MustTimeNoExternal":
                        {
                            val = primeDayDescription.MustTimeNoExternal;
                            break;
                        }

                    case "WorkTime":
                        {
                            // ShowTemp chooses the temporary values, and TempOverride picks the
                            // override variant among them. Without ShowTemp, TempOverride is
                            // ignored. The three diff keys and TimeDurationDiff follow the same
                            // pattern.
                            val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.WorkTimeTempOverride : primeDayDescription.WorkTimeTemp) : primeDayDescription.WorkTime;

                            break;

                        }
                    case "WorkTimeDiff":
                        {
                            val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.WorkTimeDiffTempOverride : primeDayDescription.WorkTimeDiffTemp) : primeDayDescription.WorkTimeDiff;
                            break;

                        }
                    case "WorkTimeDiffNoFlex":
                        {
                            val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.WorkTimeDiffNoFlexTempOverride : primeDayDescription.WorkTimeDiffNoFlexTemp) : primeDayDescription.WorkTimeDiffNoFlex;


                            break;

                        }
                    case "WorkTimeDiffNoExternal":
                        {

                            val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.WorkTimeDiffNoExternalTempOverride : primeDayDescription.WorkTimeDiffNoExternalTemp) : primeDayDescription.WorkTimeDiffNoExternal;


                            break;

                        }
                    case "TimeDurationDiff":
                        {
                            val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.TimeDurationDiffTempOverride : primeDayDescription.TimeDurationDiffTemp) : primeDayDescription.TimeDurationDiff;

                            break;

                        }
                    case "Come":
                        {
                            // Come, Leave, Break and WorkDuration are read straight from the
                            // description and then pass through the zero rule at the end.
                            val = primeDayDescription.Come;
                            break;

                        }
                    case "Leave":
                        {
                            val = primeDayDescription.Leave;
                            break;

                        }
                    case "Break":
                        {
                            val = primeDayDescription.Break;
                            break;

                        }
                    case "WorkDuration":
                        {
                            val = primeDayDescription.WorkDuration;
                            break;

                        }
                    case "AbsenceDescription":
                        {
                            // The absence cases return counts, or for rest holidays the actual
                            // rest holidays. These feed the sum text in GetValue.
                            val = primeDayDescription.AbsencesCount;
                            break;

                        }
                    case "AbsenceDescriptionFlexTime":
                        {
                            val = primeDayDescription.AbsencesCountFlexTime;
                            break;

                        }
                    case "AbsenceDescriptionExternalTime":
                        {
                            val = primeDayDescription.AbsencesCountExternalTime;
                            break;

                        }
                    case "AbsenceDescriptionHoliday":
                        {
                            val = primeDayDescription.AbsencesCountHoliday;
                            break;

                        }
                    case "AbsenceDescriptionMissedTime":
                        {
                            val = primeDayDescription.AbsencesCountMissedTime;
                            break;

                        }
                    case "AbsenceDescriptionRestHoliday":
                        {
                            val = primeDayDescription.ActualRestHolidays;
                            break;

                        }

                    case "AvailableHolidayperMonthYearFromTo":

                        int valueYear = primeDayDescription.Date.Year;

                        // A year of 1 or less means Date was never set, so the year of the month
                        // view is used. The year view always uses CurrentYear.
                        if ((valueYear <= 1) && CurrentMonthYear > 0)
                            valueYear = CurrentMonthYear;

                        if (ViewState == "year")
                            valueYear = CurrentYear;

                        // A null entitlement counts as 0 below, so the per-day value and the
                        // result are 0.
                        val = DayController.GetAvailableHoliday(primeDayDescription.EmployeeId, valueYear);

                        decimal holidaythisyear = val.GetValueOrDefault();
                        // The divisor runs from the first to the last day of the year, so it is
                        // 364 (365 in a leap year), not the day count. For example, an entitlement
                        // of 36.4 gives 0.1 per day, and 30 elapsed days give 3.0. The elapsed
                        // span stops at today.
                        decimal dayvalue = holidaythisyear / (decimal)(new DateTime(valueYear, 1, 1).AddYears(1).AddDays(-1) - new DateTime(valueYear, 1, 1)).TotalDays;
                        // Elapsed days run from Date to the earlier of DateTo and today. With Date
                        // on the 1st, DateTo on the 31st and today the 10th, that gives 9 days,
                        // and the result is negative if Date lies after that end.
                        return dayvalue * (decimal)((primeDayDescription.DateTo >= DateTime.Now.Date ? DateTime.Now.Date : primeDayDescription.DateTo) - primeDayDescription.Date).TotalDays;

                    case "AvailableHolidayperMonthAddwedUpMonthYear":
                        int valueMonthYear = primeDayDescription.Date.Year;

                        if ((valueMonthYear <= 1) && CurrentMonthYear > 0)
                            valueMonthYear = CurrentMonthYear;

                        if (ViewState == "year")
                            valueMonthYear = CurrentYear;

                        val = DayController.GetAvailableHoliday(primeDayDescription.EmployeeId, valueMonthYear);

                        // This spreads the yearly entitlement evenly over 12 months and adds it up
                        // to the month of DateTo. For example, 24 days with DateTo in month 5
                        // gives 2 × 5 = 10.
                        decimal monthholiday = val.GetValueOrDefault() / new decimal(12);

                        return monthholiday * primeDayDescription.DateTo.Month;

                    // Returns the whole yearly entitlement for the resolved year without spreading
                    // it over months.
                    case "AvailableHolidayperMonthAddwedUpYearYear":
                        int valueAddUpYear = primeDayDescription.Date.Year;

                        if ((valueAddUpYear <= 1) && CurrentMonthYear > 0)
                            valueAddUpYear = CurrentMonthYear;

                        if (ViewState == "year")
                            valueAddUpYear = CurrentYear;

                        return DayController.GetAvailableHoliday(primeDayDescription.EmployeeId, valueAddUpYear);

                    case "AvailableHolidayperMonthYear":
                        int valueMonthYear2 = primeDayDescription.Date.Year;

                        if ((valueMonthYear2 <= 1) && CurrentMonthYear > 0)
                            valueMonthYear2 = CurrentMonthYear;

                        if (ViewState == "year")
                            valueMonthYear2 = CurrentYear;

                        val = DayController.GetAvailableHoliday(primeDayDescription.EmployeeId, valueMonthYear2);

                        // One twelfth of the yearly entitlement. For example, 24 gives 2.
                        return val.GetValueOrDefault() / new decimal(12);

                    // Same one-twelfth spread as AvailableHolidayperMonthYear, multiplied by the
                    // month number.
                    case "AvailableHolidayperMonthAddwedUpYear":
                        int valueAddUpYear3 = primeDayDescription.Date.Year;
                        
                        if ((valueAddUpYear3 <= 1) && CurrentMonthYear > 0)
                            valueAddUpYear3 = CurrentMonthYear;

                        if (ViewState == "year")
                            valueAddUpYear3 = CurrentYear;

                        val = DayController.GetAvailableHoliday(primeDayDescription.EmployeeId, valueAddUpYear3);

                        decimal monthaddup = val.GetValueOrDefault() / new decimal(12);

                        // Unlike the case above, this adds up to the month of Date, not DateTo.
                        return monthaddup * primeDayDescription.Date.Month;

                    // Returns the same lookup as AvailableHolidayperMonthAddwedUpYearYear for the
                    // resolved year.
                    case "AbsenceDescriptionAvailableHolidayPrevYear":
                        int valueDayYear = primeDayDescription.Date.Year;

                        if ((valueDayYear <= 1) && CurrentMonthYear > 0)
                            valueDayYear = CurrentMonthYear;

                        if (ViewState == "year")
                            valueDayYear = CurrentYear;

                        return DayController.GetAvailableHoliday(primeDayDescription.EmployeeId, valueDayYear);

                    // Same year resolution as the other holiday keys, but it asks for the
                    // available rest holidays.
                    case "AbsenceDescriptionAvailableRestHolidayPrevYear":
                        int valueRestDayYear = primeDayDescription.Date.Year;

                        if ((valueRestDayYear <= 1) && CurrentMonthYear > 0)
                            valueRestDayYear = CurrentMonthYear;

                        if (ViewState == "year")
                            valueRestDayYear = CurrentYear;

                        return DayController.GetAvailableRestHoliday(primeDayDescription.EmployeeId, valueRestDayYear);
                        

                    // An unknown key throws even when the value would be unused. A null
                    // description never reaches this point.
                    default:
                        throw new Exception("did not find " + key);
                }

                // Null and zero become 0 only when the caller allows zero and the day has non-zero
                // target time; otherwise they become null and the cell shows blank. The holiday
                // cases return early and skip this rule.
                if (!val.HasValue || val.Value == 0.0M)
                    val = (canBeZero && primeDayDescription.MustTime.HasValue && primeDayDescription.MustTime.Value != 0.0M) ? 0.0M : new decimal?();
            }

            // Holiday keys never reach this line because they return inside the switch.
            return val;
        }

        public string GetDecimalString(decimal? val)
        {
            // The output format depends on the active time display options.
            return DayController.GetDecimalString(val, this.OptionActive("TimeDecimal"), this.OptionActive("TimeDecimalIndustial"), this.OptionActive("ShowDays"), this.OptionActive("TimeTime"));
        }

        /// <summary>
        /// Handles any property change on a ColorDefinition: it refreshes the brushes, copies every
        /// colour field into the matching cached data, runs a batch update and rebuilds
        /// DayController's lookups. It runs in full for each single property change.
        /// </summary>
        private void OnEntityPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Marks unsaved colour edits and refreshes the brush for this Type.
            this.ColorsChanged = true;

            // The indexer set adds the Type if it is missing and replaces it otherwise, so unlike
            // Colors.Add it never throws.
            Colors[((ColorDefinition)sender).Type] = new Tuple<Brush, Brush, Brush, bool>((Brush)this.FromRgb(((ColorDefinition)sender).InternalData.AdminBookingBackColor), (Brush)this.FromRgb(((ColorDefinition)sender).InternalData.AdminBookingForeColor), (Brush)this.FromRgb(((ColorDefinition)sender).InternalData.AdminBookingBorderColor), ((ColorDefinition)sender).InternalData.AdminBookingBold);

            // Types at or above the AbsenceTypes offset belong to absence types, and the rest to
            // plain colour definitions.
            if (((ColorDefinition)sender).Type >= (int)ColorDefinitionTypes.AbsenceTypes)
            {
                // Only the first absence type with the matching Id is updated and saved, then the
                // loop breaks. Without a match, nothing is written back but the lookups are still
                // rebuilt.
                foreach (AbsenceTypeData data in AbsenceTypeData)
                {
                    if (data.Id == ((ColorDefinition)sender).Type - (int)ColorDefinitionTypes.AbsenceTypes)
                    {
                        data.AdminBookingBackColor = ((ColorDefinition)sender).InternalData.AdminBookingBackColor;
                        data.AdminBookingForeColor = ((ColorDefinition)sender).InternalData.AdminBookingForeColor;
                        data.AdminBookingBorderColor = ((ColorDefinition)sender).InternalData.AdminBookingBorderColor;
                        data.AdminBookingBold = ((ColorDefinition)sender).InternalData.AdminBookingBold;

                        data.AdminReportBackColor = ((ColorDefinition)sender).InternalData.AdminReportBackColor;
                        data.AdminReportForeColor = ((ColorDefinition)sender).InternalData.AdminReportForeColor;
                        data.AdminReportBorderColor = ((ColorDefinition)sender).InternalData.AdminReportBorderColor;
                        data.ReportBold = ((ColorDefinition)sender).InternalData.ReportBold;

                        data.WebBackColor = ((ColorDefinition)sender).InternalData.WebBackColor;
                        data.WebForeColor = ((ColorDefinition)sender).InternalData.WebForeColor;
                        data.WebBorderColor = ((ColorDefinition)sender).InternalData.WebBorderColor;
                        data.WebBold = ((ColorDefinition)sender).InternalData.WebBold;


                        // Field names differ here: the absence type's BackColor gets the
                        // definition's AdminBackColor, and Description gets TypeDescription.
                        data.BackColor = ((ColorDefinition)sender).InternalData.AdminBackColor;
                        data.AdminForeColor = ((ColorDefinition)sender).InternalData.AdminForeColor;
                        data.AdminBorderColor = ((ColorDefinition)sender).InternalData.AdminBorderColor;
                        data.AdminSetBold = ((ColorDefinition)sender).InternalData.AdminSetBold;
                        data.ShortCode = ((ColorDefinition)sender).InternalData.ShortCode;
                        data.Description = ((ColorDefinition)sender).InternalData.TypeDescription;
                        // Only the absence type lists are passed; the colour definition lists are
                        // empty, so only absence types are updated.
                        CacheManager.Instance.BatchUpdateAbsenceTypes(
                             this.AbsenceTypeData,
                            CacheManager.Instance.AbsenceTypeCache.GetAll(),
                            new List<ColorDefinitionData>(),
                            new List<ColorDefinitionData>(),
                            new List<ColorDefinitionDefaultData>(),
                            new List<ColorDefinitionDefaultData>());
                        break;
                    }
                }
                
            }
            else
            {
                // Plain colour definitions are matched by Type and not by Id. Only the first match
                // is written back.
                foreach (ColorDefinitionData data in ColorDefinitionData)
                {
                    if (data.Type == ((ColorDefinition)sender).Type)
                    {
                        data.AdminBookingBackColor = ((ColorDefinition)sender).InternalData.AdminBookingBackColor;
                        data.AdminBookingForeColor = ((ColorDefinition)sender).InternalData.AdminBookingForeColor;
                        data.AdminBookingBorderColor = ((ColorDefinition)sender).InternalData.AdminBookingBorderColor;
                        data.AdminBookingBold = ((ColorDefinition)sender).InternalData.AdminBookingBold;

                        data.AdminReportBackColor = ((ColorDefinition)sender).InternalData.AdminReportBackColor;
                        data.AdminReportForeColor = ((ColorDefinition)sender).InternalData.AdminReportForeColor;
                        data.AdminReportBorderColor = ((ColorDefinition)sender).InternalData.AdminReportBorderColor;
                        data.ReportBold = ((ColorDefinition)sender).InternalData.ReportBold;

                        data.WebBackColor = ((ColorDefinition)sender).InternalData.WebBackColor;
                        data.WebForeColor = ((ColorDefinition)sender).InternalData.WebForeColor;
                        data.WebBorderColor = ((ColorDefinition)sender).InternalData.WebBorderColor;
                        data.WebBold = ((ColorDefinition)sender).InternalData.WebBold;


                        data.AdminBackColor = ((ColorDefinition)sender).InternalData.AdminBackColor;
                        data.AdminForeColor = ((ColorDefinition)sender).InternalData.AdminForeColor;
                        data.AdminBorderColor = ((ColorDefinition)sender).InternalData.AdminBorderColor;
                        data.AdminSetBold = ((ColorDefinition)sender).InternalData.AdminSetBold;

                        data.ShortCode = ((ColorDefinition)sender).InternalData.ShortCode;
                        data.TypeDescription = ((ColorDefinition)sender).InternalData.TypeDescription;

                        // Only the colour definition lists are passed here.
                        CacheManager.Instance.BatchUpdateAbsenceTypes(
                            new List<AbsenceTypeData>(),
                            new List<AbsenceTypeData>(),
                             this.ColorDefinitionData,
                            CacheManager.Instance.ColorDefinitionCache.GetAll(),
                            new List<ColorDefinitionDefaultData>(),
                            new List<ColorDefinitionDefaultData>());
                        break;
                    }
                }
            }

            // DayController's lookups are rebuilt from the cache after the batch update, so later
            // cells use the new colours and codes.
            DayController.AbsenceTypes = new Dictionary<int, AbsenceTypeData>();
            // Add throws ArgumentException if the cache returns two absence types with the same
            // Id, and in that case DetailsChanged is not raised.
            List<AbsenceTypeData> TempAbsenceTypeData = CacheManager.Instance.AbsenceTypeCache.GetAll();

            foreach (AbsenceTypeData absenceTypeData in TempAbsenceTypeData)
            {
                DayController.AbsenceTypes.Add(absenceTypeData.Id, absenceTypeData);
            }
            // Colours are refreshed from the cache as well, so DayController.GetDefinition sees
            // the edited definitions.
            DayController.Colors = CacheManager.Instance.GetColorDefinitionDictionary();
            // Listeners may redraw once the lookups are rebuilt.
            if (this.DetailsChanged != null)
                this.DetailsChanged();
        }

        /// <summary>
        /// Converts a packed ARGB int to a WPF brush. Transparent maps to the shared
        /// TransparentBrush once it exists.
        /// </summary>
        private SolidColorBrush FromRgb(int rgbColor)
        {
            // Packed as 0xAARRGGBB. The channels are split out here and carried unchanged into the
            // WPF colour.
            System.Drawing.Color color = System.Drawing.Color.FromArgb(rgbColor);

            // Only the exact packed value of Transparent matches. Other zero-alpha values, such as
            // transparent black, get a new brush.
            if (rgbColor == System.Drawing.Color.Transparent.ToArgb() && this.TransparentBrush != null)
                return this.TransparentBrush;

            return new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
        }

        /// <summary>
        /// Builds the report columns from the template through the base class, passing
        /// reapplyTemplate on.
        /// </summary>
        public void CreateExcelTimeRecordSummaryMonthReportColumnsByTemplate(bool reapplyTemplate)
        {
            base.CreateColumnsFromTemplate(reapplyTemplate);
        }

        #region Grid Data

        /// <summary>
        /// The references never change after construction. The Update methods refill and reuse
        /// these same lists, so CurrentData always returns one of these three instances.
        /// </summary>
        private readonly BindingList<EmployeeGridData> employeeData;
        private readonly BindingList<MonthGridData> monthData;
        private readonly BindingList<YearGridData> yearData;

        #endregion
    }
}
