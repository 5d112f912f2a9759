/*
 * Caches PrimeSettingsData keyed by Major, with no grouping keys. One entry is fetched with
 * GetByMajor on the settings web service and LoadAll fetches every settings record.
 */
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using System.Collections.Generic;

namespace Prime.Client.Caching.BaseCaches
{
    public class PrimeSettingsBaseCache : CacheBase<int, PrimeSettingsData>
    {
        public static readonly PrimeSettingsBaseCache Instance =
            new PrimeSettingsBaseCache();

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PrimeSettings; }
        }

        public override int GetKey(PrimeSettingsData item)
        {
            return item.Major;
        }
        
        /// <summary>
        /// A null reply from GetByMajor counts as not found: item stays null and false is returned.
        /// </summary>
        protected override bool TryLoad(int key, out PrimeSettingsData item)
        {
            item = WebServiceCache.PrimeSettingsService.GetByMajor(key);
            return item != null;
        }
        
        protected override List<PrimeSettingsData> LoadAll()
        {
            return WebServiceCache.PrimeSettingsService.GetAll();
        }
    }
}
