/*
 * Builds a time-booking spreadsheet report with two sheets: an employee assignment sheet listing
 * rates and a bookings sheet. Initialize stores the caches, services and state texts and must run
 * first. CreateReport then calls LoadReportData, which turns the options into filter lists, loads
 * employee contracts, fetches bookings, assignments and finished days from the project service,
 * and defines the columns and sheets. CreateReport groups the assignments and merges the regular,
 * archive and temp bookings into one date-sorted list. The base CreateReport then writes both
 * lists, reading cell values through the overridden GetExcelRowValue. Price and cost cells are
 * either literal amounts or formulas that point at assignment rows, which the after-write handler
 * records while the assignment sheet is written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections;
using System.Linq;

using Prime.Common;
using Prime.Entities;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.GenericReporting.SpreadsheetGenerator;
using Prime.GenericReporting.Sheets;
using Prime.CacheInterfaces;

namespace Prime.GenericReporting.Controller
{
    /// <summary>
    /// Holds the state of one report run in fields that CreateReport and LoadReportData rebuild on
    /// every call, so one instance can produce the report repeatedly. Initialize, which supplies
    /// the caches and services, has to be called before the first CreateReport.
    /// </summary>
    public class TimeRecordReportController : BaseReportController
    {
        /// <summary>
        /// Per employee id, the calendar dates (time part removed) that count as finished.
        /// LoadReportData fills it; ProcessList reads it to filter bookings, and so does the
        /// TimeRecordDayIsFinished column.
        /// </summary>
        private Dictionary<int, List<DateTime>> finishedDays;
        /// <summary>
        /// Assignments in the row order of the assignment sheet, produced in CreateReport by
        /// flattening employeeAssignments.
        /// </summary>
        private List<ProjectRefEmployeeData> sortedAssignments;
        //                    employee          customer         project
        private Dictionary<int, Dictionary<int, Dictionary<int, ProjectRefEmployeeData>>> employeeAssignments;
        /// <summary>
        /// Copied from CreateReport's limitByTime before data is loaded. It is sent to the project
        /// service and also decides whether the report title names the date range.
        /// </summary>
        private bool LimitByTime;
        /// <summary>
        /// Built from the constructor's quarter start and read only by the BookingQuarter column.
        /// </summary>
        private readonly QuarterDay quarterDay;
        /// <summary>
        /// Display texts keyed by accounting status id, supplied by Initialize and read by the
        /// TimeRecordAccountingState column.
        /// </summary>
        private Dictionary<int, string> accountingStates;
        /// <summary>
        /// Display texts keyed by process id, supplied by Initialize and read by the
        /// TimeRecordProcessState column.
        /// </summary>
        private Dictionary<int, string> processStates;
        private ICacheManager cacheManager;
        private IProjectService projectService;
        /// <summary>
        /// Stored by CreateReport only for the ReportTitle column, which prints both dates when
        /// LimitByTime is set.
        /// </summary>
        private DateTime reportDateFrom;
        private DateTime reportDateTo;
        private ProjectReportController projectController;
        /// <summary>
        /// Distinct project and employee counts over all three booking sources. CreateReport resets
        /// them, ProcessList raises them, and the report title shows them.
        /// </summary>
        private int actualProjectCount;
        private int actualEmployeeCount;
        private IEmployeeService employeeService;
        /// <summary>
        /// Contract records grouped by employee id. LoadReportData loads them for the employees in
        /// Employees, and GetContractValue searches them.
        /// </summary>
        private Dictionary<int, List<EmployeeContractSettingsData>> employeeContracts;

        /// <summary>
        /// Turns on the column coloring in ExcelTimeRecordReportFinishedSheet.
        /// </summary>
        public bool UseFgr { get; set; }
        /// <summary>
        /// Employee ids sent to the project service; they also select whose contract settings are
        /// loaded. This list and Projects must be set before CreateReport.
        /// </summary>
        public List<int> Employees { get; set; }
        public List<int> Customers { get; set; }
        public List<int> Projects { get; set; }
        public string CustomerString { get; set; }

        /// <summary>
        /// Result of the service call in LoadReportData. CreateReport reads the assignments and the
        /// regular, archive and temp bookings from it, and LoadReportData reads the finished days.
        /// </summary>
        public TimeRecordReportMessageData TimeRecordReportMessageData { get; set; }
        /// <summary>
        /// Maps employee id, then project id, to the assignment sheet row recorded by
        /// TimeRecordReportControllerAfterWriteCellValue. Booking formulas read it to point at that
        /// row's rate cells.
        /// </summary>
        IDictionary<int, Dictionary<int, int>> employeeReferenceRows = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// Takes only the quarter start; services and caches arrive later through Initialize.
        /// </summary>
        public TimeRecordReportController(DateTime quarterStart)
        {
            quarterDay = new QuarterDay(quarterStart);
        }

        /// <summary>
        /// Initiate the report
        /// </summary>
        /// <param name="dateFrom">From date for the limit</param>
        /// <param name="dateTo">To date for the limit</param>
        public void CreateReport(List<int> filterStates, DateTime dateFrom, DateTime dateTo, bool limitByStates,
            bool limitByTime, bool dontClose, SpreadsheetWriter writer, Sheet activeSheet)
        {
            // A null writer or sheet leaves the one already set on the base controller in place,
            // so a caller can replace only one of the two.
            if (writer != null)
            {
                SpreadsheetWriter = writer;
            }

            if (activeSheet != null)
            {
                CurrentSheet = activeSheet;
            }

            CreateReport(filterStates, dateFrom, dateTo, limitByStates, limitByTime, dontClose);
        }

        public void CreateReport(List<int> filterStates, DateTime dateFrom, DateTime dateTo, bool limitByStates,
            bool limitByTime, bool dontClose)
        {
            DrawZeroBorder = true;

            // LimitByTime must be set before LoadReportData, because that method passes this
            // field, not the parameter, to the project service.
            LimitByTime = limitByTime;
            reportDateFrom = dateFrom;
            reportDateTo = dateTo;

            // Row references are reset for each run because the assignment sheet is written anew.
            employeeReferenceRows = new Dictionary<int, Dictionary<int, int>>();

            // LoadReportData has to run first. It fills finishedDays, which ProcessList needs,
            // loads the message data read below, and creates the Sheets dictionary whose two
            // entries receive their entities further down.
            LoadReportData(filterStates, dateFrom, dateTo, limitByStates);

            // Initialize and process result data
            SortedList<DateTime, TimeRecordReportData> sortedTimeEntries = new SortedList<DateTime, TimeRecordReportData>();
            sortedAssignments = new List<ProjectRefEmployeeData>();
            // Both lists are shared by all three ProcessList calls, so a project or employee that
            // appears in both regular and archive bookings is counted once.
            List<int> countedProjects = new List<int>();
            List<int> countedEmployees = new List<int>();
            actualProjectCount = 0;
            actualEmployeeCount = 0;

            // Rebuilt on every run from the freshly loaded assignments, so assignments from an
            // earlier run do not remain.
            employeeAssignments = new Dictionary<int, Dictionary<int, Dictionary<int, ProjectRefEmployeeData>>>();
            // Assignments are grouped by employee, then by the customer of the project (-1 when
            // the project is not cached), then by project; later duplicates for the same project
            // are dropped.
            foreach (var assignment in TimeRecordReportMessageData.Assignments)
            {
                if (!employeeAssignments.ContainsKey(assignment.MitarbeiterId))
                    employeeAssignments.Add(assignment.MitarbeiterId, new Dictionary<int, Dictionary<int, ProjectRefEmployeeData>>());

                // GetPriceOrCostValue looks assignments up by the booking's customer id. An
                // assignment filed under -1 is therefore found only for a booking whose customer
                // id is also -1.
                ProjectData project = cacheManager.ProjectCache.Get(assignment.ProjektId);
                int customerId = project != null ? project.CustomerId : -1;
                if (!employeeAssignments[assignment.MitarbeiterId].ContainsKey(customerId))
                    employeeAssignments[assignment.MitarbeiterId].Add(customerId, new Dictionary<int, ProjectRefEmployeeData>());

                if (!employeeAssignments[assignment.MitarbeiterId][customerId].ContainsKey(assignment.ProjektId))
                    employeeAssignments[assignment.MitarbeiterId][customerId].Add(assignment.ProjektId, assignment);
            }

            // Flattening the nested dictionaries gives the row order of the assignment sheet,
            // grouped by employee and customer.
            foreach (var employee in employeeAssignments)
                foreach (var customer in employee.Value)
                    foreach (var project in customer.Value)
                        sortedAssignments.Add(project.Value);

            // Regular, archive and temp bookings are merged into one list sorted by date, each
            // flagged with its source.
            ProcessList(sortedTimeEntries, TimeRecordReportMessageData.Regular, countedProjects, countedEmployees, false, false);
            // The order of these calls decides the order within one day. Each collision moves a
            // key one millisecond past the keys already present, so for bookings on the same date
            // the regular ones get the earliest keys, then archive, then temp.
            ProcessList(sortedTimeEntries, TimeRecordReportMessageData.Archive, countedProjects, countedEmployees, true, false);
            ProcessList(sortedTimeEntries, TimeRecordReportMessageData.Temp, countedProjects, countedEmployees, false, true);

            // The bookings sheet receives the SortedList itself, so its rows are enumerated as
            // KeyValuePair items in key order; GetExcelRowValue unwraps each pair.
            Sheets["EmployeeAssignment"].Entities = sortedAssignments;
            Sheets["Bookings"].Entities = sortedTimeEntries;

            // Handlers are removed before being added again so repeated report runs do not attach
            // them twice.
            FinishedSheet -= ExcelTimeRecordReportFinishedSheet;
            AfterWriteCellValue -= TimeRecordReportControllerAfterWriteCellValue;
            FinishedSheet -= ExcelTimeRecordReportFinishedSheet;
            // The after-write handler must be attached before the sheets are written. The rows it
            // records are what the bookings sheet formulas reference.
            AfterWriteCellValue += TimeRecordReportControllerAfterWriteCellValue;
            FinishedSheet += ExcelTimeRecordReportFinishedSheet;

            // The sheet opened first is the pivot sheet or the chart sheet when the pivot option
            // and the matching initial sheet option are set, and otherwise the bookings sheet.
            ToBeActivatedSheet = OptionActive("ShowPivot") && OptionActive("InitialSheetPivot")
                ? Template.PivotTableSettings[0].SheetName
                : OptionActive("ShowPivot") && OptionActive("InitialSheetGraph")
                    ? "Buchungen - Diagramm"
                    : "Buchungen";

            // The base CreateReport writes the sheets from the Entities set above. FinalizeAndShow
            // runs only when dontClose is true.
            CreateReport(true);
            if (dontClose)
                FinalizeAndShow();
        }

        /// <summary>
        /// Get the task path
        /// </summary>
        /// <param name="tasks">a list with all task to get parent items</param>
        /// <param name="task">the task where we should get the path</param>
        string GetPath(Dictionary<Guid, ProjectTaskData> tasks, ProjectTaskData task)
        {
            var dest = string.Empty;
            var item = task;
            // Walks up the task parents and joins names with a backslash, stopping at a root or
            // hidden task or a parent missing from the dictionary; a task without any named level
            // gives "/".
            while (item != null && !item.IsRoot && !item.IsHidden)
            {
                // For a task Design under Phase 1 under the project root, the first pass sets dest
                // to Design. The loop then moves to Phase 1 and prefixes it, giving Phase
                // 1\Design, and stops at the root. A null task or a root task returns "/".
                dest = item.Name + (dest == string.Empty ? string.Empty : @"\" + dest);
                // The parent is looked up by ParentGuid in the passed dictionary. A parent that is
                // not there ends the walk with the path collected so far instead of throwing.
                item = !item.ParentGuid.HasValue || !tasks.ContainsKey(item.ParentGuid.Value)
                    ? null
                    : tasks[item.ParentGuid.Value];
            }

            return dest != string.Empty ? dest : @"/";
        }

        /// <summary>
        /// Turns each raw booking of one source into a TimeRecordReportData row filled from the
        /// caches. It applies the finished-day filter, resolves the price list and the price list
        /// item, and adds the row to the shared sorted list under a unique key. The archive and
        /// temp flags mark the source for the id prefix and the source columns.
        /// </summary>
        void ProcessList(SortedList<DateTime, TimeRecordReportData> sortedTimeEntries, List<ZeitEintragData> data,
            List<int> countedProjects, List<int> countedEmployees, bool archive, bool temp)
        {
            foreach (var item in data)
            {
                // Unless unfinished days are shown, a booking is kept only when its employee has
                // that calendar day in the finished list.
                if (!OptionActive("ShowUnFinishedDays") &&
                    (!finishedDays.ContainsKey(item.MitarbeiterId) || !finishedDays[item.MitarbeiterId].Contains(item.Datum.Date)))
                {
                    continue;
                }

                // A booking whose task id is not cached gets a null Task. GetPath then returns
                // "/", and the task columns show their placeholder or null.
                ProjectTaskData task = cacheManager.GetProjectTaskById(item.VorgangId);

                var timeRecord = new TimeRecordReportData
                {
                    TimeRecord = item,
                    Project = cacheManager.ProjectCache.Get(item.ProjektId),
                    Customer = cacheManager.CustomerCache.Get(item.KundeId),
                    Task = task,
                    TaskPath = GetPath(cacheManager.ProjectTaskCache.GetDictionary(), task),
                    Employee = cacheManager.EmployeeCache.Get(item.MitarbeiterId),
                    Archive = archive,
                    Temp = temp
                };
                // The price list comes from the project, else from the customer default, else from
                // the global default; a customer missing from the cache yields Guid.Empty, which
                // is not null, so the global default is not used in that case.
                var priceListGuid = timeRecord.Project != null && timeRecord.Project.PriceListGuid.HasValue
                    ? timeRecord.Project.PriceListGuid.Value
                    : (cacheManager.CustomerCache.Get(timeRecord.TimeRecord.KundeId) is CustomerData customer ? customer.DefaultPriceList : Guid.Empty) ?? PriceList.DefaultPriceListGuid;

                // The resolved price list is fetched here. Its activity type assignments drive the
                // price list item lookup below.
                var priceList = cacheManager.GetPriceListFromCache(priceListGuid);

                timeRecord.PriceList = priceList.InternalData;

                if (timeRecord.TimeRecord.ActivityTypeGuid.HasValue)
                {
                    // The first assignment whose activity type matches the booking supplies the
                    // price list item; a booking with no match keeps a null item and shows "  -".
                    foreach (KeyValuePair<Guid, PriceListItemAssignment> aPriceListItemAssignemnt in priceList.ActivityTypeAssignments)
                    {
                        if (aPriceListItemAssignemnt.Value.ActivityTypeGuid == timeRecord.TimeRecord.ActivityTypeGuid.Value)
                        {
                            timeRecord.PriceListItem = cacheManager.PriceListItemCache.Get(aPriceListItemAssignemnt.Value.PriceListItemGuid);
                            timeRecord.PriceListItemAssignment = aPriceListItemAssignemnt.Value.InternalData;
                            break;
                        }
                    }
                }
                // The key starts at midnight of the booking date, so the time of day does not
                // affect the order. Three bookings on one day get keys 0, 1 and 2 milliseconds
                // after midnight.
                DateTime bookingDate = item.Datum.Date;
                // Avoid duplicate entries
                while (sortedTimeEntries.ContainsKey(bookingDate))
                {
                    bookingDate = bookingDate.AddMilliseconds(1);
                }

                sortedTimeEntries.Add(bookingDate, timeRecord);

                // These lists count distinct projects and employees across all three booking
                // sources for the report title.
                if (!countedProjects.Contains(timeRecord.TimeRecord.ProjektId))
                {
                    actualProjectCount++;
                    countedProjects.Add(timeRecord.TimeRecord.ProjektId);
                }

                if (!countedEmployees.Contains(timeRecord.TimeRecord.MitarbeiterId))
                {
                    actualEmployeeCount++;
                    countedEmployees.Add(timeRecord.TimeRecord.MitarbeiterId);
                }
            }
        }
        /// <summary>
        /// Attached to AfterWriteCellValue in CreateReport. It reacts only to the name column of
        /// the assignment sheet and keeps only the first row per employee and project, so a later
        /// row for the same pair cannot move the formula target.
        /// </summary>
        private void TimeRecordReportControllerAfterWriteCellValue(
            Prime.Entities.ReportColumnTemplateView column, object entity, int currentRow)
        {
            if (column.Name == "EmployeeAssignmentName")
            {
                // Records the first sheet row of each employee and project pair so booking rows
                // can reference that assignment's rate cells.
                if (entity is ProjectRefEmployeeData data)
                {
                    if (!employeeReferenceRows.ContainsKey(data.MitarbeiterId))
                        employeeReferenceRows.Add(data.MitarbeiterId, new Dictionary<int, int>());
                    if (!employeeReferenceRows[data.MitarbeiterId].ContainsKey(data.ProjektId))
                        employeeReferenceRows[data.MitarbeiterId].Add(data.ProjektId, currentRow);
                }
            }
        }

        /// <summary>
        /// Finish the excel sheet
        /// </summary>
        public void ExcelTimeRecordReportFinishedSheet(Sheet sheet, BaseReportSheet baseSheet, SpreadsheetWriter writer)
        {
            // Runs for every finished sheet. It changes nothing unless UseFgr is set, FgRp or FgR
            // is active, and the sheet title matches.
            if (UseFgr)
            {              
                if (OptionActive("FgRp") || OptionActive("FgR"))
                {
                    // Only the sheet titled with today's date gets its first data row colored in
                    // the FGR column.
                    if (baseSheet.Title == "Projektübersicht " + DateTime.Now.ToShortDateString())
                    {
                        // Color the FGR column
                        CurrentSheet.Cell(HeaderRow + 1, OptionActive("UseFgRpFirst")
                            ? Columns["FgRp"].ColumnIndex + 1
                            : Columns["FgRgk"].ColumnIndex + 1).FontColor = Color.FromArgb(0, 0, 192).ToArgb();
                    }
                }
            }
        }

        #region Preparation 

        /// <summary>
        /// Stores the services, caches, state texts and employee that every later step reads.
        /// LoadReportData, ProcessList and all value getters use cacheManager and the services
        /// directly, so this method must run before CreateReport.
        /// </summary>
        public void Initialize(
            ICacheManager initializedCacheManager, 
            IProjectService initializedProjectService, 
            Dictionary<int, string> accountingStates, 
            Dictionary<int, string> processStates, 
            Employee employee,
            IEmployeeService initializedEmployeeService)
        {
            employeeService = initializedEmployeeService;
            this.accountingStates = accountingStates;
            this.processStates = processStates;
            cacheManager = initializedCacheManager;
            projectService = initializedProjectService;
            Employee = employee;
            // Price and task caches are refreshed so report values use current price lists and
            // task trees.
            cacheManager.PriceListCache.Refresh();
            cacheManager.PriceListItemCache.Refresh();
            cacheManager.PriceListItemAssignmentCache.Refresh();
            cacheManager.ProjectTaskCache.Refresh();
            DeterminePrivileges();
        }

        
        /// <summary>
        /// Turns the report options into id lists, loads employee contracts, and fetches all report
        /// data from the project service in one call. It then builds the finished-day lookup and
        /// finally creates the columns and sheet definitions. It reads LimitByTime, Employees and
        /// Projects from the instance, so these must be set before it runs.
        /// </summary>
        public void LoadReportData(List<int> filterStates, DateTime dateFrom, DateTime dateTo, bool limitByStates)
        {
            // ShowActiveCustomer adds 1, ShowActiveProject 2, ShowActiveTask 3, ShowActiveBranch
            // 4, ShowActiveDepartment 5 and ShowActiveEmployee 6. The inactive list below uses the
            // same codes, so one code can appear in both lists.
            var showActiveEntities = new List<int>();
            if (OptionActive("ShowActiveCustomer"))
            {
                showActiveEntities.Add(1);
            }

            if (OptionActive("ShowActiveProject"))
            {
                showActiveEntities.Add(2);
            }

            if (OptionActive("ShowActiveTask"))
            {
                showActiveEntities.Add(3);
            }

            if (OptionActive("ShowActiveBranch"))
            {
                showActiveEntities.Add(4);
            }

            if (OptionActive("ShowActiveDepartment"))
            {
                showActiveEntities.Add(5);
            }

            if (OptionActive("ShowActiveEmployee"))
            {
                showActiveEntities.Add(6);
            }

            var showInActiveEntities = new List<int>();
            if (OptionActive("ShowInActiveCustomer"))
            {
                showInActiveEntities.Add(1);
            }


            if (OptionActive("ShowInActiveProject"))
            {
                showInActiveEntities.Add(2);
            }


            if (OptionActive("ShowInActiveTask"))
            {
                showInActiveEntities.Add(3);
            }


            if (OptionActive("ShowInActiveBranch"))
            {
                showInActiveEntities.Add(4);
            }


            if (OptionActive("ShowInActiveDepartment"))
            {
                showInActiveEntities.Add(5);
            }


            if (OptionActive("ShowInActiveEmployee"))
            {
                showInActiveEntities.Add(6);
            }


            // The assignment list has its own numbering: ShowAssignmentsCustomer adds 1,
            // ShowAssignmentsProject 2 and ShowAssignmentsEmployee 3. Code 3 here is not the same
            // code as in the two lists above.
            var assignmentShowEntities = new List<int>();
            if (OptionActive("ShowAssignmentsCustomer"))
            {
                assignmentShowEntities.Add(1);
            }

            if (OptionActive("ShowAssignmentsProject"))
            {
                assignmentShowEntities.Add(2);
            }

            if (OptionActive("ShowAssignmentsEmployee"))
            {
                assignmentShowEntities.Add(3);
            }

            // Each TimeRecordAccountingStateFilterN option adds N, for N from 0 to 9. With none
            // active, the service receives an empty list.
            var accountingStatesIds = new List<int>();
            if (OptionActive("TimeRecordAccountingStateFilter0"))
            {
                accountingStatesIds.Add(0);
            }

            if (OptionActive("TimeRecordAccountingStateFilter1"))
            {
                accountingStatesIds.Add(1);
            }

            if (OptionActive("TimeRecordAccountingStateFilter2"))
            {
                accountingStatesIds.Add(2);
            }

            if (OptionActive("TimeRecordAccountingStateFilter3"))
            {
                accountingStatesIds.Add(3);
            }

            if (OptionActive("TimeRecordAccountingStateFilter4"))
            {
                accountingStatesIds.Add(4);
            }

            if (OptionActive("TimeRecordAccountingStateFilter5"))
            {
                accountingStatesIds.Add(5);
            }

            if (OptionActive("TimeRecordAccountingStateFilter6"))
            {
                accountingStatesIds.Add(6);
            }

            if (OptionActive("TimeRecordAccountingStateFilter7"))
            {
                accountingStatesIds.Add(7);
            }

            if (OptionActive("TimeRecordAccountingStateFilter8"))
            {
                accountingStatesIds.Add(8);
            }

            if (OptionActive("TimeRecordAccountingStateFilter9"))
            {
                accountingStatesIds.Add(9);
            }

            // Same scheme for process filters: TimeRecordAccountingProcessFilterN adds N, for N
            // from 0 to 3.
            var accountingProcessIds = new List<int>();
            if (OptionActive("TimeRecordAccountingProcessFilter0"))
            {
                accountingProcessIds.Add(0);
            }

            if (OptionActive("TimeRecordAccountingProcessFilter1"))
            {
                accountingProcessIds.Add(1);
            }

            if (OptionActive("TimeRecordAccountingProcessFilter2"))
            {
                accountingProcessIds.Add(2);
            }

            if (OptionActive("TimeRecordAccountingProcessFilter3"))
            {
                accountingProcessIds.Add(3);
            }

            // Rebuilt on every load, so contracts of employees no longer in Employees do not
            // remain.
            employeeContracts = new Dictionary<int, List<EmployeeContractSettingsData>>();
            // Contracts are grouped by employee so GetContractValue can pick the one valid on a
            // date.
            BinarySerializableList<EmployeeContractSettingsData> temp = employeeService.GetAllEmployeeContractSettingsByList(Employees);
            foreach (var record in temp)
            {
                if (!employeeContracts.ContainsKey(record.EmployeeId))
                    employeeContracts.Add(record.EmployeeId, new List<EmployeeContractSettingsData>());
                employeeContracts[record.EmployeeId].Add(record);
            }

            // When state limiting is off, an empty state list is passed instead of filterStates.
            TimeRecordReportMessageData = projectService.GetTimeRecordReportData(Projects, Employees, LimitByTime,
                showActiveEntities, showInActiveEntities,
                limitByStates, limitByStates ? filterStates : new List<int>(),
                OptionActive("ShowOnlyPlanned"), dateFrom, dateTo, OptionActive("ShowArchive"), OptionActive("ShowRegular"), OptionActive("ShowTempRecords"),
                OptionActive("ShowDirectBookings"), OptionActive("ShowAssignments"), assignmentShowEntities,
                OptionActive("TempRecordsReplaceOriginal"), accountingStatesIds, accountingProcessIds,
                PrimeSettings.UseAccounting);

            sortedAssignments = new List<ProjectRefEmployeeData>();

            finishedDays = new Dictionary<int, List<DateTime>>();
            // Finished days from regular and archive data are merged per employee as dates without
            // time, with no repeats.
            foreach (var day in TimeRecordReportMessageData.Finished)
            {
                if (!finishedDays.ContainsKey(day.EmployeeId))
                    finishedDays.Add(day.EmployeeId, new List<DateTime>());

                if (!finishedDays[day.EmployeeId].Contains(day.Day.Date))
                    finishedDays[day.EmployeeId].Add(day.Day.Date);
            }
            foreach (var day in TimeRecordReportMessageData.FinishedArchive)
            {
                if (!finishedDays.ContainsKey(day.EmployeeId))
                    finishedDays.Add(day.EmployeeId, new List<DateTime>());

                if (!finishedDays[day.EmployeeId].Contains(day.Day.Date))
                    finishedDays[day.EmployeeId].Add(day.Day.Date);
            }

            // Create all columns from configured template
            CreateExcelTimeRecordReportColumnsByTemplate(false);
        }

        /// <summary>
        /// Returns a rate from the employee contract valid on the date, or zero when the employee
        /// has no contract then or the key matches no rate.
        /// </summary>
        public decimal GetContractValue(string key, int employeeId, DateTime date)
        {
            // Contracts valid from day 10 and day 40: for day 25 only the first qualifies, and for
            // day 50 the second wins because its ValidFrom is later. The comparison is strict, so
            // of two contracts with the same ValidFrom the first in list order is kept.
            EmployeeContractSettingsData selectedContract = null;
            // An employee with no contract records at all gets zero, which makes every
            // contract-based amount for that employee zero.
            if (employeeContracts.ContainsKey(employeeId))
            {
                DateTime? selectedFrom = null;
                foreach (var contractRecord in employeeContracts[employeeId])
                {
                    // Picks the contract with the latest ValidFrom that is not after the given
                    // date; if none qualifies, zero is returned.
                    if ((!selectedFrom.HasValue || (contractRecord.ValidFrom > selectedFrom)) &&
                    contractRecord.ValidFrom <= date)
                    {
                        selectedContract = contractRecord;
                        selectedFrom = contractRecord.ValidFrom;
                    }
                }
            }
            // Endings are tested in the order Cost1, Cost2, Price1, Price2, and the first match
            // decides. A key that matches none returns zero.
            if (selectedContract != null)
            {
                // The key is matched by its ending, so "EmployeeCosts1" and
                // "EmployeeCosts1Historic" with the prefix removed both map to Cost1.
                if (key.EndsWith("Cost1") || key.EndsWith("Costs1"))
                {
                    return selectedContract.Cost1;
                }
                if (key.EndsWith("Cost2") || key.EndsWith("Costs2"))
                {
                    return selectedContract.Cost2;
                }
                if (key.EndsWith("Price1") || key.EndsWith("Price1"))
                {
                    return selectedContract.Price1;
                }
                if (key.EndsWith("Price2") || key.EndsWith("Price2"))
                {
                    return selectedContract.Price2;
                }
            }
            return decimal.Zero;
        }


        /// <summary>
        /// Builds the columns from the template, then replaces Sheets with exactly two sheet
        /// definitions. reapplyTemplate is only passed through to CreateColumnsFromTemplate.
        /// </summary>
        public void CreateExcelTimeRecordReportColumnsByTemplate(bool reapplyTemplate)
        {
            CreateColumnsFromTemplate(reapplyTemplate);
            Sheets = new Dictionary<string, BaseReportSheet>();
            // The title Preise Kosten must match the sheet name in the formulas built by
            // GetPriceOrCostValue. This sheet is visible only with ShowAssignmentsEmployee, the
            // same option that decides whether those formulas are produced.
            Sheets.Add(
                "EmployeeAssignment",
                new BaseReportSheet
                {
                    Name = "EmployeeAssignment",
                    Title = "Preise Kosten",
                    Description = "Zuweisungsübersicht  - " + DateTime.Now.ToShortDateString(),
                    IsVisible = OptionActive("ShowAssignmentsEmployee"),
                    CreatePivot = false,
                    AddChart = false,
                    ChartType = -1,
                    ChartFontSize = -1,
                });

            // The bookings sheet is always visible. ShowPivot adds both a pivot table and a
            // stacked 3D column chart, and CreateReport's choice of the first sheet shown also
            // depends on that option.
            Sheets.Add(
                "Bookings",
                new BaseReportSheet
                {
                    Name = "Bookings",
                    Title = "Buchungen",
                    Description = "Buchungen - " + DateTime.Now.ToShortDateString(),
                    FirstActiveSheet = false,
                    IsVisible = true,
                    CreatePivot = OptionActive("ShowPivot"),
                    AddChart = OptionActive("ShowPivot"),
                    ChartType = ExcelChartType.Column3DStacked,
                    ChartFontSize = 8,
                });
        }

        #endregion

        #region ExcelRow API


        /// <summary>
        /// This method will be reimplemented here. The entity is not of a specified type and only in this controller distingtable
        /// </summary>
        /// <returns>The value for the column</returns>
        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            // Rows arrive as sorted booking pairs, assignment records, or plain strings for title
            // cells, which are read without a booking.
            if (data is KeyValuePair<DateTime, TimeRecordReportData>)
            {
                // The key only orders the bookings; the cell value comes from the booking in
                // Value.
                return GetExcelRowValueBookings(column, ((KeyValuePair<DateTime, TimeRecordReportData>) data).Value, -1, string.Empty);
            }


            if (data is ProjectRefEmployeeData)
            {
                return GetExcelRowValueAssignment(column, data as ProjectRefEmployeeData, -1, string.Empty);
            }


            if (data is string s)
            {
                // A string row carries no booking, so null is passed in its place. Only columns
                // that do not read the booking, such as ReportTitle, can be served this way.
                return GetExcelRowValueBookings(column, null, 0, s);
            }

            // Any other entity type falls back to the base controller's value lookup.
            return base.GetExcelRowValue(column, data);
        }



        #endregion

        public override List<string> GetAllSheetTitles()
        {
            // Returns the base titles unchanged.
            return base.GetAllSheetTitles();
        }


        #region Excel-Row
        /// <summary>
        /// Maps an assignment sheet column to a value of one assignment record. The rate columns
        /// return the raw numbers that booking formulas reference, and any column name not listed
        /// throws.
        /// </summary>
        public object GetExcelRowValueAssignment(ReportColumnTemplateView column, ProjectRefEmployeeData employeeAssignment, int employeeId, string value)
        {
            switch (column.Name)
            {
                case "EmployeeAssignmentCustomer":
                    // The customer is not stored on the assignment; it is reached through the
                    // project's CustomerId. Both the project and its customer must be cached, or
                    // K.A. is written.
                    if (cacheManager.ProjectCache.Get(employeeAssignment.ProjektId) == null ||
                        cacheManager.CustomerCache.Get(cacheManager.ProjectCache.Get(employeeAssignment.ProjektId).CustomerId) == null)
                    {
                        return "K.A.";
                    }

                    return cacheManager.CustomerCache.Get(cacheManager.ProjectCache.Get(employeeAssignment.ProjektId).CustomerId).Bezeichnung;

                case "EmployeeAssignmentProject":
                    if (cacheManager.ProjectCache.Get(employeeAssignment.ProjektId) == null)
                    {
                        return "K.A.";
                    }
                    return cacheManager.ProjectCache.Get(employeeAssignment.ProjektId).Name;

                case "EmployeeAssignmentName":
                    return cacheManager.EmployeeCache.Get(employeeAssignment.MitarbeiterId).LastName + ", " +
                        cacheManager.EmployeeCache.Get(employeeAssignment.MitarbeiterId).FirstName;

                // These four rates line up with the literal fallback in GetPriceOrCostValue: Price
                // with StundensatzExtern, Price2 with Steuerselbstkosten, Costs with
                // StundensatzIntern and FullCosts with KumulierteKosten.
                case "EmployeeAssignmentPrice":
                    return employeeAssignment.StundensatzExtern;

                case "EmployeeAssignmentPrice2":
                    return employeeAssignment.Steuerselbstkosten;

                case "EmployeeAssignmentCosts":
                    return employeeAssignment.StundensatzIntern;

                case "EmployeeAssignmentFullCosts":
                    return employeeAssignment.KumulierteKosten;
                default:
                    throw new Exception("did not find" + column.Name);
            }
        }

        /// <summary>
        /// Maps one bookings sheet column to a value for one booking. A missing cached entity gives
        /// the text "  -", yes and no values are written as Ja and Nein, a hidden project blanks
        /// its project and task columns, and an unknown column name throws.
        /// </summary>
        public object GetExcelRowValueBookings(ReportColumnTemplateView column, TimeRecordReportData timeRecord, int employeeId, string value)
        {
            switch (column.Name)
            {
                #region Predists
                case "ReportTitle":
                    // The counts are read when the title cell is written, so they cover every
                    // booking that passed ProcessList's finished-day filter across all three
                    // sources.
                    var title = "Excel Auswertung";
                    if (LimitByTime)
                    {
                        title = title + " von " + reportDateFrom.ToShortDateString() + " bis " + reportDateTo.ToShortDateString();
                    }

                    title = title + " für " + actualProjectCount.ToString() + " Projekte";
                    title = title + " und " + actualEmployeeCount.ToString() + " Mitarbeiter";
                    return title;
                // The product flag is checked first, so a customer marked CustomerIsProduct shows
                // Produkt even if it is the firm customer.
                case "Area":
                    if (timeRecord.Customer != null)
                    {
                        if (timeRecord.Customer.CustomerIsProduct)
                        {
                            return "Produkt";
                        }
                        // Customer Id 1 is treated as internal here and in the category lookup.
                        return timeRecord.Customer.Id == CustomerData.FIRM_CUSTOMER ? "Intern" : "Kunde";
                    }
                    return "  -";
                case "Category":
                    CategoryData category = null;
                    if (timeRecord.Customer != null )
                    {
                        // For the internal customer the category comes from the project, otherwise
                        // from the customer.
                        category = timeRecord.Customer.Id == CustomerData.FIRM_CUSTOMER
                            ? (timeRecord.Project != null && timeRecord.Project.CategoryId.HasValue
                                ? cacheManager.CategoryCache.Get(timeRecord.Project.CategoryId.Value)
                                : null)
                            : cacheManager.CategoryCache.Get(timeRecord.Customer.CategoryId);
                    }

                    if (category != null)
                        return category.Name;
                    // Without a category, the firm customer still reads Intern and every other
                    // booking reads the placeholder.
                    return timeRecord.Customer != null && timeRecord.Customer.Id == CustomerData.FIRM_CUSTOMER ? "Intern" : "  -";
                #endregion

                #region Customer
                case "CustomerActive":
                    return timeRecord.Customer != null && timeRecord.Customer.IsAktiv ? "Ja" : "Nein";
                case "CustomerName":
                    return timeRecord.Customer != null ? timeRecord.Customer.Bezeichnung : "  -";
                case "CustomerNumber":
                    return timeRecord.Customer != null ? timeRecord.Customer.Number : "  -";
                case "CustomerShortCode":
                    return timeRecord.Customer != null ? timeRecord.Customer.Kuerzel : "  -";
                #endregion

                #region Project
                case "ProjectActive":
                    return timeRecord.Project != null && timeRecord.Project.IsActive ? "Ja" : "Nein";
                case "ProjectName":
                    // Project columns tell two cases apart: a missing project shows the
                    // placeholder, while a hidden project shows an empty string.
                    return timeRecord.Project != null ? (!timeRecord.Project.IsHidden ? timeRecord.Project.Name : "") : "  -";
                case "ProjectNumber":
                    return timeRecord.Project != null ? (!timeRecord.Project.IsHidden ? timeRecord.Project.Number : "") : "  -";
                case "ProjectState":
                    return timeRecord.Project != null ? (!timeRecord.Project.IsHidden ? (this.cacheManager.ProjectPhaseCache.Get(timeRecord.Project.Status) == null ? string.Empty : this.cacheManager.ProjectPhaseCache.Get(timeRecord.Project.Status).Bezeichnung) : "") : "  -";
                #endregion

                #region Task
                case "TaskActive":
                    // A missing task and a task whose Active value is below 1 both count as
                    // inactive.
                    return timeRecord.Task == null || timeRecord.Task.Active < 1 ? "Nein" : "Ja";
                case "TaskLevel":
                    // Task detail columns are blank for the root task or a hidden project and show
                    // the placeholder when the task is missing. TaskPath uses the path GetPath
                    // built in ProcessList.
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? timeRecord.Task.Level.ToString() : "") : "  -";
                case "TaskName":
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? timeRecord.Task.Name : "") : "  -";
                case "TaskNumber":
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? timeRecord.Task.Number : "") : "  -";
                case "TaskPath":
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? timeRecord.TaskPath : "") : "  -";
                case "TaskPosition":
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? timeRecord.Task.Position.ToString() : "") : "  -";
                case "TaskPSPCode":
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? timeRecord.Task.PspCode : "") : "  -";
                case "TaskStart":
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? timeRecord.Task.StartDate : (DateTime?)null) : (DateTime?)null;
                case "TaskEnd":
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? timeRecord.Task.FinishDate : (DateTime?)null) : (DateTime?)null;
                case "TaskType":
                    return timeRecord.Task != null ? (!timeRecord.Task.IsRoot && !timeRecord.Project.IsHidden ? (!timeRecord.Task.IsAccompanying ? (!timeRecord.Task.IsMilestone ? (!timeRecord.Task.IsExtern ? "Normal" : "Extern") : "Meilenstein") : "Begleitend") : "") : "  -";
                #endregion

                #region Branch and Department
                // Branch is taken from the employee's department. BranchActive below uses the
                // branch id stored on the booking, so the two columns can refer to different
                // branches.
                case "Branch":
                    {
                        var department = timeRecord.Employee != null ? cacheManager.DepartmentCache.Get(timeRecord.Employee.DepartmentId) : null;
                        if (department == null || cacheManager.BranchCache.Get(department.BranchId) == null)
                        {
                            return "  -";
                        }

                        return cacheManager.BranchCache.Get(department.BranchId).Name;
                    }
                case "BranchActive":
                    return cacheManager.BranchCache.Get(timeRecord.TimeRecord.FilialeId) != null
                        ? cacheManager.BranchCache.Get(timeRecord.TimeRecord.FilialeId).ItemActive ? "Ja" : "Nein"
                        : "  -";
                // Department comes from the employee record. DepartmentActive below uses the
                // department id stored on the booking.
                case "Department":
                    return timeRecord.Employee != null && cacheManager.DepartmentCache.Get(timeRecord.Employee.DepartmentId) != null
                        ? cacheManager.DepartmentCache.Get(timeRecord.Employee.DepartmentId).Name
                        : "  -";
                case "DepartmentActive":
                    return cacheManager.DepartmentCache.Get(timeRecord.TimeRecord.AbteilungId) != null
                        ? cacheManager.DepartmentCache.Get(timeRecord.TimeRecord.AbteilungId).ItemActive ? "Ja" : "Nein"
                        : "  -";
                #endregion

                #region Employee
                // These employee columns look the employee up in the cache by the booking's id
                // again rather than using timeRecord.Employee, which ProcessList read from the
                // same cache.
                case "EmployeeActive":
                    return cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId) != null
                        ? cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId).ItemActive ? "Ja" : "Nein"
                        : "  -";
                case "EmployeeName":
                    return timeRecord.Employee == null ? "  -" : timeRecord.Employee.LastName + ", " + timeRecord.Employee.FirstName;
                case "EmployeeNumber":
                    return timeRecord.Employee == null ? "  -" : timeRecord.Employee.Number;
                case "EmployeeShortCode":
                    return timeRecord.Employee == null ? "  -" : timeRecord.Employee.ShortCode;
                case "EmployeeUserName":
                    if (timeRecord.Employee == null)
                    {
                        return "  -";
                    }

                    return timeRecord.Employee.UserName;
                case "EmployeePositionCode":
                    return cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId) != null
                        ? cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId).PositionCode
                        : "  -";
                case "EmployeeFreeField1":
                    return cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId) != null
                        ? cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId).FreeField1
                        : "  -";
                case "EmployeeFreeField2":
                    return cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId) != null
                        ? cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId).FreeField2
                        : "  -";
                case "EmployeeFreeField3":
                    return cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId) != null
                        ? cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId).FreeField3
                        : "  -";
                case "EmployeeFreeField4":
                    return cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId) != null
                        ? cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId).FreeField4
                        : "  -";
                case "EmployeeFreeField5":
                    return cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId) != null
                        ? cacheManager.EmployeeCache.Get(timeRecord.TimeRecord.MitarbeiterId).FreeField5
                        : "  -";
                #endregion

                #region Booking
                case "BookingDate":
                    // The full stored date is returned here, while the sort key and the
                    // finished-day check use only its date part.
                    return timeRecord.TimeRecord.Datum;
                case "BookingDay":
                    return timeRecord.TimeRecord.Datum.Day;
                case "BookingMonth":
                    return timeRecord.TimeRecord.Datum.Month;
                case "BookingYear":
                    return timeRecord.TimeRecord.Datum.Year;
                case "BookingWeek":
                    return new WeekDay().GetWeek(timeRecord.TimeRecord.Datum);
                case "BookingWeekDay":
                    // Day names are German two-letter abbreviations from Monday to Sunday; the
                    // default branch returns an empty string.
                    switch (timeRecord.TimeRecord.Datum.DayOfWeek)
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
                            return string.Empty;
                    }

                case "BookingQuarter":
                    return quarterDay.GetQuarter(timeRecord.TimeRecord.Datum);
                #endregion

                #region Price list
                case "PriceListName":
                    // Price list and item were resolved in ProcessList. The item stays null when
                    // the booking has no activity type or no assignment in the price list matches
                    // it.
                    if (timeRecord.PriceList == null)
                    {
                        return "  -";
                    }

                    return timeRecord.PriceList.Name;
                case "PriceListItemPosition":
                    if (timeRecord.PriceListItem == null)
                    {
                        return "  -";
                    }

                    return timeRecord.PriceListItem.Position;
                case "PriceListActivityTypeName":
                    if (timeRecord.PriceListItem == null)
                    {
                        return "  -";
                    }

                    return timeRecord.PriceListItem.Name;
                #endregion

                #region Time
                case "TimeRecordFrom":
                    // From and to times are written as 24-hour HH:mm text, and as an empty string
                    // when not recorded.
                    return timeRecord.TimeRecord.VonZeit.HasValue
                        ? timeRecord.TimeRecord.VonZeit.Value.ToString("HH:mm")
                        : string.Empty;

                case "TimeRecordTo":
                    return timeRecord.TimeRecord.BisZeit.HasValue
                        ? timeRecord.TimeRecord.BisZeit.Value.ToString("HH:mm")
                        : string.Empty;

                case "TimeRecordBreak":
                    // Break and booked time are stored in minutes; days divide the hours by
                    // HoursPerDay, so 240 minutes at 8 hours per day is 0.5.
                    return timeRecord.TimeRecord.MittagMin == null
                        ? 0
                        : (decimal)timeRecord.TimeRecord.MittagMin.Value / 60 / this.HoursPerDay;

                case "TimeRecordBreakHours":
                    return timeRecord.TimeRecord.MittagMin == null ? decimal.Zero : (decimal)timeRecord.TimeRecord.MittagMin.Value / 60;

                // The booked duration is stored in minutes: 90 minutes gives 1.5 hours. In
                // TimeRecordBooked, 480 minutes at 8 hours per day gives 1.0 day.
                case "TimeRecordBookedHours":
                    return (decimal)timeRecord.TimeRecord.ZeitDauer / 60;

                case "TimeRecordBooked":
                    return (decimal)timeRecord.TimeRecord.ZeitDauer / 60 / this.HoursPerDay;

                // All price and cost columns share GetPriceOrCostValue, which returns text: either
                // an amount or an Excel formula.
                case "CustomerPrice":
                case "CustomerPriceHistoric":
                case "ProjectPrice":
                case "ProjectPriceHistoric":
                case "PriceListPrice":
                case "ActivityTypePrice":
                case "ActivityTypePriceHistoric":
                case "ActivityTypeCosts":
                case "ActivityTypeCostsHistoric":
                case "EmployeePrice1":
                case "EmployeePrice2":
                case "EmployeeCosts1":
                case "EmployeeCosts2":
                case "EmployeePrice1Historic":
                case "EmployeePrice2Historic":
                case "EmployeeCosts1Historic":
                case "EmployeeCosts2Historic":
                case "AccountingProjectPriceHistoric":
                case "AccountingProjectPrice":
                case "AccountingEmployeePrice2":
                case "AccountingEmployeeCosts2Historic":
                case "AccountingEmployeeCosts1Historic":
                case "AccountingEmployeePrice2Historic":
                case "AccountingEmployeePrice1Historic":
                case "AccountingActivityTypePriceHistoric":
                case "AccountingActivityTypeCostsHistoric":
                case "AccountingPriceListPrice":
                case "AccountingEmployeePrice1":
                case "AccountingCustomerPriceHistoric":
                case "AccountingCustomerPrice":
                case "AccountingActivityTypePrice":
                    return this.GetPriceOrCostValue(column.Name, timeRecord);
                case "TimeRecordAccountingTimeHours":
                    // A missing accounting time stays null rather than becoming zero. 150 minutes
                    // gives 2.5 hours here, and 0.3125 days in the next column at 8 hours per day.
                    return timeRecord.TimeRecord.AccountingTime == null ? (decimal?)null : ((decimal)timeRecord.TimeRecord.AccountingTime.GetValueOrDefault() / 60);
                case "TimeRecordAccountingTimeDays":
                    var accountingHours = timeRecord.TimeRecord.AccountingTime == null ? (decimal?)null : (decimal)timeRecord.TimeRecord.AccountingTime.GetValueOrDefault() / 60;
                    return accountingHours == null ? (decimal?)null : accountingHours / this.HoursPerDay;
                #endregion
                
                case "TimeRecordCustomField":
                    // Shows the name of the pay scale referenced by TarifId, or an empty string
                    // when there is none or it is not cached.
                    if (timeRecord.TimeRecord.TarifId.HasValue)
                    {
                        var tarif = this.cacheManager.PayScaleCache.Get(timeRecord.TimeRecord.TarifId.Value);
                        if (tarif != null)
                            return tarif.Bezeichnung;
                    }

                    return string.Empty;
                case "TimeRecordDescription":
                    return timeRecord.TimeRecord.Bezeichnung;
                case "TimeRecordActivityType":
                    return timeRecord.TimeRecord.ActivityTypeGuid.HasValue &&
                        this.cacheManager.ActivityTypeCache.Get(timeRecord.TimeRecord.ActivityTypeGuid.Value) != null
                        ? this.cacheManager.ActivityTypeCache.Get(timeRecord.TimeRecord.ActivityTypeGuid.Value).Name
                        : "  -";
                case "TimeRecordActivityTypeShortCode":
                    return timeRecord.TimeRecord.ActivityTypeGuid.HasValue &&
                           this.cacheManager.ActivityTypeCache.Get(timeRecord.TimeRecord.ActivityTypeGuid.Value) != null
                        ? this.cacheManager.ActivityTypeCache.Get(timeRecord.TimeRecord.ActivityTypeGuid.Value).Code
                        : "  -";

                case "TimeRecordPercent":
                    // Percent is stored as a whole number and written as a fraction, so 50 becomes
                    // 0.5.
                    return timeRecord.TimeRecord.Prozent.HasValue ? (decimal?)timeRecord.TimeRecord.Prozent.Value / 100 : null;

                case "TimeRecordId":
                    // The prefix marks the source of the booking, A for archive, T for temp and O
                    // for regular, because ids from different sources can repeat.
                    string marker;
                    if (timeRecord.Archive)
                    {
                        marker = "A";
                    }
                    else if (timeRecord.Temp)
                    {
                        marker = "T";
                    }
                    else
                    {
                        marker = "O";
                    }

                    return $"{marker}{timeRecord.TimeRecord.Id}";
                case "TimeRecordService":
                    return timeRecord.TimeRecord.IsService ? "Ja" : "Nein";
                case "TimeRecordProcessState":
                    // Both state texts are read by indexer from the dictionaries given to
                    // Initialize, so an id that is not a key throws KeyNotFoundException.
                    return this.processStates[timeRecord.TimeRecord.AccountingProcessId];
                case "TimeRecordAccountingState":
                    return this.accountingStates[timeRecord.TimeRecord.AccountingStatusId];
                case "TimeRecordIsTemp":
                    return timeRecord.Temp ? "Ja" : "Nein";
                case "TimeRecordIsArchive":
                    return timeRecord.Archive ? "Ja" : "Nein";
                case "TimeRecordCreatedAt":
                    return timeRecord.TimeRecord.Erstelldatum;
                case "TimeRecordBranch":
                    // Temp bookings use their own branch and department ids, while other bookings
                    // use the M-prefixed ids.
                    if (timeRecord.Temp)
                    {
                        return cacheManager.BranchCache.Get(timeRecord.TimeRecord.FilialeId) == null
                            ? "  -"
                            : cacheManager.BranchCache.Get(timeRecord.TimeRecord.FilialeId).Name;
                    }

                    return cacheManager.BranchCache.Get(timeRecord.TimeRecord.MFilialeId) != null
                        ? cacheManager.BranchCache.Get(timeRecord.TimeRecord.MFilialeId).Name
                        : "  -";

                case "TimeRecordDepartment":
                    if (timeRecord.Temp)
                    {
                        return cacheManager.DepartmentCache.Get(timeRecord.TimeRecord.AbteilungId) == null
                            ? "  -"
                            : cacheManager.DepartmentCache.Get(timeRecord.TimeRecord.AbteilungId).Name;
                    }

                    return cacheManager.DepartmentCache.Get(timeRecord.TimeRecord.MAbteilungId) != null
                        ? cacheManager.DepartmentCache.Get(timeRecord.TimeRecord.MAbteilungId).Name
                        : "  -";

                // When ShowUnFinishedDays is off, ProcessList has already dropped bookings on
                // unfinished days, so this column then reads Ja on every row.
                case "TimeRecordDayIsFinished":
                    return finishedDays.ContainsKey(timeRecord.TimeRecord.MitarbeiterId) &&
                           finishedDays[timeRecord.TimeRecord.MitarbeiterId].Contains(timeRecord.TimeRecord.Datum.Date) ? "Ja" : "Nein";


                default:
                    throw new Exception("did not find" + column.Name);
            }
        }
        #endregion

        /// <summary>
        /// Returns either an Excel formula string or a number as text for one price or cost column
        /// of a booking row.
        /// </summary>
        private object GetPriceOrCostValue(string field, TimeRecordReportData timeRecord)
        {
            // result holds the sheet reference for a formula cell and value holds the rate for a
            // literal cell. isFormula decides which of the two is returned at the end.
            object result = null;
            var isFormula = false;
            // Fields are split into a base name plus Historic and Accounting flags;
            // "AccountingEmployeePrice1Historic" becomes "EmployeePrice1" with both flags set.
            var isHistoric = Convert.ToString(field).EndsWith("Historic");
            var isAccounting = Convert.ToString(field).StartsWith("Accounting");
            // Replace removes the words anywhere in the name, so the switch below sees only base
            // names such as CustomerPrice or EmployeeCosts1.
            field = Convert.ToString(field).Replace("Historic", string.Empty);
            field = Convert.ToString(field).Replace("Accounting", string.Empty);
            // Accounting fields price the accounting minutes instead of the booked minutes, with a
            // missing accounting time taken as zero.
            var hours = !isAccounting ? (decimal)timeRecord.TimeRecord.ZeitDauer / 60 : (decimal)timeRecord.TimeRecord.AccountingTime.GetValueOrDefault() / 60;
            // value starts at zero, so a field with no data, such as PriceListPrice without an
            // item, yields zero times the hours.
            decimal? value = default(decimal);
            // For EmployeeCosts1Historic with a contract Cost1 of 40 valid on the booking date and
            // a booking of 120 minutes, the default branch takes the literal path. It sets value
            // to 40, hours is 2, and the text of 80 is returned.
            switch (Convert.ToString(field))
            {
                case "CustomerPrice":
                    {
                        // The current customer price is the customer's Stundensatz or zero; the
                        // historic one is the KFPreis stored with the booking or zero.
                        // ProjectPrice below follows the same pattern with the project's
                        // Stundensatz and PFPreis.
                        value = !isHistoric
                            ? (timeRecord.Customer != null && timeRecord.Customer.Stundensatz != null
                                ? timeRecord.Customer.Stundensatz
                                : Convert.ToDecimal(default(decimal))).Value
                            : (timeRecord.TimeRecord != null && timeRecord.TimeRecord.KFPreis != null
                                ? timeRecord.TimeRecord.KFPreis.Value
                                : decimal.Zero);
                    }

                    break;
                case "ProjectPrice":
                    {
                        value = !isHistoric
                            ? (timeRecord.Project != null && timeRecord.Project.Stundensatz != null
                                ? timeRecord.Project.Stundensatz
                                : Convert.ToDecimal(default(decimal))).Value
                            : (timeRecord.TimeRecord != null && timeRecord.TimeRecord.PFPreis != null
                                ? timeRecord.TimeRecord.PFPreis.Value
                                : decimal.Zero);
                    }

                    break;
                case "PriceListPrice":
                    // The list price ignores isHistoric and always takes the current price of the
                    // resolved item.
                    if (timeRecord.PriceListItem != null)
                    {
                        value = timeRecord.PriceListItem.Price;
                    }

                    break;
                // The current activity type price comes from the cached activity type; the
                // historic one comes from ActivityTypePrice on the booking. A missing type or
                // value gives zero.
                case "ActivityTypePrice":
                    value = !isHistoric ? (timeRecord.TimeRecord.ActivityTypeGuid.HasValue &&
                                           (this.cacheManager.ActivityTypeCache.Get(
                                               timeRecord.TimeRecord.ActivityTypeGuid.Value) != null) ? this.cacheManager.ActivityTypeCache.Get(timeRecord.TimeRecord.ActivityTypeGuid.Value).Price : decimal.Zero) :
                            ((timeRecord.TimeRecord != null && timeRecord.TimeRecord.ActivityTypePrice != null)
                                ? timeRecord.TimeRecord.ActivityTypePrice.Value
                                : decimal.Zero);
                    break;

                case "ActivityTypeCosts":
                    // Current values take the activity type's cost from the cache, historic values
                    // the activity type cost stored with the booking.
                    value = !isHistoric ? (timeRecord.TimeRecord.ActivityTypeGuid.HasValue &&
                                           (this.cacheManager.ActivityTypeCache.Get(
                                               timeRecord.TimeRecord.ActivityTypeGuid.Value) != null) ? this.cacheManager.ActivityTypeCache.Get(timeRecord.TimeRecord.ActivityTypeGuid.Value).Cost : decimal.Zero) :
                            ((timeRecord.TimeRecord != null && timeRecord.TimeRecord.ActivityTypeCost != null)
                                ? timeRecord.TimeRecord.ActivityTypeCost.Value
                                : decimal.Zero);
                    break;
                default:
                    // The lookup key is the customer of the booking, while employeeAssignments is
                    // keyed by the customer of the assigned project, so a match needs both to
                    // agree.
                    bool IsCustomerAssignment = employeeAssignments.ContainsKey(timeRecord.TimeRecord.MitarbeiterId) &&
                                                employeeAssignments[timeRecord.TimeRecord.MitarbeiterId].ContainsKey(
                                                    timeRecord.TimeRecord.KundeId);
                    // A booking for employee 7, customer 3 and project 12 counts as a project
                    // assignment only if employee 7 has an assignment to project 12 and that
                    // project's cached customer is 3.
                    bool isProjectAssignment = IsCustomerAssignment && employeeAssignments[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.KundeId].ContainsKey(timeRecord.TimeRecord.ProjektId);

                    // Assignment rates are referenced as sheet formulas only for current values of
                    // a booking whose employee, customer and project match an assignment while the
                    // assignment sheet is shown; everything else takes a literal value.
                    if (!OptionActive("ShowAssignmentsEmployee") || !isProjectAssignment || isHistoric)
                    {
                        // Without a matching assignment and without a cached employee there is
                        // nothing to price, so the text "0" is returned straight away and the
                        // hours multiplication is skipped.
                        if (!isProjectAssignment && timeRecord.Employee == null)
                        {
                            return 0.ToString();
                        }
                        #region Employee Contract
                        // Current values use the contract valid today, historic values the
                        // contract valid on the booking date.
                        decimal calculatedValue = GetContractValue(field, timeRecord.TimeRecord.MitarbeiterId, isHistoric ? timeRecord.TimeRecord.Datum : DateTime.Now);
                        // Each base name takes the assignment rate when an assignment matches and
                        // the value is current, and the contract value otherwise. The formula
                        // branch covers current matching values while the assignment sheet is
                        // shown, so here the assignment rate is used only when that sheet is
                        // hidden.
                        if (field.EndsWith("Price1"))
                            value = (isProjectAssignment && !isHistoric) ? employeeAssignments[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.KundeId][timeRecord.TimeRecord.ProjektId].StundensatzExtern : calculatedValue;
                        if (field.EndsWith("Price2"))
                            value = (isProjectAssignment && !isHistoric) ? employeeAssignments[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.KundeId][timeRecord.TimeRecord.ProjektId].Steuerselbstkosten : calculatedValue;
                        if (field.EndsWith("Costs1"))
                            value = (isProjectAssignment && !isHistoric) ? employeeAssignments[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.KundeId][timeRecord.TimeRecord.ProjektId].StundensatzIntern : calculatedValue;
                        if (field.EndsWith("Costs2"))
                            value = (isProjectAssignment && !isHistoric) ? employeeAssignments[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.KundeId][timeRecord.TimeRecord.ProjektId].KumulierteKosten : calculatedValue;
                        #endregion
                    }
                    else
                    {
                        // Formula branch: the result is a cross-sheet reference to one assignment
                        // rate column on the row recorded for this employee and project. Price1,
                        // Price2, Costs1 and Costs2 each map to their own rate column.
                        switch (Convert.ToString(field))
                        {
                            #region Assignment
                            case "AccountingEmployeePrice1":
                            case "EmployeePrice1":
                                // The referenced row comes from employeeReferenceRows, which is
                                // only filled while the assignment sheet writes its name column,
                                // so that sheet must be written before the bookings sheet reaches
                                // this formula.
                                result = "'Preise Kosten'!" + ExcelHelper.GetExcelColumn(Columns["EmployeeAssignmentPrice"].ColumnIndex + 1) +
                                        ((employeeReferenceRows[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.ProjektId]) + 1); ;
                                isFormula = true;
                                break;
                            case "AccountingEmployeePrice2":
                            case "EmployeePrice2":
                                result = "'Preise Kosten'!" + ExcelHelper.GetExcelColumn(Columns["EmployeeAssignmentPrice2"].ColumnIndex + 1) +
                                        ((employeeReferenceRows[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.ProjektId]) + 1); ;
                                isFormula = true;
                                break;
                            case "EmployeeCosts2":
                                result = "'Preise Kosten'!" + ExcelHelper.GetExcelColumn(Columns["EmployeeAssignmentFullCosts"].ColumnIndex + 1) +
                                        ((employeeReferenceRows[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.ProjektId]) + 1); ;
                                isFormula = true;
                                break;
                            case "EmployeeCosts1":
                                result = "'Preise Kosten'!" + ExcelHelper.GetExcelColumn(Columns["EmployeeAssignmentCosts"].ColumnIndex + 1) +
                                        ((employeeReferenceRows[timeRecord.TimeRecord.MitarbeiterId][timeRecord.TimeRecord.ProjektId]) + 1); ;
                                isFormula = true;
                                break;
                                #endregion
                        }
                    }

                    break;
            }
            
            // A formula multiplies the referenced rate by this booking's time. RowCount + 1 is
            // used as the row number of the hours or days cell. The whole formula text then passes
            // through Replace, so a decimal comma in HoursPerDay or the literal hours becomes a
            // dot.
            if (isFormula)
            {
                if (isAccounting)
                {
                    // Accounting columns build the same formula from the accounting time columns
                    // instead of the booked time columns; a missing accounting time counts as zero
                    // minutes.
                    return "=" + result + (" * (" + (Columns["TimeRecordAccountingTimeHours"].ExcelVisible ? ExcelHelper.GetExcelColumn(Columns["TimeRecordAccountingTimeHours"].ColumnIndex + 1) + (RowCount + 1) : Columns["TimeRecordAccountingTimeDays"].ExcelVisible ? ExcelHelper.GetExcelColumn(Columns["TimeRecordAccountingTimeDays"].ColumnIndex + 1) + (RowCount + 1) + " * " + this.HoursPerDay : ((decimal?)timeRecord.TimeRecord.AccountingTime.GetValueOrDefault() / 60).ToString()) + ")").Replace(",", ".");
                }

                // The formula multiplies the rate cell by the visible hours column of the current
                // row, or by the days column times HoursPerDay, or else by a literal hour count; a
                // booking of 90 minutes with no time column visible gives "='Preise Kosten'!D5 *
                // (1.5)".
                return "=" + result + (" * (" + (Columns["TimeRecordBookedHours"].ExcelVisible ? ExcelHelper.GetExcelColumn(Columns["TimeRecordBookedHours"].ColumnIndex + 1) + (RowCount + 1) : Columns["TimeRecordBooked"].ExcelVisible ? ExcelHelper.GetExcelColumn(Columns["TimeRecordBooked"].ColumnIndex + 1) + (RowCount + 1) + " * " + this.HoursPerDay : ((decimal)timeRecord.TimeRecord.ZeitDauer / 60).ToString()) + ")").Replace(",", ".");
            }
            
            // Cost and price values are returned as text with "," replaced by ".", so a value of
            // 12,5 hours at 80 under a German culture becomes "1000.0" rather than "1000,0".
            return (value * hours).ToString().Replace(",", ".");
        }
    }
}
