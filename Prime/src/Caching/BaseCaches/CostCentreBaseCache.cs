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
    /// Cache of CostCentreData keyed by Guid id. Budget positions refer to these records through
    /// CostCentreId.
    /// </summary>
    public class CostCentreBaseCache : CacheBase<Guid, CostCentreData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public CostCentreBaseCache() { }
        /// <summary>
        /// Shared instance. The public constructor still allows independent copies.
        /// </summary>
        public static readonly CostCentreBaseCache Instance = new CostCentreBaseCache();
        /// <summary>
        /// The PrimeSelectionType of CostCentreData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.CostCentre;

        /// <summary>
        /// Gets the primary key value of a CostCentreData object
        /// </summary>
        public override Guid GetKey(CostCentreData item) { return item.Id; }

        /// <summary>
        /// Loads a CostCentreData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(Guid key, out CostCentreData item)
        {
            // A null result from the service leads to a false return.
            item = WebServiceCache.CostCentreService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Reads all CostCentreData objects from the service and returns a List of them
        /// </summary>
        protected override List<CostCentreData> LoadAll()
        {
            // The service result must be a List for this cast to succeed.
            var serverResult = WebServiceCache.CostCentreService.GetAll();
            return (List<CostCentreData>)serverResult;
        }
    }
}
