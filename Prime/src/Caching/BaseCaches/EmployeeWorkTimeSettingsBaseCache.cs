/*
 * Caches employee work time settings, keyed by the record's Guid Id and grouped again by the
 * integer EmployeeId. Misses go to the work time settings web service, by Id for a single record,
 * by employee id for a group, or through GetAll. DeleteByEmployeeId passes every record in one
 * employee's group to the inherited Remove.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class EmployeeWorkTimeSettingsBaseCache : CacheBase1<Guid, int, EmployeeWorkTimeSettingsData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.EmployeeWorkTimeSettings; } }

        #region FirstIndexOnly
        public override Guid GetKey( EmployeeWorkTimeSettingsData item) { return item.Id; }
        
        protected override int GetKey1( EmployeeWorkTimeSettingsData item) { return item.EmployeeId; }
        #endregion

        #region AbstractMethods
        /// <summary>
        /// A null from the service means the Guid is unknown; the method then returns false with
        /// item null.
        /// </summary>
        protected override bool TryLoad(Guid key, out EmployeeWorkTimeSettingsData item) {
            item = WebServiceCache.EmployeeWorkTimeSettingsService.GetById(key);
            return item != null;
        }

        protected override List< EmployeeWorkTimeSettingsData> Load1(int key) {
            return WebServiceCache.EmployeeWorkTimeSettingsService.GetByEmployeeId(key);
        }

        public void DeleteByEmployeeId(int key) {
            Dictionary<Guid, EmployeeWorkTimeSettingsData> d = GetDictionary1(key);
            foreach (EmployeeWorkTimeSettingsData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< EmployeeWorkTimeSettingsData> LoadAll() {
            return WebServiceCache.EmployeeWorkTimeSettingsService.GetAll();
        }
        #endregion

        //Constructor
        public EmployeeWorkTimeSettingsBaseCache(): base() {}

        /// <summary>
        /// Shared single instance, created by the static initializer.
        /// </summary>
        public static readonly EmployeeWorkTimeSettingsBaseCache Instance = new EmployeeWorkTimeSettingsBaseCache();
    }
}
