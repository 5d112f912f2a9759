/*
 * Caches resource-scheduling data fetched from an IResourceService, keyed per employee, per
 * project and per employee–project pair, so views can read it without repeated service calls. The
 * bulk loads LoadProjectResources and LoadOrganisationResources walk the requested employees and
 * projects and collect a ResourceDataActionList of what is missing. ExecuteUpdateTask then runs
 * that list, dispatching each action to a Load method and reporting through the two events. The
 * public getters read the caches and, on a miss, call the matching Load method or the service
 * directly. The date window set by ApplyTimeRange decides whether schedule and booked-time reads
 * may use the cache at all.
 */
using NLog;
using Prime.Common;
using Prime.Common.Collections;
using Prime.Client.Entities.ResourceScheduling;
using Prime.Client.ServiceProxy;
using Prime.DataContracts.ResourceSchedule;
using Prime.ServiceContracts;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Prime.DataObjects;

namespace Prime.Client.Caching.Resources
{
    /// <summary>
    /// Holds no data until a Load or Get call fills it; entries are created lazily by the
    /// GetOrCreate helpers or stored by the Load methods.
    /// </summary>
    public class ResourceCache
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Sole data source: every Load method and every read outside the current window goes to
        /// it.
        /// </summary>
        private readonly IResourceService resourceService;

        /// <summary>
        /// Per-employee data (initialization flag, vacations, planning totals, total details),
        /// created on demand by GetOrCreateEmployeeData.
        /// </summary>
        private readonly Dictionary<int, CachedEmployeeResourceData> employeeCache;

        /// <summary>
        /// Per-project data holding each employee's reservation totals and requests, created on
        /// demand by GetOrCreateProjectData.
        /// </summary>
        private readonly Dictionary<int, CachedProjectResourceData> projectCache;

        /// <summary>
        /// Schedule items per employee–project pair for the current date window; ApplyTimeRange
        /// clears it whenever the window changes.
        /// </summary>
        private readonly EmployeeProjectDict<ResourceItemList> employeeProjectSchedule = new EmployeeProjectDict<ResourceItemList>();

        /// <summary>
        /// Booked-time items per pair, filled by LoadEmployeeBookedTime; neither Clear nor
        /// ApplyTimeRange resets it.
        /// </summary>
        private readonly EmployeeProjectDict<ResourceItemList> employeeProjectBookedTime = new EmployeeProjectDict<ResourceItemList>();

        /// <summary>
        /// For each pair, schedule sums keyed by the start date they were requested for; cleared
        /// together with the schedules when the window changes.
        /// </summary>
        private readonly EmployeeProjectDict<Dictionary<DateTime, int>> employeeProjectSumToStart = new EmployeeProjectDict<Dictionary<DateTime, int>>();

        /// <summary>
        /// For each pair, booked-time sums keyed by start date, filled by
        /// LoadEmployeeBookedtimeSum.
        /// </summary>
        private readonly EmployeeProjectDict<Dictionary<DateTime, int>> employeeBookedTimeSumToStart = new EmployeeProjectDict<Dictionary<DateTime, int>>();

        /// <summary>
        /// Total effort per pair; a null service answer is stored as a zero total, so the pair is
        /// not fetched again.
        /// </summary>
        private readonly EmployeeProjectDict<ResourceScheduleTotalData> totalCache = new EmployeeProjectDict<ResourceScheduleTotalData>();

        /// <summary>
        /// Task schedules per pair; removed only when Clear is called with clearProjectTasks set.
        /// </summary>
        private readonly EmployeeProjectDict<ResourceTaskItemList> employeeProjectTask = new EmployeeProjectDict<ResourceTaskItemList>();

        private readonly EmployeeProjectDict<List<ResourceReservationData>> additionalReservations = new EmployeeProjectDict<List<ResourceReservationData>>();

        /// <summary>
        /// Latest request date per pair, written only by the EmployeeProjectMaxRequestDate case in
        /// ExecuteTask; DateTime.MinValue when the service has none.
        /// </summary>
        private readonly EmployeeProjectDict<DateTime> maxRequestDate = new EmployeeProjectDict<DateTime>();

        /// <summary>
        /// These start inverted (min at MaxValue, max at MinValue). Until ApplyTimeRange sets a
        /// real window, every range fails the check in GetEmployeeSchedule and
        /// GetEmployeeBookedTime and goes straight to the service.
        /// </summary>
        private DateTime currentMinDate = DateTime.MaxValue;
        private DateTime currentMaxDate = DateTime.MinValue;

        public ResourceCache(IResourceService resourceService)
        {
            if (resourceService == null) {
                throw new ArgumentNullException("resourceService");
            }

            this.resourceService = resourceService;
            this.employeeCache = new Dictionary<int, CachedEmployeeResourceData>();
            this.projectCache = new Dictionary<int, CachedProjectResourceData>();
        }

 
        /// <summary>
        /// Raised by RaiseProgressChanged with the task count, the current task index and an
        /// integer percentage.
        /// </summary>
        public event ProgressChangedDelegate OnLoadProgressChanged;

