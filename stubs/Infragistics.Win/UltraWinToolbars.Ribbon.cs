// Stand-in for the ribbon and gallery parts of Infragistics.Win.UltraWinToolbars (ribbon, contextual tab groups, gallery tools) and the toolbars' collection editors, written from this repository's callers (fragment Infragistics.Win.Design).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolBase
	{
		/// <summary>The tool comes from a base form (visual inheritance) and can't be removed here.</summary>
		public bool Inherited { get; set; }
		public bool InheritedResolved { get { return this.Inherited || this.Root.Inherited; } }
	}

	public partial class UltraToolbarsManager
	{
		private Ribbon ribbon;

		public Ribbon Ribbon { get { return this.ribbon ?? (this.ribbon = new Ribbon(this)); } }
	}

	/// <summary>Group of ribbon tabs shown together when their context applies.</summary>
	public class ContextualTabGroup : KeyedSubObjectBase
	{
		public ContextualTabGroup(string key) : base(key) { }
		public string Caption { get; set; }
		public bool Inherited { get; set; }
	}

	public class ContextualTabGroupCollection : KeyedSubObjectsCollectionBase<ContextualTabGroup>
	{
		/// <summary>Set while a collection editor replaces the items.</summary>
		public bool IsInCollectionEditorChange { get; set; }
		public ContextualTabGroup Add(string key) { return this.AddKeyed(new ContextualTabGroup(key)); }
		public ContextualTabGroup Add(ContextualTabGroup group) { return this.AddKeyed(group); }
	}

	/// <summary>A tab of the ribbon, optionally in a contextual tab group.</summary>
	public class RibbonTab : KeyedSubObjectBase
	{
		public RibbonTab(string key) : base(key) { }
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
		public ContextualTabGroup ContextualTabGroup { get; set; }
	}

	public class RibbonTabCollection : KeyedSubObjectsCollectionBase<RibbonTab>
	{
		public RibbonTab Add(string key) { return this.AddKeyed(new RibbonTab(key)); }
	}

	/// <summary>The ribbon of a toolbars manager: tabs, contextual tab groups, the selected tab.</summary>
	public partial class Ribbon
	{
		internal Ribbon(UltraToolbarsManager manager) { this.ToolbarsManager = manager; }

		public UltraToolbarsManager ToolbarsManager { get; }
		public bool Visible { get; set; }
		public RibbonTabCollection Tabs { get; } = new RibbonTabCollection();
		public ContextualTabGroupCollection ContextualTabGroups { get; } = new ContextualTabGroupCollection();
		public RibbonTab SelectedTab { get; set; }

		/// <summary>Tabs of groups no longer in <see cref="ContextualTabGroups"/> leave their group.</summary>
		public void VerifyContextualTabs()
		{
			foreach (RibbonTab tab in this.Tabs)
				if (tab.ContextualTabGroup != null && !this.ContextualTabGroups.Contains(tab.ContextualTabGroup))
					tab.ContextualTabGroup = null;
		}

		/// <summary>Selects the first visible tab when the selected one is gone or hidden.</summary>
		public void VerifySelectedTab()
		{
			if (this.SelectedTab == null || !this.Tabs.Contains(this.SelectedTab) || !this.SelectedTab.Visible)
				this.SelectedTab = this.Tabs.FirstOrDefault(t => t.Visible);
		}
	}

	/// <summary>An item of a gallery tool.</summary>
	public class GalleryToolItem : KeyedSubObjectBase
	{
		public GalleryToolItem(string key, string title) : base(key) { this.Title = title; }
		public string Title { get; set; }
	}

	public class GalleryToolItemCollection : KeyedSubObjectsCollectionBase<GalleryToolItem>
	{
		public GalleryToolItem Add(GalleryToolItem item) { return this.AddKeyed(item); }
		public GalleryToolItem Add(string key, string title) { return this.AddKeyed(new GalleryToolItem(key, title)); }
	}

	/// <summary>Tool dropping down a gallery of items.</summary>
	public class PopupGalleryTool : ToolBase
	{
		public PopupGalleryTool(string key) : base(key) { }
		public GalleryToolItemCollection Items { get; } = new GalleryToolItemCollection();
	}

	/// <summary>Tool listing the MDI child windows of the form.</summary>
	public class MdiWindowListTool : ToolBase
	{
		public MdiWindowListTool(string key) : base(key) { }
	}

	/// <summary>What the customize dialog edits in place of a tool.</summary>
	public class CustomizeToolSurrogate
	{
		public CustomizeToolSurrogate(ToolBase tool) { this.Tool = tool; }
		public ToolBase Tool { get; }
	}
}

namespace Infragistics.Win.Design
{
	/// <summary>Collection editor of keyed sub-objects: a new item without a key gets <see cref="DefaultKey"/> and the first free number.</summary>
	public class KeyedCollectionEditor : CollectionEditor
	{
		public KeyedCollectionEditor(Type type) : base(type) { }

		protected virtual string DefaultKey { get { return "item"; } }

		protected override object CreateInstance(Type itemType)
		{
			object item = base.CreateInstance(itemType);
			if (item is KeyedSubObjectBase keyed && string.IsNullOrEmpty(keyed.Key))
			{
				HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				if (this.Context?.PropertyDescriptor?.GetValue(this.Context.Instance) is IEnumerable existing)
					foreach (object o in existing)
						if (o is KeyedSubObjectBase k && k.Key != null) used.Add(k.Key);
				int n = 1;
				while (used.Contains(this.DefaultKey + n)) n++;
				keyed.Key = this.DefaultKey + n;
			}
			return item;
		}
	}
}
