namespace Prime.Common
{
    /// <summary>
    ///     Einrueckungsmechanismus für Gantt-Tasks
    /// </summary>
    public enum IntendationState
    {
        /// <summary>
        ///     Keine Einrueckung
        /// </summary>
        None = 0,

        /// <summary>
        ///     1. Ebene
        /// </summary>
        Level1 = 1,

        /// <summary>
        ///     2. Ebene
        /// </summary>
        Level2 = 2,

        /// <summary>
        ///     3. Ebene
        /// </summary>
        Level3 = 3,

        /// <summary>
        ///     4. Ebene
        /// </summary>
        Level4 = 4,

        /// <summary>
        ///     unendlich Ebenen
        /// </summary>
        Infinite = 5
    }
}
