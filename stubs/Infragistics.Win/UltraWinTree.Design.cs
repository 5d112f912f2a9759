// Stand-in for the parts of Infragistics.Win.UltraWinTree the tree designer uses (selection manager, column set layout settings, binary layout persistence, designer dialogs and the column set designer's adorners and column list), written from this repository's callers (fragment Infragistics.Win.Design).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinTree
{
	public enum NodeLayoutLabelStyle { Default, SeparateCell, WithCellData }
	public enum NodeConnectorStyle { Default, None, Dotted, Dashed, Solid, Inset }
	public enum TipStyleNode { Default, Show, Hide }

	public class BeforeSelectEventArgs : CancelEventArgs
	{
		public BeforeSelectEventArgs(UltraTreeNode[] newSelections) { this.NewSelections = newSelections; }
		/// <summary>The nodes that would be selected.</summary>
		public UltraTreeNode[] NewSelections { get; }
	}

	public delegate void BeforeSelectEventHandler(object sender, BeforeSelectEventArgs e);

	public class DataSourceEventArgs : EventArgs
	{
		public DataSourceEventArgs(object oldDataSource, object newDataSource) { this.OldDataSource = oldDataSource; this.NewDataSource = newDataSource; }
		public object OldDataSource { get; }
		public object NewDataSource { get; }
	}

	public delegate void DataSourceEventHandler(object sender, DataSourceEventArgs e);

	/// <summary>What the tree's designers set and hear on the tree.</summary>
	internal interface ITreeDesignInfo
	{
		/// <summary>Makes a drag on a cell change its span instead of its size.</summary>
		bool ForceSpanResizeMode { get; set; }
		/// <summary>Keeps a dragged column from being dropped over another.</summary>
		bool PreventColumnOverlap { get; set; }
		event DataSourceEventHandler BeforeDataSourceChanged;
	}

	/// <summary>Strategy of the tree's selection type.</summary>
	internal sealed class TreeSelectionStrategy : ISelectionStrategy
	{
		public TreeSelectionStrategy(SelectType selectType) { this.SelectType = selectType; }
		public SelectType SelectType { get; }
		public bool IsMultiSelect { get { return this.SelectType == SelectType.Extended || this.SelectType == SelectType.ExtendedAutoDrag; } }
	}

	public partial class UltraTree
	{
		private object dataSource;
		private string dataMember;
		private ISelectableItem pivotItem, snakingItem;
		private readonly List<UltraTreeNode> initialSelection = new List<UltraTreeNode>();
		private bool forceSpanResizeMode, preventColumnOverlap, isDragSelecting;
		private DataSourceEventHandler beforeDataSourceChanged;
		/// <summary>Set by the column sets editor while it edits, so the tree does not report each change.</summary>
		internal bool preventPropChangeNotification;

		public event BeforeSelectEventHandler BeforeSelect;

		public NodeConnectorStyle NodeConnectorStyle { get; set; }

		/// <summary>The list the tree shows; changing it tells the designer first.</summary>
		[AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return this.dataSource; }
			set
			{
				if (this.dataSource == value) return;
				this.beforeDataSourceChanged?.Invoke(this, new DataSourceEventArgs(this.dataSource, value));
				this.dataSource = value;
			}
		}

		public string DataMember { get { return this.dataMember; } set { this.dataMember = value; } }

		bool ITreeDesignInfo.ForceSpanResizeMode { get { return this.forceSpanResizeMode; } set { this.forceSpanResizeMode = value; } }
		bool ITreeDesignInfo.PreventColumnOverlap { get { return this.preventColumnOverlap; } set { this.preventColumnOverlap = value; } }
		event DataSourceEventHandler ITreeDesignInfo.BeforeDataSourceChanged { add { this.beforeDataSourceChanged += value; } remove { this.beforeDataSourceChanged -= value; } }

		internal bool RaiseBeforeSelect(UltraTreeNode node)
		{
			BeforeSelectEventArgs args = new BeforeSelectEventArgs(new[] { node });
			this.OnBeforeSelect(args);
			return !args.Cancel;
		}

		protected virtual void OnBeforeSelect(BeforeSelectEventArgs e)
		{
			if (this.EventManager.IsEnabled(EventGroups.BeforeEvents)) this.BeforeSelect?.Invoke(this, e);
		}

		protected virtual ISelectionManager GetSelectionManager() { return this; }

		private void OnColumnSettingsPropChanged(PropChangeInfo info) { this.NotifyPropChange(PropertyIds.ColumnSettings, info); }

		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (this.preventPropChangeNotification) return;
			base.OnPropertyChanged(e);
		}

		#region ISelectionManager

		Control ISelectionManager.GetControl() { return this; }

		bool ISelectionManager.SelectItem(ISelectableItem item, bool forceToggle)
		{
			if (!(item is UltraTreeNode node)) return false;
			if (forceToggle && node.Selected) this.SelectedNodes.Remove(node); else this.SelectedNodes.Add(node);
			return true;
		}

		bool ISelectionManager.UnselectItem(ISelectableItem item, bool forceToggle)
		{
			if (!(item is UltraTreeNode node) || !node.Selected) return false;
			this.SelectedNodes.Remove(node);
			return true;
		}

		private IEnumerable<UltraTreeNode> RangeTo(ISelectableItem item)
		{
			List<UltraTreeNode> visible = this.VisibleNodes;
			int a = visible.IndexOf(this.pivotItem as UltraTreeNode), b = visible.IndexOf(item as UltraTreeNode);
			if (b < 0) return Enumerable.Empty<UltraTreeNode>();
			if (a < 0) a = b;
			return visible.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1);
		}

		bool ISelectionManager.SelectRange(ISelectableItem item, bool forceToggle)
		{
			foreach (UltraTreeNode node in this.RangeTo(item).ToList())
				if (forceToggle && node.Selected) this.SelectedNodes.Remove(node); else this.SelectedNodes.Add(node);
			return true;
		}

		bool ISelectionManager.UnselectRange(ISelectableItem item, bool forceToggle)
		{
			foreach (UltraTreeNode node in this.RangeTo(item).ToList()) this.SelectedNodes.Remove(node);
			return true;
		}

		bool ISelectionManager.ActivateItem(ISelectableItem item)
		{
			if (!(item is UltraTreeNode node)) return false;
			this.ActiveNode = node;
			return this.ActiveNode == node;
		}

		ISelectableItem ISelectionManager.ItemNearestPoint(Point point, ISelectableItem item) { return this.GetNodeFromPoint(point) ?? item; }

		bool ISelectionManager.IsItemSelectableWithCurrentSelection(ISelectableItem item)
		{
			return item is UltraTreeNode node && node.Enabled && this.SelectionTypeResolved != SelectType.None;
		}

		bool ISelectionManager.IsMaxSelectedItemsExceeded(ISelectableItem item)
		{
			return !new TreeSelectionStrategy(this.SelectionTypeResolved).IsMultiSelect && this.SelectedNodes.Count > 0 && !this.SelectedNodes.Contains(item as UltraTreeNode);
		}

		/// <summary>A disabled node is not selected; its place is taken by nothing.</summary>
		void ISelectionManager.TranslateItem(ref ISelectableItem item)
		{
			if (item is UltraTreeNode node && !node.Enabled) item = null;
		}

		ISelectableItem ISelectionManager.GetPivotItem(ISelectableItem item) { return this.pivotItem ?? item; }
		void ISelectionManager.SetPivotItem(ISelectableItem item, bool isRangeSelect) { if (!isRangeSelect || this.pivotItem == null) this.pivotItem = item; }

		void ISelectionManager.SetInitialSelection(ISelectableItem item)
		{
			this.initialSelection.Clear();
			this.initialSelection.AddRange(this.SelectedNodes);
			this.pivotItem = item;
		}

		void ISelectionManager.ClearInitialSelection() { this.initialSelection.Clear(); }
		void ISelectionManager.EnterSnakingMode(ISelectableItem item) { this.snakingItem = item; }
		ISelectionStrategy ISelectionManager.GetSelectionStrategy(ISelectableItem item) { return new TreeSelectionStrategy(this.SelectionTypeResolved); }

		bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition)
		{
			this.isDragSelecting = true;
			this.SelectionDragStart?.Invoke(this, EventArgs.Empty);
			return true;
		}

		void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo)
		{
			if (this.isDragSelecting && this.snakingItem != null && this.GetNodeFromPoint(msginfo.X, msginfo.Y) is UltraTreeNode node)
				((ISelectionManager)this).SelectRange(node, false);
		}

		void ISelectionManager.OnDragEnd(bool cancelled) { this.isDragSelecting = false; this.snakingItem = null; }
		void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo) { this.isDragSelecting = false; this.snakingItem = null; }

		bool ISelectionManager.DoesDragNeedScrollVertical(Point mouseLocation, ref int timerInterval)
		{
			timerInterval = 50;
			return mouseLocation.Y < 0 || mouseLocation.Y > this.ClientSize.Height;
		}

		bool ISelectionManager.DoesDragNeedScrollHorizontal(Point mouseLocation, ref int timerInterval)
		{
			timerInterval = 50;
			return mouseLocation.X < 0 || mouseLocation.X > this.ClientSize.Width;
		}

		void ISelectionManager.DoDragScrollVertical(int timerInterval)
		{
			List<UltraTreeNode> visible = this.VisibleNodes;
			int top = visible.IndexOf(this.TopNode);
			int next = this.PointToClient(Control.MousePosition).Y < 0 ? top - 1 : top + 1;
			if (next >= 0 && next < visible.Count) this.TopNode = visible[next];
		}

		void ISelectionManager.DoDragScrollHorizontal(int timerInterval)
		{
			int step = this.PointToClient(Control.MousePosition).X < 0 ? -this.Indent : this.Indent;
			this.ScrollbarControl.HScrollPosition = Math.Max(0, this.ScrollbarControl.HScrollPosition + step);
		}

		#endregion

		#region Binary layout

		/// <summary>Writes the column settings (column sets, their columns and layout) so that <see cref="LoadFromBinary"/> can rebuild them.</summary>
		public void SaveAsBinary(Stream stream)
		{
			// This stub writes only the column settings, field by field in a format of its own:
			// three ints, the set count, the root set's index (-1 when there is none), then each
			// set. The library's SaveAsBinary saves the tree's whole layout. Streams written by
			// one cannot be read by the other.
			BinaryWriter w = new BinaryWriter(stream);
			UltraTreeColumnSettings settings = this.ColumnSettings;
			w.Write((int)settings.AllowCellSizing); w.Write((int)settings.AllowLabelSizing); w.Write((int)settings.LabelStyle);
			w.Write(settings.ColumnSets.Count);
			w.Write(settings.RootColumnSet == null ? -1 : settings.ColumnSets.IndexOf(settings.RootColumnSet));
			foreach (UltraTreeColumnSet set in settings.ColumnSets) set.Write(w);
			w.Flush();
		}

		/// <summary>Replaces the column settings with those written by <see cref="SaveAsBinary"/>.</summary>
		public void LoadFromBinary(Stream stream)
		{
			BinaryReader r = new BinaryReader(stream);
			UltraTreeColumnSettings settings = this.ColumnSettings;
			settings.AllowCellSizing = (LayoutSizing)r.ReadInt32(); settings.AllowLabelSizing = (LayoutSizing)r.ReadInt32(); settings.LabelStyle = (NodeLayoutLabelStyle)r.ReadInt32();
			int count = r.ReadInt32(), root = r.ReadInt32();
			settings.ColumnSets.Clear();
			for (int i = 0; i < count; i++) settings.ColumnSets.Add(UltraTreeColumnSet.Read(r));
			settings.RootColumnSet = root < 0 ? null : settings.ColumnSets[root];
		}

		#endregion
	}

	public partial class UltraTreeNode
	{
		bool ISelectableItem.IsSelected { get { return this.Selected; } }

		/// <summary>Called for every change of this node or of a node below it (the chain says which).</summary>
		protected virtual void OnObjectPropChanged(PropChangeInfo propChange) { }
	}

	public partial class TreeNodesCollection
	{
		private Override nodesOverride;

		/// <summary>Settings of the nodes of this collection.</summary>
		public Override Override { get { return this.nodesOverride ?? (this.nodesOverride = new Override()); } set { this.nodesOverride = value; } }
	}

	public partial class UltraTreeColumnSettings
	{
		public NodeLayoutLabelStyle LabelStyle { get; set; }
	}

	public partial class UltraTreeNodeLayoutInfo
	{
		public LayoutSizing AllowCellSizing { get; set; }
		public LayoutSizing AllowLabelSizing { get; set; }
		public Insets LabelInsets { get; } = new Insets();
		public NodeLayoutLabelPosition LabelPosition { get; set; }
		public Size MinimumLabelSize { get; set; }
		public float WeightX { get; set; }
		public float WeightY { get; set; }

		/// <summary>Sets every layout setting back to its default.</summary>
		public void Reset()
		{
			this.PreferredLabelSize = this.PreferredCellSize = this.MinimumCellSize = this.MinimumLabelSize = Size.Empty;
			this.OriginX = this.OriginY = -1;
			this.SpanX = this.SpanY = 2;
			this.LabelSpan = 0;
			this.AllowCellSizing = this.AllowLabelSizing = LayoutSizing.Default;
			this.LabelPosition = NodeLayoutLabelPosition.Default;
			this.WeightX = this.WeightY = 0;
			this.CellInsets.Reset();
			this.LabelInsets.Reset();
		}

		internal void Write(BinaryWriter w)
		{
			foreach (Size s in new[] { this.PreferredLabelSize, this.PreferredCellSize, this.MinimumCellSize, this.MinimumLabelSize }) { w.Write(s.Width); w.Write(s.Height); }
			foreach (int i in new[] { this.OriginX, this.OriginY, this.SpanX, this.SpanY, this.LabelSpan, (int)this.AllowCellSizing, (int)this.AllowLabelSizing, (int)this.LabelPosition }) w.Write(i);
			w.Write(this.WeightX); w.Write(this.WeightY);
			foreach (Insets n in new[] { this.CellInsets, this.LabelInsets }) { w.Write(n.Left); w.Write(n.Top); w.Write(n.Right); w.Write(n.Bottom); }
		}

		internal void Read(BinaryReader r)
		{
			Size ReadSize() { return new Size(r.ReadInt32(), r.ReadInt32()); }
			this.PreferredLabelSize = ReadSize(); this.PreferredCellSize = ReadSize(); this.MinimumCellSize = ReadSize(); this.MinimumLabelSize = ReadSize();
			this.OriginX = r.ReadInt32(); this.OriginY = r.ReadInt32(); this.SpanX = r.ReadInt32(); this.SpanY = r.ReadInt32(); this.LabelSpan = r.ReadInt32();
			this.AllowCellSizing = (LayoutSizing)r.ReadInt32(); this.AllowLabelSizing = (LayoutSizing)r.ReadInt32(); this.LabelPosition = (NodeLayoutLabelPosition)r.ReadInt32();
			this.WeightX = r.ReadSingle(); this.WeightY = r.ReadSingle();
			this.CellInsets.Initialize(r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32());
			this.LabelInsets.Initialize(r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32());
		}
	}

	public partial class UltraTreeNodeColumn
	{
		/// <summary>A column of a child list (its data type is a list): it holds child nodes, not a cell.</summary>
		public bool IsChaptered { get { return this.DataType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(this.DataType); } }
		public bool VisibleResolved { get { return this.Visible && !this.IsChaptered; } }
		public SortType SortType { get; set; }

		public void ResetLayoutInfo() { this.LayoutInfo.Reset(); }
	}

	public partial class UltraTreeColumnSet
	{
		/// <summary>The tree the column set belongs to.</summary>
		public UltraTree Control { get { return this.Tree; } }
		public UltraTreeColumnSettings ColumnSettings { get { return this.Tree?.ColumnSettings; } }
		public DefaultableBoolean AllowSorting { get; set; }
		public List<UltraTreeNodeColumn> SortedColumns { get; } = new List<UltraTreeNodeColumn>();
		public LayoutSizing AllowCellSizing { get; set; }
		public GridBagLayoutAllowSpanSizing AllowCellSpanSizing { get; set; }
		public GridBagLayoutAllowMoving AllowColMoving { get; set; }
		public LayoutSizing AllowLabelSizing { get; set; }
		public GridBagLayoutAllowSpanSizing AllowLabelSpanSizing { get; set; }
		public NodeLayoutLabelStyle LabelStyle { get; set; }
		/// <summary>Made by the tree for a bound list rather than by the program.</summary>
		public bool IsAutoGenerated { get; internal set; }
		/// <summary>The element of the tree that shows the column set.</summary>
		public UIElement UIElement { get { return this.Tree?.UIElement; } }

		internal void Write(BinaryWriter w)
		{
			w.Write(this.Key ?? string.Empty);
			foreach (int i in new[] { (int)this.LabelPosition, (int)this.LabelStyle, (int)this.AllowCellSizing, (int)this.AllowLabelSizing, (int)this.AllowCellSpanSizing, (int)this.AllowLabelSpanSizing, (int)this.AllowColMoving, (int)this.AllowSorting, (int)this.BorderStyleCell }) w.Write(i);
			w.Write(this.IsAutoGenerated);
			w.Write(this.Columns.Count);
			foreach (UltraTreeNodeColumn c in this.Columns)
			{
				w.Write(c.Key ?? string.Empty);
				w.Write(c.Text ?? string.Empty);
				w.Write(c.Visible);
				w.Write(c.DataType.AssemblyQualifiedName);
				c.LayoutInfo.Write(w);
			}
		}

		internal static UltraTreeColumnSet Read(BinaryReader r)
		{
			string key = r.ReadString();
			UltraTreeColumnSet set = new UltraTreeColumnSet(key.Length == 0 ? null : key);
			set.LabelPosition = (NodeLayoutLabelPosition)r.ReadInt32(); set.LabelStyle = (NodeLayoutLabelStyle)r.ReadInt32();
			set.AllowCellSizing = (LayoutSizing)r.ReadInt32(); set.AllowLabelSizing = (LayoutSizing)r.ReadInt32();
			set.AllowCellSpanSizing = (GridBagLayoutAllowSpanSizing)r.ReadInt32(); set.AllowLabelSpanSizing = (GridBagLayoutAllowSpanSizing)r.ReadInt32();
			set.AllowColMoving = (GridBagLayoutAllowMoving)r.ReadInt32(); set.AllowSorting = (DefaultableBoolean)r.ReadInt32(); set.BorderStyleCell = (UIElementBorderStyle)r.ReadInt32();
			set.IsAutoGenerated = r.ReadBoolean();
			for (int i = r.ReadInt32(); i > 0; i--)
			{
				UltraTreeNodeColumn c = set.Columns.Add(r.ReadString());
				c.Text = r.ReadString();
				c.Visible = r.ReadBoolean();
				c.DataType = Type.GetType(r.ReadString()) ?? typeof(string);
				c.LayoutInfo.Read(r);
			}
			return set;
		}
	}

	public partial class Override
	{
		public TipStyleNode TipStyleNode { get; set; }
	}

	public partial class NodeLevelOverridesCollection
	{
		/// <summary>Adds the override of the next level.</summary>
		public void Add(Override levelOverride) { this.overrides.Add(levelOverride); }
	}

	/// <summary>Saves the tree's layout to a file and loads it back.</summary>
	public class LoadSaveDialog : Form
	{
		public LoadSaveDialog(UltraTree tree)
		{
			this.Tree = tree;
			this.Text = SR.GetString("DesigntimeVerbLoadSaveConfiguration");
			Button save = new Button { Text = "Save...", Dock = DockStyle.Top };
			Button load = new Button { Text = "Load...", Dock = DockStyle.Top };
			save.Click += (s, e) => { using (SaveFileDialog d = new SaveFileDialog()) if (d.ShowDialog(this) == DialogResult.OK) using (FileStream f = File.Create(d.FileName)) tree.SaveAsBinary(f); };
			load.Click += (s, e) => { using (OpenFileDialog d = new OpenFileDialog()) if (d.ShowDialog(this) == DialogResult.OK) using (FileStream f = File.OpenRead(d.FileName)) tree.LoadFromBinary(f); };
			this.Controls.AddRange(new Control[] { load, save });
		}

		public UltraTree Tree { get; }
	}
}

namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>Dialog of the column set layout of a tree; OK keeps the changes made to the tree's column sets.</summary>
	internal class ColumnSetDesignerDialog : Form
	{
		public ColumnSetDesignerDialog(UltraTree tree)
		{
			this.Tree = tree;
			this.Text = SR.GetString("DesigntimeVerbColumnSetLayoutDesigner");
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			this.Controls.Add(ok);
			this.AcceptButton = ok;
		}

		public UltraTree Tree { get; }

		public static bool HasNonChapteredColumns(UltraTreeColumnSet columnSet)
		{
			return columnSet != null && columnSet.Columns.Any(c => !c.IsChaptered);
		}
	}

	/// <summary>Adds handles ("adorners") to the cells of a column set being designed and draws them.</summary>
	internal class ColumnSetAdornerFilter : IUIElementCreationFilter, IUIElementDrawFilter, IDisposable
	{
		public enum AdornerType { Span, Size }

		/// <summary>A handle at a cell's lower right corner: dragging it changes the cell's span or size.</summary>
		public class AdornerUIElement : UIElement
		{
			public AdornerUIElement(UIElement parent, AdornerType adornerType) : base(parent) { this.AdornerType = adornerType; }
			public AdornerType AdornerType { get; }
			public override bool Adjustable { get { return true; } }
		}

		private Brush brush = new SolidBrush(SystemColors.Highlight);

		public bool DisplayAdorners { get; set; } = true;

		bool IUIElementCreationFilter.BeforeCreateChildElements(UIElement parent) { return false; }

		void IUIElementCreationFilter.AfterCreateChildElements(UIElement parent)
		{
			if (!this.DisplayAdorners || !(parent is UltraTreeNodeCellUIElement)) return;
			Rectangle r = parent.Rect;
			const int size = 6;
			parent.ChildElements.Add(new AdornerUIElement(parent, AdornerType.Span) { Rect = new Rectangle(r.Right - size, r.Bottom - size, size, size) });
		}

		DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			return drawParams.Element is AdornerUIElement ? DrawPhase.BeforeDrawElement : DrawPhase.None;
		}

		bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			if (drawParams.Graphics == null || this.brush == null) return false;
			drawParams.Graphics.FillRectangle(this.brush, drawParams.Element.Rect);
			return true;
		}

		public void Dispose()
		{
			this.brush?.Dispose();
			this.brush = null;
		}
	}

	/// <summary>List of a column set's columns; checking one shows it in the layout, unchecking hides it.</summary>
	[ToolboxItem(false)]
	internal class ColumnSetColumnList : UserControl
	{
		private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
		private UltraTreeColumnSet columnSet;
		private bool filling;

		public ColumnSetColumnList()
		{
			this.Controls.Add(this.list);
			this.list.ItemCheck += this.OnItemCheck;
		}

		public UltraTreeColumnSet ColumnSet
		{
			get { return this.columnSet; }
			set
			{
				if (this.columnSet == value) return;
				if (this.columnSet != null) this.columnSet.SubObjectPropChanged -= this.OnColumnSetChanged;
				this.columnSet = value;
				if (value != null) value.SubObjectPropChanged += this.OnColumnSetChanged;
				this.Fill();
			}
		}

		private void OnColumnSetChanged(PropChangeInfo info) { this.Fill(); }

		private void Fill()
		{
			this.filling = true;
			try
			{
				this.list.Items.Clear();
				if (this.columnSet == null) return;
				foreach (UltraTreeNodeColumn column in this.columnSet.Columns)
					if (!column.IsChaptered) this.list.Items.Add(column, column.Visible);
			}
			finally { this.filling = false; }
		}

		private void OnItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!this.filling) ((UltraTreeNodeColumn)this.list.Items[e.Index]).Visible = e.NewValue == CheckState.Checked;
		}
	}
}

namespace Infragistics.Win
{
	/// <summary>Tool tips of the designers' controls.</summary>
	internal class IGToolTip : Component
	{
		private readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

		public IGToolTip(IContainer container) { container?.Add(this); }

		public void SetToolTip(Control control, string text) { this.toolTip.SetToolTip(control, text); }
		public string GetToolTip(Control control) { return this.toolTip.GetToolTip(control); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) this.toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
