// Stand-in for the PlexityHide GTP Gantt control, written from this repository's callers (Prime, Controls/ProjectTasks).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    public delegate void TimeItemEvent(Gantt gantt, TimeItemEventArgs e);

    public delegate void NodeEvent(Grid grid, NodeEventArgs e);

    public delegate void TimeItemLinkEvent(TimeItemLinks timeItemLinks, TimeItemLinkArgs args);

    public delegate void TimeItemAndDSEvent(TimeItemDataConnect timeItemDataConnect, TimeItemAndDSArgs args);

    public delegate void PreCursorChangeEvent(OffscreenDraw offscreenDraw, PreCursorChangeEventArgs e);

    public enum MouseMoveKind { No, MoveStart, MoveEnd, MoveBoth }

    public enum FishEyeMagnification { Off, Quarter }

    public enum ResizingType { Enabled }

    public static class NonLinearTime
    {
        public enum TimeResolution { ByMinute, ByHour, ByHours, Hours, ByDays, ByWeek }
    }

    public class NodeEventArgs : EventArgs
    {
        public GridNode GridNode { get; set; }
    }

    public class TimeItemEventArgs : EventArgs
    {
        public TimeItem TimeItem { get; set; }
        /// <summary>A handler sets false to refuse the move, resize or link the chart is about to make.</summary>
        public bool Allow { get; set; } = true;
        public TimeSpan Diff { get; set; }
        public Rectangle Rect { get; set; }
        public TimeItem LinkTargetTimeItem { get; set; }
        public TimeItemLink LinkUnderEdit { get; set; }
        public int x { get; set; }
        public int y { get; set; }
    }

    public class TimeItemLinkArgs : EventArgs
    {
        public TimeItemLink TimeItemLink { get; set; }
    }

    public class TimeItemAndDSArgs : EventArgs
    {
        public TimeItem TimeItem { get; set; }
        /// <summary>False stops the transfer of the start and stop values from the list item.</summary>
        public bool GoOnSetValue { get; set; } = true;
    }

    public class PreCursorChangeEventArgs : EventArgs
    {
        public Cursor Cursor { get; set; }
    }

    /// <summary>
    /// The chart: a grid of rows on the left, a splitter, and on the right the date scaler above the
    /// time item area. Rows come from the grid's bound lists, time items from each row's layer, links
    /// are kept in TimeItemLinks. Mouse and key input on the time item area selects, moves, resizes and
    /// links time items and raises the events below; nothing is drawn beyond the base controls.
    /// </summary>
    public class Gantt : UserControl
    {
        private const int EdgeWidth = 4;
        private TimeItem dragItem;
        private bool linkCreateMode;

        public Gantt(IContainer container)
        {
            container?.Add(this);
            Grid = new Grid(this) { Dock = DockStyle.Left, Width = 200 };
            Splitter = new Splitter { Dock = DockStyle.Left };
            DateScaler = new DateScaler { Dock = DockStyle.Top, Height = 49 };
            TimeItemArea = new OffscreenDraw(this) { Dock = DockStyle.Fill };
            TimeItemLinks = new TimeItemLinks(this);
            var timePanel = new Panel { Dock = DockStyle.Fill };
            timePanel.Controls.Add(TimeItemArea);
            timePanel.Controls.Add(DateScaler);
            Controls.Add(timePanel);
            Controls.Add(Splitter);
            Controls.Add(Grid);
        }

        public event NodeEvent OnNodeInserted;
        public event TimeItemEvent OnTimeItem_SelectionChanged;
        public event TimeItemEvent OnTimeItem_Hoover;
        public event TimeItemEvent OnTimeItem_Move;
        public event TimeItemEvent OnTimeItem_StartValueResize;
        public event TimeItemEvent OnTimeItem_StopValueResize;
        public event TimeItemEvent OnTimeItem_LinkCreate;
        /// <summary>Paint events: the stand-in draws nothing, so these are declared and not raised.</summary>
        public event TimeItemEvent OnTimeItem_DrawRectOverride;
        public event TimeItemEvent OnTimeItem_UserDraw;
        public event TimeItemEvent OnTimeItem_UserDrawBounds;
        public event TimeItemLinkEvent OnTimeItemLink_SelectionChanged;
        public event MouseEventHandler OnTimeItemAreaMouseMove;
        public event KeyEventHandler OnTimeItemAreaKeyDown;
        public event KeyEventHandler OnTimeItemAreaKeyUp;
        public event EventHandler OnTimeItemAreaDoubleClick;

        public Grid Grid { get; }
        public Grid GridProperties => Grid;
        public DateScaler DateScaler { get; }
        public DateScaler DateScalerProperties => DateScaler;
        public OffscreenDraw TimeItemArea { get; }
        public Splitter Splitter { get; }
        public List<Calendar> Calendars { get; } = new List<Calendar>();
        public TimeItemLayouts TimeItemLayouts { get; } = new TimeItemLayouts();
        public TimeItemLinks TimeItemLinks { get; }
        public ImageList ImageList { get; set; }
        public TimeItem FocusedTimeItem { get; set; }
        public Point MouseDownPoint { get; private set; }
        public MouseMoveKind MouseMoveKind { get; private set; }
        public int GridWidth { get => Grid.Width; set => Grid.Width = value; }
        public int DateScalerHeight { get => DateScaler.Height; set => DateScaler.Height = value; }
        public ContextMenuStrip ContextMenuStripTimeItemArea { get => TimeItemArea.ContextMenuStrip; set => TimeItemArea.ContextMenuStrip = value; }
        public bool AutoScrollGridEnable { get; set; }
        public bool AutoScrollTimeEnable { get; set; }
        public bool CollisionDetectionSyncron { get; set; }
        public bool TurnOffAllCollisionDetect { get; set; }
        public bool ScheduleMode { get; set; }
        public bool DrawPyjamas { get; set; }
        public Color PyjamasColor { get; set; }
        public Color PyjamasGradientColor { get; set; }
        public bool TimeMoveMarkerDate { get; set; }
        public bool TimeMoveMarkerRow { get; set; }
        public bool TodayLine { get; set; }
        public Color TodayLineColor { get; set; }
        public bool VerticalDayStripes { get; set; }
        public bool[] VerticalDayStripes_Days { get; set; }
        public Color VerticalDayStripesColor { get; set; }
        public NonLinearTime.TimeResolution VerticalDayStripesHighestResolution { get; set; }
        public NonLinearTime.TimeResolution VerticalDayStripesLowestResolution { get; set; }
        public bool VerticalLines { get; set; }
        public Color VerticalLinesColor { get; set; }

        public static GanttRow GanttRowFromGridNode(GridNode gridNode)
        {
            return gridNode.GanttRow ?? (gridNode.GanttRow = new GanttRow(gridNode));
        }

        /// <summary>In link create mode a drag from one time item to another proposes a link.</summary>
        public void EnterLinkCreateMode(bool enter)
        {
            linkCreateMode = enter;
            MouseMoveCancel();
        }

        /// <summary>The time item under the point; its edges can be grabbed EdgeWidth pixels outside the bar.</summary>
        public TimeItem TimeItemFromPoint(Point point)
        {
            return AllTimeItems().FirstOrDefault(t => !t.GetBoundingRect().IsEmpty && Grab(t.GetBoundingRect()).Contains(point));
        }

        public TimeItem[] GetSelectedTimeItems()
        {
            return AllTimeItems().Where(t => t.Selected).ToArray();
        }

        /// <summary>Without MultiSelect, every other selected time item is deselected.</summary>
        public void UpdateMultiSelect(TimeItem timeItem)
        {
            if (Grid.GridStructure.MultiSelect)
            {
                return;
            }
            foreach (TimeItem other in GetSelectedTimeItems())
            {
                if (other != timeItem)
                {
                    other.Selected = false;
                }
            }
        }

        /// <summary>Ends a drag in progress without raising its move, resize or link event.</summary>
        public void MouseMoveCancel()
        {
            dragItem = null;
            MouseMoveKind = MouseMoveKind.No;
        }

        /// <summary>Starts a print pass at the first row.</summary>
        public void PrintInit(PrintDocument document)
        {
            Grid.PrintRow = 0;
        }

        public void PrintEnd()
        {
            Grid.PrintRow = 0;
        }

        /// <summary>
        /// Pages the rows below a date scaler band of dateScalerHeight. With repeatRows (more column
        /// pages follow) the same rows stay for the next page; otherwise the pass moves on by the rows
        /// that fit, and morePages tells whether rows are left.
        /// </summary>
        public void PrintPage(Graphics graphics, Rectangle bounds, int gridWidth, int dateScalerHeight, bool timeItemsOnly,
            ref bool morePages, bool repeatRows)
        {
            morePages = Grid.PrintRows(bounds.Height - dateScalerHeight, repeatRows);
        }

        internal IEnumerable<TimeItem> AllTimeItems()
        {
            return Grid.AllNodes().Where(n => n.GanttRow != null).SelectMany(n => n.GanttRow.Layers).SelectMany(l => l.TimeItems);
        }

        internal void RaiseNodeInserted(GridNode node)
        {
            OnNodeInserted?.Invoke(Grid, new NodeEventArgs { GridNode = node });
        }

        internal void RaiseSelectionChanged(TimeItem timeItem)
        {
            OnTimeItem_SelectionChanged?.Invoke(this, new TimeItemEventArgs { TimeItem = timeItem, Rect = timeItem.GetBoundingRect() });
        }

        internal void RaiseLinkSelectionChanged(TimeItemLink link)
        {
            OnTimeItemLink_SelectionChanged?.Invoke(TimeItemLinks, new TimeItemLinkArgs { TimeItemLink = link });
        }

        /// <summary>A time item leaves the chart: its links go, and it is no longer focused or dragged.</summary>
        internal void ForgetTimeItem(TimeItem timeItem)
        {
            TimeItemLinks.DropLinksOf(timeItem);
            if (FocusedTimeItem == timeItem)
            {
                FocusedTimeItem = null;
            }
            if (dragItem == timeItem)
            {
                MouseMoveCancel();
            }
        }

        /// <summary>
        /// A click on a time item focuses and selects it and, by the point on the bar and its layout,
        /// starts a resize of either edge or a move. Elsewhere a click on a link selects it, and a click
        /// on empty area clears the selection unless MultiSelect is on.
        /// </summary>
        internal void AreaMouseDown(MouseEventArgs e)
        {
            MouseDownPoint = e.Location;
            MouseMoveCancel();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            TimeItem item = TimeItemFromPoint(e.Location);
            if (item == null)
            {
                TimeItemLink[] links = TimeItemLinks.GetTimeItemLinks(e.Location);
                if (links.Length > 0)
                {
                    TimeItemLinks.SelectedLink = links[0];
                }
                else
                {
                    UpdateMultiSelect(null);
                }
                return;
            }
            FocusedTimeItem = item;
            UpdateMultiSelect(item);
            item.Selected = true;
            dragItem = item;
            MouseMoveKind = linkCreateMode ? MouseMoveKind.No : KindAt(item, e.X);
        }

        internal void AreaMouseMove(MouseEventArgs e)
        {
            bool dragging = dragItem != null && MouseMoveKind != MouseMoveKind.No;
            TimeItem item = dragging ? dragItem : TimeItemFromPoint(e.Location);
            OnTimeItem_Hoover?.Invoke(this, new TimeItemEventArgs
                                                {
                                                    TimeItem = item,
                                                    Diff = dragging ? DragDiff(e.X) : TimeSpan.Zero,
                                                    Rect = item?.GetBoundingRect() ?? Rectangle.Empty,
                                                    x = e.X,
                                                    y = e.Y
                                                });
            OnTimeItemAreaMouseMove?.Invoke(TimeItemArea, e);
            MouseMoveKind kind = dragging ? MouseMoveKind : item == null || linkCreateMode ? MouseMoveKind.No : KindAt(item, e.X);
            TimeItemArea.ChangeCursor(linkCreateMode && item != null ? Cursors.Hand
                                      : kind == MouseMoveKind.MoveBoth ? Cursors.SizeAll
                                      : kind == MouseMoveKind.No ? Cursors.Default : Cursors.SizeWE);
        }

        /// <summary>
        /// Ends a drag. In link create mode a release on another time item raises OnTimeItem_LinkCreate
        /// and adds the link when allowed. Otherwise the move or resize event is raised with the time
        /// between press and release, and applied to the time item when allowed.
        /// </summary>
        internal void AreaMouseUp(MouseEventArgs e)
        {
            TimeItem item = dragItem;
            MouseMoveKind kind = MouseMoveKind;
            MouseMoveCancel();
            if (item == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (linkCreateMode)
            {
                TimeItem target = TimeItemFromPoint(e.Location);
                if (target != null && target != item && item.TimeItemLayout != null && item.TimeItemLayout.AllowLinkSelectionStart &&
                    target.TimeItemLayout != null && target.TimeItemLayout.AllowLinkSelectionTarget)
                {
                    var linkArgs = new TimeItemEventArgs { TimeItem = item, LinkTargetTimeItem = target, x = e.X, y = e.Y };
                    OnTimeItem_LinkCreate?.Invoke(this, linkArgs);
                    if (linkArgs.Allow)
                    {
                        TimeItemLinks.AddLink(item, target);
                    }
                }
                return;
            }
            TimeSpan diff = DragDiff(e.X);
            if (kind == MouseMoveKind.No || diff == TimeSpan.Zero)
            {
                return;
            }
            var args = new TimeItemEventArgs { TimeItem = item, Diff = diff, Rect = item.GetBoundingRect(), x = e.X, y = e.Y };
            (kind == MouseMoveKind.MoveStart ? OnTimeItem_StartValueResize
             : kind == MouseMoveKind.MoveEnd ? OnTimeItem_StopValueResize : OnTimeItem_Move)?.Invoke(this, args);
            if (args.Allow)
            {
                if (kind != MouseMoveKind.MoveEnd)
                {
                    item.Start = DateScaler.AddClamped(item.Start, diff.Ticks);
                }
                if (kind != MouseMoveKind.MoveStart)
                {
                    item.Stop = DateScaler.AddClamped(item.Stop, diff.Ticks);
                }
                item.Invalidate();
            }
        }

        internal void AreaDoubleClick(EventArgs e)
        {
            OnTimeItemAreaDoubleClick?.Invoke(TimeItemArea, e);
        }

        internal void AreaKeyDown(KeyEventArgs e)
        {
            OnTimeItemAreaKeyDown?.Invoke(TimeItemArea, e);
        }

        internal void AreaKeyUp(KeyEventArgs e)
        {
            OnTimeItemAreaKeyUp?.Invoke(TimeItemArea, e);
        }

        private TimeSpan DragDiff(int x)
        {
            return DateScaler.PixelToTime(x) - DateScaler.PixelToTime(MouseDownPoint.X);
        }

        private static Rectangle Grab(Rectangle rect)
        {
            return new Rectangle(rect.X - EdgeWidth, rect.Y, rect.Width + 2 * EdgeWidth + 1, rect.Height);
        }

        private static MouseMoveKind KindAt(TimeItem item, int x)
        {
            TimeItemLayout layout = item.TimeItemLayout;
            Rectangle rect = item.GetBoundingRect();
            if (layout == null)
            {
                return MouseMoveKind.No;
            }
            if (layout.AllowResizeWest && Math.Abs(x - rect.Left) <= EdgeWidth)
            {
                return MouseMoveKind.MoveStart;
            }
            if (layout.AllowResizeEast && Math.Abs(x - rect.Right) <= EdgeWidth)
            {
                return MouseMoveKind.MoveEnd;
            }
            return layout.AllowMove ? MouseMoveKind.MoveBoth : MouseMoveKind.No;
        }
    }

    /// <summary>
    /// The time axis above the time item area. StartTime to StopTime map linearly onto the control's
    /// width; every change of that range raises OnScaleChangeEvent.
    /// </summary>
    public class DateScaler : Control
    {
        private readonly SortedSet<int> hiddenHours = new SortedSet<int>();
        private DateTime startTime = DateTime.Today;
        private DateTime stopTime = DateTime.Today.AddMonths(1);

        public event EventHandler OnScaleChangeEvent;

        public DateTime StartTime { get => startTime; set => TimeSpanSet(value, stopTime); }
        public DateTime StopTime { get => stopTime; set => TimeSpanSet(startTime, value); }
        public DateTime LowerBound { get; set; } = DateTime.MinValue;
        public DateTime UpperBound { get; set; } = DateTime.MaxValue;
        public TimeSpan MinSpan { get; set; }
        public NonLinearTime.TimeResolution ZoomIntoResolution { get; set; }
        public FishEyeMagnification FishEyeMagnification { get; set; }
        public bool FishEyeenabled { get; set; }
        public Color FishEyeColor { get; set; }
        /// <summary>Pixel band of the fisheye: the centre quarter of the scaler while it is enabled, else empty.</summary>
        public int FishEyeLow => FishEyeenabled ? Width * 3 / 8 : 0;
        public int FishEyeHigh => FishEyeenabled ? Width * 5 / 8 : 0;
        public bool UseDayNumbersNotWeeks { get; set; }
        public bool ShowWeekNumbers { get; set; }
        public bool ReScaleWithControl { get; set; }
        public string PrefixQuarter { get; set; }
        public string PrefixWeek { get; set; }
        public DayOfWeek StartOfWeek { get; set; }
        public DateTimeFormatInfo CultureInfoDateTimeFormat { get; set; }
        public ResizingType ResizeType { get; set; }
        public Color MarkerTextColor { get; set; }
        public Color ScaleMarkerColor { get; set; }
        public Color SpanTextColor { get; set; }

        /// <summary>Sets both ends at once; the change event is raised once, and only on a change.</summary>
        public void TimeSpanSet(DateTime start, DateTime stop)
        {
            if (start == startTime && stop == stopTime)
            {
                return;
            }
            startTime = start;
            stopTime = stop;
            Invalidate();
            OnScaleChangeEvent?.Invoke(this, EventArgs.Empty);
        }

        public void HideHours(int[] hours)
        {
            hiddenHours.UnionWith(hours);
        }

        public void ShowHours(int[] hours)
        {
            hiddenHours.ExceptWith(hours);
        }

        public DateTime PixelToTime(int x)
        {
            return AddClamped(startTime, (long) ((double) (stopTime - startTime).Ticks * x / Math.Max(Width, 1)));
        }

        public int TimeToPixel(DateTime time)
        {
            long span = (stopTime - startTime).Ticks;
            if (span <= 0)
            {
                return 0;
            }
            double x = (double) (time - startTime).Ticks * Math.Max(Width, 1) / span;
            return (int) Math.Max(int.MinValue / 2, Math.Min(int.MaxValue / 2, x));
        }

        internal static DateTime AddClamped(DateTime time, long ticks)
        {
            if (ticks < 0 && time.Ticks < -ticks)
            {
                return DateTime.MinValue;
            }
            return ticks > 0 && DateTime.MaxValue.Ticks - time.Ticks < ticks ? DateTime.MaxValue : time.AddTicks(ticks);
        }
    }

    /// <summary>
    /// The time item area. It keeps an offscreen bitmap whose Graphics callers may paint into, and
    /// passes mouse and key input to the chart.
    /// </summary>
    public class OffscreenDraw : Control
    {
        private readonly Gantt gantt;
        private Bitmap buffer;
        private Graphics graphics;

        internal OffscreenDraw(Gantt gantt)
        {
            this.gantt = gantt;
        }

        public event PreCursorChangeEvent OnPreCursorChangeEvent;

        public Graphics Graphics
        {
            get
            {
                if (graphics == null)
                {
                    buffer = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
                    graphics = Graphics.FromImage(buffer);
                }
                return graphics;
            }
        }

        /// <summary>Offers the new cursor to OnPreCursorChangeEvent, which may replace it, then sets it.</summary>
        internal void ChangeCursor(Cursor cursor)
        {
            if (cursor == Cursor)
            {
                return;
            }
            var e = new PreCursorChangeEventArgs { Cursor = cursor };
            OnPreCursorChangeEvent?.Invoke(this, e);
            Cursor = e.Cursor;
        }

        protected override void OnResize(EventArgs e)
        {
            ReleaseBuffer();
            base.OnResize(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            gantt.AreaMouseDown(e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            gantt.AreaMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            gantt.AreaMouseUp(e);
            base.OnMouseUp(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            gantt.AreaDoubleClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            gantt.AreaKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            gantt.AreaKeyUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseBuffer();
            }
            base.Dispose(disposing);
        }

        private void ReleaseBuffer()
        {
            graphics?.Dispose();
            buffer?.Dispose();
            graphics = null;
            buffer = null;
        }
    }
}
