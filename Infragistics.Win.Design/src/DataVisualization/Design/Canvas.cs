/*
 * Draws a color swatch: the whole control is filled white, then a fixed 48 by 48 square in the
 * current color is centered on it and outlined in black. Assigning a different Color repaints the
 * control at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.DataVisualization.Design
{
    /// <summary>
    /// Provides a preview panel for displaying the preview of a color.
    /// </summary>
    public class Canvas : Panel
    {
        /// <summary>
        /// Side of the swatch in pixels; it keeps this size whatever the control's size, so a
        /// control smaller than 48 pixels clips the square.
        /// </summary>
        private static readonly Size SIZE =
            new Size(48, 48);

        Color color = Color.Transparent;

        /// <summary>
        /// Painting only in WM_PAINT with double buffering avoids flicker, and OnPaint fills every
        /// pixel itself, so skipping the background erase leaves nothing stale.
        /// </summary>
        internal Canvas()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// The current color to display.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.color;
            }
            set
            {
                // The inequality check skips the synchronous Refresh when the same value is
                // assigned again.
                if (value != this.color)
                {
                    this.color = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Overriden - see <see cref="E:System.Windows.Forms.Control.Paint"/>. Paints the canvas.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {

            Graphics g = e.Graphics;
            // The white fill comes first so that a transparent or partly transparent color shows
            // blended over white.
            Rectangle bounds = new Rectangle(Point.Empty, this.Size);
            using (SolidBrush whiteBrush = new SolidBrush(Color.White))
            {
                g.FillRectangle(whiteBrush, bounds);
            }
            Rectangle squareBounds = bounds;
            // Centers by halving both sizes: an 86 by 68 canvas puts the square at (19, 10).
            squareBounds.X = bounds.Width / 2 - SIZE.Width / 2;
            squareBounds.Y = bounds.Height / 2 - SIZE.Height / 2;
            squareBounds.Size = SIZE;
            using (SolidBrush brush = new SolidBrush(this.Color))
            {
                g.FillRectangle(brush, squareBounds);
            }
            // The 3-pixel pen is centered on the square's edge, so the outline straddles the
            // border of the fill.
            using (Pen pen = new Pen(Color.Black, 3))
            {
                System.Drawing.Drawing2D.SmoothingMode oldMode = g.SmoothingMode;
                try
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.DrawRectangle(pen, squareBounds);
                }
                catch
                {
                    g.SmoothingMode = oldMode;
                }
            }        
        }
    }
}
