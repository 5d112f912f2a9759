/*
 * Adds design-time hover buttons and balloon tooltips to live tile view elements after the control
 * builds each element's children. When tile tips are on, every tile element gets a tooltip item.
 * When a tile area is built and no drag is in progress, each hovered tile gets a button strip laid
 * over it. The strip creates its delete, duplicate and edit buttons on first use, stacks them
 * vertically, and takes its width from the widest button image plus padding. A click travels from
 * the button to the strip to this filter, each re-raising TileButtonClicked with the original
 * sender and the tile and button type.
 */
using System;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinLiveTileView.Internal;
using Infragistics.Win.UltraWinLiveTileView.UIElements;

namespace Infragistics.Win.Design.LiveTileView
{
    internal class TileButtonCreationFilter : IUIElementCreationFilter, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Read once per tile area pass and passed into each new strip's constructor, so a strip
        /// keeps the value it was built with.
        /// </summary>
        private bool showEditButton;
        /// <summary>
        /// Checked on every creation pass for a tile element; while false, no new tooltip item is
        /// assigned.
        /// </summary>
        private bool showTileTips;

        #endregion 

        #region Events

        /// <summary>
        /// Raised for a click on any button in any strip this filter created; the sender is the
        /// clicked TileButtonUIElement, not the strip.
        /// </summary>
        public event EventHandler<TileButtonClickEventArgs> TileButtonClicked;

        #endregion // Events

        #region Properties

        public bool ShowEditButton
        {
            get
            {
                return this.showEditButton;
            }
            set
            {
                // The setter only stores the flag and triggers no element rebuild, so the new
                // value shows only after the next AfterCreateChildElements pass.
                if (this.showEditButton == value)
                    return;

                this.showEditButton = value;
            }
        }

        public bool ShowTileTips
        {
            get
            {
                return this.showTileTips;
            }
            set
            {
                if (this.showTileTips == value)
                    return;

                this.showTileTips = value;
            }
        }

        #region Event Handlers

        /// <summary>
        /// The strip passes its sender through unchanged, so subscribers receive the button element
        /// that was clicked.
        /// </summary>
        private void tileButtonUIElement_TileButtonClicked(object sender, TileButtonClickEventArgs e)
        {
            this.TileButtonClicked(sender, e);
        }

        #endregion // Event Handlers

        #endregion // Properties

        #region Public/Protected Methods

        /// <summary>
        /// The filter holds only two flags and an event, so Dispose has nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IUIElementCreationFilter

