/*
 * Caches RedMineSynchronizationData records by Id, with one secondary grouping by the creating
 * user's id, CreatedBy. The CacheBase1 base does the caching. This class supplies the key readers,
 * SetKey, and the RedMineSynchronizationService calls that load one record, one CreatedBy group or
 * all records. DeleteByCreatedBy removes a whole CreatedBy group from the cache through Remove.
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
    /// RedMineSynchronizationBaseCache using CacheBase1
    /// </summary>
    public class RedMineSynchronizationBaseCache : CacheBase1<int, int, RedMineSynchronizationData>
    {
        public override PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.RedMineSynchronization;
            }
        }

        public override int GetKey(RedMineSynchronizationData item)
        {
            return item.Id;
        }

        /// <summary>
        /// CreatedBy is a plain int here, so every record has a real group key and no fallback
        /// value is needed.
        /// </summary>
        protected override int GetKey1(RedMineSynchronizationData item)
        {
            return item.CreatedBy;
        }

        /// <summary>
        /// Returns true only when the service found a record for key; otherwise item is null.
        /// </summary>
        protected override bool TryLoad(int key, out RedMineSynchronizationData item)
        {
            item = WebServiceCache.RedMineSynchronizationService.GetById(key);
            return item != null;
        }

        protected override List<RedMineSynchronizationData> Load1(int key)
        {
            return WebServiceCache.RedMineSynchronizationService.GetByCreatedBy(key);
        }

        /// <summary>
        /// Removes every record in the CreatedBy grouping for key, calling Remove once per record.
        /// </summary>
        public void DeleteByCreatedBy(int key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        public override void SetKey(RedMineSynchronizationData item, int id)
        {
            item.Id = id;
        }

        protected override List<RedMineSynchronizationData> LoadAll()
        {
            return WebServiceCache.RedMineSynchronizationService.GetAll();
        }

        /// <summary>
        /// Shared instance built by this type's static initializer.
        /// </summary>
        public static readonly RedMineSynchronizationBaseCache Instance = new RedMineSynchronizationBaseCache();
    }
}
