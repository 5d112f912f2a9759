/*
 * Caches report tree grid templates keyed by TemplateId. LoadAll and TryLoad both go to
 * WebServiceCache.WebGridReportTreeTemplateService, the first for every template and the second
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

    public class WebGridReportTreeTemplateBaseCache : CacheBase<Guid, WebGridReportTreeTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridReportTreeTemplate; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WebGridReportTreeTemplateBaseCache Instance = new WebGridReportTreeTemplateBaseCache();

        public override Guid GetKey(WebGridReportTreeTemplateData item)
        {
            return item.TemplateId;
        }



        protected override List<WebGridReportTreeTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridReportTreeTemplateService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WebGridReportTreeTemplateData item)
        {
            item = WebServiceCache.WebGridReportTreeTemplateService.GetByTemplateId(key);
            // The service answers null for an unknown Guid, which becomes false with a null item.
            return item != null;
        }

    }
}
