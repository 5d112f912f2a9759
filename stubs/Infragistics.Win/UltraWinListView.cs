// Stand-in for Infragistics.Win.UltraWinListView (UltraListView, items, sub-items, columns, groups), written from this repository's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinListView
{
	public enum AutoFitColumns { None, ResizeAllColumns }
	public enum CheckBoxStyle { None, CheckBox, RadioButton }
	[Flags] public enum ColumnAutoSizeMode { None = 0, Header = 1, VisibleItems = 2, AllItems = 4, VisibleItemsAndHeader = 3, AllItemsAndHeader = 5 }
	public enum SelectionType { Default, None, Single, Extended }
	public enum Sorting { None, Ascending, Descending }
	public enum SubItemTipStyle { Default, None, Show, ShowAll }
	public enum UltraListViewStyle { Details, List, Icons, LargeIcons, Tiles, Thumbnails }
	public enum UltraListViewPropertyIds { CheckState, Value, Text, Group, Enabled, SubItems }

	public class ColumnResizedEventArgs : EventArgs
	{
		public ColumnResizedEventArgs(UltraListViewColumnBase column) { this.Column = column; }
		public UltraListViewColumnBase Column { get; }
	}

	public class ItemCheckStateChangedEventArgs : EventArgs
	{
		public ItemCheckStateChangedEventArgs(UltraListViewItem item) { this.Item = item; }
		public UltraListViewItem Item { get; }
	}

	public class ItemSelectionChangedEventArgs : EventArgs
	{
		public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems) { this.SelectedItems = selectedItems; }
		public UltraListViewSelectedItemsCollection SelectedItems { get; }
	}

	public class ItemActivatedEventArgs : EventArgs
	{
		public ItemActivatedEventArgs(UltraListViewItem item) { this.Item = item; }
		public UltraListViewItem Item { get; }
	}

	public delegate void ColumnResizedEventHandler(object sender, ColumnResizedEventArgs e);
	public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);
	public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
	public delegate void ItemActivatedEventHandler(object sender, ItemActivatedEventArgs e);

	/// <summary>Common part of the main column and the sub-item columns.</summary>
	public abstract class UltraListViewColumnBase : KeyedSubObjectBase
	{
		private int width = 100;
		private Sorting sorting;

		public string Text { get; set; }
		public Type DataType { get; set; } = typeof(string);
		public DefaultableBoolean AllowMoving { get; set; }
		public DefaultableBoolean AllowSizing { get; set; }
		public DefaultableBoolean AllowSorting { get; set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		public DefaultableBoolean ShowSortIndicators { get; set; }
		public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
		public int VisiblePositionInDetailsView { get; set; }
		internal UltraListView ListView { get; set; }

		public int Width
		{
			get { return this.width; }
			set
			{
				if (this.width == value) return;
				this.width = value;
				this.ListView?.RaiseColumnResized(this);
			}
		}

		/// <summary>Sort order of the items by this column; setting it sorts them.</summary>
		public Sorting Sorting
		{
			get { return this.sorting; }
			set
			{
				this.sorting = value;
				if (this.ListView == null) return;
				this.ListView.SortColumn = this;
				this.ListView.SortItems();
			}
		}

		internal abstract object ValueOf(UltraListViewItem item);

		/// <summary>Width to fit the header and/or the values (about 7 pixels a character).</summary>
		public void PerformAutoResize(ColumnAutoSizeMode mode)
		{
			int chars = 0;
			if ((mode & ColumnAutoSizeMode.Header) != 0) chars = (this.Text ?? this.Key ?? string.Empty).Length;
			if ((mode & (ColumnAutoSizeMode.AllItems | ColumnAutoSizeMode.VisibleItems)) != 0 && this.ListView != null)
				foreach (UltraListViewItem item in this.ListView.Items)
					chars = Math.Max(chars, Convert.ToString(this.ValueOf(item), CultureInfo.CurrentCulture)?.Length ?? 0);
			// The width here is the character count times 7 plus 12, with no font measuring, so a
			// 10-character header gives 82 pixels; the Infragistics control measures the rendered
			// text. This stub also walks every item for VisibleItems just as for AllItems, where
			// the real control counts only the items on screen for VisibleItems.
			this.Width = chars * 7 + 12;
		}
	}

	public class UltraListViewMainColumn : UltraListViewColumnBase
	{
		internal override object ValueOf(UltraListViewItem item) { return item.Value; }
	}

	public class UltraListViewSubItemColumn : UltraListViewColumnBase
	{
		public UltraListViewSubItemColumn() { }
		public UltraListViewSubItemColumn(string key) { this.Key = key; }

		public DefaultableBoolean VisibleInDetailsView { get; set; }
		public AppearanceBase SubItemAppearance { get; set; } = new Appearance();
		public int Index { get { return this.ListView == null ? -1 : this.ListView.SubItemColumns.IndexOf(this); } }
		internal override object ValueOf(UltraListViewItem item) { int i = this.Index; return i >= 0 && i < item.SubItems.Length ? item.SubItems[i].Value : null; }
	}

	public class UltraListViewSubItemColumnsCollection : KeyedSubObjectsCollectionBase<UltraListViewSubItemColumn>
	{
		private readonly UltraListView listView;
		internal UltraListViewSubItemColumnsCollection(UltraListView listView) { this.listView = listView; }

		public UltraListViewSubItemColumn Add(string key) { return this.AddKeyed(new UltraListViewSubItemColumn(key)); }
		public UltraListViewSubItemColumn Add(UltraListViewSubItemColumn column) { return this.AddKeyed(column); }
		public void AddRange(UltraListViewSubItemColumn[] columns) { foreach (UltraListViewSubItemColumn column in columns) this.AddKeyed(column); }
		protected override void OnItemAdded(UltraListViewSubItemColumn item) { item.ListView = this.listView; }
		protected override void OnItemRemoved(UltraListViewSubItemColumn item) { item.ListView = null; }
	}

	public class UltraListViewSubItem
	{
		public UltraListViewSubItem() { }
		public UltraListViewSubItem(object value, AppearanceBase appearance) { this.Value = value; this.Appearance = appearance ?? new Appearance(); }
		public object Value { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public string Text { get { return Convert.ToString(this.Value, CultureInfo.CurrentCulture) ?? string.Empty; } }
	}

	public class UltraListViewGroup : KeyedSubObjectBase
	{
		public UltraListViewGroup() { }
		public UltraListViewGroup(string key) : base(key) { }
		public UltraListViewGroup(string key, string text) : base(key) { this.Text = text; }

		public string Text { get; set; }
		public bool Visible { get; set; } = true;
		public ElementMargins HeaderMargins { get; } = new ElementMargins();
		public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
		internal UltraListView ListView { get; set; }
		public IEnumerable<UltraListViewItem> Items { get { return this.ListView == null ? Enumerable.Empty<UltraListViewItem>() : this.ListView.Items.Where(i => i.Group == this); } }
	}

	public class UltraListViewGroupsCollection : KeyedSubObjectsCollectionBase<UltraListViewGroup>
	{
		private readonly UltraListView listView;
		internal UltraListViewGroupsCollection(UltraListView listView) { this.listView = listView; }

		public UltraListViewGroup Add(string key) { return this.AddKeyed(new UltraListViewGroup(key, key)); }
		public UltraListViewGroup Add(string key, string text) { return this.AddKeyed(new UltraListViewGroup(key, text)); }
		public UltraListViewGroup Add(UltraListViewGroup group) { return this.AddKeyed(group); }
		public void AddRange(UltraListViewGroup[] groups) { foreach (UltraListViewGroup group in groups) this.AddKeyed(group); }
		protected override void OnItemAdded(UltraListViewGroup item) { item.ListView = this.listView; }

		protected override void OnItemRemoved(UltraListViewGroup item)
		{
			foreach (UltraListViewItem listItem in this.listView.Items)
				if (listItem.Group == item) listItem.Group = null;
			item.ListView = null;
		}
	}

	/// <summary>An item: value, sub-item values, check state, group and selection.</summary>
	public class UltraListViewItem : KeyedSubObjectBase
	{
		private CheckState checkState;
		private object value;
		private bool enabled = true;

		public UltraListViewItem() : this(null, null, null) { }
		public UltraListViewItem(object value) : this(value, null, null) { }
		public UltraListViewItem(object value, UltraListViewSubItem[] subItems) : this(value, subItems, null) { }

		public UltraListViewItem(object value, UltraListViewSubItem[] subItems, AppearanceBase appearance)
		{
			this.value = value;
			this.SubItems = subItems ?? new UltraListViewSubItem[0];
			this.Appearance = appearance ?? new Appearance();
		}

		public UltraListViewSubItem[] SubItems { get; set; }
		public AppearanceBase Appearance { get; set; }
		public UltraListViewGroup Group { get; set; }
		public UltraListView ListView { get; internal set; }
		public int Index { get { return this.ListView == null ? -1 : this.ListView.Items.IndexOf(this); } }
		public string Text { get { return Convert.ToString(this.value, CultureInfo.CurrentCulture) ?? string.Empty; } }
		public bool IsActive { get { return this.ListView != null && this.ListView.ActiveItem == this; } }
		public bool IsSelected { get { return this.ListView != null && this.ListView.SelectedItems.Contains(this); } }

		public object Value
		{
			get { return this.value; }
			set { if (Equals(this.value, value)) return; this.value = value; this.NotifyPropChange(UltraListViewPropertyIds.Value); }
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set { if (this.enabled == value) return; this.enabled = value; this.NotifyPropChange(UltraListViewPropertyIds.Enabled); }
		}

		/// <summary>Check state; a change notifies SubObjectPropChanged and the list view's ItemCheckStateChanged.</summary>
		public CheckState CheckState
		{
			get { return this.checkState; }
			set
			{
				if (this.checkState == value) return;
				this.checkState = value;
				this.NotifyPropChange(UltraListViewPropertyIds.CheckState);
				this.ListView?.RaiseItemCheckStateChanged(this);
			}
		}

		public void Activate() { if (this.ListView != null) this.ListView.ActiveItem = this; }
		/// <summary>
		/// In this stub BringIntoView only repaints the control and never scrolls, unlike
		/// Infragistics, which scrolls the list until the item is visible.
		/// </summary>
		public void BringIntoView() { this.ListView?.Invalidate(); }
		public override string ToString() { return this.Text; }
	}

	public class UltraListViewItemsCollection : KeyedSubObjectsCollectionBase<UltraListViewItem>
	{
		private readonly UltraListView listView;
		internal UltraListViewItemsCollection(UltraListView listView) { this.listView = listView; }

		public UltraListViewItem Add(UltraListViewItem item) { this.InternalAdd(item); this.listView.SortItems(); return item; }
		public UltraListViewItem Add(string key, object value) { return this.Add(new UltraListViewItem(value) { Key = key }); }
		public void AddRange(UltraListViewItem[] items) { foreach (UltraListViewItem item in items) this.InternalAdd(item); this.listView.SortItems(); }
		public void RemoveByKey(string key) { this.Remove(key); }

		protected override void OnItemAdded(UltraListViewItem item) { item.ListView = this.listView; }

		protected override void OnItemRemoved(UltraListViewItem item)
		{
			this.listView.OnItemRemoved(item);
			item.ListView = null;
		}

		internal void Reorder(IEnumerable<UltraListViewItem> items) { List<UltraListViewItem> copy = items.ToList(); this.List.Clear(); this.List.AddRange(copy); }
	}

	public class UltraListViewSelectedItemsCollection : SubObjectsCollectionBase<UltraListViewItem>
	{
		private readonly UltraListView listView;
		internal UltraListViewSelectedItemsCollection(UltraListView listView) { this.listView = listView; }

		public void Add(UltraListViewItem item)
		{
			if (this.Contains(item)) return;
			if (this.listView.ItemSettings.SelectionType == SelectionType.None) return;
			if (this.listView.ItemSettings.SelectionType == SelectionType.Single) base.Clear();
			this.InternalAdd(item);
			this.listView.RaiseItemSelectionChanged();
		}

		public void AddRange(UltraListViewItem[] items) { foreach (UltraListViewItem item in items) this.Add(item); }
		public override void Remove(UltraListViewItem item) { if (this.InternalRemove(item)) this.listView.RaiseItemSelectionChanged(); }

		public override void Clear()
		{
			if (this.Count == 0) return;
			base.Clear();
			this.listView.RaiseItemSelectionChanged();
		}
	}

	public class UltraListViewCheckedItemsCollection : IEnumerable<UltraListViewItem>
	{
		private readonly UltraListView listView;
		internal UltraListViewCheckedItemsCollection(UltraListView listView) { this.listView = listView; }

		private List<UltraListViewItem> Items { get { return this.listView.Items.Where(i => i.CheckState == CheckState.Checked).ToList(); } }
		public int Count { get { return this.Items.Count; } }
		public UltraListViewItem this[int index] { get { return this.Items[index]; } }
		public IEnumerator<UltraListViewItem> GetEnumerator() { return this.Items.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}

	public class UltraListViewItemSettings
	{
		public DefaultableBoolean AllowEdit { get; set; }
		public bool HideSelection { get; set; } = true;
		public SelectionType SelectionType { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
	}

	public class UltraListViewDetailsSettings
	{
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnSorting { get; set; } = true;
		public AutoFitColumns AutoFitColumns { get; set; }
		public CheckBoxStyle CheckBoxStyle { get; set; }
		public HeaderStyle ColumnHeaderStyle { get; set; }
		public bool FullRowSelect { get; set; }
		public Size ImageSize { get; set; } = new Size(16, 16);
		public SubItemTipStyle SubItemTipStyle { get; set; }
	}

	public class UltraListViewListSettings
	{
		public CheckBoxStyle CheckBoxStyle { get; set; }
		public Size ImageSize { get; set; } = new Size(16, 16);
		public bool MultiColumn { get; set; } = true;
	}

	/// <summary>List view with columns, groups, check boxes and selection.</summary>
	public class UltraListView : UltraControlBase
	{
		private UltraListViewItem activeItem;

		public UltraListView()
		{
			this.Items = new UltraListViewItemsCollection(this);
			this.SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
			this.Groups = new UltraListViewGroupsCollection(this);
			this.SelectedItems = new UltraListViewSelectedItemsCollection(this);
			this.CheckedItems = new UltraListViewCheckedItemsCollection(this);
			this.MainColumn = new UltraListViewMainColumn { ListView = this };
			this.SetStyle(ControlStyles.Selectable, true);
		}

		public event ColumnResizedEventHandler ColumnResized;
		public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
		public event ItemSelectionChangedEventHandler ItemSelectionChanged;
		public event ItemActivatedEventHandler ItemActivated;
		public event ItemDoubleClickEventHandler ItemDoubleClick;

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			// This stub raises ItemDoubleClick for the active item wherever the double-click
			// lands, even off every item; the Infragistics control reports the item under the
			// pointer.
			if (this.ActiveItem != null) this.ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(this.ActiveItem));
		}

		public UltraListViewItemsCollection Items { get; }
		public UltraListViewSubItemColumnsCollection SubItemColumns { get; }
		public UltraListViewGroupsCollection Groups { get; }
		public UltraListViewSelectedItemsCollection SelectedItems { get; }
		public UltraListViewCheckedItemsCollection CheckedItems { get; }
		public UltraListViewMainColumn MainColumn { get; }
		public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
		public UltraListViewDetailsSettings ViewSettingsDetails { get; } = new UltraListViewDetailsSettings();
		public UltraListViewListSettings ViewSettingsList { get; } = new UltraListViewListSettings();
		public UltraListViewStyle View { get; set; }
		public bool ShowGroups { get; set; }
		public DefaultableBoolean GroupHeadersVisible { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
		public Size ItemSizeResolved { get { return new Size(Math.Max(this.MainColumn.Width, 16), Math.Max(18, this.Font.Height + 4)); } }
		internal UltraListViewColumnBase SortColumn { get; set; }

		public UltraListViewItem ActiveItem
		{
			get { return this.activeItem; }
			set
			{
				if (this.activeItem == value) return;
				this.activeItem = value;
				this.Invalidate();
				if (value != null) this.ItemActivated?.Invoke(this, new ItemActivatedEventArgs(value));
			}
		}

		internal void RaiseColumnResized(UltraListViewColumnBase column) { this.ColumnResized?.Invoke(this, new ColumnResizedEventArgs(column)); }
		internal void RaiseItemCheckStateChanged(UltraListViewItem item) { this.ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs(item)); }
		internal void RaiseItemSelectionChanged() { this.Invalidate(); this.ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(this.SelectedItems)); }

		internal void OnItemRemoved(UltraListViewItem item)
		{
			if (this.activeItem == item) this.activeItem = null;
			if (this.SelectedItems.Contains(item)) this.SelectedItems.Remove(item);
		}

		/// <summary>Orders the items by the sort column, if one sorts.</summary>
		internal void SortItems()
		{
			UltraListViewColumnBase column = this.SortColumn;
			if (column == null || column.Sorting == Sorting.None) return;
			int sign = column.Sorting == Sorting.Descending ? -1 : 1;
			List<UltraListViewItem> items = this.Items.ToList();
			List<UltraListViewItem> sorted = items.OrderBy(i => i, Comparer<UltraListViewItem>.Create((a, b) =>
			{
				object va = column.ValueOf(a), vb = column.ValueOf(b);
				if (va == null || vb == null) return sign * ((va == null ? 0 : 1) - (vb == null ? 0 : 1));
				int c = va is IComparable ca && va.GetType() == vb.GetType() ? ca.CompareTo(vb) : string.Compare(va.ToString(), vb.ToString(), StringComparison.CurrentCultureIgnoreCase);
				return sign * c;
			})).ToList();
			this.Items.Reorder(sorted);
			this.Invalidate();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || this.Items.Count == 0) return;
			// Only the Up and Down arrows move the active item here, and they leave the selection
			// unchanged; the Infragistics control also handles keys such as Home, End, Page Up and
			// Page Down.
			int index = this.activeItem == null ? -1 : this.activeItem.Index;
			if (e.KeyCode == Keys.Down && index + 1 < this.Items.Count) this.ActiveItem = this.Items[index + 1];
			else if (e.KeyCode == Keys.Up && index > 0) this.ActiveItem = this.Items[index - 1];
		}
	}
}
