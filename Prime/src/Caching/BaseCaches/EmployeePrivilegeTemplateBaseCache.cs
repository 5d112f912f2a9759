/*
 * Caches privilege templates by integer Id, with a second grouping by the nullable MitarbeiterId.
 * Records come from the template web service by Id, by MitarbeiterId, or all at once. Besides
 * deleting a group, the class can detach a group by nulling MitarbeiterId on each cached record,
 * and SetKey writes a new Id onto a record.
 */
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class EmployeePrivilegeTemplateBaseCache : CacheBase1<int, int, EmployeePrivilegeTemplateData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.EmployeePrivilegeTemplate; } }

        #region FirstIndexOnly
        public override int GetKey( EmployeePrivilegeTemplateData item) { return item.Id; }
        
        /// <summary>
        /// Templates with no MitarbeiterId are grouped under -1, so every unassigned template
        /// shares one group.
        /// </summary>
        protected override int GetKey1( EmployeePrivilegeTemplateData item) { return item.MitarbeiterId ?? -1; }
        #endregion

        #region AbstractMethods
        protected override bool TryLoad(int key, out EmployeePrivilegeTemplateData item) {
            item = WebServiceCache.EmployeePrivilegeTemplateService.GetById(key);
            return item != null;
        }

        protected override List< EmployeePrivilegeTemplateData> Load1(int key) {
            return WebServiceCache.EmployeePrivilegeTemplateService.GetByMitarbeiterId(key);
        }

        public void DeleteByMitarbeiterId(int key) {
            Dictionary<int, EmployeePrivilegeTemplateData> d = GetDictionary1(key);
            foreach (EmployeePrivilegeTemplateData item in d.Values) {
                Remove(item);
                }
            }

        /// <summary>
        /// Unlike DeleteByMitarbeiterId, this does not call Remove; it only sets MitarbeiterId to
        /// null on each record, and GetKey1 then maps those records to -1.
        /// </summary>
        public void ClearByMitarbeiterId(int key) {
            Dictionary<int, EmployeePrivilegeTemplateData> d = GetDictionary1(key);
            foreach (EmployeePrivilegeTemplateData item in d.Values) {
                item.MitarbeiterId = null;
                }
            }

            public override void SetKey(EmployeePrivilegeTemplateData item, int id) {
                   item.Id = id;
          }

        protected override List< EmployeePrivilegeTemplateData> LoadAll() {
            return WebServiceCache.EmployeePrivilegeTemplateService.GetAll();
        }
        #endregion

        //Constructor
        public EmployeePrivilegeTemplateBaseCache(): base() {}

        public static readonly EmployeePrivilegeTemplateBaseCache Instance = new EmployeePrivilegeTemplateBaseCache();
    }
}
