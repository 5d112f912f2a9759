namespace Prime.Messaging
{
    /// <summary>
    /// Defines all possible states a group can have when trying to update or delete multiple entries.
    /// </summary>
    public enum ChangeTypes
    {
        /// <summary>
        /// If found: Entry can be updated.
        /// </summary>
        Undeletable,
        /// <summary>
        /// If found: Entry can be deleted.
        /// </summary>
        Deletable,
        /// <summary>
        /// If found: Entry can be replaced.
        /// </summary>
        Replacable,
        /// <summary>
        /// If found: Entry must be replaced.
        /// </summary>
        MustReplace,
        /// <summary>
        /// If found: Entry was updated.
        /// </summary>
        Updated,
        /// <summary>
        /// If found: Entry was deleted.
        /// </summary>
        Deleted



    }
}
