/*
 * Computes where the stop area is drawn inside a control by removing the owning control's thumb
 * gutter from the given bounds and then shrinking the result by the padding on every side.
 */
using System.Drawing;
using System.Windows.Forms;

using Infragistics;

namespace Infragistics.Win.Design.StopEditor
{
    internal class Metrics
    {
        internal Metrics(StopEditorControl control)
        {
            this.Control = control;
        }

        private StopEditorControl Control { get; set; }

        public Rectangle GetStopAreaBounds(Rectangle controlBounds, int padding)
        {
            Padding gutter = this.Control.Gutter;
            int availableHeight = controlBounds.Height - gutter.Size.Height;
            // With the default 13x26 thumb the gutter is (6,0,6,13), so 200x40 bounds give
            // (6,0,188,27), and a padding of 1 turns that into (7,1,186,25).
            if (availableHeight <= 0)
                return Rectangle.Empty;
            Rectangle stopBounds = controlBounds;
            stopBounds.X = gutter.Left;
            stopBounds.Y = gutter.Top;
            stopBounds.Width = controlBounds.Width - gutter.Size.Width;
            stopBounds.Height = controlBounds.Height - gutter.Size.Height;
            stopBounds.Inflate(padding * -1, padding * -1);
            return stopBounds;
        }
    }
}
