/*
 * Selection frame around the content element the editor marks active, kept as PrimaryContext, with
 * eight small grabbers on its corners and edge midpoints for moving or resizing that element by
 * dragging. A left-button drag starts on the first mouse move while no drag origin is set. A
 * grabber, or the border strip between two grabbers, picks which edges move; anywhere else moves
 * the whole element. Later moves turn the pointer's grid-aligned offset into new bounds, always
 * computed from the bounds captured at drag start. Mouse up keeps the result, an aborted capture
 * restores the starting bounds, and the editor's IsDragging flag is set for the drag's duration.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win;
using Infragistics.Shared;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.UltraWinLiveTileView
{
    internal class SelectorUIElement : AdjustableUIElement
    {
        /// <summary>
        /// Each value doubles as an index into GrabberRects; FromPoint casts the array index back
        /// and the border-strip test reads indexes 0, 2, 5 and 7 as the four corners, so reordering
        /// the members changes hit testing.
        /// </summary>
        enum Grabber
        {
            TopLeft = 0,
            TopMiddle,
            TopRight,
            MiddleLeft,
            MiddleRight,
            BottomLeft,
            BottomMiddle,
            BottomRight,
        }
        /// <summary>
        /// Side length in pixels of each square grabber.
        /// </summary>
        const int grabberSize = 7;
        Point gridOrigin = Point.Empty;
        /// <summary>
        /// Null while no drag is in progress; the first left-button move sets it, and OnDragStart
        /// replaces it with a grid-aligned point.
        /// </summary>
        Point? dragOrigin;
        /// <summary>
        /// Base rectangle every drag offset is applied to; the first snapped move may shift it onto
        /// the grid.
        /// </summary>
        Rectangle? originalBounds;
        /// <summary>
        /// Element bounds at drag start, restored when the drag is canceled.
        /// </summary>
        Rectangle? startBounds;
        /// <summary>
        /// Null means the whole element moves; otherwise names the grabber whose edges follow the
        /// pointer.
        /// </summary>
        Grabber? dragElement;
        /// <summary>
        /// True until the first OnDragMove of a drag, the only move that can snap the element's
        /// location.
        /// </summary>
        bool isFirstMove = true;

        internal SelectorUIElement(UIElement parent, LiveTileContentElementBase contentElement)
            : base(parent, true, true)
        {
            this.Initialize(contentElement);
        }

        internal void Initialize(LiveTileContentElementBase contentElement)
        {
            this.PrimaryContext = contentElement;
        }
        /// <summary>
        /// Reuses a leftover selector or makes one, then grows the content rect by 8 on each side:
        /// content at (10,10,40,20) gives a selector at (2,2,56,36), so the frame and grabbers sit
        /// around the content rather than over it.
        /// </summary>
        internal static SelectorUIElement Create(UIElement parent, UIElementsCollection recycled, LiveTileContentElementBase contentElement, Rectangle rect)
        {
            SelectorUIElement element = CustomContentEditorUIElement.Recycle(recycled, typeof(SelectorUIElement)) as SelectorUIElement;
            if (element == null)
            {
                element = new SelectorUIElement(parent, contentElement);
            }
            else
            {
                element.Initialize(contentElement);
            }
            rect.Inflate(8, 8);
            element.Rect = rect;
            return element;
        }

        internal CustomContentEditor ContentEditor
        {
            get
            {
                return this.Control as CustomContentEditor;
            }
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
            appearance.BackColor = Color.Transparent;
            appearance.ForeColor = Color.Black;
        }


        public override Cursor Cursor
        {
            get
            {
                return Cursors.SizeAll;
            }
        }
        public override bool Adjustable
        {
            get
            {
                return true;
            }
        }
        protected override bool CanStartAdjustment(MouseEventArgs e)
        {
            return true;
        }

        /// <summary>
        /// Marks the drag canceled on the editor, which makes OnMouseMove ignore moves while it
        /// stays set, ends the capture and restores the starting bounds through OnDragEnd.
        /// </summary>
        protected internal override void OnCaptureAborted()
        {
            base.OnCaptureAborted();
            this.ContentEditor.CanceledDrag = true;
            this.ControlElement.TerminateCapture();
            this.OnDragEnd(true);
        }

        /// <summary>
        /// Ends the drag keeping whatever bounds the last move applied.
        /// </summary>
        protected internal override bool OnMouseUp(MouseEventArgs e)
        {
            this.OnDragEnd(false);
            return true;
        }
        /// <summary>
        /// All drag logic runs here and only while the left button is held; a drag begins on the
        /// first such move rather than on mouse down.
        /// </summary>
        protected internal override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);


            if (e.Button == MouseButtons.Left)
            {
                CustomContentEditor ed = this.ContentEditor;
                if (ed == null || ed.CanceledDrag)
                {
                    return;
                }
                Point p = e.Location;

                // No origin yet: this move starts a drag, deciding between a resize from a grabber
                // and a move.
                if (this.dragOrigin == null)
                {
                    this.dragElement = null;
                    this.dragOrigin = p;
                    Grabber? grabber;
                    if (this.IsPointInAdjustableArea(p, out grabber))
                    {
                        this.dragElement = grabber;
                    }
                    else
                    {
                        // Away from every grabber the move is passed on as a press on this
                        // element, and the control element captures the mouse for it before the
                        // drag starts.
                        UIElement element = this;
                        this.OnMouseDown(e, true, ref element);
                        this.ControlElement.CaptureMouseForElement(this);
                    }
                    this.OnDragStart(p);
                }
                else
                {
                    // Holding Ctrl turns off grid alignment for that move.
                    bool cKey = SelectorUIElement.IsControlKeyDown;
                    this.OnDragMove(p, cKey);
                }
            }
        }
        static bool IsControlKeyDown
        {
            get
            {
                return ((Control.ModifierKeys & Keys.Control) == Keys.Control);
            }
        }
        /// <summary>
        /// No movement limit in any direction and no adjustment bar.
        /// </summary>
        public override void GetAdjustmentRange(Point point, out UIElementAdjustmentRangeParams range)
        {
            range = new UIElementAdjustmentRangeParams();
            range.leftRightAdjustmentBar = Rectangle.Empty;
            range.maxDeltaDown = int.MaxValue;
            range.maxDeltaUp = int.MaxValue;
            range.maxDeltaLeft = int.MaxValue;
            range.maxDeltaRight = int.MaxValue;
        }
        public override bool PointInAdjustableArea(Point point)
        {
            return this.IsPointInAdjustableArea(point);
        }
        /// <summary>
        /// Over a grabber area the matching resize cursor is returned; elsewhere the base cursor is
        /// used, not the SizeAll the helper reports.
        /// </summary>
        public override Cursor GetAdjustableCursor(Point point)
        {
            Cursor cursor;
            if (this.IsPointInAdjustableArea(point, out cursor))
            {
                return cursor;
            }
            return base.GetAdjustableCursor(point);
        }
        /// <summary>
        /// Left empty so no background is filled and the content below stays visible.
        /// </summary>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
        }
        /// <summary>
        /// Draws a dotted DarkGray rectangle inset 3 pixels and shrunk by 8 in each dimension, then
        /// the eight grabbers on top in the appearance ForeColor with a white fill; for an inner
        /// rect of (0,0,56,36) the dotted rectangle is (3,3,48,28).
        /// </summary>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            Rectangle rect = this.RectInsideBorders;
            base.DrawForeground(ref drawParams);
            using (Pen thinPen = new Pen(Color.DarkGray))
            {
                thinPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                Rectangle dotRect = rect;
                int inset = 3;
                dotRect.X += inset;
                dotRect.Width -= 8;
                dotRect.Y += inset;
                dotRect.Height -= 8;
                drawParams.Graphics.DrawRectangle(thinPen, dotRect);
            }
            using (Brush whiteBrush = new SolidBrush(Color.White))
            {
                using (Pen thickPen = new Pen(drawParams.AppearanceData.ForeColor))
                {
                    var g = drawParams.Graphics;
                    var origin = new Point(rect.Width / 2, rect.Height / 2);

                    var grabbers = this.GrabberRects;
                    foreach (var grabber in grabbers)
                    {
                        DrawRoundedRect(g, thickPen, whiteBrush, grabber);
                    }
                }
            }
        }

        /// <summary>
        /// IsDragging is set before the element check, so it stays set even with no element until
        /// OnDragEnd clears it. The origin is replaced by its grid-aligned point, and both bound
        /// fields get the element's current bounds.
        /// </summary>
        private void OnDragStart(Point location)
        {
            this.isFirstMove = true;
            var editor = this.ContentEditor;
            editor.IsDragging = true;

            var element = this.PrimaryContext as LiveTileContentElementBase;
            if (element == null)
            {
                return;
            }
            editor.GridLocationFromPoint(location, out location);
            this.dragOrigin = location;
            this.gridOrigin = editor.GridLocationFromPoint(location);
            this.originalBounds = element.Bounds;
            this.startBounds = element.Bounds;
        }

        /// <summary>
        /// The offset is the grid-aligned pointer minus the grid-aligned origin: origin (16,16) and
        /// aligned pointer (40,24) give a delta of (24,8). With Ctrl held the raw pointer is used,
        /// so the delta need not be a grid multiple.
        /// </summary>
        private void OnDragMove(Point location, bool controlKeyDown = false)
        {
            bool first = this.isFirstMove;
            this.isFirstMove = false;

            var editor = this.ContentEditor;



            Point pGridAlignedLocation = location;
            Point lGridLocation = editor.GridLocationFromPoint(location, out pGridAlignedLocation);
            LiveTileContentElementBase element = this.PrimaryContext as LiveTileContentElementBase;
            if (controlKeyDown)
            {
                pGridAlignedLocation = location;
            }
            // On the first move with snapping on and Ctrl up, the element's location is rounded
            // toward zero to a grid multiple and originalBounds follows it: location (13,21) on an
            // 8x8 grid has remainders 5 and 5 and becomes (8,16); an x of -3 has remainder -3 and
            // becomes 0.
            if (first && editor.SnapToGrid && !controlKeyDown)
            {
                Size gridSize = editor.GridSize;

                location = element.Location;
                int remainder = 0;
                Math.DivRem(location.X, gridSize.Width, out remainder);
                location.X -= remainder;
                Math.DivRem(location.Y, gridSize.Height, out remainder);
                location.Y -= remainder;
                element.Location = location;
                this.originalBounds = new Rectangle(location, this.originalBounds.Value.Size);
            }
            var delta = new System.Drawing.Size(pGridAlignedLocation.X - this.dragOrigin.Value.X,
                    pGridAlignedLocation.Y - this.dragOrigin.Value.Y);

            // A zero offset applies nothing, though a first-move snap above has already moved the
            // element.
            if (!delta.IsEmpty)
            {
                this.ProcessDragMove(pGridAlignedLocation, delta);
            }
        }

        /// <summary>
        /// Always works from originalBounds rather than the current bounds, so each move replaces
        /// the previous result instead of adding to it. Edges on the grabber's side follow the
        /// delta and opposite edges stay put: TopLeft with original (8,16,40,24) and delta (8,-8)
        /// gives location (16,8) and size (32,32), with right and bottom still at 48 and 40.
        /// </summary>
        private void ProcessDragMove(Point cursorPos, Size delta)
        {
            LiveTileContentElementBase element = this.PrimaryContext as LiveTileContentElementBase;
            if (element == null)
            {
                return;
            }
            var originalBounds = this.originalBounds.Value;
            var location = originalBounds.Location;
            var size = originalBounds.Size;

            if (!this.dragElement.HasValue)
            {
                location.Offset(delta.Width, delta.Height);
            }
            else
            {
                switch (this.dragElement.Value)
                {
                    case Grabber.TopLeft:
                        location.Offset(delta.Width, delta.Height);
                        size.Width -= delta.Width;
                        size.Height -= delta.Height;
                        break;
                    case Grabber.TopRight:
                        location.Offset(0, delta.Height);
                        size.Width += delta.Width;
                        size.Height -= delta.Height;
                        break;
                    case Grabber.TopMiddle:
                        location.Offset(0, delta.Height);
                        size.Height -= delta.Height;
                        break;

                    case Grabber.BottomLeft:
                        location.Offset(delta.Width, 0);
                        size.Width -= delta.Width;
                        size.Height += delta.Height;
                        break;
                    case Grabber.BottomRight:
                        size.Width += delta.Width;
                        size.Height += delta.Height;
                        break;
                    case Grabber.BottomMiddle:
                        size.Height += delta.Height;
                        break;

                    case Grabber.MiddleLeft:
                        location.Offset(delta.Width, 0);
                        size.Width -= delta.Width;
                        break;
                    case Grabber.MiddleRight:
                        size.Width += delta.Width;
                        break;

                }
            }
            // Width and height never drop below 5; when a left or top drag is clamped the location
            // has already moved, so the far edge shifts: MiddleLeft on width 40 at x 8 with delta
            // 50 gives x 58 and width 5.
            size.Width = Math.Max(size.Width, 5);
            size.Height = Math.Max(size.Height, 5);

            Rectangle r = new Rectangle(location, size);
            if (r != element.Bounds)
            {
                element.Bounds = r;
            }
        }

        /// <summary>
        /// A cancel restores the starting bounds if a drag recorded them; either way every drag
        /// field is reset, so the next left-button move starts a new drag.
        /// </summary>
        private void OnDragEnd(bool canceled)
        {
            LiveTileContentElementBase element = this.PrimaryContext as LiveTileContentElementBase;
            if (canceled && this.startBounds != null)
            {
                element.Bounds = this.startBounds.Value;
            }

            var editor = this.ContentEditor;
            editor.IsDragging = false;
            this.dragOrigin = null;
            this.originalBounds = null;
            this.startBounds = null;
            this.gridOrigin = Point.Empty;
            this.dragElement = null;
        }

        private bool IsPointInAdjustableArea(Point point)
        {
            Cursor cursor = null;
            return this.IsPointInAdjustableArea(point, out cursor);
        }
        /// <summary>
        /// Outside all grabber areas it reports SizeAll and false; inside, the grabber's resize
        /// cursor and true.
        /// </summary>
        private bool IsPointInAdjustableArea(Point point, out Cursor cursor)
        {
            cursor = null;
            Grabber? grabber = new Grabber?();
            if (!this.IsPointInAdjustableArea(point, out grabber))
            {
                cursor = Cursors.SizeAll;
                return false;
            }
            cursor = SelectorUIElement.FromGrabber(grabber.Value);
            return true;
        }

        /// <summary>
        /// Tries the eight grabber squares first, then the strips between them along each edge,
        /// which count as that edge's middle grabber. With an inner rect of (0,0,56,36), the top
        /// strip runs from x 7 to 48 over the top seven rows and the left strip from y 7 to 28 down
        /// the first seven columns.
        /// </summary>
        private bool IsPointInAdjustableArea(Point point, out Grabber? grabber)
        {

            Rectangle[] grabbers = null;
            grabber = this.FromPoint(point, out grabbers);
            if (grabber != null)
            {
                return true;
            }
            var r0 = grabbers[0];
            var r2 = grabbers[2];
            {
                var r = new Rectangle(r0.Right, r0.Top, r2.Left - r0.Right, r0.Height);
                if (r.Contains(point))
                {
                    grabber = Grabber.TopMiddle;
                    return true;
                }
            }
            r0 = grabbers[5];
            r2 = grabbers[7];
            {
                var r = new Rectangle(r0.Right, r0.Top, r2.Left - r0.Right, r0.Height);
                if (r.Contains(point))
                {
                    grabber = Grabber.BottomMiddle;
                    return true;
                }
            }
            r0 = grabbers[0];
            r2 = grabbers[5];
            {
                var r = new Rectangle(r0.Left, r0.Bottom, r0.Width, r2.Top - r0.Bottom);
                if (r.Contains(point))
                {
                    grabber = Grabber.MiddleLeft;
                    return true;
                }
            }
            r0 = grabbers[2];
            r2 = grabbers[7];
            {
                var r = new Rectangle(r0.Left, r0.Bottom, r0.Width, r2.Top - r0.Bottom);
                if (r.Contains(point))
                {
                    grabber = Grabber.MiddleRight;
                    return true;
                }
            }
            return false;
        }
        private Grabber? FromPoint(Point point)
        {
            Rectangle[] rects = null;
            return this.FromPoint(point, out rects);
        }
        /// <summary>
        /// Tests grabbers in array order and returns the first hit, also handing back the array so
        /// the caller need not rebuild it.
        /// </summary>
        private Grabber? FromPoint(Point point, out Rectangle[] grabberRects)
        {
            grabberRects = this.GrabberRects;
            for (int loop = 0; loop < grabberRects.Length; loop++)
            {
                var r = grabberRects[loop];
                if (r.Contains(point))
                {
                    return (Grabber)loop;
                }
            }
            return null;
        }

        /// <summary>
        /// Corner pairs on the same diagonal share a diagonal cursor; side grabbers get the
        /// horizontal or vertical one.
        /// </summary>
        private static Cursor FromGrabber(Grabber value)
        {
            switch (value)
            {
                case Grabber.TopLeft:
                case Grabber.BottomRight:
                    return Cursors.SizeNWSE;
                case Grabber.TopRight:
                case Grabber.BottomLeft:
                    return Cursors.SizeNESW;
                case Grabber.MiddleLeft:
                case Grabber.MiddleRight:
                    return Cursors.SizeWE;
                case Grabber.TopMiddle:
                case Grabber.BottomMiddle:
                    return Cursors.SizeNS;
            }
            return null;
        }
        /// <summary>
        /// Draws the four edges each a pixel short at both ends, leaving the corner pixels undrawn,
        /// then fills the interior inset by one pixel; for a 7x7 square at (0,0) the top edge runs
        /// (1,0) to (5,0), the left edge (0,1) to (0,5), and the fill covers (1,1,5,5).
        /// </summary>
        private static void DrawRoundedRect(Graphics g, Pen pen, Brush brush, Rectangle rect)
        {
            var p1 = new Point(rect.Left + 1, rect.Top);
            var p2 = new Point(rect.Right - 2, rect.Top);
            g.DrawLine(pen, p1, p2);

            p1 = new Point(rect.Left + 1, rect.Bottom - 1);
            p2 = new Point(rect.Right - 2, rect.Bottom - 1);
            g.DrawLine(pen, p1, p2);

            p1 = new Point(rect.Left, rect.Top + 1);
            p2 = new Point(rect.Left, rect.Bottom - 2);
            g.DrawLine(pen, p1, p2);

            p1 = new Point(rect.Right - 1, rect.Top + 1);
            p2 = new Point(rect.Right - 1, rect.Bottom - 2);
            g.DrawLine(pen, p1, p2);
            if (brush != null)
            {
                rect.Inflate(-1, -1);
                g.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// Recomputed from RectInsideBorders on every access. Corner grabbers sit on the edges,
        /// right and bottom ones starting grabberSize+1 in from the far edge, and middle ones are
        /// centred: for an inner rect of (0,0,56,36) the right grabbers start at x 48 and the top
        /// and bottom middle grabbers at x 25.
        /// </summary>
        private Rectangle[] GrabberRects
        {
            get
            {
                int size = Enum.GetValues(typeof(Grabber)).Length;
                var rects = new Rectangle[size];
                var rect = this.RectInsideBorders;
                Rectangle r = rect;
                // origin is half the width and height measured from the rect's top-left, so it is
                // added to rect.Left and rect.Top below.
                var origin = new Point(r.Width / 2, r.Height / 2);

                r.Width = grabberSize;
                r.Height = grabberSize;
                rects[(int)Grabber.TopLeft] = r;
                r = rect;

                r.Width = grabberSize;
                r.Height = grabberSize;
                r.X = rect.Right - (grabberSize + 1);
                rects[(int)Grabber.TopRight] = r;

                r = rect;
                r.Width = grabberSize;
                r.Height = grabberSize;
                r.Y = rect.Bottom - (grabberSize + 1);
                rects[(int)Grabber.BottomLeft] = r;

                r = rect;
                r.Width = grabberSize;
                r.Height = grabberSize;
                r.X = rect.Right - (grabberSize + 1);
                r.Y = rect.Bottom - (grabberSize + 1);
                rects[(int)Grabber.BottomRight] = r;

                r = rect;
                r.Width = grabberSize;
                r.Height = grabberSize;
                r.Y = rect.Top + origin.Y - ((grabberSize / 2) + 0);
                rects[(int)Grabber.MiddleLeft] = r;

                r = rect;
                r.Width = grabberSize;
                r.Height = grabberSize;
                r.X = rect.Right - (grabberSize + 1);
                r.Y = rect.Top + origin.Y - ((grabberSize / 2) + 0);
                rects[(int)Grabber.MiddleRight] = r;

                r = rect;
                r.Width = grabberSize;
                r.Height = grabberSize;
                r.X = rect.Left + origin.X - ((grabberSize / 2) + 0);
                rects[(int)Grabber.TopMiddle] = r;


                r = rect;
                r.Width = grabberSize;
                r.Height = grabberSize;
                r.Y = rect.Bottom - (grabberSize + 1);
                r.X = rect.Left + origin.X - ((grabberSize / 2) + 0);
                rects[(int)Grabber.BottomMiddle] = r;
                return rects;
            }
        }
    }
}
