/*
 * Employee cache that, after the base class handles an added employee, asks CacheManager to update
 * that employee's display name. The clearing and updating overrides only forward to the base
 * class.
 */
using Prime.Client.Caching.BaseCaches;
using Prime.DataObjects;

namespace Prime.Client.Caching.Caches
{
    public class EmployeeCacheImplement : EmployeeBaseCache
    {
        /// <summary>
        /// A shared static instance, created when the type is first initialized.
        /// </summary>
        public static readonly EmployeeCacheImplement MappedInstance = new EmployeeCacheImplement();

        protected override void Adding(EmployeeData item)
        {
            // The base class handles the item before the display name is updated.
            base.Adding(item);
            CacheManager.Instance.UpdateDisplayName(item);
        }

        protected override void Clearing()
        {
            base.Clearing();
        }

        protected override void Updating(EmployeeData oldItem, EmployeeData newItem)
        {
            base.Updating(oldItem, newItem);
        }

    }
}
