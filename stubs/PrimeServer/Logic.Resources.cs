// Stand-in for the Prime application server, written from this repository's callers (the client's ResourceCache and
// ResourceView): the resource planning, computed from the stored rows. Times are minutes per day: planned time
// (ResourceScheduleData), requests (ResourceRequestData), additional reservations (ResourceReservationData), the
// planned total of an employee on a project (ResourceScheduleTotalData), booked time (ZeitEintragData.ZeitDauer),
// task assignments (TaskRefEmployeeData), work times, holiday settings and absences.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.DataContracts.ResourceSchedule;
using Prime.DataObjects;

namespace PrimeServer
{
    public partial class Logic
    {
        /// <summary>The rows' times summed per day, in date order.</summary>
        static ResourceItemList ResourceDays<T>(int projectId, int employeeId, IEnumerable<T> rows, Func<T, DateTime> date, Func<T, int> time)
        {
            var list = new ResourceItemList { ProjectId = projectId, EmployeeId = employeeId };
            foreach (var day in rows.GroupBy(r => date(r).Date).OrderBy(g => g.Key)) list.Add(day.Key, day.Sum(time));
            return list;
        }

        static bool IsInRange(DateTime date, DateTime from, DateTime to) { return date.Date >= from.Date && date.Date <= to.Date; }

        List<ResourceScheduleData> PlannedTimes(int employeeId, DateTime from, DateTime to)
        {
            return store.All<ResourceScheduleData>().Where(s => s.EmployeeId == employeeId && IsInRange(s.Date, from, to)).ToList();
        }

        public ResourceItemList ResourceService_GetEmployeeScheduleByProject(int employeeId, int projectId, DateTime minDate, DateTime maxDate)
        {
            return ResourceDays(projectId, employeeId, PlannedTimes(employeeId, minDate, maxDate).Where(s => s.ProjectId == projectId), s => s.Date, s => s.Time);
        }

        /// <summary>The employee's planned time over all projects.</summary>
        public ResourceItemList ResourceService_GetEmployeeScheduleAllProjects(int employeeId, DateTime minDate, DateTime maxDate)
        {
            return ResourceDays(0, employeeId, PlannedTimes(employeeId, minDate, maxDate), s => s.Date, s => s.Time);
        }

        /// <summary>The employee's planned time, one list per project.</summary>
        public List<ResourceItemList> ResourceService_GetEmployeeSchedulingTotalDetails(int employeeId, DateTime minDate, DateTime maxDate)
        {
            return PlannedTimes(employeeId, minDate, maxDate).GroupBy(s => s.ProjectId).Select(g => ResourceDays(g.Key, employeeId, g, s => s.Date, s => s.Time)).ToList();
        }

        /// <summary>Planned time on the project before <paramref name="dateTo"/> (the view's sum to its start).</summary>
        public int ResourceService_GetEmployeeProjectScheduleSum(int projectid, int employeeId, DateTime dateTo)
        {
            return store.All<ResourceScheduleData>().Where(s => s.EmployeeId == employeeId && s.ProjectId == projectid && s.Date.Date < dateTo.Date).Sum(s => s.Time);
        }

        /// <summary>Null while no total is stored (ResourceCache takes it as 0).</summary>
        public ResourceScheduleTotalData ResourceService_GetEmployeeProjectTotalData(int employeeId, int projectid)
        {
            return store.All<ResourceScheduleTotalData>().FirstOrDefault(t => t.EmployeeId == employeeId && t.ProjectId == projectid);
        }

        /// <summary>The requests for the employee on the project, one list per requester.</summary>
        public List<ResourceItemList> ResourceService_GetRequestResources(int projectId, int employeeId, DateTime startDate, DateTime finishDate)
        {
            return store.All<ResourceRequestData>().Where(r => r.ProjectId == projectId && r.EmployeeId == employeeId && IsInRange(r.Date, startDate, finishDate))
                .GroupBy(r => r.RequesterId).Select(g => ResourceDays(g.Key, employeeId, g, r => r.Date, r => r.Time)).ToList();
        }

