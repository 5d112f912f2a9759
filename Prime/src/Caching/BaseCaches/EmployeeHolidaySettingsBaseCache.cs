/*
 * Caches employee holiday settings, keyed by the record's Guid Id and grouped a second time by the
 * integer EmployeeId. Lookups that miss go to the holiday settings web service: by Id for one
 * record, by employee id for a group, or through GetAll for every record. DeleteByEmployeeId reads
 * one employee's group and hands each record to the inherited Remove, so the base cache does the
 * actual removal.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class EmployeeHolidaySettingsBaseCache : CacheBase1<Guid, int, EmployeeHolidaySettingsData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.EmployeeHolidaySettings; } }

        #region FirstIndexOnly
        public override Guid GetKey( EmployeeHolidaySettingsData item) { return item.Id; }
        
        protected override int GetKey1( EmployeeHolidaySettingsData item) { return item.EmployeeId; }
        #endregion

        #region AbstractMethods
        /// <summary>
        /// A null answer from the service means there is no such record, so item stays null and the
        /// method returns false.
        /// </summary>
        protected override bool TryLoad(Guid key, out EmployeeHolidaySettingsData item) {
            item = WebServiceCache.EmployeeHolidaySettingsService.GetById(key);
            return item != null;
        }

        protected override List< EmployeeHolidaySettingsData> Load1(int key) {
            return WebServiceCache.EmployeeHolidaySettingsService.GetByEmployeeId(key);
        }

        public void DeleteByEmployeeId(int key) {
            Dictionary<Guid, EmployeeHolidaySettingsData> d = GetDictionary1(key);
            foreach (EmployeeHolidaySettingsData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< EmployeeHolidaySettingsData> LoadAll() {
            return WebServiceCache.EmployeeHolidaySettingsService.GetAll();
        }
        #endregion

        //Constructor
        public EmployeeHolidaySettingsBaseCache(): base() {}

        public static readonly EmployeeHolidaySettingsBaseCache Instance = new EmployeeHolidaySettingsBaseCache();
    }
}
