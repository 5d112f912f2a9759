/*
 * Marks the boundary after one row (horizontal) or one column (vertical) of a grid-bag layout
 * panel in the designer and turns a drag of that boundary into a resize. It draws dashed lines at
 * the row or column boundaries and exposes a 4-pixel hit band on the ending line. While its
 * GridBagPanelSizingBehavior drags it, DragMove stores the clamped mouse location and Paint draws
 * a highlight line there. DragDrop then measures the distance from that location to the current
 * ending line and passes it to the panel's ResizeLayoutItem for the layout item whose span ends at
 * this row or column. Positions are recomputed from the layout manager on each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms.Design.Behavior;
using Infragistics.Win.Layout;
using System.Security.Permissions;
using Infragistics.Win;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.Misc.Design
{
	/// <summary>
	/// GridBagPanelSizingGlyph.
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	internal class GridBagPanelSizingGlyph : GridBagGlyph
	{
		//----------------------------------------------------------------//
		// MemberVariables
		//----------------------------------------------------------------//
		#region Member Variables
		
		private Rectangle						controlBounds;
		/// <summary>
		/// Zero-based row index for horizontal glyphs and column index for vertical ones.
		/// </summary>
		private int								itemIndex;
		private GridBagPanelSizingBehavior		gridBagSizingBehavior;
		/// <summary>
		/// Last adjusted mouse location. It is read as an offset from controlBounds' top-left
		/// corner.
		/// </summary>
		private Point							dragMouseLoc;

		/// <summary>
		/// Found once in the constructor, so it reflects the layout at the time the glyph was
		/// created.
		/// </summary>
		private ILayoutItem						edgeItem;
		#endregion //Member Variables

		//----------------------------------------------------------------//
		// Constructors
		//----------------------------------------------------------------//
		#region Constructors

		public GridBagPanelSizingGlyph(GridBagPanelSizingBehavior gridBagSizingBehavior, Orientation orientation, Rectangle controlBounds, int itemIndex) :
			base(gridBagSizingBehavior, orientation, controlBounds)
		{
			this.controlBounds = controlBounds;
			this.itemIndex = itemIndex;
			this.gridBagSizingBehavior = gridBagSizingBehavior;

			// GetEdgeItem reads itemIndex and the behavior's layout manager, so those fields must
			// be set first.
			edgeItem = this.GetEdgeItem();
		}

		#endregion //Constructors

		#region EdgeItem

		private ILayoutItem EdgeItem
		{
			get { return this.edgeItem; }
		}

		#endregion //EdgeItem	

		#region GridBagLayoutManager
		private GridBagLayoutManager GridBagLayoutManager
		{
			get { return this.gridBagSizingBehavior.GridBagLayoutManager; }
		}
		#endregion //GridBagLayoutManager

		#region HitTestRect

		/// <summary>
		/// Returns a <see cref="Rectangle"/> that represents the bounding area of the hittest glyph.
		/// </summary>
		private System.Drawing.Rectangle HitTestRect
		{
			get
			{
				// With no ending line (zero size or no edge item), Bounds is empty, so the glyph
				// cannot be hit.
				if (this.ShouldDrawEndingLine == false)
					return Rectangle.Empty;

				Rectangle bounds = this.controlBounds;

				switch (this.Orientation)
				{
					case Orientation.Horizontal:
						// A 4-pixel band centered on the line: an ending line at 120 gives Y 118
						// and height 4, covering 118 to 121.
						bounds.Y = this.ItemEndingLine - 2;
						bounds.Height = 4;
						break;

					case Orientation.Vertical:
						bounds.X = this.ItemEndingLine - 2;
						bounds.Width = 4;
						break;

					default:
						bounds = Rectangle.Empty;
						break;
				}

				return bounds;
			}
		}
		#endregion //HitTestRect	

		#region ItemEndingLine

		private int ItemWidth
		{
			get
			{
				GridBagLayoutManager manager = this.GridBagLayoutManager;

				switch (this.Orientation)
				{
					case Orientation.Horizontal:
					{
						int[] heights = manager.RowHeights;
						// An index past the array gives 0, which makes ShouldDrawEndingLine false.
						if (this.itemIndex >= heights.Length)
							return 0;

						return heights[this.itemIndex];
					}
					case Orientation.Vertical:
					{
						int[] widths = manager.ColumnWidths;
						if (this.itemIndex >= widths.Length)
							return 0;

						return widths[this.itemIndex];
					}
				}

				return 0;
			}
		}

		private int ItemEndingLine
		{
			get
			{
				GridBagLayoutManager manager = this.GridBagLayoutManager;
				// RowDims and ColumnDims are used as boundary offsets: entry i is where row or
				// column i starts and entry i + 1 is where it ends. With Origin 10, RowDims {0,
				// 50, 120} and itemIndex 0, the ending line is 10 + 50 = 60.
				GridBagLayoutItemDimensionsCollection infoOut = manager.GetLayoutItemDimensions(this.Panel, null);

				int end = this.Origin;
				switch (this.Orientation)
				{
					case Orientation.Horizontal:
						end += infoOut.RowDims[this.itemIndex + 1];
						break;

					case Orientation.Vertical:
						end += infoOut.ColumnDims[this.itemIndex + 1];
						break;
				}

				return end;
			}
		}
		#endregion //ItemEndingLine

		#region ItemStartingLine

		private int ItemStartingLine
		{
			get
			{
				GridBagLayoutManager manager = this.GridBagLayoutManager;
				// Same lookup as ItemEndingLine but at entry itemIndex, the start of the row or
				// column.
				GridBagLayoutItemDimensionsCollection infoOut = manager.GetLayoutItemDimensions(this.Panel, null);

				int end = this.Origin;
				switch (this.Orientation)
				{
					case Orientation.Horizontal:
						end += infoOut.RowDims[this.itemIndex];
						break;

					case Orientation.Vertical:
						end += infoOut.ColumnDims[this.itemIndex];
						break;
				}

				return end;
			}
		}
		#endregion //ItemStartingLine

		#region Panel

		private UltraGridBagLayoutPanel Panel
		{
			get { return this.gridBagSizingBehavior.Designer.Panel; }
		}
		#endregion //Panel

		#region Origin
		private int Origin
		{
			get
			{
				// Horizontal glyphs measure along Y and vertical ones along X, both from the
				// control's top-left corner.
				switch (this.Orientation)
				{
					case Orientation.Horizontal:
						return this.controlBounds.Y;
					case Orientation.Vertical:
						return this.controlBounds.X;
				}

				return 0;
			}
		}
		#endregion //Origin
		#region ShouldDrawStartingLine
		private bool ShouldDrawStartingLine
		{
			get
			{
				// Only the first row or column draws its leading boundary; each other start
				// coincides with the previous glyph's ending line.
				return this.itemIndex == 0;
			}
		}
		#endregion //ShouldDrawStartingLine

		#region ShouldDrawEndingLine
		private bool ShouldDrawEndingLine
		{
			get
			{
				// Both conditions are read on every call, so the ending line disappears when the
				// row or column has zero size or nothing ends there.
				if (this.ItemWidth == 0)
					return false;

				if (this.EdgeItem == null)
					return false;

				return true;
			}
		}
		#endregion //ShouldDrawEndingLine

		//----------------------------------------------------------------//
		// Methods
		//----------------------------------------------------------------//
		#region Methods

		#region Private Methods

		#region CalculateDragDelta
		private Point CalculateDragDelta()
		{
			Point delta = Point.Empty;

			switch (this.Orientation)
			{
				case Orientation.Horizontal:
					delta.Y = this.controlBounds.Top + this.dragMouseLoc.Y - this.ItemEndingLine;
					break;
				case Orientation.Vertical:
					delta.X = this.controlBounds.Left + this.dragMouseLoc.X - this.ItemEndingLine;
					break;
			}

			return delta;
		}
		#endregion //CalculateDragDelta	

		#region DrawEndingLine
		private void DrawEndingLine(PaintEventArgs pe)
		{
			if (this.ShouldDrawEndingLine == false)
				return;

			Graphics g = pe.Graphics;
			Point ptStart;
			Point ptEnd;

			switch (this.Orientation)
			{
				case Orientation.Horizontal:
				{
					int line = this.ItemEndingLine;
					ptStart = new Point(this.controlBounds.Left, line);
					ptEnd = new Point(this.controlBounds.Right, line);
					break;
				}

				case Orientation.Vertical:
				{
					int line = this.ItemEndingLine;
					ptStart = new Point(line, this.controlBounds.Top);
					ptEnd = new Point(line, this.controlBounds.Bottom);
					break;
				}

				default:
				{
					ptStart = Point.Empty;
					ptEnd = Point.Empty;
					break;
				}
			}

			// The ending line uses ControlDarkDark, which sets it apart from the lighter starting
			// line drawn with ControlDark.
			using (Pen p = new Pen(SystemColors.ControlDarkDark))
			{
				p.DashStyle = DashStyle.Dash;
				g.DrawLine(p, ptStart, ptEnd);
			}
		}
		#endregion //DrawEndingLine	

		#region DrawStartingLine
		private void DrawStartingLine(PaintEventArgs pe)
		{
			// for the starting glyph, we'll just draw a dashed line since we don't
			// know where it's going
			if (this.ShouldDrawStartingLine == false)
				return;

			Graphics g = pe.Graphics;
			Point ptStart;
			Point ptEnd;

			switch (this.Orientation)
			{
				case Orientation.Horizontal:
				{
					int line = this.ItemStartingLine;
					ptStart = new Point(this.controlBounds.Left, line);
					ptEnd = new Point(this.controlBounds.Right, line);
					break;
				}

				case Orientation.Vertical:
				{
					int line = this.ItemStartingLine;
					ptStart = new Point(line, this.controlBounds.Top);
					ptEnd = new Point(line, this.controlBounds.Bottom);
					break;
				}

				default:
				{
					ptStart = Point.Empty;
					ptEnd = Point.Empty;
					break;
				}
			}

			using (Pen p = new Pen(SystemColors.ControlDark))
			{
				p.DashStyle = DashStyle.Dash;
				g.DrawLine(p, ptStart, ptEnd);
			}
		}
		#endregion //DrawStartingLine	

		#region GetEdgeItem
		private ILayoutItem GetEdgeItem()
		{
			LayoutItemsCollection items = this.GridBagLayoutManager.LayoutItems;
			GridBagLayoutItemDimensionsCollection infoOut = this.GridBagLayoutManager.GetLayoutItemDimensions(this.Panel, null);

			// Returns the first item whose span ends at this row or column. OriginY 1 with SpanY 2
			// gives 3, which matches itemIndex 2.
			foreach (ILayoutItem item in items)
			{
				GridBagLayoutItemDimensions dims = infoOut[item];

				if (dims != null)
				{
					switch (this.Orientation)
					{
						case Orientation.Horizontal:
							if (dims.OriginY + dims.SpanY == this.itemIndex + 1)
								return item;
							break;

						case Orientation.Vertical:
							if (dims.OriginX + dims.SpanX == this.itemIndex + 1)
								return item;
							break;
					}

					continue;
				}

				// An item without dimensions that is excluded from layout is skipped, and the
				// search goes on with the next item.
				ControlLayoutItem controlItem = item as ControlLayoutItem;
				if (controlItem != null && !controlItem.IncludeInLayout)
					continue;
			}

			return null;
		}
		#endregion //GetEdgeItem

		#endregion //Private Methods	

		#region Internal Methods

			#region CalculateDragLineRect
		internal Rectangle CalculateDragLineRect()
		{
				// Only the glyph currently being dragged has a drag line; any other glyph returns
				// an empty rectangle.
				if (this.gridBagSizingBehavior.GlyphBeingDragged == this)
				{
					Point location = Point.Empty;
					Size size = Size.Empty;

					switch (this.Orientation)
					{
						case Orientation.Horizontal:
							// A one-pixel-high band across the full control width: Top 10 and
							// mouse Y 70 give the rectangle (Left, 80, Width, 1).
							int y = this.controlBounds.Top + this.dragMouseLoc.Y;

							location = new Point(this.controlBounds.Left, y);
							size = new Size(this.controlBounds.Width, 1);
							break;

						case Orientation.Vertical:
							int x = this.controlBounds.Left + this.dragMouseLoc.X;

							location = new Point(x, this.controlBounds.Top);
							size = new Size(1, this.controlBounds.Height);
							break;
					}

					return new Rectangle(location, size);
				}

				return Rectangle.Empty;
		}
		#endregion //CalculateDragLineRect

				#region GetAdjustedMouseLoc

		internal override Point GetAdjustedMouseLoc(Point mouseLoc)
		{
			Point adjustedLoc = mouseLoc;

			// The location is kept at least 10 pixels past the start of the row or column before
			// the base adjustment runs. With a starting line at 60, a Y of 65 becomes 70.
			int MIN_SIZE = this.ItemStartingLine + 10;

			switch (this.Orientation)
			{
				case Orientation.Horizontal:
					if (adjustedLoc.Y < MIN_SIZE)
						adjustedLoc.Y = MIN_SIZE;
					break;

				case Orientation.Vertical:
					if (adjustedLoc.X < MIN_SIZE)
						adjustedLoc.X = MIN_SIZE;
					break;
			}

			return base.GetAdjustedMouseLoc(adjustedLoc);
		}
		#endregion //GetAdjustedMouseLoc

				#region DragDrop
		internal void DragDrop()
		{
			Point dragDelta = this.CalculateDragDelta();

			// The delta moves only along the dragged axis; the other coordinate stays 0.
			this.Panel.ResizeLayoutItem(this.EdgeItem, this.controlBounds.Size, dragDelta);
		}
		#endregion //DragDrop

				#region DragMove
		internal void DragMove(Point mouseLoc)
		{
			// The stored location is already clamped, so the drag line, the delta and the drop all
			// use the same adjusted point.
			this.dragMouseLoc = this.GetAdjustedMouseLoc(mouseLoc);
		}
		#endregion //DragMove
		#endregion //Internal Methods	

		#endregion Methods

		//----------------------------------------------------------------//
		// Overrides
		//----------------------------------------------------------------//
		#region Overrides

		#region Bounds
		public override Rectangle Bounds
		{
			get
			{
				if (this.gridBagSizingBehavior.Designer.Panel == null)
					return Rectangle.Empty;

				// Bounds returns the hit band, so the behavior service's hit area matches the
				// 4-pixel band around the ending line.
				return this.HitTestRect;
			}
		}
		#endregion //Bounds

		#region GetCursor

		/// <summary>
		/// Returns the <see cref="Cursor"/> to use when over the glyph.
		/// </summary>
		/// <returns>The <see cref="Cursor"/> for the associated with the glyph.</returns>
		internal override Cursor GetCursor()
		{
			// Boundaries between rows move up and down, and boundaries between columns move left
			// and right. Any other orientation gives no cursor.
			switch (this.Orientation)
			{
				case Orientation.Horizontal:
					return Cursors.SizeNS;

				case Orientation.Vertical:
					return Cursors.SizeWE;
			}

			return null;
		}
		#endregion //GetCursor
		#region GetHitTest
		public override Cursor GetHitTest(Point p)
		{
			if (this.gridBagSizingBehavior.Designer.Panel == null)
				return null;

			// No cursor is shown while the designer runs its own drag.
			if (this.gridBagSizingBehavior.Designer.IsDragging)
				return null;

			if (this.HitTestRect.Contains(p))
				return this.Cursor;

			// The dragged glyph keeps its cursor after the mouse leaves the 4-pixel band.
			if (this.gridBagSizingBehavior.GlyphBeingDragged != null && this.gridBagSizingBehavior.GlyphBeingDragged == this)
				return this.Cursor;

			return null;
		}
		#endregion //GetHitTest
		#region Paint
		public override void Paint(PaintEventArgs pe)
		{
			if (this.gridBagSizingBehavior.Designer.Panel == null)
				return;

			Graphics g = pe.Graphics;

			// Both dashed lines are drawn for every glyph; the highlight line is added only for
			// the glyph being dragged.
			this.DrawEndingLine(pe);
			this.DrawStartingLine(pe);

			if (this.gridBagSizingBehavior.GlyphBeingDragged == this)
			{
				Rectangle dragLineRect = this.CalculateDragLineRect();

				g.FillRectangle(SystemBrushes.Highlight, dragLineRect);
			}
		}
		#endregion //Paint

		#endregion //Overrides
	}
}
