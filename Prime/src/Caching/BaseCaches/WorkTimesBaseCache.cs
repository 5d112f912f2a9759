/*
 * Caches work time records keyed by their Guid, with the employee id as the one secondary key.
 * WebServiceCache.WorkTimesService supplies all records, one record by Guid, or the records of one
 * employee. DeleteByEmployeeId passes each record held under an employee id to Remove.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WorkTimesBaseCache : CacheBase1<Guid, int, WorkTimesData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WorkTimes; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WorkTimesBaseCache Instance = new WorkTimesBaseCache();

        public override Guid GetKey(WorkTimesData item)
        {
            return item.Guid;
        }

        protected override int GetKey1(WorkTimesData item)
        {
            // EmployeeId is used directly as the secondary key, with no mapping for missing
            // values.
            return item.EmployeeId;
        }



        protected override List<WorkTimesData> LoadAll()
        {
            return WebServiceCache.WorkTimesService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WorkTimesData item)
        {
            item = WebServiceCache.WorkTimesService.GetByGuid(key);
            // A null reply means no record has that Guid, and that is reported as false.
            return item != null;
        }

        #region LoadByKey1

        protected override List<WorkTimesData> Load1(int key)
        {
            return WebServiceCache.WorkTimesService.GetByEmployeeId(key);
        }

        public void DeleteByEmployeeId(int key)
        {
            // Each record grouped under this employee id is handed to Remove in turn.
            Dictionary<Guid, WorkTimesData> dict = GetDictionary1(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion
    }
}
