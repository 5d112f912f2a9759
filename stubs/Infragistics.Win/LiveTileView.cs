// Stand-in for the Infragistics live tile view (tiles, tile contents, the custom content editor), written from this repository's callers (the runtime pieces of fragment Infragistics.Win.Design).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinLiveTileView.UIElements;

namespace Infragistics.Win
{
	/// <summary>Marks elements that exist only on a design surface.</summary>
	public interface IDesignerElement
	{
	}
}

namespace Infragistics.Win.UltraWinLiveTileView
{
	public enum ResolutionScale { Scale100, Scale140, Scale180, Scale80 }

	/// <summary>Control showing groups of live tiles.</summary>
	public partial class UltraLiveTileView : UltraControlBase
	{
		/// <summary>
		/// This stub neither draws nor lays out its groups and tiles, unlike the library control,
		/// which renders them.
		/// </summary>
		public UltraLiveTileView() { this.Groups = new TileGroupsCollection(this); }
		public TileGroupsCollection Groups { get; }
		public ResolutionScale ResolutionScale { get; set; }
	}

	public partial class TileGroupsCollection : KeyedSubObjectsCollectionBase<TileGroup>
	{
		private readonly UltraLiveTileView owner;

		internal TileGroupsCollection(UltraLiveTileView owner) { this.owner = owner; }
		public TileGroup Add(string key) { return this.AddKeyed(new TileGroup(key)); }
		protected override void OnItemAdded(TileGroup item) { item.Control = this.owner; }
		protected override void OnItemRemoved(TileGroup item) { item.Control = null; }
	}

	/// <summary>A named group of tiles.</summary>
	public partial class TileGroup : KeyedSubObjectBase
	{
		public TileGroup(string key) : base(key) { this.Tiles = new TilesCollection(this); }
		public UltraLiveTileView Control { get; internal set; }
		public TilesCollection Tiles { get; }
	}

	public partial class TilesCollection : KeyedSubObjectsCollectionBase<TileBase>
	{
		private readonly TileGroup group;

		internal TilesCollection(TileGroup group) { this.group = group; }
		public TileBase Add(TileBase tile) { return this.AddKeyed(tile); }
		protected override void OnItemAdded(TileBase item) { item.Group = this.group; }
		protected override void OnItemRemoved(TileBase item) { item.Group = null; }
	}

	public abstract partial class TileBase : KeyedSubObjectBase
	{
		protected TileBase(string key) : base(key) { }
		public TileGroup Group { get; internal set; }
	}

	/// <summary>Tile whose face shows contents that change over time.</summary>
	public partial class LiveTile : TileBase
	{
		public LiveTile(string key) : base(key) { }
		public UltraLiveTileView Control { get { return this.Group?.Control; } }
		public LiveTileContentBase Content { get; set; }
	}

	/// <summary>What a tile face shows: positioned text and image elements.</summary>
	public interface ITileContent
	{
		TileBase Tile { get; }
		IEnumerable<LiveTileContentElementBase> Elements { get; }
	}

	public enum LiveTileContentPropertyIds { Elements, Bounds, Text, Image }

	/// <summary>Content of a tile: its elements; a change of an element is reported as a change of the content.</summary>
	public partial class LiveTileContentBase : SubObjectBase, ITileContent
	{
		private readonly List<LiveTileContentElementBase> elements = new List<LiveTileContentElementBase>();

		public LiveTileContentBase(TileBase tile) { this.Tile = tile; }
		public TileBase Tile { get; internal set; }
		public IEnumerable<LiveTileContentElementBase> Elements { get { return this.elements; } }

		public void Add(LiveTileContentElementBase element)
		{
			this.elements.Add(element);
			this.HookChild(element, LiveTileContentPropertyIds.Elements);
			this.NotifyPropChange(LiveTileContentPropertyIds.Elements);
		}

		public bool Remove(LiveTileContentElementBase element)
		{
			if (!this.elements.Remove(element)) return false;
			this.UnhookChild(element);
			this.NotifyPropChange(LiveTileContentPropertyIds.Elements);
			return true;
		}
	}

	/// <summary>An element placed on a tile face.</summary>
	public abstract partial class LiveTileContentElementBase : SubObjectBase
	{
		private Rectangle bounds;

		public Rectangle Bounds
		{
			get { return this.bounds; }
			set
			{
				if (this.bounds == value) return;
				this.bounds = value;
				this.NotifyPropChange(LiveTileContentPropertyIds.Bounds);
			}
		}

		public Point Location
		{
			get { return this.bounds.Location; }
			set { this.Bounds = new Rectangle(value, this.bounds.Size); }
		}
	}

	public partial class LiveTileContentTextElement : LiveTileContentElementBase
	{
		private string text;

		public string Text
		{
			get { return this.text; }
			set
			{
				if (this.text == value) return;
				this.text = value;
				this.NotifyPropChange(LiveTileContentPropertyIds.Text);
			}
		}
	}

	public partial class LiveTileContentImageElement : LiveTileContentElementBase
	{
		public MultiResolutionTileImageSet Image { get; } = new MultiResolutionTileImageSet();
	}

	/// <summary>An image of a tile for one resolution scale.</summary>
	public class TileImage
	{
		public TileImage(System.Drawing.Image image) { this.Image = image; }
		public System.Drawing.Image Image { get; set; }
	}

