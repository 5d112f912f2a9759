// Stand-in for Infragistics.Win.UltraWinExplorerBar (explorer bar, groups, items, container controls, group header elements), written from this repository's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// Implements an explorer bar of groups and items: style enums, event arguments and delegates,
	/// settings holders, and keyed collections that set each member's owner (Group or ExplorerBar)
	/// when it is added and clear it when it is removed. A group's Expanded setter first asks the
	/// bar's GroupExpanding or GroupCollapsing handlers and stops if one cancels; otherwise it
	/// stores the value, lays the bar out again and raises GroupExpanded or GroupCollapsed.
	/// OnLayout walks the groups from Margins.Top and adds each visible header's height, each
	/// expanded container's height and GroupSpacing. It takes a container's height from the group's
	/// ContainerHeight, else from the bar's, else from the control's own height, and places and
	/// shows container controls as it goes. The element tree is rebuilt from a similar walk: one
	/// element per visible group, each holding a header element with the group's text.
	/// </summary>
	public enum AnimationSpeed { Default, None, Slow, Medium, Fast }
	public enum AutoScrollStyle { Default, None, Vertical, BringToTop, BringActiveControlIntoView }
	public enum GroupStyle { Default, LargeImages, SmallImages, ControlContainer, ExplorerBar, Office2007, Office2010ReportingLeftPane, ListView }
	public enum ItemDragStyle { Default, Disable, WithinGroup, WithinAndAcrossGroups }
	public enum ItemStyle { Default, Button, Label, StateButton, Separator }
	public enum NavigationPaneExpansionMode { Default, OnButtonClick, OnButtonClickOrSizeChanged, SizePriority, FormAreaWhenMinimum, SetFocusOnExpand }
	public enum SeparatorStyle { Default, None, Standard, Solid }
	public enum StateButtonCheckStyle { Default, ExclusiveWithinGroup, CheckOnActivate, Independent }
	public enum UltraExplorerBarStyle { Default, Listbar, OutlookNavigationPane, VisualStudio2005Toolbox, Office2010 }
	public enum UltraExplorerBarViewStyle { Default, Standard, XP, Office2003, Office2007, Outlook, OutlookNavigationPaneFull, VisualStudio2005 }

	public class GroupEventArgs : EventArgs
	{
		public GroupEventArgs(UltraExplorerBarGroup group) { this.Group = group; }
		public UltraExplorerBarGroup Group { get; }
	}

	public class CancelableGroupEventArgs : CancelEventArgs
	{
		public CancelableGroupEventArgs(UltraExplorerBarGroup group) { this.Group = group; }
		public UltraExplorerBarGroup Group { get; }
	}

	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs(UltraExplorerBarItem item) { this.Item = item; }
		public UltraExplorerBarItem Item { get; }
	}

	public class CancelableItemEventArgs : CancelEventArgs
	{
		public CancelableItemEventArgs(UltraExplorerBarItem item) { this.Item = item; }
		public UltraExplorerBarItem Item { get; }
	}

	public delegate void GroupEventHandler(object sender, GroupEventArgs e);
	public delegate void CancelableGroupEventHandler(object sender, CancelableGroupEventArgs e);
	public delegate void ItemEventHandler(object sender, ItemEventArgs e);
	public delegate void CancelableItemEventHandler(object sender, CancelableItemEventArgs e);

	public class AppearancesHolder
	{
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
		public AppearanceBase ItemAreaAppearance { get; set; } = new Appearance();
	}

	public class UltraExplorerBarGroupSettings
	{
		public DefaultableBoolean AllowDrag { get; set; }
		public DefaultableBoolean AllowEdit { get; set; }
		public DefaultableBoolean AllowItemDrop { get; set; }
		public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
		public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
		public UIElementBorderStyle BorderStyleItemArea { get; set; }
		public int ContainerHeight { get; set; } = -1;
		public DefaultableBoolean HeaderVisible { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
		public ElementMargins ItemAreaInnerMargins { get; } = new ElementMargins();
		public ElementMargins ItemAreaOuterMargins { get; } = new ElementMargins();
		public DefaultableBoolean ShowExpansionIndicator { get; set; }
		public GroupStyle Style { get; set; }
	}

	public class UltraExplorerBarItemSettings
	{
		public ItemDragStyle AllowDragCopy { get; set; }
		public ItemDragStyle AllowDragMove { get; set; }
		public DefaultableBoolean AllowEdit { get; set; }
		public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
		public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
		public int Height { get; set; } = -1;
		public UIElementBorderStyle HotTrackBorderStyle { get; set; }
		public int MaxLines { get; set; } = -1;
		public DefaultableBoolean ReserveImageSpace { get; set; }
		public SeparatorStyle SeparatorStyle { get; set; }
		public ItemStyle Style { get; set; }
	}

	/// <summary>Panel shown as the contents of a ControlContainer group.</summary>
	public class UltraExplorerBarContainerControl : Panel
	{
		public UltraExplorerBarContainerControl() { }
		public UltraExplorerBarGroup Group { get; internal set; }
	}

	public class UltraExplorerBarItem : KeyedSubObjectBase
	{
		private bool isChecked;

		public UltraExplorerBarItem() { }
		public UltraExplorerBarItem(string key) : base(key) { }

		public string Text { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public UltraExplorerBarItemSettings Settings { get; } = new UltraExplorerBarItemSettings();
		public UltraExplorerBarGroup Group { get; internal set; }
		public int Index { get { return this.Group == null ? -1 : this.Group.Items.IndexOf(this); } }
		public bool Active { get { return this.Group?.ExplorerBar?.ActiveItem == this; } }

		/// <summary>Checked state of a state-button item; a change raises ItemCheckStateChanged.</summary>
		public bool Checked
		{
			get { return this.isChecked; }
			set
			{
				if (this.isChecked == value) return;
				this.isChecked = value;
				this.Group?.ExplorerBar?.RaiseItemCheckStateChanged(this);
			}
		}

		public void Activate() { if (this.Group?.ExplorerBar != null) this.Group.ExplorerBar.ActiveItem = this; }
	}

	public class UltraExplorerBarItemsCollection : KeyedSubObjectsCollectionBase<UltraExplorerBarItem>
	{
		private readonly UltraExplorerBarGroup group;
		internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) { this.group = group; }

		public UltraExplorerBarItem Add(string key, string text) { return this.AddKeyed(new UltraExplorerBarItem(key) { Text = text }); }
		public UltraExplorerBarItem Add(UltraExplorerBarItem item) { return this.AddKeyed(item); }
		public void AddRange(UltraExplorerBarItem[] items) { foreach (UltraExplorerBarItem item in items) this.AddKeyed(item); }
		protected override void OnItemAdded(UltraExplorerBarItem item) { item.Group = this.group; }
		protected override void OnItemRemoved(UltraExplorerBarItem item) { item.Group = null; }
	}

	/// <summary>A group: header and either items or a container control.</summary>
	public class UltraExplorerBarGroup : KeyedSubObjectBase
	{
		private bool expanded = true, visible = true, enabled = true;
		private UltraExplorerBarContainerControl container;

		public UltraExplorerBarGroup() { this.Items = new UltraExplorerBarItemsCollection(this); }
		public UltraExplorerBarGroup(string key) : this() { this.Key = key; }

		public string Text { get; set; }
		public string ToolTipText { get; set; }
		public UltraExplorerBarItemsCollection Items { get; }
		public UltraExplorerBarGroupSettings Settings { get; } = new UltraExplorerBarGroupSettings();
		public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
		public UltraExplorerBar ExplorerBar { get; internal set; }
		public int Index { get { return this.ExplorerBar == null ? -1 : this.ExplorerBar.Groups.IndexOf(this); } }
		public bool Active { get { return this.ExplorerBar?.ActiveGroup == this; } set { if (value && this.ExplorerBar != null) this.ExplorerBar.ActiveGroup = this; } }
		public bool Selected { get { return this.ExplorerBar?.SelectedGroup == this; } set { if (value && this.ExplorerBar != null) this.ExplorerBar.SelectedGroup = this; } }
		public UltraExplorerBarItem CheckedItem { get { return this.Items.FirstOrDefault(i => i.Checked); } set { foreach (UltraExplorerBarItem i in this.Items) i.Checked = i == value; } }

		public UltraExplorerBarContainerControl Container
		{
			get { return this.container; }
			set
			{
				if (this.container != null) this.container.Group = null;
				this.container = value;
				if (value != null) value.Group = this;
				this.ExplorerBar?.PerformLayout();
			}
		}

		public bool Enabled { get { return this.enabled; } set { this.enabled = value; if (this.container != null) this.container.Enabled = value; } }
		public bool Visible { get { return this.visible; } set { if (this.visible == value) return; this.visible = value; this.ExplorerBar?.PerformLayout(); } }

		/// <summary>Expands or collapses the group; the bar raises GroupExpanding/GroupCollapsing (cancelable) and GroupExpanded/GroupCollapsed.</summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if (this.expanded == value) return;
				UltraExplorerBar bar = this.ExplorerBar;
				if (bar != null && !bar.RaiseBeforeExpansion(this, value)) return;
				this.expanded = value;
				if (bar == null) return;
				bar.PerformLayout();
				bar.RaiseAfterExpansion(this, value);
			}
		}

		/// <summary>Element of this group in the bar's element tree, or null when the group is not shown.</summary>
		public UIElement UIElement
		{
			get
			{
				if (this.ExplorerBar == null || !this.visible) return null;
				UIElement root = this.ExplorerBar.UIElement;
				root.VerifyChildElements();
				foreach (UIElement element in root.ChildElements)
					if (element is UltraExplorerBarGroupUIElement g && g.Group == this)
					{
						g.VerifyChildElements();
						return g;
					}
				return null;
			}
		}

		public void EnsureGroupHeaderInView() { this.ExplorerBar?.ScrollControlIntoView(this.container ?? (Control)this.ExplorerBar); }
	}

	public class UltraExplorerBarGroupsCollection : KeyedSubObjectsCollectionBase<UltraExplorerBarGroup>
	{
		private readonly UltraExplorerBar bar;
		internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

		public UltraExplorerBarGroup Add() { return this.AddKeyed(new UltraExplorerBarGroup()); }
		public UltraExplorerBarGroup Add(string key, string text) { return this.AddKeyed(new UltraExplorerBarGroup(key) { Text = text }); }
		public UltraExplorerBarGroup Add(UltraExplorerBarGroup group) { return this.AddKeyed(group); }
		public void AddRange(UltraExplorerBarGroup[] groups) { foreach (UltraExplorerBarGroup group in groups) this.AddKeyed(group); }
		public void CollapseAll() { foreach (UltraExplorerBarGroup group in this) group.Expanded = false; }
		public void ExpandAll() { foreach (UltraExplorerBarGroup group in this) group.Expanded = true; }

		protected override void OnItemAdded(UltraExplorerBarGroup item)
		{
			item.ExplorerBar = this.bar;
			if (item.Container != null && !this.bar.Controls.Contains(item.Container)) this.bar.Controls.Add(item.Container);
			this.bar.PerformLayout();
		}

		protected override void OnItemRemoved(UltraExplorerBarGroup item)
		{
			item.ExplorerBar = null;
			this.bar.PerformLayout();
		}
	}

	/// <summary>Explorer-style stack of groups; container groups show their control below the header while expanded.</summary>
	public class UltraExplorerBar : UltraControlBase, IUltraControl
	{
		private UltraExplorerBarItem activeItem;
		private UltraExplorerBarGroup activeGroup, selectedGroup;
		private UltraExplorerBarUIElement uiElement;

		public UltraExplorerBar()
		{
			this.Groups = new UltraExplorerBarGroupsCollection(this);
		}

		public event CancelableGroupEventHandler GroupCollapsing;
		public event CancelableGroupEventHandler GroupExpanding;
		public event GroupEventHandler GroupCollapsed;
		public event GroupEventHandler GroupExpanded;
		public event CancelableGroupEventHandler GroupDragging;
		public event GroupEventHandler ActiveGroupChanged;
		public event GroupEventHandler SelectedGroupChanged;
		public event ItemEventHandler ActiveItemChanged;
		public event ItemEventHandler ItemClick;
		public event ItemEventHandler ItemCheckStateChanged;
		public event CancelableItemEventHandler ItemDragging;

		public UltraExplorerBarGroupsCollection Groups { get; }
		public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();
		public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
		public ElementMargins Margins { get; } = new ElementMargins();
		public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public IUIElementDrawFilter DrawFilter { get; set; }
		public IUIElementCreationFilter CreationFilter { get; set; }
		public DefaultableBoolean AcceptsFocus { get; set; }
		public AnimationSpeed AnimationSpeed { get; set; }
		public AutoScrollStyle AutoScrollStyle { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public int ColumnSpacing { get; set; }
		public int GroupSpacing { get; set; }
		public NavigationPaneExpansionMode NavigationPaneExpansionMode { get; set; }
		public string SettingsKey { get; set; }
		public bool ShowDefaultContextMenu { get; set; } = true;
		public StateButtonCheckStyle StateButtonCheckStyle { get; set; }
		public UltraExplorerBarStyle Style { get; set; }
		public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }
		public UltraExplorerBarViewStyle ViewStyle { get; set; }
		internal int HeaderHeight { get { return Math.Max(24, this.Font.Height + 10); } }

		public UltraExplorerBarUIElement UIElement { get { return this.uiElement ?? (this.uiElement = new UltraExplorerBarUIElement(this) { Rect = this.ClientRectangle }); } }

		public UltraExplorerBarItem ActiveItem
		{
			get { return this.activeItem; }
			set
			{
				if (this.activeItem == value) return;
				this.activeItem = value;
				if (value != null && this.StateButtonCheckStyle == StateButtonCheckStyle.CheckOnActivate) value.Checked = true;
				this.ActiveItemChanged?.Invoke(this, new ItemEventArgs(value));
			}
		}

		public UltraExplorerBarGroup ActiveGroup
		{
			get { return this.activeGroup; }
			set { if (this.activeGroup == value) return; this.activeGroup = value; this.ActiveGroupChanged?.Invoke(this, new GroupEventArgs(value)); }
		}

		public UltraExplorerBarGroup SelectedGroup
		{
			get { return this.selectedGroup; }
			set { if (this.selectedGroup == value) return; this.selectedGroup = value; this.SelectedGroupChanged?.Invoke(this, new GroupEventArgs(value)); }
		}

		/// <summary>Clicks <paramref name="item"/>: activates it and raises ItemClick.</summary>
		public void PerformItemClick(UltraExplorerBarItem item)
		{
			this.ActiveItem = item;
			this.ItemClick?.Invoke(this, new ItemEventArgs(item));
		}

		/// <summary>Asks GroupDragging whether <paramref name="group"/> may be dragged.</summary>
		public bool CanDragGroup(UltraExplorerBarGroup group)
		{
			CancelableGroupEventArgs args = new CancelableGroupEventArgs(group);
			this.GroupDragging?.Invoke(this, args);
			return !args.Cancel;
		}

		/// <summary>Asks ItemDragging whether <paramref name="item"/> may be dragged.</summary>
		public bool CanDragItem(UltraExplorerBarItem item)
		{
			CancelableItemEventArgs args = new CancelableItemEventArgs(item);
			this.ItemDragging?.Invoke(this, args);
			return !args.Cancel;
		}

		public void EnsureActiveControlInView() { this.EnsureActiveControlInView(false); }

		/// <summary>With <paramref name="evenWithoutFocus"/> the form's active control is scrolled into view even when the bar holds no focus.</summary>
		public void EnsureActiveControlInView(bool evenWithoutFocus)
		{
			Control active = this.ContainsFocus || evenWithoutFocus ? this.FindForm()?.ActiveControl : null;
			if (active != null && this.Contains(active)) this.ScrollControlIntoView(active);
		}

		public void ScrollControlIntoView(Control control) { this.PerformLayout(); }

		internal void RaiseItemCheckStateChanged(UltraExplorerBarItem item) { this.ItemCheckStateChanged?.Invoke(this, new ItemEventArgs(item)); }

		internal bool RaiseBeforeExpansion(UltraExplorerBarGroup group, bool expanding)
		{
			CancelableGroupEventArgs args = new CancelableGroupEventArgs(group);
			(expanding ? this.GroupExpanding : this.GroupCollapsing)?.Invoke(this, args);
			return !args.Cancel;
		}

		internal void RaiseAfterExpansion(UltraExplorerBarGroup group, bool expanded)
		{
			(expanded ? this.GroupExpanded : this.GroupCollapsed)?.Invoke(this, new GroupEventArgs(group));
		}

		protected override void OnEndUpdate() { this.PerformLayout(); base.OnEndUpdate(); }

		/// <summary>Stacks the visible groups: header, then the container (ContainerHeight high) while expanded.</summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (this.IsUpdating) return;
			int y = this.Margins.Top;
			int width = Math.Max(0, this.ClientSize.Width - this.Margins.Left - this.Margins.Right);
			foreach (UltraExplorerBarGroup group in this.Groups)
			{
				UltraExplorerBarContainerControl container = group.Container;
				if (container != null && !this.Controls.Contains(container)) this.Controls.Add(container);
				if (!group.Visible) { if (container != null) container.Visible = false; continue; }
				if ((group.Settings.HeaderVisible == DefaultableBoolean.Default ? this.GroupSettings.HeaderVisible : group.Settings.HeaderVisible) != DefaultableBoolean.False)
					y += this.HeaderHeight;
				if (container != null)
				{
					container.Visible = group.Expanded;
					if (group.Expanded)
					{
						int height = group.Settings.ContainerHeight >= 0 ? group.Settings.ContainerHeight : (this.GroupSettings.ContainerHeight >= 0 ? this.GroupSettings.ContainerHeight : container.Height);
						container.Bounds = new Rectangle(this.Margins.Left, y, width, height);
						y += height;
					}
				}
				else if (group.Expanded)
					y += group.Items.Count(i => i.Visible) * (this.ItemSettings.Height > 0 ? this.ItemSettings.Height : 22);
				y += this.GroupSpacing;
			}
			this.UIElement.Rect = this.ClientRectangle;
			this.UIElement.DirtyChildElements(false);
		}
	}

	/// <summary>Root element of an explorer bar: a group element per visible group.</summary>
	public class UltraExplorerBarUIElement : ControlUIElementBase
	{
		internal UltraExplorerBarUIElement(UltraExplorerBar bar) : base(bar, bar) { this.Bar = bar; }

		public UltraExplorerBar Bar { get; }

		protected override void PositionChildElements()
		{
			this.childElementsCollection = null;
			int y = this.Bar.Margins.Top;
			int width = Math.Max(0, this.Rect.Width - this.Bar.Margins.Left - this.Bar.Margins.Right);
			foreach (UltraExplorerBarGroup group in this.Bar.Groups)
			{
				if (!group.Visible) continue;
				int height = this.Bar.HeaderHeight;
				if (group.Expanded && group.Container != null && group.Container.Visible) height += group.Container.Height;
				this.ChildElements.Add(new UltraExplorerBarGroupUIElement(this, group) { Rect = new Rectangle(this.Bar.Margins.Left, y, width, height) });
				y += height + this.Bar.GroupSpacing;
			}
		}
	}

	/// <summary>Element of one group; its first child is the group header.</summary>
	public class UltraExplorerBarGroupUIElement : UIElement
	{
		internal UltraExplorerBarGroupUIElement(UIElement parent, UltraExplorerBarGroup group) : base(parent) { this.Group = group; this.PrimaryContext = group; }

		public UltraExplorerBarGroup Group { get; }

		/// <summary>
		/// In this stub a group element gets only a header child and no elements for its items,
		/// unlike Infragistics, whose group elements also hold an item area with an element per
		/// item.
		/// </summary>
		protected override void PositionChildElements()
		{
			Rectangle r = this.Rect;
			this.ChildElements.Add(new UltraExplorerBarGroupHeaderUIElement(this, this.Group) { Rect = new Rectangle(r.X, r.Y, r.Width, ((UltraExplorerBar)this.Control).HeaderHeight) });
		}
	}

	/// <summary>Header of a group: its text element, plus what creation filters add.</summary>
	public class UltraExplorerBarGroupHeaderUIElement : UIElement
	{
		internal UltraExplorerBarGroupHeaderUIElement(UIElement parent, UltraExplorerBarGroup group) : base(parent) { this.Group = group; this.PrimaryContext = group; }

		public UltraExplorerBarGroup Group { get; }

		protected override void PositionChildElements()
		{
			this.ChildElements.Add(new ImageAndTextUIElement.ImageAndTextDependentTextUIElement(this) { Rect = this.Rect, Text = this.Group.Text });
		}
	}
}
