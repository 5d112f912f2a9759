/*
 * Caches ReportColumnTemplateViewData by its Guid Id with two secondary groupings: by TemplateGuid
 * and by ReportColumnTemplateGuid. The CacheBase2 base does the caching. This class supplies the
 * key readers and the ReportColumnTemplateViewService calls behind each lookup. Each grouping has
 * a Delete method that removes its records from the cache through Remove. A shared instance is
 * exposed through Instance.
 */
namespace Prime.Client.Caching.BaseCaches
{
    #region Usings

    using System.Collections.Generic;

    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;

    #endregion //Usings

    /// <summary>
    /// ReportColumnTemplateViewBaseCache using CacheBase2
    /// </summary>
    public class ReportColumnTemplateViewBaseCache : CacheBase2<System.Guid, System.Guid, System.Guid, ReportColumnTemplateViewData>
    {
        public override PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.ReportColumnTemplateView;
            }
        }

        /// <summary>
        /// The primary key is the record's own Guid Id, which TryLoad passes to GetById.
        /// </summary>
        public override System.Guid GetKey(ReportColumnTemplateViewData item)
        {
            return item.Id;
        }

        protected override System.Guid GetKey1(ReportColumnTemplateViewData item)
        {
            return item.TemplateGuid;
        }

        /// <summary>
        /// The second grouping key is ReportColumnTemplateGuid, which Load2 queries through
        /// GetByReportColumnTemplateGuid.
        /// </summary>
        protected override System.Guid GetKey2(ReportColumnTemplateViewData item)
        {
            return item.ReportColumnTemplateGuid;
        }

        protected override bool TryLoad(System.Guid key, out ReportColumnTemplateViewData item)
        {
            item = WebServiceCache.ReportColumnTemplateViewService.GetById(key);
            return item != null;
        }

        protected override List<ReportColumnTemplateViewData> Load1(System.Guid key)
        {
            return WebServiceCache.ReportColumnTemplateViewService.GetByTemplateGuid(key);
        }

        /// <summary>
        /// Removes every record grouped under this TemplateGuid, one Remove call per record.
        /// </summary>
        public void DeleteByTemplateGuid(System.Guid key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<ReportColumnTemplateViewData> Load2(System.Guid key)
        {
            return WebServiceCache.ReportColumnTemplateViewService.GetByReportColumnTemplateGuid(key);
        }

        /// <summary>
        /// Removes every record grouped under this ReportColumnTemplateGuid, one Remove call per
        /// record.
        /// </summary>
        public void DeleteByReportColumnTemplateGuid(System.Guid key)
        {
            var dic = GetDictionary2(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<ReportColumnTemplateViewData> LoadAll()
        {
            return WebServiceCache.ReportColumnTemplateViewService.GetAll();
        }

        public static readonly ReportColumnTemplateViewBaseCache Instance = new ReportColumnTemplateViewBaseCache();
    }
}