        public DateTime? ResourceService_GetMaxRequestsDateByEmployeeAndProject(int employeeId, int projectId)
        {
            return store.All<ResourceRequestData>().Where(r => r.EmployeeId == employeeId && r.ProjectId == projectId && r.Time != 0)
                .Select(r => (DateTime?)r.Date).Max();
        }

        public List<ResourceReservationData> ResourceService_GetResourceReservations(int employeeId, int projectid)
        {
            return store.All<ResourceReservationData>().Where(r => r.EmployeeId == employeeId && r.ProjectId == projectid).OrderBy(r => r.DateFrom).ToList();
        }

        List<ZeitEintragData> BookedRecords(int projectId, int employeeId)
        {
            return store.All<ZeitEintragData>().Where(z => z.ProjektId == projectId && z.MitarbeiterId == employeeId).ToList();
        }

        public ResourceItemList ResourceService_GetBookedTimes(int projectId, int employeeId, DateTime startDate, DateTime finishDate)
        {
            return ResourceDays(projectId, employeeId, BookedRecords(projectId, employeeId).Where(z => IsInRange(z.Datum, startDate, finishDate)), z => z.Datum, z => z.ZeitDauer);
        }

        /// <summary>Booked time on the project before <paramref name="date"/>.</summary>
        public int ResourceService_GetBookedTimeSum(int projectId, int employeeId, DateTime date)
        {
            return BookedRecords(projectId, employeeId).Where(z => z.Datum.Date < date.Date).Sum(z => (int)z.ZeitDauer);
        }

        /// <summary>Work times and hours per week; holidays left this year: the year's entitlement less the work days
        /// of this year's vacations (absence types of class 1 "Urlaub" and type 4 "Resturlaub"; a half day counts half).</summary>
        public ResourceEmployeeData ResourceService_GetEmployeeData(int employeeId)
        {
            var workTimes = store.All<EmployeeWorkTimesData>().FirstOrDefault(w => w.EmployeeId == employeeId);
            var hours = workTimes == null ? null : new[] { workTimes.HoursSunday, workTimes.HoursMonday, workTimes.HoursTuesday, workTimes.HoursWednesday,
                workTimes.HoursThursday, workTimes.HoursFriday, workTimes.HoursSaturday };
            var year = DateTime.Today.Year;
            var vacationTypes = store.All<AbsenceTypeData>().Where(t => t.AbsenceClassId == 1 || t.Id == 4).Select(t => t.Id).ToList();
            decimal taken = 0;
            foreach (var absence in store.All<AbsenceData>().Where(a => a.MitarbeiterId == employeeId && vacationTypes.Contains(a.Type)))
                for (var day = absence.Von.Date; day <= absence.Bis.Date; day = day.AddDays(1))
                    if (day.Year == year && (hours == null ? day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday : hours[(int)day.DayOfWeek] > 0))
                        taken += absence.IsHalfDay ? 0.5m : 1m;
            return new ResourceEmployeeData(employeeId)
            {
                WorkTimes = workTimes,
                HoursPerWeek = hours?.Sum() ?? 0,
                NumHolidaysLeft = store.All<EmployeeHolidaySettingsData>().Where(h => h.EmployeeId == employeeId && h.Year == year).Sum(h => h.Holidays) - taken
            };
        }

        /// <summary>The employee's absences (of every type) overlapping the range.</summary>
        public ResourceVacationDataList ResourceService_GetEmployeeVacations(int employeeId, DateTime dateFrom, DateTime dateTo)
        {
            return new ResourceVacationDataList(store.All<AbsenceData>()
                .Where(a => a.MitarbeiterId == employeeId && a.Von.Date <= dateTo.Date && a.Bis.Date >= dateFrom.Date).OrderBy(a => a.Von));
        }

