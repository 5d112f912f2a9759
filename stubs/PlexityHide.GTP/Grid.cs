// Stand-in for the PlexityHide GTP Gantt control, written from this repository's callers (Prime, Controls/ProjectTasks).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    public enum CellType { String, CheckBox, DateTime }

    /// <summary>
    /// The row grid on the left of the chart. Its rows are GridNodes, built from RootNodes_DataSource
    /// and from each node's SubNodes_DataSource; every inserted node raises Gantt.OnNodeInserted.
    /// ScrollbarNodes.Value is the index of the top visible row.
    /// </summary>
    public class Grid : UserControl
    {
        private const int DefaultRowHeight = 20;
        internal int PrintRow;

        internal Grid(Gantt gantt)
        {
            Gantt = gantt;
            RootNodes = new GridNodes(this, null);
            GridStructure = new GridStructure(this);
            ScrollbarNodes = new VScrollBar { Dock = DockStyle.Right };
            Controls.Add(ScrollbarNodes);
        }

        public GridNodes RootNodes { get; }
        public object RootNodes_DataSource { get => RootNodes.NodeDataConnect.DataSource; set => RootNodes.NodeDataConnect.DataSource = value; }
        public string RootNodes_DataMember { get => RootNodes.NodeDataConnect.DataMember; set => RootNodes.NodeDataConnect.DataMember = value; }
        public VScrollBar ScrollbarNodes { get; }
        public GridStructure GridStructure { get; }
        public GridColumns Columns { get; } = new GridColumns();
        public List<CellLayout> CellLayouts { get; } = new List<CellLayout>();
        public bool HasHeader { get; set; }
        public bool AllowRowResize { get; set; }
        public bool AutoCreateColumnsFromDataset { get; set; }
        public bool DrawPyjamas { get; set; }
        public Color PyjamasColor { get; set; }
        public Color PyjamasGradientColor { get; set; }
        public Color BottomColor { get; set; }
        public ImageList ImageList { get; set; }
        internal Gantt Gantt { get; }

        /// <summary>Pages the rows as Gantt.PrintPage does, below a header row when HasHeader is set.</summary>
        public void PrintPage(Graphics graphics, Rectangle bounds, ref bool morePages, bool repeatRows)
        {
            // This stub draws nothing on graphics and ignores the width of bounds: it only moves
            // PrintRow on. The library's PrintPage paints the grid rows onto the page.
            morePages = PrintRows(bounds.Height - (HasHeader ? LayoutRowHeight : 0), repeatRows);
        }

        private int LayoutRowHeight => CellLayouts.Count > 0 && CellLayouts[0].MinHeight > 0 ? CellLayouts[0].MinHeight : DefaultRowHeight;

        internal int RowHeight(GridNode node)
        {
            return node.UserRowHeight > 0 ? node.UserRowHeight : LayoutRowHeight;
        }

        /// <summary>Rows on screen in order: visible nodes, with the sub-nodes of expanded ones.</summary>
        internal List<GridNode> VisibleNodes()
        {
            var rows = new List<GridNode>();
            AddVisible(RootNodes, rows);
            return rows;
        }

        internal IEnumerable<GridNode> AllNodes()
        {
            return AllNodes(RootNodes);
        }

        /// <summary>The row's band in the time item area, measured from the top visible row; null when the row is not shown.</summary>
        internal Rectangle? RowBounds(GridNode node, int width)
        {
            List<GridNode> rows = VisibleNodes();
            int index = rows.IndexOf(node);
            if (index < 0)
            {
                return null;
            }
            int top = Math.Min(Math.Max(ScrollbarNodes.Value, 0), rows.Count);
            int offset = 0;
            for (int i = Math.Min(index, top); i < Math.Max(index, top); i++)
            {
                offset += RowHeight(rows[i]);
            }
            return new Rectangle(0, index >= top ? offset : -offset, width, RowHeight(node));
        }

        /// <summary>Takes the rows that fit into height (at least one) unless repeatRows; true while rows are left.</summary>
        internal bool PrintRows(int height, bool repeatRows)
        {
            if (repeatRows)
            {
                return true;
            }
            List<GridNode> rows = VisibleNodes();
            int used = 0;
            int taken = 0;
            while (PrintRow + taken < rows.Count && (taken == 0 || used + RowHeight(rows[PrintRow + taken]) <= height))
            {
                used += RowHeight(rows[PrintRow + taken]);
                taken++;
            }
            PrintRow += taken;
            return PrintRow < rows.Count;
        }

        private static void AddVisible(GridNodes nodes, List<GridNode> rows)
        {
            foreach (GridNode node in nodes)
            {
                if (node.Visible)
                {
                    rows.Add(node);
                    if (node.Expanded)
                    {
                        AddVisible(node.SubNodes, rows);
                    }
                }
            }
        }

        private static IEnumerable<GridNode> AllNodes(GridNodes nodes)
        {
            return nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.SubNodes)));
        }
    }

    public class GridStructure
    {
        private readonly Grid grid;

        internal GridStructure(Grid grid)
        {
            this.grid = grid;
        }

        public bool MultiSelect { get; set; }

        /// <summary>The visible row at the scroll position, or null.</summary>
        public GridNode TopNode
        {
            get
            {
                List<GridNode> rows = grid.VisibleNodes();
                int index = grid.ScrollbarNodes.Value;
                return index >= 0 && index < rows.Count ? rows[index] : null;
            }
        }
    }

    /// <summary>
    /// A list of rows: the grid's root rows or a node's sub-rows. Inserting a node raises
    /// Gantt.OnNodeInserted; removing one takes its time items and their links out of the chart.
    /// </summary>
    public class GridNodes : Collection<GridNode>
    {
        private readonly Grid grid;
        private readonly GridNode owner;

        internal GridNodes(Grid grid, GridNode owner)
        {
            this.grid = grid;
            this.owner = owner;
            NodeDataConnect = new NodeDataConnect(this);
        }

        public NodeDataConnect NodeDataConnect { get; }
        internal Grid Grid => owner != null ? owner.Grid : grid;

        internal void Move(int oldIndex, int newIndex)
        {
            GridNode node = Items[oldIndex];
            Items.RemoveAt(oldIndex);
            Items.Insert(newIndex, node);
        }

        protected override void InsertItem(int index, GridNode item)
        {
            item.OwningCollection = this;
            base.InsertItem(index, item);
            Grid?.Gantt.RaiseNodeInserted(item);
        }

        protected override void SetItem(int index, GridNode item)
        {
            this[index].Detach();
            item.OwningCollection = this;
            base.SetItem(index, item);
            Grid?.Gantt.RaiseNodeInserted(item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (GridNode node in this)
            {
                node.Detach();
            }
            base.ClearItems();
        }
    }

    /// <summary>
    /// Binds a GridNodes to a list: one node per list item, following the list's additions, removals,
    /// moves and resets while it is an IBindingList.
    /// </summary>
    public class NodeDataConnect
    {
        private readonly GridNodes nodes;
        private object dataSource;
        private string dataMember;
        private IList list;

        internal NodeDataConnect(GridNodes nodes)
        {
            this.nodes = nodes;
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Bind();
            }
        }

        internal string DataMember
        {
            get => dataMember;
            set
            {
                dataMember = value;
                Bind();
            }
        }

        internal void Unbind()
        {
            if (list is IBindingList bindingList)
            {
                bindingList.ListChanged -= OnListChanged;
            }
            list = null;
        }

        private void Bind()
        {
            Unbind();
            nodes.Clear();
            list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
            if (list == null)
            {
                return;
            }
            Fill();
            if (list is IBindingList bindingList)
            {
                bindingList.ListChanged += OnListChanged;
            }
        }

        private void Fill()
        {
            for (int i = 0; i < list.Count; i++)
            {
                nodes.Add(new GridNode(list[i]));
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    nodes.Insert(Math.Min(e.NewIndex, nodes.Count), new GridNode(list[e.NewIndex]));
                    break;
                case ListChangedType.ItemDeleted:
                    if (e.NewIndex < nodes.Count)
                    {
                        nodes.RemoveAt(e.NewIndex);
                    }
                    break;
                case ListChangedType.ItemMoved:
                    nodes.Move(e.OldIndex, e.NewIndex);
                    break;
                case ListChangedType.Reset:
                    nodes.Clear();
                    Fill();
                    break;
            }
        }
    }

    public class GridNode
    {
        private readonly object listItem;
        private bool expanded;

        internal GridNode(object listItem)
        {
            this.listItem = listItem;
            SubNodes = new GridNodes(null, this);
        }

        public GridNodes OwningCollection { get; internal set; }
        public GridNodes SubNodes { get; }
        public object SubNodes_DataSource { get => SubNodes.NodeDataConnect.DataSource; set => SubNodes.NodeDataConnect.DataSource = value; }
        public object UserReference { get; set; }
        public int UserRowHeight { get; set; }
        public bool Visible { get; set; } = true;

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded != value)
                {
                    expanded = value;
                    Grid?.Invalidate();
                    Grid?.Gantt.TimeItemArea.Invalidate();
                }
            }
        }

        internal Grid Grid => OwningCollection?.Grid;
        internal GanttRow GanttRow { get; set; }

        public object ListItemWhenDataBound()
        {
            return listItem;
        }

        /// <summary>The node leaves the grid: its sub-rows, bindings and time items go with it.</summary>
        internal void Detach()
        {
            foreach (GridNode node in SubNodes)
            {
                node.Detach();
            }
            SubNodes.NodeDataConnect.Unbind();
            if (GanttRow != null)
            {
                foreach (Layer layer in GanttRow.Layers)
                {
                    layer.Unbind();
                }
            }
            OwningCollection = null;
        }
    }

    public class GridColumn
    {
        internal GridColumns Owner;

        public int Index => Owner?.IndexOf(this) ?? -1;
        public string DataSourceColumn { get; set; }
        public Type DataSourceColumnType { get; set; }
        public string Title { get; set; }
        public string LayoutName { get; set; }
        public CellType Type { get; set; }
        public int Width { get; set; }
        public bool Hide { get; set; }
        public bool ReadOnly { get; set; }
        public bool Tree { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowResize { get; set; }
        public bool ColumnDerivedFromDS { get; set; }
    }

    public class GridColumns : Collection<GridColumn>
    {
        public void SetWidth(int index, int width)
        {
            this[index].Width = width;
        }

        public void Move(int oldIndex, int newIndex)
        {
            GridColumn column = Items[oldIndex];
            Items.RemoveAt(oldIndex);
            Items.Insert(newIndex, column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, GridColumn item)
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
            foreach (GridColumn column in this)
            {
                column.Owner = null;
            }
            base.ClearItems();
        }
    }

    public class CellLayout
    {
        public string Name { get; set; }
        public int MinHeight { get; set; }
        public StringAlignment HorzAlign { get; set; }
        public StringAlignment VertAlign { get; set; }
    }

    /// <summary>The chart row of a grid node, holding its layers of time items (one layer to begin with).</summary>
    public class GanttRow
    {
        internal GanttRow(GridNode gridNode)
        {
            GridNode = gridNode;
            Layers = new List<Layer> { new Layer(this) };
        }

        public GridNode GridNode { get; }
        public List<Layer> Layers { get; }
        internal Gantt Gantt => GridNode.Grid?.Gantt;
    }

    /// <summary>
    /// Time items of a row, one per item of DataSource. Each new time item is offered to
    /// TimeItemDataConnect.OnBeforeDSToTimeItem, then (unless GoOnSetValue was cleared) gets Start and
    /// Stop from the list item's properties named NameInDS_Start and NameInDS_Stop. Additions,
    /// removals and resets of a bound IBindingList rebuild the time items.
    /// </summary>
    public class Layer
    {
        private readonly GanttRow row;
        private object dataSource;
        private IBindingList boundList;
        private TimeItemDataConnect timeItemDataConnect;
        internal readonly List<TimeItem> TimeItems = new List<TimeItem>();

        internal Layer(GanttRow row)
        {
            this.row = row;
        }

        public string NameInDS_Start { get; set; }
        public string NameInDS_Stop { get; set; }
        public string NameInDS_Identity { get; set; }
        public bool Visible { get; set; } = true;

        public object DataSource
        {
            get => dataSource;
            set
            {
                Unbind();
                dataSource = value;
                var list = value == null ? null : ListBindingHelper.GetList(value) as IList;
                if (list == null)
                {
                    return;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    CreateTimeItem(list[i]);
                }
                boundList = list as IBindingList;
                if (boundList != null)
                {
                    boundList.ListChanged += OnListChanged;
                }
            }
        }

        public TimeItemDataConnect EnsuredTimeItemDataConnect()
        {
            return timeItemDataConnect ?? (timeItemDataConnect = new TimeItemDataConnect());
        }

        internal void Unbind()
        {
            if (boundList != null)
            {
                boundList.ListChanged -= OnListChanged;
                boundList = null;
            }
            foreach (TimeItem timeItem in TimeItems)
            {
                row.Gantt?.ForgetTimeItem(timeItem);
            }
            TimeItems.Clear();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                DataSource = dataSource;
            }
        }

        private void CreateTimeItem(object listItem)
        {
            var timeItem = new TimeItem(row, listItem);
            TimeItems.Add(timeItem);
            var args = new TimeItemAndDSArgs { TimeItem = timeItem };
            timeItemDataConnect?.RaiseBeforeDSToTimeItem(args);
            if (!args.GoOnSetValue)
            {
                return;
            }
            if (ReadValue(listItem, NameInDS_Start) is DateTime start)
            {
                timeItem.Start = start;
            }
            if (ReadValue(listItem, NameInDS_Stop) is DateTime stop)
            {
                timeItem.Stop = stop;
            }
        }

        private static object ReadValue(object listItem, string name)
        {
            return string.IsNullOrEmpty(name) ? null : TypeDescriptor.GetProperties(listItem)[name]?.GetValue(listItem);
        }
    }

    public class TimeItemDataConnect
    {
        public event TimeItemAndDSEvent OnBeforeDSToTimeItem;

        internal void RaiseBeforeDSToTimeItem(TimeItemAndDSArgs args)
        {
            OnBeforeDSToTimeItem?.Invoke(this, args);
        }
    }
}
