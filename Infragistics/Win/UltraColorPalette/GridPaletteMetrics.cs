/*
 * Computes and caches the pixel layout of a grid color palette: where each row and column starts,
 * its size, the row label heights, and the ideal size of the whole control. Lengths and styles
 * come from the palette's UltraPaletteInfo through GetExtent, which adds up the spacing, content
 * and label parts that a flags value asks for. Verify turns these parts into origin arrays by
 * walking rows down from the top margin and columns across from the left margin. Results are
 * rebuilt only when the version tracker is dirty. Dirty marks them stale, and every Resolved*
 * getter calls Verify before it reads them.
 */
using System;
using System.Drawing;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Permissions;

using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraColorPalette
{
	internal class GridPaletteMetrics
	{
		#region Private Vars

		/// <summary>
		/// The four arrays are rebuilt together by Verify, and each pair is indexed by row or
		/// column position in UltraPaletteInfo.
		/// </summary>
		private int[] resolvedRowOrigins;
		private int[] resolvedRowHeights;
		private int[] resolvedColumnOrigins;
		private int[] resolvedColumnWidths;
		private Size resolvedIdealSize;
		/// <summary>
		/// Refreshed by Verify when read through ResolvedRowLabelHeights, so it matches the
		/// current layout pass.
		/// </summary>
		private int[] resolvedRowLabelHeights;
		private UltraColorPalette ultraColorPalette;

		internal const int ROW_LABEL_PADDING = 2;
		internal const int ROW_SEPARATOR_PADDING = 6;

		internal const int ROW_SINGLEROWBUTTON_PADDING = 4;

		private const int colorBoxBorderThickness = 1;

		#endregion // Private Vars

		#region Constructor

		/// <summary>
		/// Field initializers run before this body, so versionTracker and margins already exist
		/// when Initialize calls Dirty.
		/// </summary>
		public GridPaletteMetrics( UltraColorPalette ultraColorPalette )
		{
			this.Initialize( ultraColorPalette );
		}

		#endregion // Constructor
		
		#region Member Variables

		private VersionTracker versionTracker = new VersionTracker();
		private Margins margins = new Margins( 8, 8, 8, 8, false );

		#endregion // Member Variables

		#region Methods

		internal void Initialize(UltraColorPalette ultraColorPalette)
		{
			this.ultraColorPalette = ultraColorPalette;
			// Marks the cached layout stale so the first Resolved* read after a palette change
			// runs Verify again.
			this.Dirty();
		}

		internal void Dirty()
		{
			this.versionTracker.Dirty();
		}

		#endregion //Methods

		#region Properties

		#region Public

		/// <summary>
		/// Calculated number of columns
		/// </summary>
		public int ColumnCount
		{
			get
			{
				// Read straight from the palette info rather than from the cached arrays, so this
				// never triggers Verify.
				return this.UltraPaletteInfo.ColumnCount;
			}
		}

		/// <summary>
		/// Adds only the parts whose bits are set in itemExtentOptions, so Verify can ask for each
		/// part on its own. Content depends on Style: ColorWells uses the palette's RowHeight,
		/// SingleColorButton measures text, and any other style adds nothing.
		/// </summary>
		internal int GetExtent(GridPaletteRow row, ItemExtentOptions itemExtentOptions)
		{
			int extent = 0;

			if (ItemExtentOptions.SpacingBefore == (itemExtentOptions & ItemExtentOptions.SpacingBefore))
				extent += row.SpacingBefore;

			if (ItemExtentOptions.SpacingAfter == (itemExtentOptions & ItemExtentOptions.SpacingAfter))
				extent += row.SpacingAfter;

			if (ItemExtentOptions.Content == (itemExtentOptions & ItemExtentOptions.Content))
			{
				switch (row.Style)
				{
					case GridPaletteRowStyle.ColorWells:
						extent += this.UltraPaletteInfo.RowHeight;
						break;

					case GridPaletteRowStyle.SingleColorButton:
						extent += this.GetResolvedSingleButtonRowHeight(row);
						break;
				}
			}

            // We need to reserve padding above the label.
            if (ItemExtentOptions.Label == (itemExtentOptions & ItemExtentOptions.Label))
                extent += this.GetResolvedLabelHeight(row);

			return extent;
		}

		/// <summary>
		/// Columns have no label part, so Content is always the palette's shared ColumnWidth.
		/// </summary>
		internal int GetExtent(GridPaletteColumn column, ItemExtentOptions itemExtentOptions)
		{
			int extent = 0;

			if (ItemExtentOptions.SpacingBefore == (itemExtentOptions & ItemExtentOptions.SpacingBefore))
				extent += column.SpacingBefore;

			if (ItemExtentOptions.SpacingAfter == (itemExtentOptions & ItemExtentOptions.SpacingAfter))
				extent += column.SpacingAfter;

			if (ItemExtentOptions.Content == (itemExtentOptions & ItemExtentOptions.Content))
				extent += this.UltraPaletteInfo.ColumnWidth;

			return extent;
		}

		// Returns the extent of the small color well when in single row button mode
		internal int SingleRowButtonColorWellExtent
		{
			get
			{
				// For example, a RowHeight of 16 gives a small well extent of 19.
				return this.UltraPaletteInfo.RowHeight + 3;
			}
		}

		/// <summary>
		/// Calculated number of rows
		/// </summary>
		public int RowCount
		{
			get
			{
				return this.UltraPaletteInfo.RowCount;
			}
		}

		/// <summary>
		/// Associated Palette Object
		/// </summary>
		public UltraPaletteInfo UltraPaletteInfo
		{
			get {
				return this.ultraColorPalette.PaletteInfo;
			}
		}

		/// <summary>
		/// Calculated row heights
		/// </summary>
		public int[] ResolvedRowHeights
		{
			get
			{
				this.Verify();
				// Returns the cached array itself, not a copy, so writing into it changes what
				// later callers see until the next Verify.
				return this.resolvedRowHeights;
			}
		}

		public int[] ResolvedRowLabelHeights
		{
			get
			{
				// Calls Verify so the heights match the current row origins.
				this.Verify();
				return this.resolvedRowLabelHeights;
			}
		}

		/// <summary>
		/// Collection of row origins
		/// </summary>
		public int[] ResolvedRowOrigins
		{
			get
			{
				this.Verify();
				return this.resolvedRowOrigins;
			}
		}

		/// <summary>
		/// Returns the collection of computed widths
		/// </summary>
		public int[] ResolvedColumnWidths
		{
			get
			{
				this.Verify();
				return this.resolvedColumnWidths;
			}
		}

		/// <summary>
		/// Returns the collection of column origins
		/// </summary>
		public int[] ResolvedColumnOrigins
		{
			get
			{
				this.Verify();
				return this.resolvedColumnOrigins;
			}
		}

		/// <summary>
		/// Returns the metrics that represents the ideal size of the control
		/// </summary>
		/// <value>
		///  If there are no rows or columns, the value will be Size.Empty
		/// </value>
		public Size ResolvedIdealSize
		{
			get
			{
				this.Verify();
				return this.resolvedIdealSize;
			}
		}

		// Added helper method so we can share the row height calculation with other code.
		//
		private int GetResolvedLabelHeight(GridPaletteRow row)
		{
			// The separator check comes first, so a separator row gets a fixed 7 pixels (6 padding
			// plus 1) and is never measured.
			bool hasLabel = row.HasLabel;
			bool separator = row.HasSeparator;

			if (row.HasSeparator)
				return ROW_SEPARATOR_PADDING + 1;

			if (false == hasLabel)
				return 0;

			UltraColorPalette palette = this.ultraColorPalette;
			if (null != palette && false == palette.IsDisposed)
			{
				AppearanceData appData = new AppearanceData();
				AppearancePropFlags requestedProps = AppearancePropFlags.FontData;

				palette.ResolveGridPaletteRowLabelAppearance(ref appData, ref requestedProps);

				Font tempFont = null;
				Font font = palette.Font;

				if ( appData.HasFontData )
				{
					tempFont = appData.CreateFont(font);

					if (null != tempFont)
						font = tempFont;
				}

				// Measures "Wj" so the height covers both a capital letter and a descender. The
				// font is disposed only when it was created here, never palette.Font.
				Graphics graphics = DrawUtility.GetCachedGraphics(palette);
				Size size = Size.Ceiling(DrawUtility.MeasureString(graphics, "Wj", font));

				if (null != tempFont)
					tempFont.Dispose();

				DrawUtility.ReleaseCachedGraphics(graphics);

				// Adds 8 pixels of padding around the text, so a 15-pixel text height gives a
				// label height of 23.
				int rowLabelHeight = size.Height + 8;
				return rowLabelHeight;
			}
			else
				return 18;
		}

		// Added helper method so we can share the row height calculation with other code.
		//
		private int GetResolvedSingleButtonRowHeight(GridPaletteRow row)
		{
			UltraColorPalette palette = this.ultraColorPalette;
			UltraPaletteInfo palinfo = this.UltraPaletteInfo;
			if ( palette != null && 
				 !palette.IsDisposed &&
				 palinfo != null )
			{
				AppearanceData appData = new AppearanceData();
				AppearancePropFlags requestedProps = AppearancePropFlags.FontData;

				palette.ResolveGridPaletteRowSingleButtonAppearance( ref appData, ref requestedProps, default(UIElementButtonState) );

				Font tempFont = null;
				Font font = palette.Font;

				if (appData.HasFontData)
				{
					tempFont = appData.CreateFont(font);
					if ( tempFont != null )
						font = tempFont;
				}

				Graphics graphics = DrawUtility.GetCachedGraphics(palette);

				Size size = Size.Ceiling(DrawUtility.MeasureString(graphics, "Wj", font));

				if (tempFont != null)
					tempFont.Dispose();

				DrawUtility.ReleaseCachedGraphics(graphics);

				int colorWellExtent = this.SingleRowButtonColorWellExtent;
				// The row must fit whichever is taller, the button text or the small color well.
				// With RowHeight 16 the well is 19, so a 15-pixel text height gives 19, and 27
				// once the padding is added.
				int rowHeight = Math.Max(size.Height, colorWellExtent);

				// Add padding around the contents.
				rowHeight += 8;

				return rowHeight;
			}

			// Fixed height used when the palette is missing or disposed, or has no palette info.
			return 24;
		}


		private void Verify()
		{
			// Returns early while the tracker is clean, so repeated getter calls cost nothing
			// until Dirty is called.
			if (!this.versionTracker.IsDirty)
				return;

			int rowCount = this.UltraPaletteInfo.RowCount;
			int columnCount = this.UltraPaletteInfo.ColumnCount;

			if (rowCount == 0 || columnCount == 0)
			{
				this.resolvedIdealSize = Size.Empty;
			}

			// Calculate initial positions of grid columns
			int x = this.margins.Left;

			int y = this.margins.Top;

			this.resolvedRowOrigins = new int[rowCount];
			this.resolvedRowHeights = new int[rowCount];
			this.resolvedRowLabelHeights = new int[rowCount];

			for (int i = 0; i < rowCount; i++)
			{
				GridPaletteRow row = this.UltraPaletteInfo.Rows[i];
				int beforeSpacing = this.GetExtent(row, ItemExtentOptions.SpacingBefore);
				int afterSpacing = this.GetExtent(row, ItemExtentOptions.SpacingAfter);
				int rowHeight = this.GetExtent(row, ItemExtentOptions.Content);
				int rowLabelHeight = this.GetExtent(row, ItemExtentOptions.Label);

				this.resolvedRowLabelHeights[i] = rowLabelHeight;
				// A row's origin is where its content starts, below its spacing and its label or
				// separator. With a top margin of 8, spacing before of 2, a label extent of 7,
				// content of 20 and spacing after of 3, the origin is 17 and y moves on to 40.
				this.resolvedRowOrigins[i] = y + beforeSpacing + rowLabelHeight;
				this.resolvedRowHeights[i] = rowHeight;

				y += beforeSpacing + afterSpacing + rowHeight + rowLabelHeight;
			}


			this.resolvedColumnOrigins = new int[columnCount];
			this.resolvedColumnWidths = new int[columnCount];

			for (int j = 0; j < columnCount; j++)
			{
				GridPaletteColumn col = this.UltraPaletteInfo.Columns[j];

				int beforeSpacing = this.GetExtent(col, ItemExtentOptions.SpacingBefore);
				int afterSpacing = this.GetExtent(col, ItemExtentOptions.SpacingAfter);
				int colWidth = this.GetExtent(col, ItemExtentOptions.Content);

				// With a left margin of 8, spacing of 1 on each side and a width of 16, the first
				// column starts at 9 and x moves on to 26.
				this.resolvedColumnOrigins[j] = x + beforeSpacing;
				this.resolvedColumnWidths[j] = colWidth;

				x += beforeSpacing + colWidth + afterSpacing;
			}

			x += this.margins.Right;
			y += this.margins.Bottom;

			// The ideal size is the running totals plus the right and bottom margins.
			this.resolvedIdealSize = new Size(x, y);

			// Cleared only after all arrays are filled, so an exception above leaves the tracker
			// dirty and the next read tries again.
			this.versionTracker.Clean();
		}

		#endregion // Public

		#endregion // Properties
	}
}
