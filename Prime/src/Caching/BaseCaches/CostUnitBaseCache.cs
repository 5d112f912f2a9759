using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;

namespace Prime.Client.Caching.BaseCaches
{
    /// <summary>
    /// Cache of CostUnitData keyed by Guid id. Budget positions refer to these records through
    /// CostUnitId.
    /// </summary>
    public class CostUnitBaseCache : CacheBase<Guid, CostUnitData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public CostUnitBaseCache() { }
        /// <summary>
        /// Shared instance. Other instances made with the public constructor are independent of it.
        /// </summary>
        public static readonly CostUnitBaseCache Instance = new CostUnitBaseCache();
        /// <summary>
        /// The PrimeSelectionType of CostUnitData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.CostUnit;

        /// <summary>
        /// Gets the primary key value of a CostUnitData object
        /// </summary>
        public override Guid GetKey(CostUnitData item) { return item.Id; }

        /// <summary>
        /// Loads a CostUnitData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(Guid key, out CostUnitData item)
        {
            // A null result from the service leads TryLoad to return false.
            item = WebServiceCache.CostUnitService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Reads all CostUnitData objects from the service and returns a List of them
        /// </summary>
        protected override List<CostUnitData> LoadAll()
        {
            // The direct cast requires the service to return a List.
            var serverResult = WebServiceCache.CostUnitService.GetAll();
            return (List<CostUnitData>)serverResult;
        }
    }
}
