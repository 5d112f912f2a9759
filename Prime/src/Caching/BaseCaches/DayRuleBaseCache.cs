using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.Collections.Generic;

namespace Prime.Client.Caching.BaseCaches
{
    /// <summary>
    /// Cache of DayRuleData keyed by int id, with no secondary indexes.
    /// </summary>
    public class DayRuleBaseCache : CacheBase<int, DayRuleData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public DayRuleBaseCache() { }
        /// <summary>
        /// Shared instance. Instances made with the public constructor hold separate contents.
        /// </summary>
        public static readonly DayRuleBaseCache Instance = new DayRuleBaseCache();
        /// <summary>
        /// The PrimeSelectionType of DayRuleData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.DayRule;

        /// <summary>
        /// Gets the primary key value of a DayRuleData object
        /// </summary>
        public override int GetKey(DayRuleData item) { return item.Id; }

        /// <summary>
        /// Loads a DayRuleData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(int key, out DayRuleData item)
        {
            // A null result from the service means the rule is unknown, and TryLoad reports false.
            item = WebServiceCache.DayRuleService.GetById(key);
            return item != null;
        }
        /// <summary>
        /// Sets the primary key value of a DayRuleData object instance
        /// </summary>
        public override void SetKey(DayRuleData item, int id) { item.Id = id; }

        /// <summary>
        /// Reads all DayRuleData objects from the service and returns a List of them
        /// </summary>
        protected override List<DayRuleData> LoadAll()
        {
            // Throws InvalidCastException if the service returns anything other than a List.
            var serverResult = WebServiceCache.DayRuleService.GetAll();
            return (List<DayRuleData>)serverResult;
        }
    }
}
