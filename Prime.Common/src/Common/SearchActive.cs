namespace Prime.Common
{
    /// <summary>
    ///     Search filter (active/not active)
    /// </summary>
    public enum SearchActive
    {
        /// <summary>
        ///     active in future
        /// </summary>
        Active = 0,

        /// <summary>
        ///     currently inactive
        /// </summary>
        Inactive = 1,

        /// <summary>
        ///     both
        /// </summary>
        Both = 2
    }
}
