/*
 * Draws a one-pixel dotted line along the top edge of its Rect when horizontal or down the left
 * edge when vertical, in the editor's GridLineColor. The dash spacing comes from the grid cell
 * size, and Initialize lets a recycled instance take a new orientation and spacing.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Shared;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.UltraWinLiveTileView
{
    internal class GridLineUIElement : UIElement
    {
        Orientation orientation;
        /// <summary>
        /// The default is replaced by the constructor's call to Initialize.
        /// </summary>
        int size = 8;
        internal GridLineUIElement(UIElement parent, Orientation orientation, int size)
            : base(parent)
        {
            this.Initialize(orientation, size);
        }
        internal void Initialize(Orientation orientation, int size)
        {
            this.orientation = orientation;
            this.size = size;
        }

        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.None;
            }
        }
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            CustomContentEditor ce = this.Control as CustomContentEditor;
            appearance.ForeColor = ce.GridLineColor;
            appearance.BackColor = Color.Transparent;
            // Both flags are cleared once the colours have been set here.
            requestedProps = requestedProps & (~AppearancePropFlags.BackColor);
            requestedProps = requestedProps & (~AppearancePropFlags.ForeColor);
        }
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            using (Pen pen = new Pen(drawParams.AppearanceData.ForeColor))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                // The pattern is one unit of ink followed by size minus one units of gap, so with
                // size 8 a dot appears every 8 pixels along the line.
                pen.DashPattern = new float[] { 1, this.size - 1 };

                Rectangle rect = this.Rect;
                Point p1 = new Point(rect.Left, rect.Top);
                Point p2 = Point.Empty;
                switch (this.orientation)
                {
                    case Orientation.Horizontal:
                        p2 = new Point(rect.Right, rect.Top);
                        break;
                    case Orientation.Vertical:
                        p2 = new Point(rect.Left, rect.Bottom);
                        break;
                }
                drawParams.Graphics.DrawLine(pen, p1, p2);
            }
        }
    }
}
