/*
 * Caches report absences grid templates by their TemplateId through
 * WebServiceCache.WebGridReportAbsencesTemplateService, with no secondary keys. LoadAll fetches
 * every template and TryLoad fetches one by its Guid.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WebGridReportAbsencesTemplateBaseCache : CacheBase<Guid, WebGridReportAbsencesTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridReportAbsencesTemplate; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WebGridReportAbsencesTemplateBaseCache Instance = new WebGridReportAbsencesTemplateBaseCache();

        public override Guid GetKey(WebGridReportAbsencesTemplateData item)
        {
            return item.TemplateId;
        }



        protected override List<WebGridReportAbsencesTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridReportAbsencesTemplateService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WebGridReportAbsencesTemplateData item)
        {
            item = WebServiceCache.WebGridReportAbsencesTemplateService.GetByTemplateId(key);
            // A null reply means no template exists with that Guid, so the method returns false
            // and item stays null.
            return item != null;
        }

    }
}
