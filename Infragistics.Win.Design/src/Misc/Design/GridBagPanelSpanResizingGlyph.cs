/*
 * Draws a small diamond handle at the right edge (horizontal) or bottom edge (vertical) of a
 * layout item's UI element in a grid-bag panel in the designer. The diamond's rectangle serves as
 * the glyph's Bounds and as its hit area. A press on it starts a span drag in
 * GridBagPanelSpanResizingBehavior, which reads LayoutItem and GetAdjustedMouseLoc from this
 * glyph.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using System.Windows.Forms.Design.Behavior;
using Infragistics.Win.Layout;
using System.IO;
using Infragistics.Win;

namespace Infragistics.Win.Misc.Design
{
	/// <summary>
	/// GridBagPanelSpanResizingGlyph.
	/// </summary>
	internal class GridBagPanelSpanResizingGlyph : GridBagGlyph
	{
		#region Member Variables

		private Rectangle diamondRect = Rectangle.Empty;
		private LayoutItemUIElement layoutElement;

		#endregion // Member Variables

		#region Constructor
		internal GridBagPanelSpanResizingGlyph(GridBagPanelSpanResizingBehavior gridBagPanelSpanResizingBehavior, Orientation orientation, Rectangle controlBounds, LayoutItemUIElement layoutElement) :
			base(gridBagPanelSpanResizingBehavior, orientation, controlBounds)
		{
			this.layoutElement = layoutElement;			
		}
		#endregion // Constructor

		#region Private Properties
		private Rectangle ItemRect
		{
			get
			{
				Rectangle rect = this.layoutElement.Rect;		
				// The element's rectangle is shifted by the control's location so that it is in
				// the same coordinates as the glyph's bounds.
				rect.Offset( this.ControlBounds.Location );

				return rect;
			}
		}
		#endregion // Private Properties

		#region LayoutItem

		/// <summary>
		/// Returns the <see cref="Infragistics.Win.Layout.ILayoutItem"/> that is being resized.
		/// </summary>
		internal ILayoutItem LayoutItem
		{
			get { return this.layoutElement.LayoutItem; }
		}
		#endregion //LayoutItem

		#region CalculateDiamondRect
		private Rectangle CalculateDiamondRect()
		{
			Size size = new Size(7, 7);

			const int diamondOffset = 3;

			Point point;

			// A 7x7 square centered on the middle of the edge: an item rectangle (10, 20, 100, 40)
			// gives the point (107, 37) for a horizontal handle, centered at (110, 40).
			if ( this.Orientation == Orientation.Horizontal )
				point = new Point( this.ItemRect.Right - diamondOffset, this.ItemRect.Top + this.ItemRect.Height / 2 - diamondOffset );
			else
			{
				point = new Point( this.ItemRect.Left + this.ItemRect.Width / 2 - diamondOffset, this.ItemRect.Bottom - diamondOffset );
			}

			return new Rectangle( point, size );
		}        
		#endregion CalculateDiamondRect

		#region CalculateDiamondPoints
		private Point[] CalculateDiamondPoints()
		{
			Point[] points = new Point[4];
			Rectangle glyphBounds = this.CalculateDiamondRect();
			
			// Points go top, right, bottom, left at the square's edge midpoints; for (107, 37, 7,
			// 7) they are (110, 37), (113, 40), (110, 43) and (107, 40).
			points[0] = new Point( glyphBounds.X + glyphBounds.Width / 2, glyphBounds.Y );
			points[1] = new Point( glyphBounds.Right - 1, glyphBounds.Y + glyphBounds.Height / 2 );
			points[2] = new Point( glyphBounds.X + glyphBounds.Width / 2, glyphBounds.Bottom - 1 );
			points[3] = new Point( glyphBounds.Left, glyphBounds.Y + glyphBounds.Height / 2 );

			return points;
		}        
		#endregion CalculateDiamondPoints

		#region GetCursor

		/// <summary>
		/// Returns the <see cref="Cursor"/> to use when over the glyph.
		/// </summary>
		/// <returns>The <see cref="Cursor"/> associated with glyph.</returns>
		internal override Cursor GetCursor()
		{
			Cursor cursor = null;
			string cursorName;

			if (this.Orientation == Orientation.Horizontal)
				cursorName = "Layout.Cursors.SpanResizeHoriz.cur";
			else
				cursorName = "Layout.Cursors.SpanResizeVert.cur";

			// The cursor is loaded from the panel assembly's resources on every call, scoped to
			// UltraGridBagLayoutPanel's namespace. The stream is closed once the Cursor has been
			// built from it.
			Stream stream = typeof(UltraGridBagLayoutPanel).Module.Assembly.GetManifestResourceStream(typeof(UltraGridBagLayoutPanel), cursorName);
			if (stream != null)
			{
				cursor = new Cursor(stream);
				stream.Close();
			}

			// if the cursor could not be loaded from the resources,
			// fall back to the standard sizing cursors
			//
			if (null == cursor)
			{
				// Without the resource, a horizontal handle gets the left-right cursor and a
				// vertical one gets the up-down cursor.
				if (this.Orientation != Orientation.Horizontal)
					return Cursors.SizeNS;
				else
					return Cursors.SizeWE;
			}

			return cursor;
		}
		#endregion // GetCursor

		#region GetHitTest

		/// <summary>
		/// Determines whether the x, y coordinates were over the glyph and, if they are, which cursor to display.
		/// </summary>
		/// <param name="p">A <see cref="Point"/> specifying the x,y location of the cursor.</param>
		public override Cursor GetHitTest( Point p)
		{
			GridBagPanelSpanResizingBehavior gbbsr = this.Behavior as GridBagPanelSpanResizingBehavior;
			
			// No cursor is shown while the designer runs its own drag.
			if (gbbsr != null && gbbsr.Designer.IsDragging)
				return null;

			if (this.CalculateDiamondRect().Contains(p))
				return this.Cursor;

			// The dragged glyph keeps its cursor after the mouse leaves the 7x7 diamond.
			if (gbbsr != null && gbbsr.IsDragging && gbbsr.GlyphBeingDragged == this)
				return this.Cursor;

			return null;
		}
		#endregion // GetHitTest

		#region Paint
		/// <summary>
		/// Paints the <see cref="GridBagPanelSpanResizingGlyph"/>.
		/// </summary>
		/// <param name="pe"></param>
		public override void Paint( PaintEventArgs pe )
		{
			Graphics g = pe.Graphics;
			Rectangle bounds = this.Bounds;

			using( Brush brush = new SolidBrush( Color.White ) )
			{
				// The diamond is filled white and then outlined in black; the points are computed
				// separately for each call.
				g.FillPolygon( brush, this.CalculateDiamondPoints() );
			}

			using( Pen pen = new Pen( Color.Black ) )
			{
				g.DrawPolygon( pen, this.CalculateDiamondPoints() );
			}
		}
		#endregion // Paint

		#region Bounds

		public override Rectangle Bounds
		{
			// Bounds, the hit area and the painted diamond all come from CalculateDiamondRect, so
			// they always match.
			get { return this.CalculateDiamondRect(); }
		}
		#endregion //Bounds
	}
}
