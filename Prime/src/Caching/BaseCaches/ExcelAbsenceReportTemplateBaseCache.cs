/*
 * Caches absence report template entries keyed by their own Guid Id and grouped a second time by
 * TemplateGuid, so one template can have several entries. Single entries are fetched from the
 * absence report template web service by Id, a template's entries by TemplateGuid, and all entries
 * through GetAll. DeleteByTemplateGuid takes one template's group and hands each entry to the
 * inherited Remove.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class ExcelAbsenceReportTemplateBaseCache : CacheBase1<Guid, Guid, ExcelAbsenceReportTemplateData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.ExcelAbsenceReportTemplate; } }

        #region FirstIndexOnly
        public override Guid GetKey( ExcelAbsenceReportTemplateData item) { return item.Id; }
        
        /// <summary>
        /// Both keys are Guids: Id names the entry itself, and TemplateGuid names the group it is
        /// filed under.
        /// </summary>
        protected override Guid GetKey1( ExcelAbsenceReportTemplateData item) { return item.TemplateGuid; }
        #endregion

        #region AbstractMethods
        protected override bool TryLoad(Guid key, out ExcelAbsenceReportTemplateData item) {
            item = WebServiceCache.ExcelAbsenceReportTemplateService.GetById(key);
            return item != null;
        }

        protected override List< ExcelAbsenceReportTemplateData> Load1(Guid key) {
            return WebServiceCache.ExcelAbsenceReportTemplateService.GetByTemplateGuid(key);
        }

        public void DeleteByTemplateGuid(Guid key) {
            Dictionary<Guid, ExcelAbsenceReportTemplateData> d = GetDictionary1(key);
            foreach (ExcelAbsenceReportTemplateData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< ExcelAbsenceReportTemplateData> LoadAll() {
            return WebServiceCache.ExcelAbsenceReportTemplateService.GetAll();
        }
        #endregion

        //Constructor
        public ExcelAbsenceReportTemplateBaseCache(): base() {}

        public static readonly ExcelAbsenceReportTemplateBaseCache Instance = new ExcelAbsenceReportTemplateBaseCache();
    }
}
