/*
 * Caches positions keyed by their Guid property, with no secondary grouping. A miss asks the
 * position web service for that single Guid, and LoadAll fetches all positions at once.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class EuroFibuPositionBaseCache : CacheBase<Guid, EuroFibuPositionData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.EuroFibuPosition; } }

        #region FirstIndexOnly
        public override Guid GetKey( EuroFibuPositionData item) { return item.Guid; }
        #endregion

        #region AbstractMethods
        /// <summary>
        /// item is null and the result is false when the service finds no position for the Guid.
        /// </summary>
        protected override bool TryLoad(Guid key, out EuroFibuPositionData item) {
            item = WebServiceCache.EuroFibuPositionService.GetByGuid(key);
            return item != null;
        }

        protected override List< EuroFibuPositionData> LoadAll() {
            return WebServiceCache.EuroFibuPositionService.GetAll();
        }
        #endregion

        //Constructor
        public EuroFibuPositionBaseCache(): base() {}

        /// <summary>
        /// One shared instance for the whole program.
        /// </summary>
        public static readonly EuroFibuPositionBaseCache Instance = new EuroFibuPositionBaseCache();
    }
}
