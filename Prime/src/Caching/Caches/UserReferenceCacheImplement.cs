/*
 * User-reference cache that, after the base class handles an added reference, asks CacheManager to
 * update its display name. The clearing and updating overrides only forward to the base class.
 */
using Prime.Client.Caching.BaseCaches;
using Prime.DataObjects;

namespace Prime.Client.Caching.Caches
{
    public class UserReferenceCacheImplement : UserReferenceBaseCache
    {
        /// <summary>
        /// A shared static instance, created when the type is first initialized.
        /// </summary>
        public static readonly UserReferenceCacheImplement MappedInstance = new UserReferenceCacheImplement();

        protected override void Adding(UserReferenceData item)
        {
            // The base class stores the item first, then the display name is updated from it.
            base.Adding(item);
            CacheManager.Instance.UpdateDisplayName(item);
        }

        protected override void Clearing()
        {
            base.Clearing();
        }

        protected override void Updating(UserReferenceData oldItem, UserReferenceData newItem)
        {
            base.Updating(oldItem, newItem);
        }

    }
}
