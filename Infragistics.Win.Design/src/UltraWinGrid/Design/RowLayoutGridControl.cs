/*
 * Hosts the row layout editor's design surface around the grid owned by a RowLayoutPageControl,
 * and serves as that grid's draw filter and creation filter. Initialize must supply the band being
 * designed before band-dependent members are used. During element creation it replaces cell
 * contents with column keys and adds AdornerContainerUIElement instances at the right and bottom
 * edges of visible headers and cells. During drawing it highlights selected headers, frames drop
 * locations and overlays target groups. Grid property changes dirty the element tree, notify the
 * page control, raise DirtyStateChanged and trigger one grid update at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;


using System.IO.IsolatedStorage;

using System.Windows.Forms;

using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinGrid;


namespace Infragistics.Win.UltraWinGrid.Design
{
    /// <summary>
    /// Used to host a grid with layout specific functionality used at design-time in the Grid RowLayout Editor.
    /// </summary>
    [ToolboxItem(false)]
    public class RowLayoutGridControl : Infragistics.Win.UltraControlBase, Infragistics.Win.IUIElementDrawFilter, Infragistics.Win.IUIElementCreationFilter
    {
        #region Private Members

        internal const double DRAG_INDICATOR_OPACITY = .6;

        /// <summary>
        /// Created on first access through MainElement and disposed together with the control.
        /// </summary>
        private RowLayoutGridControlUIElement mainElement = null;
    
        private UltraGridBand                 band = null;
		private RowLayoutPageControl			rowLayoutPageControl;
		/// <summary>
		/// Set by every grid property change, nested ones included, and cleared by OnPaint after it
		/// refreshes the elements and updates the grid.
		/// </summary>
		private bool							gridPropertyChangedReceived = false;
		/// <summary>
		/// Guards OnGridPropertyChanged against handling a change that is raised while an earlier
		/// one is still being processed.
		/// </summary>
		private bool							inOnGridPropertyChanged = false;
        /// <summary>
        /// True only inside Initialize, where the selection clearing must not be cancelled by
        /// OnGridBeforeSelectChange.
        /// </summary>
        private bool                            inInitialize = false;
        /// <summary>
        /// Starts false so that the constructor's assignment of true counts as a change and dirties
        /// the main element.
        /// </summary>
        private bool showAdorners = false;
        /// <summary>
        /// Created lazily on first use; Dispose disposes both and sets them back to null.
        /// </summary>
        private DragDropIndicatorSettings dragDropIndicatorSettings;
        private Pen pen;
        #endregion Private Members


        #region Constructor

        /// <summary>
        /// Throws ArgumentException when the page control or its grid is null, because every later
        /// member reaches the grid through the page control.
        /// </summary>
        internal RowLayoutGridControl(RowLayoutPageControl rowLayoutPageControl) : base()
        {
            if ( rowLayoutPageControl == null ||
                 rowLayoutPageControl.Grid == null )
            {
                Debug.Assert(false, "Invalid RowLayoutPageControl or null grid");
                throw new ArgumentException();
            }

			this.rowLayoutPageControl      = rowLayoutPageControl;

            // Mirrors the grid's OS theme setting at construction only; later changes to the
            // grid's setting are not copied here.
            base.UseOsThemes = this.Grid.UseOsThemes;
            this.Grid.PropertyChanged += new PropertyChangedEventHandler(this.OnGridPropertyChanged);

            UltraGrid ultraGrid = this.Grid as UltraGrid;
            if (ultraGrid != null)
            {
                // hook the BeforeSelectChange event so we can disallow selection of rows/cells/columns.
                ultraGrid.BeforeSelectChange += new BeforeSelectChangeEventHandler(this.OnGridBeforeSelectChange);
            }

            // Registering itself as both filters routes every element creation and draw through
            // the interface implementations below.
            this.DrawFilter     = this;
			this.CreationFilter = this;

            // Goes through the setter, which builds MainElement and marks its children dirty.
            this.ShowAdorners = true;
        }

        #endregion Constructor

        #region Properties

        #region MainElement

        internal RowLayoutGridControlUIElement MainElement
        {
            get
            {
                // The element is sized to the client area on creation; OnResize keeps it matching
                // afterwards.
                if (this.mainElement == null )
                {
                    this.mainElement = new RowLayoutGridControlUIElement(this);
                    this.mainElement.Rect = this.ClientRectangle;
                }

                return this.mainElement;                
            }
        }

        #endregion MainElement

        #region Band

        /// <summary>
        /// The band being designed.
        /// </summary>
        internal UltraGridBand Band
        {
            get
            {
                // Null until Initialize is called.
                return this.band;
            }
        }

        #endregion Band

        #region Grid
        internal UltraGridBase Grid
        {
			// Read through the page control on each access rather than cached.
			get { return this.rowLayoutPageControl.Grid; }
        }
        #endregion

        #region DragDropIndicatorSettings
        internal DragDropIndicatorSettings DragDropIndicatorSettings
        {
            get
            {
                // Taken from the band on first use, so Initialize must have set a band before this
                // is read; this control disposes the cached object in Dispose.
                if (this.dragDropIndicatorSettings == null)
                    this.dragDropIndicatorSettings = this.Band.DragDropIndicatorSettingsResolved;

                return this.dragDropIndicatorSettings;
            }
        }
        #endregion // DragDropIndicatorSettings

        #region Pen
        private Pen Pen
        {
            get
            {
                // Red is used when the settings carry no color; the pen is built once from the
                // settings and kept until Dispose.
                if (this.pen == null)
                    this.pen = new Pen(this.DragDropIndicatorSettings.Color.IsEmpty ? Color.Red : this.DragDropIndicatorSettings.Color);

                return this.pen;
            }
        }
        #endregion // Pen

        #endregion Properties

        #region Methods

        #region Public Methods
		/// <summary>
		/// Initializes the grid's state based on the specified band
		/// </summary>
		internal void Initialize(UltraGridBand band)
		{
            // Lets OnGridBeforeSelectChange allow the selection clearing below; the finally block
            // resets the flag even if initialization throws.
            this.inInitialize = true;

            try
            {
                this.band = band;

                // clear the grid's selection before initializing since these 
                // grids are unbound and the selected rows are not applicable here
                UltraGrid ultraGrid = this.Grid as UltraGrid;
                if (ultraGrid != null)
                {
                    ultraGrid.Selected.Columns.Clear();
                    ultraGrid.Selected.Cells.Clear();
                    ultraGrid.Selected.Rows.Clear();
                }

                if (this.MainElement != null)
                {
                    // The main element is re-initialized for the new band and its children are
                    // rebuilt on the next layout.
                    this.MainElement.Initialize(band);
                    this.MainElement.DirtyChildElements();
                }
            }
            finally
            {
                this.inInitialize = false;
            }
		}
        #endregion
        #region Private/Internal Methods

        #region OnGridBeforeSelectChange

        // Since we're going to be using the grid's OnMouseDown/Up/Move logic to handle dragging of headers, the 
        // grid may try to change the selection if the mouse is clicked/moves, so cancel it.
        private void OnGridBeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            // Outside Initialize every selection change is cancelled, including ones the grid
            // starts from its own mouse handling.
            if (this.inInitialize == false)
                e.Cancel = true;
        }
        #endregion //OnGridBeforeSelectChange

        #region OnGridPropertyChanged

        /// <summary>
        /// Invoked whenever the grid displaying the RowLayoutGridControl is changed.
        /// </summary>
        private void OnGridPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The repaint flag is set before the guards, so even a change ignored below still
            // makes the next OnPaint refresh the grid.
            this.gridPropertyChangedReceived = true;

            if (this.inOnGridPropertyChanged)
                return;

            // Before Initialize there is no band and nothing to refresh.
            if (this.band == null)
                return;

            this.inOnGridPropertyChanged = true;
            
            // We need to notify the RowLayoutPageControl that we're about to make some changes
            // that will dirty the layout, so that it can copy and preserve that layout
            // in case the user selects a different table.
            //
            if (this.RowLayoutPageControl != null)
                this.RowLayoutPageControl.OnCurrentRowLayoutDirtied();

            try
            {
                // Skipped once the main element or the control is disposed, though the dirty-state
                // event below is still raised.
                if (this.mainElement != null && !this.mainElement.Disposed && !this.IsDisposed)
                {
                    if (this.Grid != null && this.Grid.DisplayLayout != null && this.Grid.DisplayLayout.UIElement != null)
                        this.Grid.DisplayLayout.UIElement.DirtyChildElements();

                    // Both the grid's own element tree and the designer's elements are dirtied
                    // before the main element is told about the change.
                    this.mainElement.DirtyChildElements();
                    this.mainElement.OnGridPropertyChanged(sender, e);
                }
            }
            finally
            {
                // Resetting the guard and raising DirtyStateChanged happen even when the refresh
                // throws.
                this.inOnGridPropertyChanged = false;
                this.DirtyStateChanged(this, EventArgs.Empty);
            }
        }

        #endregion //OnGridPropertyChanged

        #region RowLayoutPageControl

		internal RowLayoutPageControl RowLayoutPageControl
		{
			get
			{
				return this.rowLayoutPageControl;
			}
		}

		#endregion //RowLayoutPageControl

        #region CalculateAdornerRect
        /// <summary>
        /// Calculates the rect the adorner should be placed over.
        /// </summary>
        /// <returns>An empty rectangle if the rect does not exist in this case</returns>
        private Rectangle CalculateAdornerRect(Rectangle elemRect, AdornerType adornerType)
        {
            // For a header at X 50, Y 10, 80 wide and 20 high, RightHeader gives X 130 - 3 - 1 =
            // 126 with width 7, straddling the right edge at 130 over the full height, while
            // RightCell gives X 127 with width 6. Both bottom types give a strip 6 high starting 3
            // pixels above the bottom edge across the full width. Any other adorner type yields
            // Rectangle.Empty.
            Rectangle rect = Rectangle.Empty;

            if (adornerType == AdornerType.RightHeader)
            {
                rect = new Rectangle(elemRect.Right - ADORNERSIZE / 2 - ADORNER_HEADEROFFSET, elemRect.Top,
                                     ADORNERSIZE + ADORNER_HEADEROFFSET, elemRect.Height); 
            }
            else if (adornerType == AdornerType.RightCell)
            {
                rect = new Rectangle(elemRect.Right - ADORNERSIZE / 2, elemRect.Top,
                                     ADORNERSIZE, elemRect.Height); 
            }
            else if (adornerType == AdornerType.BottomHeader)
            {
                rect = new Rectangle(elemRect.Left, elemRect.Bottom - ADORNERSIZE / 2, 
                                     elemRect.Width, ADORNERSIZE);
            }
            else if (adornerType == AdornerType.BottomCell)
            {
                rect = new Rectangle(elemRect.Left, elemRect.Bottom - ADORNERSIZE / 2, 
                                     elemRect.Width, ADORNERSIZE);
            }

            return rect;
        }
        #endregion CalculateAdornerRect

        #endregion //Private Methods Methods 

        #region ShowAdorners
        internal bool ShowAdorners
        {
            get
            {
                return this.showAdorners;
            }
            set
            {
                // Only an actual change dirties the main element's children, which makes the
                // creation filter add adorners or leave them out on the next pass.
                if (this.showAdorners != value)
                {
                    this.showAdorners = value;
                    this.MainElement.DirtyChildElements(true);
                }
            }
        }
        #endregion // ShowAdorners

        #region PositionHeaderAdorners

        /// <summary>
        /// Adds a right and a bottom adorner container for one header, both parented to the
        /// intersection element and bound to the header's element as context. Nothing is added when
        /// the header has no element under rowColElem.
        /// </summary>
        private void PositionHeaderAdorners(UIElement parent, DesignerRowColRegionIntersectionUIElement rowColElem, HeaderBase header)
        {
            HeaderUIElement headerElem = (HeaderUIElement)rowColElem.GetDescendant(typeof(HeaderUIElement), header);

            if (headerElem == null)
                return;

            AdornerContainerUIElement rightHeaderAdorner = new AdornerContainerUIElement(parent, AdornerType.RightHeader, headerElem);
            rightHeaderAdorner.Rect = CalculateAdornerRect(headerElem.Rect, AdornerType.RightHeader);

            AdornerContainerUIElement bottomHeaderAdorner = new AdornerContainerUIElement(parent, AdornerType.BottomHeader, headerElem);
            bottomHeaderAdorner.Rect = CalculateAdornerRect(headerElem.Rect, AdornerType.BottomHeader);

            parent.ChildElements.Add(rightHeaderAdorner);
            parent.ChildElements.Add(bottomHeaderAdorner);
        }

        #endregion //PositionHeaderAdorners
        #region GetDropGroupFromElement
        /// <summary>
        /// Walks up from the element under the point, stopping before mainElement, and returns the
        /// group chosen by the first group header found, using a drop location computed from the
        /// point, the header rectangle and the right-to-left setting. When no group header lies on
        /// that path, the grid looks the group up from the point instead.
        /// </summary>
        private static Infragistics.Win.UltraWinGrid.UltraGridGroup GetDropGroupFromElement(Point clientPoint, Infragistics.Win.UIElement mainElement)
        {
            // Starting from the element at the specified point, 
            // walk up the parent chain looking for a group header element.
            //
            for (UIElement elem = mainElement.ElementFromPoint(clientPoint); elem != null && elem != mainElement; elem = elem.Parent)
            {
                HeaderUIElement headerElem = elem as HeaderUIElement;
                if (headerElem != null)
                {
                    GroupHeader groupHeader = headerElem.Header as GroupHeader;
                    if (groupHeader != null)
                    {
						bool rightToLeft = headerElem.ControlElement.RightToLeftResolved;	

						// now we need to determine if the drop point was on the left or the right of this group.
                        GridBagLayoutDragStrategy.DropLocation dropLoc = GridBagLayoutDragStrategy.GetDropLocation(clientPoint, headerElem.Rect, rightToLeft);

                        return ((ILayoutChildItem)groupHeader).GetDropGroup(dropLoc) as UltraGridGroup;
                    }
                }
            }

            return UltraGridBase.GetLayoutGroupFromPoint(clientPoint, mainElement);
        }
        #endregion
        #region Base class overrides

        #region ControlUIElement

        /// <summary>
        /// Returns the main element that hosts the row layout designer surface.
        /// </summary>
        [	Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]

        protected override ControlUIElementBase ControlUIElement
        {            
            get
            {
                return this.MainElement;	// MainElement is the only UIElement
            }
        }

        #endregion ControlUIElement

		#region IsInputKey				
		/// <summary>
		/// Return and Escape are reported as input keys so they reach the control's key handling
		/// instead of being consumed as dialog keys.
		/// </summary>
		protected override bool IsInputKey( Keys keyData )
		{
			// be sure to trap input keys containing post messages
			if ( Keys.Return == keyData || Keys.Escape == keyData ) return true;
			return base.IsInputKey( keyData );
		}
		#endregion //IsInputKey

		// Call this methods when the desired state of the control key has been
		// changed on MainElement
		//
		internal void OnControlKeyToggled()
		{
			try
			{
				// Assigning the cursor its own position makes the system send a mouse move, so
				// cursor and hover feedback are re-evaluated for the new control-key state; any
				// failure is ignored.
				Cursor.Position = Cursor.Position;
			}
            catch (Exception)
			{
				// ignore any exceptions
			}
		}


        #region OnMouseMove

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // The group overlay is drawn at the current cursor position, so while it is shown each
            // move dirties the elements to redraw it.
            if (this.MainElement.ShouldDisplayGroupOverlay == true)
                this.MainElement.DirtyChildElements();
        }
        #endregion // OnMouseMove

        #region OnResize

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Keeps the main element matching the client area.
            this.MainElement.Rect = this.ClientRectangle;
        }
        #endregion // OnResize

        #region Dispose

        protected override void Dispose( bool disposing )
		{
			// Unhooks the grid events with new delegates, which remove the earlier subscriptions
			// because delegates for the same method and target compare equal. The cached indicator
			// settings, the pen and the main element are disposed by this control.
			if ( disposing )
			{
				if ( null != this.Grid)
				{
					this.Grid.PropertyChanged -= new PropertyChangedEventHandler(this.OnGridPropertyChanged);
				}

                UltraGrid ultraGrid = this.Grid as UltraGrid;
                if (ultraGrid != null)
                {
                    ultraGrid.BeforeSelectChange -= new BeforeSelectChangeEventHandler(this.OnGridBeforeSelectChange);
                }

                if (this.dragDropIndicatorSettings != null)
                {
                    this.dragDropIndicatorSettings.Dispose();
                    this.dragDropIndicatorSettings = null;
                }

                if (this.pen != null)
                {
                    this.pen.Dispose();
                    this.pen = null;
                }

				if ( null != this.mainElement)
				{
					this.mainElement.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}

        #endregion // Dispose

        #region OnPaint

        protected override void OnPaint(PaintEventArgs e)
        {
			// Applies at most one refresh per batch of property changes: the elements are dirtied,
			// the flag is cleared, and Grid.Update makes the grid paint its pending invalid areas
			// before this control paints.
			if (null != this.Grid && this.gridPropertyChangedReceived)
			{
				if ( null != this.mainElement )
					this.mainElement.DirtyChildElements();

				this.gridPropertyChangedReceived = false;
				this.Grid.Update();
			}

            base.OnPaint(e);
        }
        #endregion // OnPaint

        #endregion Base class overrides
        
        #region IUIElementDrawFilter Implementation

        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {	
            // Requests four phases; DrawElement checks each one separately and leaves every other
            // element and phase to default drawing.
            DrawPhase returnValue = DrawPhase.None;

			returnValue |= DrawPhase.BeforeDrawBackColor;			// draw headers as selected
			returnValue |= DrawPhase.BeforeDrawForeground;			// cells display their own text element
            returnValue |= DrawPhase.AfterDrawChildElements;        // used for drop location indicator
            returnValue |= DrawPhase.AfterDrawFocus;                // selected header frames and group overlay

            return returnValue;
        }

		bool IUIElementDrawFilter.DrawElement( DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            #region Resources

            // Returning true here skips the default foreground for cells, leaving their text to
            // the TextUIElement added in AfterCreateChildElements.
            if (DrawPhase.BeforeDrawForeground == drawPhase)
            {
                if (drawParams.Element is CellUIElement)
                    return true;
            }

            #endregion // Resources 
            
            #region Handle Selected Headers/Images

            if (DrawPhase.BeforeDrawBackColor == drawPhase)
            {
                // Selection colors are left out while the drag image is being drawn.
                if (this.MainElement.drawingDragEffect == false)
                {
                    HeaderUIElement headerElem = drawParams.Element as HeaderUIElement;
                    // Any element inside a cell takes the highlight of that cell's column header,
                    // so the whole cell follows its column's selection.
                    CellUIElement cellElem = drawParams.Element.GetAncestor(typeof(CellUIElement)) as CellUIElement;

                    bool selected = false;
                    if (headerElem != null)
                        selected = this.MainElement.IsHeaderSelected(headerElem.Header);
                    else
                    if (cellElem != null)
                        selected = this.MainElement.IsHeaderSelected(cellElem.Column.Header);

                    if (selected)
                    {
                        // Use the Windows selected text colors. 
                        drawParams.AppearanceData.BackColor   = SystemColors.Highlight;
                        drawParams.AppearanceData.ForeColor   = SystemColors.HighlightText;
                        drawParams.AppearanceData.BorderColor = SystemColors.HighlightText;
                    }
                }

                // Cells paint only the area inside their borders and return true to skip the
                // default back color drawing.
                if (drawParams.Element is CellUIElement)
                {
                    Rectangle rect = drawParams.Element.RectInsideBorders;
                    drawParams.DrawBackColor(rect);
                    return true;
                }
            }

            #endregion // Handle Selected Headers/Images

            #region  Drop Indicator Rect
            if (DrawPhase.AfterDrawChildElements == drawPhase)
            {
                // The drop frame is drawn per intersection element only while dragging, outside
                // the drag image pass, and when a drop rectangle exists.
                if (drawParams.Element is RowColRegionIntersectionUIElement &&
                    this.MainElement.drawingDragEffect == false &&
                    this.MainElement.IsDragging == true && this.MainElement.drawDropRect != Rectangle.Empty)
                {
                    Rectangle rect = this.MainElement.drawDropRect;
                    drawParams.Graphics.DrawRectangle(this.Pen, rect);

                    // The second rectangle is inset by one pixel, giving a two-pixel frame, e.g.
                    // (10, 10, 50, 20) and then (11, 11, 48, 18).
                    rect.Inflate(-1, -1);
                    drawParams.Graphics.DrawRectangle(this.Pen, rect);
                }
            }
            #endregion  // Drop Indicator Rect

            #region Selected Headers

            if (DrawPhase.AfterDrawFocus == drawPhase)
            {
                if (drawParams.Element is HeaderUIElement)
                {
                    if (this.MainElement.SelectedHeaders != null)
                    {
                        HeaderBase header = (drawParams.Element as HeaderUIElement).Header;
                        // A black two-pixel frame inset by one pixel marks a selected header; the
                        // loop stops at the first match.
                        for (int i = 0; i < this.MainElement.SelectedHeaders.Length; i++)
                        {
                            if (header == this.MainElement.SelectedHeaders[i])
                            {
                                Rectangle rect = drawParams.Element.Rect;
                                rect.Inflate(-1, -1);
                                using (Pen pen = new Pen(System.Drawing.Color.Black, 2.0f))
                                {
                                    drawParams.Graphics.DrawRectangle(pen, rect);
                                }

                                break;
                            }
                        }
                    }
                }
            }

            #endregion  // Selected Headers

            #region Group Overlay

            if (DrawPhase.AfterDrawFocus == drawPhase)
            {
                if ( this.MainElement.ShouldDisplayGroupOverlay == true )
                {
                    bool displayGroupOverlayForThisElement = false;

                    if ( drawParams.Element is RowCellAreaUIElement )
                    {
                        // Over the cell area the overlay appears for dragged columns, and for
                        // dragged group headers only when column headers are not in a separate
                        // area.
                        displayGroupOverlayForThisElement = this.MainElement.ItemBeingDragged is UltraGridColumn;

                        // Result column headers can also be dragged.
                        // 
                        if ( false == displayGroupOverlayForThisElement )
                            displayGroupOverlayForThisElement = false == this.MainElement.AreColumnHeadersInSeparateArea
                                && this.MainElement.ItemBeingDragged is GroupHeader;
                    }
                    else if ( drawParams.Element is CardLabelAreaUIElement )
                    {
                        // In card view headers are also displayed in the regular cell area.
                        //
                        displayGroupOverlayForThisElement = true;
                    }
                    else if (drawParams.Element is BandHeadersUIElement )
                    {
                        // Band header areas show it for any dragged header.
                        displayGroupOverlayForThisElement = this.MainElement.ItemBeingDragged is HeaderBase;
                    }

                    if ( displayGroupOverlayForThisElement )
                    {
                        // Uses the live cursor position rather than anything in the draw
                        // parameters, which is why OnMouseMove keeps dirtying the elements.
                        Point clientPoint = this.PointToClient(Cursor.Position);

                        // Elements not under the cursor get no overlay; returning false keeps
                        // their default drawing.
                        if ( !drawParams.Element.Contains( clientPoint ) )
                            return false;

                        UltraGridGroup dropGroup = GetDropGroupFromElement( clientPoint, drawParams.Element );

                        if ( dropGroup == null )
                            return false;

                        // A group can't be dropped into itself or into one of its descendants.
                        //
                        GroupHeader draggedGroupHeader = this.MainElement.ItemBeingDragged as GroupHeader;
                        if ( draggedGroupHeader != null )
                        {
                            UltraGridGroup draggedGroup = draggedGroupHeader.Group;

                            // Walks from the drop group up through its parent groups; meeting the
                            // dragged group means the target is that group or nested inside it, so
                            // no overlay is drawn.
                            for ( UltraGridGroup group = dropGroup; group != null; group = group.RowLayoutGroupInfo.ParentGroup )
                            {
                                if ( group == draggedGroup )
                                    return false;
                            }
                        }

                        Rectangle groupRect = UltraGridBase.GetLayoutGroupRect( dropGroup, drawParams.Element );
                        Color overlayColor = SystemColors.Highlight;

                        // Alpha 128 of 255 gives a half-transparent fill, followed by an opaque
                        // outline in the same highlight color.
                        using ( Brush brush = new SolidBrush( Color.FromArgb( 128, overlayColor ) ) )
                        {
                            drawParams.Graphics.FillRectangle( brush, groupRect );
                        }

                        using ( Pen pen = new Pen( overlayColor ) )
                        {
                            drawParams.Graphics.DrawRectangle( pen, groupRect );
                        }
                    }
                }
            }
            #endregion  // Group Overlay 
            
            // Returning false lets the default drawing of every phase continue.
            return false;
        }

        #endregion IUIElementDrawFilter Implementation

        #region IUIElementCreationFilter Implementation
		void IUIElementCreationFilter.AfterCreateChildElements( UIElement parent )
		{
            #region MSLocal_RTE
            // Replace the cell's contents with a single TextUIElement
            // that displays the key of the cell's column
            // 
            if (parent is CellUIElement)
            {
                CellUIElement cell = parent as CellUIElement;

                // Only cells with both a column and a row are rewritten; other cells keep their
                // default children.
                if (cell.Column != null && cell.Row != null)
                {
                    TextUIElement plainText = null;

                    // Searches from the end for the last child whose type is exactly
                    // TextUIElement, so derived text elements are never reused; the instance found
                    // is kept and retargeted below.
                    for (int i = parent.ChildElements.Count - 1; i >= 0; i--)
                    {
                        // remove any text elements
                        plainText = parent.ChildElements[i] as TextUIElement;

                        // we want the exact type
                        if (plainText != null && typeof(TextUIElement) == plainText.GetType())
                        {
                            parent.ChildElements.RemoveAt(i);
                            break;
                        }
                    }

                    string textByColumn = cell.Column.Key;

                    // A null key becomes an empty string so the casing calls below cannot throw.
                    if (null == textByColumn) textByColumn = "";

                    // The column's CharacterCasing is applied to the key text; any value other
                    // than Upper or Lower leaves it unchanged.
                    switch (cell.Column.CharacterCasing)
                    {
                        case CharacterCasing.Upper:
                            textByColumn = textByColumn.ToUpper();
                            break;
                        case CharacterCasing.Lower:
                            textByColumn = textByColumn.ToLower();
                            break;
                    }

                    if (null == plainText)
                        plainText = new TextUIElement(parent, textByColumn);
                    else
                        plainText.Text = textByColumn;

                    plainText.Rect = cell.RectInsideBorders;

                    // get the cell
                    UltraGridCell cellInstance = cell.Row.Cells[cell.Column];

                    AppearanceData appData = new AppearanceData();

                    // With no cell instance, the alignments come from a default AppearanceData.
                    if (null != cellInstance)
                        cellInstance.ResolveAppearance( ref appData, AppearancePropFlags.TextHAlign | AppearancePropFlags.TextVAlign );

                    plainText.TextHAlign = appData.TextHAlign;
                    plainText.TextVAlign = appData.TextVAlign;

                    // remove any other children
                    parent.ChildElements.Clear();
                    parent.ChildElements.Add(plainText);
                }
            }

            #endregion //MSLocal

            #region Adorners

            // Adorners are left out when hidden and during a drag.
            if (!this.ShowAdorners)
                return;

            if (this.MainElement.IsDragging)
                return;

            if (parent is DesignerRowColRegionIntersectionUIElement)
            {
                DesignerRowColRegionIntersectionUIElement rowColElem = parent as DesignerRowColRegionIntersectionUIElement;

                // Child elements are verified first so that the descendant lookups below find
                // current header and cell elements.
                rowColElem.VerifyChildElements(true);

                foreach (UltraGridColumn column in this.Band.Columns)
                {
                    // Chaptered and hidden columns get no adorners.
                    if (column.IsChaptered || column.Hidden)
                        continue;

                    PositionHeaderAdorners(parent, rowColElem, column.Header);

                    CellUIElement cellElem = (CellUIElement)rowColElem.GetDescendant(typeof(CellUIElement), column);

                    // A column whose cell has no element still keeps the header adorners added
                    // above.
                    if (cellElem == null)
                        continue;

                    // Cell adorners use the cell element as context, so span-resize support is
                    // checked against the cell rather than its header.
                    AdornerContainerUIElement rightCellAdorner = new AdornerContainerUIElement(parent, AdornerType.RightCell, cellElem);
                    rightCellAdorner.Rect = CalculateAdornerRect(cellElem.Rect, AdornerType.RightCell);

                    AdornerContainerUIElement bottomCellAdorner = new AdornerContainerUIElement(parent, AdornerType.BottomCell, cellElem);
                    bottomCellAdorner.Rect = CalculateAdornerRect(cellElem.Rect, AdornerType.BottomCell);

                    parent.ChildElements.Add(rightCellAdorner);
                    parent.ChildElements.Add(bottomCellAdorner);
                }

                // Groups get header adorners only, and hidden groups get none.
                foreach (UltraGridGroup group in this.Band.Groups)
                {
                    if (!group.Hidden)
                        PositionHeaderAdorners(parent, rowColElem, group.Header);
                }
            }

            #endregion // Adorners
		}

        /// <summary>
        /// Sizes used by CalculateAdornerRect: a 6 pixel strip centered on the edge, widened by one
        /// pixel for right header adorners.
        /// </summary>
        private static int ADORNERSIZE = 6;
        private static int ADORNER_HEADEROFFSET = 1;


		bool IUIElementCreationFilter.BeforeCreateChildElements( UIElement parent )
		{
            // Returning false keeps default child creation; all customization happens afterwards
            // in AfterCreateChildElements.
            return false;
        }

        #endregion IUIElementCreationFilter Implementation

        #endregion //Methods

        #region Events

		/// <summary>
		/// Invoked when the dirty state changes.
		/// </summary>
    	public event EventHandler DirtyStateChanged;
        #endregion

    }
}
