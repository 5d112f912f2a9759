// Stand-in for the Infragistics grid-bag layout (layout items, constraints, layout manager, drag strategy) and the grid-bag layout panel, written from this repository's callers (fragment Infragistics.Win.Design's Misc pieces).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Implemented by controls that expose the root of their element tree.</summary>
	public interface IUltraControlElement
	{
		UIElement MainUIElement { get; }
	}
}

namespace Infragistics.Win.Layout
{
	public enum FillType { None, Horizontal, Vertical, Both }

	/// <summary>Something a layout manager places: its sizes and whether it takes part.</summary>
	public interface ILayoutItem
	{
		Size MinimumSize { get; }
		Size PreferredSize { get; }
		bool IsVisible { get; }
	}

	/// <summary>Where an item sits in a grid-bag layout: cell origin and span; a negative origin means "next free cell".</summary>
	[Serializable]
	public class GridBagConstraint
	{
		private int spanX = 1;
		private int spanY = 1;

		public int OriginX { get; set; } = -1;
		public int OriginY { get; set; } = -1;
		public int SpanX { get { return this.spanX; } set { this.spanX = Math.Max(1, value); } }
		public int SpanY { get { return this.spanY; } set { this.spanY = Math.Max(1, value); } }
		public FillType Fill { get; set; }
		public float WeightX { get; set; }
		public float WeightY { get; set; }
	}

	/// <summary>The resolved cell origin and span of an item.</summary>
	public class GridBagLayoutItemDimensions
	{
		public GridBagLayoutItemDimensions(int originX, int originY, int spanX, int spanY) { this.OriginX = originX; this.OriginY = originY; this.SpanX = spanX; this.SpanY = spanY; }
		public int OriginX { get; }
		public int OriginY { get; }
		public int SpanX { get; }
		public int SpanY { get; }
	}

	/// <summary>The dimensions of every item of a layout, with the cumulative column and row offsets (n + 1 entries for n columns or rows).</summary>
	public class GridBagLayoutItemDimensionsCollection
	{
		private readonly Dictionary<ILayoutItem, GridBagLayoutItemDimensions> dims = new Dictionary<ILayoutItem, GridBagLayoutItemDimensions>();

		internal GridBagLayoutItemDimensionsCollection(int[] columnDims, int[] rowDims) { this.ColumnDims = columnDims; this.RowDims = rowDims; }
		internal void Add(ILayoutItem item, GridBagLayoutItemDimensions dimensions) { this.dims[item] = dimensions; }

		public GridBagLayoutItemDimensions this[ILayoutItem item] { get { return item != null && this.dims.TryGetValue(item, out GridBagLayoutItemDimensions d) ? d : null; } }
		public int[] ColumnDims { get; }
		public int[] RowDims { get; }
		public int Count { get { return this.dims.Count; } }
	}

	/// <summary>The items of a layout with their constraints.</summary>
	public class LayoutItemsCollection : IEnumerable<ILayoutItem>
	{
		private readonly List<ILayoutItem> items = new List<ILayoutItem>();
		private readonly Dictionary<ILayoutItem, GridBagConstraint> constraints = new Dictionary<ILayoutItem, GridBagConstraint>();

		public event EventHandler Changed;

		public int Count { get { return this.items.Count; } }
		public ILayoutItem this[int index] { get { return this.items[index]; } }
		public bool Contains(ILayoutItem item) { return this.items.Contains(item); }

		public void Add(ILayoutItem item, GridBagConstraint constraint)
		{
			if (!this.items.Contains(item)) this.items.Add(item);
			this.constraints[item] = constraint ?? new GridBagConstraint();
			this.Changed?.Invoke(this, EventArgs.Empty);
		}

		public void Remove(ILayoutItem item)
		{
			if (!this.items.Remove(item)) return;
			this.constraints.Remove(item);
			this.Changed?.Invoke(this, EventArgs.Empty);
		}

		public GridBagConstraint GetConstraint(ILayoutItem item) { return item != null && this.constraints.TryGetValue(item, out GridBagConstraint c) ? c : null; }
		public IEnumerator<ILayoutItem> GetEnumerator() { return this.items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}

	/// <summary>
	/// Grid-bag layout: each visible item takes the cells of its constraint; a column is as wide as the widest
	/// preferred width per spanned column of the items in it, a row as high likewise.
	/// </summary>
	public class GridBagLayoutManager
	{
		private GridBagLayoutItemDimensionsCollection cache;

		public GridBagLayoutManager()
		{
			this.LayoutItems = new LayoutItemsCollection();
			this.LayoutItems.Changed += (s, e) => this.InvalidateLayout();
		}

		public LayoutItemsCollection LayoutItems { get; }

		public void InvalidateLayout() { this.cache = null; }

