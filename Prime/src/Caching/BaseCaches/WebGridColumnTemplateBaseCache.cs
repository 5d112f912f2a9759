/*
 * Caches grid column template entries keyed by template id plus column key, with each half also
 * used as a secondary key. GetKey joins the Guid and the column key with ';', and TryLoad splits
 * the string again to fetch one entry from the service. Load1 fetches the entries for a template
 * id from the service, while Load2 throws. Both DeleteBy methods remove each entry found under the
 * given secondary key.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WebGridColumnTemplateBaseCache : CacheBase2<string, Guid, string, WebGridColumnTemplateData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebGridColumnTemplate; } }

        public static readonly WebGridColumnTemplateBaseCache Instance = new WebGridColumnTemplateBaseCache();

        public override string GetKey(WebGridColumnTemplateData item)
        {
            // Concatenation writes the Guid in its default hyphenated form, for example
            // "3f2504e0-4f89-11d3-9a0c-0305e82c3301;Name", which new Guid in TryLoad accepts.
            return item.TemplateId + ";" + item.ColumnKey;
        }

        protected override Guid GetKey1(WebGridColumnTemplateData item)
        {
            return item.TemplateId;
        }

        protected override string GetKey2(WebGridColumnTemplateData item)
        {
            return item.ColumnKey;
        }



        protected override List<WebGridColumnTemplateData> LoadAll()
        {
            return WebServiceCache.WebGridColumnTemplateService.GetAll();
        }


        protected override bool TryLoad(string key, out WebGridColumnTemplateData item)
        {
            // The round trip needs a column key with no ';', because index 1 of Split holds only
            // the text up to the next separator.
            item = WebServiceCache.WebGridColumnTemplateService.GetByTemplateIdColumnKey(new Guid(key.Split(';')[0]), key.Split(';')[1]);
            return item != null;
        }

        #region LoadByKey1

        protected override List<WebGridColumnTemplateData> Load1(Guid key)
        {
            return WebServiceCache.WebGridColumnTemplateService.GetByTemplateId(key);
        }

        public void DeleteByTemplateId(Guid key)
        {
            Dictionary<string, WebGridColumnTemplateData> dict = GetDictionary1(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion

        #region LoadByKey2

        protected override List<WebGridColumnTemplateData> Load2(string key)
        {
            // Always throws. Entries are loaded per template or singly, never per column key.
            throw new System.Exception(this + "does not exist ");
        }

        public void DeleteByColumnKey(string key)
        {
            // Each entry under this column key, whatever its template, goes to Remove.
            Dictionary<string, WebGridColumnTemplateData> dict = GetDictionary2(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion
    }
}
