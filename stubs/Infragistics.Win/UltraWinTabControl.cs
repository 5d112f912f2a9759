// Stand-in for Infragistics.Win.UltraWinTabControl (tab control, tab strip, tabs and tab pages), written from this repository's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
	public enum UltraTabControlStyle { Default, Flat, PropertyPage, Office2003, Office2007Ribbon, StateButtons, Excel, VisualStudio2005, Wizard }

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab) { this.PreviousSelectedTab = previousSelectedTab; this.Tab = tab; }
		public UltraTab PreviousSelectedTab { get; }
		public UltraTab Tab { get; }
	}

	public class SelectedTabChangingEventArgs : CancelEventArgs
	{
		public SelectedTabChangingEventArgs(UltraTab tab) { this.Tab = tab; }
		public UltraTab Tab { get; }
	}

	public class ActiveTabChangedEventArgs : EventArgs
	{
		public ActiveTabChangedEventArgs(UltraTab previousActiveTab, UltraTab tab) { this.PreviousActiveTab = previousActiveTab; this.Tab = tab; }
		public UltraTab PreviousActiveTab { get; }
		public UltraTab Tab { get; }
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
	public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);
	public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

	/// <summary>Page of controls shown while its tab is selected.</summary>
	public class UltraTabPageControl : Panel
	{
		public UltraTabPageControl() { }
		public UltraTab Tab { get; internal set; }
	}

	/// <summary>Controls shown on every tab.</summary>
	public class UltraTabSharedControlsPage : Panel
	{
		public UltraTabSharedControlsPage() { }
	}

	/// <summary>A tab: text, key, page and its visibility and enabled state.</summary>
	public class UltraTab : KeyedSubObjectBase
	{
		private UltraTabPageControl tabPage;
		private bool visible = true, enabled = true;

		public UltraTab() { }
		public UltraTab(bool createTabPage) { if (createTabPage) this.TabPage = new UltraTabPageControl(); }
		public UltraTab(string key, string text) : base(key) { this.Text = text; }

		public string Text { get; set; }
		public string ToolTipText { get; set; }
		public int FixedWidth { get; set; } = -1;
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase ActiveAppearance { get; set; } = new Appearance();
		public AppearanceBase ClientAreaAppearance { get; set; } = new Appearance();
		public AppearanceBase SelectedAppearance { get; set; } = new Appearance();
		public UltraTabControlBase TabControl { get; internal set; }
		public int Index { get { return this.TabControl == null ? -1 : this.TabControl.Tabs.IndexOf(this); } }
		public bool Selected { get { return this.TabControl != null && this.TabControl.SelectedTab == this; } set { if (value && this.TabControl != null) this.TabControl.SelectedTab = this; } }
		public bool Active { get { return this.TabControl != null && this.TabControl.ActiveTab == this; } }

		public UltraTabPageControl TabPage
		{
			get { return this.tabPage; }
			set
			{
				if (this.tabPage != null) this.tabPage.Tab = null;
				this.tabPage = value;
				if (value != null) value.Tab = this;
				this.TabControl?.ArrangePages();
			}
		}

		/// <summary>Hiding the selected tab selects the next visible one.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible == value) return;
				this.visible = value;
				this.TabControl?.OnTabVisibilityChanged(this);
			}
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; if (this.tabPage != null) this.tabPage.Enabled = value; }
		}
	}

	public class UltraTabsCollection : KeyedSubObjectsCollectionBase<UltraTab>
	{
		private readonly UltraTabControlBase owner;
		internal UltraTabsCollection(UltraTabControlBase owner) { this.owner = owner; }

		public UltraTab Add() { return this.Add(new UltraTab(this.owner is UltraTabControl)); }
		public UltraTab Add(string key) { return this.Add(key, key); }
		public UltraTab Add(string key, string text) { UltraTab tab = new UltraTab(this.owner is UltraTabControl) { Key = key, Text = text }; return this.Add(tab); }
		public UltraTab Add(UltraTab tab) { this.AddKeyed(tab); return tab; }
		public void AddRange(UltraTab[] tabs) { foreach (UltraTab tab in tabs) this.AddKeyed(tab); }

		protected override void OnItemAdded(UltraTab item)
		{
			item.TabControl = this.owner;
			this.owner.OnTabAdded(item);
		}

		protected override void OnItemRemoved(UltraTab item)
		{
			this.owner.OnTabRemoved(item);
			item.TabControl = null;
		}
	}

	/// <summary>Common part of the tab control and the tab strip: tabs, selection and look.</summary>
	public abstract class UltraTabControlBase : UltraControlBase
	{
		private UltraTab selectedTab, activeTab;
		private UltraTabSharedControlsPage sharedControlsPage;

		protected UltraTabControlBase() { this.Tabs = new UltraTabsCollection(this); }

		public event SelectedTabChangingEventHandler SelectedTabChanging;
		public event SelectedTabChangedEventHandler SelectedTabChanged;
		public event ActiveTabChangedEventHandler ActiveTabChanged;

		public UltraTabsCollection Tabs { get; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase ActiveTabAppearance { get; set; } = new Appearance();
		public AppearanceBase ClientAreaAppearance { get; set; } = new Appearance();
		public AppearanceBase CloseButtonAppearance { get; set; } = new Appearance();
		public AppearanceBase SelectedTabAppearance { get; set; } = new Appearance();
		public AppearanceBase TabHeaderAreaAppearance { get; set; } = new Appearance();
		public AppearanceBase TabListButtonAppearance { get; set; } = new Appearance();
		public bool AllowTabClosing { get; set; }
		public Color BackColorInternal { get { return this.BackColor; } set { this.BackColor = value; } }
		public ImageList ImageList { get; set; }
		public Size ImageSize { get; set; } = new Size(16, 16);
		public int MinTabWidth { get; set; }
		public TabScrollButtons ScrollButtons { get; set; }
		public bool ShowButtonSeparators { get; set; }
		public DefaultableBoolean ShowPartialTabs { get; set; }
		public DefaultableInteger SpaceAfterTabs { get; set; }
		public DefaultableInteger SpaceBeforeTabs { get; set; }
		public UltraTabControlStyle Style { get; set; }
		/// <summary>
		/// In this stub, Style, TabOrientation, TextOrientation, ScrollButtons and the appearance
		/// properties are only stored. Pages are always placed below a header band at the top (see
		/// PageArea). Infragistics lays out and paints the tabs according to these settings.
		/// </summary>
		public TabOrientation TabOrientation { get; set; }
		public Size TabPadding { get; set; }
		public Size TabSize { get; set; }
		public TextOrientation TextOrientation { get; set; }
		public DefaultableBoolean UseHotTracking { get; set; }
		public Control.ControlCollection SharedControls { get { return this.SharedControlsPage.Controls; } }

		public UltraTabSharedControlsPage SharedControlsPage
		{
			get
			{
				if (this.sharedControlsPage == null) { this.sharedControlsPage = new UltraTabSharedControlsPage(); this.Controls.Add(this.sharedControlsPage); }
				return this.sharedControlsPage;
			}
			set
			{
				this.sharedControlsPage = value;
				if (value != null && !this.Controls.Contains(value)) this.Controls.Add(value);
				this.ArrangePages();
			}
		}

		/// <summary>The shown tab; a change raises SelectedTabChanging (cancelable) and SelectedTabChanged, and makes it the active tab.</summary>
		public UltraTab SelectedTab
		{
			get { return this.selectedTab; }
			set
			{
				if (this.selectedTab == value) return;
				if (value != null && (value.TabControl != this || !value.Visible)) return;
				if (value != null)
				{
					SelectedTabChangingEventArgs args = new SelectedTabChangingEventArgs(value);
					this.SelectedTabChanging?.Invoke(this, args);
					if (args.Cancel) return;
				}
				UltraTab previous = this.selectedTab;
				this.selectedTab = value;
				this.ArrangePages();
				this.SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(previous, value));
				this.ActiveTab = value;
			}
		}

		public UltraTab ActiveTab
		{
			get { return this.activeTab; }
			set
			{
				if (this.activeTab == value) return;
				UltraTab previous = this.activeTab;
				this.activeTab = value;
				this.ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(previous, value));
			}
		}

		public void PerformAction(int tabIndexDelta)
		{
			UltraTab[] visible = this.Tabs.Where(t => t.Visible && t.Enabled).ToArray();
			int index = Array.IndexOf(visible, this.selectedTab) + tabIndexDelta;
			if (index >= 0 && index < visible.Length) this.SelectedTab = visible[index];
		}

		internal virtual void OnTabAdded(UltraTab tab)
		{
			if (this.selectedTab == null && tab.Visible && !this.Initializing) this.SelectedTab = tab;
			this.ArrangePages();
		}

		internal virtual void OnTabRemoved(UltraTab tab)
		{
			if (this.selectedTab == tab) this.SelectedTab = this.Tabs.FirstOrDefault(t => t != tab && t.Visible);
			this.ArrangePages();
		}

		internal void OnTabVisibilityChanged(UltraTab tab)
		{
			if (!tab.Visible && this.selectedTab == tab)
				this.SelectedTab = this.Tabs.Skip(tab.Index + 1).FirstOrDefault(t => t.Visible) ?? this.Tabs.Take(tab.Index).LastOrDefault(t => t.Visible);
			else if (tab.Visible && this.selectedTab == null)
				this.SelectedTab = tab;
			this.ArrangePages();
		}

		public override void EndInit()
		{
			base.EndInit();
			if (this.selectedTab == null) this.SelectedTab = this.Tabs.FirstOrDefault(t => t.Visible);
			this.ArrangePages();
		}

		/// <summary>The area below the tab headers where pages are placed.</summary>
		protected Rectangle PageArea
		{
			get
			{
				// The header height is a fixed estimate: TabSize height plus 4, or else font
				// height plus 10. A font 13 pixels high gives a 23-pixel band. No tab headers are
				// drawn in this stub, unlike the library, which measures and paints them itself.
				int header = this.TabSize.Height > 0 ? this.TabSize.Height + 4 : this.Font.Height + 10;
				Rectangle r = this.ClientRectangle;
				return new Rectangle(r.X + 1, r.Y + header, Math.Max(0, r.Width - 2), Math.Max(0, r.Height - header - 1));
			}
		}

		internal virtual void ArrangePages()
		{
			if (this.sharedControlsPage != null)
			{
				this.sharedControlsPage.Bounds = this.PageArea;
				this.sharedControlsPage.Visible = true;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			this.ArrangePages();
		}
	}

	/// <summary>Tab control whose tabs each show an <see cref="UltraTabPageControl"/>.</summary>
	public class UltraTabControl : UltraTabControlBase
	{
		public UltraTabControl() { }

		public ElementMargins TabPageMargins { get; } = new ElementMargins();
		/// <summary>Colour drawn transparent in the tab images.</summary>
		public Color ImageTransparentColor { get; set; }
		public Size TabPageSize { get { return this.PageArea.Size; } }

		internal override void ArrangePages()
		{
			base.ArrangePages();
			Rectangle area = this.PageArea;
			area = new Rectangle(area.X + this.TabPageMargins.Left, area.Y + this.TabPageMargins.Top, Math.Max(0, area.Width - this.TabPageMargins.Left - this.TabPageMargins.Right), Math.Max(0, area.Height - this.TabPageMargins.Top - this.TabPageMargins.Bottom));
			foreach (UltraTab tab in this.Tabs)
			{
				UltraTabPageControl page = tab.TabPage;
				if (page == null) continue;
				if (!this.Controls.Contains(page)) this.Controls.Add(page);
				bool shown = tab == this.SelectedTab;
				if (shown) page.Bounds = area;
				page.Visible = shown;
				if (shown && this.SharedControlsPage != null)
				{
					this.SharedControlsPage.Bounds = area;
					this.SharedControlsPage.SendToBack();
					page.BringToFront();
				}
			}
		}
	}

	/// <summary>Row of tabs without pages; the shared controls page is shown for every tab.</summary>
	public class UltraTabStripControl : UltraTabControlBase
	{
		public UltraTabStripControl() { }
	}
}
