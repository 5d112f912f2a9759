/*
 * Caches TaskActivityTypeRefEmployeeData, records that link a task, an employee and an activity
 * type. Their primary key is a string joining all three parts. They are also grouped by task, by
 * employee and by activity type. The CacheBase3 base does the caching. GetKey builds the composite
 * string and TryLoad splits it back into its parts for the service lookup, so the two must keep
 * the same part order and separator. Each Delete method removes one grouping from the cache
 * through Remove.
 */
namespace Prime.Client.Caching.BaseCaches
{
    #region Usings

    using System.Collections.Generic;

    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;

    #endregion //Usings

    /// <summary>
    /// TaskActivityTypeRefEmployeeBaseCache using CacheBase3
    /// </summary>
    public class TaskActivityTypeRefEmployeeBaseCache : CacheBase3<string, System.Guid, int, System.Guid, TaskActivityTypeRefEmployeeData>
    {
        public override PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.TaskActivityTypeRefEmployee;
            }
        }

        /// <summary>
        /// Builds "TaskGuid;EmployeeId;ActivityTypeGuid". With EmployeeId 42 the middle part is
        /// "42". A Guid's default text holds no ';', so splitting on ';' gives back exactly three
        /// parts.
        /// </summary>
        public override string GetKey(TaskActivityTypeRefEmployeeData item)
        {
            return item.TaskGuid.ToString() + ";" + item.EmployeeId.ToString() + ";" + item.ActivityTypeGuid.ToString();
        }

        protected override System.Guid GetKey1(TaskActivityTypeRefEmployeeData item)
        {
            return item.TaskGuid;
        }

        protected override int GetKey2(TaskActivityTypeRefEmployeeData item)
        {
            return item.EmployeeId;
        }

        protected override System.Guid GetKey3(TaskActivityTypeRefEmployeeData item)
        {
            return item.ActivityTypeGuid;
        }

        /// <summary>
        /// Splits the composite key three times and parses the parts in GetKey's order. A malformed
        /// part makes the Guid constructor or int.Parse throw instead of returning false. The
        /// result is true only when the service finds a record.
        /// </summary>
        protected override bool TryLoad(string key, out TaskActivityTypeRefEmployeeData item)
        {
            item = WebServiceCache.TaskActivityTypeRefEmployeeService.GetByTaskGuidEmployeeIdActivityTypeGuid(new System.Guid(key.Split(';')[0]), int.Parse(key.Split(';')[1]), new System.Guid(key.Split(';')[2]));
            return item != null;
        }

        protected override List<TaskActivityTypeRefEmployeeData> Load1(System.Guid key)
        {
            return WebServiceCache.TaskActivityTypeRefEmployeeService.GetByTaskGuid(key);
        }

        public void DeleteByTaskGuid(System.Guid key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<TaskActivityTypeRefEmployeeData> Load2(int key)
        {
            return WebServiceCache.TaskActivityTypeRefEmployeeService.GetByEmployeeId(key);
        }

        /// <summary>
        /// Removes every link record for this employee id, one Remove call per record.
        /// </summary>
        public void DeleteByEmployeeId(int key)
        {
            var dic = GetDictionary2(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<TaskActivityTypeRefEmployeeData> Load3(System.Guid key)
        {
            return WebServiceCache.TaskActivityTypeRefEmployeeService.GetByActivityTypeGuid(key);
        }

        /// <summary>
        /// Removes every link record for this activity type Guid, one Remove call per record.
        /// </summary>
        public void DeleteByActivityTypeGuid(System.Guid key)
        {
            var dic = GetDictionary3(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<TaskActivityTypeRefEmployeeData> LoadAll()
        {
            return WebServiceCache.TaskActivityTypeRefEmployeeService.GetAll();
        }

        public static readonly TaskActivityTypeRefEmployeeBaseCache Instance = new TaskActivityTypeRefEmployeeBaseCache();
    }
}
