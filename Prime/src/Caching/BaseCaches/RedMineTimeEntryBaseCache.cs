/*
 * Caches RedMineTimeEntryData by RedMineId, with four secondary groupings: customer, project,
 * activity and employee. The CacheBase4 base does the caching. This class reads each key from an
 * entry and maps each grouping to its RedMineTimeEntryService query. For every grouping there is a
 * Delete method and a Clear method. The Delete method removes the grouped entries through Remove.
 * The Clear method keeps them cached but nulls the matching link field. One shared instance is
 * exposed through Instance.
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
    /// RedMineTimeEntryBaseCache using CacheBase4
    /// </summary>
    public class RedMineTimeEntryBaseCache : CacheBase4<int, int, int, System.Guid, int, RedMineTimeEntryData>
    {
        public override PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.RedMineTimeEntry;
            }
        }

        /// <summary>
        /// The primary key is RedMineId, not a local Id, and TryLoad matches it by calling
        /// GetByRedMineId.
        /// </summary>
        public override int GetKey(RedMineTimeEntryData item)
        {
            return item.RedMineId;
        }

        /// <summary>
        /// A missing customer maps to -1, so all entries without a customer share one group;
        /// PrimeCustomerId 12 groups under 12.
        /// </summary>
        protected override int GetKey1(RedMineTimeEntryData item)
        {
            return item.PrimeCustomerId.GetValueOrDefault(-1);
        }

        protected override int GetKey2(RedMineTimeEntryData item)
        {
            return item.PrimeProjectId.GetValueOrDefault(-1);
        }

        /// <summary>
        /// A missing activity maps to System.Guid.Empty, so every entry without an activity shares
        /// that one group key.
        /// </summary>
        protected override System.Guid GetKey3(RedMineTimeEntryData item)
        {
            return item.PrimeActivityId ?? System.Guid.Empty;
        }

        /// <summary>
        /// A missing employee maps to -1, the same fallback used for customer and project.
        /// </summary>
        protected override int GetKey4(RedMineTimeEntryData item)
        {
            return item.PrimeEmployeeId.GetValueOrDefault(-1);
        }

        /// <summary>
        /// Loads one entry by its RedMine id and reports success only when the service returns one.
        /// </summary>
        protected override bool TryLoad(int key, out RedMineTimeEntryData item)
        {
            item = WebServiceCache.RedMineTimeEntryService.GetByRedMineId(key);
            return item != null;
        }

        protected override List<RedMineTimeEntryData> Load1(int key)
        {
            return WebServiceCache.RedMineTimeEntryService.GetByPrimeCustomerId(key);
        }

        /// <summary>
        /// Removes every entry in the customer grouping for key, one call to Remove per entry.
        /// </summary>
        public void DeleteByPrimeCustomerId(int key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Keeps the entries cached but sets PrimeCustomerId to null, so GetKey1 yields -1 for them
        /// from then on.
        /// </summary>
        public void ClearByPrimeCustomerId(int key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                item.PrimeCustomerId = null;
            }
        }

        protected override List<RedMineTimeEntryData> Load2(int key)
        {
            return WebServiceCache.RedMineTimeEntryService.GetByPrimeProjectId(key);
        }

        public void DeleteByPrimeProjectId(int key)
        {
            var dic = GetDictionary2(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Nulls PrimeProjectId on each grouped entry without removing it; GetKey2 then yields -1
        /// for these entries.
        /// </summary>
        public void ClearByPrimeProjectId(int key)
        {
            var dic = GetDictionary2(key);
            foreach (var item in dic.Values)
            {
                item.PrimeProjectId = null;
            }
        }

        protected override List<RedMineTimeEntryData> Load3(System.Guid key)
        {
            return WebServiceCache.RedMineTimeEntryService.GetByPrimeActivityId(key);
        }

        public void DeleteByPrimeActivityId(System.Guid key)
        {
            var dic = GetDictionary3(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Nulls PrimeActivityId on each grouped entry; GetKey3 then yields System.Guid.Empty for
        /// these entries.
        /// </summary>
        public void ClearByPrimeActivityId(System.Guid key)
        {
            var dic = GetDictionary3(key);
            foreach (var item in dic.Values)
            {
                item.PrimeActivityId = null;
            }
        }

        protected override List<RedMineTimeEntryData> Load4(int key)
        {
            return WebServiceCache.RedMineTimeEntryService.GetByPrimeEmployeeId(key);
        }

        public void DeleteByPrimeEmployeeId(int key)
        {
            var dic = GetDictionary4(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Nulls PrimeEmployeeId on each grouped entry without removing it; GetKey4 then yields -1
        /// for these entries.
        /// </summary>
        public void ClearByPrimeEmployeeId(int key)
        {
            var dic = GetDictionary4(key);
            foreach (var item in dic.Values)
            {
                item.PrimeEmployeeId = null;
            }
        }

        protected override List<RedMineTimeEntryData> LoadAll()
        {
            return WebServiceCache.RedMineTimeEntryService.GetAll();
        }

        /// <summary>
        /// Shared instance built by this type's static initializer.
        /// </summary>
        public static readonly RedMineTimeEntryBaseCache Instance = new RedMineTimeEntryBaseCache();
    }
}
