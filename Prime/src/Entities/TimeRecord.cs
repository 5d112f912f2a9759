using System;
using Prime.Data.Reference;
using Prime.Client.Caching;

namespace Prime.Client.Entities {

    /// <summary>
    /// One time record of the bulk edit dialog. Checked selects it (CheckedChanged tells the
    /// controller); description and duration can be edited, and Changed says whether they differ
    /// from the loaded values. Lookup names are resolved once from the client caches.
    /// </summary>
    public class TimeRecord {

        private readonly TimeRecordReferenceData data;
        private bool isChecked;

        public TimeRecord(TimeRecordReferenceData data) {
            this.data = data;
            Description = data.Bezeichnung;
            Duration = data.ZeitDauer;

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
            EmployeeName = CacheManager.Instance.GetEmployeeDescription(data.MitarbeiterId);
        }

        public event EventHandler CheckedChanged;

        public bool Checked {
            get { return isChecked; }
            set {
                if (isChecked != value) {
                    isChecked = value;
                    if (CheckedChanged != null) {
                        CheckedChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public int Id {
            get { return data.Id; }
        }

        public int ProjectId {
            get { return data.ProjektId; }
        }

        public Guid? ActivityTypeGuid {
            get { return data.ActivityTypeGuid; }
        }

        public DateTime Date {
            get { return data.Datum; }
        }

        /// <summary>
        /// Duration in minutes.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// The duration as a time of day on the record's date (for the hh:mm editor), e.g. 90
        /// minutes read as 01:30.
        /// </summary>
        public DateTime DurationTime {
            get { return data.Datum.Date.AddMinutes(Duration); }
            set { Duration = (int)value.TimeOfDay.TotalMinutes; }
        }

        public string Description { get; set; }

        public bool Changed {
            get { return Description != data.Bezeichnung || Duration != data.ZeitDauer; }
        }

        public string CustomerName { get; private set; }
        public string ProjectName { get; private set; }
        public string ProjectTaskName { get; private set; }
        public string EmployeeName { get; private set; }
        public string ActivityTypeName { get; private set; }
    }
}
