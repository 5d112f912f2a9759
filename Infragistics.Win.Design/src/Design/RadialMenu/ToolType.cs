using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.Design.RadialMenu
{
    /// <summary>
    /// The type of tool that a UltraRadialMenuTool is.
    /// </summary>
    internal enum ToolType
    {
        /// <summary>
        /// The tool is a normal button.
        /// </summary>
        Button,

        /// <summary>
        /// The tool is a color chooser
        /// </summary>
        Color,

        /// <summary>
        /// The tool is a number spinner
        /// </summary>
        Numeric,

        /// <summary>
        /// The tool allows you to choose from a list of items.
        /// </summary>
        List,

        /// <summary>
        /// The tool allows you to choose from a list of fonts
        /// </summary>
        FontNameList,

        /// <summary>
        /// The tool provides a gauge for a numeric value.
        /// </summary>
        NumericGauge,

		/// <summary>
		/// The tool provides a editor that allows a color well to be shown for individual colors.
		/// </summary>
		ColorWell
    }
    
}
