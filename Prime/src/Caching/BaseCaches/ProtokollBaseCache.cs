/*
 * Caches ProtokollData records keyed by Id, with three secondary groupings: employee id, app id
 * and type id. The CacheBase3 base does the caching. This class tells it how to read each key from
 * a record and which ProtokollService call fills a single record, one grouping or the whole set.
 * The public Delete methods walk one grouping and pass each record to Remove. ClearByMitarbeiterId
 * leaves the records cached and only nulls their employee link. One shared instance is exposed
 * through Instance.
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
    /// ProtokollBaseCache using CacheBase3
    /// </summary>
    public class ProtokollBaseCache : CacheBase3<int, int, byte, byte, ProtokollData>
    {
        public override PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.Protokoll;
            }
        }

        /// <summary>
        /// The primary key is the record's Id, which SetKey writes back when a new id is assigned.
        /// </summary>
        public override int GetKey(ProtokollData item)
        {
            return item.Id;
        }

        /// <summary>
        /// A null MitarbeiterId maps to -1, so every record without an employee shares the group
        /// key -1; a record with MitarbeiterId 7 lands under 7.
        /// </summary>
        protected override int GetKey1(ProtokollData item)
        {
            return item.MitarbeiterId.GetValueOrDefault(-1);
        }

        protected override byte GetKey2(ProtokollData item)
        {
            return item.ProtokollAppId;
        }

        protected override byte GetKey3(ProtokollData item)
        {
            return item.ProtokollTypId;
        }

        /// <summary>
        /// Succeeds only when the service returns a record; a null reply leaves item null and
        /// yields false.
        /// </summary>
        protected override bool TryLoad(int key, out ProtokollData item)
        {
            item = WebServiceCache.ProtokollService.GetById(key);
            return item != null;
        }

        protected override List<ProtokollData> Load1(int key)
        {
            return WebServiceCache.ProtokollService.GetByMitarbeiterId(key);
        }

        /// <summary>
        /// Takes the employee grouping for key and removes its records one by one through Remove.
        /// </summary>
        public void DeleteByMitarbeiterId(int key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Keeps the grouped records cached but sets each one's MitarbeiterId to null, so GetKey1
        /// returns -1 for them from then on.
        /// </summary>
        public void ClearByMitarbeiterId(int key)
        {
            var dic = GetDictionary1(key);
            foreach (var item in dic.Values)
            {
                item.MitarbeiterId = null;
            }
        }

        protected override List<ProtokollData> Load2(byte key)
        {
            return WebServiceCache.ProtokollService.GetByProtokollAppId(key);
        }

        /// <summary>
        /// Removes, one by one through Remove, every record in the grouping for this app id.
        /// </summary>
        public void DeleteByProtokollAppId(byte key)
        {
            var dic = GetDictionary2(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        protected override List<ProtokollData> Load3(byte key)
        {
            return WebServiceCache.ProtokollService.GetByProtokollTypId(key);
        }

        public void DeleteByProtokollTypId(byte key)
        {
            var dic = GetDictionary3(key);
            foreach (var item in dic.Values)
            {
                Remove(item);
            }
        }

        public override void SetKey(ProtokollData item, int id)
        {
            item.Id = id;
        }

        protected override List<ProtokollData> LoadAll()
        {
            return WebServiceCache.ProtokollService.GetAll();
        }

        /// <summary>
        /// Shared instance built by this type's static initializer.
        /// </summary>
        public static readonly ProtokollBaseCache Instance = new ProtokollBaseCache();
    }
}