        /// <summary>
        /// Runs after a parent's children are built and makes two independent checks: one for tile
        /// elements (tooltips) and one for the tile area (button strips). A parent matches at most
        /// one of the two types.
        /// </summary>
        void IUIElementCreationFilter.AfterCreateChildElements(UIElement parent)
        {
            if (this.ShowTileTips)
            {
                TileUIElement tileUIElement = parent as TileUIElement;
                if (tileUIElement != null)
                    tileUIElement.ToolTipItem = new TileToolTipItem();
            }

            TileAreaUIElement tileAreaUIElement = parent as TileAreaUIElement;
            if (tileAreaUIElement != null)
            {
                // Precondition: a tile area element belongs to an UltraLiveTileView, because the
                // cast result is used directly on the next line.
                UltraLiveTileView liveTileView = parent.Control as UltraLiveTileView;

                // Don't show tile buttons while dragging tiles.
                DragManager dragManager = liveTileView.DragManager;
                // Returning here skips strips for the whole area, so no tile shows buttons while
                // any drag is active.
                if (dragManager != null && dragManager.IsDragging())
                    return;

                foreach (UIElement childElement in tileAreaUIElement.ChildElements)
                {
                    StateDepictionUIElement stateDepictionUIElement = childElement as StateDepictionUIElement;
                    if (stateDepictionUIElement != null)
                    {
                        // The tile is found through the element's context rather than a direct
                        // property, so any state-depiction child without a TileBase context is
                        // skipped.
                        TileBase tile = stateDepictionUIElement.GetContext(typeof(TileBase)) as TileBase;
                        // State is a flag set, so hovered is tested with a mask; a tile that is
                        // hovered plus other states still qualifies.
                        if (tile != null && (tile.State & UIElements.TileState.Hovered) == UIElements.TileState.Hovered)
                        {
                            bool showEditButton = this.ShowEditButton;

                            Rectangle tileButtonStripRect = stateDepictionUIElement.Rect;
                            // Inflate with negative values shrinks the rect by 8 on every side.
                            // For example, a 150x150 tile at (10,10) yields a 134x134 rect at
                            // (18,18).
                            tileButtonStripRect.Inflate(-8, -8);
                            TileButtonStripUIElement tileButtonStripUIElement = new TileButtonStripUIElement(parent, tile, showEditButton);
                            tileButtonStripUIElement.TileButtonClicked += new EventHandler<TileButtonClickEventArgs>(this.tileButtonUIElement_TileButtonClicked);
                            // Only the width is replaced, so the strip keeps the inset's left
                            // edge, top and height. For example, an inset width of 134, a widest
                            // button of 30 and padding of 5 give a 40-pixel-wide strip anchored at
                            // the left.
                            Rectangle actualTileButtonStripRect = tileButtonStripRect;
                            // Make sure the tile button strip is wide enough for the largest tile API button.
                            actualTileButtonStripRect.Width = tileButtonStripUIElement.PreferredWidth;
                            tileButtonStripUIElement.Rect = actualTileButtonStripRect;
                            // The strip is added to the tile area, not to the tile element, so it
                            // sits beside the tile's own elements in the area's child collection.
                            parent.ChildElements.Add(tileButtonStripUIElement);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returning false leaves the normal creation of child elements in place. All of this
        /// filter's work happens afterwards in AfterCreateChildElements.
        /// </summary>
        bool IUIElementCreationFilter.BeforeCreateChildElements(UIElement parent)
        {
            return false;
        }

        #endregion IUIElementCreationFilter

        #region TileButtonStripUIElement

        /// <summary>
        /// Covers the hovered tile and hosts the buttons. Its primary context is the tile, so
        /// context lookups from the strip or its buttons resolve to that tile.
        /// </summary>
        internal class TileButtonStripUIElement : UIElement
        {
            private bool showEditButton;
            private TileBase tile;

            public event EventHandler<TileButtonClickEventArgs> TileButtonClicked;

            #region Constructor

            /// <summary>
            /// Initialize is separate from the constructor so the tile binding and the flag can be
            /// set again on an existing strip.
            /// </summary>
            internal TileButtonStripUIElement(UIElement parent, TileBase tile, bool showEditButton)
                : base(parent)
            {
                this.Initialize(tile, showEditButton);
            }

            internal void Initialize(TileBase tile, bool showEditButton)
            {
                this.showEditButton = showEditButton;
                this.tile = tile;
                this.PrimaryContext = this.tile;
            }
            #endregion // Constructor

            #region Base Class Overrides

            #region Padding

            /// <summary>
            /// Gap between the strip's edges and its buttons: 2 for small tiles and 5 otherwise,
            /// including unknown sizes. It is used for the vertical button offsets and for both
            /// side margins in PreferredWidth.
            /// </summary>
            private int Padding 
            {
                get
                {
                    switch (this.tile.CurrentSizeResolved)
                    {
                        case TileSize.Medium:
                        case TileSize.Wide:
                        case TileSize.Large:
                            return 5;

                        case TileSize.Small:
                            return 2;

                        default:
                            return 5;
                    }
                }
            }

            #endregion // Padding

            #region BorderStyle
            /// <summary>
            /// The getter always reports None, whatever was set. The setter still stores the value
            /// in the base class, but this element ignores it.
            /// </summary>
            public override UIElementBorderStyle BorderStyle
            {
                get { return UIElementBorderStyle.None; }
                set { base.BorderStyle = value; }
            }
            #endregion // BorderStyle

            #region InitAppearance

            /// <summary>
            /// Starts from the tile's resolved appearance for its current state. It then forces a
            /// semi-transparent background: BackColorAlpha becomes UseAlphaLevel and AlphaLevel
            /// becomes 175 out of 255. Each override applies only while its flag is still requested
            /// after the tile's resolution, and clearing the flag marks it as resolved.
            /// </summary>
            protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
            {
                IStateProvider stateProvider = this.tile;
                stateProvider.ResolveAppearance(stateProvider.State, ref appearance, ref requestedProps);

                if ((requestedProps & AppearancePropFlags.BackColorAlpha) == AppearancePropFlags.BackColorAlpha)
                {
                    appearance.BackColorAlpha = Win.Alpha.UseAlphaLevel;
                    // AppearanceData.BackColorAlpha uses a bitmask, so we have to remove in this manner otherwise we remove the setting of AlphaLevel when we shouldn't
                    requestedProps = requestedProps & ~AppearancePropFlags.BackColorAlpha;
                }

                if ((requestedProps & AppearancePropFlags.AlphaLevel) == AppearancePropFlags.AlphaLevel)
                {
                    appearance.AlphaLevel = 175;
                    requestedProps = requestedProps & ~AppearancePropFlags.AlphaLevel;
                }
            }

            #endregion // InitAppearance

            #region OnMouseDown

            /// <summary>
            /// Returning true reports the press as handled by the strip, so a press on the strip's
            /// empty area isn't treated as a press on whatever lies beneath.
            /// </summary>
            protected internal override bool OnMouseDown(System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
            {
                return true;
            }

            #endregion // OnMouseDown

            #region PositionChildElements
            /// <summary>
            /// Places delete at the top centre, edit at the bottom centre when shown, and duplicate
            /// directly above edit or else at the bottom. Every button is offset inward by Padding.
            /// Trace with inside rect (18,18,40,134), 30x30 buttons and padding 5: delete lands at
            /// (23,23); edit at Y 18+134-30-5=117; duplicate at 117-30-5=82. Without edit,
            /// duplicate lands at 117.
            /// </summary>
            protected override void PositionChildElements()
            {
                TileButtonUIElement buttonDelete = this.TileButtonUIElementDelete;
                // The button elements are cached across layout passes, so each one is re-bound to
                // the strip's current tile before it is positioned.
                buttonDelete.Initialize(this.tile);
                int buttonStripPadding = this.Padding;
                Rectangle insideBorders = this.RectInsideBorders;
                Rectangle buttonRect = new Rectangle(insideBorders.Location, buttonDelete.PreferredSize);
                DrawUtility.AdjustHAlign(HAlign.Center, ref buttonRect, insideBorders);
                DrawUtility.AdjustVAlign(VAlign.Top, ref buttonRect, insideBorders);
                buttonRect.Y += buttonStripPadding;

                buttonDelete.Rect = buttonRect;
                this.ChildElements.Add(buttonDelete);

                if (this.showEditButton)
                {
                    TileButtonUIElement buttonEdit = this.TileButtonUIElementEdit;
                    buttonEdit.Initialize(this.tile);
                    // The same rect is reused for every button, so only its size and position
                    // change for each one.
                    buttonRect.Size = buttonEdit.PreferredSize;
                    DrawUtility.AdjustHAlign(HAlign.Center, ref buttonRect, insideBorders);
                    DrawUtility.AdjustVAlign(VAlign.Bottom, ref buttonRect, insideBorders);
                    buttonRect.Y -= buttonStripPadding;
                    buttonEdit.Rect = buttonRect;
                    this.ChildElements.Add(buttonEdit);
                }

                TileButtonUIElement buttonDuplicate = this.TileButtonUIElementDuplicate;
                buttonDuplicate.Initialize(this.tile);
                buttonRect.Size = buttonDuplicate.PreferredSize;
                DrawUtility.AdjustHAlign(HAlign.Center, ref buttonRect, insideBorders);
                if (this.showEditButton)
                    buttonRect.Y = buttonRect.Top - buttonRect.Height;
                else
                    DrawUtility.AdjustVAlign(VAlign.Bottom, ref buttonRect, insideBorders);

                buttonRect.Y -= buttonStripPadding;
                buttonDuplicate.Rect = buttonRect;
                this.ChildElements.Add(buttonDuplicate);
            }
            #endregion // PositionChildElements
            #endregion // Base Class Overrides

            #region Event Handlers

            /// <summary>
            /// Relays a button's click to the strip's subscribers while keeping the button as the
            /// sender.
            /// </summary>
            private void tileButtonUIElement_TileButtonClicked(object sender, TileButtonClickEventArgs e)
            {
                this.TileButtonClicked(sender, e);
            }

            #endregion // Event Handlers

            #region Tile API Buttons

            /// <summary>
            /// The button is created on first access and its click handler is attached only then,
            /// so repeated layout passes reuse one element and one subscription.
            /// </summary>
            public TileButtonUIElement TileButtonUIElementDelete
            {
                get
                {
                    if (this.tileButtonUIElementDelete == null)
                    {
                        this.tileButtonUIElementDelete = new TileButtonUIElement(this, this.tile, TileButtonType.Delete);
                        this.tileButtonUIElementDelete.TileButtonClicked += new EventHandler<TileButtonClickEventArgs>(this.tileButtonUIElement_TileButtonClicked);
                    }
                    return this.tileButtonUIElementDelete;
                }
            }

            /// <summary>
            /// Created on first access like the delete button, with its click handler attached once
            /// at creation.
            /// </summary>
            public TileButtonUIElement TileButtonUIElementDuplicate
            {
                get
                {
                    if (this.tileButtonUIElementDuplicate == null)
                    {
                        this.tileButtonUIElementDuplicate = new TileButtonUIElement(this, this.tile, TileButtonType.Duplicate);
                        this.tileButtonUIElementDuplicate.TileButtonClicked += new EventHandler<TileButtonClickEventArgs>(this.tileButtonUIElement_TileButtonClicked);
                    }
                    return this.tileButtonUIElementDuplicate;
                }
            }

            /// <summary>
            /// Also created and subscribed on first use. PreferredWidth reads this property even
            /// when the edit button isn't shown, so the button always gets created.
            /// </summary>
            public TileButtonUIElement TileButtonUIElementEdit
            {
                get
                {
                    if (this.tileButtonUIElementEdit == null)
                    {
                        this.tileButtonUIElementEdit = new TileButtonUIElement(this, this.tile, TileButtonType.Edit);
                        this.tileButtonUIElementEdit.TileButtonClicked += new EventHandler<TileButtonClickEventArgs>(this.tileButtonUIElement_TileButtonClicked);
                    }
                    return this.tileButtonUIElementEdit;
                }
            }

            #endregion // Tile API Buttons

            #region Member Variables

            /// <summary>
            /// Null until the matching property is first read; after that, the same element is
            /// reused for the strip's lifetime.
            /// </summary>
            private TileButtonUIElement tileButtonUIElementDelete;
            private TileButtonUIElement tileButtonUIElementDuplicate;
            private TileButtonUIElement tileButtonUIElementEdit;

            #endregion // Member Variables

            #region PreferredWidth
            /// <summary>
            /// Gets the preferred width of the TileButtonStrip taking into account all of the 
            /// child elements (TileButtonUIElement) and their spacing.
            /// </summary>
            // Uses the actual buttons to determine the width since the API buttons may have different sizes.
            internal int PreferredWidth
            {
                // All three buttons count, including edit when it is hidden, so the strip's width
                // doesn't depend on the edit flag. For example, widths of 24, 24 and 28 with
                // padding 5 give 28+10=38.
                get
                {
                    int widthMax = this.TileButtonUIElementDelete.PreferredSize.Width;

                    widthMax = Math.Max(widthMax, this.TileButtonUIElementDuplicate.PreferredSize.Width);

                    widthMax = Math.Max(widthMax, this.TileButtonUIElementEdit.PreferredSize.Width);

                    return widthMax + Padding * 2;
                }
            }
            #endregion // PreferredWidth
        }

        #endregion TileButtonStripUIElement

        #region TileButtonUIElement

        /// <summary>
        /// A single image-only button for one tile command. The tile and command type it reports on
        /// click are set through Initialize.
        /// </summary>
        internal class TileButtonUIElement : ButtonUIElementBase
        {
            private TileButtonType tileButtonType;
            private TileBase tile;

            public event EventHandler<TileButtonClickEventArgs> TileButtonClicked;

            #region Constructor

            internal TileButtonUIElement(UIElement parent, TileBase tile, TileButtonType tileButtonType)
                : base(parent)
            {
                this.Initialize(tile, tileButtonType);
            }

            /// <summary>
            /// Sets the primary context to the tile so context lookups on the button resolve to it,
            /// as they do for the strip.
            /// </summary>
            private void Initialize(TileBase tile, TileButtonType tileButtonType)
            {
                this.tileButtonType = tileButtonType;
                this.tile = tile;
                this.PrimaryContext = this.tile;
            }

            /// <summary>
            /// Re-binds the button to a tile and keeps the command type it was created with.
            /// </summary>
            internal void Initialize(TileBase tile)
            {
                this.Initialize(tile, this.TileButtonType);
            }

            #endregion // Constructor

            #region Properties

            #region ImageType
            /// <summary>
            /// Picks the cached image from three inputs: button type, the tile's resolved size and
            /// hot-track state. Wide tiles share the Medium images, and unknown sizes fall back to
            /// Small. An unknown button type throws NotSupportedException, which then escapes from
            /// PreferredSize and InitAppearance too.
            /// </summary>
            private CachedImages ImageType
            {
                get
                {
                    bool hotTracked = this.IsHotTracked;
                    TileSize tileSize = tile.CurrentSizeResolved;

                    switch (this.TileButtonType)
                    {
                        case TileButtonType.Delete:

                            switch (tileSize)
                            {
                                case TileSize.Small:
                                    return (hotTracked) ? CachedImages.DeleteButtonSmallHotTracked : CachedImages.DeleteButtonSmall;
                                case TileSize.Wide:
                                case TileSize.Medium:
                                    return (hotTracked) ? CachedImages.DeleteButtonMediumHotTracked : CachedImages.DeleteButtonMedium;
                                case TileSize.Large:
                                    return (hotTracked) ? CachedImages.DeleteButtonLargeHotTracked : CachedImages.DeleteButtonLarge;
                                default:
                                    return (hotTracked) ? CachedImages.DeleteButtonSmallHotTracked : CachedImages.DeleteButtonSmall;
                            }
                        
                        case TileButtonType.Duplicate:

                            switch (tileSize)
                            {
                                case TileSize.Small:
                                    return (hotTracked) ? CachedImages.DuplicateButtonSmallHotTracked : CachedImages.DuplicateButtonSmall;
                                case TileSize.Wide:
                                case TileSize.Medium:
                                    return (hotTracked) ? CachedImages.DuplicateButtonMediumHotTracked : CachedImages.DuplicateButtonMedium;
                                case TileSize.Large:
                                    return (hotTracked) ? CachedImages.DuplicateButtonLargeHotTracked : CachedImages.DuplicateButtonLarge;
                                default:
                                    return (hotTracked) ? CachedImages.DuplicateButtonSmallHotTracked : CachedImages.DuplicateButtonSmall;
                            }

                        case TileButtonType.Edit:

                            switch (tileSize)
                            {
                                case TileSize.Small:
                                    return (hotTracked) ? CachedImages.EditButtonSmallHotTracked : CachedImages.EditButtonSmall;
                                case TileSize.Wide:
                                case TileSize.Medium:
                                    return (hotTracked) ? CachedImages.EditButtonMediumHotTracked : CachedImages.EditButtonMedium;
                                case TileSize.Large:
                                    return (hotTracked) ? CachedImages.EditButtonLargeHotTracked : CachedImages.EditButtonLarge;
                                default:
                                    return (hotTracked) ? CachedImages.EditButtonSmallHotTracked : CachedImages.EditButtonSmall;
                            }

                        default:
                            throw new NotSupportedException();
                    }
                }
            }
            #endregion // ImageType

            #region PreferredSize
            /// <summary>
            /// The image size plus the border widths for BorderStyle, which this class fixes at
            /// None. Because ImageType reads hot tracking, the size follows whichever image is
            /// current.
            /// </summary>
            internal Size PreferredSize
            {
                get
                {
                    UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(this.BorderStyle, this.BorderSides);
                    Size prefSize = LiveTileViewDesignerUtils.GetCachedImage(this.ImageType).Size;
                    prefSize.Width += borderWidths.Left + borderWidths.Right;
                    prefSize.Height += borderWidths.Top + borderWidths.Bottom;
                    return prefSize;
                }
            }
            #endregion // PreferredSize

            #region TileButtonType

            /// <summary>
            /// Fixed when the button is created; Initialize(TileBase) keeps it, so each cached
            /// button always keeps its command.
            /// </summary>
            public TileButtonType TileButtonType
            {
                get { return this.tileButtonType; }
            }

            #endregion // TileButtonType

            #endregion // Properties

            #region Base Class Overrides

            #region BorderStyle
            public override UIElementBorderStyle BorderStyle
            {
                get { return UIElementBorderStyle.None; }
                set { base.BorderStyle = value; }
            }
            #endregion // BorderStyle
            #region ButtonStyle

            public override UIElementButtonStyle ButtonStyle
            {
                get { return UIElementButtonStyle.ButtonSoftFill; }
            }

            #endregion // ButtonStyle

            #region InitAppearance

            /// <summary>
            /// The button draws only its cached image, set as the background image. Making
            /// BackColorAlpha Transparent keeps the soft-fill back colour from painting over the
            /// strip's semi-transparent background.
            /// </summary>
            protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
            {
                if ((requestedProps & AppearancePropFlags.ImageBackground) == AppearancePropFlags.ImageBackground)
                {
                    appearance.ImageBackground = LiveTileViewDesignerUtils.GetCachedImage(this.ImageType);
                    requestedProps = requestedProps & ~AppearancePropFlags.ImageBackground;
                }

                if ((requestedProps & AppearancePropFlags.BackColorAlpha) == AppearancePropFlags.BackColorAlpha)
                {
                    appearance.BackColorAlpha = Win.Alpha.Transparent;
                    // AppearanceData.BackColorAlpha uses a bitmask, so we have to remove in this manner otherwise we remove the setting of AlphaLevel when we shouldn't
                    requestedProps = requestedProps & ~AppearancePropFlags.BackColorAlpha;
                }
            }

            #endregion // InitAppearance

            #region IsButtonStyleMouseActive

            protected override bool IsButtonStyleMouseActive
            {
                get { return true; }
            }

            #endregion // IsButtonStyleMouseActive

            #region OnClick

            /// <summary>
            /// The args carry the tile from the latest Initialize call, so a cached button reports
            /// the tile it was last bound to in PositionChildElements.
            /// </summary>
            protected internal override void OnClick()
            {
                this.TileButtonClicked(this, new TileButtonClickEventArgs(this.tile, this.TileButtonType));
            }

            #endregion // OnClick

            #region OnMouseDown

            /// <summary>
            /// As on the strip, returning true reports the press as handled by the button element.
            /// </summary>
            protected internal override bool OnMouseDown(System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
            {
                return true;
            }

            #endregion // OnMouseDown

            #endregion // Base Class Overrides
        }

        #endregion // TileButtonUIElement

        #region TileButtonClickEventArgs

        /// <summary>
        /// Carries the tile and command type from a clicked button. Both are set once in the
        /// constructor and exposed read-only.
        /// </summary>
        internal class TileButtonClickEventArgs : EventArgs
        {
            private TileBase tile;
            private TileButtonType tileButtonType;

            internal TileButtonClickEventArgs(TileBase tile, TileButtonType tileButtonType)
            {
                this.tile = tile;
                this.tileButtonType = tileButtonType;
            }

            public TileBase Tile
            {
                get { return this.tile; }
            }

            public TileButtonType TileButtonType
            {
                get { return this.tileButtonType; }
            }
        }

        #endregion // TileButtonClickEventArgs

        #region TileToolTipItem

        /// <summary>
        /// Supplies the balloon tooltip for a tile element; one is assigned to each tile element
        /// when ShowTileTips is on.
        /// </summary>
        internal class TileToolTipItem : IToolTipItem
        {
            public ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
            {
                TileUIElement tileUIElement = element as TileUIElement;
                if (tileUIElement != null)
                {
                    TileBase tile = tileUIElement.Tile;
                    if (tile != null)
                    {
                        ToolTipInfo info = new ToolTipInfo(mousePosition);
                        info.DisplayStyle = ToolTipDisplayStyle.BalloonTip;

                        if (tile is LiveTile)
                        {
                            LiveTile liveTile = tile as LiveTile;
                            // For a LiveTile, the text comes from a resource string formatted with
                            // the tile's text and the frame counts of its default view, in the
                            // order medium, wide, large. Any other tile shows only its ToString
                            // text.
                            info.ToolTipText = Infragistics.Shared.SR.GetString("LiveTileDesigner_LiveTile_ToolTip", tile.ToString(), liveTile.DefaultView.MediumFrames.Count, liveTile.DefaultView.WideFrames.Count, liveTile.DefaultView.LargeFrames.Count);
                        }
                        else
                            info.ToolTipText = tile.ToString();

                        return info;
                    }
                }
                // Elements that aren't tile elements, or tile elements with no tile, get the
                // default tooltip info unchanged.
                return toolTipInfoDefault;
            }
        }

        #endregion // TileToolTipItem

        #region TileButtonToolTipItem

        /// <summary>
        /// Supplies a balloon tooltip for a single tile button, chosen by its command type.
        /// </summary>
        internal class TileButtonToolTipItem : IToolTipItem
        {
            public ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
            {
                TileButtonUIElement tileButtonUIElement = element as TileButtonUIElement;
                if (tileButtonUIElement != null)
                {
                    TileButtonType tileButtonType = tileButtonUIElement.TileButtonType;
                    ToolTipInfo info = new ToolTipInfo(mousePosition);
                    info.DisplayStyle = ToolTipDisplayStyle.BalloonTip;

                    // The resource key is built from the enum member's name; for example, Delete
                    // gives "LiveTileDesigner_TileButton_ToolTip_Delete". Any new TileButtonType
                    // therefore needs a resource entry with the matching name.
                    string resourceString = string.Format("LiveTileDesigner_TileButton_ToolTip_{0}", tileButtonType);
                    info.ToolTipText = Infragistics.Shared.SR.GetString(resourceString);

                    return info;
                }
                return toolTipInfoDefault;
            }
        }

        #endregion // TileButtonToolTipItem
    }
}
