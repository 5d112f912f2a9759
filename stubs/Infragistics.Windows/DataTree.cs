// Stand-in for the Infragistics WPF data tree (Infragistics.Controls.Menus) and its drag and drop (Infragistics.DragDrop), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.DragDrop;

namespace Infragistics.DragDrop
{
    /// <summary>
    /// This stub's enum has only Move and DropNotAllowed, while the library's OperationType also
    /// has Copy.
    /// </summary>
    public enum OperationType { Move, DropNotAllowed }

    public class DragDropEventArgs : EventArgs
    {
        public DragDropEventArgs(UIElement dragSource, UIElement dropTarget)
        {
            DragSource = dragSource;
            DropTarget = dropTarget;
        }

        public UIElement DragSource { get; private set; }
        public UIElement DropTarget { get; private set; }

        /// <summary>What the drop does; a handler sets DropNotAllowed to refuse it.</summary>
        public OperationType? OperationType { get; set; }
    }

    public class DragDropStartEventArgs : DragDropEventArgs
    {
        public DragDropStartEventArgs(UIElement dragSource) : base(dragSource, null) { }

        public bool Cancel { get; set; }
    }
}

namespace Infragistics.Controls.Menus
{
    public enum TreeSelectionType { Single, Multiple }
    public enum TreeDropDestination { OnNode }

    public class NodeEventArgs : EventArgs
    {
        public XamDataTreeNode Node { get; set; }
    }

    public class NodeExpansionChangedEventArgs : NodeEventArgs { }

    public class CancellableNodeExpansionChangedEventArgs : NodeEventArgs
    {
        public bool Cancel { get; set; }
    }

    public class ActiveNodeChangedEventArgs : EventArgs
    {
        public ActiveNodeChangedEventArgs(XamDataTreeNode oldActiveNode, XamDataTreeNode newActiveNode)
        {
            OldActiveNode = oldActiveNode;
            NewActiveNode = newActiveNode;
        }

        public XamDataTreeNode OldActiveNode { get; private set; }
        public XamDataTreeNode NewActiveNode { get; private set; }
    }

    public class TreeDropEventArgs : EventArgs
    {
        public TreeDropEventArgs(DragDropEventArgs dragDropEventArgs, TreeDropDestination dropDestination)
        {
            DragDropEventArgs = dragDropEventArgs;
            DropDestination = dropDestination;
        }

        public DragDropEventArgs DragDropEventArgs { get; private set; }
        public TreeDropDestination DropDestination { get; private set; }
    }

    /// <summary>
    /// How items of the type named TargetTypeName become nodes: Key names the item property holding the
    /// child items; the member paths name the item properties shown and bound to check and expand state.
    /// </summary>
    public class NodeLayout
    {
        public string Key { get; set; }
        public string TargetTypeName { get; set; }
        public string DisplayMemberPath { get; set; }
        public string CheckBoxMemberPath { get; set; }
        public string IsExpandedMemberPath { get; set; }
        public bool? IsDraggable { get; set; }
        public bool? IsDropTarget { get; set; }
    }

    public class NodeLayoutCollection : ObservableCollection<NodeLayout> { }

    public class CheckBoxSettings
    {
        public Visibility CheckBoxVisibility { get; set; } = Visibility.Collapsed;
    }

    public class TreeSelectionSettings
    {
        private readonly ObservableCollection<XamDataTreeNode> selectedNodes = new ObservableCollection<XamDataTreeNode>();

        public TreeSelectionType NodeSelection { get; set; }
        public ObservableCollection<XamDataTreeNode> SelectedNodes { get { return selectedNodes; } }
    }

    public class XamDataTreeNodesCollection : ReadOnlyCollection<XamDataTreeNode>
    {
        internal XamDataTreeNodesCollection(IList<XamDataTreeNode> list) : base(list) { }
    }

    /// <summary>A node of a XamDataTree for one data item; check and expand state follow the item's members named by the node layout.</summary>
    public class XamDataTreeNode
    {
        private readonly XamDataTree tree;
        private readonly XamDataTreeNode parent;
        private XamDataTreeNodesCollection nodes, previousNodes;
        private IEnumerable childItems;
        private bool? isChecked = false;
        private bool isExpanded;

        internal XamDataTreeNode(XamDataTree tree, XamDataTreeNode parent, object data)
        {
            this.tree = tree;
            this.parent = parent;
            Data = data;
            IsEnabled = true;
        }

        public object Data { get; private set; }
        public bool IsEnabled { get; set; }
        public bool IsMouseOver { get; internal set; }
        public XamDataTreeNode Parent { get { return parent; } }

        internal NodeLayout Layout
        {
            get { return Data == null ? null : tree.GlobalNodeLayouts.FirstOrDefault(l => l.TargetTypeName == Data.GetType().Name || l.TargetTypeName == Data.GetType().FullName); }
        }

