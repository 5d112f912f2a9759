// Stand-in for Infragistics.Win.UltraWinToolbars (toolbars manager, tools, toolbars, popup menus), written from this repository's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }
	public enum GrabHandleStyle { Default, None, Hidden, NoGlyph, Standard, Extended, Office2007 }
	public enum RuntimeCustomizationOptions { Default, None, AllowAll, AllowCustomizeDialog, AllowAltClickToolDragging }
	public enum StateButtonMenuDisplayStyle { Default, DisplayCheckmark, DisplayToolImage }
	public enum ToolDisplayStyle { Default, DefaultForToolType, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus }
	public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, Office2010, Office2013 }

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem) { this.Tool = tool; this.ListToolItem = listToolItem; }
		public ToolBase Tool { get; }
		public ListToolItem ListToolItem { get; }
	}

	/// <summary>An item of a list tool.</summary>
	public class ListToolItem
	{
		public ListToolItem(string key, string text) { this.Key = key; this.Text = text; }
		public string Key { get; }
		public string Text { get; set; }
		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
		public int Index { get { return this.Collection?.IndexOf(this) ?? -1; } }
		internal ListToolItemsCollection Collection { get; set; }
	}

	public class ToolEventArgs : EventArgs
	{
		public ToolEventArgs(ToolBase tool) { this.Tool = tool; }
		public ToolBase Tool { get; }
	}

	public class ToolDropdownEventArgs : EventArgs
	{
		public ToolDropdownEventArgs(ToolBase tool, bool fromKeyboard) { this.Tool = tool; this.FromKeyboard = fromKeyboard; }
		public ToolBase Tool { get; }
		public bool FromKeyboard { get; }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
	public delegate void ToolEventHandler(object sender, ToolEventArgs e);
	public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);

	/// <summary>Large-image appearance of a tool.</summary>
	public class AppearancesLarge
	{
		public AppearanceBase Appearance { get; set; } = new Appearance();
	}

	/// <summary>Small-image appearance of a tool.</summary>
	public class AppearancesSmall
	{
		public AppearanceBase Appearance { get; set; } = new Appearance();
	}

	/// <summary>Properties a tool can have both shared by all its instances and per instance.</summary>
	public abstract class ToolPropsBase : SubObjectBase
	{
		public string Caption { get; set; }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public AppearancesLarge AppearancesLarge { get; } = new AppearancesLarge();
		public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
		public int Width { get; set; }
		public int MinWidth { get; set; }
		public string ToolTipText { get; set; }
	}

	/// <summary>Properties shared by every instance of a tool (one object per key in the manager).</summary>
	public class SharedProps : ToolPropsBase
	{
		private bool enabled = true, visible = true;

		public string Category { get; set; }
		public string CustomizerCaption { get; set; }
		public bool ShowInCustomizer { get; set; } = true;
		public Shortcut Shortcut { get; set; }
		public string ToolTipTitle { get; set; }
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; } }
		public bool Visible { get { return this.visible; } set { this.visible = value; } }
	}

	/// <summary>Properties of one instance of a tool on a toolbar or menu.</summary>
	public class InstanceProps : ToolPropsBase
	{
		public bool IsFirstInGroup { get; set; }
	}

	/// <summary>
	/// A tool. The tools in the manager's Tools collection are the root tools; the tools on toolbars
	/// and menus are instances that share the root tool of the same key (its SharedProps and state).
	/// </summary>
	public abstract partial class ToolBase : KeyedSubObjectBase
	{
		private SharedProps sharedPropsInternal = new SharedProps();

		protected ToolBase(string key) : base(key) { }

		/// <summary>Raised when this tool (or an instance of it) is clicked, before the manager's ToolClick.</summary>
		public event ToolClickEventHandler ToolClick;

		public InstanceProps InstanceProps { get; } = new InstanceProps();
		public DefaultableBoolean CustomizedIsFirstInGroup { get; set; }
		public ToolsCollection ParentCollection { get; internal set; }
		public PopupMenuTool OwningMenu { get { return this.ParentCollection?.Owner as PopupMenuTool; } }
		public UltraToolbar OwningToolbar { get { return this.ParentCollection?.Owner as UltraToolbar; } }
		public bool IsRootTool { get { return this.RootCollection != null; } }
		internal RootToolsCollection RootCollection { get; set; }

		public UltraToolbarsManager ToolbarsManager
		{
			get { return this.RootCollection?.Manager ?? this.OwningToolbar?.ToolbarsManager ?? this.OwningMenu?.ToolbarsManager; }
		}

		/// <summary>The root tool of this key, or this tool when it is a root tool or has none.</summary>
		protected ToolBase Root
		{
			get
			{
				if (this.RootCollection != null) return this;
				UltraToolbarsManager manager = this.ToolbarsManager;
				return manager != null && manager.Tools.Exists(this.Key) ? manager.Tools[this.Key] : this;
			}
		}

		public SharedProps SharedPropsInternal
		{
			get { return this.sharedPropsInternal; }
			set { this.sharedPropsInternal = value ?? new SharedProps(); }
		}

		public SharedProps SharedProps { get { return this.Root.sharedPropsInternal; } }

		public bool IsFirstInGroup
		{
			get { return this.CustomizedIsFirstInGroup == DefaultableBoolean.Default ? this.InstanceProps.IsFirstInGroup : this.CustomizedIsFirstInGroup == DefaultableBoolean.True; }
			set { this.InstanceProps.IsFirstInGroup = value; }
		}

		public bool EnabledResolved { get { return this.SharedProps.Enabled; } }
		public bool VisibleResolved { get { return this.SharedProps.Visible; } }
		public string CaptionResolved { get { return this.InstanceProps.Caption ?? this.SharedProps.Caption ?? this.Key; } }

		/// <summary>A new instance of this tool for a toolbar or menu.</summary>
		public virtual ToolBase CreateInstance()
		{
			ToolBase copy = (ToolBase)Activator.CreateInstance(this.GetType(), this.Key);
			copy.sharedPropsInternal = this.sharedPropsInternal;
			return copy;
		}

		/// <summary>Clicks the tool as the user would; disabled tools do nothing.</summary>
		public virtual void PerformClick()
		{
			if (!this.SharedProps.Enabled) return;
			ToolClickEventArgs args = new ToolClickEventArgs(this, null);
			this.ToolClick?.Invoke(this, args);
			ToolBase root = this.Root;
			if (root != this) root.ToolClick?.Invoke(root, args);
			this.ToolbarsManager?.RaiseToolClick(this);
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class TaskPaneTool : ToolBase
	{
		public TaskPaneTool(string key) : base(key) { }
	}

	public class PopupControlContainerTool : ToolBase
	{
		public PopupControlContainerTool(string key) : base(key) { }
		public Control Control { get; set; }
	}

	/// <summary>Group of state buttons of which at most one is checked.</summary>
	public class OptionSet : KeyedSubObjectBase
	{
		public OptionSet() { }
		public OptionSet(string key) : base(key) { }
		public bool AllowAllUp { get; set; } = true;
	}

	public class OptionSetCollection : KeyedSubObjectsCollectionBase<OptionSet>
	{
		public OptionSet Add(OptionSet optionSet) { return this.AddKeyed(optionSet); }
		public OptionSet Add(string key) { return this.AddKeyed(new OptionSet(key)); }
	}

	/// <summary>Button with a checked state shared by its instances; in an option set, checking one unchecks the others.</summary>
	public class StateButtonTool : ToolBase
	{
		private bool isChecked;

		public StateButtonTool(string key) : base(key) { }
		public StateButtonTool(string key, string optionSetKey) : base(key) { this.OptionSetKey = string.IsNullOrEmpty(optionSetKey) ? null : optionSetKey; }

		public string OptionSetKey { get; set; }
		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

		public bool Checked
		{
			get { return ((StateButtonTool)this.Root).isChecked; }
			set
			{
				StateButtonTool root = (StateButtonTool)this.Root;
				if (root.isChecked == value) return;
				UltraToolbarsManager manager = this.ToolbarsManager;
				string set = this.OptionSetKey ?? root.OptionSetKey;
				if (!value && set != null && manager != null && manager.OptionSets.Exists(set) && !manager.OptionSets[set].AllowAllUp)
					return;
				root.isChecked = value;
				if (value && set != null && manager != null)
					foreach (ToolBase tool in manager.Tools)
						if (tool != root && tool is StateButtonTool other && other.OptionSetKey == set)
							other.isChecked = false;
			}
		}

		public override ToolBase CreateInstance()
		{
			StateButtonTool copy = (StateButtonTool)base.CreateInstance();
			copy.OptionSetKey = this.OptionSetKey;
			return copy;
		}

		public override void PerformClick()
		{
			if (!this.SharedProps.Enabled) return;
			this.Checked = !this.Checked;
			base.PerformClick();
		}
	}

	/// <summary>Drop-down list tool; value and list are shared by its instances.</summary>
	public class ComboBoxTool : ToolBase
	{
		private ValueList valueList = new ValueList();
		private object value;
		private string text;

		public ComboBoxTool(string key) : base(key) { }

		public event ToolDropdownEventHandler AfterToolCloseup;
		public event ToolDropdownEventHandler AfterToolDropdown;

		private ComboBoxTool RootCombo { get { return (ComboBoxTool)this.Root; } }
		public bool AutoComplete { get; set; }
		public ValueList ValueList { get { return this.RootCombo.valueList; } set { this.RootCombo.valueList = value ?? new ValueList(); } }
		public string Text { get { return this.RootCombo.text ?? string.Empty; } set { this.RootCombo.text = value; } }

		public int SelectedIndex
		{
			get { return this.ValueList.SelectedIndex; }
			set
			{
				this.ValueList.SelectedIndex = value;
				ValueListItem item = this.ValueList.SelectedItem;
				this.SetValue(item?.DataValue, item?.DisplayText);
			}
		}

		public ValueListItem SelectedItem { get { return this.ValueList.SelectedItem; } set { this.SelectedIndex = value == null ? -1 : this.ValueList.ValueListItems.IndexOf(value); } }

		/// <summary>The selected value; a change raises the manager's ToolValueChanged.</summary>
		public object Value
		{
			get { return this.RootCombo.value; }
			set
			{
				ValueListItem item = this.ValueList.FindByDataValue(value);
				this.ValueList.SelectedItem = item;
				this.SetValue(value, item?.DisplayText ?? value?.ToString());
			}
		}

		private void SetValue(object newValue, string newText)
		{
			ComboBoxTool root = this.RootCombo;
			root.text = newText;
			if (Equals(root.value, newValue)) return;
			root.value = newValue;
			this.ToolbarsManager?.RaiseToolValueChanged(this);
		}

		public void DropDown() { this.AfterToolDropdown?.Invoke(this, new ToolDropdownEventArgs(this, false)); }
		public void CloseUp() { this.AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(this, false)); }
	}

	/// <summary>Menu tool; its child tools are those of the root tool of its key.</summary>
	public class PopupMenuTool : ToolBase
	{
		private readonly ToolsCollection tools;

		public PopupMenuTool(string key) : base(key) { this.tools = new ToolsCollection(this); }

		public event EventHandler BeforeToolDropdown;
		public event EventHandler AfterToolCloseup;

		public ToolsCollection Tools { get { return ((PopupMenuTool)this.Root).tools; } }
		public bool IsOpen { get; private set; }

		internal void SetOpen(bool open)
		{
			if (this.IsOpen == open) return;
			this.IsOpen = open;
			(open ? this.BeforeToolDropdown : this.AfterToolCloseup)?.Invoke(this, EventArgs.Empty);
		}

		public void ClosePopup() { this.ToolbarsManager?.ClosePopup(this); }

		/// <summary>Shows this menu at the screen point <paramref name="location"/>.</summary>
		public void ShowPopup(Point location, Control owner) { this.ToolbarsManager?.ShowPopup(this.Key, owner, location); }
	}

	/// <summary>Tools of a toolbar or menu: instances of the manager's root tools.</summary>
	public class ToolsCollection : KeyedSubObjectsCollectionBase<ToolBase>
	{
		internal ToolsCollection(object owner) { this.Owner = owner; }

		public object Owner { get; }

		private UltraToolbarsManager Manager
		{
			get { return (this.Owner as UltraToolbar)?.ToolbarsManager ?? (this.Owner as ToolBase)?.ToolbarsManager; }
		}

		public ToolBase Add(ToolBase tool) { return this.InternalAdd(tool); }
		public void AddRange(ToolBase[] tools) { foreach (ToolBase tool in tools) this.InternalAdd(tool); }

		/// <summary>Adds an instance of the manager's root tool <paramref name="key"/>.</summary>
		public ToolBase AddTool(string key) { return this.InsertTool(this.Count, key); }

		public void AddToolRange(string[] keys) { foreach (string key in keys) this.AddTool(key); }

		public ToolBase InsertTool(int index, string key)
		{
			UltraToolbarsManager manager = this.Manager;
			if (manager == null || !manager.Tools.Exists(key))
				throw new ArgumentException("The manager has no tool with key " + key, nameof(key));
			return this.InternalInsert(index, manager.Tools[key].CreateInstance());
		}

		protected override void OnItemAdded(ToolBase item) { item.ParentCollection = this; }
		protected override void OnItemRemoved(ToolBase item) { item.ParentCollection = null; }
	}

	/// <summary>The manager's root tools.</summary>
	public class RootToolsCollection : KeyedSubObjectsCollectionBase<ToolBase>
	{
		internal RootToolsCollection(UltraToolbarsManager manager) { this.Manager = manager; }

		public UltraToolbarsManager Manager { get; }
		public ToolBase Add(ToolBase tool) { return this.AddKeyed(tool); }
		public void AddRange(ToolBase[] tools) { foreach (ToolBase tool in tools) this.AddKeyed(tool); }

		protected override void OnItemAdded(ToolBase item) { item.RootCollection = this; }
		protected override void OnItemRemoved(ToolBase item) { item.RootCollection = null; }

		/// <summary>True when a tool needs the Office 2007 view style (a gallery tool).</summary>
		public bool ContainsOffice2007Tool() { foreach (ToolBase tool in this) if (tool is PopupGalleryTool) return true; return false; }
	}

	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }
		public DefaultableBoolean AllowDockTop { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public DefaultableBoolean FillEntireRow { get; set; }
		public GrabHandleStyle GrabHandleStyle { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
	}

	public class UltraToolbar : KeyedSubObjectBase
	{
		public UltraToolbar() : this(null) { }

		public UltraToolbar(string key) : base(key)
		{
			this.Tools = new ToolsCollection(this);
		}

		public ToolsCollection Tools { get; }
		/// <summary>
		/// In this stub NonInheritedTools returns the same collection as Tools. The library's
		/// NonInheritedTools leaves out tools that a toolbar inherits from a base form.
		/// </summary>
		public ToolsCollection NonInheritedTools { get { return this.Tools; } }
		public ToolbarSettings Settings { get; } = new ToolbarSettings();
		public UltraToolbarsManager ToolbarsManager { get; internal set; }
		public string Text { get; set; }
		public bool Visible { get; set; } = true;
		public bool IsMainMenuBar { get; set; }
		public bool IsStockToolbar { get; set; } = true;
		public DockedPosition DockedPosition { get; set; }
		public int DockedRow { get; set; }
		public int DockedColumn { get; set; }
		public Size FloatingSize { get; set; }
	}

	public class UltraToolbarsCollection : KeyedSubObjectsCollectionBase<UltraToolbar>
	{
		private readonly UltraToolbarsManager manager;
		internal UltraToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

		public UltraToolbar Add(string key) { return this.AddKeyed(new UltraToolbar(key)); }
		public UltraToolbar Add(UltraToolbar toolbar) { return this.AddKeyed(toolbar); }
		public void AddRange(UltraToolbar[] toolbars) { foreach (UltraToolbar toolbar in toolbars) this.AddKeyed(toolbar); }
		protected override void OnItemAdded(UltraToolbar item) { item.ToolbarsManager = this.manager; }
		protected override void OnItemRemoved(UltraToolbar item) { item.ToolbarsManager = null; }
	}

	/// <summary>Area of the form where toolbars of one side dock.</summary>
	public class UltraToolbarsDockArea : Control
	{
		/// <summary>
		/// This dock area is an empty control here: it neither hosts nor arranges the toolbars of
		/// its side. In the library, the dock area is the control that shows and lays out the
		/// docked toolbars.
		/// </summary>
		public UltraToolbarsDockArea() { }
		public UltraToolbarsManager ToolbarsManager { get; set; }
		public DockedPosition DockedPosition { get; set; }
	}

	/// <summary>
	/// Holds a form's tools, toolbars and option sets; raises ToolClick for clicked tools and shows
	/// popup menus (also as context menus of controls).
	/// </summary>
	public partial class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly Dictionary<Control, string> contextMenus = new Dictionary<Control, string>();
		private ContextMenuStrip openMenu;
		private PopupMenuTool openPopup;
		private int updateCount;

		public UltraToolbarsManager() : this(null) { }

		public UltraToolbarsManager(IContainer container)
		{
			container?.Add(this);
			this.Tools = new RootToolsCollection(this);
			this.Toolbars = new UltraToolbarsCollection(this);
		}

		public event ToolClickEventHandler ToolClick;
		public event ToolEventHandler ToolValueChanged;
		public event BeforeToolDropdownEventHandler BeforeToolDropdown;
		public event ToolDropdownEventHandler AfterToolCloseup;

		public RootToolsCollection Tools { get; }
		public UltraToolbarsCollection Toolbars { get; }
		public OptionSetCollection OptionSets { get; } = new OptionSetCollection();
		public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
		public Control DockWithinContainer { get { return this.dockWithinContainer; } set { if (this.dockWithinContainer == value) return; this.dockWithinContainer = value; this.NotifyPropChange(PropertyIds.DockWithinContainer); } }
		public Type DockWithinContainerBaseType { get; set; }
		public int DesignerFlags { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public ToolbarStyle Style { get; set; }
		public Size ImageSizeSmall { get; set; } = new Size(16, 16);
		public Size ImageSizeLarge { get; set; } = new Size(32, 32);
		public bool LockToolbars { get; set; }
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
		public string SettingsKey { get; set; }
		public bool ShowQuickCustomizeButton { get; set; } = true;
		public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public bool Visible { get; set; } = true;
		public ImageList ImageListSmall { get; set; }
		public bool IsUpdating { get { return this.updateCount > 0; } }

		/// <summary>The tool the user is on: the clicked tool while ToolClick runs, or the open menu.</summary>
		public ToolBase ActiveTool { get; private set; }

		public void BeginUpdate() { this.updateCount++; }
		public void EndUpdate() { if (this.updateCount > 0) this.updateCount--; }
		/// <summary>
		/// BeginInit and EndInit do nothing in this stub, so every setting made between them takes
		/// effect at once. The library's manager waits until EndInit to finish setting itself up.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }

		internal void RaiseToolClick(ToolBase tool)
		{
			if (!this.EventManager.IsEnabled(ToolbarEventIds.ToolClick)) return;
			ToolBase previous = this.ActiveTool;
			this.ActiveTool = tool;
			try { this.ToolClick?.Invoke(this, new ToolClickEventArgs(tool, (tool as ListTool)?.SelectedItem)); }
			finally { this.ActiveTool = previous; }
		}

		internal void RaiseToolValueChanged(ToolBase tool) { this.ToolValueChanged?.Invoke(this, new ToolEventArgs(tool)); }

		/// <summary>Shows the popup menu tool <paramref name="key"/> at the mouse position.</summary>
		public void ShowPopup(string key) { this.ShowPopup(key, null); }

		public void ShowPopup(string key, Control owner) { this.ShowPopup(key, owner, Cursor.Position); }

		/// <summary>Shows the popup menu tool <paramref name="key"/> at the screen point <paramref name="location"/>.</summary>
		public void ShowPopup(string key, Control owner, Point location)
		{
			PopupMenuTool menu = this.Tools[key] as PopupMenuTool;
			if (menu == null) throw new ArgumentException("No popup menu tool with key " + key, nameof(key));
			this.ClosePopup(this.openPopup);
			this.BeforeToolDropdown?.Invoke(this, new BeforeToolDropdownEventArgs(menu, false));
			// This stub shows the menu as a WinForms ContextMenuStrip. The strip gets one item per
			// visible tool, and a separator before each tool that is first in its group. Submenus
			// nest as drop-down items, and a click calls the tool's PerformClick. The library
			// draws its own popup menu instead of using a ContextMenuStrip.
			ContextMenuStrip strip = new ContextMenuStrip();
			this.Fill(strip.Items, menu);
			strip.Closed += (s, e) => this.ClosePopup(menu);
			this.openMenu = strip;
			this.openPopup = menu;
			this.ActiveTool = menu;
			menu.SetOpen(true);
			strip.Show(location);
		}

		internal void ClosePopup(PopupMenuTool menu)
		{
			if (menu == null || this.openPopup != menu) return;
			ContextMenuStrip strip = this.openMenu;
			this.openMenu = null;
			this.openPopup = null;
			this.ActiveTool = null;
			menu.SetOpen(false);
			strip.Close();
			this.AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(menu, false));
		}

		private void Fill(ToolStripItemCollection items, PopupMenuTool menu)
		{
			foreach (ToolBase tool in menu.Tools)
			{
				if (!tool.SharedProps.Visible) continue;
				if (tool.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
				ToolStripMenuItem item = new ToolStripMenuItem(tool.CaptionResolved) { Enabled = tool.SharedProps.Enabled, Tag = tool };
				if (tool.SharedProps.AppearancesSmall.Appearance.Image is Image image) item.Image = image;
				if (tool is StateButtonTool state) item.Checked = state.Checked;
				if (tool is PopupMenuTool sub) this.Fill(item.DropDownItems, sub);
				else item.Click += (s, e) => tool.PerformClick();
				items.Add(item);
			}
		}

		/// <summary>Makes popup menu <paramref name="key"/> the context menu of <paramref name="control"/> (null or empty removes it).</summary>
		public void SetContextMenuUltra(Control control, string key)
		{
			if (!this.contextMenus.ContainsKey(control)) control.MouseUp += this.OnContextControlMouseUp;
			if (string.IsNullOrEmpty(key)) { this.contextMenus.Remove(control); control.MouseUp -= this.OnContextControlMouseUp; return; }
			this.contextMenus[control] = key;
		}

		public string GetContextMenuUltra(Control control)
		{
			string key;
			return this.contextMenus.TryGetValue(control, out key) ? key : null;
		}

		private void OnContextControlMouseUp(object sender, MouseEventArgs e)
		{
			string key;
			if (e.Button == MouseButtons.Right && this.contextMenus.TryGetValue((Control)sender, out key))
				this.ShowPopup(key, (Control)sender);
		}
	}
}
