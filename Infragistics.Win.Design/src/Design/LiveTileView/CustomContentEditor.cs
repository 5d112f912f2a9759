/*
 * Provides a Windows Forms surface for editing a live tile's custom content laid out on a snap
 * grid. Initialize takes two clones of the given content: one is edited and one is kept for
 * RevertContentChanges. It then listens to the owning tile view's PropertyChanged, and any change
 * whose trigger chain includes a content object marks the editor modified and raises
 * ContentModified. Mouse down hit-tests UI elements to choose the active element, mouse move
 * converts positions to grid cells and raises GridPosChanged, and arrow and Delete keys nudge or
 * remove the active element. All geometry starts from a client area equal to the bounds minus a
 * fixed border and the margin, and SetBoundsCore trims the size so that area holds whole grid
 * cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinLiveTileView.UIElements;
using Infragistics.Win.UltraWinLiveTileView.Internal;
using Infragistics.Win.UltraWinLiveTileView.UIElements.Painters;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// Design-time editor control that is kept out of the toolbox. Initialize must run before
    /// element lookups, activation or appearance resolution have content to work on.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal class CustomContentEditor : UltraControlBase
    {
        #region Constants

        /// <summary>
        /// Pixel frame removed from each side before the margin when client areas and grid
        /// positions are computed.
        /// </summary>
        internal const int BorderWidth = 2;
        /// <summary>
        /// Default cell size in pixels; the GridSize setter never lets either dimension drop below
        /// 1.
        /// </summary>
        internal static readonly Size GridSizeDefault = new Size(8, 8);
        /// <summary>
        /// Default margin width on every side, applied by the constructor and replaced in
        /// Initialize by the tile view's state-depiction thickness.
        /// </summary>
        internal static readonly int GridMargin = 8;

        #endregion // Constants

        #region Members

        private CustomContentEditorUIElement controlElement;

        /// <summary>
        /// Working clone that edits apply to; the element lookups, appearance resolution and view
        /// hookup all read from it.
        /// </summary>
        private LiveTileContentBase content;
        /// <summary>
        /// Second clone taken in Initialize and left untouched, so RevertContentChanges can copy it
        /// back into the working clone.
        /// </summary>
        private LiveTileContentBase originalContent;

        private LiveTileContentElementBase activeElement;

        /// <summary>
        /// Cleared on every mouse up; it is otherwise only read and written through CanceledDrag.
        /// </summary>
        private bool canceledDrag = false;
        private bool isDragging = false;

        /// <summary>
        /// Set by the tile view property-change handler and cleared by Initialize and
        /// RevertContentChanges.
        /// </summary>
        private bool modified = false;

		/// <summary>
		/// Created on first access and disposed and cleared in Dispose.
		/// </summary>
		internal DefaultImages Images
		{
			get
			{
				if (this.images == null)
					this.images = new DefaultImages();

				return this.images;
			}
		}
		private DefaultImages images;

        /// <summary>
        /// Cell size in pixels, used by grid hit-testing and by the size trimming in SetBoundsCore.
        /// </summary>
        private Size gridSize = GridSizeDefault;
        private bool showGrid = true;
        private Color gridLineColor = Color.Empty;
        private Color marginColor = Color.DarkGray;

        /// <summary>
        /// Starts at (-1,-1), a cell that mouse moves inside the client area never produce (those
        /// give cells of 0 or more), so the first such move always raises GridPosChanged.
        /// </summary>
        private Point lastGridPos = new Point(-1, -1);
        private bool autoAdjustSize = true;
        private bool snapToGrid = true;

        /// <summary>
        /// Pixel step per arrow key press; with the default (5,5), Left moves the active element by
        /// (-5,0).
        /// </summary>
        private Size locationAdjustmentIncrement = new Size(5, 5);

        #endregion //Members

        #region Constructor

        /// <summary>
        /// Sets a gray background and the default margin, and enables drag-and-drop.
        /// </summary>
        public CustomContentEditor()
            : base()
        {
            this.BackColor = Color.Gray;
            this.Margin = new Padding(CustomContentEditor.GridMargin);

            this.AllowDrop = true;
        }

        #endregion // Constructor

        #region Base override properties

        /// <summary>
        /// The root UI element is created on first request and reused afterwards; it owns the child
        /// elements that DirtyView invalidates and that the hit-tests search.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                if (null == this.controlElement)
                    this.controlElement = new CustomContentEditorUIElement(null, this);

                return this.controlElement;
            }
        }

        #endregion // Base override properties

        #region Properties

        #region Public

        /// <summary>
        /// True once a content-sourced property change has reached the tile view handler since the
        /// last Initialize or RevertContentChanges.
        /// </summary>
        public bool Modified
        {
            get { return this.modified; }
        }

        internal bool IsDragging
        {
            get { return this.isDragging; }
            set { this.isDragging = value; }
        }
        internal bool CanceledDrag
        {
            get { return this.canceledDrag; }
            set { this.canceledDrag = value; }
        }

        internal ITileContent Content
        {
            get { return this.content; }
        }

        /// <summary>
        /// Returns the element collection only for medium, wide or large custom content, checked in
        /// that order; any other content, or no content, gives null.
        /// </summary>
        public LiveTileContentElementsCollection Elements
        {
            get
            {
                LiveTileMediumCustomContent mediumContent = this.content as LiveTileMediumCustomContent;
                if (mediumContent != null)
                    return mediumContent.Elements;

                LiveTileWideCustomContent wideContent = this.content as LiveTileWideCustomContent;
                if (wideContent != null)
                    return wideContent.Elements;

                LiveTileLargeCustomContent largeContent = this.content as LiveTileLargeCustomContent;
                if (largeContent != null)
                    return largeContent.Elements;

                return null;
            }
        }

        /// <summary>
        /// Before returning the working content, copies the tile view's current resolution scale,
        /// and the small tile size and spacing for that scale, into the content's design metrics.
        /// This happens only when the content is custom and attached to a tile view.
        /// </summary>
        public LiveTileContentBase LiveTileContent
        {
            get
            {
                TileBase tile = this.content != null ? this.content.Tile : null;
                UltraLiveTileView liveTileView = tile != null ? tile.Control : null;
                ICustomTileContent customContent = liveTileView != null ? this.content as ICustomTileContent : null;

                if (customContent != null)
                {
                    ContentDesignerMetrics designMetrics = customContent.DesignMetrics;

                    designMetrics.ResolutionScale = liveTileView.ResolutionScale;
                    designMetrics.TileSizeSmall = ((ResolutionIndependentMetrics)liveTileView.Metrics[liveTileView.ResolutionScale]).TileSizeSmall;
                    designMetrics.TileSpacing = ((ResolutionIndependentMetrics)liveTileView.Metrics[liveTileView.ResolutionScale]).TileSpacing;
                }

                return this.content;
            }
        }

        public LiveTileContentElementBase ActiveElement
        {
            get { return this.activeElement; }
            set { this.Activate(value); }
        }

        #endregion //Public

        #region Internal

        internal Rectangle ClientArea { get { return this.GetClientArea(this.Size); } }

        #endregion //Internal

        #region Private

        // Color of particular gridlines (left and top margin width)
        // if not specifically set is opposite of tile-back luminance
        public Color GridLineColor
        {
            // The computed color is cached; OnBackColorChanged clears it so the next read resolves
            // it again. For example, a resolved back color with luminance 0.3 gives white lines,
            // and 0.7 gives black.
            get
            {
                if (gridLineColor.IsEmpty)
                {
                    AppearanceData ad = new AppearanceData();
                    AppearancePropFlags flags = AppearancePropFlags.BackColor;
                    this.ResolveAppearance(ref ad, ref flags);

                    Color backColor = ad.BackColor;
                    float luminance = TileViewUtilities.GetLuminance(backColor);

                    gridLineColor = (luminance < 0.5f) ?
                                     Color.White : Color.Black;
                }
                return gridLineColor;
            }
        }

        /// <summary>
        /// Setting a different color raises PropertyChanged and redraws through OnPropertyChanged;
        /// setting the same color does nothing.
        /// </summary>
        public Color MarginColor
        {
            get { return this.marginColor; }
            set
            {
                if (value != this.marginColor)
                {
                    this.marginColor = value;
                    OnPropertyChanged("MarginColor");
                }
            }
        }

        public Size GridSize
        {
            get { return this.gridSize; }
            set
            {
                // Clamps each dimension to at least 1, so the divisions in grid hit-testing and
                // size trimming never divide by zero. For example, (0,5) becomes (1,5).
                value.Width = Math.Max(value.Width, 1);
                value.Height = Math.Max(value.Height, 1);

                // A change also triggers a re-run of SetBoundsCore from OnPropertyChanged, so the
                // control size is trimmed to the new cell size.
                if (value != this.gridSize)
                {
                    this.gridSize = value;
                    OnPropertyChanged("GridSize");
                }
            }
        }

        public bool ShowGrid
        {
            get { return this.showGrid; }
            set
            {
                if (value != this.showGrid)
                {
                    this.showGrid = value;
                    OnPropertyChanged("ShowGrid");
                }
            }
        }

        /// <summary>
        /// When true, SetBoundsCore shrinks requested sizes so the client area is a whole number of
        /// grid cells.
        /// </summary>
        public bool AutoAdjustSize
        {
            get { return this.autoAdjustSize; }
            set
            {
                if (value != this.autoAdjustSize)
                {
                    this.autoAdjustSize = value;
                    OnPropertyChanged("AutoAdjustSize");
                }
            }
        }

        /// <summary>
        /// When true, the out location from GridLocationFromPoint is moved to the top-left corner
        /// of its grid cell.
        /// </summary>
        public bool SnapToGrid
        {
            get { return this.snapToGrid; }
            set
            {
                if (value != this.snapToGrid)
                {
                    this.snapToGrid = value;
                    OnPropertyChanged("SnapToGrid");
                }
            }
        }

        /// <summary>
        /// Unlike the other settings, this raises no notification and does not redraw.
        /// </summary>
        public Size LocationAdjustmentIncrement
        {
            get { return this.locationAdjustmentIncrement; }
            set { this.locationAdjustmentIncrement = value; }
        }
        #endregion //Private

        #endregion // Properties

        #region Methods

        #region Public

        /// <summary>
        /// Sets up the content editor with a clone of the specified content.
        /// </summary>
        /// <param name="content">Content to clone and use as the basis of editing.</param>
        public void Initialize(LiveTileContentBase content)
        {
            // Validate content
            if (content == null)
                throw new ArgumentNullException("content");

            // Reset modified
            this.SetModified(false);

            // Clone original content
            ICustomTileContent customContent = content as ICustomTileContent;
            // Edits apply to this clone, which is then bound to the owner of the source content;
            // content that is not custom leaves no clone.
            this.content = (customContent != null) ? customContent.Clone() : null;
            this.content.Initialize(content.Owner);

            // A separate clone, so later edits to the working copy do not reach the snapshot used
            // for reverting.
            this.originalContent = (customContent != null) ? customContent.Clone() : null;

            // Hook control property changes to know when to refresh the view
            TileBase tile = (this.content != null) ? this.content.Tile : null;
            UltraLiveTileView liveTileView = (tile != null) ? tile.Control : null;
            if (liveTileView != null)
            {
                PropertyChangedEventHandler handler = new PropertyChangedEventHandler(this.OnLiveTileViewControlPropertyChanged);

                // Removing before adding keeps a repeated Initialize against the same view from
                // subscribing twice; delegates compare equal by target and method, so the new
                // instance matches the earlier one.
                liveTileView.PropertyChanged -= handler;
                liveTileView.PropertyChanged += handler;
            }

            // Scale margin appropriately
            this.Margin = new Padding(StateDepictionUIElement.GetThickness(liveTileView));

            // Assigned through the property, so a different color raises PropertyChanged and
            // redraws.
            this.MarginColor = AppearanceManager.Colors.TileBorderColorHotTracking;
        }

        /// <summary>
        /// Clears the modified flag and copies the snapshot's state back into the working clone; it
        /// does nothing more if either clone is absent.
        /// </summary>
        public void RevertContentChanges()
        {
            // Stop tracking modifications
            this.SetModified(false);

            // Restore content to original
            ICustomTileContent customContent = this.content as ICustomTileContent;
            if (originalContent != null && customContent != null)
                customContent.InitializeFrom(originalContent);
        }

        /// <summary>
        /// Starts at the deepest UI element under the point and walks up its parents, returning the
        /// first one whose type equals, or derives from, any entry in types. It returns null if
        /// none match.
        /// </summary>
        private UIElement ElementFromPoint(Point location, Type[] types)
        {
            ControlUIElementBase ctrlElement = this.ControlUIElement;
            for (UIElement element = ctrlElement.ElementFromPoint(location); element != null; element = element.Parent)
            {
                Type elementType = element.GetType();
                foreach (Type type in types)
                {
                    // Within one element, the candidate types are tried in array order, but the
                    // nearest matching ancestor wins over any order in the array.
                    if (elementType == type || elementType.IsSubclassOf(type))
                        return element;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the content element from the context of the deepest UI element at the point,
        /// without the parent walk that ElementFromPoint does.
        /// </summary>
        public LiveTileContentElementBase ContentElementFromPoint(Point location)
        {
            ControlUIElementBase ctrlElement = this.ControlUIElement;
            UIElement element = ctrlElement.ElementFromPoint(location);
            return element.GetContext(typeof(LiveTileContentElementBase)) as LiveTileContentElementBase;
        }


        /// <summary>
        /// Builds a new text or image element and fills it from the source. Any other element type,
        /// or a null source, returns null.
        /// </summary>
        public LiveTileContentElementBase CopyElement(LiveTileContentElementBase source)
        {
            if (source == null)
                return null;

            LiveTileContentTextElement textElement = source as LiveTileContentTextElement;
            // Text is tested first, so the image cast is attempted only for sources that are not
            // text elements.
            LiveTileContentImageElement imageElement = textElement == null ? source as LiveTileContentImageElement : null;

            LiveTileContentElementBase destination = null;
            if (textElement != null)
            {
                LiveTileContentTextElement textCopy = new LiveTileContentTextElement();
                textCopy.InitializeFrom(textElement);

                destination = textCopy;
            }
            else if (imageElement != null)
            {
                LiveTileContentImageElement imageCopy = new LiveTileContentImageElement();
                imageCopy.InitializeFrom(imageElement);

                destination = imageCopy;
            }

            return destination;
        }

        #endregion // Public

        #region Private

        /// <summary>
        /// After base disposal, releases the lazily created images and unsubscribes from the tile
        /// view that the working content is attached to.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                if (this.images != null)
                {
                    this.images.Dispose();
                    this.images = null;
                }

                TileBase tile = this.content == null ? null : this.content.Tile;
                UltraLiveTileView liveTileView = tile == null ? null : tile.Control;
                if (liveTileView != null)
                {
                    PropertyChangedEventHandler handler = new PropertyChangedEventHandler(this.OnLiveTileViewControlPropertyChanged);
                    liveTileView.PropertyChanged -= handler;
                }
            }
        }

        /// <summary>
        /// Clears the cached grid line color so GridLineColor resolves again against the new back
        /// color.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            this.gridLineColor = Color.Empty;
            base.OnBackColorChanged(e);

            this.OnPropertyChanged("BackColor");
        }

        /// <summary>
        /// Rebuilds the UI elements after every resize so they are laid out for the new client
        /// area.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.DirtyView();
        }

        /// <summary>
        /// When AutoAdjustSize is on, reduces width and height by the remainder of the client area
        /// divided by the cell size. With margin 8, border 2 and 8x8 cells, a width of 105 gives a
        /// client width of 85, remainder 5, and a final width of 100.
        /// </summary>
        protected override void
            SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {

            // Sizes whose client area has no positive width or height are passed through
            // unchanged.
            if (this.AutoAdjustSize)
            {
                Size margin = this.Margin.Size;
                Size gridSize = this.GridSize;

                Rectangle clientArea = this.GetClientArea(width, height);

                int clientWidth = clientArea.Width;
                int clientHeight = clientArea.Height;

                // Only verify that we are adding in base control transform sizes
                if (clientWidth > 0 && clientHeight > 0)
                {
                    // Only the remainder is used; the quotient that DivRem returns is discarded.
                    int remainder;
                    Math.DivRem(clientWidth, gridSize.Width, out remainder);
                    width -= remainder;

                    remainder = 0;
                    Math.DivRem(clientHeight, gridSize.Height, out remainder);
                    height -= remainder;
                }
            }

            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>
        /// Any mouse button release resets the canceled-drag flag before the base handling runs.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.canceledDrag = false;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Only the left button changes the active element. A text or image hit activates its
        /// content element, a selector hit keeps the current one, and anything else clears the
        /// selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                LiveTileContentElementBase prevActive = this.activeElement;
                LiveTileContentElementBase activeElement = null;

                // These types are searched up the parent chain, so a click on a child of a text or
                // image element still resolves to that element.
                Type[] elementTypes = new Type[]
                {
                    typeof(TileTextUIElement),
                    typeof(TileImageUIElement),
                    typeof(SelectorUIElement)
                };

                UIElement element = ElementFromPoint(e.Location, elementTypes);
                if (element != null)
                {
                    if (element is TileTextUIElement)
                    {
                        activeElement = element.GetContext(typeof(LiveTileContentTextElement)) as LiveTileContentTextElement;
                    }
                    else if (element is TileImageUIElement)
                    {
                        activeElement = element.GetContext(typeof(LiveTileContentImageElement)) as LiveTileContentImageElement;
                    }
                    else if (element is SelectorUIElement)
                    {
                        // Clicking the selector that is drawn around the current element keeps it
                        // active instead of deselecting it.
                        activeElement = this.activeElement;
                    }
                }

                // The view is dirtied before Activate runs, and Activate dirties it again after
                // assigning the new element.
                this.DirtyView();

                this.Activate(activeElement);
            }
        }

        #region Grid Positions

        /// <summary>
        /// Raises GridPosChanged only when the pointer is inside the client area and has entered a
        /// different cell. Any move with the left button held redraws the view.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            Padding margin = this.Margin;
            Size gridSize = this.GridSize;

            Rectangle clientArea = this.ClientArea;
            Point location = e.Location;

            // Account for borders
            Size borderWidth = new Size(margin.Left + BorderWidth, margin.Top + BorderWidth);

            if (clientArea.Contains(location))
            {
                Point gridLoc = this.GridLocationFromPoint(location);
                // Repeated moves within the same cell raise nothing; for example, two moves that
                // both map to cell (2,1) raise the event once.
                if (gridLoc != this.lastGridPos)
                {
                    // This location is the cell index times the cell size and has no border or
                    // margin offset, so cell (2,1) with 8x8 cells gives (16,8).
                    Point controlLoc = new Point(gridLoc.X * gridSize.Width, gridLoc.Y * gridSize.Height);
                    GridPosChangedEventArgs args = new GridPosChangedEventArgs(e, gridLoc, controlLoc);
                    this.OnGridPosChanged(args);

                    this.lastGridPos = gridLoc;
                }
            }

            if (e.Button == MouseButtons.Left)
            {
                this.DirtyView();
            }
        }

        /// <summary>
        /// Determines the location of the point in terms of grid coordinates.
        /// </summary>
        /// <param name="location">Client-relative location of the point.</param>
        /// <returns>The grid coordinates of the specified point.</returns>
        public Point GridLocationFromPoint(Point location)
        {
            // Convenience overload that discards the snapped location.
            Point loc = Point.Empty;
            return this.GridLocationFromPoint(location, out loc);
        }

        /// <summary>
        /// Determines the location of the point in terms of grid coordinates.
        /// </summary>
        /// <param name="location">Client-relative location of the point.</param>
        /// <returns>The grid coordinates of the specified point.</returns>
        public Point GridLocationFromPoint(Point location, out Point adjustedLocation)
        {
            // Without snapping, the out location is the input point unchanged.
            adjustedLocation = location;

            Padding margin = this.Margin;
            Size borderWidth = new Size(margin.Left + BorderWidth, margin.Top + BorderWidth);
            // Shifts the point so the cell origin is inside the margin and border. With margin 8
            // and border 2, (30,25) becomes (20,15), which is cell (2,1) for 8x8 cells.
            location.Offset(borderWidth.Width * -1, borderWidth.Height * -1);

            int remainder = 0;

            // Integer division truncates toward zero, so points up to one cell left of or above
            // the origin still map to cell 0 rather than -1.
            int gridX = Math.DivRem(location.X, this.gridSize.Width, out remainder);
            int gridY = Math.DivRem(location.Y, this.gridSize.Height, out remainder);

            Point retVal = new Point(gridX, gridY);
            // Snapping turns the out location back into control coordinates at the cell's corner.
            // Cell (2,1) with an offset of 10 and 8x8 cells gives (26,18).
            if (this.SnapToGrid)
            {
                adjustedLocation.X = borderWidth.Width + gridX * this.gridSize.Width;
                adjustedLocation.Y = borderWidth.Height + gridY * this.gridSize.Height;
            }

            return retVal;
        }

        /// <summary>
        /// Subtracts the border and then the left and top margin without any grid snapping, so
        /// (30,25) with margin 8 becomes (20,15).
        /// </summary>
        public Point ClientLocationFromPoint(Point location)
        {
            Padding margin = this.Margin;
            int borderWidth = BorderWidth;
            int offsetLevel = borderWidth;

            Point loc = location;
            loc.Offset(offsetLevel * -1, offsetLevel * -1);
            loc.Offset(margin.Left * -1, margin.Top * -1);

            return loc;
        }

        #endregion // Grid Positions

        #region Resolve Appearance

        // Using the live tile view and the content, determine the resolved appearance data/flags
        internal void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags flags)
        {
            // Resolution depends on the working content being attached to a tile that belongs to a
            // tile view; otherwise fixed fallback colors are used.
            LiveTile tile = this.content != null ? this.content.Tile : null;
            UltraLiveTileView liveTileView = tile != null ? tile.Control : null;

            if (liveTileView != null)
            {
                this.ResolveContentAppearance(this.content, State.Default, ref appearance, ref flags);

                ICustomTileContent customContent = this.content as ICustomTileContent;
                // The tile view resolves against the content that the working clone was made from,
                // so that content's appearance settings apply.
                LiveTileContentBase sourceContent = customContent != null ? customContent.ClonedFrom : this.content;

                // Resolve appearances in reverse chrone order ... Content takes precedence
                liveTileView.AppearanceManager.ResolveTileAppearance(ref appearance, ref flags, tile, sourceContent, UIStates.None);
            }
            else
            {
                // With no tile view, a light gray bump-gradient background is written directly
                // into the appearance, and the flags are left unchanged.
                appearance.BackColor = SystemColors.ControlLight;
                appearance.BackGradientStyle = GradientStyle.VerticalBump;

                appearance.BorderColor = Color.White;
                appearance.BorderColor = Color.Black;
            }
        }

        /// <summary>
        /// Merges the appearance for the given state from the content's appearance set. Nothing is
        /// merged when the content or set is null or has no serialized data for that state.
        /// </summary>
        internal void ResolveContentAppearance(LiveTileContentBase content, State state, ref AppearanceData appearance, ref AppearancePropFlags flags)
        {
            AppearanceSetBase set = content != null ? content.Appearance : null;
            AppearanceBase app = set != null && set.ShouldSerialize(state) ? set[state] : null;
            if (app != null)
                app.MergeData(ref appearance, ref flags);
        }

        #endregion // Resolve Appearance

        /// <summary>
        /// By default, marks the child elements dirty and verifies them right away. Passing update
        /// true also forces a synchronous repaint.
        /// </summary>
        internal void DirtyView(bool verify = true, bool update = false)
        {
            UIElement element = this.ControlUIElement;
            if (element == null)
                return;

            // With verify false, the rebuild is deferred until the elements are next verified.
            element.DirtyChildElements();

            if (verify)
                element.VerifyChildElements();

            if (update)
                this.Update();
        }

        /// <summary>
        /// Raised when the properties of the live tile view control are updated.
        /// </summary>
        /// <param name="sender">The UltraLiveTileView control.</param>
        /// <param name="e">Information about the change that occurred.</param>
        private void OnLiveTileViewControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ensure the changes are visible
            this.DirtyView();

            // Track modifications
            for (PropChangeInfo info = e.ChangeInfo; info != null; info = info.Trigger)
            {
                // Walks the chain of triggering changes; each link whose source is any content
                // object marks the editor modified and raises ContentModified.
                if (info.Source is LiveTileContentBase)
                {
                    // Read before SetModified(true), so only the first content change after a
                    // reset reports First as true, including within one chain.
                    bool first = !this.modified;

                    this.SetModified(true);
                    this.OnContentModified(new ContentModifiedEventArgs(first));
                }
            }
        }

        /// <summary>
        /// The flag is only ever written here; changing it raises no event by itself.
        /// </summary>
        private void SetModified(bool value)
        {
            this.modified = value;
        }


        #region KeyHandlers

        /// <summary>
        /// Claims arrow keys and Delete for the control only while an element is active, and Escape
        /// only while an element is active and a drag is in progress. Other keys are left to the
        /// base class, so normal focus navigation still works.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {

            // Null means this switch has no opinion and the base class decides.
            bool? val = null;
            switch (keyData)
            {
                case Keys.Escape:
                    val = this.activeElement != null && this.IsDragging;
                    break;
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                    val = this.activeElement != null;
                    break;
            }

            return val.HasValue ? val.Value : base.IsInputKey(keyData);
        }

        /// <summary>
        /// Runs the key action only if an earlier handler has not already handled the key, then
        /// always marks Escape as handled during a drag.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (!e.Handled)
            {
                e.Handled = this.PerformAction(e.KeyCode);
            }

            if (this.IsDragging && e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns true only for Delete; arrow keys nudge the active element but leave performed
        /// false.
        /// </summary>
        private bool PerformAction(Keys key)
        {
            bool performed = false;
            switch (key)
            {
                // Arrow keys for fine-tuning selection
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    {
                        this.NudgeActiveElement(key);
                        break;
                    }

                // Delete key for removal of the selected or active element
                case Keys.Delete:
                    {
                        this.RemoveActiveElement();
                        performed = true;
                        break;
                    }
            }

            return performed;
        }

        /// <summary>
        /// Removes the active element from the collection that holds it and clears the selection
        /// through ActiveElement, which raises ActiveElementChanged. It returns false when nothing
        /// is active.
        /// </summary>
        public bool RemoveActiveElement()
        {
            if (this.activeElement == null)
                return false;

            LiveTileContentElementsCollection collection =
                this.activeElement.Collection as LiveTileContentElementsCollection;

            collection.Remove(this.activeElement);
            // Goes through the property so Activate runs, redraws the view and notifies listeners
            // that the selection is now empty.
            this.ActiveElement = null;

            return true;
        }

        /// <summary>
        /// Moves the active element by one adjustment step in the key's direction; Right and Down
        /// are positive, and Left and Up are negative.
        /// </summary>
        private void NudgeActiveElement(Keys keyCode)
        {
            if (null == this.activeElement)
                return;

            Size increment = this.LocationAdjustmentIncrement;

            int width = keyCode == Keys.Right ? increment.Width : keyCode == Keys.Left ? increment.Width * -1 : 0;
            int height = keyCode == Keys.Down ? increment.Height : keyCode == Keys.Up ? increment.Height * -1 : 0;

            // With a zero step in the pressed direction the location is left untouched, so nothing
            // is assigned.
            if (width != 0 || height != 0)
            {
                Point loc = this.activeElement.Location;
                loc.Offset(width, height);
                this.activeElement.Location = loc;
            }
        }
        #endregion // KeyHandlers

        #region Activate

        /// <summary>
        /// Makes an element active, or clears the selection when given null. An element that is not
        /// in the current content's collection is refused with false. A successful call always
        /// dirties the view but raises ActiveElementChanged only when the active element actually
        /// changes.
        /// </summary>
        private bool Activate(LiveTileContentElementBase element)
        {
            var elements = Elements;

            // Make sure we are using a tile element
            if (element != null && !elements.Contains(element))
                return false;

            // Track the previous active element
            LiveTileContentElementBase previous = this.activeElement;

            // Assign the new active element
            this.activeElement = element;

            // Dirty the view
            this.DirtyView();

            // Re-activating the same element redraws the view but raises no event.
            if (previous != this.activeElement)
            {
                this.OnActiveElementChanged(new ActiveElementChangedEventArgs(this.activeElement));
            }

            return true;
        }
        #endregion // Activate

        #region Size Related

        // Within the area after we've taken off the border and margin
        internal Rectangle GetClientArea(int width, int height)
        {
            return this.GetClientArea(new Size(width, height));
        }

        /// <summary>
        /// Removes the border from every side, then offsets by the left and top margin and shrinks
        /// by the total horizontal and vertical margin. A 100x80 size with margin 8 and border 2
        /// gives (10,10,80,60).
        /// </summary>
        internal Rectangle GetClientArea(Size size)
        {
            Padding margin = this.Margin;
            Rectangle clientArea = new Rectangle(Point.Empty, size);
            // Inflating by a negative amount moves the corner in by 2 and reduces each dimension
            // by 4.
            clientArea.Inflate(BorderWidth * -1, BorderWidth * -1);

            clientArea.X += margin.Left;
            clientArea.Y += margin.Top;

            clientArea.Width = clientArea.Width - margin.Size.Width;
            clientArea.Height = clientArea.Height - margin.Size.Height;

            return clientArea;
        }

        #endregion // Size Related


        #endregion // Private
        #endregion // Methods

        #region Events

        #region Notifications

        /// <summary>
        /// Raised by the settings properties with the name of the property that changed.
        /// </summary>
        internal event SimplePropChangeHandler PropertyChanged;
        private void OnPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, propName);

            // A new grid size re-applies the current bounds, so AutoAdjustSize trims the control
            // to whole cells of the new size.
            if (propName == "GridSize")
                this.SetBoundsCore(this.Location.X, this.Location.Y, this.Width, this.Height, BoundsSpecified.Size);

            this.DirtyView();
        }
        #endregion // Notifications

        #region Designer Events

        /// <summary>
        /// Raised by OnMouseMove when the pointer enters a different grid cell inside the client
        /// area.
        /// </summary>
        public event GridPosChangedHandler GridPosChanged;

        public event ActiveElementChangedHandler ActiveElementChanged;

        public event ContentModifiedHandler ContentModified;

        private void OnGridPosChanged(GridPosChangedEventArgs args)
        {
            if (this.GridPosChanged != null)
                this.GridPosChanged(this, args);
        }

        private void OnActiveElementChanged(ActiveElementChangedEventArgs args)
        {
            if (this.ActiveElementChanged != null)
                this.ActiveElementChanged(this, args);
        }

        private void OnContentModified(ContentModifiedEventArgs args)
        {
            if (this.ContentModified != null)
                this.ContentModified(this, args);
        }
        #endregion // Designer Events


        #endregion // Events
    }

    #region Tile Event Args

    /// <summary>
    /// Carries the mouse event, the grid cell, and that cell's pixel offset from the grid origin
    /// for a GridPosChanged notification.
    /// </summary>
    internal class GridPosChangedEventArgs : EventArgs
    {
        private MouseEventArgs mouseArgs;
        private Point gridLocation = Point.Empty;
        private Point clientLocation = Point.Empty;

        internal GridPosChangedEventArgs(MouseEventArgs mouseArgs, Point gridLocation, Point clientLocation)
        {
            this.mouseArgs = mouseArgs;
            this.gridLocation = gridLocation;
            this.clientLocation = clientLocation;
        }

        public Point GridLocation
        {
            get { return this.gridLocation; }
        }
        public Point ClientLocation
        {
            get { return this.clientLocation; }
        }
        public Point Location
        {
            get { return this.mouseArgs.Location; }
        }

        /// <summary>
        /// True when the left button was held during the move that raised the event.
        /// </summary>
        public bool IsDragging
        {
            get { return this.mouseArgs.Button == MouseButtons.Left; }
        }
    }

    /// <summary>
    /// Carries the newly active element, which is null when the selection was cleared.
    /// </summary>
    internal class ActiveElementChangedEventArgs : EventArgs
    {
        internal ActiveElementChangedEventArgs(LiveTileContentElementBase element)
        {
            this.Element = element;
        }

        public LiveTileContentElementBase Element { get; private set; }
    }

    internal class ContentModifiedEventArgs : EventArgs
    {
        internal ContentModifiedEventArgs(bool first)
        {
            this.First = first;
        }

        /// <summary>
        /// True only for the first content change after the modified flag was last reset.
        /// </summary>
        public bool First { get; private set; }
    }
    #endregion // Tile Event Args
}
