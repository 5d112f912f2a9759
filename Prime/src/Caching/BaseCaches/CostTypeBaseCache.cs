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
    /// Cache of CostTypeData keyed by Guid id. Budget positions refer to these records through
    /// CostTypeId.
    /// </summary>
    public class CostTypeBaseCache : CacheBase<Guid, CostTypeData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public CostTypeBaseCache() { }
        /// <summary>
        /// Shared instance. Instances from the public constructor are independent of it.
        /// </summary>
        public static readonly CostTypeBaseCache Instance = new CostTypeBaseCache();
        /// <summary>
        /// The PrimeSelectionType of CostTypeData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.CostType;

        /// <summary>
        /// Gets the primary key value of a CostTypeData object
        /// </summary>
        public override Guid GetKey(CostTypeData item) { return item.Id; }

        /// <summary>
        /// Loads a CostTypeData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(Guid key, out CostTypeData item)
        {
            // A null result from the service means there is no cost type with this id.
            item = WebServiceCache.CostTypeService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Reads all CostTypeData objects from the service and returns a List of them
        /// </summary>
        protected override List<CostTypeData> LoadAll()
        {
            // The service result must be a List, or the cast throws.
            var serverResult = WebServiceCache.CostTypeService.GetAll();
            return (List<CostTypeData>)serverResult;
        }
    }
}