        private PropertyDescriptor Member(string path)
        {
            return Data == null || string.IsNullOrEmpty(path) ? null : TypeDescriptor.GetProperties(Data)[path];
        }

        /// <summary>The child nodes, made from the items of the member the node layout's Key names; remade when those items change.</summary>
        public XamDataTreeNodesCollection Nodes
        {
            get
            {
                if (nodes == null)
                {
                    var layout = Layout;
                    var member = layout != null ? Member(layout.Key) : null;
                    var items = member != null ? member.GetValue(Data) as IEnumerable : null;
                    if (items != childItems)
                    {
                        var oldItems = childItems as INotifyCollectionChanged;
                        if (oldItems != null) oldItems.CollectionChanged -= OnChildItemsChanged;
                        var newItems = items as INotifyCollectionChanged;
                        if (newItems != null) newItems.CollectionChanged += OnChildItemsChanged;
                        childItems = items;
                    }
                    nodes = tree.CreateNodes(this, items, previousNodes);
                }
                return nodes;
            }
        }

        private void OnChildItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            previousNodes = nodes;
            nodes = null;
        }

        public bool HasChildren { get { return Nodes.Count > 0; } }

        public int Index { get { return parent != null ? parent.Nodes.IndexOf(this) : tree.Nodes.IndexOf(this); } }

        public bool? IsChecked
        {
            get
            {
                var layout = Layout;
                var member = layout != null ? Member(layout.CheckBoxMemberPath) : null;
                return member != null ? (bool?)member.GetValue(Data) : isChecked;
            }
            set
            {
                if (IsChecked == value) return;
                var layout = Layout;
                var member = layout != null ? Member(layout.CheckBoxMemberPath) : null;
                if (member != null && (value.HasValue || member.PropertyType == typeof(bool?))) member.SetValue(Data, value);
                isChecked = value;
                tree.OnNodeCheckedChanged(new NodeEventArgs { Node = this });
            }
        }

        public bool IsExpanded
        {
            get
            {
                var layout = Layout;
                var member = layout != null ? Member(layout.IsExpandedMemberPath) : null;
                return member != null ? (bool)member.GetValue(Data) : isExpanded;
            }
            set
            {
                if (IsExpanded == value) return;
                var changing = new CancellableNodeExpansionChangedEventArgs { Node = this };
                tree.OnNodeExpansionChanging(changing);
                if (changing.Cancel) return;
                var layout = Layout;
                var member = layout != null ? Member(layout.IsExpandedMemberPath) : null;
                if (member != null) member.SetValue(Data, value);
                isExpanded = value;
                tree.OnNodeExpansionChanged(new NodeExpansionChangedEventArgs { Node = this });
            }
        }

        public bool IsActive
        {
            get { return tree.ActiveNode == this; }
            set { if (value) tree.ActiveNode = this; else if (IsActive) tree.ActiveNode = null; }
        }

        /// <summary>Whether the node is among the tree's selected nodes.</summary>
        public bool IsSelected
        {
            get { return tree.SelectionSettings.SelectedNodes.Contains(this); }
            set
            {
                var selected = tree.SelectionSettings.SelectedNodes;
                if (value && !selected.Contains(this))
                {
                    if (tree.SelectionSettings.NodeSelection == TreeSelectionType.Single) selected.Clear();
                    selected.Add(this);
                }
                else if (!value) selected.Remove(this);
            }
        }

