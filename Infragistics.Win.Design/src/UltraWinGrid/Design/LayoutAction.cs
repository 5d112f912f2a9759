namespace Infragistics.Win.UltraWinGrid.Design
{
    /// <summary>
    /// Indicates recent actions to layouts
    /// </summary>
    internal enum LayoutAction
    {
        /// <summary>
        /// The current layout(s) were reset. The layout name(s) can be 
        /// displayed verbatim.
        /// </summary>
        Reset,
        /// <summary>
        /// The current layout(s) were copied. The {0} string value
        /// in the resource file must be used to insert the actual
        /// layout name (or collection of names).
        /// </summary>
        Copy
    }
}
