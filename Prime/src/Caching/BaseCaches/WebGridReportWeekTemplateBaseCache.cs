/*
 * Caches report week grid templates keyed by TemplateId. LoadAll and TryLoad both go to
 * WebServiceCache.WebGridReportWeekTemplateService, the first for every template and the second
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

    public class WebGridReportWeekTemplateBaseCache : CacheBase<Guid, WebGridReportWeekTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridReportWeekTemplate; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WebGridReportWeekTemplateBaseCache Instance = new WebGridReportWeekTemplateBaseCache();

        public override Guid GetKey(WebGridReportWeekTemplateData item)
        {
            return item.TemplateId;
        }



        protected override List<WebGridReportWeekTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridReportWeekTemplateService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WebGridReportWeekTemplateData item)
        {
            item = WebServiceCache.WebGridReportWeekTemplateService.GetByTemplateId(key);
            // The service answers null for an unknown Guid, which becomes false with a null item.
            return item != null;
        }

    }
}
