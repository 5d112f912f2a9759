// Stand-in for Infragistics.Win.UltraWinDock (dock manager, dock area panes, control and group panes, docking area controls), written from this repository's callers (fragment Infragistics.Win.Design's designers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
	public enum ChildPaneStyle { Default, HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }
	public enum WindowStyle { Default, Office2000, OfficeXP, VisualStudio2005, TabbedMdi }
	public enum DragIndicatorStyle { Default, None, VisualStudio2005, VisualStudio2008 }
	public enum DragWindowStyle { Default, Outline, LayeredWindow, LayeredWindowWithIndicators }

	/// <summary>Settings every pane takes unless it sets its own.</summary>
	public class PaneSettings
	{
		public DefaultableBoolean AllowClose { get; set; }
		public DefaultableBoolean AllowPin { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
	}

	/// <summary>Settings every group pane takes unless it sets its own.</summary>
	public class GroupSettings
	{
		public UltraWinTabs.TabStyle TabStyle { get; set; }
	}

	/// <summary>A pane; its id is the Guid the designer wrote, its parent is given by the parent's id.</summary>
	public abstract class DockablePaneBase
	{
		protected DockablePaneBase(Guid id) { this.Id = id; }
		protected DockablePaneBase(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) : this(id) { this.DockedParentId = dockedParentId; }

		public Guid Id { get; }
		internal Guid DockedParentId { get; }
		public string Text { get; set; }
		public string ToolTipTab { get; set; }
		public Size Size { get; set; }
		public DockableGroupPane ParentGroup { get; internal set; }
		public UltraDockManager Manager { get { return this.ParentGroup?.Manager ?? (this as DockAreaPane)?.OwnerManager; } }
		/// <summary>Set by <see cref="Activate"/> on the pane shown last.</summary>
		public bool IsActive { get { return this.Manager != null && this.Manager.ActivePane == this; } }

		/// <summary>Makes this the manager's active pane (its group shows it as the selected tab).</summary>
		public void Activate()
		{
			UltraDockManager manager = this.Manager;
			if (manager == null) return;
			manager.ActivePane = this;
			DockablePaneBase child = this;
			for (DockableGroupPane group = this.ParentGroup; group != null; child = group, group = group.ParentGroup) group.SelectedTab = child;
		}

		internal virtual IEnumerable<DockablePaneBase> Descendants() { yield return this; }
	}

	/// <summary>Pane showing one control.</summary>
	public class DockableControlPane : DockablePaneBase
	{
		public DockableControlPane() : this(Guid.NewGuid()) { }
		public DockableControlPane(Guid id) : base(id) { }
		public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) : base(id, floatingParentId, floatingIndex, dockedParentId, dockedIndex) { }

		public Control Control { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
	}

	public class DockablePanesCollection : List<DockablePaneBase>
	{
		private readonly DockableGroupPane owner;
		internal DockablePanesCollection(DockableGroupPane owner) { this.owner = owner; }

		public new void Add(DockablePaneBase pane) { pane.ParentGroup = this.owner; base.Add(pane); }
		public new void AddRange(IEnumerable<DockablePaneBase> panes) { foreach (DockablePaneBase pane in panes) this.Add(pane); }
	}

	/// <summary>Pane holding other panes, shown as tabs or split.</summary>
	public class DockableGroupPane : DockablePaneBase
	{
		public DockableGroupPane() : this(Guid.NewGuid()) { }
		public DockableGroupPane(Guid id) : base(id) { this.Panes = new DockablePanesCollection(this); }
		public DockableGroupPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) : base(id, floatingParentId, floatingIndex, dockedParentId, dockedIndex) { this.Panes = new DockablePanesCollection(this); }

		public DockablePanesCollection Panes { get; }
		public ChildPaneStyle ChildPaneStyle { get; set; }
		public DockablePaneBase SelectedTab { get; set; }

		internal override IEnumerable<DockablePaneBase> Descendants()
		{
			yield return this;
			foreach (DockablePaneBase pane in this.Panes)
				foreach (DockablePaneBase d in pane.Descendants()) yield return d;
		}
	}

	/// <summary>The root pane of one docked (or floating) area.</summary>
	public class DockAreaPane : DockableGroupPane
	{
		public DockAreaPane(DockedLocation dockedLocation) : this(dockedLocation, Guid.NewGuid()) { }
		public DockAreaPane(DockedLocation dockedLocation, Guid id) : base(id) { this.DockedLocation = dockedLocation; }

		public DockedLocation DockedLocation { get; set; }
		internal UltraDockManager OwnerManager { get; set; }
	}

	public class DockAreasCollection : List<DockAreaPane>
	{
		private readonly UltraDockManager manager;
		internal DockAreasCollection(UltraDockManager manager) { this.manager = manager; }

		public new void Add(DockAreaPane pane) { pane.OwnerManager = this.manager; base.Add(pane); }
		public new void AddRange(IEnumerable<DockAreaPane> panes) { foreach (DockAreaPane pane in panes) this.Add(pane); }
	}

	/// <summary>
	/// Docks the controls of its panes along the edges of <see cref="HostControl"/>. Keeps the pane tree; the layout
	/// (which pane is active, pane texts and sizes) is saved and loaded as binary.
	/// </summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		public UltraDockManager() { this.DockAreas = new DockAreasCollection(this); }
		public UltraDockManager(IContainer container) : this() { container?.Add(this); }

		public DockAreasCollection DockAreas { get; }
		public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
		public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
		public Control HostControl { get; set; }
		public bool CompressUnpinnedTabs { get; set; } = true;
		public bool ShowDisabledButtons { get; set; } = true;
		public bool ShowCloseButton { get; set; } = true;
		public DefaultableBoolean ShowMenuButton { get; set; }
		public WindowStyle WindowStyle { get; set; }
		public DragIndicatorStyle DragIndicatorStyle { get; set; }
		public DragWindowStyle DragWindowStyle { get; set; }
		public bool SaveSettings { get; set; }
		public string SettingsKey { get; set; }
		public DockablePaneBase ActivePane { get; internal set; }

		/// <summary>The docking area controls in the host.</summary>
		public WindowDockingArea[] WindowDockingAreas
		{
			get { return this.HostControl == null ? new WindowDockingArea[0] : this.HostControl.Controls.OfType<WindowDockingArea>().Where(a => a.Owner == this).ToArray(); }
		}

		private IEnumerable<DockablePaneBase> AllPanes() { return this.DockAreas.SelectMany(a => a.Descendants()); }

		public DockableControlPane PaneFromControl(Control control) { return this.AllPanes().OfType<DockableControlPane>().FirstOrDefault(p => p.Control == control); }

		public DockablePaneBase PaneFromKey(Guid id) { return this.AllPanes().FirstOrDefault(p => p.Id == id); }

		/// <summary>The control pane whose control is under <paramref name="screenPoint"/>; with <paramref name="includeHidden"/> also panes whose control is hidden.</summary>
		public DockablePaneBase PaneFromPosition(Point screenPoint, bool includeHidden)
		{
			foreach (DockableControlPane pane in this.AllPanes().OfType<DockableControlPane>())
			{
				Control c = pane.Control;
				if (c == null || (!includeHidden && !c.Visible) || (!c.IsHandleCreated && !includeHidden)) continue;
				if (c.RectangleToScreen(c.ClientRectangle).Contains(screenPoint)) return pane;
			}
			return null;
		}

		/// <summary>Writes the pane texts and the active pane.</summary>
		public void SaveAsBinary(Stream stream)
		{
			BinaryWriter writer = new BinaryWriter(stream);
			List<DockablePaneBase> panes = this.AllPanes().ToList();
			writer.Write(panes.Count);
			foreach (DockablePaneBase pane in panes)
			{
				writer.Write(pane.Id.ToByteArray());
				writer.Write(pane.Text ?? string.Empty);
				writer.Write(pane.Size.Width);
				writer.Write(pane.Size.Height);
			}
			writer.Write((this.ActivePane?.Id ?? Guid.Empty).ToByteArray());
			writer.Flush();
		}

		/// <summary>Reads what <see cref="SaveAsBinary"/> wrote, for the panes of the same ids.</summary>
		public void LoadFromBinary(Stream stream)
		{
			BinaryReader reader = new BinaryReader(stream);
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				DockablePaneBase pane = this.PaneFromKey(new Guid(reader.ReadBytes(16)));
				string text = reader.ReadString();
				Size size = new Size(reader.ReadInt32(), reader.ReadInt32());
				if (pane == null) continue;
				pane.Text = text;
				pane.Size = size;
			}
			this.PaneFromKey(new Guid(reader.ReadBytes(16)))?.Activate();
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Base of the controls a dock manager puts in its host.</summary>
	[ToolboxItem(false)]
	public abstract class DockManagerControlBase : Control
	{
		public UltraDockManager Owner { get; set; }
	}

	/// <summary>Control along an edge where docked panes are shown.</summary>
	public class WindowDockingArea : DockManagerControlBase, IDockingArea { }

	/// <summary>Control holding the control of one pane.</summary>
	public class DockableWindow : DockManagerControlBase { }

	/// <summary>Strip along an edge holding the tabs of unpinned panes.</summary>
	public class UnpinnedTabArea : DockManagerControlBase, IDockingArea { }

	/// <summary>Control that slides an unpinned pane in.</summary>
	public class AutoHideControl : DockManagerControlBase { }
}
