/*
 * Turns the days computed by a DayController into the three sheets of an Excel absence report and
 * fills their cells. Initialize creates and wires the DayController, and LoadCommonData sets the
 * base report's employee, settings and privileges and loads the day data. CreateReport then
 * rebuilds columns and sheets from the template, walks every employee and day of the period to
 * collect detail rows and per-employee summaries, and adds one overview column per chosen absence
 * type. It hands the rows to the base class, which writes them and calls back GetExcelRowValue for
 * each cell; the column name selects the value, and an unknown name throws.
 */
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ServiceContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.Controller
{
    /// <summary>
    /// Builds the absence report from the days the DayController computes: "Details" with one row
    /// per employee, day and absence type, "MustIs" with each employee's holiday entitlement and the
    /// holidays taken in the period, and "Overview" with one row per employee and one column per
    /// chosen absence type. Call Initialize, then LoadCommonData, then CreateReport.
    /// </summary>
    public class AbsenceReportController : BaseReportController
    {
        /// <summary>
        /// Prefix of the overview columns added per absence type for one report run.
        /// </summary>
        private const string OverviewAbsencePrefix = "OverviewAbsence";

        /// <summary>
        /// Created anew by each Initialize call; days, employees and absence types are all read
        /// from it, so nothing below works before Initialize.
        /// </summary>
        private DayController dayController;
        private ICacheManager cacheManager;
        /// <summary>
        /// Holds the userInfo passed to Initialize, of which only Privileges is read, in
        /// LoadCommonData.
        /// </summary>
        private Employee userService;
        /// <summary>
        /// Set by CreateReport and written into every title cell.
        /// </summary>
        private string timeDescription;
        /// <summary>
        /// These flags default to true and decide sheet visibility; CreateReport sets them before
        /// the sheets are built.
        /// </summary>
        private bool showDetails = true;
        private bool showMustIs = true;
        private bool showOverview = true;

        /// <summary>
        /// One Details row: the employee's day and how much of it one absence type takes (1 or 0.5).
        /// </summary>
        public class AbsenceDetail
        {
            public PrimeDayDescription Day { get; set; }
            public int AbsenceTypeId { get; set; }
            public decimal Count { get; set; }
        }

        /// <summary>
        /// One MustIs or Overview row: an employee's sums over the report period.
        /// </summary>
        public class AbsenceSummary
        {
            public int EmployeeId { get; set; }
            public int Year { get; set; }
            /// <summary>
            /// Entitlement of the year of reportDateFrom; null is read as 0 when the holidays left
            /// are computed.
            /// </summary>
            public decimal? Holidays { get; set; }
            public decimal? RestHolidays { get; set; }
            /// <summary>
            /// Holidays and rest holidays of every loaded day in the period, whatever absence types
            /// are chosen.
            /// </summary>
            public decimal Taken { get; set; }
            /// <summary>
            /// Summed counts per chosen absence type id; a type with no count in the period has no
            /// key.
            /// </summary>
            public Dictionary<int, decimal> ByType { get; set; }
        }

        /// <summary>
        /// Stores the cache manager and user and passes all services on to a new DayController,
        /// which replaces any earlier one together with its loaded days.
        /// </summary>
        public void Initialize(Employee userInfo, ICacheManager cacheManager, IArchiveSettingsService initializedArchiveSettingsService, IAbsenceService initializedVacationService, IFinishedDayService initializedFinishedDayService, IEmployeeService initializedEmployeeService, ITimeRecordListService initializedTimeRecordListService, IEmployeeRestHolidaysService initializedEmployeeRestHolidaysService)
        {
            this.cacheManager = cacheManager;
            userService = userInfo;

            dayController = new DayController();
            dayController.Initialize(userInfo, cacheManager, initializedArchiveSettingsService, initializedVacationService, initializedFinishedDayService, initializedEmployeeService, initializedTimeRecordListService, initializedEmployeeRestHolidaysService);
        }

        /// <summary>
        /// Reads through to the DayController, so it can be used only after Initialize.
        /// </summary>
        public System.Collections.Generic.IDictionary<int, AbsenceTypeData> AbsecenTypes { get { return dayController.AbsenceTypes; } }

        /// <summary>
        /// Loads absences, public holidays, work-free days, bookings (with temporary ones for the
        /// DetailsWithTemp option), work time, holiday and rest holiday settings.
        /// </summary>
        public void LoadCommonData(Employee employee, SortedDictionary<int, ColorDefinition> colorDefinitions, Dictionary<int, AbsenceTypeData> absenceTypes, Dictionary<int, DayRuleData> dayRules)
        {
            // PrimeSettings is assigned before BaseLoad receives it, and EmployeePrivileges before
            // DeterminePrivileges is called.
            Employee = employee;
            PrimeSettings = cacheManager.PrimeSettings;
            EmployeePrivileges = userService.Privileges;
            this.DeterminePrivileges();
            dayController.BaseLoad(PrimeSettings, absenceTypes, dayRules, true, true, true, true, false, false, false, false, true, true, true, true, true, true, colorDefinitions);
        }

        /// <summary>
        /// reportDateTo is exclusive, as in the employee report: the 1st to the 8th covers 7 days.
        /// Only the chosen absence types are reported.
        /// </summary>
        public void CreateReport(List<int> absenceTypes, List<int> employees, DateTime reportDateFrom, DateTime reportDateTo, bool details, bool mustIs, bool overview, Tuple<string, string> timeDescription)
        {
            // The two parts are joined with one space: ("A", "B") gives "A B", shown as
            // "Abwesenheiten für A B" in title cells.
            this.timeDescription = timeDescription.Item1 + " " + timeDescription.Item2;
            // The flags are stored before the sheets are rebuilt below, because sheet visibility
            // is read from them.
            showDetails = details;
            showMustIs = mustIs;
            showOverview = overview;

            // The day cache is reset and then filled for the listed employees and the report
            // period before any day is read.
            dayController.Reset();
            dayController.UpdateCache(employees, reportDateFrom, reportDateTo, true, DateTime.Now.Date.AddDays(-1));
            // Rebuilds the columns and a fresh Sheets dictionary, so it must come before the
            // column edits and Entities assignments below.
            CreateExcelAbsenceReportColumnsByTemplate(false);

            var detailRows = new List<AbsenceDetail>();
            var summaries = new List<AbsenceSummary>();
            foreach (var employee in employees)
            {
                // Entitlements are taken for the start date's year only, so a period crossing a
                // year end still shows the first year's values.
                var summary = new AbsenceSummary
                {
                    EmployeeId = employee,
                    Year = reportDateFrom.Year,
                    Holidays = dayController.GetAvailableHoliday(employee, reportDateFrom.Year),
                    RestHolidays = dayController.GetAvailableRestHoliday(employee, reportDateFrom.Year),
                    ByType = new Dictionary<int, decimal>()
                };
                // Only dates count, so a time of day on either bound is ignored; equal bounds, or
                // a start after the end, visit no day and leave Taken at 0.
                for (var date = reportDateFrom.Date; date < reportDateTo.Date; date = date.AddDays(1))
                {
                    var day = dayController.TryGetDay(employee, date);
                    // A day the DayController holds no data for gives neither detail rows nor
                    // taken holidays.
                    if (day == null)
                    {
                        continue;
                    }
                    // Added before the type filter, so MustIsTaken does not depend on which
                    // absence types are chosen.
                    summary.Taken += day.ActualHolidays + day.ActualRestHolidays;
                    foreach (var absence in day.AbsencesByTypeCount.OrderBy(a => a.Key))
                    {
                        // Types not chosen and zero counts are skipped, so they give neither a
                        // detail row nor a ByType entry.
                        if (!absenceTypes.Contains(absence.Key) || absence.Value == 0)
                        {
                            continue;
                        }
                        detailRows.Add(new AbsenceDetail { Day = day, AbsenceTypeId = absence.Key, Count = absence.Value });
                        // Accumulates per type: two half days of type 3 give 0.5 + 0.5 = 1 in
                        // ByType[3].
                        summary.ByType[absence.Key] = (summary.ByType.ContainsKey(absence.Key) ? summary.ByType[absence.Key] : 0) + absence.Value;
                    }
                }
                // Every listed employee gets a summary row, even one with no absence.
                summaries.Add(summary);
            }

            // One overview column per chosen absence type, placed after the template's columns.
            foreach (var key in Columns.Keys.Where(k => k.StartsWith(OverviewAbsencePrefix)).ToList())
            {
                // Columns from an earlier run are removed; the keys are copied with ToList because
                // a dictionary cannot be changed while it is being enumerated.
                Columns.Remove(key);
            }
            // New columns follow the highest Overview position, or 0 when there is none, so
            // template columns at 1 to 4 put the first type column at 5.
            var position = Columns.Values.Where(c => c.ExcelSheetName == "Overview").Select(c => c.Position).DefaultIfEmpty(0).Max();
            // Only chosen types known to the DayController get a column, in ascending id: chosen
            // 7, 2 and an unknown 99 give OverviewAbsence2, then OverviewAbsence7.
            foreach (var typeId in absenceTypes.Where(t => dayController.AbsenceTypes.ContainsKey(t)).OrderBy(t => t))
            {
                // ExcelVisible is set first: setting it moves the column back to OriginalPosition.
                position++;
                // The column name carries the type id, which GetSummaryValue parses back to find
                // the value.
                Columns.Add(OverviewAbsencePrefix + typeId, new ReportColumnTemplateView
                {
                    Name = OverviewAbsencePrefix + typeId,
                    ExcelVisible = true,
                    OriginalPosition = position,
                    Position = position,
                    Title = dayController.AbsenceTypes[typeId].Description,
                    ExcelTitle = dayController.AbsenceTypes[typeId].Description,
                    ExcelSheetName = "Overview",
                    IncreaseColumnCount = true,
                    Format = "#,##0.0",
                    AddSummary = true,
                    AllowedToSeeField = true,
                    DependentOptionsActive = true
                });
            }

            Sheets["Details"].Entities = detailRows;
            // MustIs and Overview get the same summary list, and their columns pick different
            // fields from it.
            Sheets["MustIs"].Entities = summaries;
            Sheets["Overview"].Entities = summaries;

            // The pivot and diagram sheets exist only with their pivot option; otherwise, and when
            // no initial sheet is chosen, the first written sheet is shown.
            ToBeActivatedSheet =
                OptionActive("InitialSheetDetailsPivot") && OptionActive("DetailsPivot") ? Sheets["Details"].Title + " - Pivot"
                : OptionActive("InitialSheetDetailsDiagramm") && OptionActive("DetailsPivot") ? Sheets["Details"].Title + " - Diagramm"
                : OptionActive("InitialSheetDetails") ? Sheets["Details"].Title
                : OptionActive("InitialSheetMustIsPivot") && OptionActive("MustIsPivot") ? Sheets["MustIs"].Title + " - Pivot"
                : OptionActive("InitialSheetMustIsDiagramm") && OptionActive("MustIsPivot") ? Sheets["MustIs"].Title + " - Diagramm"
                : OptionActive("InitialSheetMustIs") ? Sheets["MustIs"].Title
                : OptionActive("InitialSheetOverview") ? Sheets["Overview"].Title
                : null;

            // The base class writes the sheets from their Entities, so this call comes after the
            // rows and the sheet to activate are set.
            CreateReport(true);
            FinalizeAndShow();
        }

        /// <summary>
        /// Each call replaces the whole Sheets dictionary, so Entities assigned earlier are dropped
        /// and must be set again afterwards.
        /// </summary>
        public void CreateExcelAbsenceReportColumnsByTemplate(bool reapplyTemplate)
        {
            CreateColumnsFromTemplate(reapplyTemplate);

            Sheets = new Dictionary<string, BaseReportSheet>();
            // The Details sheet gets its pivot table and chart together, both switched by the
            // DetailsPivot option.
            Sheets.Add("Details", new BaseReportSheet
            {
                Name = "Details",
                Title = "Abwesenheiten",
                Description = "Abwesenheitsbericht",
                FirstActiveSheet = OptionActive("InitialSheetDetails"),
                IsVisible = showDetails,
                CreatePivot = OptionActive("DetailsPivot"),
                AddChart = OptionActive("DetailsPivot"),
                ChartType = (int)Excel.XlChartType.xlColumnClustered,
                ChartFontSize = 8
            });
            Sheets.Add("MustIs", new BaseReportSheet
            {
                Name = "MustIs",
                Title = "Urlaub",
                Description = "Urlaub Soll / Ist",
                FirstActiveSheet = OptionActive("InitialSheetMustIs"),
                IsVisible = showMustIs,
                CreatePivot = OptionActive("MustIsPivot"),
                AddChart = OptionActive("MustIsPivot"),
                ChartType = (int)Excel.XlChartType.xlColumnClustered,
                ChartFontSize = 8
            });
            // The Overview sheet never gets a pivot table or chart, and its chart type and font
            // size are -1.
            Sheets.Add("Overview", new BaseReportSheet
            {
                Name = "Overview",
                Title = "Übersicht",
                Description = "Abwesenheiten je Mitarbeiter",
                FirstActiveSheet = OptionActive("InitialSheetOverview"),
                IsVisible = showOverview,
                CreatePivot = false,
                AddChart = false,
                ChartType = -1,
                ChartFontSize = -1
            });
        }

        /// <summary>
        /// Title cells (string rows) give the report period; a missing value gives an empty cell.
        /// </summary>
        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            if (data == null)
            {
                return string.Empty;
            }
            // Any string row is treated as a title row, and its own text is not used.
            if (data is string)
            {
                return "Abwesenheiten für " + timeDescription;
            }
            // Detail and summary rows are told apart by their type, and any other row goes to the
            // base class.
            var detail = data as AbsenceDetail;
            if (detail != null)
            {
                return GetDetailValue(column.Name, detail);
            }
            var summary = data as AbsenceSummary;
            if (summary != null)
            {
                return GetSummaryValue(column.Name, summary);
            }
            return base.GetExcelRowValue(column, data);
        }

        /// <summary>
        /// Day counts are 1 or 0.5 per absence; hours are that share of the employee's scheduled
        /// time of the day. Booked hours follow the DetailsWithTemp and DetailsTempOverride options.
        /// </summary>
        private object GetDetailValue(string name, AbsenceDetail detail)
        {
            var day = detail.Day;
            switch (name)
            {
                case "DetailsBranch":
                case "DetailsDepartment":
                case "DetailsEmployee":
                    // The prefix is cut off to get the field, so "DetailsBranch" gives "Branch".
                    return GetEmployeeField(name.Substring("Details".Length), day.EmployeeId);
                case "DetailsDate":
                    return day.Date;
                case "DetailsDateYear":
                    return day.Date.Year;
                case "DetailsDateMonth":
                    return day.Date.Month;
                case "DetailsDateWeek":
                    return new WeekDay().GetWeek(day.Date);
                case "DetailsDateWeekDay":
                    // DayOfWeek counts from Sunday as 0, so the list starts with Sunday and Monday
                    // (1) gives "Mo".
                    return new[] { "So", "Mo", "Di", "Mi", "Do", "Fr", "Sa" }[(int)day.Date.DayOfWeek];
                case "DetailsAbsenceType":
                    // An absence type missing from the DayController gives "K.A." instead of
                    // throwing.
                    return dayController.AbsenceTypes.ContainsKey(detail.AbsenceTypeId) ? dayController.AbsenceTypes[detail.AbsenceTypeId].Description : "K.A.";
                case "DetailsAbsenceShortCode":
                    return dayController.AbsenceTypes.ContainsKey(detail.AbsenceTypeId) ? dayController.AbsenceTypes[detail.AbsenceTypeId].ShortCode : "K.A.";
                case "DetailsAbsenceDays":
                    return detail.Count;
                case "DetailsAbsenceHours":
                    // The share of the day times the employee's work time for that date, divided
                    // by 60: a half day with 480 gives 0.5 × 480 / 60 = 4.
                    return detail.Count * dayController.GetEmployeeWorkTime(day.EmployeeId, day.Date) / 60;
                case "DetailsWorkTime":
                    // DetailsTempOverride counts only together with DetailsWithTemp; without
                    // DetailsWithTemp, the plain WorkTime is used.
                    var worked = OptionActive("DetailsWithTemp") ? (OptionActive("DetailsTempOverride") ? day.WorkTimeTempOverride : day.WorkTimeTemp) : day.WorkTime;
                    // A missing booked time stays null rather than becoming 0.
                    return worked.HasValue ? worked.Value / 60 : (decimal?)null;
                default:
                    // Any Details column name without a case here throws, so each new template
                    // column needs a case.
                    throw new Exception("did not find " + name);
            }
        }

        /// <summary>
        /// Holidays left are the year's entitlement and carried rest minus the holidays taken in
        /// the report period.
        /// </summary>
        private object GetSummaryValue(string name, AbsenceSummary summary)
        {
            if (name.StartsWith(OverviewAbsencePrefix))
            {
                // The suffix after the prefix is the type id, so "OverviewAbsence12" gives 12.
                var typeId = int.Parse(name.Substring(OverviewAbsencePrefix.Length));
                // A type without absences for this employee gives 0 rather than null.
                return summary.ByType.ContainsKey(typeId) ? summary.ByType[typeId] : 0M;
            }
            switch (name)
            {
                case "MustIsBranch":
                case "MustIsDepartment":
                case "MustIsEmployee":
                    // The sheet prefix is cut off, so both sheets share GetEmployeeField.
                    return GetEmployeeField(name.Substring("MustIs".Length), summary.EmployeeId);
                case "OverviewBranch":
                case "OverviewDepartment":
                case "OverviewEmployee":
                    return GetEmployeeField(name.Substring("Overview".Length), summary.EmployeeId);
                case "MustIsYear":
                    return summary.Year;
                case "MustIsHolidays":
                    return summary.Holidays;
                case "MustIsRestHolidays":
                    return summary.RestHolidays;
                case "MustIsTaken":
                    return summary.Taken;
                case "MustIsLeft":
                    // Missing entitlements count as 0: 30 holidays, 5 rest holidays and 12 taken
                    // give 23, and more taken than granted gives a negative value.
                    return (summary.Holidays ?? 0) + (summary.RestHolidays ?? 0) - summary.Taken;
                case "OverviewSum":
                    // Sums only the chosen types, so it can differ from MustIsTaken.
                    return summary.ByType.Values.Sum();
                default:
                    throw new Exception("did not find " + name);
            }
        }

        /// <summary>
        /// "K.A." stands for a department or branch that is not in the cache.
        /// </summary>
        private object GetEmployeeField(string field, int employeeId)
        {
            var employee = dayController.Employees[employeeId];
            // The department is looked up for every field, including the employee name.
            var department = cacheManager.DepartmentCache.Get(employee.DepartmentId);
            switch (field)
            {
                case "Branch":
                    // The branch is looked up only when the department was found.
                    var branch = department != null ? cacheManager.BranchCache.Get(department.BranchId) : null;
                    return branch != null ? branch.Name : "K.A.";
                case "Department":
                    return department != null ? department.Name : "K.A.";
                default:
                    // Any field other than Branch and Department gives the employee's name.
                    return GetEmployeeName(employee);
            }
        }

        /// <summary>
        /// The first active name option wins, as in the employee report; without one the user name
        /// is shown.
        /// </summary>
        private string GetEmployeeName(Employee employeeData)
        {
            // The checks run in a fixed order, so with EmployeeNameSurname and EmployeeShortCode
            // both active, "First Last" is shown.
            if (OptionActive("EmployeeNameSurname"))
            {
                return employeeData.FirstName + " " + employeeData.LastName;
            }
            if (OptionActive("EmployeeSurnameName"))
            {
                return employeeData.LastName + ", " + employeeData.FirstName;
            }
            if (OptionActive("EmployeeShortCode"))
            {
                return employeeData.UserToken;
            }
            if (OptionActive("EmployeeNumber"))
            {
                return employeeData.Number;
            }
            return employeeData.UserName;
        }
    }
}
