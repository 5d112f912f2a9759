using Prime.Common;

namespace Prime.CacheInterfaces
{
    /// <summary>
    /// A cache can handle data of a selection type which is not known at compiletime
    /// </summary>
    public interface IPrimeCache
    {
        /// <summary>
        /// When set, the cache is expected to hold all items rather than a subset.
        /// </summary>
        bool FullLoad { get; set; }

        /// <summary>
        /// Identifies the cache. IPrimeData also carries a Key.
        /// </summary>
        string Key { get; }
        PrimeSelectionType SelectionType { get; }

        /// <summary>
        /// The key is untyped because the concrete cache type is not known at compile time.
        /// </summary>
        object GetItem(object key);

        void Refresh();

        /// <summary>
        /// Passing true requests a reload even if data is already present.
        /// </summary>
        void Refresh(bool forceReload);

        /// <summary>
        /// Meant to be called after changes so they are applied to the cached items.
        /// </summary>
        void ApplyChanges();

        void Clear();
    }
}