        /// <summary>
        /// Raised once at the end of every ExecuteUpdateTask run, including runs with an empty task
        /// list.
        /// </summary>
        public event Action LoadCompleted;

        /// <summary>
        /// Drops the employee, project, total and additional-reservation caches; project tasks and
        /// max request dates go only when their flags are set. The schedule, booked-time and
        /// sum-to-start caches and the current date window are left as they are.
        /// </summary>
        public void Clear(bool clearProjectTasks = false, bool clearMaxRequestDates = false)
        {
            this.employeeCache.Clear();
            this.projectCache.Clear();
            this.totalCache.Clear();
            this.additionalReservations.Clear();

            if (clearProjectTasks) {
                this.employeeProjectTask.Clear();
            }
            if (clearMaxRequestDates) {
                this.maxRequestDate.Clear();
            }

        }

        /// <summary>
        /// Serves from the cache only when minDate..maxDate lies inside the current window.
        /// Otherwise the service is asked for exactly the requested range and nothing is stored.
        /// Example: with a window of Jan 1–Mar 31, a request for Feb 1–Feb 28 returns the cached
        /// list, which covers the whole window, while Dec 15–Jan 15 goes to the service.
        /// </summary>
        public ResourceItemList GetEmployeeSchedule(int employeeId, int projectid, DateTime minDate, DateTime maxDate)
        {
            if (minDate< this.currentMinDate || maxDate > this.currentMaxDate) {
                Logger.Warn("GetEmployeeSchedule date out of range: {0}-{1} / {2}-{3}",
                    this.currentMinDate, this.currentMaxDate, minDate, maxDate);
                return this.resourceService.GetEmployeeScheduleByProject(employeeId, projectid, minDate, maxDate);
            }

            ResourceItemList items;
            if (!this.employeeProjectSchedule.TryGet(employeeId, projectid, out items)) {
                Logger.Warn("GetEmployeeSchedule data not cached: {0}-{1}", employeeId, projectid);
                // A miss loads the full current window rather than the requested range, so later
                // reads of any sub-range hit the cache.
                items = LoadEmployeeProjectResourceSchedule(employeeId, projectid, this.currentMinDate, this.currentMaxDate);
            }
            return items;
        }

        /// <summary>
        /// Same window rule as GetEmployeeSchedule, applied to booked times; note that
        /// GetBookedTimes takes the project id before the employee id.
        /// </summary>
        public ResourceItemList GetEmployeeBookedTime(int employeeId, int projectid, DateTime minDate, DateTime maxDate)
        {
            if (minDate < this.currentMinDate || maxDate > this.currentMaxDate) {
                Logger.Warn("GetEmployeeBookedTime date out of range: {0}-{1} / {2}-{3}",
                    this.currentMinDate, this.currentMaxDate, minDate, maxDate);
                return this.resourceService.GetBookedTimes(projectid, employeeId, minDate, maxDate);
            }

            ResourceItemList items;
            if (!this.employeeProjectBookedTime.TryGet(employeeId, projectid, out items)) {
                Logger.Warn("GetEmployeeBookedTime data not cached: {0}-{1}", employeeId, projectid);
                // The window's end comes first here to match LoadEmployeeBookedTime, whose
                // parameters put maxDate before minDate.
                items = LoadEmployeeBookedTime(employeeId, projectid, this.currentMaxDate, this.currentMinDate);
            }
            return items;
        }


        /// <summary>
        /// Reads the cached total effort for the pair, loading and caching it on a miss. The loader
        /// substitutes a zero-total record for a null answer, so Total is read either way.
        /// </summary>
        public int GetEmployeeeProjectTotal(int employeeId, int projectId)
        {
            ResourceScheduleTotalData result;
            if (!this.totalCache.TryGet(employeeId, projectId, out result)) {
                Logger.Warn("Failed to get project data for employee: {0}", employeeId);
                result = LoadEmployeeProjectTotal(employeeId, projectId);
            }
            return result.Total;
        }

        /// <summary>
        /// Takes the project before the employee but passes the employee first to the caches. The
        /// pair's dictionary is created empty if needed, so a miss loads just the sum for this date
        /// and adds it under that date.
        /// </summary>
        public int GetEmployeeProjectSumToStart(int projectid, int employeeId, DateTime date)
        {
            Dictionary<DateTime, int> sum = GetOrCreateEmployeeProjectSumToStart(employeeId, projectid);
            int result;
            if (!sum.TryGetValue(date, out result)) {
                Logger.Warn("Failed to get project sum to start for employee: {0}", employeeId);
                return LoadEmployeeProjectSumToStart(employeeId, projectid, date);
            }

            return result;
        }


        /// <summary>
        /// Same pattern as GetEmployeeProjectSumToStart, for booked-time sums keyed by date.
        /// </summary>
        public int GetEmployeeBookedTimeSum(int projectid, int employeeId, DateTime date)
        {
            Dictionary<DateTime, int> sum = GetOrCreateEmployeeBookedTimeSumToStart(employeeId, projectid);
            int result;
            if (!sum.TryGetValue(date, out result)) {
                Logger.Warn("Failed to get booked sum to start for employee: {0}", employeeId);
                return LoadEmployeeBookedtimeSum(employeeId, projectid, date);
            }

            return result;
        }

