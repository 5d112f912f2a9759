/*
 * Loads the planning data for the settings' employees and projects, builds a tree of grouping rows
 * over employee rows, and collects the edited days for saving. BeginLoad runs Load, which fills
 * the cache and fixes MinDate, MaxDate and CurrentProjectid, on a pool thread. It then runs
 * BuildRecords, which reads that cache and those dates. The resulting rows go into Records on the
 * dispatcher thread. GetEmployeeRecords walks Records, so HasChanges, GetSaveData, Save and
 * SaveAsReservation see only rows that have been shown. After either save the changes are
 * accepted, the cache is cleared and Changed is raised.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Prime.Client.Caching;
using Prime.Client.Caching.Resources;
using Prime.Client.Entities.ResourceScheduling.Base;
using Prime.Common;
using Prime.Common.Calendars;
using Prime.Common.Collections;
using Prime.DataContracts.ResourceSchedule;
using Prime.DataObjects;
using Prime.ServiceContracts;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    /// <summary>
    /// The resource plan: loads the planning data of the selected employees and projects through
    /// the resource cache, builds the rows (branch, department or company division, employee with
    /// its detail rows) for the date range of the settings and saves the edited days.
    /// </summary>
    public class ResourceView
    {
        private readonly IResourceService resourceService;

        /// <summary>
        /// MinDate and MaxDate are today until Load reads the settings, so GetFieldIndex and the
        /// rows' ranges cover a single day before the first load.
        /// </summary>
        public ResourceView(IResourceService resourceService, ResourceViewSettings viewSettings)
        {
            this.resourceService = resourceService;
            ViewSettings = viewSettings;
            Cache = new ResourceCache(resourceService);
            Cache.OnLoadProgressChanged += (count, currentItem, percent) =>
            {
                // The handler is copied to a local so that a subscriber leaving between the null
                // check and the call does not cause a null call.
                var handler = OnLoadProgressChanged;
                if (handler != null)
                    handler(count, currentItem, percent);
            };
            Records = new ObservableCollection<ResourceRecord>();
            MinDate = DateTime.Today;
            MaxDate = DateTime.Today;
        }

        /// <summary>Raised when a value of a row changed (edits, totals, additional reservations).</summary>
        public event Action Changed;

        public event ProgressChangedDelegate OnLoadProgressChanged;

        /// <summary>Raised when the rows of a BeginLoad are in Records (from the loading thread).</summary>
        public event Action LoadCompleted;

        public ResourceViewSettings ViewSettings { get; private set; }

        public ResourceCache Cache { get; private set; }

        public DateTime MinDate { get; private set; }

        public DateTime MaxDate { get; private set; }

        public int CurrentProjectid { get; private set; }

        /// <summary>The top rows shown by the grid.</summary>
        public ObservableCollection<ResourceRecord> Records { get; private set; }

        public bool HasChanges
        {
            get { return GetEmployeeRecords().Any(r => r.HasChanges); }
        }

        /// <summary>Column of a day: 0 for MinDate.</summary>
        public int GetFieldIndex(DateTime date)
        {
            // Only whole days count, because the time of day is dropped first: a date 3 days and
            // 10 hours after MinDate gives 3. Dates before MinDate give negative indexes.
            return (date.Date - MinDate).Days;
        }

        /// <summary>
        /// Loads the data of the settings (see Load) on a worker thread, then puts the rows in
        /// Records on the calling thread.
        /// </summary>
        public void BeginLoad(ResourceViewSettings viewSettings)
        {
            ViewSettings = viewSettings;
            // Captured on the calling thread before queuing, because inside the work item
            // CurrentDispatcher would belong to the pool thread.
            var dispatcher = Dispatcher.CurrentDispatcher;
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    Load();
                    var rows = BuildRecords();
                    // Invoke blocks until ShowRecords has run, so Records is filled before
                    // LoadCompleted fires.
                    dispatcher.Invoke(new Action(() => ShowRecords(rows)));
                }
                catch (Exception ex)
                {
                    // On failure the exception goes to the global handler, nothing is shown, and
                    // LoadCompleted is still raised below.
                    Globals.HandleException(ex);
                }
                var handler = LoadCompleted;
                if (handler != null)
                    handler();
            });
        }

        /// <summary>
        /// Loads the data of the current settings into the cache (synchronous): in organisation mode
        /// every selected project for each selected employee, in project mode the first project.
        /// </summary>
        public void Load()
        {
            MinDate = ViewSettings.StartDate.Date;
            // An end before the start is clamped: a start on the 10th with an end on the 8th gives
            // a one-day range on the 10th.
            MaxDate = ViewSettings.FinishDate.Date < MinDate ? MinDate : ViewSettings.FinishDate.Date;
            // Only the first selected project drives the schedules, totals and saves. With no
            // projects the id is 0.
            CurrentProjectid = ViewSettings.Projects != null && ViewSettings.Projects.Count > 0 ? ViewSettings.Projects[0] : 0;
            // Each employee is mapped to the same project list. A duplicate employee id in the
            // settings makes ToDictionary throw, and BeginLoad then reports it.
            if (ViewSettings.Mode == ResourceMode.Organisation)
                Cache.LoadOrganisationResources((ViewSettings.Employees ?? new List<int>()).ToDictionary(employeeId => employeeId, employeeId => ViewSettings.Projects ?? new List<int>()), ViewSettings, MinDate, MaxDate);
            else
                Cache.LoadProjectResources(CurrentProjectid, ViewSettings.Employees ?? new List<int>(), ViewSettings, MinDate, MaxDate);
        }

        /// <summary>
        /// Builds the rows from the cached data: employees grouped by department below their
        /// branch, or by company division; the top level follows ShowBraches/ShowDepartments.
        /// </summary>
        public List<ResourceRecord> BuildRecords()
        {
            // Grouping rows are keyed by id so each one is created once. Key 0, or Guid.Empty for
            // divisions, gathers employees without a department, branch or division.
            var branches = new Dictionary<int, BranchRecord>();
            var departments = new Dictionary<int, DepartmentRecord>();
            var divisions = new Dictionary<Guid, CompanyDevivsionRecord>();
            var employees = new List<EmployeeRecord>();
            foreach (int employeeId in ViewSettings.Employees ?? new List<int>())
            {
                EmployeeData employeeData = CacheManager.Instance.EmployeeCache.Get(employeeId);
                DepartmentData departmentData = employeeData != null ? CacheManager.Instance.DepartmentCache.Get(employeeData.DepartmentId) : null;
                int departmentId = departmentData != null ? departmentData.Id : 0;
                DepartmentRecord department;
                // Departments and branches are built even in division mode, because the employee
                // row is always given a department.
                if (!departments.TryGetValue(departmentId, out department))
                {
                    int branchId = departmentData != null ? departmentData.BranchId : 0;
                    BranchRecord branch;
                    if (!branches.TryGetValue(branchId, out branch))
                    {
                        BranchData branchData = branchId != 0 ? CacheManager.Instance.BranchCache.Get(branchId) : null;
                        branch = branchData != null ? new BranchRecord(this, null, new Prime.Entities.Branch(branchData)) : new BranchRecord(this, null);
                        branches.Add(branchId, branch);
                    }
                    department = departmentData != null ? new DepartmentRecord(this, branch, departmentData) : new DepartmentRecord(this, branch);
                    departments.Add(departmentId, department);
                    branch.Childs.Add(department);
                }

                EmployeeRecord employee;
                // A missing schedule becomes an empty list, so every employee gets a day
                // dictionary.
                var schedule = new TimeDictionary(Cache.GetEmployeeSchedule(employeeId, CurrentProjectid, MinDate, MaxDate) ?? new ResourceItemList());
                if (ViewSettings.ShowCompanyDevisions)
                {
                    Guid divisionId = employeeData != null ? employeeData.CompanyDivisionId : Guid.Empty;
                    CompanyDevivsionRecord division;
                    if (!divisions.TryGetValue(divisionId, out division))
                    {
                        division = new CompanyDevivsionRecord(this, null) { DevisionId = divisionId };
                        divisions.Add(divisionId, division);
                    }
                    // In division mode the department is passed along, but the employee is added
                    // only to the division's Childs.
                    employee = new EmployeeRecord(this, division, department, schedule, GetWeekSchedule(employeeId));
                    division.Childs.Add(employee);
                }
                else
                {
                    employee = new EmployeeRecord(this, department, schedule, GetWeekSchedule(employeeId));
                    department.Childs.Add(employee);
                }
                employee.EmployeeId = employeeId;
                employee.Description = employeeData != null ? employeeData.Name : employeeId.ToString();
                foreach (AbsenceData absence in Cache.TryGetEmployeeHolidays(employeeId, MinDate, MaxDate) ?? new List<AbsenceData>())
                {
                    // Both ends are inclusive, so an absence from Monday to Wednesday adds three
                    // days.
                    for (var day = absence.Von.Date; day <= absence.Bis.Date; day = day.AddDays(1))
                    {
                        CalendarItem item;
                        // The half-day flag is copied only when TryAdd succeeds for that day.
                        if (employee.AbsenceCalendar.TryAdd(day, absence.Notiz) && employee.AbsenceCalendar.TryGetHoliday(day, out item))
                            item.IsHalfDay = absence.IsHalfDay;
                    }
                }
                employee.ValueChanged += (s, e) => RaiseChanged();
                employees.Add(employee);
            }

            List<ResourceRecord> rows;
            // The top level follows the first setting that holds, in this order: divisions,
            // branches, departments, then bare employees.
            if (ViewSettings.ShowCompanyDevisions)
                rows = divisions.Values.Cast<ResourceRecord>().ToList();
            else if (ViewSettings.ShowBraches)
                rows = branches.Values.Cast<ResourceRecord>().ToList();
            else if (ViewSettings.ShowDepartments)
                rows = departments.Values.Cast<ResourceRecord>().ToList();
            else
                rows = employees.Cast<ResourceRecord>().ToList();
            // A null description sorts as empty, so such rows come first.
            rows = rows.OrderBy(r => r.Description ?? string.Empty).ToList();
            // The top rows load their children first, so the sums above see the loaded days.
            foreach (var row in rows.Where(r => !(r.Parent is ResourceRecord)))
                row.ApplyDateRange();
            // Branches that are not top rows still get their range applied. Through the base
            // implementation this reaches each department and employee below them, which is needed
            // whenever branches are hidden.
            foreach (var branch in branches.Values.Where(b => !rows.Contains(b)))
                branch.ApplyDateRange();
            return rows;
        }

        private void ShowRecords(List<ResourceRecord> rows)
        {
            // This runs on the dispatcher thread because the grid is bound to Records.
            Records.Clear();
            foreach (var row in rows)
                Records.Add(row);
            RaiseChanged();
        }

        private WeekSchedule GetWeekSchedule(int employeeId)
        {
            CachedEmployeeResourceData data = Cache.TryGetEmployeeData(employeeId);
            return data != null && data.WorkTimes != null ? new WeekSchedule(data.WorkTimes) : new WeekSchedule();
        }

        /// <summary>Every employee row below the shown rows.</summary>
        public IEnumerable<EmployeeRecord> GetEmployeeRecords()
        {
            // The walk is depth first with a stack, so employees come out in reverse order. It
            // stops at employee rows without entering their detail rows. Being lazy, it reads
            // Records again on each enumeration.
            var pending = new Stack<ResourceRecord>(Records);
            while (pending.Count > 0)
            {
                var record = pending.Pop();
                var employee = record as EmployeeRecord;
                if (employee != null)
                {
                    yield return employee;
                    continue;
                }
                foreach (ResourceRecord child in record.Childs)
                    pending.Push(child);
            }
        }

        public void UpdateBrushes()
        {
            // Unlike GetEmployeeRecords, this walk also visits employee rows' own children, so
            // every row in the tree is updated.
            var pending = new Stack<ResourceRecord>(Records);
            while (pending.Count > 0)
            {
                var record = pending.Pop();
                record.UpdateBrushes();
                foreach (ResourceRecord child in record.Childs)
                    pending.Push(child);
            }
        }

        /// <summary>
        /// The edited days of the visible range (and a changed project total) of each changed
        /// employee, with its additional reservations.
        /// </summary>
        public List<ResourceSaveData> GetSaveData()
        {
            var list = new List<ResourceSaveData>();
            foreach (var employee in GetEmployeeRecords().Where(r => r.HasChanges))
            {
                // Only the visible range is sent, and it is tagged with the current project.
                var items = employee.GetItems(MinDate, MaxDate);
                items.EmployeeId = employee.EmployeeId;
                items.ProjectId = CurrentProjectid;
                list.Add(new ResourceSaveData
                {
                    EmployeeId = employee.EmployeeId,
                    ProjectId = CurrentProjectid,
                    ProjectTotal = employee.ProjectTotalChanged ? employee.Total : (int?)null,
                    Items = items,
                    Reservation = (employee.AdditionalReservations ?? new System.ComponentModel.BindingList<AdditionalReservation>())
                        .Select(r => new ResourceReservationData
                        {
                            Id = r.Id,
                            ProjectId = CurrentProjectid,
                            EmployeeId = employee.EmployeeId,
                            RequesterId = r.EmployeeId,
                            DateCreated = r.DateCreated,
                            DateFrom = r.DateFrom,
                            DateTo = r.DateTo,
                            Time = r.Time,
                            Notice = r.Notice,
                            Status = r.Status,
                            EditorId = r.EditorId,
                            DateEdited = r.DateEdited,
                            EditorNotice = r.EditorNotice
                        }).ToList()
                });
            }
            return list;
        }

        /// <summary>Saves the changed days as bookings of the project.</summary>
        public void Save()
        {
            var list = GetSaveData();
            // With no changed employee, no service call is made and AfterSave does not run, so the
            // cache is kept.
            if (list.Count == 0)
                return;
            // Save sends the whole range. SaveAsReservation below sends the project id and only
            // MinDate.
            resourceService.Save(MinDate, MaxDate, list);
            AfterSave(list);
        }

        /// <summary>Saves the changed days as requests (reservations) of the project.</summary>
        public void SaveAsReservation()
        {
            var list = GetSaveData();
            if (list.Count == 0)
                return;
            resourceService.SaveReservations(CurrentProjectid, MinDate, list);
            AfterSave(list);
        }

        private void AfterSave(List<ResourceSaveData> list)
        {
            // Rows are re-read by HasChanges rather than taken from the list. Accepting changes
            // before Changed fires means listeners see HasChanges as false.
            foreach (var employee in GetEmployeeRecords().Where(r => r.HasChanges))
                employee.AcceptChanges();
            // What the server now holds differs from the cached totals and requests.
            Cache.Clear();
            RaiseChanged();
        }

        private void RaiseChanged()
        {
            var handler = Changed;
            if (handler != null)
                handler();
        }
    }
}
