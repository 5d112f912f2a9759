// Stand-in for the Infragistics Misc controls that fragment Infragistics.Win.Design's Misc pieces name (tiles, tile panel, splitter, panel client area) and the designers they build on, written from this repository's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win
{
	/// <summary>Calls into the Windows API that the designers make.</summary>
	public static class NativeWindowMethods
	{
		public const int WM_NCHITTEST = 0x84;
		public const int HTTRANSPARENT = -1;
		public const int HTNOWHERE = 0;
		public const int HTCLIENT = 1;
		public const int HTCAPTION = 2;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
	}

	public enum DropDownResizeHandleStyle { Default, None, DiagonalResize, VerticalResize }
}

namespace Infragistics.Win.Misc
{
	public enum CollapseUIType { Default, None, CollapseLeftOrTop, CollapseRightOrBottom, ExpandLeftOrTop, ExpandRightOrBottom }
	public enum TileState { Normal, Large, Minimized }

	/// <summary>The panel inside an <see cref="UltraPanel"/> that holds its child controls.</summary>
	[ToolboxItem(false)]
	public class UltraPanelClientArea : Panel
	{
	}

	/// <summary>Splitter docked between controls; can collapse the control before or after it.</summary>
	public class UltraSplitter : Splitter
	{
		public CollapseUIType CollapseUIType { get; set; }
		/// <summary>Size the collapsed control gets back when restored (0: the size it had).</summary>
		public int RestoreExtent { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
	}

	/// <summary>Resolved settings of a tile.</summary>
	public class TileSettings
	{
		public UIElementBorderStyle BorderStyle { get; set; } = UIElementBorderStyle.Solid;
	}

	/// <summary>A tile of a tile panel: a caption and the control it shows.</summary>
	[ToolboxItem(false)]
	public class UltraTile : Panel
	{
		private Control control;

		public UltraTile() { }
		public UltraTile(string caption) { this.Caption = caption; }

		public string Caption { get; set; }
		public TileState State { get; set; }
		public TileSettings Settings { get; } = new TileSettings();
		public TileSettings SettingsResolved { get { return this.Settings; } }
		public bool IsDragging { get; internal set; }

		/// <summary>The panel the tile belongs to.</summary>
		public UltraTilePanel Owner { get; internal set; }

		/// <summary>The control shown in the tile (a child of the tile).</summary>
		public Control Control
		{
			get { return this.control; }
			set
			{
				if (this.control == value) return;
				if (this.control != null) this.Controls.Remove(this.control);
				this.control = value;
				if (value != null) { value.Dock = DockStyle.Fill; this.Controls.Add(value); }
			}
		}
	}

	/// <summary>The tiles of a panel; adding a tile puts it into the panel's normal tile container.</summary>
	public class TileCollection : System.Collections.ObjectModel.Collection<UltraTile>
	{
		internal TileCollection(UltraTilePanel panel) { this.TilePanel = panel; }

		public UltraTilePanel TilePanel { get; }

		protected override void InsertItem(int index, UltraTile item)
		{
			base.InsertItem(index, item);
			item.Owner = this.TilePanel;
			this.TilePanel.TileContainerNormal.Controls.Add(item);
		}

		protected override void RemoveItem(int index)
		{
			UltraTile tile = this[index];
			base.RemoveItem(index);
			tile.Owner = null;
			this.TilePanel.TileContainerNormal.Controls.Remove(tile);
		}

		protected override void ClearItems()
		{
			while (this.Count > 0) this.RemoveItem(this.Count - 1);
		}
	}

	/// <summary>Panel holding the tiles of one state.</summary>
	[ToolboxItem(false)]
	public class TileContainerPanel : Panel
	{
	}

	/// <summary>Panel of tiles that can be enlarged and moved.</summary>
	public class UltraTilePanel : Panel
	{
		private int updateCount;
		private int largeTileSyncSuspended;

		public UltraTilePanel()
		{
			this.TileContainerNormal = new TileContainerPanel { Dock = DockStyle.Fill };
			this.Controls.Add(this.TileContainerNormal);
			this.Tiles = new TileCollection(this);
		}

		public TileCollection Tiles { get; }
		public TileContainerPanel TileContainerNormal { get; }
		public bool IsUpdating { get { return this.updateCount > 0; } }
		public bool IsLargeTileCollectionSynchronizationSuspended { get { return this.largeTileSyncSuspended > 0; } }

		/// <summary>Makes a tile named after its position and adds it.</summary>
		public UltraTile CreateTile()
		{
			UltraTile tile = new UltraTile("Tile " + (this.Tiles.Count + 1));
			this.Tiles.Add(tile);
			return tile;
		}

		public void BeginUpdate() { this.updateCount++; this.SuspendLayout(); }

		public void EndUpdate()
		{
			if (this.updateCount == 0) return;
			this.updateCount--;
			this.ResumeLayout(this.updateCount == 0);
		}

		public void SuspendLargeTileCollectionSynchronization() { this.largeTileSyncSuspended++; }
		public void ResumeLargeTileCollectionSynchronization() { if (this.largeTileSyncSuspended > 0) this.largeTileSyncSuspended--; }