        /// <summary>
        /// A miss asks the service every time, because the loader returns the date without storing
        /// it. A null from the service comes back as DateTime.MinValue.
        /// </summary>
        public DateTime GetEmployeeProjectMaxrequestDate(int employeeId, int projectId)
        {
            DateTime data;
            if (this.maxRequestDate.TryGet(employeeId, projectId, out data)) {
                return data;
            }

            Logger.Warn("Failed to get max request date for employee: {0}", employeeId);
            return LoadEmployeeProjectMaxRequestDate(employeeId, projectId);
        }


        /// <summary>
        /// Returns the cached list, or on a miss fetches, stores and returns it.
        /// </summary>
        public List<ResourceReservationData> GetEmployeeProjectAdditionalReservations(int employeeId, int projectid)
        {
            List<ResourceReservationData> data;
            if (!this.additionalReservations.TryGet(employeeId, projectid, out data)) {
                return LoadEmployeeAdditinalRequests(employeeId, projectid);
            }

            return data;
        }

        /// <summary>
        /// Cache-only lookup that never loads, so task data appears only after a bulk load has
        /// queued EmployeeProjectTasks for the pair.
        /// </summary>
        public bool TryGetEmployeeProjectTaskScheduling(int projectid, int employeeId, out ResourceTaskItemList data)
        {
            return this.employeeProjectTask.TryGet(employeeId, projectid, out data);
        }

        /// <summary>
        /// Returns null when the employee has no cache entry yet; otherwise returns the Items of
        /// the cached vacation data.
        /// </summary>
        public List<AbsenceData> TryGetEmployeeHolidays(int employeeId, DateTime startDate, DateTime finishDate)
        {
            CachedEmployeeResourceData data = TryGetEmployeeData(employeeId);
            if (data == null) {
                return null;
            }

            return data.Vacations.Items;
        }

        /// <summary>
        /// First makes sure the employee's reservation total for this project covers
        /// minDate..maxDate, running any queued loads at once; this also raises the progress and
        /// completion events. It then builds one TimeDictionary per key of the employee's request
        /// map, limited to the range. Keys with no items in range are left out, so the result can
        /// be empty but is never null.
        /// </summary>
        public Dictionary<int, TimeDictionary> GetEmployeeReservationDetails(int projectId, int employeeId, DateTime minDate, DateTime maxDate)
        {
            var taskList = new ResourceDataActionList();
            CachedProjectResourceData proj = GetOrCreateProjectData(projectId);
            CachedResourceTimedict total = proj.GetOrCreateReservationsTotal(employeeId);
            total.CheckTimeRange(ref taskList, ResourceDataType.EmployeeReservations, projectId, employeeId, minDate, maxDate);
            ExecuteUpdateTask(taskList);

            var result = new Dictionary<int, TimeDictionary>();
            Dictionary<int, ResourceItemList> employeeRequests = proj.TryGetEmployeeRequests(employeeId);
            if (employeeRequests != null) {
                foreach (int projId in employeeRequests.Keys) {
                    List<ResourceItem> items = employeeRequests[projId].GetItemsInRange(minDate, maxDate);
                    if (items.Count == 0) {
                        continue;
                    }

                    var dict = new TimeDictionary(items);
                    result.Add(projId, dict);
                }
            }
            return result;
        }

