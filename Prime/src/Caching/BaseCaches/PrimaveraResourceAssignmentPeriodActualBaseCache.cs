/*
 * Caches PrimaveraResourceAssignmentPeriodActualData records under their Guid and groups them by
 * ChangeSetGuid. One record is fetched with GetByGuid on the period-actual web service, a
 * change-set group with GetByChangeSetGuid, and LoadAll fetches all records. DeleteByChangeSetGuid
 * removes one change set's group, item by item, after reading it through GetDictionary1.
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
    public class PrimaveraResourceAssignmentPeriodActualBaseCache : CacheBase1<Guid, Guid, PrimaveraResourceAssignmentPeriodActualData>
    {
        public static readonly PrimaveraResourceAssignmentPeriodActualBaseCache Instance = new PrimaveraResourceAssignmentPeriodActualBaseCache();

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PrimaveraResourceAssignmentPeriodActual; }
        }

        public override Guid GetKey(PrimaveraResourceAssignmentPeriodActualData item)
        {
            return item.Guid;
        }

        protected override Guid GetKey1(PrimaveraResourceAssignmentPeriodActualData item)
        {
            return item.ChangeSetGuid;
        }

        /// <summary>
        /// A null reply from GetByGuid is treated as absent: item is null and false is returned.
        /// </summary>
        protected override bool TryLoad(Guid key, out PrimaveraResourceAssignmentPeriodActualData item)
        {
            item = WebServiceCache.PrimaveraResourceAssignmentPeriodActualService.GetByGuid(key);
            return item != null;
        }

        protected override List<PrimaveraResourceAssignmentPeriodActualData> Load1(Guid key)
        {
            return WebServiceCache.PrimaveraResourceAssignmentPeriodActualService.GetByChangeSetGuid(key);
        }

        /// <summary>
        /// Each period-actual record in the dictionary GetDictionary1 returns for this change-set
        /// Guid is passed to Remove.
        /// </summary>
        public void DeleteByChangeSetGuid(Guid key)
        {
            Dictionary<Guid, PrimaveraResourceAssignmentPeriodActualData> dictionary = this.GetDictionary1(key);
            foreach (PrimaveraResourceAssignmentPeriodActualData item in dictionary.Values)
                Remove(item);
        }

        protected override List<PrimaveraResourceAssignmentPeriodActualData> LoadAll()
        {
            return WebServiceCache.PrimaveraResourceAssignmentPeriodActualService.GetAll();
        }
    }
}