		public int[] ColumnWidths { get { return Sizes(this.GetLayoutItemDimensions(null, null).ColumnDims); } }
		public int[] RowHeights { get { return Sizes(this.GetLayoutItemDimensions(null, null).RowDims); } }

		private static int[] Sizes(int[] offsets)
		{
			int[] sizes = new int[Math.Max(0, offsets.Length - 1)];
			for (int i = 0; i < sizes.Length; i++) sizes[i] = offsets[i + 1] - offsets[i];
			return sizes;
		}

		/// <summary>Resolves the cells of the visible items and the column and row offsets.</summary>
		public GridBagLayoutItemDimensionsCollection GetLayoutItemDimensions(object container, object containerContext)
		{
			if (this.cache != null) return this.cache;
			List<Tuple<ILayoutItem, int, int, int, int>> placed = new List<Tuple<ILayoutItem, int, int, int, int>>();
			int nextX = 0, lastY = 0;
			foreach (ILayoutItem item in this.LayoutItems)
			{
				if (!item.IsVisible) continue;
				GridBagConstraint c = this.LayoutItems.GetConstraint(item) ?? new GridBagConstraint();
				int y = c.OriginY >= 0 ? c.OriginY : lastY;
				int x = c.OriginX >= 0 ? c.OriginX : (y == lastY ? nextX : 0);
				placed.Add(Tuple.Create(item, x, y, c.SpanX, c.SpanY));
				nextX = x + c.SpanX;
				lastY = y;
			}
			int columns = placed.Count == 0 ? 0 : placed.Max(p => p.Item2 + p.Item4);
			int rows = placed.Count == 0 ? 0 : placed.Max(p => p.Item3 + p.Item5);
			int[] widths = new int[columns], heights = new int[rows];
			foreach (var p in placed)
			{
				Size size = p.Item1.PreferredSize;
				for (int i = 0; i < p.Item4; i++) widths[p.Item2 + i] = Math.Max(widths[p.Item2 + i], size.Width / p.Item4);
				for (int i = 0; i < p.Item5; i++) heights[p.Item3 + i] = Math.Max(heights[p.Item3 + i], size.Height / p.Item5);
			}
			GridBagLayoutItemDimensionsCollection result = new GridBagLayoutItemDimensionsCollection(Offsets(widths), Offsets(heights));
			foreach (var p in placed)
				result.Add(p.Item1, new GridBagLayoutItemDimensions(p.Item2, p.Item3, p.Item4, p.Item5));
			return this.cache = result;
		}

		private static int[] Offsets(int[] sizes)
		{
			int[] offsets = new int[sizes.Length + 1];
			for (int i = 0; i < sizes.Length; i++) offsets[i + 1] = offsets[i] + sizes[i];
			return offsets;
		}

		/// <summary>The rectangle of <paramref name="item"/> within <paramref name="area"/>, or empty when it is not laid out.</summary>
		public Rectangle GetItemBounds(ILayoutItem item, Rectangle area)
		{
			GridBagLayoutItemDimensionsCollection dims = this.GetLayoutItemDimensions(null, null);
			GridBagLayoutItemDimensions d = dims[item];
			if (d == null) return Rectangle.Empty;
			return new Rectangle(area.X + dims.ColumnDims[d.OriginX], area.Y + dims.RowDims[d.OriginY],
				dims.ColumnDims[d.OriginX + d.SpanX] - dims.ColumnDims[d.OriginX], dims.RowDims[d.OriginY + d.SpanY] - dims.RowDims[d.OriginY]);
		}

		/// <summary>The column and row of the cell containing <paramref name="point"/> (clamped to the grid; one past the last when beyond it).</summary>
		public Point CellFromPoint(Point point)
		{
			GridBagLayoutItemDimensionsCollection dims = this.GetLayoutItemDimensions(null, null);
			return new Point(Index(dims.ColumnDims, point.X), Index(dims.RowDims, point.Y));
		}

		private static int Index(int[] offsets, int value)
		{
			for (int i = 0; i < offsets.Length - 1; i++)
				if (value < offsets[i + 1]) return i;
			return Math.Max(0, offsets.Length - 1);
		}
	}

	/// <summary>Element of one laid-out item (its primary context is the item).</summary>
	public class LayoutItemUIElement : UIElement
	{
		public LayoutItemUIElement(UIElement parent) : base(parent) { }
		public ILayoutItem LayoutItem { get { return this.PrimaryContext as ILayoutItem; } }
	}

	/// <summary>What a drag strategy moves: the item, and the layout it moves in.</summary>
	public interface IGridBagLayoutDragManager
	{
		ILayoutItem ItemBeingDragged { get; }
		GridBagLayoutManager LayoutManager { get; }
	}

