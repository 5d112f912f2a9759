/*
 * Keeps ProjektPhaseData records on the client by their integer Id, with no secondary indexes.
 * Records are fetched from ProjektPhaseService one at a time by id, or all at once through
 * LoadAll. The shared instance is Instance.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.Messaging.Binary;
#region generated code
namespace Prime.Client.Caching.BaseCaches
{
    public class ProjektPhaseBaseCache: CacheBase<Int32, ProjektPhaseData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjektPhase;

        public override Int32 GetKey(ProjektPhaseData item)
        {
            return item.Id;
        }

        protected override bool TryLoad(Int32 key, out ProjektPhaseData item)
        {
            item = WebServiceCache.ProjektPhaseService.GetById(key);
            // A null from GetById means the phase was not found.
            return item != null;
        }

        /// <summary>
        /// Id is also what GetKey returns, so this changes the item's cache key.
        /// </summary>
        public override void SetKey(ProjektPhaseData item, int id)
        {
            item.Id = id;
        }

        protected override List<ProjektPhaseData> LoadAll()
        {
            return WebServiceCache.ProjektPhaseService.GetAll();
        }

        public static readonly ProjektPhaseBaseCache Instance = new ProjektPhaseBaseCache();
    }
}
#endregion
