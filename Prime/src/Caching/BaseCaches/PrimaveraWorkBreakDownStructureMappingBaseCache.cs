/*
 * Caches PrimaveraWorkBreakDownStructureMappingData under PrimaveraWbsId and groups it by
 * PrimeProjectId and by PrimeProjectTaskGuid. Each grouping key has a loader on the mapping web
 * service (GetByPrimeProjectId, GetByPrimeProjectTaskGuid) and a delete method that passes the
 * matching GetDictionary1 or GetDictionary2 group to Remove. Single mappings are fetched with
 * GetByPrimaveraWbsId and LoadAll fetches every mapping.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;

namespace Prime.Client.Caching.BaseCaches
{
    public class PrimaveraWorkBreakDownStructureMappingBaseCache : CacheBase2<int, int, Guid, PrimaveraWorkBreakDownStructureMappingData>
    {
        public static readonly PrimaveraWorkBreakDownStructureMappingBaseCache Instance = new PrimaveraWorkBreakDownStructureMappingBaseCache();

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PrimaveraWorkBreakDownStructureMapping; }
        }

        /// <summary>
        /// The primary key is the Primavera WBS id carried by the mapping; TryLoad fetches by the
        /// same value.
        /// </summary>
        public override int GetKey(PrimaveraWorkBreakDownStructureMappingData item)
        {
            return item.PrimaveraWbsId;
        }

        protected override int GetKey1(PrimaveraWorkBreakDownStructureMappingData item)
        {
            return item.PrimeProjectId;
        }

        protected override Guid GetKey2(PrimaveraWorkBreakDownStructureMappingData item)
        {
            return item.PrimeProjectTaskGuid;
        }

        /// <summary>
        /// Found only when GetByPrimaveraWbsId returns a non-null mapping; otherwise item is null
        /// and the result is false.
        /// </summary>
        protected override bool TryLoad(int key, out PrimaveraWorkBreakDownStructureMappingData item)
        {
            item = WebServiceCache.PrimaveraWorkBreakDownStructureMappingService.GetByPrimaveraWbsId(key);
            return item != null;
        }

        protected override List<PrimaveraWorkBreakDownStructureMappingData> Load1(int key)
        {
            return WebServiceCache.PrimaveraWorkBreakDownStructureMappingService.GetByPrimeProjectId(key);
        }

        /// <summary>
        /// Removes each mapping in the project group for this id through Remove.
        /// </summary>
        public void DeleteByPrimeProjectId(int key)
        {
            Dictionary<int, PrimaveraWorkBreakDownStructureMappingData> dictionary = this.GetDictionary1(key);
            foreach (PrimaveraWorkBreakDownStructureMappingData item in dictionary.Values)
                Remove(item);
        }

        protected override List<PrimaveraWorkBreakDownStructureMappingData> Load2(Guid key)
        {
            return WebServiceCache.PrimaveraWorkBreakDownStructureMappingService.GetByPrimeProjectTaskGuid(key);
        }

        /// <summary>
        /// Removes each mapping in the task group through Remove; a mapping with project 3 and task
        /// T is in both groups, so either DeleteByPrimeProjectId(3) or
        /// DeleteByPrimeProjectTaskGuid(T) hands it to Remove.
        /// </summary>
        public void DeleteByPrimeProjectTaskGuid(Guid key)
        {
            Dictionary<int, PrimaveraWorkBreakDownStructureMappingData> dictionary = this.GetDictionary2(key);
            foreach (PrimaveraWorkBreakDownStructureMappingData item in dictionary.Values)
                Remove(item);
        }

        protected override List<PrimaveraWorkBreakDownStructureMappingData> LoadAll()
        {
            return WebServiceCache.PrimaveraWorkBreakDownStructureMappingService.GetAll();
        }
    }
}
