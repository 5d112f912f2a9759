namespace Prime.Common
{
    /// <summary>
    ///     wie soll eine Zeit angezeigt werden
    /// </summary>
    public enum DurationView
    {
        /// <summary>
        ///     als Arbeitsstunden
        /// </summary>
        Hours = 0,

        /// <summary>
        ///     als Arbeitstage
        /// </summary>
        WorkingDays = 1
    }
}
