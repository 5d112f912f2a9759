/*
 * Builds a per-employee, per-day Excel export on top of BaseReportController. Initialize must run
 * first, because it stores the cache manager and user and creates the DayController that every
 * other member reads. LoadCommonData comes next and loads settings, privileges and day rules.
 * CreateReport refreshes the day cache for the chosen employees and date range, filters the days
 * into the "Details" sheet and picks the sheet to activate. It then builds the workbook,
 * optionally appends time-record sheets and shows the result. GetExcelRowValue turns each row
 * object into a cell value by column name, through GetHeader, GetValue and GetDecimalValue.
 */
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ServiceContracts;
using System;
using System.Collections;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.Controller
{
    public class EmployeeReportController : BaseReportController
    {
        /// <summary>
        /// Raised with no arguments at the start of CreateExcelEmployeeReportColumnsByTemplate,
        /// before the template columns are built; when nothing is subscribed the call is skipped.
        /// </summary>
        public delegate void VoidDelegate();
        public event VoidDelegate CreateTimeController;

        /// <summary>
        /// Created in Initialize and null before it, so every member that reads it needs Initialize
        /// to have run.
        /// </summary>
        private DayController dayController;
        private ICacheManager cacheManager;
        /// <summary>
        /// GetAllSheetTitles checks this for null, but CreateReport calls it whenever
        /// DetailsTimeRecord is active and canSeeTimeRecord is true, so it must be set by then.
        /// </summary>
        public TimeRecordReportController TimeRecordReportController { get; set; }

        /// <summary>
        /// The Employee passed to Initialize as userInfo; LoadCommonData copies its Privileges into
        /// EmployeePrivileges.
        /// </summary>
        private Employee userService;
        private List<int> employees;
        private string addedHeader;
        /// <summary>
        /// Set by CreateReport from the two tuple parts joined by a space; read only for the
        /// DetailReportTitle column.
        /// </summary>
        private string timeDescription;
        /// <summary>
        /// Built from the constructor's quarterStart so that DetailsDateQuarter is computed
        /// relative to that date.
        /// </summary>
        private QuarterDay quarterDay;

        public EmployeeReportController(DateTime quarterStart)
        {
            quarterDay = new QuarterDay(quarterStart);
        }

        /// <summary>
        /// Calling this again replaces the DayController, so any day data cached by the previous
        /// one is dropped.
        /// </summary>
        public void Initialize(Employee userInfo, ICacheManager cacheManager, IArchiveSettingsService initializedArchiveSettingsService, IAbsenceService initializedVacationService, IFinishedDayService initializedFinishedDayService, IEmployeeService initializedEmployeeService, ITimeRecordListService initializedTimeRecordListService, IEmployeeRestHolidaysService initializedEmployeeRestHolidaysService)
        {
            this.cacheManager = cacheManager;
            userService = userInfo;

            dayController = new DayController();
            dayController.Initialize(userInfo, cacheManager, initializedArchiveSettingsService, initializedVacationService, initializedFinishedDayService, initializedEmployeeService, initializedTimeRecordListService, initializedEmployeeRestHolidaysService);
        }

        /// <summary>
        /// Reads straight through to the DayController, so it is only usable after Initialize.
        /// </summary>
        public System.Collections.Generic.IDictionary<int, AbsenceTypeData> AbsecenTypes { get { return dayController.AbsenceTypes; } }

        /// <summary>
        /// Needs Initialize first, because it reads cacheManager.PrimeSettings and
        /// userService.Privileges.
        /// </summary>
        public void LoadCommonData(Employee employee, SortedDictionary<int, ColorDefinition> colorDefinitions, Dictionary<int, AbsenceTypeData> absenceTypes, Dictionary<int, DayRuleData> dayRules)
        {
            Employee = employee;
            PrimeSettings = cacheManager.PrimeSettings;

            EmployeePrivileges = userService.Privileges;
            this.DeterminePrivileges();
            dayController.BaseLoad(PrimeSettings, absenceTypes, dayRules, true, true, true, true, true, true, true, true, true, true, true, false, true, true, colorDefinitions);
        }

        /// <summary>
        /// The date range is half-open: reportDateTo itself is excluded by the loop test, so 1st to
        /// 8th yields seven days per employee.
        /// </summary>
        public void CreateReport(List<int> employees, DateTime reportDateFrom, DateTime reportDateTo, Tuple<string, string> timeDescription, bool canSeeTimeRecord)
        {
            this.timeDescription = timeDescription.Item1 + " " + timeDescription.Item2;
            // Reset, then LegacyMode, then UpdateCache: the mode is set before the cache for these
            // employees and dates is rebuilt.
            dayController.Reset();
            dayController.LegacyMode = OptionActive("LegacySelection");
            dayController.UpdateCache(employees, reportDateFrom, reportDateTo, true, DateTime.Now.Date.AddDays(-1));
            // Rebuilds the columns and replaces Sheets with a fresh dictionary, so
            // Sheets["Details"] exists before its Entities are assigned below.
            CreateExcelEmployeeReportColumnsByTemplate(false);

            {
                List<PrimeDayDescription> days = new List<PrimeDayDescription>();
                foreach (var employee in employees)
                {
                    for (var date = reportDateFrom; date < reportDateTo; date = date.AddDays(1))
                    {
                        // Null means the cache holds no day for this employee and date, and the
                        // date is skipped.
                        PrimeDayDescription day = dayController.TryGetDay(employee, date);
                        if (day != null)
                        {
                            bool add = true;
                            // Legacy selection drops days before ContractFrom or after ContractTo,
                            // but any day with a WorkTime value is kept anyway. Example: with a
                            // contract from the 10th, the 5th is still kept when it has WorkTime.
                            if (OptionActive("LegacySelection"))
                            {
                                var employeeSetting = dayController.GetEmployeeContractSettings(day.EmployeeId, day.Date);
                                if (employeeSetting != null)
                                {
                                    if (employeeSetting.ContractFrom != null)
                                    {
                                        if ((DateTime)employeeSetting.ContractFrom > day.Date)
                                        {
                                            add = false;
                                        }
                                    }
                                }

                                if (employeeSetting != null)
                                {
                                    if (employeeSetting.ContractTo != null)
                                    {
                                        if ((DateTime)employeeSetting.ContractTo < day.Date)
                                        {
                                            add = false;
                                        }
                                    }
                                }

                                if (day.WorkTime != null)
                                {
                                    add = true;
                                }
                            }
                            else
                            {
                                // The start is TimeRecordsStart when it is set and VacationStart
                                // is null or not earlier; otherwise it is VacationStart. Example:
                                // TimeRecordsStart 1 March and VacationStart 15 February give 15
                                // February. If both are null, no day of that employee is kept.
                                var recordsStart = dayController.Employees[day.EmployeeId].TimeRecordsStart != null
                                && (dayController.Employees[day.EmployeeId].VacationStart == null
                                || dayController.Employees[day.EmployeeId].VacationStart >= dayController.Employees[day.EmployeeId].TimeRecordsStart) ? dayController.Employees[day.EmployeeId].TimeRecordsStart : dayController.Employees[day.EmployeeId].VacationStart;
                                add = recordsStart != null && date >= recordsStart;
                            }

                            if (add)
                            {
                                days.Add(day);
                            }
                        }
                    }
                }
                // Replaces the Details rows with the filtered days of all employees, grouped by
                // employee in list order.
                Sheets["Details"].Entities = days;
            }

            // The default pivot name is "<Details title> - Pivot". The last PivotTableSettings
            // entry whose BaseSheetKey is "Details" overrides it.
            string pivotSheet = Sheets.ContainsKey("Details") ? Sheets["Details"].Title + " - Pivot" : string.Empty;
            var pivaotSettings = Template.PivotTableSettings;
            foreach (var item in pivaotSettings)
            {
                if (item.BaseSheetKey == "Details")
                {
                    pivotSheet = item.SheetName;
                }
            }
            // Activates the pivot sheet when InitialSheetDetailsPivot is on, and the "<title> -
            // Diagramm" sheet when InitialSheetDetailsDiagramm is on. Both also require
            // DetailsPivot, which is what enables CreatePivot and AddChart on the Details sheet.
            // Otherwise the Details sheet itself is activated.
            ToBeActivatedSheet = OptionActive("InitialSheetDetailsPivot") && OptionActive("DetailsPivot") ? pivotSheet : OptionActive("InitialSheetDetailsDiagramm") && OptionActive("DetailsPivot") ? Sheets["Details"].Title + " - Diagramm" : Sheets["Details"].Title;

            CreateReport(true);

            // Time-record sheets go into the same SpreadsheetWriter and CurrentSheet, after the
            // main report and before FinalizeAndShow.
            if (OptionActive("DetailsTimeRecord") & canSeeTimeRecord)
            {
                    TimeRecordReportController.CreateReport(new List<int>(), reportDateFrom, reportDateTo, false, true, false, SpreadsheetWriter, CurrentSheet);
            }

            FinalizeAndShow();
        }

        /// <summary>
        /// Leaves Sheets holding only the Details sheet; its pivot and its clustered-column chart
        /// are both switched by the DetailsPivot option.
        /// </summary>
        public void CreateExcelEmployeeReportColumnsByTemplate(bool reapplyTemplate)
        {
            CreateTimeController?.Invoke();

            CreateColumnsFromTemplate(reapplyTemplate);

            Sheets = new Dictionary<string, BaseReportSheet>();
            Sheets.Add("Details", new BaseReportSheet()
            {
                Name = "Details",
                Title = "Mitarbeiter Export",
                Description = "Mitarbeiter Export",
                FirstActiveSheet = OptionActive("InitialSheetDetails"),
                IsVisible = true,
                CreatePivot = OptionActive("DetailsPivot"),
                AddChart = OptionActive("DetailsPivot"),
                ChartType = (int)Excel.XlChartType.xlColumnClustered,
                ChartFontSize = 8
            });
        }

        /// <summary>
        /// Null rows give an empty string. DetailReportTitle is answered before the type test, so
        /// it works for any non-null row. PrimeDayDescription rows go to the typed overload, and
        /// any other row type gives null.
        /// </summary>
        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            if (data == null)
            {
                return string.Empty;
            }
            switch (column.Name)
            {
                case "DetailReportTitle":
                    return "Zeiten für " + timeDescription;
            }
            var day = data as PrimeDayDescription;
            if (day != null)
            {
                return GetExcelRowValue(column, day);
            }

            return null;
        }

        /// <summary>
        /// Resolves one cell of a day row. Results that are bool are rendered as "Ja" or "Nein",
        /// except for the weekday case, which returns directly.
        /// </summary>
        public object GetExcelRowValue(ReportColumnTemplateView column, PrimeDayDescription data)
        {
            var id = data.EmployeeId;

            object value = null;
            switch (column.Name)
            {
                case "DetailsBranch":
                case "DetailsBranchIsActive":
                case "DetailsDepartment":
                case "DetailsDepartmentIsActive":
                case "DetailsEmployee":
                case "DetailsEmployeeIsActive":
                    // Strips the "Details" prefix for GetHeader, for example
                    // "DetailsBranchIsActive" becomes "BranchIsActive".
                    value = GetHeader(column.Name.Replace("Details", string.Empty), id);
                    break;
                case "DetailsDate":
                    value = data.Date;
                    break;
                case "DetailsDateYear":
                    value = data.Date.Year;
                    break;
                case "DetailsDateQuarter":
                    value = quarterDay.GetQuarter(data.Date);
                    break;
                case "DetailsDateMonth":
                    value = data.Date.Month;
                    break;
                case "DetailsDateWeek":
                    value = new WeekDay().GetWeek(data.Date);
                    break;
                case "DetailsDateWeekDay":
                    // Two-letter German weekday abbreviations are returned directly. The default
                    // branch is not reached for any defined DayOfWeek value.
                    switch (data.Date.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            return "Mo";
                        case DayOfWeek.Tuesday:
                            return "Di";
                        case DayOfWeek.Wednesday:
                            return "Mi";
                        case DayOfWeek.Thursday:
                            return "Do";
                        case DayOfWeek.Friday:
                            return "Fr";
                        case DayOfWeek.Saturday:
                            return "Sa";
                        case DayOfWeek.Sunday:
                            return "So";
                        default:
                            value = string.Empty;
                            break;
                    }
                    break;
                case "DetailsDateDay":
                    value = data.Date.Day;
                    break;
                default:
                    // Any other column name is used unchanged as the GetValue key, so it must be
                    // one of the keys GetValue or GetDecimalValue knows, or GetDecimalValue
                    // throws.
                    value = GetValue(column.Name, data);
                    break;
            }

            // This conversion mainly affects the IsActive header columns, which yield bool values.
            if (value is bool)
            {
                if (!((bool)value))
                {
                    return "Nein";
                }
                else
                {
                    return "Ja";
                }
            }
            return value;
        }

        /// <summary>
        /// Text and count columns are handled here. Come, Leave and Break are formatted by the
        /// DayController, and every other key is treated as a minutes value and formatted by the
        /// local GetDecimalString.
        /// </summary>
        public object GetValue(string key, PrimeDayDescription primeDayDescription)
        {
            switch (key)
            {
                case "AbsenceDescription":
                    var definitions = dayController.GetDefinition(primeDayDescription, primeDayDescription.EmployeeId, null, true, false, false);
                    var absencesPerDay = string.Empty;
                    var padAbsencesPerDay = false;
                    // If any definition of the day is a half absence, every short code in the
                    // result gets a "½" suffix.
                    foreach (var definition in definitions)
                    {
                        if (definition.Type == DayController.HalfAbsenceColorType)
                        {
                            padAbsencesPerDay = true;
                            break;
                        }
                    }
                    if (definitions != null)
                    {
                        foreach (var definition in definitions)
                        {
                            // A definition's Type minus AbsenceColorTypeOffset is the absence-type
                            // key; types missing from the map are skipped. Example: two matching
                            // types with codes "U" and "K" on a half day give "U½ | K½".
                            if (dayController.AbsenceTypes.ContainsKey(definition.Type - DayController.AbsenceColorTypeOffset))
                            {
                                absencesPerDay = absencesPerDay + ((absencesPerDay != string.Empty) ? " | " : string.Empty) + dayController.AbsenceTypes[definition.Type - DayController.AbsenceColorTypeOffset].ShortCode + (padAbsencesPerDay ? "½" : string.Empty);
                            }
                        }
                    }
                    return absencesPerDay != string.Empty ? absencesPerDay : string.Empty;
                case "IsZeroWorkDayReasonLegacy":
                    // Yields 1 only on a weekday with no time records, no holiday name or flag,
                    // not work-free and no vacations; such days read "Ohne Buchung", and all
                    // others fall back to the absence description.
                    var workTime = primeDayDescription.TimeRecordCount == 0 && string.IsNullOrEmpty(primeDayDescription.Holiday) && !primeDayDescription.IsHoliday && !primeDayDescription.IsWorkFree && primeDayDescription.Date.DayOfWeek != DayOfWeek.Saturday && primeDayDescription.Date.DayOfWeek != DayOfWeek.Sunday && primeDayDescription.Vacations.Count == 0 ? 1 : 0;
                    if (workTime == 1)
                    {
                        return "Ohne Buchung";
                    }
                    else
                    {
                        return GetValue("AbsenceDescription", primeDayDescription);
                    }
                case "IsZeroWorkDayLegacy":
                    return primeDayDescription.TimeRecordCount == 0 && string.IsNullOrEmpty(primeDayDescription.Holiday) && !primeDayDescription.IsHoliday && !primeDayDescription.IsWorkFree && primeDayDescription.Date.DayOfWeek != DayOfWeek.Saturday && primeDayDescription.Date.DayOfWeek != DayOfWeek.Sunday && primeDayDescription.Vacations.Count == 0 ? 1 : 0;
                case "IsWorkDayLegacy":
                    // Weekends, work-free days and days with a holiday name count 0. Other days
                    // count their number of vacations, or 1 when there are none.
                    return primeDayDescription.IsWorkFree || !string.IsNullOrEmpty(primeDayDescription.Holiday) || primeDayDescription.Date.DayOfWeek == DayOfWeek.Saturday || primeDayDescription.Date.DayOfWeek == DayOfWeek.Sunday ? 0 : primeDayDescription.Vacations.Count > 0 ? primeDayDescription.Vacations.Count : 1;
                case "NotFinished":
                    // Null instead of 0 keeps the cell empty for days with nothing unfinished.
                    return primeDayDescription.ShouldBeFinishedCount > 0 ? (object)primeDayDescription.ShouldBeFinishedCount : null;
                case "Come":
                case "Leave":
                case "Break":
                    return dayController.GetDecimalString(GetDecimalValue(key, primeDayDescription), false, false, false, true);
                default:
                    return GetDecimalString(GetDecimalValue(key, primeDayDescription));
            }
        }

        /// <summary>
        /// Employee id -1 gives an empty cell. A missing department or branch in the caches gives
        /// "K.A." for names and false for the IsActive columns, and an unknown column gives null.
        /// </summary>
        public object GetHeader(string col, int employeeId)
        {
            if (employeeId == -1)
            {
                return string.Empty;
            }

            switch (col)
            {
                case "Branch":
                    if (cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId) != null && cacheManager.BranchCache.Get(cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId).BranchId) != null)
                        return cacheManager.BranchCache.Get(cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId).BranchId).Name;
                    else
                        return "K.A.";
                case "BranchIsActive":
                    return cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId) != null && cacheManager.BranchCache.Get(cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId).BranchId) != null ? cacheManager.BranchCache.Get(cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId).BranchId).ItemActive : (object)false;
                case "Department":
                    return cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId) != null ? cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId).Name : "K.A.";
                case "DepartmentIsActive":
                    return cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId) != null ? cacheManager.DepartmentCache.Get(dayController.Employees[employeeId].DepartmentId).ItemActive : (object)false;
                case "EmployeeIsActive":
                    return dayController.Employees[employeeId].IsActive;
                case "Employee":
                    return GetEmployeeName(employeeId);
            }
            return null;
        }

        /// <summary>
        /// The first active name option, in the order below, wins; with none active the name is
        /// empty. Example: first name "Ab" and last name "Cd" give "A. Cd" for
        /// EmployeeNameSurnameShort and "Ab C." for EmployeeSurnameNameShort.
        /// </summary>
        public string GetEmployeeName(int employee)
        {
            var employeeData = dayController.Employees[employee];

            if (OptionActive("EmployeeNameSurname"))
            {
                return employeeData.FirstName + " " + employeeData.LastName;
            }
            else if (OptionActive("EmployeeSurnameName"))
            {
                return employeeData.LastName + ", " + employeeData.FirstName;
            }
            else if (OptionActive("EmployeeShortCode"))
            {
                return employeeData.UserToken;
            }
            else if (OptionActive("EmployeeUserName"))
            {
                return employeeData.UserName;
            }
            else if (OptionActive("EmployeeNameSurnameShort"))
            {
                return (!string.IsNullOrEmpty(employeeData.FirstName) && employeeData.FirstName.Length > 0 ? employeeData.FirstName.Substring(0, 1) + ". " : string.Empty) + employeeData.LastName;
            }
            else if (OptionActive("EmployeeSurnameNameShort"))
            {
                return employeeData.FirstName + (!string.IsNullOrEmpty(employeeData.LastName) && employeeData.LastName.Length > 0 ? " " + employeeData.LastName.Substring(0, 1) + "." : string.Empty);
            }
            else if (OptionActive("EmployeeNumber"))
            {
                return employeeData.Number;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Null days give null, zero results also become null so the cell stays empty, and an
        /// unknown key throws.
        /// </summary>
        public decimal? GetDecimalValue(string key, PrimeDayDescription primeDayDescription)
        {
            decimal? val = null;
            if (primeDayDescription != null)
            {
                switch (key)
                {
                    case "MustTimeGross":
                        val = primeDayDescription.MustTimeGross;
                        break;
                    case "MustTime":
                        val = primeDayDescription.MustTime;
                        break;
                    case "MustTimeNoFlex":
                        val = primeDayDescription.MustTimeNoFlex;
                        break;
                    case "MustTimeNoExternal":
                        val = primeDayDescription.MustTimeNoExternal;
                        break;
                    case "MustTimeNoMissing":
                        val = primeDayDescription.MustTimeNoMissing;
                        break;
                    case "WorkTime":
                        // ShowTemp switches to the temporary values, and TempOverride then picks
                        // their override variant; the same choice applies to each difference
                        // column below.
                        val = OptionActive("ShowTemp") ? OptionActive("TempOverride") ? primeDayDescription.WorkTimeTempOverride : primeDayDescription.WorkTimeTemp : primeDayDescription.WorkTime;
                        break;
                    case "WorkTimeDiff":
                        val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.WorkTimeDiffTempOverride : primeDayDescription.WorkTimeDiffTemp) : primeDayDescription.WorkTimeDiff;
                        break;
                    case "WorkTimeDiffNoFlex":
                        val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.WorkTimeDiffNoFlexTempOverride : primeDayDescription.WorkTimeDiffNoFlexTemp) : primeDayDescription.WorkTimeDiffNoFlex;
                        break;
                    case "WorkTimeDiffNoExternal":
                        val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.WorkTimeDiffNoExternalTempOverride : primeDayDescription.WorkTimeDiffNoExternalTemp) : primeDayDescription.WorkTimeDiffNoExternal;
                        break;
                    case "WorkTimeDiffNoMissing":
                        val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.WorkTimeDiffNoMissingTempOverride : primeDayDescription.WorkTimeDiffNoMissingTemp) : primeDayDescription.WorkTimeDiffNoMissing;
                        break;
                    case "TimeDurationDiff":
                        val = OptionActive("ShowTemp") ? (OptionActive("TempOverride") ? primeDayDescription.TimeDurationDiffTempOverride : primeDayDescription.TimeDurationDiffTemp) : primeDayDescription.TimeDurationDiff;
                        break;
                    case "Come":
                        val = primeDayDescription.Come;
                        break;
                    case "Leave":
                        val = primeDayDescription.Leave;
                        break;
                    case "Break":
                        val = primeDayDescription.Break;
                        break;
                    case "WorkDuration":
                        val = primeDayDescription.WorkDuration;
                        break;
                    case "AbsenceDescription":
                    case "AbsenceSum":
                        // Absence values are day fractions times the employee's work time for that
                        // date. Example: 0.5 times 480 gives 240, which GetDecimalString turns
                        // into 4.
                        val = primeDayDescription.AbsencesCount * dayController.GetEmployeeWorkTime(primeDayDescription.EmployeeId, primeDayDescription.Date.Date);
                        break;
                    case "AbsenceDescriptionFlexTime":
                        val = primeDayDescription.AbsencesCountFlexTime * dayController.GetEmployeeWorkTime(primeDayDescription.EmployeeId, primeDayDescription.Date.Date);
                        break;
                    case "AbsenceDescriptionExternalTime":
                        val = primeDayDescription.AbsencesCountExternalTime * dayController.GetEmployeeWorkTime(primeDayDescription.EmployeeId, primeDayDescription.Date.Date);
                        break;
                    case "AbsenceDescriptionHoliday":
                        val = primeDayDescription.AbsencesCountHoliday * dayController.GetEmployeeWorkTime(primeDayDescription.EmployeeId, primeDayDescription.Date.Date);
                        break;
                    case "AbsenceDescriptionMissedTime":
                        val = primeDayDescription.AbsencesCountMissedTime * dayController.GetEmployeeWorkTime(primeDayDescription.EmployeeId, primeDayDescription.Date.Date);
                        break;
                    case "AbsenceDescriptionRestHoliday":
                        val = primeDayDescription.ActualRestHolidays * dayController.GetEmployeeWorkTime(primeDayDescription.EmployeeId, primeDayDescription.Date.Date);
                        break;
                    case "MissingTimeLegacy":
                        val = primeDayDescription.AbsenceLegacyCountMissedTime * dayController.GetEmployeeWorkTime(primeDayDescription.EmployeeId, primeDayDescription.Date.Date);
                        break;
                    default:
                        throw new Exception("did not find " + key);
                }
                val = (val != null && val != 0) ? val : null;
            }
            return val;
        }

        /// <summary>
        /// Divides by 60, and with TimePersonDays also by HoursPerDay. Example: 480 becomes 8, or 1
        /// when HoursPerDay is 8. Null stays null, and HoursPerDay must not be zero when
        /// TimePersonDays is on.
        /// </summary>
        public decimal? GetDecimalString(decimal? val)
        {
            int hoursPerDayDivider = 60;
            decimal? result = val / hoursPerDayDivider;

            decimal divider = OptionActive("TimePersonDays") ? HoursPerDay : 1;
            return result != null ? result / divider : null;
        }

        /// <summary>
        /// Adds the time-record sheet titles only when DetailsTimeRecord is active and that
        /// controller has been set.
        /// </summary>
        public override List<String> GetAllSheetTitles()
        {
            List<String> res = base.GetAllSheetTitles();
            if (OptionActive("DetailsTimeRecord") && TimeRecordReportController != null)
            {
                res.AddRange(TimeRecordReportController.GetAllSheetTitles());
            }
            return res;
        }
    }
}
