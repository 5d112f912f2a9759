using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Object representing the vertical scroll bar element for the tree.
	/// </summary>
	public class VerticalScrollbarUIElement : Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="scrollInfo"></param>
		internal VerticalScrollbarUIElement( UIElement parent, Infragistics.Win.UltraWinScrollBar.ScrollBarInfo scrollInfo ) : base( parent, scrollInfo )
		{
		}

		#region initialize

		/// <summary>
		/// The tree is set as the primary context so the scroll bar resolves its settings from the
		/// tree.
		/// </summary>
		internal void initialize( UltraTree ultraTree )
		{
			this.ultraTree = ultraTree;

			// Need to resolve scrollbar settings
			this.PrimaryContext = ultraTree;
		}

		#endregion // initialize

		// ----------------------------------------------------------------------------------

		#region Member Variables

		UltraTree ultraTree;

		#endregion Member Variables

		// ------------------------------------------------------------------------------------

		#region UltraTree

		/// <summary>
		/// Returns the owning <see cref="UltraTree"/>
		/// </summary>
		public UltraTree UltraTree
		{
			get
			{
				return this.ultraTree;
			}
		}

		#endregion UltraTree

		#region ResetScrollInfo
		/// <summary>
		/// Resetting with null clears the scroll info and marks the bar for redraw without taking
		/// new values from the tree.
		/// </summary>
		internal void ResetScrollInfo()
		{
			// we should reset the scroll info and mark for redraw, just not use data
			this.Reset(null);
		}
		#endregion //ResetScrollInfo
	}
}
