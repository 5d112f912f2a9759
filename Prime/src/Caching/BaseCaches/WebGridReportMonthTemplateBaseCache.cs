/*
 * Caches report month grid templates keyed by TemplateId. LoadAll and TryLoad both go to
 * WebServiceCache.WebGridReportMonthTemplateService, the first for every template and the second
 * for one Guid.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WebGridReportMonthTemplateBaseCache : CacheBase<Guid, WebGridReportMonthTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridReportMonthTemplate; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WebGridReportMonthTemplateBaseCache Instance = new WebGridReportMonthTemplateBaseCache();

        public override Guid GetKey(WebGridReportMonthTemplateData item)
        {
            return item.TemplateId;
        }



        protected override List<WebGridReportMonthTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridReportMonthTemplateService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WebGridReportMonthTemplateData item)
        {
            item = WebServiceCache.WebGridReportMonthTemplateService.GetByTemplateId(key);
            // The service answers null for an unknown Guid, which becomes false with a null item.
            return item != null;
        }

    }
}
