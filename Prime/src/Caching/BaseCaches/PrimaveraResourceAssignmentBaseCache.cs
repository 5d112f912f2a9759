/*
 * Caches PrimaveraResourceAssignmentData records under their own Guid and groups them by
 * ChangeSetGuid, so both keys are Guids. A single record comes from GetByGuid on the
 * resource-assignment web service, a change-set group from GetByChangeSetGuid, and LoadAll fetches
 * all of them. DeleteByChangeSetGuid takes one change set's group through GetDictionary1 and hands
 * each member to Remove.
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
    public class PrimaveraResourceAssignmentBaseCache : CacheBase1<Guid, Guid, PrimaveraResourceAssignmentData>
    {
        public static readonly PrimaveraResourceAssignmentBaseCache Instance = new PrimaveraResourceAssignmentBaseCache();

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PrimaveraResourceAssignment; }
        }

        public override Guid GetKey(PrimaveraResourceAssignmentData item)
        {
            return item.Guid;
        }

        protected override Guid GetKey1(PrimaveraResourceAssignmentData item)
        {
            return item.ChangeSetGuid;
        }

        /// <summary>
        /// A null reply from GetByGuid means not found: item stays null and false is returned.
        /// </summary>
        protected override bool TryLoad(Guid key, out PrimaveraResourceAssignmentData item)
        {
            item = WebServiceCache.PrimaveraResourceAssignmentService.GetByGuid(key);
            return item != null;
        }

        protected override List<PrimaveraResourceAssignmentData> Load1(Guid key)
        {
            return WebServiceCache.PrimaveraResourceAssignmentService.GetByChangeSetGuid(key);
        }

        /// <summary>
        /// Removes each assignment in the dictionary GetDictionary1 returns for this change-set
        /// Guid, calling Remove once per item.
        /// </summary>
        public void DeleteByChangeSetGuid(Guid key)
        {
            Dictionary<Guid, PrimaveraResourceAssignmentData> dictionary = this.GetDictionary1(key);
            foreach (PrimaveraResourceAssignmentData item in dictionary.Values)
                Remove(item);
        }

        protected override List<PrimaveraResourceAssignmentData> LoadAll()
        {
            return WebServiceCache.PrimaveraResourceAssignmentService.GetAll();
        }
    }
}
