// Stand-in for Infragistics.Win.UltraWinTree (UltraTree, nodes, overrides, column sets, node elements), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Imitates the Infragistics tree control as a plain object model. Nodes sit in nested
	/// collections and find their control through the parent chain. Settings resolve from the
	/// node's override, then the level override, then the tree override. Setters for expansion,
	/// check state, activation and selection raise cancelable Before events and After events
	/// through the tree, filtered by its event manager. Changes call DirtyLayout, so the UI
	/// elements for the rows in view are rebuilt the next time they are verified. Sizes and layout
	/// are simplified, so element rectangles in this stub say little about the real control.
	/// </summary>
	public enum AllowCellEdit { Default, Disabled, ReadOnly, Full, InheritedFromLevel }
	public enum ColumnAutoSizeMode { Default, None, VisibleNodes, SiblingNodesOnly, AllNodes, AllNodesWithDescendants }
	public enum EventGroups { AllEvents, BeforeEvents, AfterEvents, InProgressEvents }
	public enum ExpandAllType { Always, OnlyNodesWithChildren }
	public enum LayoutSizing { Default, None, Horizontal, Vertical, Both }
	public enum NodeDoubleClickAction { Default, None, ToggleExpansion, ToggleExpansionWhenExpansionIndicatorVisible }
	public enum NodeLayoutLabelPosition { Default, None, Top, Bottom, Left, Right, LabelOnly }
	public enum NodeStyle { Default, Standard, CheckBox, CheckBoxTriState, OptionButton, Synchronized }
	public enum ScrollBarType { Vertical, Horizontal, vertical = Vertical, horizontal = Horizontal }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum SelectionBehavior { Default, Focus, FocusOnly, ClickToSelect }
	public enum SelectType { Default, None, Single, SingleAutoDrag, Extended, ExtendedAutoDrag }
	public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
	public enum SortType { Default, None, Ascending, Descending }
	public enum UltraTreeDisplayStyle { Default, Standard, WindowsVista }
	public enum ViewStyle { Default, Standard, Grid, OutlookExpress, FreeForm }
	public enum PropertyIds { Nodes, Columns, ColumnSets, LayoutInfo, PreferredLabelSize, PreferredCellSize, MinimumCellSize, CellInsets, Origin, Span, Visible, Text, Key, Width, Override, Appearance, Value, CheckedState, ColumnSettings }

	public enum UltraTreeAction
	{
		ActivateNextNode, ActivatePreviousNode, ActivateParent, ActivateFirstChild, Collapse, Expand, ToggleExpansion,
		FirstVisibleNode, LastVisibleNode, PageUp, PageDown, ToggleCheck,
	}

	[Flags]
	public enum UltraTreeState : long
	{
		Normal = 0,
		NodeActive = 0x1,
		ExpansionIndicatorVisibleAndExpanded = 0x2,
		ExpansionIndicatorVisibleAndCollapsed = 0x4,
		IsFirstNode = 0x8,
		IsLastNode = 0x10,
		NodeHasParent = 0x20,
		InEdit = 0x40,
	}

	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
	public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);
	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
	public delegate void AfterColumnMovedEventHandler(object sender, AfterColumnMovedEventArgs e);
	public delegate void TreeScrollEventHandler(object sender, TreeScrollEventArgs e);

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node) { this.TreeNode = node; }
		public UltraTreeNode TreeNode { get; }
	}

	public class CancelableNodeEventArgs : CancelEventArgs
	{
		public CancelableNodeEventArgs(UltraTreeNode node) { this.TreeNode = node; }
		public UltraTreeNode TreeNode { get; }
	}

	public class BeforeCheckEventArgs : CancelableNodeEventArgs
	{
		public BeforeCheckEventArgs(UltraTreeNode node, CheckState newValue) : base(node) { this.NewValue = newValue; }
		/// <summary>The state the node gets; a handler may change it.</summary>
		public CheckState NewValue { get; set; }
	}

	public class SelectEventArgs : EventArgs
	{
		public SelectEventArgs(SelectedNodesCollection newSelections) { this.NewSelections = newSelections; }
		public SelectedNodesCollection NewSelections { get; }
	}

	public class AfterColumnMovedEventArgs : EventArgs
	{
		public AfterColumnMovedEventArgs(UltraTreeNodeColumn column) { this.Column = column; }
		public UltraTreeNodeColumn Column { get; }
	}

	public class TreeScrollEventArgs : EventArgs
	{
		public TreeScrollEventArgs(ScrollBarType scrollBarType, ScrollEventArgs scrollEventArgs) { this.ScrollBarType = scrollBarType; this.ScrollEventArgs = scrollEventArgs; }
		public ScrollBarType ScrollBarType { get; }
		public ScrollEventArgs ScrollEventArgs { get; }
	}

	/// <summary>Switches groups of the tree's events off and on.</summary>
	public class TreeEventManager
	{
		private readonly HashSet<EventGroups> disabled = new HashSet<EventGroups>();

		public void SetEnabled(EventGroups group, bool enabled)
		{
			if (enabled) this.disabled.Remove(group); else this.disabled.Add(group);
		}

		public bool IsEnabled(EventGroups group) { return !this.disabled.Contains(EventGroups.AllEvents) && !this.disabled.Contains(group); }
		public bool AllEventsEnabled { get { return this.disabled.Count == 0; } set { this.disabled.Clear(); if (!value) this.disabled.Add(EventGroups.AllEvents); } }
	}

	/// <summary>Settings of nodes, for the whole tree, a level or one node.</summary>
	public partial class Override : SubObjectBase
	{
		public SelectType SelectionType { get; set; }
		public NodeStyle NodeStyle { get; set; }
		public NodeDoubleClickAction NodeDoubleClickAction { get; set; }
		public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
		public SortType Sort { get; set; }
		public IComparer SortComparer { get; set; }
		public int ItemHeight { get; set; } = -1;
		public int NodeSpacingAfter { get; set; } = -1;
		public int NodeSpacingBefore { get; set; } = -1;
		public DefaultableBoolean ReserveCheckBoxSpace { get; set; }
		public DefaultableBoolean ReserveImageSpace { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
		public AppearanceBase NodeAppearance { get; set; } = new Appearance();
		public AppearanceBase SelectedNodeAppearance { get; set; } = new Appearance();
		public AppearanceBase ActiveNodeAppearance { get; set; } = new Appearance();
		public AppearanceBase ExpandedNodeAppearance { get; set; } = new Appearance();
		public AllowCellEdit CellClickAction { get; set; }

		private UltraTreeColumnSet columnSet;

		/// <summary>The tree whose override this is; a column set given to it belongs to that tree.</summary>
		internal UltraTree Tree { get; set; }

		public UltraTreeColumnSet ColumnSet
		{
			get { return this.columnSet; }
			set { this.columnSet = value; if (value != null && this.Tree != null) value.Tree = this.Tree; }
		}
	}

	/// <summary>Overrides per node level, created on first access.</summary>
	public partial class NodeLevelOverridesCollection
	{
		private readonly List<Override> overrides = new List<Override>();

		public Override this[int level]
		{
			get
			{
				while (this.overrides.Count <= level)
					this.overrides.Add(new Override());
				return this.overrides[level];
			}
		}

		public int Count { get { return this.overrides.Count; } }
		internal Override Find(int level) { return level < this.overrides.Count ? this.overrides[level] : null; }
	}

	public class TreeKeyActionMapping : KeyActionMappingBase
	{
		public TreeKeyActionMapping(Keys keyCode, UltraTreeAction actionCode, UltraTreeState stateDisallowed, UltraTreeState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
			: base(keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired) { }

		public new UltraTreeAction ActionCode { get { return (UltraTreeAction)base.ActionCode; } set { base.ActionCode = value; } }
	}

	public class TreeKeyActionMappingsCollection : KeyActionMappingsBase<TreeKeyActionMapping> { }

	/// <summary>Cell layout of a column: position, span and sizes.</summary>
	public partial class UltraTreeNodeLayoutInfo : SubObjectBase
	{
		private Size preferredLabelSize, preferredCellSize, minimumCellSize;
		private int originX = -1, originY = -1, spanX = 2, spanY = 2;

		public Size PreferredLabelSize { get { return this.preferredLabelSize; } set { this.Set(ref this.preferredLabelSize, value, PropertyIds.PreferredLabelSize); } }
		public Size PreferredCellSize { get { return this.preferredCellSize; } set { this.Set(ref this.preferredCellSize, value, PropertyIds.PreferredCellSize); } }
		public Size MinimumCellSize { get { return this.minimumCellSize; } set { this.Set(ref this.minimumCellSize, value, PropertyIds.MinimumCellSize); } }
		public int OriginX { get { return this.originX; } set { this.Set(ref this.originX, value, PropertyIds.Origin); } }
		public int OriginY { get { return this.originY; } set { this.Set(ref this.originY, value, PropertyIds.Origin); } }
		public int SpanX { get { return this.spanX; } set { this.Set(ref this.spanX, value, PropertyIds.Span); } }
		public int SpanY { get { return this.spanY; } set { this.Set(ref this.spanY, value, PropertyIds.Span); } }
		public int LabelSpan { get; set; }
		public Insets CellInsets { get; } = new Insets();

		private void Set<T>(ref T field, T value, PropertyIds id)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return;
			field = value;
			this.NotifyPropChange(id);
		}
	}

	/// <summary>Base of the tree's column definitions.</summary>
	public abstract class UltraTreeColumnDefinition : KeyedSubObjectBase
	{
		protected UltraTreeColumnDefinition(string key) : base(key) { }
	}

	public partial class UltraTreeNodeColumn : UltraTreeColumnDefinition
	{
		private bool visible = true;
		private string text;

		public UltraTreeNodeColumn(string key) : base(key)
		{
			this.HookChild(this.LayoutInfo, PropertyIds.LayoutInfo);
		}

		public string Text { get { return this.text ?? this.Key; } set { this.text = value; this.NotifyPropChange(PropertyIds.Text); } }
		public bool Visible { get { return this.visible; } set { if (this.visible == value) return; this.visible = value; this.NotifyPropChange(PropertyIds.Visible); } }
		public Type DataType { get; set; } = typeof(string);
		public AllowCellEdit AllowCellEdit { get; set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		public DefaultableBoolean CanShowExpansionIndicator { get; set; }
		public AppearanceBase CellAppearance { get; set; } = new Appearance();
		public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
		public Component EditorComponent { get; set; }
		public UltraTreeNodeLayoutInfo LayoutInfo { get; } = new UltraTreeNodeLayoutInfo();
		public UltraTreeColumnSet ColumnSet { get; internal set; }
		public int Index { get { return this.ColumnSet == null ? -1 : this.ColumnSet.Columns.IndexOf(this); } }

		/// <summary>The tree that shows the column; null while its column set belongs to none.</summary>
		public UltraTree Control { get { return this.ColumnSet == null ? null : this.ColumnSet.Tree; } }
	}

	public class TreeColumnsCollection : KeyedSubObjectsCollectionBase<UltraTreeNodeColumn>
	{
		private readonly UltraTreeColumnSet owner;

		internal TreeColumnsCollection(UltraTreeColumnSet owner) { this.owner = owner; }

		protected override Enum ItemsPropId { get { return PropertyIds.Columns; } }
		public object[] All { get { return this.List.ToArray(); } }
		public UltraTreeNodeColumn Add(string key) { return this.AddKeyed(new UltraTreeNodeColumn(key)); }
		public UltraTreeNodeColumn Add(string key, string text) { UltraTreeNodeColumn column = this.Add(key); column.Text = text; return column; }
		public UltraTreeNodeColumn Add(UltraTreeNodeColumn column) { return this.AddKeyed(column); }

		/// <summary>Moves <paramref name="column"/> to <paramref name="index"/>.</summary>
		public void Move(UltraTreeNodeColumn column, int index)
		{
			this.List.Remove(column);
			this.List.Insert(Math.Max(0, Math.Min(index, this.List.Count)), column);
			this.NotifyPropChange(PropertyIds.Columns);
		}

		protected override void OnItemAdded(UltraTreeNodeColumn item) { item.ColumnSet = this.owner; }
		protected override void OnItemRemoved(UltraTreeNodeColumn item) { item.ColumnSet = null; }
	}

	/// <summary>Measures of a column set's header area.</summary>
	public class ColumnSetLayoutManager
	{
		private readonly UltraTreeColumnSet columnSet;

		internal ColumnSetLayoutManager(UltraTreeColumnSet columnSet) { this.columnSet = columnSet; }

		/// <summary>
		/// In this stub, visible columns are summed side by side by their wider preferred label or
		/// cell width, and the height is at least 18. OriginX, OriginY, SpanX and SpanY are
		/// ignored, whereas the real header area places labels by grid-bag layout from those
		/// values.
		/// </summary>
		public Size HeaderAreaSize
		{
			get
			{
				int width = 0, height = 0;
				foreach (UltraTreeNodeColumn column in this.columnSet.Columns)
				{
					if (!column.Visible) continue;
					width += Math.Max(column.LayoutInfo.PreferredLabelSize.Width, column.LayoutInfo.PreferredCellSize.Width);
					height = Math.Max(height, column.LayoutInfo.PreferredLabelSize.Height);
				}
				return new Size(width, this.columnSet.LabelPosition == NodeLayoutLabelPosition.None ? 0 : Math.Max(height, 18));
			}
		}
	}

	/// <summary>A set of columns whose cells nodes show.</summary>
	public partial class UltraTreeColumnSet : KeyedSubObjectBase
	{
		public UltraTreeColumnSet() : this(null) { }

		public UltraTreeColumnSet(string key) : base(key)
		{
			this.Columns = new TreeColumnsCollection(this);
			this.HookChild(this.Columns, PropertyIds.Columns);
			this.LayoutManager = new ColumnSetLayoutManager(this);
		}

		public TreeColumnsCollection Columns { get; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleColumnHeader { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public NodeLayoutLabelPosition LabelPosition { get; set; }
		public UltraTreeNodeColumn NodeTextColumn { get; set; }
		public AllowCellEdit AllowCellEdit { get; set; }
		public ColumnSetLayoutManager LayoutManager { get; }

		/// <summary>The tree that shows this column set (set when it becomes the tree's root or override column set).</summary>
		internal UltraTree Tree { get; set; }
	}

	public class ColumnSetsCollection : KeyedSubObjectsCollectionBase<UltraTreeColumnSet>
	{
		/// <summary>The tree whose column sets these are.</summary>
		public UltraTree Control { get; internal set; }

		public UltraTreeColumnSet Add() { return this.InternalAdd(new UltraTreeColumnSet()); }
		public UltraTreeColumnSet Add(string key) { return this.AddKeyed(new UltraTreeColumnSet(key)); }
		public UltraTreeColumnSet Add(UltraTreeColumnSet columnSet) { return this.Contains(columnSet) ? columnSet : this.InternalAdd(columnSet); }
	}

	public class UltraTreeColumnSettingsResolved
	{
		private readonly UltraTreeColumnSettings settings;
		internal UltraTreeColumnSettingsResolved(UltraTreeColumnSettings settings) { this.settings = settings; }
		public bool HasSeparateHeaderAreaInOutlookExpressViewStyle { get { return this.settings.Tree != null && this.settings.Tree.ViewStyle == ViewStyle.OutlookExpress && this.settings.RootColumnSet != null; } }
	}

	/// <summary>Column sets of the tree and the editing and sizing rules of their cells.</summary>
	public partial class UltraTreeColumnSettings : SubObjectBase
	{
		private UltraTreeColumnSet rootColumnSet;

		internal UltraTreeColumnSettings(UltraTree tree)
		{
			this.Tree = tree;
			this.ColumnSets.Control = tree;
			this.SettingsResolved = new UltraTreeColumnSettingsResolved(this);
			this.HookChild(this.ColumnSets, PropertyIds.ColumnSets);
		}

		internal UltraTree Tree { get; }
		public ColumnSetsCollection ColumnSets { get; } = new ColumnSetsCollection();
		public UltraTreeColumnSettingsResolved SettingsResolved { get; }
		public AllowCellEdit AllowCellEdit { get; set; }
		public LayoutSizing AllowCellSizing { get; set; }
		public GridBagLayoutAllowSpanSizing AllowCellSpanSizing { get; set; }
		public GridBagLayoutAllowMoving AllowColMoving { get; set; }
		public LayoutSizing AllowLabelSizing { get; set; }
		public GridBagLayoutAllowSpanSizing AllowLabelSpanSizing { get; set; }
		public DefaultableBoolean AutoFitColumns { get; set; }
		public UltraTreeColumnSet OutlookExpressDisplayColumnSet { get { return this.rootColumnSet; } }

		public UltraTreeColumnSet RootColumnSet
		{
			get { return this.rootColumnSet; }
			set
			{
				this.rootColumnSet = value;
				if (value != null)
				{
					value.Tree = this.Tree;
					this.ColumnSets.Add(value);
				}
			}
		}
	}

	/// <summary>The value and appearance of one column of one node.</summary>
	public class UltraTreeNodeCell
	{
		private object value;

		internal UltraTreeNodeCell(UltraTreeNode node, UltraTreeNodeColumn column) { this.Node = node; this.Column = column; }

		public UltraTreeNode Node { get; }
		public UltraTreeNodeColumn Column { get; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AllowCellEdit AllowEdit { get; set; }
		public string Text { get { return this.value?.ToString() ?? string.Empty; } }

		public object Value
		{
			get { return this.value; }
			set
			{
				if (Equals(this.value, value)) return;
				this.value = value;
				this.Node.Control?.Invalidate();
			}
		}
	}

	/// <summary>Cells of a node, made on first access of a column.</summary>
	public class UltraTreeNodeCellsCollection : IEnumerable<UltraTreeNodeCell>
	{
		private readonly UltraTreeNode node;
		private readonly Dictionary<UltraTreeNodeColumn, UltraTreeNodeCell> cells = new Dictionary<UltraTreeNodeColumn, UltraTreeNodeCell>();

		internal UltraTreeNodeCellsCollection(UltraTreeNode node) { this.node = node; }

		public UltraTreeNodeCell this[UltraTreeNodeColumn column]
		{
			get
			{
				UltraTreeNodeCell cell;
				if (!this.cells.TryGetValue(column, out cell))
					this.cells[column] = cell = new UltraTreeNodeCell(this.node, column);
				return cell;
			}
		}

		public UltraTreeNodeCell this[string key] { get { return this[this.Columns[key]]; } }
		public UltraTreeNodeCell this[int index] { get { return this[this.Columns[index]]; } }
		public int Count { get { return this.node.ColumnSetResolved == null ? 0 : this.Columns.Count; } }
		public bool Exists(string key) { return this.node.ColumnSetResolved != null && this.Columns.Exists(key); }

		private TreeColumnsCollection Columns
		{
			get
			{
				UltraTreeColumnSet set = this.node.ColumnSetResolved;
				if (set == null) throw new InvalidOperationException("The node has no column set.");
				return set.Columns;
			}
		}

		public IEnumerator<UltraTreeNodeCell> GetEnumerator()
		{
			foreach (UltraTreeNodeColumn column in this.Columns)
				yield return this[column];
		}

		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}

	/// <summary>A node of the tree: text, cells, check state, expansion and child nodes.</summary>
	public partial class UltraTreeNode : KeyedSubObjectBase, ISelectableItem
	{
		private string text;
		private bool expanded, visible = true, enabled = true, selected;
		private CheckState checkedState;
		private Override nodeOverride;

		public UltraTreeNode() : this(null, null) { }
		public UltraTreeNode(string key) : this(key, null) { }

		public UltraTreeNode(string key, string text) : base(key)
		{
			this.text = text;
			this.Nodes = new TreeNodesCollection(this);
			this.Cells = new UltraTreeNodeCellsCollection(this);
			this.HookChild(this.Nodes, PropertyIds.Nodes);
			this.SubObjectPropChanged += this.OnObjectPropChanged;
		}

		public TreeNodesCollection Nodes { get; }
		public UltraTreeNodeCellsCollection Cells { get; }
		/// <summary>Images shown left of the node's text, in order.</summary>
		public List<System.Drawing.Image> LeftImages { get; } = new List<System.Drawing.Image>();
		public TreeNodesCollection ParentNodesCollection { get; internal set; }
		public UltraTreeNode Parent { get { return this.ParentNodesCollection?.ParentNode; } }
		public UltraTree Control { get { return this.ParentNodesCollection?.Control; } }
		public int Index { get { return this.ParentNodesCollection == null ? -1 : this.ParentNodesCollection.IndexOf(this); } }
		public int Level { get { return this.Parent == null ? 0 : this.Parent.Level + 1; } }
		public bool HasNodes { get { return this.Nodes.Count > 0; } }
		public bool HasVisibleNodes { get { foreach (UltraTreeNode n in this.Nodes) if (n.Visible) return true; return false; } }
		public bool IsActive { get { return this.Control != null && this.Control.ActiveNode == this; } }
		public bool HasOverride { get { return this.nodeOverride != null; } }
		public Override Override { get { return this.nodeOverride ?? (this.nodeOverride = new Override()); } set { this.nodeOverride = value; } }
		public object ListObject { get; set; }
		/// <summary>
		/// Always joins with a backslash in this stub; the real node uses the tree's PathSeparator,
		/// which defaults to a backslash but can be changed.
		/// </summary>
		public string FullPath { get { return this.Parent == null ? this.Text : this.Parent.FullPath + "\\" + this.Text; } }

		public virtual string Text
		{
			get { return this.text ?? string.Empty; }
			set
			{
				if (this.text == value) return;
				this.text = value;
				this.Control?.DirtyLayout();
			}
		}

		public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.Control?.Invalidate(); } }

		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible == value) return;
				this.visible = value;
				this.Control?.DirtyLayout();
			}
		}

		/// <summary>Expands or collapses the node, raising the tree's Before/After Expand or Collapse events.</summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if (this.expanded == value) return;
				UltraTree tree = this.Control;
				if (tree != null && !tree.RaiseBeforeExpansionChange(this, value)) return;
				this.expanded = value;
				if (tree == null) return;
				tree.DirtyLayout();
				tree.RaiseAfterExpansionChange(this, value);
			}
		}

		/// <summary>The node's check box state; a change is announced by BeforeCheck (cancelable) and AfterCheck.</summary>
		public CheckState CheckedState
		{
			get { return this.checkedState; }
			set
			{
				if (this.checkedState == value) return;
				UltraTree tree = this.Control;
				if (tree != null && !tree.RaiseBeforeCheck(this, ref value)) return;
				this.checkedState = value;
				this.NotifyPropChange(PropertyIds.CheckedState);
				if (tree == null) return;
				tree.Invalidate();
				tree.RaiseAfterCheck(this);
			}
		}

		public bool Selected
		{
			get { return this.selected; }
			set
			{
				if (this.selected == value) return;
				UltraTree tree = this.Control;
				if (tree == null) { this.selected = value; return; }
				if (value) tree.SelectedNodes.Add(this); else tree.SelectedNodes.Remove(this);
			}
		}

		internal void SetSelectedFlag(bool value) { this.selected = value; }

		public UltraTreeColumnSet ColumnSetResolved
		{
			get
			{
				if (this.nodeOverride?.ColumnSet != null) return this.nodeOverride.ColumnSet;
				UltraTree tree = this.Control;
				if (tree == null) return null;
				return tree.NodeLevelOverrides.Find(this.Level)?.ColumnSet ?? tree.Override.ColumnSet ?? tree.ColumnSettings.RootColumnSet;
			}
		}

		public int ItemHeightResolved
		{
			get
			{
				if (this.nodeOverride != null && this.nodeOverride.ItemHeight > 0) return this.nodeOverride.ItemHeight;
				UltraTree tree = this.Control;
				if (tree == null) return 18;
				Override level = tree.NodeLevelOverrides.Find(this.Level);
				if (level != null && level.ItemHeight > 0) return level.ItemHeight;
				return tree.Override.ItemHeight > 0 ? tree.Override.ItemHeight : Math.Max(18, tree.Font.Height + 4);
			}
		}

		public NodeStyle NodeStyleResolved
		{
			get
			{
				if (this.nodeOverride != null && this.nodeOverride.NodeStyle != NodeStyle.Default) return this.nodeOverride.NodeStyle;
				UltraTree tree = this.Control;
				if (tree == null) return NodeStyle.Standard;
				Override level = tree.NodeLevelOverrides.Find(this.Level);
				if (level != null && level.NodeStyle != NodeStyle.Default) return level.NodeStyle;
				return tree.Override.NodeStyle == NodeStyle.Default ? NodeStyle.Standard : tree.Override.NodeStyle;
			}
		}

		/// <summary>True when every ancestor is expanded and visible.</summary>
		public bool IsInView
		{
			get
			{
				if (!this.visible) return false;
				for (UltraTreeNode p = this.Parent; p != null; p = p.Parent)
					if (!p.expanded || !p.visible) return false;
				return true;
			}
		}

		/// <summary>Position among the nodes currently shown (expanded ancestors), or -1.</summary>
		public int VisibleIndex { get { return this.Control == null ? -1 : this.Control.VisibleNodes.IndexOf(this); } }

		public UltraTreeNode NextVisibleNode { get { return this.Neighbour(1); } }
		public UltraTreeNode PrevVisibleNode { get { return this.Neighbour(-1); } }

		private UltraTreeNode Neighbour(int step)
		{
			if (this.Control == null) return null;
			List<UltraTreeNode> nodes = this.Control.VisibleNodes;
			int i = nodes.IndexOf(this) + step;
			return i >= 0 && i < nodes.Count && nodes.IndexOf(this) >= 0 ? nodes[i] : null;
		}

		public Rectangle Bounds { get { return this.UIElement?.Rect ?? Rectangle.Empty; } }

		/// <summary>The element showing this node, or null when it is scrolled out or hidden.</summary>
		public TreeNodeUIElement UIElement
		{
			get
			{
				UltraTree tree = this.Control;
				if (tree == null || !this.IsInView) return null;
				tree.UIElement.VerifyChildElements();
				NodeClientAreaUIElement area = tree.UIElement.NodeClientAreaUIElement;
				if (area == null) return null;
				area.VerifyChildElements();
				foreach (UIElement element in area.ChildElements)
					if (element is TreeNodeUIElement nodeElement && nodeElement.Node == this)
						return nodeElement;
				return null;
			}
		}

		public void BringIntoView() { this.BringIntoView(false); }

		/// <summary>Expands the ancestors and scrolls so that the node is shown.</summary>
		public void BringIntoView(bool includeChildren)
		{
			for (UltraTreeNode p = this.Parent; p != null; p = p.Parent)
				p.Expanded = true;
			this.Control?.ScrollIntoView(this);
		}

		public void ExpandAll() { this.ExpandAll(ExpandAllType.Always); }

		public void ExpandAll(ExpandAllType type)
		{
			if (type == ExpandAllType.Always || this.HasNodes) this.Expanded = true;
			foreach (UltraTreeNode child in this.Nodes) child.ExpandAll(type);
		}

		public void CollapseAll()
		{
			foreach (UltraTreeNode child in this.Nodes) child.CollapseAll();
			this.Expanded = false;
		}

		/// <summary>Moves the node into <paramref name="nodes"/> at <paramref name="index"/>.</summary>
		public void Reposition(TreeNodesCollection nodes, int index)
		{
			TreeNodesCollection old = this.ParentNodesCollection;
			if (old == nodes && index > this.Index) index--;
			old?.Detach(this);
			nodes.Insert(Math.Max(0, Math.Min(index, nodes.Count)), this);
		}

		public void Remove() { this.ParentNodesCollection?.Remove(this); }
	}

	/// <summary>Child nodes of the tree or of a node.</summary>
	public partial class TreeNodesCollection : KeyedSubObjectsCollectionBase<UltraTreeNode>
	{
		private readonly UltraTree tree;

		internal TreeNodesCollection(UltraTree tree) { this.tree = tree; }
		internal TreeNodesCollection(UltraTreeNode parentNode) { this.ParentNode = parentNode; }

		public UltraTreeNode ParentNode { get; }
		public UltraTree Control { get { return this.tree ?? this.ParentNode?.Control; } }

		public UltraTreeNode Add() { return this.Add(new UltraTreeNode()); }
		public UltraTreeNode Add(string key) { return this.Add(new UltraTreeNode(key)); }
		public UltraTreeNode Add(string key, string text) { return this.Add(new UltraTreeNode(key, text)); }
		public UltraTreeNode Add(UltraTreeNode node) { return this.Insert(this.Count, node); }
		public void AddRange(UltraTreeNode[] nodes) { foreach (UltraTreeNode node in nodes) this.Add(node); }
		public UltraTreeNode Insert(int index) { return this.Insert(index, new UltraTreeNode()); }
		public UltraTreeNode Insert(int index, string key, string text) { return this.Insert(index, new UltraTreeNode(key, text)); }

		public UltraTreeNode Insert(int index, UltraTreeNode node)
		{
			node.ParentNodesCollection?.Detach(node);
			this.InternalInsert(index, node);
			this.SortIfNeeded();
			return node;
		}

		internal void Detach(UltraTreeNode node) { this.InternalRemove(node); }

		protected override void OnItemAdded(UltraTreeNode item)
		{
			item.ParentNodesCollection = this;
			this.Control?.DirtyLayout();
		}

		protected override void OnItemRemoved(UltraTreeNode item)
		{
			UltraTree control = this.Control;
			item.ParentNodesCollection = null;
			control?.OnNodeRemoved(item);
		}

		/// <summary>Sorts by the resolved SortComparer, or by text, when the resolved Sort asks for it.</summary>
		internal void SortIfNeeded()
		{
			UltraTree control = this.Control;
			if (control == null || this.Count < 2) return;
			int level = this.ParentNode == null ? 0 : this.ParentNode.Level + 1;
			Override[] chain = { this.ParentNode != null && this.ParentNode.HasOverride ? this.ParentNode.Override : null, control.NodeLevelOverrides.Find(level), control.Override };
			SortType sort = SortType.Default;
			IComparer comparer = null;
			foreach (Override o in chain)
			{
				if (o == null) continue;
				if (sort == SortType.Default) sort = o.Sort;
				if (comparer == null) comparer = o.SortComparer;
			}
			if (sort != SortType.Ascending && sort != SortType.Descending) return;
			int sign = sort == SortType.Descending ? -1 : 1;
			List<UltraTreeNode> items = new List<UltraTreeNode>(this.List);
			Comparison<UltraTreeNode> compare = comparer != null
				? (Comparison<UltraTreeNode>)((a, b) => sign * comparer.Compare(a, b))
				: (a, b) => sign * string.Compare(a.Text, b.Text, StringComparison.CurrentCultureIgnoreCase);
			// stable sort, so equal nodes keep their order
			List<KeyValuePair<int, UltraTreeNode>> indexed = new List<KeyValuePair<int, UltraTreeNode>>();
			for (int i = 0; i < items.Count; i++) indexed.Add(new KeyValuePair<int, UltraTreeNode>(i, items[i]));
			indexed.Sort((a, b) => { int c = compare(a.Value, b.Value); return c != 0 ? c : a.Key.CompareTo(b.Key); });
			this.List.Clear();
			foreach (KeyValuePair<int, UltraTreeNode> pair in indexed) this.List.Add(pair.Value);
		}

		internal void SortRecursive()
		{
			this.SortIfNeeded();
			foreach (UltraTreeNode node in this.List) node.Nodes.SortRecursive();
		}
	}

	public class SelectedNodesCollection : SubObjectsCollectionBase<UltraTreeNode>
	{
		private readonly UltraTree tree;

		internal SelectedNodesCollection(UltraTree tree) { this.tree = tree; }

		public void Add(UltraTreeNode node)
		{
			if (this.Contains(node)) return;
			if (this.tree.SelectionTypeResolved == SelectType.None) return;
			if (!this.tree.RaiseBeforeSelect(node)) return;
			if (this.tree.SelectionTypeResolved != SelectType.Extended && this.tree.SelectionTypeResolved != SelectType.ExtendedAutoDrag)
				this.ClearSilently();
			this.InternalAdd(node);
			this.tree.RaiseAfterSelect();
		}

		public void AddRange(UltraTreeNode[] nodes) { foreach (UltraTreeNode node in nodes) this.Add(node); }

		public override void Remove(UltraTreeNode node)
		{
			if (this.InternalRemove(node)) this.tree.RaiseAfterSelect();
		}

		public override void Clear()
		{
			if (this.Count == 0) return;
			this.ClearSilently();
			this.tree.RaiseAfterSelect();
		}

		internal void ClearSilently() { base.Clear(); }

		protected override void OnItemAdded(UltraTreeNode item) { item.SetSelectedFlag(true); }
		protected override void OnItemRemoved(UltraTreeNode item) { item.SetSelectedFlag(false); }
	}

	/// <summary>Scroll state of the tree's two scroll bars.</summary>
	public class TreeScrollbarControl
	{
		private readonly UltraTree tree;
		private bool vShown, hShown;

		internal TreeScrollbarControl(UltraTree tree)
		{
			this.tree = tree;
			this.VerticalScroll = new ScrollBarInfo(Orientation.Vertical);
			this.HorizontalScroll = new ScrollBarInfo(Orientation.Horizontal);
		}

		public ScrollBarInfo VerticalScroll { get; }
		public ScrollBarInfo HorizontalScroll { get; }
		public int ScrollBarWidth { get { return SystemInformation.VerticalScrollBarWidth; } }
		public int ScrollBarHeight { get { return SystemInformation.HorizontalScrollBarHeight; } }

		public int HScrollPosition
		{
			get { return this.HorizontalScroll.Value; }
			set { this.HorizontalScroll.Value = value; this.tree.DirtyLayout(); }
		}

		public Rectangle VScrollRect
		{
			get
			{
				Rectangle r = this.tree.UIElement.RectInsideBorders;
				return new Rectangle(r.Right - this.ScrollBarWidth, r.Top, this.ScrollBarWidth, r.Height - (this.hShown ? this.ScrollBarHeight : 0));
			}
		}

		public Rectangle HScrollRect
		{
			get
			{
				Rectangle r = this.tree.UIElement.RectInsideBorders;
				return new Rectangle(r.Left, r.Bottom - this.ScrollBarHeight, r.Width - (this.vShown ? this.ScrollBarWidth : 0), this.ScrollBarHeight);
			}
		}

		public bool ShowIntersectionElement { get { return this.vShown && this.hShown; } }

		public Rectangle IntersectionElementRect
		{
			get
			{
				Rectangle r = this.tree.UIElement.RectInsideBorders;
				return new Rectangle(r.Right - this.ScrollBarWidth, r.Bottom - this.ScrollBarHeight, this.ScrollBarWidth, this.ScrollBarHeight);
			}
		}

		internal void SetShown(ScrollBarType type, bool shown)
		{
			if (type == ScrollBarType.Vertical) this.vShown = shown; else this.hShown = shown;
		}

		public void OnVerticalScroll(object sender, ScrollEventArgs e)
		{
			this.tree.ScrollToVisibleIndex(e.NewValue);
			this.tree.RaiseScroll(ScrollBarType.Vertical, e);
		}

		public void OnHorizontalScroll(object sender, ScrollEventArgs e)
		{
			this.tree.DirtyLayout();
			this.tree.RaiseScroll(ScrollBarType.Horizontal, e);
		}
	}

	public class VisibleNodesManager
	{
		private readonly UltraTree tree;
		internal VisibleNodesManager(UltraTree tree) { this.tree = tree; }
		public int MaxTopNodeVisibleIndex { get { return Math.Max(0, this.tree.VisibleNodes.Count - this.tree.RowsInView); } }
	}

	public class TreePrintDocument : System.Drawing.Printing.PrintDocument
	{
		public ColorRenderMode PrintColorStyle { get; set; }
	}

	/// <summary>Hierarchical tree control with optional columns per node.</summary>
	public partial class UltraTree : UltraControlBase, IUltraControl, IScrollableControl, ISelectionManager, ITreeDesignInfo
	{
		private UltraTreeNode activeNode;
		private UltraTreeNode topNode;
		private Override treeOverride = new Override();
		private UltraTreeUIElement uiElement;
		private bool horizontalShown, verticalShown;
		private int metricsVersion;

		public UltraTree()
		{
			this.Nodes = new TreeNodesCollection(this);
			this.SelectedNodes = new SelectedNodesCollection(this);
			this.ColumnSettings = new UltraTreeColumnSettings(this);
			this.ColumnSettings.SubObjectPropChanged += this.OnColumnSettingsPropChanged;
			this.treeOverride.Tree = this;
			this.ScrollbarControl = new TreeScrollbarControl(this);
			this.VisibleNodesManager = new VisibleNodesManager(this);
			this.SetStyle(ControlStyles.Selectable, true);
			this.TabStop = true;
		}

		public event AfterNodeChangedEventHandler AfterActivate;
		public event BeforeNodeChangedEventHandler BeforeActivate;
		public event AfterNodeChangedEventHandler AfterExpand;
		public event BeforeNodeChangedEventHandler BeforeExpand;
		public event AfterNodeChangedEventHandler AfterCollapse;
		public event BeforeNodeChangedEventHandler BeforeCollapse;
		public event AfterNodeChangedEventHandler AfterCheck;
		public event BeforeCheckEventHandler BeforeCheck;
		public event AfterNodeSelectEventHandler AfterSelect;
		public event AfterColumnMovedEventHandler AfterColumnMoved;
		public event TreeScrollEventHandler Scroll;
		public event EventHandler SelectionDragStart;

		public TreeNodesCollection Nodes { get; }
		public SelectedNodesCollection SelectedNodes { get; }
		public UltraTreeColumnSettings ColumnSettings { get; }
		public NodeLevelOverridesCollection NodeLevelOverrides { get; } = new NodeLevelOverridesCollection();
		public AppearancesCollection Appearances { get; } = new AppearancesCollection();
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public TreeEventManager EventManager { get; } = new TreeEventManager();
		public TreeKeyActionMappingsCollection KeyActionMappings { get; } = new TreeKeyActionMappingsCollection();
		public IUIElementDrawFilter DrawFilter { get; set; }
		public IUIElementCreationFilter CreationFilter { get; set; }
		public ImageList ImageList { get; set; }
		public Color ImageTransparentColor { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public bool HideSelection { get; set; } = true;
		public bool ShowLines { get; set; } = true;
		public bool ShowRootLines { get; set; } = true;
		public DefaultableBoolean DrawsFocusRect { get; set; }
		public SelectionBehavior SelectionBehavior { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ViewStyle ViewStyle { get; set; }
		public UltraTreeDisplayStyle DisplayStyle { get; set; }
		public Size ExpansionIndicatorSize { get; set; } = new Size(9, 9);
		public int Indent { get; set; } = 16;
		public bool IsPrint { get; set; }
		public TreePrintDocument PrintDocument { get; } = new TreePrintDocument();
		public TreeScrollbarControl ScrollbarControl { get; }
		public VisibleNodesManager VisibleNodesManager { get; }

		public Override Override
		{
			get { return this.treeOverride; }
			set { this.treeOverride = value ?? new Override(); this.treeOverride.Tree = this; if (this.treeOverride.ColumnSet != null) this.treeOverride.ColumnSet.Tree = this; this.DirtyLayout(); }
		}

		public UltraTreeUIElement UIElement
		{
			get
			{
				if (this.uiElement == null)
					this.uiElement = new UltraTreeUIElement(this) { Rect = this.ClientRectangle };
				return this.uiElement;
			}
		}

		/// <summary>The node with the focus; a change raises BeforeActivate (cancelable) and AfterActivate.</summary>
		public UltraTreeNode ActiveNode
		{
			get { return this.activeNode; }
			set
			{
				if (this.activeNode == value) return;
				if (value != null && this.EventManager.IsEnabled(EventGroups.BeforeEvents))
				{
					CancelableNodeEventArgs args = new CancelableNodeEventArgs(value);
					this.BeforeActivate?.Invoke(this, args);
					if (args.Cancel) return;
				}
				this.activeNode = value;
				this.Invalidate();
				if (value != null && this.EventManager.IsEnabled(EventGroups.AfterEvents))
					this.AfterActivate?.Invoke(this, new NodeEventArgs(value));
			}
		}

		public UltraTreeNode TopNode
		{
			get
			{
				List<UltraTreeNode> visible = this.VisibleNodes;
				if (this.topNode == null || !visible.Contains(this.topNode))
					this.topNode = visible.Count > 0 ? visible[0] : null;
				return this.topNode;
			}
			set { this.topNode = value; this.DirtyLayout(); }
		}

		internal SelectType SelectionTypeResolved { get { return this.treeOverride.SelectionType == SelectType.Default ? SelectType.Single : this.treeOverride.SelectionType; } }
		public UIElementBorderStyle BorderStyleResolved { get { return this.BorderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.BorderStyle; } }
		public bool UseOsThemesResolved { get { return this.UseOsThemes != DefaultableBoolean.False; } }
		public UltraTreeDisplayStyle DisplayStyleResolved { get { return this.DisplayStyle == UltraTreeDisplayStyle.Default ? UltraTreeDisplayStyle.Standard : this.DisplayStyle; } }

		/// <summary>All nodes shown when scrolled fully: visible nodes whose ancestors are expanded, in display order.</summary>
		public List<UltraTreeNode> VisibleNodes
		{
			get
			{
				List<UltraTreeNode> result = new List<UltraTreeNode>();
				AddVisible(this.Nodes, result);
				return result;
			}
		}

		private static void AddVisible(TreeNodesCollection nodes, List<UltraTreeNode> result)
		{
			foreach (UltraTreeNode node in nodes)
			{
				if (!node.Visible) continue;
				result.Add(node);
				if (node.Expanded) AddVisible(node.Nodes, result);
			}
		}

		internal int RowHeight { get { return this.treeOverride.ItemHeight > 0 ? this.treeOverride.ItemHeight : Math.Max(18, this.Font.Height + 4); } }
		internal int RowsInView { get { return Math.Max(1, this.UIElement.RectInsideBorders.Height / Math.Max(1, this.RowHeight)); } }
		public bool AllVisibleNodesAreInView { get { return this.VisibleNodes.Count <= this.RowsInView; } }

		public UltraTreeNode GetNodeByKey(string key) { return Find(this.Nodes, key); }

		private static UltraTreeNode Find(TreeNodesCollection nodes, string key)
		{
			foreach (UltraTreeNode node in nodes)
			{
				if (string.Equals(node.Key, key, StringComparison.OrdinalIgnoreCase)) return node;
				UltraTreeNode found = Find(node.Nodes, key);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>The node shown at <paramref name="point"/> (client coordinates), or null.</summary>
		public UltraTreeNode GetNodeFromPoint(Point point)
		{
			UIElement element = this.UIElement.ElementFromPoint(point);
			return element?.GetContext(typeof(UltraTreeNode)) as UltraTreeNode;
		}

		public UltraTreeNode GetNodeFromPoint(int x, int y) { return this.GetNodeFromPoint(new Point(x, y)); }

		public void ExpandAll() { this.ExpandAll(ExpandAllType.Always); }
		public void ExpandAll(ExpandAllType type) { foreach (UltraTreeNode node in this.Nodes) node.ExpandAll(type); }
		public void CollapseAll() { foreach (UltraTreeNode node in this.Nodes) node.CollapseAll(); }
		public void RefreshSort() { this.RefreshSort(false); }
		public void RefreshSort(bool recursive) { if (recursive) this.Nodes.SortRecursive(); else this.Nodes.SortIfNeeded(); this.DirtyLayout(); }

		public override void EndInit()
		{
			base.EndInit();
			this.DirtyLayout();
		}

		protected override void OnEndUpdate()
		{
			this.DirtyLayout();
			base.OnEndUpdate();
		}

		internal void DirtyLayout()
		{
			if (this.uiElement == null) return;
			this.uiElement.DirtyChildElements(false);
			this.uiElement.NodeClientAreaUIElement?.DirtyChildElements(false);
			if (!this.IsUpdating) this.Invalidate();
		}

		internal void BumpMetricsVersion() { this.metricsVersion++; }
		internal int MetricsVersion { get { return this.metricsVersion; } }

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			this.UIElement.Rect = this.ClientRectangle;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			this.UIElement.FontChanged();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The element tree is drawn here only when a DrawFilter is set; the real UltraTree
			// paints its elements on every paint, with or without a filter.
			if (this.DrawFilter != null)
				this.UIElement.DrawWithFilter(this.DrawFilter, e.Graphics, e.ClipRectangle);
		}

		internal void OnNodeRemoved(UltraTreeNode node)
		{
			if (this.activeNode != null && (this.activeNode == node || IsDescendant(this.activeNode, node)))
				this.activeNode = null;
			if (this.topNode == node) this.topNode = null;
			if (node.Selected) this.SelectedNodes.Remove(node);
			this.DirtyLayout();
		}

		private static bool IsDescendant(UltraTreeNode node, UltraTreeNode ancestor)
		{
			for (UltraTreeNode p = node.Parent; p != null; p = p.Parent)
				if (p == ancestor) return true;
			return false;
		}

		internal bool RaiseBeforeExpansionChange(UltraTreeNode node, bool expanding)
		{
			if (!this.EventManager.IsEnabled(EventGroups.BeforeEvents)) return true;
			CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
			(expanding ? this.BeforeExpand : this.BeforeCollapse)?.Invoke(this, args);
			return !args.Cancel;
		}

		internal void RaiseAfterExpansionChange(UltraTreeNode node, bool expanded)
		{
			if (this.EventManager.IsEnabled(EventGroups.AfterEvents))
				(expanded ? this.AfterExpand : this.AfterCollapse)?.Invoke(this, new NodeEventArgs(node));
		}

		internal bool RaiseBeforeCheck(UltraTreeNode node, ref CheckState newValue)
		{
			if (!this.EventManager.IsEnabled(EventGroups.BeforeEvents)) return true;
			BeforeCheckEventArgs args = new BeforeCheckEventArgs(node, newValue);
			this.BeforeCheck?.Invoke(this, args);
			newValue = args.NewValue;
			return !args.Cancel;
		}

		internal void RaiseAfterCheck(UltraTreeNode node)
		{
			if (this.EventManager.IsEnabled(EventGroups.AfterEvents))
				this.AfterCheck?.Invoke(this, new NodeEventArgs(node));
		}

		internal void RaiseAfterSelect()
		{
			this.Invalidate();
			if (this.EventManager.IsEnabled(EventGroups.AfterEvents))
				this.AfterSelect?.Invoke(this, new SelectEventArgs(this.SelectedNodes));
		}

		internal void RaiseScroll(ScrollBarType type, ScrollEventArgs e)
		{
			if (this.EventManager.IsEnabled(EventGroups.AfterEvents))
				this.Scroll?.Invoke(this, new TreeScrollEventArgs(type, e));
		}

		/// <summary>Raises AfterColumnMoved for <paramref name="column"/> after moving it to <paramref name="index"/>.</summary>
		public void MoveColumn(UltraTreeNodeColumn column, int index)
		{
			column.ColumnSet.Columns.Move(column, index);
			this.AfterColumnMoved?.Invoke(this, new AfterColumnMovedEventArgs(column));
		}

		internal void ScrollToVisibleIndex(int index)
		{
			List<UltraTreeNode> visible = this.VisibleNodes;
			if (visible.Count == 0) return;
			this.topNode = visible[Math.Max(0, Math.Min(index, visible.Count - 1))];
			this.ScrollbarControl.VerticalScroll.Value = visible.IndexOf(this.topNode);
			this.DirtyLayout();
		}

		internal void ScrollIntoView(UltraTreeNode node)
		{
			List<UltraTreeNode> visible = this.VisibleNodes;
			int index = visible.IndexOf(node);
			if (index < 0) return;
			int top = visible.IndexOf(this.TopNode);
			if (index < top) this.ScrollToVisibleIndex(index);
			else if (index >= top + this.RowsInView) this.ScrollToVisibleIndex(index - this.RowsInView + 1);
		}

		bool IScrollableControl.IsScrollShown(ScrollBarType scrollBarType)
		{
			if (scrollBarType == ScrollBarType.Vertical)
				return !this.AllVisibleNodesAreInView;
			NodeClientAreaUIElement area = this.uiElement?.NodeClientAreaUIElement;
			return area != null && area.ContentWidth > this.UIElement.RectInsideBorders.Width;
		}

		public void ShowScrollBar(ScrollBarType type, bool show)
		{
			if (type == ScrollBarType.Vertical) this.verticalShown = show; else this.horizontalShown = show;
			this.ScrollbarControl.SetShown(type, show);
		}

		public int GetScrollPosition(ScrollBarType type)
		{
			return type == ScrollBarType.Vertical ? this.VisibleNodes.IndexOf(this.TopNode) : this.ScrollbarControl.HScrollPosition;
		}

		public void ResolveBorderProperties(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			appearance.MergeAppearance(this.Appearance, ref requestedProps);
		}

		public KeyActionMappingsBase GetKeyActionMappings() { return this.KeyActionMappings; }

		/// <summary>The tree's state flags the key mappings test: active node and its expansion.</summary>
		public long GetCurrentState()
		{
			UltraTreeState state = UltraTreeState.Normal;
			UltraTreeNode node = this.activeNode;
			if (node != null)
			{
				state |= UltraTreeState.NodeActive;
				if (node.HasVisibleNodes)
					state |= node.Expanded ? UltraTreeState.ExpansionIndicatorVisibleAndExpanded : UltraTreeState.ExpansionIndicatorVisibleAndCollapsed;
				if (node.Parent != null) state |= UltraTreeState.NodeHasParent;
				if (node.PrevVisibleNode == null) state |= UltraTreeState.IsFirstNode;
				if (node.NextVisibleNode == null) state |= UltraTreeState.IsLastNode;
			}
			return (long)state;
		}

		public bool PerformKeyAction(Enum actionCode, bool shiftKeyDown, bool ctlKeyDown) { return this.PerformAction((UltraTreeAction)actionCode, shiftKeyDown, ctlKeyDown); }
		public bool PerformAction(UltraTreeAction action) { return this.PerformAction(action, false, false); }

		/// <summary>Carries out a navigation or expansion action on the active node.</summary>
		public bool PerformAction(UltraTreeAction action, bool shiftKeyDown, bool ctlKeyDown)
		{
			List<UltraTreeNode> visible = this.VisibleNodes;
			UltraTreeNode node = this.activeNode;
			int index = node == null ? -1 : visible.IndexOf(node);
			UltraTreeNode target = null;
			switch (action)
			{
				case UltraTreeAction.ActivateNextNode: target = index + 1 < visible.Count ? visible[index + 1] : null; break;
				case UltraTreeAction.ActivatePreviousNode: target = index > 0 ? visible[index - 1] : null; break;
				case UltraTreeAction.ActivateParent: target = node?.Parent; break;
				case UltraTreeAction.ActivateFirstChild: target = node != null && node.Expanded && node.HasVisibleNodes ? node.NextVisibleNode : null; break;
				case UltraTreeAction.FirstVisibleNode: target = visible.Count > 0 ? visible[0] : null; break;
				case UltraTreeAction.LastVisibleNode: target = visible.Count > 0 ? visible[visible.Count - 1] : null; break;
				case UltraTreeAction.PageUp: target = visible.Count > 0 ? visible[Math.Max(0, index - this.RowsInView)] : null; break;
				case UltraTreeAction.PageDown: target = visible.Count > 0 ? visible[Math.Min(visible.Count - 1, index + this.RowsInView)] : null; break;
				case UltraTreeAction.Collapse: if (node == null) return false; node.Expanded = false; return true;
				case UltraTreeAction.Expand: if (node == null) return false; node.Expanded = true; return true;
				case UltraTreeAction.ToggleExpansion: if (node == null) return false; node.Expanded = !node.Expanded; return true;
				case UltraTreeAction.ToggleCheck:
					if (node == null) return false;
					node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
					return true;
			}
			if (target == null) return false;
			this.ActiveNode = target;
			if (this.activeNode == target)
			{
				this.SelectedNodes.Add(target);
				this.ScrollIntoView(target);
			}
			return true;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown: return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			if (this.KeyActionMappings.PerformMatching(e.KeyCode, this.GetCurrentState(), SpecialKeysOf(e), action => this.PerformKeyAction(action, e.Shift, e.Control)))
				e.Handled = true;
			else if (e.KeyCode == Keys.Space && this.activeNode != null && this.activeNode.NodeStyleResolved != NodeStyle.Standard)
			{
				this.PerformAction(UltraTreeAction.ToggleCheck);
				e.Handled = true;
			}
		}

		internal static SpecialKeys SpecialKeysOf(KeyEventArgs e)
		{
			return (e.Shift ? SpecialKeys.Shift : 0) | (e.Control ? SpecialKeys.Ctrl : 0) | (e.Alt ? SpecialKeys.Alt : 0);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!this.Focused) this.Focus();
			UIElement element = this.UIElement.ElementFromPoint(e.Location);
			if (element == null) return;
			UltraTreeNode node = element.GetContext(typeof(UltraTreeNode)) as UltraTreeNode;
			if (node == null || !node.Enabled) return;
			if (element is CheckIndicatorUIElement)
			{
				node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
				return;
			}
			if (element is ExpansionIndicatorUIElement)
			{
				node.Expanded = !node.Expanded;
				return;
			}
			this.ActiveNode = node;
			if (this.activeNode == node && e.Button == MouseButtons.Left)
				this.SelectedNodes.Add(node);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left && this.SelectedNodes.Count > 0 && this.SelectionTypeResolved != SelectType.None)
				this.SelectionDragStart?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (this.activeNode != null && this.treeOverride.NodeDoubleClickAction != NodeDoubleClickAction.None && this.activeNode.HasVisibleNodes)
				this.activeNode.Expanded = !this.activeNode.Expanded;
		}
	}

	/// <summary>Area of the tree that shows the node rows.</summary>
	public class NodeClientAreaUIElement : UIElement
	{
		internal NodeClientAreaUIElement(UltraTreeUIElement parent) : base(parent) { }

		private UltraTree Tree { get { return (UltraTree)this.Control; } }
		internal int ContentWidth { get; private set; }

		/// <summary>One <see cref="TreeNodeUIElement"/> per node row in view, starting at the top node.</summary>
		protected override void PositionChildElements()
		{
			UltraTree tree = this.Tree;
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			List<UltraTreeNode> visible = tree.VisibleNodes;
			UltraTreeNode top = tree.TopNode;
			int start = top == null ? 0 : Math.Max(0, visible.IndexOf(top));
			Rectangle area = this.Rect;
			int y = area.Top;
			int x0 = area.Left - tree.ScrollbarControl.HScrollPosition;
			this.ContentWidth = 0;
			for (int i = start; i < visible.Count && y < area.Bottom; i++)
			{
				UltraTreeNode node = visible[i];
				int height = node.ItemHeightResolved;
				TreeNodeUIElement element = null;
				if (old != null)
					foreach (UIElement e in old)
						if (e is TreeNodeUIElement n && n.Node == node) { element = n; break; }
				if (element == null) element = new TreeNodeUIElement(this, node);
				int indent = tree.Indent * (node.Level + (tree.ShowRootLines ? 1 : 0));
				// Text width is estimated as seven pixels per character plus 40 rather than
				// measured with the font as the real control does. ContentWidth and the horizontal
				// scroll bar test only roughly follow the real text widths.
				int width = Math.Max(area.Width, indent + node.Text.Length * 7 + 40);
				element.Rect = new Rectangle(x0 + 1, y, width - 1, height);
				element.DirtyChildElements(false);
				this.ChildElements.Add(element);
				this.ContentWidth = Math.Max(this.ContentWidth, indent + node.Text.Length * 7 + 40);
				y += height;
			}
		}
	}

	/// <summary>One node row: expansion indicator, check box and the selectable part.</summary>
	public class TreeNodeUIElement : UIElement
	{
		internal TreeNodeUIElement(UIElement parent, UltraTreeNode node) : base(parent) { this.Node = node; this.PrimaryContext = node; }

		public UltraTreeNode Node { get; }

		protected override void PositionChildElements()
		{
			UltraTree tree = this.Node.Control;
			if (tree == null) return;
			Rectangle r = this.Rect;
			int x = r.Left + tree.Indent * this.Node.Level;
			this.childElementsCollection = null;
			if (this.Node.HasVisibleNodes)
				this.ChildElements.Add(new ExpansionIndicatorUIElement(this) { Rect = new Rectangle(x + 3, r.Top + (r.Height - 9) / 2, 9, 9) });
			x += tree.ShowRootLines || this.Node.Level > 0 ? tree.Indent : 0;
			NodeStyle style = this.Node.NodeStyleResolved;
			if (style == NodeStyle.CheckBox || style == NodeStyle.CheckBoxTriState || style == NodeStyle.OptionButton)
			{
				CheckIndicatorUIElement check = new CheckIndicatorUIElement(this) { CheckState = this.Node.CheckedState, ThreeState = style == NodeStyle.CheckBoxTriState };
				check.Rect = new Rectangle(x, r.Top + (r.Height - check.CheckSize.Height) / 2, check.CheckSize.Width, check.CheckSize.Height);
				this.ChildElements.Add(check);
				x += check.CheckSize.Width + 3;
			}
			this.ChildElements.Add(new NodeSelectableAreaUIElement(this, this.Node) { Rect = new Rectangle(x, r.Top, Math.Max(0, r.Right - x), r.Height) });
		}
	}

	public class ExpansionIndicatorUIElement : UIElement
	{
		internal ExpansionIndicatorUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>Selectable part of a node row: its text or its cells.</summary>
	public class NodeSelectableAreaUIElement : UIElement
	{
		internal NodeSelectableAreaUIElement(UIElement parent, UltraTreeNode node) : base(parent) { this.Node = node; }

		public UltraTreeNode Node { get; }

		protected override void PositionChildElements()
		{
			Rectangle r = this.Rect;
			UltraTreeColumnSet set = this.Node.ColumnSetResolved;
			if (set == null)
			{
				this.ChildElements.Add(new ImageAndTextUIElement.ImageAndTextDependentTextUIElement(this) { Rect = r, Text = this.Node.Text });
				return;
			}
			int x = r.Left;
			foreach (UltraTreeNodeColumn column in set.Columns)
			{
				if (!column.Visible) continue;
				// This stub puts cells in one row, left to right in collection order, at the
				// PreferredCellSize width or 100 when that is unset. Origin, span and auto-size
				// settings are ignored, whereas the real control places cells by grid-bag layout.
				int width = column.LayoutInfo.PreferredCellSize.Width > 0 ? column.LayoutInfo.PreferredCellSize.Width : 100;
				UltraTreeNodeCellUIElement cell = new UltraTreeNodeCellUIElement(this, this.Node.Cells[column]) { Rect = new Rectangle(x, r.Top, width, r.Height) };
				this.ChildElements.Add(cell);
				x += width;
			}
		}
	}

	/// <summary>One cell of a node row.</summary>
	public class UltraTreeNodeCellUIElement : UIElement
	{
		internal UltraTreeNodeCellUIElement(UIElement parent, UltraTreeNodeCell cell) : base(parent) { this.Cell = cell; this.PrimaryContext = cell; }

		public UltraTreeNodeCell Cell { get; }
		public object SelectableItem { get { return this.Cell.Node; } }

		protected override void PositionChildElements()
		{
			Rectangle r = this.Rect;
			// A single square button element takes the right end of the cell however many right
			// buttons the editor has; the real cell shows one element per editor button.
			if (this.Cell.Column.EditorComponent is UltraWinEditors.UltraTextEditor editor && editor.ButtonsRight.Count > 0)
			{
				this.ChildElements.Add(new EditorWithTextDisplayTextUIElement(this) { Rect = new Rectangle(r.Left, r.Top, Math.Max(0, r.Width - r.Height), r.Height), Text = this.Cell.Text });
				this.ChildElements.Add(new EditorButtonUIElement(this) { Rect = new Rectangle(r.Right - r.Height, r.Top, r.Height, r.Height) });
			}
			else
				this.ChildElements.Add(new EditorWithTextDisplayTextUIElement(this) { Rect = r, Text = this.Cell.Text });
		}
	}

	/// <summary>Header of a column in the column header area.</summary>
	public class UltraTreeNodeColumnHeaderUIElement : UIElement
	{
		internal UltraTreeNodeColumnHeaderUIElement(UIElement parent, UltraTreeNodeColumn column) : base(parent) { this.Column = column; this.PrimaryContext = column; }
		public UltraTreeNodeColumn Column { get; }
	}

	/// <summary>Strip of column headers above the nodes.</summary>
	public class ColumnHeaderAreaUIElement : UIElement
	{
		private UltraTreeColumnSet columnSet;

		internal ColumnHeaderAreaUIElement(UIElement parent, UltraTreeColumnSet columnSet) : base(parent) { this.columnSet = columnSet; }

		internal void Initialize(UltraTreeColumnSet set) { this.columnSet = set; this.DirtyChildElements(false); }

		protected override void PositionChildElements()
		{
			this.childElementsCollection = null;
			Rectangle r = this.Rect;
			int x = r.Left;
			foreach (UltraTreeNodeColumn column in this.columnSet.Columns)
			{
				if (!column.Visible) continue;
				// Headers use the same one-row, side-by-side placement as the header area size
				// above, with 100 as the fallback width, rather than the real control's grid-bag
				// placement by origin and span.
				int width = Math.Max(column.LayoutInfo.PreferredLabelSize.Width, column.LayoutInfo.PreferredCellSize.Width);
				if (width <= 0) width = 100;
				this.ChildElements.Add(new UltraTreeNodeColumnHeaderUIElement(this, column) { Rect = new Rectangle(x, r.Top, width, r.Height) });
				x += width;
			}
		}
	}

	public class HorizontalScrollbarUIElement : ScrollBarUIElement
	{
		private UltraTree ultraTree;

		internal HorizontalScrollbarUIElement(UIElement parent, ScrollBarInfo scrollInfo) : base(parent, scrollInfo) { }

		internal void initialize(UltraTree tree)
		{
			this.ultraTree = tree;
			this.PrimaryContext = tree;
		}

		public UltraTree UltraTree { get { return this.ultraTree; } }
		internal void ResetScrollInfo() { this.Reset(null); }
	}

	public class ScrollbarIntersectionUIElement : UIElement
	{
		internal ScrollbarIntersectionUIElement(UIElement parent) : base(parent) { }
	}

	internal static class TreeUtils
	{
		internal static void FocusControl(Control control)
		{
			if (control.CanFocus) control.Focus();
		}
	}
}
