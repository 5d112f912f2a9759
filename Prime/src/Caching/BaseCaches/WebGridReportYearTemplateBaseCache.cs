/*
 * Caches report year grid templates keyed by TemplateId. LoadAll and TryLoad both go to
 * WebServiceCache.WebGridReportYearTemplateService, the first for every template and the second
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

    public class WebGridReportYearTemplateBaseCache : CacheBase<Guid, WebGridReportYearTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridReportYearTemplate; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WebGridReportYearTemplateBaseCache Instance = new WebGridReportYearTemplateBaseCache();

        public override Guid GetKey(WebGridReportYearTemplateData item)
        {
            return item.TemplateId;
        }



        protected override List<WebGridReportYearTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridReportYearTemplateService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WebGridReportYearTemplateData item)
        {
            item = WebServiceCache.WebGridReportYearTemplateService.GetByTemplateId(key);
            // The service answers null for an unknown Guid, which becomes false with a null item.
            return item != null;
        }

    }
}
