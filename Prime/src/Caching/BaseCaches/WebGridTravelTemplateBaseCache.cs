/*
 * Caches travel grid templates keyed by TemplateId, fetching all of them or one by Guid from
 * WebServiceCache.WebGridTravelTemplateService.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WebGridTravelTemplateBaseCache : CacheBase<Guid, WebGridTravelTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridTravelTemplate; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WebGridTravelTemplateBaseCache Instance = new WebGridTravelTemplateBaseCache();

        public override Guid GetKey(WebGridTravelTemplateData item)
        {
            return item.TemplateId;
        }



        protected override List<WebGridTravelTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridTravelTemplateService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WebGridTravelTemplateData item)
        {
            item = WebServiceCache.WebGridTravelTemplateService.GetByTemplateId(key);
            // A null reply means the template id is unknown, so the method returns false with item
            // left null.
            return item != null;
        }

    }
}
