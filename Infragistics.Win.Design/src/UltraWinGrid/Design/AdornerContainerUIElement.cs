/*
 * Acts as a small hit and drawing area laid over one edge of a header or cell in the row layout
 * designer, and hosts the resize handles drawn there. Each layout pass clears its children, reuses
 * or creates a resize adorner, and adds a span-resize adorner only when the context element
 * supports span resizing along the axis derived from the adorner type. CalculateAdornerRect places
 * both handles relative to the container's own rectangle, and shifts bottom header handles past
 * any row selector area. Most of the container counts as adjustable, but points over the resize
 * square are excluded. Mouse downs over the span handle are forwarded to the owning designer
 * control's main element.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid.Design
{
    #region AdornerContainerUIElement

    internal class AdornerContainerUIElement : UIElement
    {
        #region Data Members

        // Holds the direction the adorners expand in.
        private AdornerType adornerType;

        /// <summary>
        /// Pixel sizes used by CalculateAdornerRect: the resize handle is a 6 by 6 square and the
        /// span handle a 7 by 7 box, while padding and offset move them off the edge's center line
        /// and back by one pixel.
        /// </summary>
        private static int ADORNERSQUARESIZE = 6;
        private static int ADORNERDIAMONDSIZE = 7;
        private static int ADORNERPADDING = 2;
        private static int ADORNEROFFSET = 1;

        /// <summary>
        /// Created on the first layout pass and reused afterwards; only their rectangles are
        /// recomputed each time the children are positioned.
        /// </summary>
        private ResizeAdornerUIElement        resizeAdorner     = null;
        private SpanResizeAdornerUIElement    spanResizeAdorner = null;

        #endregion // Data Members

        #region Constructor

        // Constructor
        internal AdornerContainerUIElement(UIElement parent, AdornerType adornerType, UIElement context) : base(parent) 
        {
            // The context is the header or cell element whose edge this container covers;
            // span-resize support and the row selector adjustment are both decided from it.
            this.adornerType = adornerType;
            this.PrimaryContext = context;            
        }


        #endregion // Constructor

        #region Base class overrides

        #region Adjustable

        /// <summary>
        /// Always reports itself adjustable; PointInAdjustableArea narrows that to the container's
        /// rectangle minus the resize square.
        /// </summary>
        public override bool Adjustable
        {
            get { return true; }
        }

        #endregion  // Adjustable
        #region InitAppearance
    
        /// <summary>
        /// Forces a transparent back color so the header or cell underneath stays visible through
        /// the container.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Turn off the backcolor request and if BackColor is still in the flags, 
            // it hasn't been resolved yet
            if (((long)AppearancePropFlags.BackColor & (long)requestedProps) == (long)AppearancePropFlags.BackColor )
                appearance.BackColor = Color.Transparent;            

            // Removing the flag unconditionally tells the caller that the back color needs no
            // further resolving.
            requestedProps &= ~AppearancePropFlags.BackColor;                          
        }
    
        #endregion  //  InitAppearance
        #region PositionChildElements

        /// <summary>
        /// Runs on every layout pass; since the child list is cleared first, a span handle that is
        /// no longer supported is simply not re-added, while its cached instance remains.
        /// </summary>
        protected override void PositionChildElements()
        {
            // Clear elements
            this.ChildElements.Clear();

            if ( this.resizeAdorner == null )
                this.resizeAdorner = new ResizeAdornerUIElement( this, this.adornerType );

            // The rectangle depends on the container's current Rect, so it is recomputed on each
            // pass rather than only at creation.
            this.resizeAdorner.Rect = this.CalculateAdornerRect(this.resizeAdorner);
            this.ChildElements.Add(this.resizeAdorner); 

            // Whether the span handle appears depends on the context element and on AdornerAxis,
            // e.g. a RightCell container asks about horizontal span resizing.
            if ( RowLayoutGridControlUIElement.DoesElementSupportSpanResizing( (UIElement)this.PrimaryContext, this.AdornerAxis ) )
            {
                if ( null == this.spanResizeAdorner )
                    this.spanResizeAdorner = new SpanResizeAdornerUIElement( this, this.adornerType );

                this.spanResizeAdorner.Rect = this.CalculateAdornerRect(this.spanResizeAdorner);
                this.ChildElements.Add(this.spanResizeAdorner);                
            }
            
        }
            
        #endregion PositionChildElements
        #region WantsInputNotification
        /// <summary>
        /// Inside the resize square the container declines every input type except click,
        /// double-click and scroll wheel; outside it, all input types are accepted.
        /// </summary>
        protected override bool WantsInputNotification(UIElementInputType inputType, Point point)
        {
            // so long as the point is not in the resize adorner return
            if (this.PointInResizeAdorner(point) == true && 
                inputType != UIElementInputType.Click && 
                inputType != UIElementInputType.DoubleClick &&
                inputType != UIElementInputType.ScrollWheel)
                return false;

            return true;
        }
        #endregion // WantsInputNotification

        #region PointInAdjustableArea
        /// <summary>
        /// Returns false over the resize square, and otherwise true only for points within this
        /// element's rectangle.
        /// </summary>
        public override bool PointInAdjustableArea(Point point)
        {
            if (this.PointInResizeAdorner(point) == true)
                return false;

            return this.Rect.Contains(point);
        }
        #endregion // PointInAdjustableArea
        #region OnMouseDown

        /// <summary>
        /// Only presses over the span handle are passed on, to the designer's main element with the
        /// same capture reference; the method returns true whether or not it forwarded.
        /// </summary>
        protected internal override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            if ( this.PointInSpanResizeAdorner( new Point( e.X, e.Y ) ) )
            {
                RowLayoutGridControl control = this.Control as RowLayoutGridControl;
                control.MainElement.FireMouseDown( e, adjustableArea, ref captureMouseForElement );
            }

            return true;
        }
        #endregion // OnMouseDown

        #endregion Base class overrides

        #region Private Methods

        #region AdornerAxis

        /// <summary>
        /// Bottom containers resize vertically and right containers horizontally; any other adorner
        /// type maps to HorizontalOrVertical.
        /// </summary>
        private RowLayoutGridControlUIElement.Axis AdornerAxis
        {
            get
            {
                switch ( this.adornerType )
                {
                    case AdornerType.BottomHeader:
                    case AdornerType.BottomCell:
                        return RowLayoutGridControlUIElement.Axis.Vertical;
                    case AdornerType.RightHeader:
                    case AdornerType.RightCell:    
                        return RowLayoutGridControlUIElement.Axis.Horizontal;
                    default:
                        return RowLayoutGridControlUIElement.Axis.HorizontalOrVertical;
                }
            }
        }
        #endregion AdornerAxis
        #region PointInResizeAdorner
        /// <summary>
        /// Depends on resizeAdorner, which PositionChildElements creates on its first pass.
        /// </summary>
        private bool PointInResizeAdorner(Point point)
        {
            return this.resizeAdorner.Rect.Contains(point);
        }
        #endregion //PointInResizeAdorner


        #region PointInSpanResizeAdorner
        /// <summary>
        /// False whenever no span handle has been created yet.
        /// </summary>
        private bool PointInSpanResizeAdorner(Point point)
        {
            return null != this.spanResizeAdorner && this.spanResizeAdorner.Rect.Contains(point);
        }
        #endregion // PointInSpanResizeAdorner

        #region CalculateAdornerRect

        /// <summary>
        /// Returns Rectangle.Empty when the adorner is neither handle type or the adorner type
        /// matches no case. Worked example for a RightHeader container at Y 20 with height 30: the
        /// center is 35, the square starts at 35 - 6 - 2 = 27 and covers 27 to 33, and the span
        /// handle starts at 35 + 2 - 1 = 36, so the square sits above the center line and the span
        /// handle just below it.
        /// </summary>
        private Rectangle CalculateAdornerRect(UIElement adorner)
        {
            // Rectangle is a value type, so the row selector adjustment below changes only this
            // local copy and never moves the container itself.
            Rectangle elemRect = this.rectValue;
            Rectangle resultRect = Rectangle.Empty;

            bool isResizeAdorner = adorner is ResizeAdornerUIElement;
            bool isSpanResizeAdorner = adorner is SpanResizeAdornerUIElement;

            // Only bottom header containers are narrowed, so their handles center on the header
            // area beyond any row selector rather than on the full width.
            if ( this.adornerType == AdornerType.BottomHeader )
            {
                this.AdjustHeaderForRowSelectors( ref elemRect ); 
            }

            if (isResizeAdorner)
            {
                switch (this.adornerType)
                {
                    #region RightHeader
                
                    case AdornerType.RightHeader:
                        {
                            int centerOfRowY     = elemRect.Y + (elemRect.Height / 2);             
                            int widthOfUIElement = elemRect.X;
                            int centerAdjusted   = centerOfRowY - ADORNERSQUARESIZE - ADORNERPADDING;
                            resultRect = new Rectangle(widthOfUIElement, centerAdjusted, 
                                                       ADORNERSQUARESIZE, ADORNERSQUARESIZE);
                        }
                        break;
                
                    #endregion // RightHeader
            
                    #region RightCell
                
                    case AdornerType.RightCell:
                        {
                            int centerOfRowY     = elemRect.Y + (elemRect.Height / 2);             
                            int widthOfUIElement = elemRect.X; // Subtract one to nudge it within correct area
                            widthOfUIElement     -= ADORNEROFFSET;
                            int centerAdjusted   = centerOfRowY - ADORNERSQUARESIZE - ADORNERPADDING;
                            resultRect = new Rectangle(widthOfUIElement, centerAdjusted, 
                                                       ADORNERSQUARESIZE, ADORNERSQUARESIZE);
                        }
                        break;
                
                    #endregion // RightCell

                    #region BottomHeader
                
                    case AdornerType.BottomHeader:
                        {
                            int centerOfColumnX    = elemRect.X + (elemRect.Width / 2);
                            // With a center X of 60 the square starts at 60 - 6 - 2 - 2 = 50, one
                            // pixel further left than in the BottomCell case, which subtracts a
                            // single offset.
                            int centerAdjusted     = centerOfColumnX - ADORNERSQUARESIZE - ADORNERPADDING - (2 * ADORNEROFFSET);
                            resultRect = new Rectangle(centerAdjusted, elemRect.Y,  
                                                       ADORNERSQUARESIZE, ADORNERSQUARESIZE);
                        }
                        break;
                
                    #endregion // BottomHeader
            
                    #region BottomCell
                
                    case AdornerType.BottomCell:
                        {
                            int centerOfColumnX  = elemRect.X + (elemRect.Width / 2);
                            int centerAdjusted   = centerOfColumnX - ADORNERSQUARESIZE - ADORNERPADDING - ADORNEROFFSET;
                            int heightOfUIElement = elemRect.Y;
                            // Bottom cell handles start one pixel above the container's top,
                            // matching the one-pixel leftward shift of right cell handles.
                            heightOfUIElement    -= ADORNEROFFSET;
                            resultRect = new Rectangle(centerAdjusted, heightOfUIElement,  
                                                       ADORNERSQUARESIZE, ADORNERSQUARESIZE);
                        }
                        break;
                
                    #endregion // BottomCell
                }
            }
            else if ( isSpanResizeAdorner )
            {
                switch (this.adornerType)
                {
                    case AdornerType.RightHeader:
                        {
                            int centerOfRowY = elemRect.Y + (elemRect.Height / 2);
                            int widthOfUIElement = elemRect.X;
                            // Starts below the row's center so that the 7 pixel span handle does
                            // not overlap the resize square computed from the same center.
                            int centerAdjusted = centerOfRowY + ADORNERPADDING - ADORNEROFFSET;
                            resultRect = new Rectangle(widthOfUIElement, centerAdjusted,
                                                       ADORNERDIAMONDSIZE, ADORNERDIAMONDSIZE);
                        }
                        break;

                    case AdornerType.RightCell:
                        {
                            int centerOfRowY = elemRect.Y + (elemRect.Height / 2);
                            int widthOfUIElement = elemRect.X; // Subtract one to nudge it within correct area
                            widthOfUIElement -= ADORNEROFFSET;
                            int centerAdjusted = centerOfRowY + ADORNERPADDING - ADORNEROFFSET;
                            resultRect = new Rectangle(widthOfUIElement, centerAdjusted,
                                                       ADORNERDIAMONDSIZE, ADORNERDIAMONDSIZE);
                        }
                        break;

                    case AdornerType.BottomHeader:
                        {
                            int centerOfColumnX = elemRect.X + (elemRect.Width / 2);
                            // For a center X of 60 this gives 60, which places the span handle
                            // just right of the resize square at 50 to 56.
                            int centerAdjusted = centerOfColumnX + ADORNERPADDING - 2*ADORNEROFFSET;
                            resultRect = new Rectangle(centerAdjusted, elemRect.Y,
                                                       ADORNERDIAMONDSIZE, ADORNERDIAMONDSIZE);
                        }
                        break;

                    case AdornerType.BottomCell:
                        {
                            int centerOfColumnX = elemRect.X + (elemRect.Width / 2);
                            int centerAdjusted = centerOfColumnX + ADORNERPADDING - ADORNEROFFSET;
                            int heightOfUIElement = elemRect.Y;
                            heightOfUIElement -= ADORNEROFFSET;
                            resultRect = new Rectangle(centerAdjusted, heightOfUIElement,
                                                       ADORNERDIAMONDSIZE, ADORNERDIAMONDSIZE);
                        }
                        break;
                }
            }

            return resultRect;
        }

        #endregion // CalculateAdornerRect

        #region AdjustHeaderForRowSelectors

        /// <summary>
        /// Narrows outerRect by the band's row selector width when the row selector header style is
        /// SeparateElement or Default, e.g. X 0 and width 100 with a 20 pixel selector become X 20
        /// and width 80. Returns whether it changed the rectangle; a missing header context,
        /// designer or grid, or a zero selector width, leaves the rectangle untouched.
        /// </summary>
        private bool AdjustHeaderForRowSelectors( ref Rectangle outerRect )
        {
            HeaderUIElement headerElement = this.PrimaryContext as HeaderUIElement;

            if ( null == headerElement )
                return false;

            int rowSelectorWidth = headerElement.Header.Band.RowSelectorWidthResolved;

            if ( 0 == rowSelectorWidth )
                return false;

            RowLayoutGridControl designer = this.Control as RowLayoutGridControl;

            if ( null == designer )
                return false;

            UltraGridBase grid = designer.Grid;

            if ( null == grid )
                return false;
            
            RowSelectorHeaderStyle rowSelectorHeaderStyle = grid.DisplayLayout.Override.RowSelectorHeaderStyle;

            // Row selector header is determined by the RowSelectorHeaderStyle property.
            // 
            if ( rowSelectorHeaderStyle == RowSelectorHeaderStyle.SeparateElement
                || rowSelectorHeaderStyle == RowSelectorHeaderStyle.Default )
            {
                IGridBagConstraint headerElementIGridBag = headerElement.Header as IGridBagConstraint;

                // Only a header at grid-bag origin X 0 is shifted; headers starting in any later
                // column keep their full rectangle.
                if ( headerElementIGridBag.OriginX == 0 )
                {
                    outerRect.X += rowSelectorWidth;
                    outerRect.Width -= rowSelectorWidth;
                    return true;
                }
            }

            return false;
        }
        #endregion // AdjustHeaderForRowSelectors

        #endregion Private Methods
    }

    #endregion // AdornerContainerUIElement
}
