namespace Prime.Common
{
    /// <summary>
    ///     Status eines Eintrages
    /// </summary>
    public enum EntityState
    {
        /// <summary>
        /// Modifed is spelled as shown. Renaming it changes the name used in text or serialization.
        /// </summary>
        Unchanged = 0,
        New = 1,
        Modifed = 2,
        Deleted = 3
    }
}
