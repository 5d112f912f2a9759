/*
 * Caches PrimaveraWorkBreakdownStructureData records under their Guid and groups them by
 * ChangeSetGuid. One record comes from GetByGuid on the work breakdown structure web service, a
 * change-set group from GetByChangeSetGuid, and LoadAll fetches all of them. DeleteByChangeSetGuid
 * passes each member of one change set's group, read through GetDictionary1, to Remove.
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
    public class PrimaveraWorkBreakdownStructureBaseCache : CacheBase1<Guid, Guid, PrimaveraWorkBreakdownStructureData>
    {
        public static readonly PrimaveraWorkBreakdownStructureBaseCache Instance = new PrimaveraWorkBreakdownStructureBaseCache();

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PrimaveraWorkBreakdownStructure; }
        }

        public override Guid GetKey(PrimaveraWorkBreakdownStructureData item)
        {
            return item.Guid;
        }

        protected override Guid GetKey1(PrimaveraWorkBreakdownStructureData item)
        {
            return item.ChangeSetGuid;
        }

        /// <summary>
        /// A null reply from GetByGuid means not found: item stays null and false is returned.
        /// </summary>
        protected override bool TryLoad(Guid key, out PrimaveraWorkBreakdownStructureData item)
        {
            item = WebServiceCache.PrimaveraWorkBreakdownStructureService.GetByGuid(key);
            return item != null;
        }

        protected override List<PrimaveraWorkBreakdownStructureData> Load1(Guid key)
        {
            return WebServiceCache.PrimaveraWorkBreakdownStructureService.GetByChangeSetGuid(key);
        }

        /// <summary>
        /// Removes each record in the dictionary GetDictionary1 returns for this change-set Guid,
        /// one Remove call per item.
        /// </summary>
        public void DeleteByChangeSetGuid(Guid key)
        {
            Dictionary<Guid, PrimaveraWorkBreakdownStructureData> dictionary = this.GetDictionary1(key);
            foreach (PrimaveraWorkBreakdownStructureData item in dictionary.Values)
                Remove(item);
        }

        protected override List<PrimaveraWorkBreakdownStructureData> LoadAll()
        {
            return WebServiceCache.PrimaveraWorkBreakdownStructureService.GetAll();
        }
    }
}
