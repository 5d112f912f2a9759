using Prime.Common.Collections;
using Prime.DataContracts.ResourceSchedule;
using Prime.DataObjects;
using System;
using System.Collections.Generic;

namespace Prime.Client.Caching.Resources
{
    /// <summary>
    /// Remembers which days a ranged holder already covers. The covered range stays one block:
    /// CheckTimeRange only queues the parts that join it on either side.
    /// </summary>
    public abstract class CachedTimeRange
    {
        public DateTime? MinDate { get; private set; }

        public DateTime? MaxDate { get; private set; }

        /// <summary>
        /// Adds a load action for each part of minDate..maxDate that is not covered yet.
        /// </summary>
        public void CheckTimeRange(ref ResourceDataActionList taskList, ResourceDataType dataType, int projectId, int employeeId, DateTime minDate, DateTime maxDate)
        {
            if (!this.MinDate.HasValue || maxDate < this.MinDate.Value.AddDays(-1) || minDate > this.MaxDate.Value.AddDays(1)) {
                if (this.MinDate.HasValue) {
                    // A range apart from the covered one: load everything between, so the coverage stays one block.
                    if (minDate > this.MaxDate.Value) minDate = this.MaxDate.Value.AddDays(1);
                    else maxDate = this.MinDate.Value.AddDays(-1);
                }
                taskList.Add(dataType, projectId, employeeId, minDate, maxDate);
                return;
            }
            if (minDate < this.MinDate.Value) {
                taskList.Add(dataType, projectId, employeeId, minDate, this.MinDate.Value.AddDays(-1));
            }
            if (maxDate > this.MaxDate.Value) {
                taskList.Add(dataType, projectId, employeeId, this.MaxDate.Value.AddDays(1), maxDate);
            }
        }

        protected void ExtendRange(DateTime minDate, DateTime maxDate)
        {
            this.MinDate = this.MinDate.HasValue && this.MinDate.Value < minDate ? this.MinDate : minDate;
            this.MaxDate = this.MaxDate.HasValue && this.MaxDate.Value > maxDate ? this.MaxDate : maxDate;
        }
    }

    /// <summary>
    /// Day values over a tracked range (e.g. an employee's planned hours over all projects).
    /// </summary>
    public class CachedResourceTimedict : CachedTimeRange
    {
        public CachedResourceTimedict()
        {
            this.Dictionary = new TimeDictionary();
        }

        public TimeDictionary Dictionary { get; set; }

        public void Update(DateTime minDate, DateTime maxDate, IEnumerable<ResourceItem> data)
        {
            if (data != null) {
                this.Dictionary.Update(data);
            }
            ExtendRange(minDate, maxDate);
        }
    }

    /// <summary>
    /// Day values per project over a tracked range; the key is the project id of each list.
    /// </summary>
    public class CachedResourceTimedictList : CachedTimeRange
    {
        public CachedResourceTimedictList()
        {
            this.Dictionary = new Dictionary<int, TimeDictionary>();
        }

        public Dictionary<int, TimeDictionary> Dictionary { get; private set; }

        public void Update(DateTime minDate, DateTime maxDate, List<ResourceItemList> data)
        {
            if (data != null) {
                foreach (ResourceItemList list in data) {
                    TimeDictionary dict;
                    if (!this.Dictionary.TryGetValue(list.ProjectId, out dict)) {
                        dict = new TimeDictionary();
                        this.Dictionary.Add(list.ProjectId, dict);
                    }
                    dict.Update(list);
                }
            }
            ExtendRange(minDate, maxDate);
        }
    }

    /// <summary>
    /// An employee's absences over a tracked range; an absence met by two loads is held once.
    /// </summary>
    public class CachedVacations : CachedTimeRange
    {
        public CachedVacations()
        {
            this.Items = new List<AbsenceData>();
        }

        public List<AbsenceData> Items { get; private set; }

