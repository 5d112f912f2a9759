/*
 * Caches TaskRefActivityTypeData, records that link a task to an activity type. Their primary key
 * is a string made from both Guids, and they are also grouped by task and by activity type. The
 * CacheBase2 base does the caching. GetKey joins the two Guids with ';' and TryLoad splits them
 * apart again to call GetByTaskGuidActivityTypeGuid. Changing one of these requires changing the
 * other. DeleteByTaskGuid and DeleteByActivityTypeGuid remove one grouping from the cache.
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
    /// TaskRefActivityTypeBaseCache using CacheBase2
    /// </summary>
    public class TaskRefActivityTypeBaseCache : CacheBase2<string, System.Guid, System.Guid, TaskRefActivityTypeData>
    {
        public override PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.TaskRefActivityType;
            }
        }

        /// <summary>
        /// Produces "TaskGuid;ActivityTypeGuid", with each Guid in its default text form. Because
        /// that form holds no ';', the key always splits into exactly two parts.
        /// </summary>
        public override string GetKey(TaskRefActivityTypeData item)
        {
            return item.TaskGuid.ToString() + ";" + item.ActivityTypeGuid.ToString();
        }

        protected override System.Guid GetKey1(TaskRefActivityTypeData item)
        {
            return item.TaskGuid;
        }

        protected override System.Guid GetKey2(TaskRefActivityTypeData item)
        {
            return item.ActivityTypeGuid;
        }

        /// <summary>
        /// Parses part 0 as the task Guid and part 1 as the activity type Guid. A part that is not
        /// a valid Guid makes the constructor throw. A missing record gives false.
        /// </summary>
        protected override bool TryLoad(string key, out TaskRefActivityTypeData item)
        {
            item = WebServiceCache.TaskRefActivityTypeService.GetByTaskGuidActivityTypeGuid(new System.Guid(key.Split(';')[0]), new System.Guid(key.Split(';')[1]));
            return item != null;
        }

        protected override List<TaskRefActivityTypeData> Load1(System.Guid key)
        {
            return WebServiceCache.TaskRefActivityTypeService.GetByTaskGuid(key);
        }

        /// <summary>
        /// Removes every link record for this task Guid, calling Remove once per record.
        /// </summary>
        public void DeleteByTaskGuid(System.Guid key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<TaskRefActivityTypeData> Load2(System.Guid key)
        {
            return WebServiceCache.TaskRefActivityTypeService.GetByActivityTypeGuid(key);
        }

        /// <summary>
        /// Removes every link record for this activity type Guid, calling Remove once per record.
        /// </summary>
        public void DeleteByActivityTypeGuid(System.Guid key)
        {
            var dic = GetDictionary2(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<TaskRefActivityTypeData> LoadAll()
        {
            return WebServiceCache.TaskRefActivityTypeService.GetAll();
        }

        public static readonly TaskRefActivityTypeBaseCache Instance = new TaskRefActivityTypeBaseCache();
    }
}
