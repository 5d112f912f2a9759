// Stand-in for the Prime application server, written from this repository's callers (DayController, Prime.GenericReporting's report
// controllers, FormExcelRessourceReport): the data behind the day summaries and the reports, computed from the stored
// time records, days, tasks and assignments. Times are in minutes, as the callers read them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prime.Common;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.ListObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        /// <summary>The federal state whose holidays an employee has: that of the branch of the employee's department.</summary>
        int FederalState(int employeeId)
        {
            var employee = store.Find<EmployeeData>(employeeId);
            var department = employee == null ? null : store.Find<DepartmentData>(employee.AbteilungId);
            return (department == null ? null : store.Find<BranchData>(department.FilialeId))?.BundeslandId ?? 0;
        }

        bool IsFinished(int employeeId, DateTime day)
        {
            return store.All<FinishedBookingDaysData>().Any(f => f.EmployeeId == employeeId && f.Day.Date == day.Date);
        }

        static TimeRecordDayDescription Day(IGrouping<Tuple<int, DateTime>, short> minutes)
        {
            return new TimeRecordDayDescription { EmployeeId = minutes.Key.Item1, Date = minutes.Key.Item2, WorkedTime = minutes.Sum(m => (decimal)m), RecordCount = minutes.Count() };
        }

        static List<FinishedDescription> Days(IEnumerable<Tuple<int, DateTime>> days, Func<int, DateTime, bool> wanted)
        {
            return days.Where(d => wanted(d.Item1, d.Item2)).Select(d => new FinishedDescription { EmployeeId = d.Item1, Date = d.Item2.Date }).ToList();
        }

        // --- day summaries (DayController)

        /// <summary>Per employee and day of the period what each load flag asks for.</summary>
        public TimeRecordSummaryDescription TimeRecordListService_GetMonthlyData(DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<int> employees,
            bool loadTimeRecords, bool loadAbsences, bool loadHoliday, bool loadWorkFree, bool loadFinished, bool loadValid, bool loadNoWarning, bool loadWorkTime)
        {
            List<int> ids = employees;
            Func<int, DateTime, bool> wanted = (id, day) => ids.Contains(id) && day.Date >= dateFrom.Date && day.Date <= dateTo.Date;
            var result = new TimeRecordSummaryDescription();
            if (loadTimeRecords)
                result.TimeRecords = store.All<ZeitEintragData>().Where(z => wanted(z.MitarbeiterId, z.Datum)).GroupBy(z => Tuple.Create(z.MitarbeiterId, z.Datum.Date), z => z.ZeitDauer)
                    .Select(Day).ToList();
            foreach (var day in result.TimeRecords) day.IsFinished = IsFinished(day.EmployeeId, day.Date);
            if (loadAbsences)
                result.Absences = store.All<AbsenceData>().Where(a => ids.Contains(a.MitarbeiterId) && a.Von.Date <= dateTo.Date && a.Bis.Date >= dateFrom.Date).ToList();
            if (loadHoliday)
                result.Holidays = ids.Select(id =>
                {
                    var state = FederalState(id);
                    var holidays = store.All<HolidayData>().Where(h => h.BundeslandId == state && h.IsFeiertag && wanted(id, h.Datum)).OrderBy(h => h.Datum).ToList();
                    return new EmployeeHoliDays { EmployeeId = id, Days = holidays.Select(h => h.Datum.Date).ToList(), Descriptions = holidays.Select(h => h.Name).ToList() };
                }).ToList();
            if (loadWorkFree)
                result.WorkFreeDays = store.All<WorkFreeDayData>().Where(w => wanted(w.MitarbeiterId, w.Datum)).GroupBy(w => w.MitarbeiterId)
                    .Select(g => new EmployeeDays { EmployeeId = g.Key, Days = g.Select(w => w.Datum.Date).ToList() }).ToList();
            if (loadFinished) result.Finished = Days(store.All<FinishedBookingDaysData>().Select(f => Tuple.Create(f.EmployeeId, f.Day)), wanted);
            if (loadValid) result.ValidDays = Days(store.All<ValidBookingDaysData>().Select(v => Tuple.Create(v.EmployeeId, v.Day)), wanted);
            if (loadNoWarning) result.NoWarningDays = Days(store.All<NoWarningBookingDaysData>().Select(n => Tuple.Create(n.EmployeeId, n.Day)), wanted);
            if (loadWorkTime)
                result.WorkTime = store.All<WorkTimesData>().Where(w => wanted(w.EmployeeId, w.WorkDate))
                    .Select(w => new ComeLeaveDescription { EmployeeId = w.EmployeeId, Date = w.WorkDate.Date, Come = w.ArrivedAtWork, Leave = w.LeftWork, Break = w.BreakDuringWork }).ToList();
            return result;
        }

        /// <summary>The temporary records of all employees per day; those that replace a regular record (OriginalId) as
        /// the difference to it.</summary>
        public GlobalTimeRecordSummaryDescription TimeRecordListService_TimeTempData()
        {
            var temp = store.All<TempZeiteintragData>();
            return new GlobalTimeRecordSummaryDescription
            {
                TempTimeRecords = temp.Where(t => t.OriginalId == null).GroupBy(t => Tuple.Create(t.MitarbeiterId, t.Datum.Date), t => t.ZeitDauer).Select(Day).ToList(),
                TimeRecordsOverriden = temp.Where(t => t.OriginalId != null).Select(t => new { Temp = t, Original = store.Find<ZeitEintragData>(t.OriginalId.Value) })
                    .Where(o => o.Original != null)
                    .Select(o => new TimeRecordDifferenceDescription
                    {
                        EmployeeId = o.Temp.MitarbeiterId, OriginalDate = o.Original.Datum.Date, TempDate = o.Temp.Datum.Date, Duration = o.Original.ZeitDauer, TempDuration = o.Temp.ZeitDauer,
                        RecordCount = 1, RecordCountTemp = 1
                    }).ToList()
            };
        }

        // --- the Garritix reports: minutes booked; billed selects billable records (IsService), unBilled the others

        IEnumerable<ZeitEintragData> GarritixRecords(DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<int> employees, BinarySerializableListBase<int> projects,
            BinarySerializableListBase<int> accountStates, BinarySerializableListBase<int> accountProcesses, bool billed, bool unBilled, bool onlyFinished)
        {
            return Records(dateFrom, dateTo, employees).Where(z => In(projects, z.ProjektId) && In(accountStates, z.AccountingStatusId) && In(accountProcesses, z.AccountingProcessId)
                && (z.IsService ? billed : unBilled) && (!onlyFinished || IsFinished(z.MitarbeiterId, z.Datum)));
        }

        /// <summary>Per calendar week, employee and project.</summary>
        public List<GarritixReportMessageData> TimeRecordListService_GetGarritixReport4Data(DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<int> employees,
            BinarySerializableListBase<int> projects,
            BinarySerializableListBase<int> accountStates, BinarySerializableListBase<int> accountProcesses, bool billed, bool unBilled, bool onlyFinished)
        {
            return GarritixRecords(dateFrom, dateTo, employees, projects, accountStates, accountProcesses, billed, unBilled, onlyFinished)
                .GroupBy(z => { var week = WeekDay.GetCalendarWeek(z.Datum); return Tuple.Create(week.Year, week.Week, z.MitarbeiterId, z.ProjektId); })
                .Select(g => new GarritixReportMessageData { Year = g.Key.Item1, Week = g.Key.Item2, EmployeeId = g.Key.Item3, ProjectId = g.Key.Item4, Hours = g.Sum(z => (decimal)z.ZeitDauer) })
                .OrderBy(r => r.Year).ThenBy(r => r.Week).ToList();
        }

        /// <summary>Per project.</summary>
        public List<GarritixReport2MessageData> TimeRecordListService_GetGarritixReportData(DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<int> employees,
            BinarySerializableListBase<int> projects,
            BinarySerializableListBase<int> accountStates, BinarySerializableListBase<int> accountProcesses, bool billed, bool unBilled, bool onlyFinished)
        {
            return GarritixRecords(dateFrom, dateTo, employees, projects, accountStates, accountProcesses, billed, unBilled, onlyFinished)
                .GroupBy(z => z.ProjektId).Select(g => new GarritixReport2MessageData { ProjectId = g.Key, Hours = g.Sum(z => (decimal)z.ZeitDauer) }).ToList();
        }

        // --- the resource report: the planned effort of the task assignments (TaskRefEmployeeData), counted for the
        // report period by the share of the task's days that lie in it

        /// <summary>The ids of "Column IN (1, 2)" in the filter FormExcelRessourceReport writes
        /// ("MitarbeiterID IN (3, 7) AND ProjektID in (12,15)"); null when the column isn't filtered.</summary>
        static List<int> FilterIds(string where, string column)
        {
            var match = Regex.Match(where ?? string.Empty, column + @"\s+IN\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value.Split(',').Where(s => s.Trim().Length > 0).Select(s => int.Parse(s.Trim())).ToList() : null;
        }

        IEnumerable<Tuple<ProjectTaskData, TaskRefEmployeeData, decimal>> Planned(DateTime startDate, DateTime endDate, string where)
        {
            var employees = FilterIds(where, "MitarbeiterID");
            var projects = FilterIds(where, "ProjektID");
            var tasks = store.All<ProjectTaskData>().Where(t => t.StartDate != null && t.FinishDate != null && t.StartDate.Value.Date <= endDate.Date && t.FinishDate.Value.Date >= startDate.Date
                && (projects == null || projects.Contains(t.ProjectId))).ToDictionary(t => t.Guid);
            foreach (var assignment in store.All<TaskRefEmployeeData>().Where(a => tasks.ContainsKey(a.TaskGuid) && (employees == null || employees.Contains(a.EmployeeId))))
            {
                var task = tasks[assignment.TaskGuid];
                var days = (decimal)(task.FinishDate.Value.Date - task.StartDate.Value.Date).TotalDays + 1;
                var inPeriod = (decimal)((endDate.Date < task.FinishDate.Value.Date ? endDate.Date : task.FinishDate.Value.Date)
                    - (startDate.Date > task.StartDate.Value.Date ? startDate.Date : task.StartDate.Value.Date)).TotalDays + 1;
                yield return Tuple.Create(task, assignment, assignment.Effort * inPeriod / days);
            }
        }

        /// <summary>Per employee (with branch and department).</summary>
        public List<RessourceReportData> ReportService_Get(DateTime startDate, DateTime endDate, string where)
        {
            return Planned(startDate, endDate, where).GroupBy(p => p.Item2.EmployeeId).Select(g =>
            {
                var employee = store.Find<EmployeeData>(g.Key);
                var department = employee == null ? null : store.Find<DepartmentData>(employee.AbteilungId);
                return new RessourceReportData { EmployeeId = g.Key, DepartmentId = employee?.AbteilungId ?? 0, BranchId = department?.FilialeId ?? 0, Effort = g.Sum(p => p.Item3) };
            }).ToList();
        }

        /// <summary>Per project and employee, from the first start to the last finish of the assigned tasks.</summary>
        public List<RessourceReportAssignmentData> ReportService_GetAssignments(DateTime startDate, DateTime endDate, string where)
        {
            return Planned(startDate, endDate, where).GroupBy(p => Tuple.Create(p.Item1.ProjectId, p.Item2.EmployeeId)).Select(g =>
            {
                var project = store.Find<ProjectData>(g.Key.Item1);
                return new RessourceReportAssignmentData
                {
                    ProjectId = g.Key.Item1, EmployeeId = g.Key.Item2, CustomerId = project?.CustomerId ?? 0, ProjectPhaseId = project?.Status ?? 0,
                    StartDate = g.Min(p => p.Item1.StartDate), FinishDate = g.Max(p => p.Item1.FinishDate), Effort = g.Sum(p => p.Item3)
                };
            }).ToList();
        }

        /// <summary>First start and last finish of the tasks of the projects ("12,15,40").</summary>
        public List<DateTime?> ReportService_GetDate(string projectIdList)
        {
            var ids = (projectIdList ?? string.Empty).Split(',').Where(s => s.Trim().Length > 0).Select(s => int.Parse(s.Trim())).ToList();
            var tasks = store.All<ProjectTaskData>().Where(t => ids.Contains(t.ProjectId)).ToList();
            return new List<DateTime?> { tasks.Min(t => t.StartDate), tasks.Max(t => t.FinishDate) };
        }

        /// <summary>Per project the employees assigned to it in role 1 (responsible), active and not deleted.</summary>
        public Dictionary<int, List<int>> ProjectService_GetAllResponsibleEmployees()
        {
            return store.All<ProjectRefEmployeeData>().Where(a => a.Rolle == 1 && a.Aktiv && !a.Deleted).GroupBy(a => a.ProjektId)
                .ToDictionary(g => g.Key, g => g.Select(a => a.MitarbeiterId).Distinct().ToList());
        }

        // --- project report (ProjectReportController): everything is filled, whatever the load flags ask for

        public ProjectReportMessageData ProjectService_GetProjectDetailsMessageDataByProjectIds(BinarySerializableListBase<int> projects, bool loadTask, bool loadMinMax, bool loadState,
            bool loadFgrAndBookedTime, bool loadAssignments, bool loadTaskAssignments, bool loadCustomers, bool loadCostsPrices)
        {
            var details = new Dictionary<int, ProjectDetailsMessageData>();
            foreach (var project in ((List<int>)projects).Select(id => store.Find<ProjectData>(id)).Where(p => p != null))
            {
                var tasks = store.All<ProjectTaskData>().Where(t => t.ProjectId == project.Id).ToDictionary(t => t.Guid);
                var booked = store.All<ZeitEintragData>().Where(z => z.ProjektId == project.Id).ToList();
                var rated = tasks.Values.Where(t => t.Fgrg != null && t.ChildCount == 0 && t.Effort > 0).ToList();
                details[project.Id] = new ProjectDetailsMessageData
                {
                    Project = project,
                    ProjectTask = tasks.Values.FirstOrDefault(t => t.IsRoot),
                    ProjectStates = store.All<ProjectStatusDatesData>().Where(s => s.ProjectId == project.Id).ToList(),
                    ProjectEmployeeAssignments = store.All<ProjectRefEmployeeData>().Where(a => a.ProjektId == project.Id && !a.Deleted).ToList(),
                    TaskEmployeeAssignments = store.All<TaskRefEmployeeData>().Where(a => tasks.ContainsKey(a.TaskGuid)).GroupBy(a => a.EmployeeId)
                        .Select(g => new TaskEmployeeAssignmentDetail(new KeyValuePair<int, List<DateTime?>>(g.Key,
                            new List<DateTime?> { g.Min(a => tasks[a.TaskGuid].StartDate), g.Max(a => tasks[a.TaskGuid].FinishDate) }))).ToList(),
                    ActualCosts = booked.Sum(z => (z.ActivityTypeCost ?? 0) * z.ZeitDauer / 60),
                    ActualPrices = booked.Sum(z => (z.ActivityTypePrice ?? 0) * z.ZeitDauer / 60),
                    FgrgSum = rated.Count == 0 ? (decimal?)null : rated.Sum(t => t.Fgrg.Value * t.Effort) / rated.Sum(t => t.Effort),
                    MinTimeRecord = booked.Min(z => (DateTime?)z.Datum),
                    MaxTimeRecord = booked.Max(z => (DateTime?)z.Datum),
                    TotalBookedTime = booked.Sum(z => z.ZeitDauer)
                };
            }
            var names = details.Values.SelectMany(d => d.ProjectEmployeeAssignments.GetData().Select(a => a.MitarbeiterId).Concat(d.TaskEmployeeAssignments.GetData().Select(a => a.EmployeeId)))
                .Distinct().Select(id => store.Find<EmployeeData>(id)).Where(e => e != null)
                .ToDictionary(e => e.Id, e => (IDictionary<string, string>)new Dictionary<string, string> { { "FirstName", e.Vorname }, { "LastName", e.Nachname }, { "UserName", e.UserName } });
            return new ProjectReportMessageData { Details = details, EmployeeAssignmentNames = names, ExecutionTimes = new Dictionary<string, TimeSpan>() };
        }

        // --- time record report (TimeRecordReportController)

        /// <summary>Whether the record passes the report's filters. Entity kinds of activeTypes/inActiveTypes: 1 customer,
        /// 2 project, 3 task, 4 branch, 5 department, 6 employee; a kind named in either list shows its active ones only
        /// if named in activeTypes, its inactive ones only if named in inActiveTypes. Without withDirect, bookings on a
        /// customer's hidden project (direct bookings) are left out; onlyWithPlanned keeps projects with planned effort.</summary>
        bool InReport(ZeitEintragData z, BinarySerializableListBase<int> projects, BinarySerializableListBase<int> employees, bool limitByTime, BinarySerializableListBase<int> activeTypes,
            BinarySerializableListBase<int> inActiveTypes, bool limitByStates, BinarySerializableListBase<int> states, bool onlyWithPlanned, DateTime dateFrom, DateTime dateTo, bool withDirect,
            BinarySerializableListBase<int> accountStates, BinarySerializableListBase<int> processStates, bool limitByAccounting)
        {
            var project = store.Find<ProjectData>(z.ProjektId);
            var employee = store.Find<EmployeeData>(z.MitarbeiterId);
            var department = store.Find<DepartmentData>(employee?.AbteilungId ?? z.AbteilungId);
            var active = new Dictionary<int, bool?>
            {
                { 1, store.Find<CustomerData>(z.KundeId)?.IsAktiv }, { 2, project?.IsActive }, { 3, store.Find<ProjectTaskData>(z.VorgangId)?.ItemActive },
                { 4, store.Find<BranchData>(department?.FilialeId ?? z.FilialeId)?.IsAktiv }, { 5, department?.IsAktiv }, { 6, employee?.IsAktiv }
            };
            List<int> shown = activeTypes, hidden = inActiveTypes, inStates = states, inAccountStates = accountStates, inProcessStates = processStates;
            return In(projects, z.ProjektId) && In(employees, z.MitarbeiterId)
                && (!limitByTime || (z.Datum.Date >= dateFrom.Date && z.Datum.Date <= dateTo.Date))
                && active.All(a => a.Value == null || !(shown.Contains(a.Key) || hidden.Contains(a.Key)) || (a.Value.Value ? shown : hidden).Contains(a.Key))
                && (!limitByStates || (project != null && inStates.Contains(project.Status)))
                && (withDirect || project == null || !project.IsHidden)
                && (!onlyWithPlanned || project == null || project.IsHidden || (project.PlannedEffort ?? 0) > 0)
                && (!limitByAccounting || (inAccountStates.Contains(z.AccountingStatusId) && inProcessStates.Contains(z.AccountingProcessId)));
        }

        /// <summary>Regular, archived and temporary records as asked for (with replaceOriginalRecords a temporary record
        /// replaces the regular one it overrides), the finished days of the employees and, withAssignment, the project
        /// assignments: on customers' hidden projects for type 1, on projects for type 2.</summary>
        public TimeRecordReportMessageData ProjectService_GetTimeRecordReportData(BinarySerializableListBase<int> projects, BinarySerializableListBase<int> employees, bool limitByTime,
            BinarySerializableListBase<int> activeTypes, BinarySerializableListBase<int> inActiveTypes, bool limitByStates, BinarySerializableListBase<int> states, bool onlyWithPlanned,
            DateTime dateFrom, DateTime dateTo, bool withArchive, bool withRegular, bool withTemp, bool withDirect, bool withAssignment, BinarySerializableListBase<int> assignmentTypes,
            bool replaceOriginalRecords, BinarySerializableListBase<int> accountStates, BinarySerializableListBase<int> processStates, bool limitByAccounting)
        {
            Func<object, ZeitEintragData> regular = r => { var z = new ZeitEintragData(); CopyValues(r, z); return z; };
            Func<ZeitEintragData, bool> wanted = z => InReport(z, projects, employees, limitByTime, activeTypes, inActiveTypes, limitByStates, states, onlyWithPlanned, dateFrom, dateTo,
                withDirect, accountStates, processStates, limitByAccounting);
            Func<int, DateTime, bool> finished = (id, day) => In(employees, id) && (!limitByTime || (day.Date >= dateFrom.Date && day.Date <= dateTo.Date));
            var temp = withTemp ? store.All<TempZeiteintragData>() : new List<TempZeiteintragData>();
            var replaced = replaceOriginalRecords ? temp.Where(t => t.OriginalId != null).Select(t => t.OriginalId.Value).ToList() : new List<int>();
            List<int> types = assignmentTypes;
            var result = new TimeRecordReportMessageData
            {
                Regular = withRegular ? store.All<ZeitEintragData>().Where(z => !replaced.Contains(z.Id) && wanted(z)).ToList() : new List<ZeitEintragData>(),
                Archive = withArchive ? store.All<ZeitEintragArchivData>().Select(regular).Where(wanted).ToList() : new List<ZeitEintragData>(),
                Temp = temp.Select(regular).Where(wanted).ToList(),
                Finished = store.All<FinishedBookingDaysData>().Where(f => finished(f.EmployeeId, f.Day)).ToList(),
                FinishedArchive = store.All<FinishedBookingDaysArchiveData>().Where(f => finished(f.EmployeeId, f.Day)).ToList()
            };
            if (withAssignment)
                result.Assignments = store.All<ProjectRefEmployeeData>().Where(a => !a.Deleted && In(projects, a.ProjektId) && In(employees, a.MitarbeiterId)
                    && store.Find<ProjectData>(a.ProjektId) is ProjectData p && types.Contains(p.IsHidden ? 1 : 2)).ToList();
            return result;
        }
    }
}