        public void Update(DateTime minDate, DateTime maxDate, ResourceVacationDataList data)
        {
            if (data != null) {
                foreach (AbsenceData item in data) {
                    if (!this.Items.Exists(a => a.MitarbeiterId == item.MitarbeiterId && a.Von == item.Von && a.Bis == item.Bis && a.Type == item.Type)) {
                        this.Items.Add(item);
                    }
                }
            }
            ExtendRange(minDate, maxDate);
        }
    }

    /// <summary>
    /// What the resource cache holds for one employee.
    /// </summary>
    public class CachedEmployeeResourceData
    {
        public CachedEmployeeResourceData(int employeeId)
        {
            this.EmployeeId = employeeId;
            this.Vacations = new CachedVacations();
            this.SchedulingTotal = new CachedResourceTimedict();
            this.ScheduleTotalDetails = new CachedResourceTimedictList();
        }

        public int EmployeeId { get; private set; }

        public bool IsInitialized { get; set; }

        public decimal HoursPerWeek { get; set; }

        public decimal NumHolidaysLeft { get; set; }

        public EmployeeWorkTimesData WorkTimes { get; set; }

        public CachedVacations Vacations { get; private set; }

        public CachedResourceTimedict SchedulingTotal { get; private set; }

        public CachedResourceTimedictList ScheduleTotalDetails { get; private set; }
    }

    /// <summary>
    /// What the resource cache holds for one project: per employee the requests (reservations)
    /// other projects made, by requesting project, and their day totals.
    /// </summary>
    public class CachedProjectResourceData
    {
        private readonly Dictionary<int, CachedResourceTimedict> reservationsTotal = new Dictionary<int, CachedResourceTimedict>();

        private readonly Dictionary<int, Dictionary<int, ResourceItemList>> employeeRequests = new Dictionary<int, Dictionary<int, ResourceItemList>>();

        public CachedResourceTimedict GetOrCreateReservationsTotal(int employeeId)
        {
            CachedResourceTimedict total;
            if (!this.reservationsTotal.TryGetValue(employeeId, out total)) {
                total = new CachedResourceTimedict();
                this.reservationsTotal.Add(employeeId, total);
            }
            return total;
        }

        public Dictionary<int, ResourceItemList> TryGetEmployeeRequests(int employeeId)
        {
            Dictionary<int, ResourceItemList> requests;
            this.employeeRequests.TryGetValue(employeeId, out requests);
            return requests;
        }

        /// <summary>
        /// Replaces the employee's requests within minDate..maxDate by the loaded lists (one per
        /// requesting project) and sums them per day into the employee's total.
        /// </summary>
        public void UpdateReservations(int employeeId, List<ResourceItemList> data, DateTime minDate, DateTime maxDate)
        {
            Dictionary<int, ResourceItemList> requests = TryGetEmployeeRequests(employeeId);
            if (requests == null) {
                requests = new Dictionary<int, ResourceItemList>();
                this.employeeRequests.Add(employeeId, requests);
            }
            foreach (ResourceItemList list in requests.Values) {
                list.RemoveAll(i => i.Date >= minDate && i.Date <= maxDate);
            }
            var sums = new TimeDictionary();
            if (data != null) {
                foreach (ResourceItemList list in data) {
                    ResourceItemList items;
                    if (!requests.TryGetValue(list.ProjectId, out items)) {
                        items = new ResourceItemList { ProjectId = list.ProjectId, EmployeeId = employeeId };
                        requests.Add(list.ProjectId, items);
                    }
                    foreach (ResourceItem item in list.GetItemsInRange(minDate, maxDate)) {
                        items.Add(item);
                        sums[item.Date] = sums[item.Date] + item.Value;
                    }
                }
            }
            CachedResourceTimedict total = GetOrCreateReservationsTotal(employeeId);
            foreach (KeyValuePair<DateTime, int> day in total.Dictionary.GetRange(minDate, maxDate)) {
                total.Dictionary[day.Key] = 0;
            }
            var loaded = new List<ResourceItem>();
            foreach (KeyValuePair<DateTime, int> day in sums) {
                loaded.Add(new ResourceItem(day.Key, day.Value));
            }
            total.Update(minDate, maxDate, loaded);
        }
    }
}
