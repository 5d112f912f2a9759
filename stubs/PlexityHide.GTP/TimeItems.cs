// Stand-in for the PlexityHide GTP Gantt control, written from this repository's callers (Prime, Controls/ProjectTasks).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace PlexityHide.GTP
{
    /// <summary>
    /// A Gantt chart's bars, bar layouts, links and calendars. Each TimeItem reaches its chart
    /// through GanttRow.Gantt: to place its rectangle, it uses the date scaler for the horizontal
    /// position and the grid's row bounds for the vertical one, and it raises selection events on
    /// the chart. TimeItemLayouts records which collection holds each layout, so a cloned layout
    /// joins the same collection. TimeItemLinks holds the chart's links and repaints the time item
    /// area on every add or drop. It finds the links under a point by measuring the point's
    /// distance to the segment between the linked bars' edges.
    /// </summary>
    public enum TimeItemStyle { Rectangle, Ellipse, Polygon, Image }

    public enum BrushKind { HatchBrush, FillColor }

    public enum CalendarBrushKind { OwnColour }

    public enum TimeItemLinkStyle { LinkFinish_Start, LinkStart_Start, LinkStart_Finish, LinkFinish_Finish }

    public enum TimeItemLinkDrawStyle { Line }

    /// <summary>
    /// A bar in a row, bound to one list item. Its rectangle runs from Start to Stop on the date scaler
    /// within its row; the layout's TopInset and BottomInset are taken as percent of the row height.
    /// </summary>
    public class TimeItem
    {
        private readonly object listItem;
        private bool selected;

        internal TimeItem(GanttRow ganttRow, object listItem)
        {
            GanttRow = ganttRow;
            this.listItem = listItem;
        }

        public GanttRow GanttRow { get; }
        public DateTime Start { get; set; }
        public DateTime Stop { get; set; }
        public TimeItemLayout TimeItemLayout { get; set; }
        public int LinkStartCount => GanttRow.Gantt?.TimeItemLinks.GetLinksFromStart(this).Length ?? 0;
        public int LinkTargetCount => GanttRow.Gantt?.TimeItemLinks.GetLinksFromTarget(this).Length ?? 0;

        /// <summary>A change raises Gantt.OnTimeItem_SelectionChanged.</summary>
        public bool Selected
        {
            get => selected;
            set
            {
                if (selected != value)
                {
                    selected = value;
                    GanttRow.Gantt?.RaiseSelectionChanged(this);
                }
            }
        }

        public object ListItemWhenDataBound()
        {
            return listItem;
        }

        /// <summary>Start to Stop (a Stop before Start gives width 0) inside the row's insets; empty when the row is not shown.</summary>
        public Rectangle RawRect()
        {
            Gantt gantt = GanttRow.Gantt;
            Rectangle? row = gantt?.Grid.RowBounds(GanttRow.GridNode, gantt.TimeItemArea.Width);
            if (row == null)
            {
                return Rectangle.Empty;
            }
            int left = gantt.DateScaler.TimeToPixel(Start);
            int right = Stop < Start ? left : gantt.DateScaler.TimeToPixel(Stop);
            int topInset = TimeItemLayout?.TopInset ?? 0;
            int bottomInset = TimeItemLayout?.BottomInset ?? 0;
            return new Rectangle(left, row.Value.Y + row.Value.Height * topInset / 100, right - left,
                                 Math.Max(1, row.Value.Height * (100 - topInset - bottomInset) / 100));
        }

        /// <summary>RawRect, or with FixedSizeUse a FixedSize square centred on the start.</summary>
        public Rectangle GetBoundingRect()
        {
            Rectangle rect = RawRect();
            if (rect.IsEmpty || TimeItemLayout == null || !TimeItemLayout.FixedSizeUse)
            {
                return rect;
            }
            int size = TimeItemLayout.FixedSize;
            return new Rectangle(rect.X - size / 2, rect.Y + rect.Height / 2 - size / 2, size, size);
        }

        public void Invalidate()
        {
            GanttRow.Gantt?.TimeItemArea.Invalidate(GetBoundingRect());
        }
    }

    public class TimeItemLayout
    {
        internal TimeItemLayouts Owner;

        public string Name { get; set; }
        public TimeItemStyle TimeItemStyle { get; set; }
        public BrushKind BrushKind { get; set; }
        public HatchStyle HatchStyle { get; set; }
        public Color Color { get; set; }
        public Color GradientColor { get; set; }
        public Color FrameColor { get; set; }
        public int ImageIndex { get; set; }
        public int TopInset { get; set; }
        public int BottomInset { get; set; }
        public int FixedSize { get; set; }
        public bool FixedSizeUse { get; set; }
        public TimeSpan SnapStartTime { get; set; }
        public TimeSpan SnapStopTime { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowResizeEast { get; set; }
        public bool AllowResizeWest { get; set; }
        public bool AllowChangeRow { get; set; }
        public bool AllowLinkReAssignStart { get; set; }
        public bool AllowLinkReAssignTarget { get; set; }
        public bool AllowLinkSelectionStart { get; set; }
        public bool AllowLinkSelectionTarget { get; set; }
        public bool ExtraAddOnDraw { get; set; }
        public bool DrawDetailsEvenForVerySmallTimeItems { get; set; }
        public bool BlockedTimeShow { get; set; }
        public Calendar BlockedTimeCalendar { get; set; }

        /// <summary>A copy under the new name, added to the collection that holds this layout (if any).</summary>
        public TimeItemLayout CloneAndAddWithNewName(string name)
        {
            var clone = (TimeItemLayout) MemberwiseClone();
            clone.Name = name;
            clone.Owner = null;
            Owner?.Add(clone);
            return clone;
        }
    }

    /// <summary>The chart's layouts; a layout already held is not added twice.</summary>
    public class TimeItemLayouts : Collection<TimeItemLayout>
    {
        public TimeItemLayout GetFromName(string name)
        {
            return this.FirstOrDefault(l => l.Name == name);
        }

        protected override void InsertItem(int index, TimeItemLayout item)
        {
            if (Contains(item))
            {
                return;
            }
            item.Owner = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, TimeItemLayout item)
        {
            this[index].Owner = null;
            item.Owner = this;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (TimeItemLayout layout in this)
            {
                layout.Owner = null;
            }
            base.ClearItems();
        }
    }

    /// <summary>
    /// A dependency from one time item to another. By its style it runs from the start item's finish
    /// (or start) edge to the target's start (or finish) edge, at the middle of each bar.
    /// </summary>
    public class TimeItemLink
    {
        private readonly TimeItemLinks owner;

        internal TimeItemLink(TimeItemLinks owner, TimeItem startTimeItem, TimeItem targetTimeItem)
        {
            this.owner = owner;
            StartTimeItem = startTimeItem;
            TargetTimeItem = targetTimeItem;
        }

        public TimeItem StartTimeItem { get; }
        public TimeItem TargetTimeItem { get; }
        public object UserReference { get; set; }
        public TimeItemLinkStyle TimeItemLinkStyle { get; set; }
        public Color Color { get; set; } = Color.Black;

        public void DropLink()
        {
            owner.DropLink(this);
        }

        internal bool Hits(Point point, int radius)
        {
            Rectangle from = StartTimeItem.GetBoundingRect();
            Rectangle to = TargetTimeItem.GetBoundingRect();
            if (from.IsEmpty || to.IsEmpty)
            {
                return false;
            }
            bool fromStart = TimeItemLinkStyle == TimeItemLinkStyle.LinkStart_Start || TimeItemLinkStyle == TimeItemLinkStyle.LinkStart_Finish;
            bool toStart = TimeItemLinkStyle == TimeItemLinkStyle.LinkStart_Start || TimeItemLinkStyle == TimeItemLinkStyle.LinkFinish_Start;
            float x1 = fromStart ? from.Left : from.Right, y1 = from.Top + from.Height / 2f;
            float x2 = toStart ? to.Left : to.Right, y2 = to.Top + to.Height / 2f;
            float dx = x2 - x1, dy = y2 - y1, lengthSquared = dx * dx + dy * dy;
            float t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - x1) * dx + (point.Y - y1) * dy) / lengthSquared));
            float ex = x1 + t * dx - point.X, ey = y1 + t * dy - point.Y;
            return ex * ex + ey * ey <= radius * radius;
        }
    }

    /// <summary>The chart's links. A change of SelectedLink raises Gantt.OnTimeItemLink_SelectionChanged.</summary>
    public class TimeItemLinks
    {
        private readonly Gantt gantt;
        private readonly List<TimeItemLink> links = new List<TimeItemLink>();
        private TimeItemLink selectedLink;

        internal TimeItemLinks(Gantt gantt)
        {
            this.gantt = gantt;
        }

        public int Count => links.Count;
        public TimeItemLink this[int index] => links[index];
        public HatchStyle LinkSelection_HatchStyle { get; set; }
        public Color LinkSelection_ColorFG { get; set; }
        public Color LinkSelection_ColorBG { get; set; }
        /// <summary>Also the distance within which a point hits a link.</summary>
        public int LinkSelectionMarkerRadius { get; set; } = 3;
        public TimeItemLinkDrawStyle CreationTimeItemLinkDrawStyle { get; set; }

        public TimeItemLink SelectedLink
        {
            get => selectedLink;
            set
            {
                if (selectedLink != value)
                {
                    selectedLink = value;
                    gantt.RaiseLinkSelectionChanged(value);
                }
            }
        }

        public TimeItemLink AddLink(TimeItem startTimeItem, TimeItem targetTimeItem)
        {
            var link = new TimeItemLink(this, startTimeItem, targetTimeItem);
            links.Add(link);
            gantt.TimeItemArea.Invalidate();
            return link;
        }

        /// <summary>Removes the link; a selected link is deselected first.</summary>
        public void DropLink(TimeItemLink link)
        {
            if (!links.Contains(link))
            {
                return;
            }
            if (selectedLink == link)
            {
                SelectedLink = null;
            }
            links.Remove(link);
            gantt.TimeItemArea.Invalidate();
        }

        public TimeItemLink[] GetLinksFromStart(TimeItem timeItem)
        {
            return links.Where(l => l.StartTimeItem == timeItem).ToArray();
        }

        public TimeItemLink[] GetLinksFromTarget(TimeItem timeItem)
        {
            return links.Where(l => l.TargetTimeItem == timeItem).ToArray();
        }

        public TimeItemLink[] GetTimeItemLinks(Point point)
        {
            return links.Where(l => l.Hits(point, Math.Max(1, LinkSelectionMarkerRadius))).ToArray();
        }

        internal void DropLinksOf(TimeItem timeItem)
        {
            foreach (TimeItemLink link in links.Where(l => l.StartTimeItem == timeItem || l.TargetTimeItem == timeItem).ToList())
            {
                DropLink(link);
            }
        }
    }

    public class Calendar
    {
        public List<CalendarEntry> CalendarEntries { get; } = new List<CalendarEntry>();
    }

    /// <summary>A marked span of time (for example a holiday) from Start to Stop.</summary>
    public class CalendarEntry
    {
        public CalendarEntry(DateTime start, DateTime stop)
        {
            Start = start;
            Stop = stop;
        }

        public DateTime Start { get; }
        public DateTime Stop { get; }
        public bool DrawInDateScaler { get; set; } = true;
        public CalendarBrushKind BrushKind { get; set; }
        public HatchStyle HatchStyle { get; set; }
        public Color Color { get; set; }
    }
}
