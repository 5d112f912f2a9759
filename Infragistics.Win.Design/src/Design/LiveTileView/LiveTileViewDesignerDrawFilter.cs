/*
 * A draw filter that overlays a translucent yellow highlight on one chosen element of the live
 * tile view at design time. Whenever HighlightElement is set, GetPhasesToFilter asks for the
 * after-foreground phase of the root UltraLiveTileViewUIElement only. The highlight is therefore
 * painted once, on top of everything else. DrawElement fills an enlarged rectangle around the
 * element and outlines it. It reuses a cached brush and pen, which are recreated only when the
 * color changes and are released in Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinLiveTileView.UIElements;

namespace Infragistics.Win.Design.LiveTileView
{
    internal class LiveTileViewDesignerDrawFilter : IUIElementDrawFilter, IDisposable
    {
        #region Member Variables

        private UIElement highlightElement;
        /// <summary>
        /// An alpha of 21 out of 255 gives an overlay of roughly 8% opacity.
        /// </summary>
        private const byte DEFAULT_OVERLAY_ALPHA = 21;

        // cached items
        private SolidBrush cachedDropTargetBrush;
        private Pen cachedDropTargetPen;

        #endregion //Member Variables

        #region Properties

        public UIElement HighlightElement
        {
            get { return this.highlightElement; }
            set
            {
                if (this.highlightElement == value)
                    return;

                this.highlightElement = value;
            }
        }

        #endregion //Properties

        #region Methods

        #region Private Methods

        /// <summary>
        /// Returns the cached brush when its color matches. Otherwise it disposes the old brush
        /// before making a new one, so at most one brush is held at a time.
        /// </summary>
        private SolidBrush GetCachedDropTargetBrush(Color color)
        {
            if (this.cachedDropTargetBrush != null && this.cachedDropTargetBrush.Color == color )
                return this.cachedDropTargetBrush;

            if (this.cachedDropTargetBrush != null)
                this.cachedDropTargetBrush.Dispose();

            this.cachedDropTargetBrush = new SolidBrush(color);

            return this.cachedDropTargetBrush;
        }

        /// <summary>
        /// Same caching rule as the brush: at most one pen is held, and it is replaced only when
        /// the color changes.
        /// </summary>
        private Pen GetCachedDropTargetPen(Color color)
        {
            if (this.cachedDropTargetPen != null && this.cachedDropTargetPen.Color == color )
                return this.cachedDropTargetPen;

            if (this.cachedDropTargetPen != null)
                this.cachedDropTargetPen.Dispose();

            this.cachedDropTargetPen = new Pen(color);

            return this.cachedDropTargetPen;
        }
        #endregion //Private Methods

        #region IUIElementDrawFilter Implementation

        /// <summary>
        /// The highlight extends 10 pixels beyond the element on every side, then is clipped to the
        /// control's area. An element at (30,30) sized 100 by 50 becomes (20,20) sized 120 by 70
        /// before clipping. The fill uses the translucent color and the outline the opaque one.
        /// </summary>
        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            UIElement highlightElement = this.HighlightElement;
            if( highlightElement != null )
            {
                Rectangle rect = highlightElement.Rect;
                rect.Inflate(10, 10);
                rect.Intersect(highlightElement.ControlElement.Rect);

                Color overlayColor = Color.Yellow;
                Color overlayColorAlpha = Color.FromArgb(DEFAULT_OVERLAY_ALPHA, overlayColor);
                SolidBrush sb = this.GetCachedDropTargetBrush(overlayColorAlpha);
                drawParams.Graphics.FillRectangle(sb, rect);
                overlayColorAlpha = overlayColor;
                Pen p = this.GetCachedDropTargetPen(overlayColorAlpha);

                drawParams.Graphics.DrawRectangle(p, rect);
            }

            return false; // default
        }

        /// <summary>
        /// Only the root element is filtered, and only while a highlight is set. With no highlight
        /// the filter does no work at all.
        /// </summary>
        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // simply draw in the foreground over top of everything else
            if( drawParams.Element is UltraLiveTileViewUIElement && this.HighlightElement != null)
            {
                return DrawPhase.AfterDrawElementForeground;
            }

            return DrawPhase.None;
        }

        #endregion //IUIElementDrawFilter Implementation

        #region IDisposable Implementation

        /// <summary>
        /// Releases both cached objects. After that, a later DrawElement call would have to create
        /// new ones.
        /// </summary>
        public void Dispose()
        {
            if( this.cachedDropTargetBrush != null )
                this.cachedDropTargetBrush.Dispose();

            if( this.cachedDropTargetPen != null )
                this.cachedDropTargetPen.Dispose();
        }

        #endregion //IDisposable Implementation

        #endregion //Methods
    }
}
