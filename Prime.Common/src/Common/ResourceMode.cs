namespace Prime.Common
{
    /// <summary>
    ///     Special case for project / organization budget
    /// </summary>
    public enum ResourceMode
    {
        /// <summary>
        /// Switches budget handling between project and organisation.
        /// </summary>
        Project = 0,
        Organisation = 1
    }
}
