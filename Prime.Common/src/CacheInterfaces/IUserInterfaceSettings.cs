namespace Prime.CacheInterfaces
{
    /// <summary>
    /// All data that is required in caches to filter its data
    /// The Filter value is not a boolean to make sure the caches do not filter on their own
    /// So we are sure, that cachefilter and FilterSettings are often the same, but not
    /// always equal.
    /// </summary>
    public interface IUserInterfaceSettings
    {
        /// <summary>
        /// Asked per command and item id instead of through one boolean, so each cache can be
        /// filtered differently.
        /// </summary>
        bool CheckActivation(string cmd, string id);

        /// <summary>
        /// Settable, so the setting can be switched at runtime.
        /// </summary>
        bool ShowCategories { get; set; }
    }
}