	/// <summary>
	/// Moves an item to another cell (DragStart/DragMove/DragEnd) or changes its span (DragSpanStart/Move/End) by
	/// writing the item's constraint from the cell under the mouse.
	/// </summary>
	public class GridBagLayoutDragStrategy : IDisposable
	{
		private readonly IGridBagLayoutDragManager manager;
		private bool spanHorizontal;
		private Point offset;

		public GridBagLayoutDragStrategy(IGridBagLayoutDragManager manager) : this(manager, false) { }
		public GridBagLayoutDragStrategy(IGridBagLayoutDragManager manager, bool allowSpanDrag) { this.manager = manager; this.AllowSpanDrag = allowSpanDrag; }

		public bool AllowSpanDrag { get; }
		public UIElement[] DragElements { get; private set; }
		public Point LastPoint { get; private set; }
		public bool IsDisposed { get; private set; }

		private GridBagConstraint Constraint { get { return this.manager.LayoutManager?.LayoutItems.GetConstraint(this.manager.ItemBeingDragged); } }

		public void DragStart(UIElement[] dragElements, Point offset) { this.DragElements = dragElements; this.offset = offset; }
		public void DragMove(Point point) { this.LastPoint = point; }

		/// <summary>Puts the item into the cell under <paramref name="point"/>; false when it has no constraint there.</summary>
		public bool DragEnd(Point point)
		{
			this.LastPoint = point;
			GridBagConstraint constraint = this.Constraint;
			if (constraint == null) return false;
			Point cell = this.manager.LayoutManager.CellFromPoint(new Point(point.X - this.offset.X, point.Y - this.offset.Y));
			constraint.OriginX = cell.X;
			constraint.OriginY = cell.Y;
			this.manager.LayoutManager.InvalidateLayout();
			return true;
		}

		public void DragSpanStart(bool horizontal, bool resizeFarEdge, bool resizeNearEdge, bool otherAxisFar, bool otherAxisNear) { this.spanHorizontal = horizontal; }
		public void DragSpanMove(Point point, UIElement element, ILayoutItem item, ILayoutItem itemToResize) { this.LastPoint = point; }

		/// <summary>Stretches the item so its far edge ends in the cell under <paramref name="point"/>.</summary>
		public void DragSpanEnd(Point point, UIElement element, ILayoutItem item, ILayoutItem itemToResize)
		{
			GridBagLayoutManager layout = this.manager.LayoutManager;
			GridBagConstraint constraint = layout?.LayoutItems.GetConstraint(itemToResize ?? item);
			GridBagLayoutItemDimensions dims = layout?.GetLayoutItemDimensions(null, null)[itemToResize ?? item];
			if (constraint == null || dims == null) return;
			Point cell = layout.CellFromPoint(point);
			if (this.spanHorizontal) { constraint.OriginX = dims.OriginX; constraint.SpanX = cell.X - dims.OriginX + 1; }
			else { constraint.OriginY = dims.OriginY; constraint.SpanY = cell.Y - dims.OriginY + 1; }
			layout.InvalidateLayout();
		}

		public void Dispose() { this.IsDisposed = true; this.DragElements = null; }
	}
}

namespace Infragistics.Win.Misc
{
	using Infragistics.Win.Layout;

	/// <summary>A control in a grid-bag layout panel, with its constraint and sizes.</summary>
	public class ControlLayoutItem : ILayoutItem
	{
		private Size? preferredSize;
		private Size? minimumSize;

		public ControlLayoutItem(Control control, GridBagConstraint constraint) { this.Control = control; this.Constraint = constraint; }

		public Control Control { get; }
		public object Constraint { get; }
		public bool IncludeInLayout { get; set; } = true;
		public Size PreferredSize { get { return this.preferredSize ?? this.Control.Size; } set { this.preferredSize = value; } }
		public Size MinimumSize { get { return this.minimumSize ?? this.Control.MinimumSize; } set { this.minimumSize = value; } }
		public bool IsVisible { get { return this.IncludeInLayout && this.Control.Visible; } }
	}

	/// <summary>Keeps a layout item and constraint for every control of a grid-bag panel.</summary>
	public class UltraGridBagLayoutManager : Component
	{
		private readonly Dictionary<Control, ControlLayoutItem> items = new Dictionary<Control, ControlLayoutItem>();

		/// <summary>While set, controls added to the panel get no constraint of their own (the designer adds them).</summary>
		internal bool suspendAutoCreationOfConstraints;

		public GridBagLayoutManager GridBagLayoutManager { get; } = new GridBagLayoutManager();

		/// <summary>The layout item of <paramref name="control"/>, made when <paramref name="create"/> is set and there is none.</summary>
		public ControlLayoutItem GetControlLayoutItem(Control control, bool create)
		{
			if (control == null) return null;
			if (!this.items.TryGetValue(control, out ControlLayoutItem item) && create)
				this.AddControlToList(control);
			return this.items.TryGetValue(control, out item) ? item : null;
		}

