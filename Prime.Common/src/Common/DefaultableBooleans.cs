namespace Prime.Common
{
    /// <summary>
    ///     3-State Bool
    /// </summary>
    public enum DefaultableBooleans
    {
        /// <summary>
        /// Default = 2 defers to an inherited or global setting instead of giving true or false.
        /// </summary>
        False = 0,
        True = 1,
        Default = 2
    }
}
