/*
 * Draws one stop as a thumb and turns mouse input into edits on the owning StopEditorControl. A
 * press activates the stop and captures the mouse. Moves made with the left button then map the
 * pointer to a value through StopAreaUIElement and write it through the collection's ChangeValue,
 * and release ends the drag. Entering the thumb shows its tooltip and leaving hides it. The
 * element's index is its key into the control's Stops, and that index is also stored as the
 * primary context.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Win;

namespace Infragistics.Win.Design.StopEditor
{
    /// <summary>
    /// Represents a single stop UIElement.
    /// </summary>
    public class StopThumbUIElement : UIElement
    {
        /// <summary>
        /// This is set on mouse down and cleared on mouse up. OnMouseMove only drags while it holds
        /// a value.
        /// </summary>
        internal Point? lastMouseDown = null;

        private int index;
        private const int PEAK_HEIGHT_DIVISOR = 3;

        /// <summary>
        /// Creates a new instance of <see cref="StopThumbUIElement"/>
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="index"></param>
        internal StopThumbUIElement(UIElement parent, int index)
            : base(parent)
        {
            this.Initialize(index);
        }

        /// <summary>
        /// Initializes the element with the index
        /// </summary>
        /// <param name="index"></param>
        public void Initialize(int index)
        {
            this.Index = index;
        }

        /// <summary>
        /// Gets the index of the thumb.
        /// </summary>
        public int Index
        {
            get { return this.index; }
            private set
            {
                // A freshly built element already has index 0. Checking PrimaryContext makes sure
                // that index 0 is still stored as the context the first time it is set.
                if (value == this.index && this.PrimaryContext != null)
                    return;

                this.index = value;
                this.PrimaryContext = this.index;
            }
        }

        /// <summary>
        /// Gets a boolean indicating if the stop thumb UIElement is active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                StopEditorControl control = this.StopEditorControl;
                // Only one thumb can match, because the control keeps a single ActiveThumb index.
                return control != null && control.ActiveThumb == this.Index;
            }
        }

        private Point? ToolTipLocation
        {
            get
            {
                StopEditorControl stopEditorControl = this.StopEditorControl;
                // A null location makes ShowToolTip place the tooltip relative to the whole
                // control instead of the thumb.
                if (stopEditorControl == null || !stopEditorControl.ShowToolTipNearThumb)
                    return null;

                Rectangle thumbBounds = this.Rect;
                Point toolTipLocation = this.Rect.Location;
                // The location is the top center of the thumb. ShowToolTip converts it to screen
                // coordinates and lifts it by the tooltip height so the tip sits just above.
                toolTipLocation.X += thumbBounds.Width / 2;

                return toolTipLocation;
            }
        }

        internal StopEditorControl StopEditorControl { get { return this.Control as StopEditorControl; } }

        internal virtual Point[] Points
        {
            get
            {
                Rectangle rect = this.Rect;
                Point center = new Point(rect.X + (rect.Width / 2), rect.Y + (rect.Height / 2));
                // Traced for a 13x26 rect at the origin: the center is (6,13), the peak height is
                // 8, and the points are (6,0),(12,8),(12,25),(0,25),(0,8),(6,0). That shape is a
                // pointed top over a rectangular body, with the start point repeated to close the
                // outline.
                int peakHeight = (rect.Height / PEAK_HEIGHT_DIVISOR);
                int thumbPeak = rect.Top + peakHeight;
                // Using Right-1 and Bottom-1 keeps the outline on pixels inside the element's
                // rectangle.
                int right = rect.Right - 1;
                int bottom = rect.Bottom - 1;
                Point[] points = new Point[]
                {
                    new Point(center.X, rect.Top),
                    new Point(right, thumbPeak),
                    new Point(right, bottom),
                    new Point(rect.X, bottom),
                    new Point(rect.X, thumbPeak),
                    new Point(center.X, rect.Top),
                };
                return points;
            }
        }
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            Graphics g = drawParams.Graphics;
            Point[] points = this.Points;

            using (Brush fill = new SolidBrush(drawParams.AppearanceData.BackColor))
            {
                g.FillPolygon(fill, points);
            }

            // The Graphics object is shared with other drawing. Its smoothing mode is therefore
            // restored in finally, so only the 2-pixel outline is anti-aliased.
            SmoothingMode savedSmoothingMode = g.SmoothingMode;
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen pen = new Pen(drawParams.AppearanceData.BorderColor, 2F))
                {
                    g.DrawPolygon(pen, points);
                }
            }
            finally
            {
                g.SmoothingMode = savedSmoothingMode;
            }
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            StopEditorControl control = this.StopEditorControl;
            if (null == control)
            {
                base.InitAppearance(ref appearance, ref requestedProps);
                return;
            }
            appearance.BackColor = control.ThumbBackColor;
            // The active thumb gets the system highlight as its border. Every other thumb uses the
            // control's ThumbBorderColor.
            appearance.BorderColor = this.IsActive
                ? System.Drawing.SystemColors.Highlight
                : control.ThumbBorderColor;
            // Clearing both flags marks these colors as resolved, so they are kept as set here.
            requestedProps &= ~AppearancePropFlags.BackColor;
            requestedProps &= ~AppearancePropFlags.BorderColor;
        }

        protected internal override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            StopEditorControl control = this.StopEditorControl;
            if (null == control)
                return false;
            // The ActiveThumb setter raises ThumbActivated and a property change, which redraws
            // the control so the highlight moves to this thumb.
            control.ActiveThumb = this.Index;
            this.lastMouseDown = e.Location;
            // Capturing the mouse sends later moves and the release to this thumb even after the
            // pointer leaves it.
            captureMouseForElement = this;

            return true;
        }

        protected internal override void OnMouseMove(MouseEventArgs e)
        {
            StopEditorControl control = this.StopEditorControl;
            if (control != null &&
                this.lastMouseDown != null &&
                e.Button == MouseButtons.Left)
            {
                StopAreaUIElement stopElement = this.ControlElement.GetDescendant(typeof(StopAreaUIElement)) as StopAreaUIElement;
                if (stopElement != null)
                {
                    float value = StopAreaUIElement.ValueFromPoint(e.Location, stopElement.Rect, control, Orientation.Horizontal);
                    float existingValue = control.Stops[this.Index];
                    // ChangeValue rounds the value and refuses anything outside the neighbours'
                    // bounds. The tooltip is refreshed here whether or not the change was
                    // accepted.
                    if (value != existingValue)
                    {
                        control.Stops.ChangeValue(this.Index, value);
                        var location = this.ToolTipLocation;
                        control.ShowToolTip(this.index, location);
                    }
                }
            }
            base.OnMouseMove(e);
        }

        protected internal override bool OnMouseUp(MouseEventArgs e)
        {
            this.lastMouseDown = null;
            return base.OnMouseUp(e);
        }

        protected internal override void OnMouseEnter()
        {
            base.OnMouseEnter();
            StopEditorControl control = this.StopEditorControl;
            if (control != null)
            {
                Point? toolLocation = this.ToolTipLocation;
                // The tooltip shows the stop as a percentage from GetToolTipText, either above the
                // thumb or around the control, depending on ToolTipLocation.
                control.ShowToolTip(this.index, toolLocation);
            }
        }

        protected internal override void OnMouseLeave()
        {
            base.OnMouseLeave();
            StopEditorControl control = this.StopEditorControl;
            if (control != null)
                control.HideToolTip();
        }
    }
}
