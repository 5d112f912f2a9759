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
    /// Cache of ColorDefinitionDefaultData keyed by Guid id, with no secondary indexes. It is
    /// separate from the ColorDefinitionData cache, which holds a different record type.
    /// </summary>
    public class ColorDefinitionDefaultBaseCache : CacheBase<Guid, ColorDefinitionDefaultData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public ColorDefinitionDefaultBaseCache() { }
        /// <summary>
        /// Shared instance. Other instances created with the public constructor keep their own
        /// contents.
        /// </summary>
        public static readonly ColorDefinitionDefaultBaseCache Instance = new ColorDefinitionDefaultBaseCache();
        /// <summary>
        /// The PrimeSelectionType of ColorDefinitionDefaultData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ColorDefinitionDefault;

        /// <summary>
        /// Gets the primary key value of a ColorDefinitionDefaultData object
        /// </summary>
        public override Guid GetKey(ColorDefinitionDefaultData item) { return item.Id; }

        /// <summary>
        /// Loads a ColorDefinitionDefaultData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(Guid key, out ColorDefinitionDefaultData item)
        {
            // A null result from the service signals a missing record, so TryLoad returns false.
            item = WebServiceCache.ColorDefinitionDefaultService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Reads all ColorDefinitionDefaultData objects from the service and returns a List of them
        /// </summary>
        protected override List<ColorDefinitionDefaultData> LoadAll()
        {
            // The direct cast requires the service result to be a List.
            var serverResult = WebServiceCache.ColorDefinitionDefaultService.GetAll();
            return (List<ColorDefinitionDefaultData>)serverResult;
        }
    }
}
