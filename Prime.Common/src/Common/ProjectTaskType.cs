namespace Prime.Common
{
    /// <summary>
    ///     Art eines Vorganges
    /// </summary>
    public enum ProjectTaskType
    {
        /// <summary>
        ///     normal
        /// </summary>
        Normal = 0,

        /// <summary>
        ///     extern
        /// </summary>
        Extern = 1,

        /// <summary>
        ///     Meilenstein
        /// </summary>
        Milestone = 2,

        /// <summary>
        ///     begleitend
        /// </summary>
        Accompanying = 3
    }
}
