/*
 * A thumb variant drawn as a plain rectangle that is dragged vertically. Instead of writing to the
 * stops collection directly, it routes the new value through a FloatStopEditorControl's
 * TryGetStopValue and SetStopValue pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics;

namespace Infragistics.Win.Design.StopEditor
{
    internal class StopValueThumbUIElement : StopThumbUIElement
    {
        internal StopValueThumbUIElement(UIElement parent, int index)
            : base(parent, index)
        {
        }

        internal override Point[] Points
        {
            get
            {
                Rectangle rect = this.Rect;
                int right = rect.Right - 1;
                int bottom = rect.Bottom - 1;
                // Only the four corners are listed. DrawPolygon and FillPolygon close the shape
                // themselves.
                Point[] points = new Point[]
                {
                    rect.Location,
                    new Point(right, rect.Top),
                    new Point(right, bottom),
                    new Point(rect.Left, bottom),
                };
                return points;
            }
        }

        protected internal override void OnMouseMove(MouseEventArgs e)
        {
            // The direct cast throws if the owning control is some other StopEditorControl. A null
            // control casts to null and fails the check below.
            FloatStopEditorControl control = (FloatStopEditorControl)this.StopEditorControl;
            if (control != null &&
                this.lastMouseDown != null &&
                e.Button == MouseButtons.Left)
            {
                StopAreaUIElement stopElement = this.ControlElement.GetDescendant(typeof(StopAreaUIElement)) as StopAreaUIElement;
                if (stopElement != null)
                {
                    float value = StopAreaUIElement.ValueFromPoint(e.Location, stopElement.Rect, control, Orientation.Vertical);
                    float previousValue;
                    // The new value is written only when the lookup succeeds and the value differs
                    // from the one already held for this stop.
                    bool result = control.TryGetStopValue(control.Stops[this.Index], out previousValue);
                    if (result && value != previousValue)
                        control.SetStopValue(this.Index, value, true);
                }
            }
        }
    }
}
