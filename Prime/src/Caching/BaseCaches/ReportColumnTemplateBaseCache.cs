/*
 * Caches ReportColumnTemplateData by its Guid Id and groups the records by TemplateGuid. The
 * CacheBase1 base does the caching. This class reads the keys and names the
 * ReportColumnTemplateService calls that load one record, one template's records or all records.
 * DeleteByTemplateGuid drops a whole template group from the cache.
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
    /// ReportColumnTemplateBaseCache using CacheBase1
    /// </summary>
    public class ReportColumnTemplateBaseCache : CacheBase1<System.Guid, System.Guid, ReportColumnTemplateData>
    {
        public override PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.ReportColumnTemplate;
            }
        }

        public override System.Guid GetKey(ReportColumnTemplateData item)
        {
            return item.Id;
        }

        /// <summary>
        /// Records that share a TemplateGuid form one group, and Load1 fills that group with
        /// GetByTemplateGuid.
        /// </summary>
        protected override System.Guid GetKey1(ReportColumnTemplateData item)
        {
            return item.TemplateGuid;
        }

        /// <summary>
        /// Returns true only when the service finds a record for the Guid; otherwise item stays
        /// null.
        /// </summary>
        protected override bool TryLoad(System.Guid key, out ReportColumnTemplateData item)
        {
            item = WebServiceCache.ReportColumnTemplateService.GetById(key);
            return item != null;
        }

        protected override List<ReportColumnTemplateData> Load1(System.Guid key)
        {
            return WebServiceCache.ReportColumnTemplateService.GetByTemplateGuid(key);
        }

        /// <summary>
        /// Removes each record in the grouping for this TemplateGuid, calling Remove once per
        /// record.
        /// </summary>
        public void DeleteByTemplateGuid(System.Guid key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<ReportColumnTemplateData> LoadAll()
        {
            return WebServiceCache.ReportColumnTemplateService.GetAll();
        }

        public static readonly ReportColumnTemplateBaseCache Instance = new ReportColumnTemplateBaseCache();
    }
}