	/// <summary>Design surface on which the elements of a tile content are placed on a grid and moved or sized with the mouse.</summary>
	[ToolboxItem(false)]
	public class CustomContentEditor : UltraControlBase, IUltraControl
	{
		private ITileContent content;
		private LiveTileContentElementBase activeElement;
		private CustomContentEditorUIElement element;
		private bool showGrid = true;
		private Size gridSize = new Size(8, 8);

		public CustomContentEditor(UltraLiveTileView tileView) { this.TileView = tileView; }

		public UltraLiveTileView TileView { get; }
		public IUIElementDrawFilter DrawFilter { get; set; }
		public IUIElementCreationFilter CreationFilter { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public Color GridLineColor { get; set; } = Color.LightGray;
		public Color MarginColor { get; set; } = Color.FromArgb(64, Color.Gray);
		public bool SnapToGrid { get; set; } = true;
		public bool IsDragging { get; set; }
		public bool CanceledDrag { get; set; }

		internal ControlUIElementBase UIElement
		{
			get
			{
				if (this.element == null)
					this.element = new CustomContentEditorUIElement(this.TileView, this) { Rect = this.ClientRectangle };
				return this.element;
			}
		}

		public ITileContent Content
		{
			get { return this.content; }
			set
			{
				if (this.content == value) return;
				if (this.content is SubObjectBase oldContent) oldContent.SubObjectPropChanged -= this.OnContentChanged;
				this.content = value;
				if (value is SubObjectBase newContent) newContent.SubObjectPropChanged += this.OnContentChanged;
				this.activeElement = null;
				this.OnContentChanged(null);
			}
		}

		public LiveTileContentElementBase ActiveElement
		{
			get { return this.activeElement; }
			set
			{
				if (this.activeElement == value) return;
				this.activeElement = value;
				this.element?.DirtyChildElements();
			}
		}

		public bool ShowGrid
		{
			get { return this.showGrid; }
			set { this.showGrid = value; this.element?.DirtyChildElements(); }
		}

		public Size GridSize
		{
			get { return this.gridSize; }
			set
			{
				if (value.Width < 1 || value.Height < 1) throw new ArgumentOutOfRangeException(nameof(value));
				this.gridSize = value;
				this.element?.DirtyChildElements();
			}
		}

		/// <summary>The area inside the margin, where the elements are placed.</summary>
		public Rectangle ClientArea
		{
			get
			{
				Rectangle r = this.ClientRectangle;
				Padding m = this.Margin;
				return new Rectangle(r.X + m.Left, r.Y + m.Top, Math.Max(0, r.Width - m.Horizontal), Math.Max(0, r.Height - m.Vertical));
			}
		}

		private void OnContentChanged(PropChangeInfo info) { this.element?.DirtyChildElements(); }

		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			appearance.MergeAppearance(this.Appearance, ref requestedProps);
			if ((requestedProps & AppearancePropFlags.BackColor) != 0) { appearance.BackColor = this.BackColor; requestedProps &= ~AppearancePropFlags.BackColor; }
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0) { appearance.ForeColor = this.ForeColor; requestedProps &= ~AppearancePropFlags.ForeColor; }
		}

		/// <summary>The grid cell (column, row) of <paramref name="point"/>.</summary>
		public Point GridLocationFromPoint(Point point) { return this.GridLocationFromPoint(point, out Point aligned); }

		/// <summary>The grid cell of <paramref name="point"/>, and in <paramref name="gridAlignedPoint"/> the top left corner of that cell.</summary>
		public Point GridLocationFromPoint(Point point, out Point gridAlignedPoint)
		{
			Point origin = this.ClientArea.Location;
			int column = (int)Math.Floor((point.X - origin.X) / (double)this.gridSize.Width);
			int row = (int)Math.Floor((point.Y - origin.Y) / (double)this.gridSize.Height);
			gridAlignedPoint = new Point(origin.X + column * this.gridSize.Width, origin.Y + row * this.gridSize.Height);
			return new Point(column, row);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (this.element != null) this.element.Rect = this.ClientRectangle;
		}

		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); this.UIElement.ProcessMouseDown(e); }
		protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); this.UIElement.ProcessMouseMove(e); }
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); this.UIElement.ProcessMouseUp(e); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); this.element?.ProcessLostFocus(); }
	}
}

namespace Infragistics.Win.UltraWinLiveTileView.UIElements
{
	/// <summary>Shows a text element of a tile content.</summary>
	public class TileTextUIElement : UIElement
	{
		public TileTextUIElement(UIElement parent, LiveTileContentTextElement textElement) : base(parent) { this.Initialize(textElement); }
		public LiveTileContentTextElement TextElement { get; private set; }
		public void Initialize(LiveTileContentTextElement textElement) { this.TextElement = textElement; this.PrimaryContext = textElement; }
	}

	/// <summary>Shows an image element of a tile content at the view's resolution scale.</summary>
	public class TileImageUIElement : UIElement
	{
		public TileImageUIElement(UIElement parent, UltraLiveTileView view, LiveTileContentImageElement imageElement) : base(parent) { this.Initialize(view, imageElement); }
		public LiveTileContentImageElement ImageElement { get; private set; }
		public TileImage Image { get; private set; }

		public void Initialize(UltraLiveTileView view, LiveTileContentImageElement imageElement)
		{
			this.ImageElement = imageElement;
			this.PrimaryContext = imageElement;
			this.Image = imageElement.Image[view.ResolutionScale];
		}
	}
}