        /// <summary>
        /// Same pattern for the per-employee total details. Any missing part of the range is loaded
        /// under project id 0, because the loader takes no project. Each entry's in-range pairs are
        /// then copied into a TimeDictionary, and empty entries are skipped.
        /// </summary>
        public Dictionary<int, TimeDictionary> GetEmployeeScheduleTotalDetails(int employeeId, DateTime minDate, DateTime maxDate)
        {
            CachedEmployeeResourceData employee = GetOrCreateEmployeeData(employeeId);
            var taskList = new ResourceDataActionList();
            employee.ScheduleTotalDetails.CheckTimeRange(ref taskList, ResourceDataType.EmployeeScheduleTotalDetail, 0, employeeId, minDate, maxDate);
            ExecuteUpdateTask(taskList);

            var result = new Dictionary<int, TimeDictionary>();
            foreach (var kp in employee.ScheduleTotalDetails.Dictionary) {
                List<KeyValuePair<DateTime, int>> items = kp.Value.GetRange(minDate, maxDate);
                if (items.Count > 0) {
                    result.Add(kp.Key, new TimeDictionary(items));
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike the other detail getters, it runs tasks only when some are queued, so a fully
        /// cached range raises no events. It returns the whole cached dictionary, which may reach
        /// beyond minDate..maxDate.
        /// </summary>
        public TimeDictionary GetEmployeeScheduleTotal(int employeeId, DateTime minDate, DateTime maxDate)
        {
            CachedEmployeeResourceData employee = GetOrCreateEmployeeData(employeeId);
            var taskList = new ResourceDataActionList();
            employee.SchedulingTotal.CheckTimeRange(ref taskList, ResourceDataType.EmployeePlanningTotal, 0, employeeId, minDate, maxDate);
            if (taskList.Count > 0) {
                ExecuteUpdateTask(taskList);
            }

            return employee.SchedulingTotal.Dictionary;
        }

        /// <summary>
        /// Only makes sure the project entry and the employee's reservation total exist; no data is
        /// loaded.
        /// </summary>
        public void GetEmployeeReservations(int projectId, int employeeId, DateTime date)
        {
            CachedProjectResourceData proj = GetOrCreateProjectData(projectId);
            proj.GetOrCreateReservationsTotal(employeeId);
        }

        /// <summary>
        /// Returns null when the project has no entry and creates none.
        /// </summary>
        public CachedProjectResourceData TryGetProjectData(int projectId)
        {
            CachedProjectResourceData data;
            this.projectCache.TryGetValue(projectId, out data);
            return data;
        }

        /// <summary>
        /// Returns null when the employee has no entry and creates none.
        /// </summary>
        public CachedEmployeeResourceData TryGetEmployeeData(int employeeId)
        {
            CachedEmployeeResourceData data;
            this.employeeCache.TryGetValue(employeeId, out data);
            return data;
        }

  
        /// <summary>
        /// Dates are cut to midnight first, so the window and every date key compare on days alone.
        /// Tasks for all employees are gathered before any runs, then executed as one batch with a
        /// single progress sequence and one LoadCompleted.
        /// </summary>
        public void LoadProjectResources(int projectId, IEnumerable<int> employeeIdList, ResourceViewSettings viewSettings, DateTime minDate, DateTime maxDate)
        {
            minDate = minDate.Date;
            maxDate = maxDate.Date;
            // This must precede task gathering. If the clear came afterwards, schedules that
            // GetEmployeeProjectUpdateTasks counted as cached would be discarded without being
            // reloaded.
            ApplyTimeRange(minDate, maxDate);

            if (Logger.IsTraceEnabled) {
                Logger.Trace("-----------------------------------------------------------------------------------");
                Logger.Trace("Loading project resources data: projectId={0}", projectId);
                Logger.Trace("-----------------------------------------------------------------------------------");
            }
            Stopwatch sw = Stopwatch.StartNew();
            var taskList = new ResourceDataActionList();
            foreach (int employeeId in employeeIdList) {
                GetEmployeeUpdateTasks(taskList, employeeId, minDate, maxDate);
                GetEmployeeProjectUpdateTasks(taskList, projectId, employeeId, viewSettings, minDate, maxDate);
            }

            ExecuteUpdateTask(taskList);
            sw.Stop();
            if (Logger.IsTraceEnabled) {
                Logger.Trace("-----------------------------------------------------------------------------------");
                Logger.Trace("Loading project resources completed: projectId={0}, time={1:N2} ms", projectId, sw.Elapsed.TotalMilliseconds);
                Logger.Trace("-----------------------------------------------------------------------------------");
            }
        }

        /// <summary>
        /// Gathers tasks for every employee and for each project listed under that employee, then
        /// runs them as one batch. It does not call ApplyTimeRange, so the window used by
        /// GetEmployeeSchedule and GetEmployeeBookedTime stays whatever LoadProjectResources last
        /// set.
        /// </summary>
        public void LoadOrganisationResources(Dictionary<int, List<int>> employeeProjectsDict, ResourceViewSettings viewSettings, DateTime minDate, DateTime maxDate)
        {
            minDate = minDate.Date;
            maxDate = maxDate.Date;

            if (Logger.IsTraceEnabled) {
                Logger.Trace("-----------------------------------------------------------------------------------");
                Logger.Trace("Loading organisation resources data.");
                Logger.Trace("-----------------------------------------------------------------------------------");
            }
            Stopwatch sw = Stopwatch.StartNew();
            var taskList = new ResourceDataActionList();
            foreach (KeyValuePair<int, List<int>> kvp in employeeProjectsDict) {
                GetEmployeeUpdateTasks(taskList, kvp.Key, minDate, maxDate);
                foreach (int projectId in kvp.Value) {
                    GetEmployeeProjectUpdateTasks(taskList, projectId, kvp.Key, viewSettings, minDate, maxDate);
                }
            }

            ExecuteUpdateTask(taskList);
            sw.Stop();
            if (Logger.IsTraceEnabled) {
                Logger.Trace("-----------------------------------------------------------------------------------");
                Logger.Trace("Loading organisation resources completed: time={0:N2} ms", sw.Elapsed.TotalMilliseconds);
                Logger.Trace("-----------------------------------------------------------------------------------");
            }
        }

        /// <summary>
        /// Replaces the employee's planning-total dictionary; does nothing when the employee has no
        /// cache entry.
        /// </summary>
        public void SetEmployeeSchedulingTotal(int employeeId, TimeDictionary dict)
        {
            CachedEmployeeResourceData employeeData = TryGetEmployeeData(employeeId);
            if (employeeData == null) {
                return;
            }

            employeeData.SchedulingTotal.Dictionary = dict;
        }

        /// <summary>
        /// Rewrites the cached list in place from the dictionary's key/value pairs, so lists
        /// already handed out by GetEmployeeSchedule see the new items. The pair must already be
        /// cached, since the indexer throws KeyNotFoundException otherwise.
        /// </summary>
        public void SetEmployeeSchedule(int projectid, int employeeId, TimeDictionary dict)
        {
            ResourceItemList items = this.employeeProjectSchedule[employeeId, projectid];
            items.Clear();
            foreach (var kp in dict) {
                items.Add(new ResourceItem(kp.Key, kp.Value));
            }
        }

        public void SetEmployeeReservations(int projectid, int employeeId, TimeDictionary dict)
        {
            CachedProjectResourceData proj = TryGetProjectData(projectid);
        }

        //------------------------------------------------------ Update ------------------------------------------------------

        private void GetEmployeeUpdateTasks(ResourceDataActionList taskList, int employeeId, DateTime minDate, DateTime maxDate)
        {
            // Creating the entry here lets the CheckTimeRange calls below inspect it. EmployeeData
            // keeps being queued until LoadEmployeeData marks the entry initialized.
            CachedEmployeeResourceData employee = GetOrCreateEmployeeData(employeeId);
            if (!employee.IsInitialized) {
                taskList.Add(ResourceDataType.EmployeeData, 0, employeeId);
            }
            // Vacations and planning totals each get a chance to add a task for minDate..maxDate
            // through CheckTimeRange, under project id 0.
            employee.Vacations.CheckTimeRange(ref taskList, ResourceDataType.EmployeeVacations, 0, employeeId, minDate, maxDate);
            employee.SchedulingTotal.CheckTimeRange(ref taskList, ResourceDataType.EmployeePlanningTotal, 0, employeeId, minDate, maxDate);
        }


        private void GetEmployeeProjectUpdateTasks(ResourceDataActionList taskList, int projectId, int employeeId, ResourceViewSettings viewSettings, 
            DateTime minDate, DateTime maxDate)
        {
            // The project entry is created up front so the reservation check further down has it.
            CachedProjectResourceData proj = GetOrCreateProjectData(projectId);

            // Each check below queues an action only when the matching cache lacks the pair, so
            // repeating a load for the same view adds nothing already held.
            if (!this.employeeProjectSchedule.Contains(employeeId, projectId)) {
                taskList.Add(ResourceDataType.EmployeePlanning, projectId, employeeId, minDate, maxDate);
            }

            if (!this.totalCache.Contains(employeeId, projectId)) {
                taskList.Add(new ResourceDataAction(ResourceDataType.EmployeeProjectTotalEffort, projectId, employeeId));
            }

            if (viewSettings.ShowColumnBookedTime) {
                // Booked-time sums are looked up under minDate, the same key
                // LoadEmployeeBookedtimeSum stores under.
                Dictionary<DateTime, int> bookedsum = GetOrCreateEmployeeBookedTimeSumToStart(employeeId, projectId);
                if (!bookedsum.ContainsKey(minDate)) {
                    taskList.Add(new ResourceDataAction(ResourceDataType.EmployeeBookedTimeSum, projectId, employeeId, minDate, maxDate));
                }
            }
            // Booked-time rows are fetched only in project mode with their row enabled; the
            // project-task check at the end follows the same rule.
            if (viewSettings.RowTimeBookings.IsChecked 
                && viewSettings.Mode == ResourceMode.Project 
                && !this.employeeProjectBookedTime.Contains(employeeId, projectId)) {
                taskList.Add(new ResourceDataAction(ResourceDataType.EmployeeBookedTime, projectId, employeeId, minDate, maxDate));
            }

            List<ResourceReservationData> employeeReservations;
            // Any stored value counts as present, so an empty list is not fetched again.
            if (!this.additionalReservations.TryGet(employeeId, projectId, out employeeReservations)) {
                taskList.Add(new ResourceDataAction(ResourceDataType.EmployeeAdditinoalReservations, projectId, employeeId));
            }

            Dictionary<DateTime, int> sum = GetOrCreateEmployeeProjectSumToStart(employeeId, projectId);
            if (!sum.ContainsKey(viewSettings.StartDate)) {
                taskList.Add(new ResourceDataAction(ResourceDataType.EmployeeProjectSum, projectId, employeeId, minDate, maxDate));
            }

            if (viewSettings.RowRequests.IsChecked) {
                // Request data is checked only when the request rows are shown; CheckTimeRange may
                // add an EmployeeReservations task for the range.
                CachedResourceTimedict reservations = proj.GetOrCreateReservationsTotal(employeeId);
                reservations.CheckTimeRange(ref taskList, ResourceDataType.EmployeeReservations, projectId, employeeId, minDate, maxDate);
            }

            // The latest request date is fetched only when the column for reservations after the
            // time range is shown.
            if (viewSettings.ShowColumnHasReservationsAfterTimeRange && !this.maxRequestDate.Contains(employeeId, projectId)) {
                taskList.Add(new ResourceDataAction(ResourceDataType.EmployeeProjectMaxRequestDate, projectId, employeeId));
            }

            ResourceTaskItemList data;
            if (viewSettings.RowProjectTasks.IsChecked 
                && viewSettings.Mode == ResourceMode.Project
                && !TryGetEmployeeProjectTaskScheduling(projectId, employeeId, out data)) {
                taskList.Add(ResourceDataType.EmployeeProjectTasks, projectId, employeeId);
            }
        }

        //------------------------------------------------------ Load ------------------------------------------------------

        private void ExecuteUpdateTask(IList<ResourceDataAction> taskList, bool raiseChangeEvents = true)
        {
            // Reports 0 before the first task, then after each task the index of the task just
            // finished. With 4 tasks that gives 0, 0, 25, 50, 75, followed by LoadCompleted. Tasks
            // run one after another in list order, so an EmployeeData action queued first
            // completes before that employee's later actions.
            int count = taskList.Count;
            if (raiseChangeEvents) {
                RaiseProgressChanged(count, 0);
            }
            for (int i = 0; i < taskList.Count; i++) {
                ResourceDataAction task = taskList[i];
                ExecuteTask(task);
                if (raiseChangeEvents) {
                    RaiseProgressChanged(count, i);
                }
            }
            if (raiseChangeEvents) {
                RaiseLoadComplete();
            }
        }

        /// <summary>
        /// Maps each action's data type to one loader, passing along the action's ids and dates; a
        /// data type with no case is skipped without error. Only the max-request-date case stores
        /// the loader's result here, because that loader does not cache on its own.
        /// </summary>
        private void ExecuteTask(ResourceDataAction task)
        {
            if (Logger.IsTraceEnabled) {
                Logger.Trace("Excecuting task: {0}", task);
           }

            Stopwatch sw = Stopwatch.StartNew();
            int employeeId = task.EmployeeId;
            int projectId = task.ProjectId;
            DateTime minDate = task.MinDate;
            DateTime maxDate = task.MaxDate;


            switch (task.DataType) {
                case ResourceDataType.EmployeeData:
                    this.LoadEmployeeData(employeeId);
                    break;
                case ResourceDataType.EmployeeProjectTotalEffort:
                    this.LoadEmployeeProjectTotal(employeeId, projectId);
                    break;
                case ResourceDataType.EmployeePlanning:
                    this.LoadEmployeeProjectResourceSchedule(employeeId, projectId, minDate, maxDate);
                    break;
                case ResourceDataType.EmployeeReservations:
                    LoadEmployeeRequests(employeeId, maxDate, minDate, projectId);
                    break;
                case ResourceDataType.EmployeeAdditinoalReservations:
                    LoadEmployeeAdditinalRequests(employeeId, projectId);
                    break;
                case ResourceDataType.EmployeeBookedTime:
                    LoadEmployeeBookedTime(employeeId, projectId, maxDate, minDate);
                    break;
                case ResourceDataType.EmployeeBookedTimeSum:
                    this.LoadEmployeeBookedtimeSum(employeeId, projectId, minDate);
                    break;
                case ResourceDataType.EmployeeProjectTasks:
                    LoadEmployeeProjectTask(employeeId, projectId);
                    break;
                case ResourceDataType.EmployeeVacations:
                    LoadEmployeeVacations(maxDate, employeeId, minDate);
                    break;
                case ResourceDataType.EmployeePlanningTotal:
                    LoadEmployeeSchedulingTotal(maxDate, employeeId, minDate);
                    break;
                case ResourceDataType.EmployeeScheduleTotalDetail:
                    LoadEmployeeSchedulingTotalDetails(maxDate, employeeId, minDate);
                    break;
                case ResourceDataType.EmployeeProjectSum:
                    this.LoadEmployeeProjectSumToStart(employeeId, projectId, minDate);
                    break;
                case ResourceDataType.EmployeeProjectMaxRequestDate:
                    this.maxRequestDate[employeeId, projectId] = LoadEmployeeProjectMaxRequestDate(employeeId, projectId);
                    break;
            }

            sw.Stop();
            if (Logger.IsTraceEnabled) {
                Logger.Trace("ExcecuteTask: time={1:N4}", task.DataType, sw.Elapsed.TotalMilliseconds);
            }
        }

        /// <summary>
        /// The returned entry is always stored in projectCache, so callers may keep it and fill it
        /// in place.
        /// </summary>
        private CachedProjectResourceData GetOrCreateProjectData(int projectId)
        {
            CachedProjectResourceData data;
            if (!this.projectCache.TryGetValue(projectId, out data)) {
                data = new CachedProjectResourceData();
                this.projectCache.Add(projectId, data);
            }
            return data;
        }

        /// <summary>
        /// Same lazy creation for employees; the new entry is given its employee id.
        /// </summary>
        private CachedEmployeeResourceData GetOrCreateEmployeeData(int employeeId)
        {
            CachedEmployeeResourceData data;
            if (!this.employeeCache.TryGetValue(employeeId, out data)) {
                data = new CachedEmployeeResourceData(employeeId);
                this.employeeCache.Add(employeeId, data);
            }
            return data;
        }

        /// <summary>
        /// Returns the live dictionary stored for the pair, so writes by the loaders land directly
        /// in the cache.
        /// </summary>
        private Dictionary<DateTime, int> GetOrCreateEmployeeProjectSumToStart(int employeeId, int projectId)
        {
            Dictionary<DateTime, int> dict;
            if (!this.employeeProjectSumToStart.TryGet(employeeId, projectId, out dict)) {
                dict = new Dictionary<DateTime, int>();
                this.employeeProjectSumToStart[employeeId, projectId] = dict;
            }
            return dict;
        }

        /// <summary>
        /// Same as GetOrCreateEmployeeProjectSumToStart, for booked-time sums.
        /// </summary>
        private Dictionary<DateTime, int> GetOrCreateEmployeeBookedTimeSumToStart(int employeeId, int projectId)
        {
            Dictionary<DateTime, int> dict;
            if (!this.employeeBookedTimeSumToStart.TryGet(employeeId, projectId, out dict)) {
                dict = new Dictionary<DateTime, int>();
                this.employeeBookedTimeSumToStart[employeeId, projectId] = dict;
            }
            return dict;
        }



        /// <summary>
        /// An identical window is a no-op and keeps the cached schedules. A different window
        /// replaces it and drops only the schedule and project-sum caches, which hold data for the
        /// old window. Example: loading Jan–Mar and then Feb–Apr clears them, while loading Jan–Mar
        /// twice keeps them.
        /// </summary>
        private void ApplyTimeRange(DateTime minDate, DateTime maxDate)
        {
            if (minDate == this.currentMinDate && maxDate == this.currentMaxDate) {
                return;
            }
            this.currentMinDate = minDate;
            this.currentMaxDate = maxDate;

            this.employeeProjectSchedule.Clear();
            this.employeeProjectSumToStart.Clear();
        }

        /// <summary>
        /// Copies hours per week, remaining holidays and work times, then sets IsInitialized, which
        /// stops GetEmployeeUpdateTasks from queuing this load again.
        /// </summary>
        private void LoadEmployeeData(int employeeId)
        {
            ResourceEmployeeData data = this.resourceService.GetEmployeeData(employeeId);
            CachedEmployeeResourceData employee = GetOrCreateEmployeeData(employeeId);
            employee.HoursPerWeek = data.HoursPerWeek;
            employee.NumHolidaysLeft = data.NumHolidaysLeft;
            employee.WorkTimes = data.WorkTimes;
            employee.IsInitialized = true;
        }

        /// <summary>
        /// Fetches and stores the pair's schedule, replacing any earlier list, and returns that
        /// same list to GetEmployeeSchedule.
        /// </summary>
        private ResourceItemList LoadEmployeeProjectResourceSchedule(int employeeId, int projectId, DateTime minDate, DateTime maxDate)
        {
            if (Logger.IsTraceEnabled) {
                Logger.Trace("LoadEmployeeProjectResourceSchedule: E={0}, P={1}, D={2}-{3}", employeeId, projectId, minDate, maxDate);
            }

            ResourceItemList items = this.resourceService.GetEmployeeScheduleByProject(employeeId, projectId, minDate, maxDate);
            this.employeeProjectSchedule[employeeId, projectId] = items;
            return items;
        }

        /// <summary>
        /// A null answer becomes a zero-total record, which is stored like a real one.
        /// </summary>
        private ResourceScheduleTotalData LoadEmployeeProjectTotal(int employeeId, int projectid)
        {
            ResourceScheduleTotalData totalata = resourceService.GetEmployeeProjectTotalData(employeeId, projectid);
            if (totalata == null) {
                totalata = new ResourceScheduleTotalData { EmployeeId = employeeId, ProjectId = projectid, Total = 0 };
            }

            this.totalCache[employeeId, projectid] = totalata;
            return totalata;
        }

        /// <summary>
        /// Parameters put maxDate before minDate; the service call itself takes project, employee,
        /// min and max, in that order.
        /// </summary>
        private ResourceItemList LoadEmployeeBookedTime(int employeeId, int projectId, DateTime maxDate, DateTime minDate)
        {
            if (Logger.IsTraceEnabled) {
                Logger.Trace("LoadEmployeeBookedTime: E={0}, P={1}, D={2}-{3}", employeeId, projectId, minDate, maxDate);
            }
            ResourceItemList items = this.resourceService.GetBookedTimes(projectId, employeeId, minDate, maxDate);
            this.employeeProjectBookedTime[employeeId, projectId] = items;
            return items;
        }

        /// <summary>
        /// Does not write maxRequestDate; a null from the service becomes DateTime.MinValue.
        /// </summary>
        private DateTime LoadEmployeeProjectMaxRequestDate(int employeeId, int projectId)
        {
            return this.resourceService.GetMaxRequestsDateByEmployeeAndProject(employeeId, projectId)??DateTime.MinValue;
        }

        /// <summary>
        /// Fetches one sum for the given start date and adds it to the pair's date-keyed
        /// dictionary, overwriting any earlier value for that date.
        /// </summary>
        private int LoadEmployeeProjectSumToStart(int employeeId, int projectId, DateTime startDate)
        {
            int result = resourceService.GetEmployeeProjectScheduleSum(projectId, employeeId, startDate);
            Dictionary<DateTime, int> sum = GetOrCreateEmployeeProjectSumToStart(employeeId, projectId);
            sum[startDate] = result;
            return result;
        }

        /// <summary>
        /// Like the next two loaders, it takes maxDate first and hands the fetched data, together
        /// with its range, to the cached object's Update.
        /// </summary>
        private void LoadEmployeeSchedulingTotalDetails(DateTime maxDate, int employeeId, DateTime minDate)
        {
            List<ResourceItemList> data = this.resourceService.GetEmployeeSchedulingTotalDetails(employeeId, minDate, maxDate);
            CachedEmployeeResourceData employee = GetOrCreateEmployeeData(employeeId);
            employee.ScheduleTotalDetails.Update(minDate, maxDate, data);
        }

        private void LoadEmployeeSchedulingTotal(DateTime maxDate, int employeeId, DateTime minDate)
        {
            ResourceItemList data = this.resourceService.GetEmployeeScheduleAllProjects(employeeId, minDate, maxDate);
            CachedEmployeeResourceData employee = GetOrCreateEmployeeData(employeeId);
            employee.SchedulingTotal.Update(minDate, maxDate, data);
        }

        private void LoadEmployeeVacations(DateTime maxDate, int employeeId, DateTime minDate)
        {
            ResourceVacationDataList data = this.resourceService.GetEmployeeVacations(employeeId, minDate, maxDate);
            CachedEmployeeResourceData employee = GetOrCreateEmployeeData(employeeId);
            employee.Vacations.Update(minDate, maxDate, data);
        }

        /// <summary>
        /// Stores the project's task schedule for the pair, replacing any previous one.
        /// </summary>
        private void LoadEmployeeProjectTask(int employeeId, int projectId)
        {
            ResourceTaskItemList data = resourceService.GetProjectTaskSchedule(projectId, employeeId);
            this.employeeProjectTask[employeeId, projectId] = data;
        }

        /// <summary>
        /// Fetches the booked-time sum for minDate and stores it under that date in the pair's
        /// dictionary, overwriting any earlier value.
        /// </summary>
        private int LoadEmployeeBookedtimeSum(int employeeId, int projectid, DateTime minDate)
        {
            int result = resourceService.GetBookedTimeSum(projectid, employeeId, minDate);
            Dictionary<DateTime, int> sum = GetOrCreateEmployeeBookedTimeSumToStart(employeeId, projectid);
            sum[minDate] = result;
            return result;
        }

        /// <summary>
        /// The result is stored even when the list is empty, and from then on counts as cached.
        /// </summary>
        private List<ResourceReservationData> LoadEmployeeAdditinalRequests(int employeeId, int projectId)
        {
            List<ResourceReservationData> data = this.resourceService.GetResourceReservations(employeeId, projectId);
            this.additionalReservations[employeeId, projectId] = data;
            return data;
        }

        /// <summary>
        /// Merges the request lists fetched for the range into this employee's data on the project
        /// through UpdateReservations.
        /// </summary>
        private void LoadEmployeeRequests(int employeeId, DateTime maxDate, DateTime minDate, int projectId)
        {
            List<ResourceItemList> data = this.resourceService.GetRequestResources(projectId, employeeId, minDate, maxDate);
            CachedProjectResourceData proj = GetOrCreateProjectData(projectId);
            proj.UpdateReservations(employeeId, data, minDate, maxDate);
        }

        /// <summary>
        /// Thin wrapper over a Dictionary keyed by TupleIntInt. Every member builds the key in
        /// employee-then-project order, so callers must pass the employee id first.
        /// </summary>
        private class EmployeeProjectDict<T>
        {
            private readonly Dictionary<TupleIntInt, T> dict = new Dictionary<TupleIntInt, T>();

            public void Clear()
            {
                this.dict.Clear();
            }

            public bool Contains(int employeeId, int projectId)
            {
                return this.dict.ContainsKey(new TupleIntInt(employeeId, projectId));
            }

            public bool TryGet(int employeeId, int projectId, out T data)
            {
                return this.dict.TryGetValue(new TupleIntInt(employeeId, projectId), out data);
            }

            /// <summary>
            /// The getter throws KeyNotFoundException for a missing pair; the setter adds or
            /// replaces.
            /// </summary>
            public T this[int employeeId, int projectid]
            {
                get { return this.dict[new TupleIntInt(employeeId, projectid)]; }
                set { this.dict[new TupleIntInt(employeeId, projectid)] = value; }
            }
        }

        //------------------------------------------------------ RaiseEvents ------------------------------------------------------

        private void RaiseProgressChanged(int count, int currentItem)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a NullReferenceException.
            var handler = this.OnLoadProgressChanged;
            if (handler != null) {
                // An integer percentage rounded down; for example, task index 3 of 8 gives 300 / 8
                // = 37. An empty batch reports 100 instead of dividing by zero.
                int val = count > 0 ? (100 * currentItem / count) : 100;
                handler(count, currentItem, val);
            }
        }

        private void RaiseLoadComplete()
        {
            // The same local copy of the delegate guards the call against a handler being removed
            // after the null check.
            var handler = this.LoadCompleted;
            if (handler != null) {
                handler();
            }
        }
    }
}
