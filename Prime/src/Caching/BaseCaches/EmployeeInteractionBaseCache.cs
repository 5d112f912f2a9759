/*
 * Caches one interaction record per employee, using EmployeeId itself as the cache key rather than
 * a separate record id. A miss is filled by asking the interaction web service for that employee's
 * record, and LoadAll pulls every record at once; there is no secondary grouping.
 */
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class EmployeeInteractionBaseCache : CacheBase<int, EmployeeInteractionData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.EmployeeInteraction; } }

        #region FirstIndexOnly
        public override int GetKey( EmployeeInteractionData item) { return item.EmployeeId; }
        #endregion

        #region AbstractMethods
        /// <summary>
        /// Returns false, with item null, when the employee has no interaction record on the
        /// service.
        /// </summary>
        protected override bool TryLoad(int key, out EmployeeInteractionData item) {
            item = WebServiceCache.EmployeeInteractionService.GetByEmployeeId(key);
            return item != null;
        }

        protected override List< EmployeeInteractionData> LoadAll() {
            return WebServiceCache.EmployeeInteractionService.GetAll();
        }
        #endregion

        //Constructor
        public EmployeeInteractionBaseCache(): base() {}

        public static readonly EmployeeInteractionBaseCache Instance = new EmployeeInteractionBaseCache();
    }
}
