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
    /// Cache of CompanyDivisionData keyed by Guid id, with no secondary indexes. Records are found
    /// only by id or through the full list.
    /// </summary>
    public class CompanyDivisionBaseCache : CacheBase<Guid, CompanyDivisionData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public CompanyDivisionBaseCache() { }
        /// <summary>
        /// Shared instance. Instances from the public constructor are separate from it.
        /// </summary>
        public static readonly CompanyDivisionBaseCache Instance = new CompanyDivisionBaseCache();
        /// <summary>
        /// The PrimeSelectionType of CompanyDivisionData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.CompanyDivision;

        /// <summary>
        /// Gets the primary key value of a CompanyDivisionData object
        /// </summary>
        public override Guid GetKey(CompanyDivisionData item) { return item.Id; }

        /// <summary>
        /// Loads a CompanyDivisionData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(Guid key, out CompanyDivisionData item)
        {
            // Returns false when the service finds no division with this id and yields null.
            item = WebServiceCache.CompanyDivisionService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Reads all CompanyDivisionData objects from the service and returns a List of them
        /// </summary>
        protected override List<CompanyDivisionData> LoadAll()
        {
            // The service result must be a List, or the cast throws.
            var serverResult = WebServiceCache.CompanyDivisionService.GetAll();
            return (List<CompanyDivisionData>)serverResult;
        }
    }
}
