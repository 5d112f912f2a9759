namespace Prime.Common
{
    /// <summary>
    ///     Status einer Zuordnung von Personal zu einem Arbeitspaket
    /// </summary>
    public enum CategoryUpdateState
    {
        /// <summary>
        /// The same four states and numbering as EntityState.
        /// </summary>
        Unchanged = 0,
        New = 1,
        Changed = 2,
        Deleted = 3
    }
}
