/*
 * Caches PrimaveraResourceAssignmentMappingData under RessourceAssignmentId and indexes it two
 * further ways: by PrimePojectTaskGuid and by PrimeEmployeeId. Each grouping key has its own
 * loader on the mapping web service (GetByPrimePojectTaskGuid, GetByPrimeEmployeeId) and its own
 * delete method that removes the group GetDictionary1 or GetDictionary2 returns. One record is
 * fetched with GetByRessourceAssignmentId and LoadAll fetches every mapping.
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
    public class PrimaveraResourceAssignmentMappingBaseCache : CacheBase2<int, Guid, int, PrimaveraResourceAssignmentMappingData>
    {
        public static readonly PrimaveraResourceAssignmentMappingBaseCache Instance = new PrimaveraResourceAssignmentMappingBaseCache();

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PrimaveraResourceAssignmentMapping; }
        }

        /// <summary>
        /// The primary key is the mapped RessourceAssignmentId itself; TryLoad looks records up by
        /// that same value.
        /// </summary>
        public override int GetKey(PrimaveraResourceAssignmentMappingData item)
        {
            return item.RessourceAssignmentId;
        }

        protected override Guid GetKey1(PrimaveraResourceAssignmentMappingData item)
        {
            return item.PrimePojectTaskGuid;
        }

        protected override int GetKey2(PrimaveraResourceAssignmentMappingData item)
        {
            return item.PrimeEmployeeId;
        }

        /// <summary>
        /// Found only when the service returns a non-null mapping; otherwise item is null and the
        /// result is false.
        /// </summary>
        protected override bool TryLoad(int key, out PrimaveraResourceAssignmentMappingData item)
        {
            item = WebServiceCache.PrimaveraResourceAssignmentMappingService.GetByRessourceAssignmentId(key);
            return item != null;
        }

        protected override List<PrimaveraResourceAssignmentMappingData> Load1(Guid key)
        {
            return WebServiceCache.PrimaveraResourceAssignmentMappingService.GetByPrimePojectTaskGuid(key);
        }

        /// <summary>
        /// Removes each mapping in the task group for this Guid through Remove.
        /// </summary>
        public void DeleteByPrimePojectTaskGuid(Guid key)
        {
            Dictionary<int, PrimaveraResourceAssignmentMappingData> dictionary = this.GetDictionary1(key);
            foreach (PrimaveraResourceAssignmentMappingData item in dictionary.Values)
                Remove(item);
        }

        protected override List<PrimaveraResourceAssignmentMappingData> Load2(int key)
        {
            return WebServiceCache.PrimaveraResourceAssignmentMappingService.GetByPrimeEmployeeId(key);
        }

        /// <summary>
        /// Removes each mapping in the employee group through Remove; a mapping with task T and
        /// employee 5 belongs to both groups, so DeleteByPrimePojectTaskGuid(T) or
        /// DeleteByPrimeEmployeeId(5) each hand it to Remove.
        /// </summary>
        public void DeleteByPrimeEmployeeId(int key)
        {
            Dictionary<int, PrimaveraResourceAssignmentMappingData> dictionary = this.GetDictionary2(key);
            foreach (PrimaveraResourceAssignmentMappingData item in dictionary.Values)
                Remove(item);
        }

        protected override List<PrimaveraResourceAssignmentMappingData> LoadAll()
        {
            return WebServiceCache.PrimaveraResourceAssignmentMappingService.GetAll();
        }
    }
}
