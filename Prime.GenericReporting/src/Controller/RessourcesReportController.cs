/*
 * Builds an Excel resource report of planned effort per employee and, optionally, per assignment,
 * with values held in minutes and shown as hours or days. Calls must come in order: Initialize
 * supplies the services, LoadFormData sets settings and privileges and prepares the absence
 * controller, and CreateReport then loads data, builds the sheet definitions, attaches the row
 * lists and starts the parameterless CreateReport. The GetExcelRowValue override turns a column
 * and a row object into a cell value by dispatching on the row type. When anonymizing, names of
 * customers and projects outside the allowed lists become numbered placeholders, and the numbering
 * restarts with each report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.SpreadsheetGenerator;
using Prime.ListObjects;
using Prime.ServiceContracts;

namespace Prime.GenericReporting.Controller
{
    public class RessourcesReportController : BaseReportController
    {
        #region private Class level variables
        private DateTime startDate;
        private DateTime endDate;
        private string filterString;
        /// <summary>
        /// Maps a customer id to its placeholder number, filled in the order cells are requested,
        /// so the first foreign customer gets 1.
        /// </summary>
        private readonly Dictionary<int, int> customerCountIndex = new Dictionary<int, int>();
        private readonly Dictionary<int, int> projectCountIndex = new Dictionary<int, int>();
        /// <summary>
        /// Ids whose real names stay visible when anonymizing; Contains is called on these lists
        /// whenever anonymize is on.
        /// </summary>
        private List<int> validProjects;
        private List<int> validCustomers;
        private bool anonymize;
        /// <summary>
        /// Next placeholder number to hand out, reset to 1 by CreateReport.
        /// </summary>
        private int customerCount;
        private int projectCount;
        /// <summary>
        /// Project id to responsible employee ids, loaded only when the assignment register option
        /// is active.
        /// </summary>
        private Dictionary<int, List<int>> responsibles;
        #endregion

        #region public properties

        /// <summary>
        /// Appended to the period text returned for string rows.
        /// </summary>
        public string StateString { get; set; }

        internal List<RessourceReportData> PlanedList { get; set; }
        internal List<RessourceReportAssignmentData> PlanedAssignmentsList { get; set; }

        public IDictionary<int, ProjektPhaseData> ProjectPhases { get; set; }
        public CreateAbsenceController AbsenceController { get; set; }

        #endregion

        private ICacheManager cache;
        private IAbsenceService absenceService;
        private IWorkFreeDayService workFreeDayService;
        private IReportService reportService;
        private IProjectService projectService;
        private IEmployeeService employeeService;

        public RessourcesReportController()
        {
            AbsenceController = new CreateAbsenceController();
            // Removing first keeps the chart handler from being attached twice if the event
            // already holds it.
            AfterCreateChart -= RessourcesReportControllerAfterCreateChart;
            AfterCreateChart += RessourcesReportControllerAfterCreateChart;
        }

        public bool CreateReport(
            DateTime reportStartDate, DateTime reportEndDate, string reportFilterString,
            bool doAnonymize, List<int> validCustomerList,
            List<int> validProjectList)
        {
            // Resetting counters and indexes makes placeholder numbers start at 1 in every report
            // instead of continuing from the last one.
            customerCount = 1;
            projectCount = 1;
            customerCountIndex.Clear();
            projectCountIndex.Clear();
            validProjects = validProjectList;
            validCustomers = validCustomerList;
            anonymize = doAnonymize;
            startDate = reportStartDate;
            // Stretches the end to the last millisecond of that day, so an end of midnight on day
            // D becomes D 23:59:59.999 and entries on the final day are included.
            endDate = reportEndDate.AddDays(1).AddMilliseconds(-1);
            filterString = reportFilterString;
            // Loading also rebuilds Sheets, so it must run before the entity lists are assigned
            // below.
            LoadReportData();
            // No planned rows means no workbook is produced and the caller gets false.
            if (PlanedList.Count == 0)
                return false;
            Sheets["Ressources"].Entities = PlanedList;
            // The assignment list is refreshed only when the assignment register option is on,
            // which is also the only case where that sheet is visible.
            Sheets["Assignment"].Entities = PlanedAssignmentsList;
            CreateReport();
            return true;
        }

        private static void RessourcesReportControllerAfterCreateChart(Chart chart)
        {
            // Moves the category axis labels to the low position so they sit at the chart's edge,
            // and prints the chart in portrait.
            var axes = (Axes) ((_Chart) chart).Axes(Type.Missing, XlAxisGroup.xlPrimary);
            axes.Item(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).TickLabelPosition =
                XlTickLabelPosition.xlTickLabelPositionLow;
            ((_Chart) chart).PageSetup.Orientation = XlPageOrientation.xlPortrait;
        }

        /// <summary>
        /// Must run before LoadFormData and LoadReportData, which use the cache and services stored
        /// here.
        /// </summary>
        public void Initialize(ICacheManager cacheManager, IAbsenceService initializedAbsenceService, IWorkFreeDayService initializedWorkFreeDayService, IReportService initializedReportService, IProjectService initializedProjectService, IEmployeeService initializedEmployeeService)
        {
            employeeService = initializedEmployeeService;
            reportService = initializedReportService;
            cache = cacheManager;
            absenceService = initializedAbsenceService;
            workFreeDayService = initializedWorkFreeDayService;
            reportService = initializedReportService;
            projectService = initializedProjectService;
        }

        public void LoadFormData(
            PrimeSettings initializedPrimeSettings, EmployeePrivileges initializedEmployeePrivileges,
            Employee employee)
        {
            Employee = employee;
            PrimeSettings = initializedPrimeSettings;
            EmployeePrivileges = initializedEmployeePrivileges;
            DeterminePrivileges();
            AbsenceController.Initialize(absenceService, workFreeDayService, cache, PrimeSettings, employeeService);
            cache.HolidayCache.Refresh();
            // Phases are keyed by id; for a duplicate id the first entry is kept, and a null
            // result from the cache leaves the dictionary empty.
            ProjectPhases = new Dictionary<int, ProjektPhaseData>();
            var temp = cache.ProjectPhaseCache.GetAll();
            if (temp != null)
                foreach (var projectPhaseData in temp)
                    if (!ProjectPhases.ContainsKey(projectPhaseData.Id))
                        ProjectPhases.Add(projectPhaseData.Id, projectPhaseData);
            cache.BranchCache.Refresh();
        }

        /// <summary>
        /// Reads the period and filter stored by CreateReport, so calling it directly first needs
        /// those fields set.
        /// </summary>
        public void LoadReportData()
        {
            PlanedList = reportService.Get(startDate, endDate, filterString);
            if (OptionActive("ShowAssignmentRegister"))
            {
                PlanedAssignmentsList = reportService.GetAssignments(startDate, endDate, filterString);
                responsibles = projectService.GetAllResponsibleEmployees();
            }
            AbsenceController.LoadData();
            // Fills the per-employee WorkDays and AbsentDays minute totals for the report period
            // that the availability columns read; it follows LoadData so the absences are present.
            AbsenceController.CreateDictionaries(startDate, endDate);
            CreateExcelRessourceReportColumnsByTemplate(false);
        }

        public void CreateExcelRessourceReportColumnsByTemplate(bool reapplyTemplate)
        {
            CreateFormats(OptionActive("ShowRedFields"));
            CreateColumnsFromTemplate(reapplyTemplate);
            // Sheets is replaced on every call, which drops any Entities set earlier; CreateReport
            // assigns them afterwards.
            Sheets = new Dictionary<string, BaseReportSheet>();

            Sheets.Add("Ressources", new BaseReportSheet
            {
                Name = "Ressources",
                Title = "Ressourcen",
                Description = "Ressourcen - " + DateTime.Now.ToShortDateString(),
                FirstActiveSheet = true,
                IsVisible = true,
                CreatePivot = OptionActive("ShowPivot"),
                AddChart = OptionActive("ShowPivot"),
                ChartType = ExcelChartType.BarStacked,
                PivotDiagramTitle = "Ressourcenbericht " + startDate.ToShortDateString() + " - " + endDate.ToShortDateString(),
                ChartFontSize = 10,
                RemovePivotSubTotals = true
            });
            Sheets.Add("Assignment", new BaseReportSheet
            {
                Name = "Assignment",
                Title = "Zuweisungen",
                Description = "Zuweisungsübersicht  - " + DateTime.Now.ToShortDateString(),
                IsVisible = OptionActive("ShowAssignmentRegister"),
                CreatePivot = false,
                AddChart = false,
                ChartType = -1,
                ChartFontSize = -1
            });
        }

        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            if (data is RessourceReportAssignmentData)
                return GetExcelRowValue(column, data as RessourceReportAssignmentData);
            if (data is RessourceReportData)
                return GetExcelRowValue(column, data as RessourceReportData);
            // A string row stands for the header line and is rendered as the report period plus
            // StateString.
            if (data is string)
                return "vom: " + startDate.ToShortDateString() + " bis " + endDate.ToShortDateString() + ", " +
                       StateString;

            return base.GetExcelRowValue(column, data);
        }

        /// <summary>
        /// Effort and the absence totals are in minutes: dividing by 60 gives hours, then by
        /// HoursPerDay gives days, so an Effort of 960 with 8 hours per day yields 16 for
        /// PlannedHours and 2 for Planned.
        /// </summary>
        public object GetExcelRowValue(ReportColumnTemplateView column, RessourceReportData data)
        {
            switch (column.Name)
            {
                case "Branch":
                    return cache.BranchCache.Get(data.BranchId).Name;
                case "Department":
                    return cache.DepartmentCache.Get(data.DepartmentId).Name;
                case "Employee":
                    {
                        var emp = cache.EmployeeCache.Get(data.EmployeeId);
                        return emp.GetDisplayName();
                    }
                case "EmployeeUserName":
                    {
                        var emp = cache.EmployeeCache.Get(data.EmployeeId);
                        return emp.UserName;
                    }
                case "Planned":
                    return data.Effort/60/PrimeSettings.HoursPerDay;
                case "PlannedHours":
                    return data.Effort/60;
                // Available time is work minus absence minus planned effort; for example, 4800
                // work, 960 absent and 2400 planned minutes give 1440 minutes, which is 24 hours
                // or 3 days at 8 hours per day.
                case "Available":
                    return
                        (AbsenceController.WorkDays[data.EmployeeId] - AbsenceController.AbsentDays[data.EmployeeId] -
                         data.Effort)/60/PrimeSettings.HoursPerDay;
                case "AvailableHours":
                    return
                        (AbsenceController.WorkDays[data.EmployeeId] - AbsenceController.AbsentDays[data.EmployeeId] -
                         data.Effort)/60;
                case "WorkLoad":
                    {
                        var w = AbsenceController.WorkDays[data.EmployeeId] -
                                AbsenceController.AbsentDays[data.EmployeeId];
                        // Workload is planned effort relative to the remaining time, and the zero
                        // check avoids dividing by zero for an employee whose absences cover all
                        // work time.
                        return w == 0 ? 0 : data.Effort/w;
                    }
                case "Absent":
                    return AbsenceController.AbsentDays[data.EmployeeId]/60/PrimeSettings.HoursPerDay;
                case "AbsentHours":
                    return AbsenceController.AbsentDays[data.EmployeeId]/60;
                case "ExpectedWorkTime":
                    return AbsenceController.WorkDays[data.EmployeeId]/60/PrimeSettings.HoursPerDay;
                case "ExpectedWorkTimeHours":
                    return AbsenceController.WorkDays[data.EmployeeId]/60;
                case "ExpectedWorkTimeWithoutHolidays":
                    return (AbsenceController.WorkDays[data.EmployeeId] -
                            AbsenceController.AbsentDays[data.EmployeeId])/60/PrimeSettings.HoursPerDay;
                case "ExpectedWorkTimeWithoutHolidaysHours":
                    return (AbsenceController.WorkDays[data.EmployeeId] -
                            AbsenceController.AbsentDays[data.EmployeeId])/60;
            }
            // A column name without a case here is an error rather than an empty cell.
            throw new Exception("not found:" + column.Name);
        }

        public object GetExcelRowValue(ReportColumnTemplateView column, RessourceReportAssignmentData data)
        {
            switch (column.Name)
            {
                case "ShowCategory":
                    {
                        // Internal projects of the firm customer take their category from the
                        // project, all others from the customer; the category id must have a value
                        // for the lookup.
                        var categoryId = (data.CustomerId == CustomerData.FIRM_CUSTOMER)
                            ? cache.ProjectCache.Get(data.ProjectId).CategoryId
                            : cache.CustomerCache.Get(data.CustomerId).CategoryId;
                        return cache.CategoryCache.Get(categoryId.Value).Name;
                    }
                case "ProjectState":
                    return cache.ProjectPhaseCache.Get(data.ProjectPhaseId).Bezeichnung;
                case "ProjectDescription":
                    // A foreign project gets a number the first time it is seen and keeps it, so
                    // ids 17, 42, 17 render as FremdProjekt1, FremdProjekt2, FremdProjekt1; the
                    // numbers follow the order in which cells are requested.
                    if (anonymize && !projectCountIndex.ContainsKey(data.ProjectId) &&
                        !validProjects.Contains(data.ProjectId))
                    {
                        projectCountIndex.Add(data.ProjectId, projectCount);
                        projectCount++;
                    }
                    if (anonymize && !validProjects.Contains(data.ProjectId))
                        return "FremdProjekt" + projectCountIndex[data.ProjectId];
                    return cache.ProjectCache.Get(data.ProjectId).Name;
                case "EmployeeFrom":
                    return data.StartDate;
                case "AssignmentEmployee":
                    return cache.EmployeeCache.Get(data.EmployeeId).ToString();
                case "CustomerDescription":
                    // Same first-seen numbering as for projects, with a separate counter and index
                    // for customers.
                    if (anonymize && !customerCountIndex.ContainsKey(data.CustomerId) &&
                        !validCustomers.Contains(data.CustomerId))
                    {
                        customerCountIndex.Add(data.CustomerId, customerCount);
                        customerCount++;
                    }
                    if (anonymize && !validCustomers.Contains(data.CustomerId))
                        return "FremdKunde" + customerCountIndex[data.CustomerId];
                    return cache.CustomerCache.Get(data.CustomerId).Name;
                case "ShowArea":
                    // Rows of the firm customer count as internal; others are labelled product or
                    // customer by the customer's flag.
                    if (data.CustomerId != CustomerData.FIRM_CUSTOMER)
                    {
                        return cache.CustomerCache.Get(data.CustomerId).CustomerIsProduct ? "Produkt" : "Kunde";
                    }
                    return "Intern";
                case "AssignmentEmployeeUserName":
                    {
                        var emp = cache.EmployeeCache.Get(data.EmployeeId);
                        return emp.UserName;
                    }
                case "EmployeeTo":
                    return data.FinishDate;
                case "AssignmentPlanned":
                    return data.Effort/60/PrimeSettings.HoursPerDay;
                case "AssignmentPlannedHours":
                    return data.Effort/60;
                case "ShowResponsibles":
                    {
                        // Joins responsible employees' names with commas, giving an empty string
                        // when the project has none; it needs the responsibles map loaded under
                        // the assignment register option.
                        var res = string.Empty;
                        if (responsibles.ContainsKey(data.ProjectId))
                            foreach (var employeeId in responsibles[data.ProjectId])
                                res += (res == string.Empty ? string.Empty : ", ") + cache.EmployeeCache.Get(employeeId);
                        return res;
                    }
            }
            // As with employee rows, an unknown assignment column throws.
            throw new Exception("not found:" + column.Name);
        }
    }
}