		/// <summary>A transaction of the designer host the panel is sited in, or null outside a designer.</summary>
		public DesignerTransaction CreateTransaction(string description)
		{
			IDesignerHost host = this.Site?.GetService(typeof(IDesignerHost)) as IDesignerHost;
			return host?.CreateTransaction(description);
		}
	}

	public partial class UltraPanel
	{
		public UIElementBorderStyle BorderStyle { get; set; }
		public UIElementBorderStyle BorderStyleResolved { get { return this.BorderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.None : this.BorderStyle; } }

		/// <summary>The panel draws scroll bars of its own (instead of the client area's) when it scrolls.</summary>
		public bool ShouldDisplayCustomScrollbars { get { return this.AutoScroll; } }
	}
}

namespace Infragistics.Win.Misc.Drawing
{
	/// <summary>Holds the namespace that the grid-bag panel designer imports; it uses nothing from it.</summary>
	internal static class NamespaceAnchor
	{
	}
}

namespace Infragistics.Win.UltraWinTabControl.Design
{
	/// <summary>Holds the namespace that the Misc designers import; they use nothing from it.</summary>
	internal static class NamespaceAnchor
	{
	}
}

namespace Infragistics.Win.Misc.Design
{
	/// <summary>Designer of controls that size themselves to their contents: no sizing grips while AutoSize is on.</summary>
	public class AutoSizeControlBaseDesigner : UltraControlDesigner
	{
		public override SelectionRules SelectionRules
		{
			get
			{
				SelectionRules rules = base.SelectionRules;
				return this.Control != null && this.Control.AutoSize ? rules & ~SelectionRules.AllSizeable : rules;
			}
		}
	}

	/// <summary>Implemented by designers that show selection glyphs for tiles.</summary>
	public interface IUltraTilePanelDesigner
	{
		void DirtySelectionGlyphs();
	}

	/// <summary>Designer of the client area of an UltraPanel; lets the panel's designer reach its protected handling.</summary>
	public class UltraPanelClientAreaDesigner : ParentControlDesigner
	{
		public bool InternalGetHitTest(Point point) { return this.GetHitTest(point); }
		public void InternalOnDragDrop(DragEventArgs de) { this.OnDragDrop(de); }
	}

	/// <summary>Designer of a tile container panel; lets the tile designers replay drags on it.</summary>
	public class TileContainerPanelDesigner : ParentControlDesigner
	{
		public void InternalOnDragEnter(DragEventArgs de) { this.OnDragEnter(de); }
		public void InternalOnDragDrop(DragEventArgs de) { this.OnDragDrop(de); }
		public void InternalOnDragLeave(DragEventArgs de) { this.OnDragLeave(EventArgs.Empty); }
	}

	/// <summary>Designer of a tile panel: adds tiles and places the tools dropped on tiles.</summary>
	public class UltraTilePanelDesigner : UltraParentControlDesigner
	{
		private UltraTilePanel Panel { get { return this.Control as UltraTilePanel; } }

		/// <summary>Adds a tile through the designer host, so it is sited and undoable.</summary>
		public UltraTile AddTile(string caption)
		{
			UltraTilePanel panel = this.Panel;
			if (panel == null) return null;
			IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (host == null) return panel.CreateTile();
			UltraTile tile = (UltraTile)host.CreateComponent(typeof(UltraTile));
			tile.Caption = caption ?? tile.Site?.Name;
			panel.Tiles.Add(tile);
			return tile;
		}

		public void AddTile(object sender, EventArgs e) { this.AddTile(null); }

		public IComponent[] InternalCreateToolCore(ToolboxItem tool, int x, int y, int width, int height, bool hasLocation, bool hasSize)
		{
			return this.CreateToolCore(tool, x, y, width, height, hasLocation, hasSize);
		}

		public Control InternalGetParentForComponent(IComponent component) { return this.GetParentForComponent(component); }

		/// <summary>Makes the selection glyphs of the panel's tiles be drawn again for the current selection.</summary>
		public static void DirtySelectionGlyphs(UltraTilePanel panel, ISelectionService selectionService)
		{
			if (panel == null) return;
			foreach (UltraTile tile in panel.Tiles)
				tile.Invalidate();
			if (selectionService != null && selectionService.PrimarySelection is Control selected)
				selected.Invalidate();
		}
	}

	/// <summary>Converter of the Control property of a tile: offers the controls that can go into the tile (not docking areas, forms, tiles, tile containers, panel client areas, or the tile's own containers).</summary>
	public class ControlPropertyTypeConverter : ReferenceConverter
	{
		public ControlPropertyTypeConverter(Type type) : base(type) { }

		protected override bool IsValueAllowed(ITypeDescriptorContext context, object value)
		{
			if (value == null) return true;
			Control control = value as Control;
			if (control == null || control is UltraWinDock.IDockingArea || control is Form || control is UltraTile || control is TileContainerPanel || control is UltraPanelClientArea)
				return false;
			Control owner = (context?.Instance as Infragistics.Win.Design.UltraActionListBase<UltraTile>)?.Product ?? context?.Instance as UltraTile;
			for (Control parent = owner; parent != null; parent = parent.Parent)
				if (parent == control) return false;
			return true;
		}
	}
}