		public void AddControlToList(Control control)
		{
			if (control == null || this.items.ContainsKey(control)) return;
			GridBagConstraint constraint = new GridBagConstraint();
			ControlLayoutItem item = new ControlLayoutItem(control, constraint);
			this.items.Add(control, item);
			this.GridBagLayoutManager.LayoutItems.Add(item, constraint);
		}

		public void RemoveControlFromList(Control control)
		{
			if (control == null || !this.items.TryGetValue(control, out ControlLayoutItem item)) return;
			this.items.Remove(control);
			this.GridBagLayoutManager.LayoutItems.Remove(item);
		}
	}

	/// <summary>Panel laying out its controls with a grid-bag layout.</summary>
	public class UltraGridBagLayoutPanel : Panel, IUltraControlElement
	{
		private GridBagPanelUIElement element;

		public UltraGridBagLayoutManager GridBagLayoutManagerComponent { get; } = new UltraGridBagLayoutManager();
		public bool ExpandToFitWidth { get; set; }
		public bool ExpandToFitHeight { get; set; }

		public UIElement MainUIElement
		{
			get
			{
				if (this.element == null) this.element = new GridBagPanelUIElement(this);
				this.element.Rect = this.ClientRectangle;
				return this.element;
			}
		}

		private Rectangle LayoutArea
		{
			get
			{
				Rectangle r = this.ClientRectangle;
				return new Rectangle(r.X + this.Padding.Left, r.Y + this.Padding.Top, r.Width - this.Padding.Horizontal, r.Height - this.Padding.Vertical);
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (!this.GridBagLayoutManagerComponent.suspendAutoCreationOfConstraints)
				this.GridBagLayoutManagerComponent.AddControlToList(e.Control);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			this.GridBagLayoutManagerComponent.RemoveControlFromList(e.Control);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			GridBagLayoutManager layout = this.GridBagLayoutManagerComponent.GridBagLayoutManager;
			layout.InvalidateLayout();
			foreach (ILayoutItem item in layout.LayoutItems)
				if (item is ControlLayoutItem controlItem && item.IsVisible)
					controlItem.Control.Bounds = layout.GetItemBounds(item, this.LayoutArea);
			this.element?.DirtyChildElements();
		}

		/// <summary>Grows or shrinks <paramref name="item"/>'s preferred size by <paramref name="delta"/> (not below its minimum) and lays out again.</summary>
		public void ResizeLayoutItem(ILayoutItem item, Size containerSize, Point delta)
		{
			if (!(item is ControlLayoutItem controlItem)) return;
			Size size = controlItem.PreferredSize;
			Size min = controlItem.MinimumSize;
			controlItem.PreferredSize = new Size(Math.Max(min.Width, size.Width + delta.X), Math.Max(min.Height, size.Height + delta.Y));
			this.PerformLayout();
		}

		/// <summary>Element tree of the panel: one element per laid-out item.</summary>
		private sealed class GridBagPanelUIElement : ControlUIElementBase
		{
			public GridBagPanelUIElement(UltraGridBagLayoutPanel panel) : base(panel, null) { }

			protected override void PositionChildElements()
			{
				UltraGridBagLayoutPanel panel = (UltraGridBagLayoutPanel)this.Control;
				UIElementsCollection old = this.childElementsCollection;
				this.childElementsCollection = null;
				GridBagLayoutManager layout = panel.GridBagLayoutManagerComponent.GridBagLayoutManager;
				foreach (ILayoutItem item in layout.LayoutItems)
				{
					if (!item.IsVisible) continue;
					LayoutItemUIElement child = ExtractExistingElement(old, typeof(LayoutItemUIElement), true, item) as LayoutItemUIElement ?? new LayoutItemUIElement(this);
					child.PrimaryContext = item;
					child.Rect = layout.GetItemBounds(item, panel.LayoutArea);
					this.ChildElements.Add(child);
				}
			}
		}
	}

	/// <summary>Drag manager of a grid-bag panel: which item is being dragged in which layout.</summary>
	public class GridBagLayoutPanelDragManager : IGridBagLayoutDragManager
	{
		public GridBagLayoutPanelDragManager(UltraGridBagLayoutPanel panel) { this.Panel = panel; }

		public UltraGridBagLayoutPanel Panel { get; }
		public ILayoutItem ItemBeingDragged { get; private set; }
		public GridBagLayoutManager LayoutManager { get { return this.Panel.GridBagLayoutManagerComponent.GridBagLayoutManager; } }

		public void Initialize(ILayoutItem itemBeingDragged) { this.ItemBeingDragged = itemBeingDragged; }
	}
}
