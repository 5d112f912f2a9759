/*
 * Caches PrimaveraChangeSetDetailData records under their integer Id and groups them by
 * ChangeSetGuid. A single record is fetched with GetById on the change-set detail web service, a
 * change-set group with GetByChangeSetGuid, and LoadAll fetches every record.
 * DeleteByChangeSetGuid reads one change set's group through GetDictionary1 and passes each member
 * to Remove.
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
    public class PrimaveraChangeSetDetailBaseCache : CacheBase1<int, Guid, PrimaveraChangeSetDetailData>
    {
        /// <summary>
        /// Shared static instance, created once when the type is initialised.
        /// </summary>
        public static readonly PrimaveraChangeSetDetailBaseCache Instance = new PrimaveraChangeSetDetailBaseCache();

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PrimaveraChangeSetDetail; }
        }

        public override int GetKey(PrimaveraChangeSetDetailData item)
        {
            return item.Id;
        }

        protected override Guid GetKey1(PrimaveraChangeSetDetailData item)
        {
            return item.ChangeSetGuid;
        }

        /// <summary>
        /// Only a non-null reply from GetById counts as found; a null reply leaves item null and
        /// returns false.
        /// </summary>
        protected override bool TryLoad(int key, out PrimaveraChangeSetDetailData item)
        {
            item = WebServiceCache.PrimaveraChangeSetDetailService.GetById(key);
            return item != null;
        }

        protected override List<PrimaveraChangeSetDetailData> Load1(Guid key)
        {
            return WebServiceCache.PrimaveraChangeSetDetailService.GetByChangeSetGuid(key);
        }

        /// <summary>
        /// Removes each item in the dictionary that GetDictionary1 returns for this change-set
        /// Guid, one at a time through Remove.
        /// </summary>
        public void DeleteByChangeSetGuid(Guid key)
        {
            Dictionary<int, PrimaveraChangeSetDetailData> dictionary = this.GetDictionary1(key);
            foreach (PrimaveraChangeSetDetailData item in dictionary.Values)
                Remove(item);
        }

        /// <summary>
        /// Writes the id into Id, the field GetKey reads, so after SetKey(item, 7) GetKey(item)
        /// returns 7.
        /// </summary>
        public override void SetKey(PrimaveraChangeSetDetailData item, 
            int id)
        {
            item.Id = id;
        }

        protected override List<PrimaveraChangeSetDetailData> LoadAll()
        {
            return WebServiceCache.PrimaveraChangeSetDetailService.GetAll();
        }
    }
}
