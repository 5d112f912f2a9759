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
    /// Cache of CostAccountData keyed by Guid id. Budget positions refer to these records through
    /// CostAccountId.
    /// </summary>
    public class CostAccountBaseCache : CacheBase<Guid, CostAccountData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public CostAccountBaseCache() { }
        /// <summary>
        /// Shared instance. Other instances made with the public constructor do not share its
        /// contents.
        /// </summary>
        public static readonly CostAccountBaseCache Instance = new CostAccountBaseCache();
        /// <summary>
        /// The PrimeSelectionType of CostAccountData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.CostAccount;

        /// <summary>
        /// Gets the primary key value of a CostAccountData object
        /// </summary>
        public override Guid GetKey(CostAccountData item) { return item.Id; }

        /// <summary>
        /// Loads a CostAccountData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(Guid key, out CostAccountData item)
        {
            // A null result from the service means the id is unknown.
            item = WebServiceCache.CostAccountService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Reads all CostAccountData objects from the service and returns a List of them
        /// </summary>
        protected override List<CostAccountData> LoadAll()
        {
            // The cast throws unless the service returns a List.
            var serverResult = WebServiceCache.CostAccountService.GetAll();
            return (List<CostAccountData>)serverResult;
        }
    }
}
