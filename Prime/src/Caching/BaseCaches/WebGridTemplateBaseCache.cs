/*
 * Caches grid templates keyed by TemplateId, fetching all of them or one by Guid from
 * WebServiceCache.WebGridTemplateService.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WebGridTemplateBaseCache : CacheBase<Guid, WebGridTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridTemplate; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WebGridTemplateBaseCache Instance = new WebGridTemplateBaseCache();

        public override Guid GetKey(WebGridTemplateData item)
        {
            return item.TemplateId;
        }



        protected override List<WebGridTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridTemplateService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WebGridTemplateData item)
        {
            item = WebServiceCache.WebGridTemplateService.GetByTemplateId(key);
            // A null reply means the template id is unknown, and that is reported as false.
            return item != null;
        }

    }
}
