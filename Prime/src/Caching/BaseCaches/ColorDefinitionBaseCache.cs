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
    /// Cache of ColorDefinitionData keyed by Guid id, with no secondary indexes. Lookups go by id
    /// or through the full list only.
    /// </summary>
    public class ColorDefinitionBaseCache : CacheBase<Guid, ColorDefinitionData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public ColorDefinitionBaseCache() { }
        /// <summary>
        /// Shared instance. Separate instances made with the public constructor do not share its
        /// contents.
        /// </summary>
        public static readonly ColorDefinitionBaseCache Instance = new ColorDefinitionBaseCache();
        /// <summary>
        /// The PrimeSelectionType of ColorDefinitionData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ColorDefinition;

        /// <summary>
        /// Gets the primary key value of a ColorDefinitionData object
        /// </summary>
        public override Guid GetKey(ColorDefinitionData item) { return item.Id; }

        /// <summary>
        /// Loads a ColorDefinitionData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(Guid key, out ColorDefinitionData item)
        {
            // The service returns null for an unknown id, and that becomes a false result.
            item = WebServiceCache.ColorDefinitionService.GetById(key);
            return item != null;
        }

        /// <summary>
        /// Reads all ColorDefinitionData objects from the service and returns a List of them
        /// </summary>
        protected override List<ColorDefinitionData> LoadAll()
        {
            // Throws InvalidCastException if the service returns something other than a List.
            var serverResult = WebServiceCache.ColorDefinitionService.GetAll();
            return (List<ColorDefinitionData>)serverResult;
        }
    }
}
