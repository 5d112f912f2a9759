/*
 * Caches employee privilege assignments, each pairing an EmployeeId with a DestinationEmployeeId,
 * under a composite string key built from both ids. The same records are grouped twice more, by
 * EmployeeId and by DestinationEmployeeId, and each grouping is filled by its own web service
 * query. The two Delete methods take a whole group from either side and pass each record to
 * Remove.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class EmployeePrivilegeAssignmentBaseCache : CacheBase2<string, int, int, EmployeePrivilegeAssignmentData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.EmployeePrivilegeAssignment; } }

        #region FirstIndexOnly
        /// <summary>
        /// The key has the form "EmployeeId;DestinationEmployeeId", so employee 12 paired with
        /// destination 40 gives "12;40". TryLoad depends on this exact separator and order.
        /// </summary>
        public override string GetKey( EmployeePrivilegeAssignmentData item) { return item.EmployeeId.ToString() + ";" + item.DestinationEmployeeId.ToString(); }
        
        protected override int GetKey1( EmployeePrivilegeAssignmentData item) { return item.EmployeeId; }
        
        protected override int GetKey2( EmployeePrivilegeAssignmentData item) { return item.DestinationEmployeeId; }
        #endregion

        #region AbstractMethods
        protected override bool TryLoad(string key, out EmployeePrivilegeAssignmentData item) {
            // Reverses GetKey: "12;40" splits on ';' into "12" and "40", which are parsed back to
            // ints and passed as employee id and destination id.
            item = WebServiceCache.EmployeePrivilegeAssignmentService.GetByEmployeeIdDestinationEmployeeId(int.Parse(key.Split(';')[0]), int.Parse(key.Split(';')[1]));
            return item != null;
        }

        protected override List< EmployeePrivilegeAssignmentData> Load1(int key) {
            return WebServiceCache.EmployeePrivilegeAssignmentService.GetByEmployeeId(key);
        }

        public void DeleteByEmployeeId(int key) {
            Dictionary<string, EmployeePrivilegeAssignmentData> d = GetDictionary1(key);
            foreach (EmployeePrivilegeAssignmentData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< EmployeePrivilegeAssignmentData> Load2(int key) {
            return WebServiceCache.EmployeePrivilegeAssignmentService.GetByDestinationEmployeeId(key);
        }

        /// <summary>
        /// Removes every assignment whose DestinationEmployeeId matches, whereas DeleteByEmployeeId
        /// removes those whose EmployeeId matches.
        /// </summary>
        public void DeleteByDestinationEmployeeId(int key) {
            Dictionary<string, EmployeePrivilegeAssignmentData> d = GetDictionary2(key);
            foreach (EmployeePrivilegeAssignmentData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< EmployeePrivilegeAssignmentData> LoadAll() {
            return WebServiceCache.EmployeePrivilegeAssignmentService.GetAll();
        }
        #endregion

        //Constructor
        public EmployeePrivilegeAssignmentBaseCache(): base() {}

        public static readonly EmployeePrivilegeAssignmentBaseCache Instance = new EmployeePrivilegeAssignmentBaseCache();
    }
}
