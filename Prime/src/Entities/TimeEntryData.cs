/*
 * Builds one flat, display-ready time entry from a TimeRecordReferenceData by resolving its ids to
 * names through the CacheManager caches. Any name that cannot be resolved becomes "K.A.".
 */
using System;
using Prime.Data.Reference;
using Prime.Client.Caching;

namespace Prime.Client.Entities {

    public class TimeEntryData {

        public string EmployeeName { get; set; }
        public string ActivityTypeName { get; set; }
        public string CustomerName { get; set; }

        public DateTime Date { get; set; }
        public string Description { get; set; }
        public decimal Duration { get; set; }
        public string ProjectName { get; set; }
        public string ProjectTaskName { get; set; }

        public bool IsTemp { get; set; }

        public TimeEntryData(TimeRecordReferenceData data, bool temp) {
            Date = data.Datum;
            Description = data.Bezeichnung;

            // The customer is looked up only through the project, so an unknown project leaves
            // both names at the fallback. When a project is found, its task cache is refreshed
            // before the task lookup.
            var project = CacheManager.Instance.ProjectCache.Get(data.ProjektId);
            var customer = project != null ? CacheManager.Instance.CustomerCache.Get(project.CustomerId) : null;
            if (project != null)
                CacheManager.Instance.ProjectTaskCacheInstance.Refresh1(project.Id, false);
            var vorgang = CacheManager.Instance.GetProjectTaskById(data.VorgangId);
            var activityType = data.ActivityTypeGuid.HasValue
                                   ? CacheManager.Instance.ActivityTypeCache.Get(data.ActivityTypeGuid.Value)
                                   : null;

            CustomerName = customer != null ? customer.Name : "K.A.";
            ProjectName = project != null ? project.Name : "K.A.";
            ProjectTaskName = vorgang != null ? vorgang.Name : "K.A.";
            ActivityTypeName = activityType != null ? activityType.Name : "K.A.";
            // Converts ZeitDauer by dividing by 60, so a value of 90 gives 1.5.
            Duration = (decimal) (data.ZeitDauer/60.0);
            IsTemp = temp;
            EmployeeName = CacheManager.Instance.GetEmployeeDescription(data.MitarbeiterId);
        }
    }
}
