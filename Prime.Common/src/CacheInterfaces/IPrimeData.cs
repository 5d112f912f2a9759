using System.Collections.Generic;
using Prime.Common;

namespace Prime.CacheInterfaces
{
    /// <summary>
    /// Interface for cache elements that are not known at compiletime
    /// </summary>
    public interface IPrimeData
    {
        /// <summary>
        /// Boxed id, so its type depends on SelectionType.
        /// </summary>
        object MyId { get; }
        string Key { get; }
        string Text { get; }
        string Image { get; }
        /// <summary>
        /// Used together with the ignoreActive and parentActive arguments of IsVisible.
        /// </summary>
        bool ItemActive { get; }
        PrimeSelectionType SelectionType { get; }

        /// <summary>
        /// functions for filtering the cache
        /// </summary>
        /// <param name="userSettings"></param>
        /// <param name="manager"></param>
        /// <param name="parentActive"></param>
        /// <param name="ignoreActive"></param>
        /// <returns></returns>
        bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive);

        /// <summary>
        /// Maps command names to values, presumably the cmd values passed to
        /// IUserInterfaceSettings.CheckActivation.
        /// </summary>
        Dictionary<string, string> GetCommands();

        /// <summary>
        /// Returns object, so callers must cast to the concrete data type.
        /// </summary>
        object Clone();
    }
}
