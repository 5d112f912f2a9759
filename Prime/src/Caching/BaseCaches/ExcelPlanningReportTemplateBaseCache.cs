/*
 * Caches planning report template entries keyed by their Guid Id and grouped by TemplateGuid, so
 * one template can hold several entries. Single entries come from the planning report template web
 * service by Id, a template's entries by TemplateGuid, and all entries through GetAll.
 * DeleteByTemplateGuid takes one template's group and passes each entry to the inherited Remove.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class ExcelPlanningReportTemplateBaseCache : CacheBase1<Guid, Guid, ExcelPlanningReportTemplateData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.ExcelPlanningReportTemplate; } }

        #region FirstIndexOnly
        public override Guid GetKey( ExcelPlanningReportTemplateData item) { return item.Id; }
        
        /// <summary>
        /// Entries sharing a TemplateGuid land in the same group, which Load1 and
        /// DeleteByTemplateGuid work on as a whole.
        /// </summary>
        protected override Guid GetKey1( ExcelPlanningReportTemplateData item) { return item.TemplateGuid; }
        #endregion

        #region AbstractMethods
        /// <summary>
        /// A null from the service means the Id is unknown, and the method returns false.
        /// </summary>
        protected override bool TryLoad(Guid key, out ExcelPlanningReportTemplateData item) {
            item = WebServiceCache.ExcelPlanningReportTemplateService.GetById(key);
            return item != null;
        }

        protected override List< ExcelPlanningReportTemplateData> Load1(Guid key) {
            return WebServiceCache.ExcelPlanningReportTemplateService.GetByTemplateGuid(key);
        }

        public void DeleteByTemplateGuid(Guid key) {
            Dictionary<Guid, ExcelPlanningReportTemplateData> d = GetDictionary1(key);
            foreach (ExcelPlanningReportTemplateData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< ExcelPlanningReportTemplateData> LoadAll() {
            return WebServiceCache.ExcelPlanningReportTemplateService.GetAll();
        }
        #endregion

        //Constructor
        public ExcelPlanningReportTemplateBaseCache(): base() {}

        public static readonly ExcelPlanningReportTemplateBaseCache Instance = new ExcelPlanningReportTemplateBaseCache();
    }
}
