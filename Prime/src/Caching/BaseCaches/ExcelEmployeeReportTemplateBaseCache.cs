/*
 * Caches employee report template entries under their Guid Id and also groups them by
 * TemplateGuid, so one template can have several entries. The employee report template web service
 * supplies single entries by Id, a template's entries by TemplateGuid, and every entry through
 * GetAll. DeleteByTemplateGuid gathers one template's group and passes each entry to the inherited
 * Remove.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class ExcelEmployeeReportTemplateBaseCache : CacheBase1<Guid, Guid, ExcelEmployeeReportTemplateData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.ExcelEmployeeReportTemplate; } }

        #region FirstIndexOnly
        public override Guid GetKey( ExcelEmployeeReportTemplateData item) { return item.Id; }
        
        protected override Guid GetKey1( ExcelEmployeeReportTemplateData item) { return item.TemplateGuid; }
        #endregion

        #region AbstractMethods
        /// <summary>
        /// The service returning null means no entry has that Id, so the method returns false.
        /// </summary>
        protected override bool TryLoad(Guid key, out ExcelEmployeeReportTemplateData item) {
            item = WebServiceCache.ExcelEmployeeReportTemplateService.GetById(key);
            return item != null;
        }

        protected override List< ExcelEmployeeReportTemplateData> Load1(Guid key) {
            return WebServiceCache.ExcelEmployeeReportTemplateService.GetByTemplateGuid(key);
        }

        /// <summary>
        /// Removes all entries filed under one TemplateGuid rather than a single entry.
        /// </summary>
        public void DeleteByTemplateGuid(Guid key) {
            Dictionary<Guid, ExcelEmployeeReportTemplateData> d = GetDictionary1(key);
            foreach (ExcelEmployeeReportTemplateData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< ExcelEmployeeReportTemplateData> LoadAll() {
            return WebServiceCache.ExcelEmployeeReportTemplateService.GetAll();
        }
        #endregion

        //Constructor
        public ExcelEmployeeReportTemplateBaseCache(): base() {}

        public static readonly ExcelEmployeeReportTemplateBaseCache Instance = new ExcelEmployeeReportTemplateBaseCache();
    }
}
