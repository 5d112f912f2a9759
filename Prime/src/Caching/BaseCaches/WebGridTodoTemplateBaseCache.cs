namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WebGridTodoTemplateBaseCache : CacheBase<Guid, WebGridTodoTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridTodoTemplate; } }

        /// <summary>
        /// Single shared instance, created by the static field initializer.
        /// </summary>
        public static readonly WebGridTodoTemplateBaseCache Instance = new WebGridTodoTemplateBaseCache();

        public override Guid GetKey(WebGridTodoTemplateData item)
        {
            // The template id alone is the key, so each template id maps to at most one cached
            // entry.
            return item.TemplateId;
        }



        protected override List<WebGridTodoTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridTodoTemplateService.GetAll();
        }


        /// <summary>
        /// Returns false when no template exists for the id, leaving item null.
        /// </summary>
        protected override bool TryLoad(Guid key, out WebGridTodoTemplateData item)
        {
            item = WebServiceCache.WebGridTodoTemplateService.GetByTemplateId(key);
            return item != null;
        }

    }
}