        /// <summary>The project's dated tasks the employee is assigned to, with the employee's effort on each.</summary>
        public ResourceTaskItemList ResourceService_GetProjectTaskSchedule(int projectId, int employeeId)
        {
            var tasks = store.All<ProjectTaskData>().Where(t => t.ProjectId == projectId && !t.IsRoot && t.StartDate != null && t.FinishDate != null).ToList();
            return new ResourceTaskItemList(store.All<TaskRefEmployeeData>().Where(r => r.EmployeeId == employeeId)
                .Join(tasks, r => r.TaskGuid, t => t.Guid, (r, t) => new EmployeeProjectScheduleData { EmployeeId = employeeId, StartDate = t.StartDate.Value, FinishDate = t.FinishDate.Value, Effort = r.Effort })
                .OrderBy(s => s.StartDate));
        }

        /// <summary>The edited days of dateFrom..dateTo become the planned time of each employee on the project.</summary>
        public void ResourceService_Save(DateTime dateFrom, DateTime dateTo, List<ResourceSaveData> list)
        {
            foreach (var data in list ?? new List<ResourceSaveData>())
            {
                var items = (data.Items ?? new ResourceItemList()).Where(i => IsInRange(i.Date, dateFrom, dateTo)).ToList();
                var schedule = store.All<ResourceScheduleData>();
                schedule.RemoveAll(s => s.EmployeeId == data.EmployeeId && s.ProjectId == data.ProjectId && IsInRange(s.Date, dateFrom, dateTo));
                schedule.AddRange(items.Where(i => i.Value != 0).Select(i => new ResourceScheduleData { EmployeeId = data.EmployeeId, ProjectId = data.ProjectId, Date = i.Date.Date, Time = i.Value }));
                store.Replace(schedule);
                SaveTotalAndReservations(data);
            }
        }

        /// <summary>ResourceView passes its project as requester: the edited days from dateFrom become its requests
        /// for each employee (a day of 0 drops the request).</summary>
        public void ResourceService_SaveReservations(int requesterid, DateTime dateFrom, List<ResourceSaveData> list)
        {
            foreach (var data in list ?? new List<ResourceSaveData>())
            {
                var items = (data.Items ?? new ResourceItemList()).Where(i => i.Date.Date >= dateFrom.Date).ToList();
                var requests = store.All<ResourceRequestData>();
                requests.RemoveAll(r => r.EmployeeId == data.EmployeeId && r.ProjectId == data.ProjectId && r.RequesterId == requesterid && items.Any(i => i.Date.Date == r.Date.Date));
                requests.AddRange(items.Where(i => i.Value != 0).Select(i => new ResourceRequestData { EmployeeId = data.EmployeeId, ProjectId = data.ProjectId, RequesterId = requesterid, Date = i.Date.Date, Time = i.Value }));
                store.Replace(requests);
                SaveTotalAndReservations(data);
            }
        }

        /// <summary>A changed total, and the employee's additional reservations on the project as the list now holds them.</summary>
        void SaveTotalAndReservations(ResourceSaveData data)
        {
            if (data.ProjectTotal != null)
                store.Update(new ResourceScheduleTotalData { EmployeeId = data.EmployeeId, ProjectId = data.ProjectId, Total = data.ProjectTotal.Value });
            if (data.Reservation == null) return;
            var kept = data.Reservation.Select(r => r.Id).ToList();
            foreach (var stored in ResourceService_GetResourceReservations(data.EmployeeId, data.ProjectId).Where(r => !kept.Contains(r.Id))) store.Remove(stored);
            foreach (var reservation in data.Reservation)
            {
                reservation.EmployeeId = data.EmployeeId;
                reservation.ProjectId = data.ProjectId;
                if (store.Find<ResourceReservationData>(reservation.Id) == null) store.Insert(reservation);
                else store.Update(reservation);
            }
        }
    }
}
