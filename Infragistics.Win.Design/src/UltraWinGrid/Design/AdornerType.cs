using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinGrid.Design
{
    /// <summary>
    /// Enumeration of types of UltraGridDesignerGridEditor adorner controls
    /// </summary>
	internal enum AdornerType
	{
		/// <summary>
		/// Displays the right side headers
		/// </summary>
		RightHeader,

		/// <summary>
		/// Displays the right size cells
		/// </summary>
		RightCell,

		/// <summary>
		/// Displays the bottom headers
		/// </summary>
		BottomHeader,

		/// <summary>
		/// Displays the bottom cells
		/// </summary>
		BottomCell,
	}
}
