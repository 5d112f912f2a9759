/*
 * Wraps a project task for a bound tree and recursively builds its subtasks from the project-task
 * cache. Each subtask's BookedTime and BookedCount are added to the parent's own, so the totals
 * include all descendants. HoursPerDay comes from the duration view and scales the effort values.
 * Equals and Update also compare or copy the child cache.
 */
using Prime.Client.Caching;
using Prime.Client.MainSettings;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.CacheInterfaces;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.BindableData
{
    public class BindableProjectTaskData : ProjectTaskData, IEquatable<BindableProjectTaskData>, IUpdatable<BindableProjectTaskData>
    {

        public BindableProjectTaskData() : base()
        {
        }

        public BindableProjectTaskData(ProjectTaskData data) : base()
        {
           
            HoursPerDay = UserInterfaceSettings.Instance.DurationView == DurationView.WorkingDays ? PrimeClientSettings.Instance.HoursPerDay : 1;

            // This runs before Cache exists. The argument is a plain ProjectTaskData, so the
            // Update(BindableProjectTaskData) overload, which uses Cache, is not the one called.
            // It must run first so that Guid is set for the lookup below.
            this.Update(data);

            Cache = new DataSourceCache<BindableProjectTaskData>();
            Cache.BuildBindableList = true;
            Cache.IsDataSourceCache = true;
            var cacheDict = CacheManager.Instance.ProjectTaskCache.GetDictionary2(Guid);

            var values = cacheDict.Values;
            List<BindableProjectTaskData> enough = new List<BindableProjectTaskData>(); ;


            foreach (var value in values)
            {

                var newValue = new BindableProjectTaskData(value);

                enough.Add(newValue);

                // Adds to the task's own loaded values. Each child's constructor has already
                // summed its own subtasks, so a task with 60 of its own and children at 30 and 45
                // ends at 135.
                BookedTime += newValue.BookedTime;

                BookedCount += newValue.BookedCount;


            }



            Cache.Update(enough);


        }

        public ObservableCollection<BindableProjectTaskData> Childs {
            get {


                return Cache.GetBindableList();

            }
        }

        DataSourceCache<BindableProjectTaskData> Cache {
            get;
            set;
        }

        public decimal HoursPerDay { get; set; }

        public decimal EffortValue
        {
            get
            {

                // Divides by HoursPerDay and by 60, so 960 gives 2 with 8 hours per day.
                return Effort / HoursPerDay / 60;
            }

        }

        public decimal BookedEffortValue
        {
            get
            {

                return BookedTime / HoursPerDay / 60;
            }

        }


        /// <summary>
        /// Computed as the entity ProjectTask computes it: a task with subtasks has no constraint.
        /// </summary>
        public int ConstraintValue
        {
            get
            {
                return ChildCount > 0 ? (int)Common.Cpm.ConstraintType.None : (int)ConstraintTypeConverter.FromShortCode(ConstraintType);
            }
        }

        public string DurationUnitValue
        {
            get
            {
                return DurationFormatConverter.GetDurationUnitDescription(DurationFormatConverter.ParseType(DurationUnit));
            }
        }

        public bool Equals(BindableProjectTaskData other)
        {
            return base.Equals(other) && this.HoursPerDay == other.HoursPerDay && !Cache.IsDifferent(other.Cache.GetAll(), Cache.Dictionary, true);
        }

        public override string Image => ProjectTaskResourceHelper.GetProjectTaskImageName(this);

        public void Update(BindableProjectTaskData item)
        {
            this.HoursPerDay = item.HoursPerDay;
            base.Update(item);

            // Copies the other task's child rows into this cache after the base data.
            Cache.Update(item.Cache.GetAll(), new List<string>(Cache.Dictionary.Keys), true);
        }
    }
}
