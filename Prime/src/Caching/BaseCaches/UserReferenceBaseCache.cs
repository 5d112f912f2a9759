/*
 * Caches user reference records by Id, loading all of them or one at a time through
 * WebServiceCache.UserReferenceService, with no secondary keys.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System.Collections.Generic;

    public class UserReferenceBaseCache : CacheBase<int, UserReferenceData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.UserReference; } }

        public override int GetKey(UserReferenceData item)
        {
            return item.Id;
        }

        protected override List<UserReferenceData> LoadAll()
        {
            return WebServiceCache.UserReferenceService.GetAll();
        }


        protected override bool TryLoad(int key, out UserReferenceData item)
        {
            item = WebServiceCache.UserReferenceService.GetById(key);
            // A null reply means there is no record with that id, and that is reported as false.
            return item != null;
        }

    }
}
