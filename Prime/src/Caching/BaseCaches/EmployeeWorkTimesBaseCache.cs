/*
 * Caches one work times record per employee, using EmployeeId itself as the cache key. Misses are
 * filled from the work times web service by employee id, and LoadAll fetches all records; there is
 * no secondary grouping or bulk delete.
 */
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class EmployeeWorkTimesBaseCache : CacheBase<int, EmployeeWorkTimesData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.EmployeeWorkTimes; } }

        #region FirstIndexOnly
        public override int GetKey( EmployeeWorkTimesData item) { return item.EmployeeId; }
        #endregion

        #region AbstractMethods
        /// <summary>
        /// Returns false when the service has no work times for that employee.
        /// </summary>
        protected override bool TryLoad(int key, out EmployeeWorkTimesData item) {
            item = WebServiceCache.EmployeeWorkTimesService.GetByEmployeeId(key);
            return item != null;
        }

        protected override List< EmployeeWorkTimesData> LoadAll() {
            return WebServiceCache.EmployeeWorkTimesService.GetAll();
        }
        #endregion

        //Constructor
        public EmployeeWorkTimesBaseCache(): base() {}

        public static readonly EmployeeWorkTimesBaseCache Instance = new EmployeeWorkTimesBaseCache();
    }
}