        public override string ToString()
        {
            var layout = Layout;
            var member = layout != null ? Member(layout.DisplayMemberPath) : null;
            return Convert.ToString(member != null ? member.GetValue(Data) : Data);
        }
    }

    /// <summary>The element showing a node.</summary>
    public class XamDataTreeNodeControl : ContentControl
    {
        public XamDataTreeNode Node { get { return Content as XamDataTreeNode; } }
    }

    /// <summary>
    /// A tree of the items of ItemsSource: one node per item, children taken through the global node layouts.
    /// It keeps the active node, the selected nodes and the check and expand state, raising their events.
    /// </summary>
    public class XamDataTree : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = Infragistics.Windows.Dp.Register<XamDataTree>("ItemsSource", typeof(IEnumerable), null, OnItemsSourceChanged);
        public static readonly DependencyProperty IsDraggableProperty = Infragistics.Windows.Dp.Register<XamDataTree>("IsDraggable", typeof(bool), false);
        public static readonly DependencyProperty IsDropTargetProperty = Infragistics.Windows.Dp.Register<XamDataTree>("IsDropTarget", typeof(bool), false);

        private readonly NodeLayoutCollection globalNodeLayouts = new NodeLayoutCollection();
        private readonly CheckBoxSettings checkBoxSettings = new CheckBoxSettings();
        private readonly TreeSelectionSettings selectionSettings = new TreeSelectionSettings();
        private XamDataTreeNodesCollection nodes, previousNodes;
        private XamDataTreeNode activeNode;

        public XamDataTree()
        {
            // Another layout can mean other children, so the nodes are made again.
            globalNodeLayouts.CollectionChanged += (s, e) => { previousNodes = nodes; nodes = null; };
        }

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public bool IsDraggable { get { return (bool)GetValue(IsDraggableProperty); } set { SetValue(IsDraggableProperty, value); } }
        public bool IsDropTarget { get { return (bool)GetValue(IsDropTargetProperty); } set { SetValue(IsDropTargetProperty, value); } }
        public NodeLayoutCollection GlobalNodeLayouts { get { return globalNodeLayouts; } }
        public CheckBoxSettings CheckBoxSettings { get { return checkBoxSettings; } }
        public TreeSelectionSettings SelectionSettings { get { return selectionSettings; } }

        public XamDataTreeNodesCollection Nodes
        {
            get { return nodes ?? (nodes = CreateNodes(null, ItemsSource, previousNodes)); }
        }

        public XamDataTreeNode ActiveNode
        {
            get { return activeNode; }
            set
            {
                if (activeNode == value) return;
                var old = activeNode;
                activeNode = value;
                Raise(ActiveNodeChanged, new ActiveNodeChangedEventArgs(old, value));
            }
        }

        public event EventHandler<ActiveNodeChangedEventArgs> ActiveNodeChanged;
        public event EventHandler<NodeEventArgs> NodeCheckedChanged;
        public event EventHandler<CancellableNodeExpansionChangedEventArgs> NodeExpansionChanging;
        public event EventHandler<NodeExpansionChangedEventArgs> NodeExpansionChanged;
        public event EventHandler<DragDropStartEventArgs> NodeDraggingStart;
        public event EventHandler<TreeDropEventArgs> NodeDragDrop;
        public event EventHandler<DragDropEventArgs> NodeDragEnd;

        internal void OnNodeCheckedChanged(NodeEventArgs e) { Raise(NodeCheckedChanged, e); }
        internal void OnNodeExpansionChanging(CancellableNodeExpansionChangedEventArgs e) { Raise(NodeExpansionChanging, e); }
        internal void OnNodeExpansionChanged(NodeExpansionChangedEventArgs e) { Raise(NodeExpansionChanged, e); }

        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Does what a mouse drag of the node shown by source onto the node shown by target does: raises
        /// NodeDraggingStart, then NodeDragDrop and NodeDragEnd unless the start was cancelled; true when the
        /// drop was allowed.
        /// </summary>
        public bool DragNode(XamDataTreeNodeControl source, XamDataTreeNodeControl target, TreeDropDestination destination)
        {
            if (!IsDraggable) return false;
            var start = new DragDropStartEventArgs(source);
            Raise(NodeDraggingStart, start);
            if (start.Cancel) return false;
            // Whether the drop is allowed comes only from the tree-level IsDropTarget. The target
            // node and the NodeLayout IsDraggable and IsDropTarget values are never read in this
            // stub, although in the library a node layout's values can override the tree's setting
            // for nodes of that layout.
            var drop = new DragDropEventArgs(source, target) { OperationType = IsDropTarget ? OperationType.Move : OperationType.DropNotAllowed };
            if (IsDropTarget) Raise(NodeDragDrop, new TreeDropEventArgs(drop, destination));
            Raise(NodeDragEnd, drop);
            return drop.OperationType == OperationType.Move;
        }

        /// <summary>Nodes for the items, keeping the node made before for an item still there.</summary>
        internal XamDataTreeNodesCollection CreateNodes(XamDataTreeNode parent, IEnumerable items, IEnumerable<XamDataTreeNode> previous)
        {
            var reuse = (previous ?? Enumerable.Empty<XamDataTreeNode>()).Where(n => n.Data != null).GroupBy(n => n.Data).ToDictionary(g => g.Key, g => g.First());
            var list = new List<XamDataTreeNode>();
            if (items != null)
                foreach (var item in items)
                {
                    XamDataTreeNode node;
                    list.Add(item != null && reuse.TryGetValue(item, out node) ? node : new XamDataTreeNode(this, parent, item));
                }
            return new XamDataTreeNodesCollection(list);
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tree = (XamDataTree)d;
            var oldItems = e.OldValue as INotifyCollectionChanged;
            if (oldItems != null) oldItems.CollectionChanged -= tree.OnItemsChanged;
            var newItems = e.NewValue as INotifyCollectionChanged;
            if (newItems != null) newItems.CollectionChanged += tree.OnItemsChanged;
            tree.nodes = tree.previousNodes = null;
            tree.ActiveNode = null;
            tree.selectionSettings.SelectedNodes.Clear();
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            previousNodes = nodes;
            nodes = null;
        }
    }
}
