/*
 * Caches organisation report template entries by their Guid Id, with a second grouping by
 * TemplateGuid that collects all entries of one template. A miss on a single entry asks the
 * organisation report template web service by Id, a missing group is fetched by TemplateGuid, and
 * LoadAll pulls every entry. DeleteByTemplateGuid reads one group and removes its entries one at a
 * time through the inherited Remove.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class ExcelOrganisationReportTemplateBaseCache : CacheBase1<Guid, Guid, ExcelOrganisationReportTemplateData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.ExcelOrganisationReportTemplate; } }

        #region FirstIndexOnly
        public override Guid GetKey( ExcelOrganisationReportTemplateData item) { return item.Id; }
        
        /// <summary>
        /// The grouping key is TemplateGuid, not Id, so several entries can share it.
        /// </summary>
        protected override Guid GetKey1( ExcelOrganisationReportTemplateData item) { return item.TemplateGuid; }
        #endregion

        #region AbstractMethods
        /// <summary>
        /// Returns false with item null when no entry exists for that Id.
        /// </summary>
        protected override bool TryLoad(Guid key, out ExcelOrganisationReportTemplateData item) {
            item = WebServiceCache.ExcelOrganisationReportTemplateService.GetById(key);
            return item != null;
        }

        protected override List< ExcelOrganisationReportTemplateData> Load1(Guid key) {
            return WebServiceCache.ExcelOrganisationReportTemplateService.GetByTemplateGuid(key);
        }

        public void DeleteByTemplateGuid(Guid key) {
            Dictionary<Guid, ExcelOrganisationReportTemplateData> d = GetDictionary1(key);
            foreach (ExcelOrganisationReportTemplateData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< ExcelOrganisationReportTemplateData> LoadAll() {
            return WebServiceCache.ExcelOrganisationReportTemplateService.GetAll();
        }
        #endregion

        //Constructor
        public ExcelOrganisationReportTemplateBaseCache(): base() {}

        public static readonly ExcelOrganisationReportTemplateBaseCache Instance = new ExcelOrganisationReportTemplateBaseCache();
    }
}
