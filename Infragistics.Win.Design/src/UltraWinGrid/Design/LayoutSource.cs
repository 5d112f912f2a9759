namespace Infragistics.Win.UltraWinGrid.Design
{
    /// <summary>
    /// Identifies the layouts collection involved in a call to copy
    /// layouts
    /// </summary>
    internal enum LayoutSource
    {
        /// <summary>
        /// Layouts are for uninitialized source.
        /// </summary>
        None,

        /// <summary>
        /// Layouts are for the Band.Layout collections.
        /// </summary>
        DisplayLayout,

        /// <summary>
        /// Layouts are for the Layouts collection.
        /// </summary>
        LayoutsCollection,

        /// <summary>
        /// Layout was initialized from a file.
        /// </summary>
        LayoutFile
    }
}
