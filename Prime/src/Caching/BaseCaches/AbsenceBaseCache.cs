/*
 * Caches absence records fetched through WebServiceCache.AbsenceService. Records are keyed by Id
 * and also by three secondary values: employee id, type and workflow id. Each LoadN override asks
 * the service for the records matching one secondary value. The matching DeleteBy methods take the
 * records the base class returns for that value and pass each one to Remove.
 * ClearByAbsenceWorkflowId works differently: it detaches records from a workflow in memory
 * without removing them.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System.Collections.Generic;

    public class AbsenceBaseCache : CacheBase3<int, int, int, int, AbsenceData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.Absence; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly AbsenceBaseCache Instance = new AbsenceBaseCache();

        public override int GetKey(AbsenceData item)
        {
            return item.Id;
        }

        protected override int GetKey1(AbsenceData item)
        {
            return item.MitarbeiterId;
        }

        protected override int GetKey2(AbsenceData item)
        {
            return item.Type;
        }

        protected override int GetKey3(AbsenceData item)
        {
            // A null workflow id maps to -1, so every record without a workflow shares the key -1.
            // A record with AbsenceWorkflowId 7 gets the key 7.
            return item.AbsenceWorkflowId.GetValueOrDefault(-1);
        }



        protected override List<AbsenceData> LoadAll()
        {
            return WebServiceCache.AbsenceService.GetAll();
        }


        protected override bool TryLoad(int key, out AbsenceData item)
        {
            item = WebServiceCache.AbsenceService.GetById(key);
            // A null reply from the service means the id is unknown, and that is reported as
            // false.
            return item != null;
        }

        #region LoadByKey1

        protected override List<AbsenceData> Load1(int key)
        {
            return WebServiceCache.AbsenceService.GetByMitarbeiterId(key);
        }

        public void DeleteByMitarbeiterId(int key)
        {
            // Each record found under this employee id is handed to Remove in turn.
            Dictionary<int, AbsenceData> dict = GetDictionary1(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion

        #region LoadByKey2

        protected override List<AbsenceData> Load2(int key)
        {
            return WebServiceCache.AbsenceService.GetByType(key);
        }

        public void DeleteByType(int key)
        {
            Dictionary<int, AbsenceData> dict = GetDictionary2(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion

        #region LoadByKey3

        protected override List<AbsenceData> Load3(int key)
        {
            return WebServiceCache.AbsenceService.GetByAbsenceWorkflowId(key);
        }

        public void DeleteByAbsenceWorkflowId(int key)
        {
            Dictionary<int, AbsenceData> dict = GetDictionary3(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Sets AbsenceWorkflowId to null on each matching record but leaves the record in the
        /// cache. Afterwards GetKey3 yields -1 for these records.
        /// </summary>
        public void ClearByAbsenceWorkflowId(int key)
        {
            Dictionary<int, AbsenceData> dict = GetDictionary3(key);
            foreach (var item in dict.Values)
            {
                item.AbsenceWorkflowId = null;
            }
        }

        #endregion

        /// <summary>
        /// Writes an id onto the item, the inverse of GetKey.
        /// </summary>
        public override void SetKey(AbsenceData item, int id)
        {
            item.Id = id;
        }
    }
}
