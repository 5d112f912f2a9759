/*
 * Builds the element tree for the stop editor. It places one stop area using the control's
 * Metrics, then one thumb element for each stop, positioned by the stop's normalized value.
 * Existing child elements are reused where possible instead of being created again on every layout
 * pass.
 */
using System.Drawing;
using Infragistics;

namespace Infragistics.Win.Design.StopEditor
{
    public class StopEditorControlUIElement : ControlUIElementBase
    {
        internal StopEditorControlUIElement(StopEditorControl control)
            : base(control, control)
        {
        }

        protected override void PositionChildElements()
        {
            StopEditorControl control = this.Control as StopEditorControl;
            if (null == control)
                return;

            // The old children are detached so ExtractExistingElement can reuse them by type. Any
            // that are not extracted are not added back in this pass.
            UIElementsCollection recyclables = this.childElementsCollection;
            this.childElementsCollection = null;

            Rectangle rectInsideBorders = this.RectInsideBorders;
            int padding = 1;

            // add the area in which the stops reside

            StopAreaUIElement stopAreaElement = UIElement.ExtractExistingElement(recyclables, typeof(StopAreaUIElement), true) as StopAreaUIElement;
            if (null == stopAreaElement)
                stopAreaElement = new StopAreaUIElement(this);

            Rectangle stopAreaRect = control.Metrics.GetStopAreaBounds(rectInsideBorders, padding);
            stopAreaElement.Rect = stopAreaRect;
            this.ChildElements.Add(stopAreaElement);

            Size thumbSize = control.ThumbSize;
            // Thumbs sit on the bottom of the inner rectangle, lifted by the padding and one more
            // pixel, and overlap the lower gutter that Metrics leaves below the stop area.
            int thumbTop = rectInsideBorders.Bottom - thumbSize.Height - padding - 1;
            int left = rectInsideBorders.X + padding;
            int areaWidth = stopAreaRect.Width - (padding * 2);

            StopsCollection stops = control.Stops;
            int count = stops.Count;
            for (int i = 0; i < count; i++)
            {
                float offsetValue = stops[i];
                StopThumbUIElement thumb = UIElement.ExtractExistingElement(recyclables, typeof(StopThumbUIElement), true) as StopThumbUIElement;
                if (null == thumb)
                    thumb = new StopThumbUIElement(this, i);
                else
                    thumb.Initialize(i);

                // The stop value scales the usable width. For example, a 186-wide stop area gives
                // areaWidth 184, so a stop at 0.5 lands 92 pixels right of left.
                int thumbLeft = left + (int)(areaWidth * offsetValue);
                Rectangle thumbRect = new Rectangle(thumbLeft, thumbTop, thumbSize.Width, thumbSize.Height);
                thumb.Rect = thumbRect;
                this.ChildElements.Add(thumb);
                // This is a per-thumb hook for derived elements. It receives the leftover
                // recyclable elements and does nothing here.
                this.OnThumbElementAdded(thumb, stopAreaRect, recyclables);
            }
        }

        internal virtual void OnThumbElementAdded(StopThumbUIElement thumbElement, Rectangle stopAreaRect, UIElementsCollection recycled)
        {
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            appearance.BackColor = System.Drawing.Color.Transparent;
            // Clearing the flag marks BackColor as resolved, so the transparent color is kept.
            requestedProps &= ~AppearancePropFlags.BackColor;
        }
    }
}
