// Stand-in for the parts of Infragistics.Win.UltraWinLiveTileView that the live tile view designer uses (tile sizes and views, frames, templates, image sets, events, selection, layout internals, UI elements), written from this repository's callers (fragment Infragistics.Win.Design).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinLiveTileView.Internal;
using Infragistics.Win.UltraWinLiveTileView.UIElements;

namespace Infragistics.Win.UltraWinLiveTileView
{
	/// <summary>
	/// Models a live tile view for its designer: tiles have a default view plus culture-keyed
	/// views, and a live view keeps separate frame lists for medium, wide and large tiles, with
	/// small tiles falling back to the medium frames. Each frame holds one content, and setting
	/// that content makes the frame its owner; changes are reported upward through NotifyPropChange
	/// and the children hooked by HookChild. Image sets keep one image per resolution scale; a
	/// lookup by scale falls back to the 100% image, and the resolved image falls back to the first
	/// scale that has one. Keyed collections check a non-empty key on Add and reject an already
	/// used key, ignoring case; items with an empty key are added unchecked. Alongside these are
	/// the event arguments, a drag indicator shown as a borderless topmost form offset from the
	/// cursor, a designer drop-down list that records whether a click hit an item, and the status
	/// bar, editor and list view types.
	/// </summary>
	public enum TileSize { Small, Medium, Wide, Large }
	public enum ImageScaling { None, Original_100, Fill, NoCropPreserveAspectRatioProportional }
	public enum TileTemplateTextSize { Normal, Small, Heading, Block }
	public enum PropertyIds { Groups, Tiles, SelectedTiles, SelectionMode, CurrentSize, DefaultView, Frames, Content, Image, Text, Key, Views }

	public delegate void SimplePropChangeHandler(object sender, EventArgs e);

	/// <summary>Something whose look depends on a UI state (tile, group).</summary>
	public interface IStateProvider
	{
		int State { get; }
		AppStyling.UIRole Role { get; }
		void ResolveAppearance(int state, ref AppearanceData appearance, ref AppearancePropFlags flags);
		Color ResolveSelectionCheckmarkForeColor(Color backgroundColor);
		void SetHotTracking(bool value);
	}

	[Flags]
	public enum UIStates { None = 0, HotTracked = 1, Pressed = 2, Selected = 4, Disabled = 8 }
}

namespace Infragistics.Win.UltraWinLiveTileView
{
	public enum UIAction { MouseTrackedDragging, EventOtherTrackedDragging }

	public class TileClickEventArgs : EventArgs { public TileClickEventArgs(TileBase tile) { this.Tile = tile; } public TileBase Tile { get; } }
	public class TileSelectionChangedEventArgs : EventArgs { public TileSelectionChangedEventArgs(TileBase[] selectedTiles) { this.SelectedTiles = selectedTiles; } public TileBase[] SelectedTiles { get; } }
	public class TileDragCompleteEventArgs : EventArgs { public TileDragCompleteEventArgs(TileBase tile) { this.Tile = tile; } public TileBase Tile { get; } }
	public class GroupClickEventArgs : EventArgs { public GroupClickEventArgs(TileGroup group) { this.Group = group; } public TileGroup Group { get; } }
	public class GroupEnteredEditModeEventArgs : EventArgs { public GroupEnteredEditModeEventArgs(TileGroup group) { this.Group = group; } public TileGroup Group { get; } }
	public class GroupExitedEditModeEventArgs : EventArgs { public GroupExitedEditModeEventArgs(TileGroup group) { this.Group = group; } public TileGroup Group { get; } }
	public class GroupEnteringEditModeEventArgs : CancelEventArgs { public GroupEnteringEditModeEventArgs(TileGroup group) { this.Group = group; } public TileGroup Group { get; } }
	public class GroupDraggingEventArgs : CancelEventArgs { public GroupDraggingEventArgs(TileGroup group) { this.Group = group; } public TileGroup Group { get; } }
	public class ExpandedStateChangingEventArgs : CancelEventArgs { public ExpandedStateChangingEventArgs(bool newExpandedState) { this.NewExpandedState = newExpandedState; } public bool NewExpandedState { get; } }
	public class ApplicationBarInitializingEventArgs : CancelEventArgs { }

	public delegate void TileClickHandler(object sender, TileClickEventArgs e);
	public delegate void TileSelectionChangedHandler(object sender, TileSelectionChangedEventArgs e);
	public delegate void TileDragCompleteHandler(object sender, TileDragCompleteEventArgs e);
	public delegate void GroupClickHandler(object sender, GroupClickEventArgs e);
	public delegate void GroupEnteredEditModeHandler(object sender, GroupEnteredEditModeEventArgs e);
	public delegate void GroupExitedEditModeHandler(object sender, GroupExitedEditModeEventArgs e);
	public delegate void GroupEnteringEditModeHandler(object sender, GroupEnteringEditModeEventArgs e);
	public delegate void GroupDraggingHandler(object sender, GroupDraggingEventArgs e);
	public delegate void ExpandedStateChangingHandler(object sender, ExpandedStateChangingEventArgs e);
	public delegate void ApplicationBarInitializingHandler(object sender, ApplicationBarInitializingEventArgs e);

	/// <summary>A collection of sub-objects with unique keys (case-insensitive; keyed items use their key).</summary>
	public abstract class KeyedCollectionBase<T> : SubObjectsCollectionBase<T> where T : SubObjectBase
	{
		private static string KeyOf(T item) { return (item as KeyedSubObjectBase)?.Key; }

		public bool Exists(string key) { return this.List.Any(i => string.Equals(KeyOf(i), key, StringComparison.OrdinalIgnoreCase)); }
		public T this[string key] { get { return this.List.FirstOrDefault(i => string.Equals(KeyOf(i), key, StringComparison.OrdinalIgnoreCase)); } }

		/// <summary>Throws when <paramref name="key"/> is empty or taken.</summary>
		public void VerifyKeyUnique(string key)
		{
			if (string.IsNullOrEmpty(key)) throw new ArgumentException("The key must not be empty.", nameof(key));
			if (this.Exists(key)) throw new ArgumentException("The key '" + key + "' is already used.", nameof(key));
		}

		public T Add(T item)
		{
			string key = KeyOf(item);
			if (!string.IsNullOrEmpty(key)) this.VerifyKeyUnique(key);
			return this.InternalAdd(item);
		}
	}

	/// <summary>An image in the sizes of the resolution scales, with how it is scaled, made transparent and blended.</summary>
	public class MultiResolutionTileImageSet : SubObjectBase
	{
		public TileImage Scale80Percent { get; } = new TileImage(null);
		public TileImage Scale100Percent { get; } = new TileImage(null);
		public TileImage Scale140Percent { get; } = new TileImage(null);
		public TileImage Scale180Percent { get; } = new TileImage(null);
		public ImageScaling Scaling { get; set; }
		public Color TransparentColor { get; set; } = Color.Empty;
		/// <summary>Opacity 0 to 255; -1 for the default.</summary>
		public short Alpha { get; set; } = -1;
		public Size ImageSize { get; set; }
		public UltraLiveTileView Control { get; internal set; }

		private TileImage[] Resolutions { get { return new[] { this.Scale80Percent, this.Scale100Percent, this.Scale140Percent, this.Scale180Percent }; } }

		/// <summary>Sets (or reads, from the 100% image) the image of every resolution at once.</summary>
		public AllResolutionsImage AllResolutions { get { return new AllResolutionsImage(this); } }

		public class AllResolutionsImage
		{
			private readonly MultiResolutionTileImageSet set;
			internal AllResolutionsImage(MultiResolutionTileImageSet set) { this.set = set; }
			public Image Image { get { return this.set.Scale100Percent.Image; } set { foreach (TileImage i in this.set.Resolutions) i.Image = value; this.set.NotifyPropChange(PropertyIds.Image); } }
		}

		/// <summary>The image of <paramref name="scale"/>, or the 100% image when that one has none.</summary>
		public TileImage this[ResolutionScale scale] { get { TileImage i = this.ForScale(scale); return i.Image != null ? i : this.Scale100Percent; } }

		/// <summary>The image of the control's resolution scale, else the first there is.</summary>
		public Image ImageResolved
		{
			get
			{
				TileImage preferred = this.Control == null ? this.Scale100Percent : this.ForScale(this.Control.ResolutionScale);
				return preferred.Image ?? this.Resolutions.Select(i => i.Image).FirstOrDefault(i => i != null);
			}
		}

		public TileImage ForScale(ResolutionScale scale)
		{
			switch (scale)
			{
				case ResolutionScale.Scale80: return this.Scale80Percent;
				case ResolutionScale.Scale140: return this.Scale140Percent;
				case ResolutionScale.Scale180: return this.Scale180Percent;
				default: return this.Scale100Percent;
			}
		}

		public bool ShouldSerialize() { return this.Resolutions.Any(i => i.Image != null) || this.ShouldSerializeAlpha() || this.Scaling != ImageScaling.None || !this.TransparentColor.IsEmpty; }
		public bool ShouldSerializeAlpha() { return this.Alpha != -1; }
		public void ResetAlpha() { this.Alpha = -1; }
	}

	/// <summary>An image field of a template content.</summary>
	public class LiveTileTemplateImage : MultiResolutionTileImageSet
	{
		public LiveTileTemplateImage(TileImageSize templateImageSize) { this.TemplateImageSize = templateImageSize; }
		public TileImageSize TemplateImageSize { get; }
	}

	/// <summary>The look of a tile in one culture (or the default look).</summary>
	public abstract class TileViewBase : KeyedSubObjectBase
	{
		protected TileViewBase() { }
		protected TileViewBase(string cultureName) : base(cultureName) { }
		public TileBase Tile { get; internal set; }
		public string Text { get; set; }
		public MultiResolutionTileImageSet Image { get; } = new MultiResolutionTileImageSet();
	}

	public class StaticTileView : TileViewBase
	{
		public StaticTileView() { }
		public StaticTileView(string cultureName) : base(cultureName) { }
	}

	public class CultureSpecificStaticTileView : StaticTileView
	{
		public CultureSpecificStaticTileView() { }
		public CultureSpecificStaticTileView(string cultureName) : base(cultureName) { }
	}

	public class CultureSpecificStaticTileViewsCollection : KeyedCollectionBase<CultureSpecificStaticTileView> { }

	/// <summary>A frame of a live tile view: one content shown for a while.</summary>
	public abstract class LiveTileFrameBase : SubObjectBase
	{
		public LiveTileView View { get; internal set; }
		public abstract LiveTileContentBase ContentBase { get; }
		/// <summary>How long the frame shows, in milliseconds (0: the default).</summary>
		public int Interval { get; set; }
	}

	public class LiveTileFrame<TContent> : LiveTileFrameBase where TContent : LiveTileContentBase
	{
		private TContent content;
		public TContent Content { get { return this.content; } set { this.content = value; if (value != null) value.Owner = this; this.NotifyPropChange(PropertyIds.Content); } }
		public override LiveTileContentBase ContentBase { get { return this.content; } }
		/// <summary>The frame's content when it is a custom (free-form) content.</summary>
		public LiveTileContentBase CustomContent { get { return this.content != null && this.content.IsCustom ? this.content : null; } }
	}

	public class LiveTileFrameMedium : LiveTileFrame<LiveTileMediumContentBase> { }
	public class LiveTileFrameWide : LiveTileFrame<LiveTileWideContentBase> { }
	public class LiveTileFrameLarge : LiveTileFrame<LiveTileLargeContentBase> { }

	public class LiveTileFramesCollection<TFrame> : SubObjectsCollectionBase<TFrame> where TFrame : LiveTileFrameBase, new()
	{
		private readonly LiveTileView view;
		internal LiveTileFramesCollection(LiveTileView view) { this.view = view; }
		public TFrame Add() { return this.Add(new TFrame()); }
		public TFrame Add(TFrame frame) { frame.View = this.view; return this.InternalAdd(frame); }
		public void Insert(int index, TFrame frame) { frame.View = this.view; this.InternalInsert(index, frame); }
	}

	/// <summary>The look of a live tile: its frames per size.</summary>
	public class LiveTileView : TileViewBase
	{
		public LiveTileView() : this(null) { }
		public LiveTileView(string cultureName) : base(cultureName)
		{
			this.MediumFrames = new LiveTileFramesCollection<LiveTileFrameMedium>(this);
			this.WideFrames = new LiveTileFramesCollection<LiveTileFrameWide>(this);
			this.LargeFrames = new LiveTileFramesCollection<LiveTileFrameLarge>(this);
			this.HookChild(this.MediumFrames, PropertyIds.Frames);
			this.HookChild(this.WideFrames, PropertyIds.Frames);
			this.HookChild(this.LargeFrames, PropertyIds.Frames);
		}

		public LiveTileFramesCollection<LiveTileFrameMedium> MediumFrames { get; }
		public LiveTileFramesCollection<LiveTileFrameWide> WideFrames { get; }
		public LiveTileFramesCollection<LiveTileFrameLarge> LargeFrames { get; }

		/// <summary>The frames of <paramref name="size"/> (small tiles show the medium frames).</summary>
		public IList<LiveTileFrameBase> GetFrames(TileSize size)
		{
			switch (size)
			{
				case TileSize.Wide: return this.WideFrames.Cast<LiveTileFrameBase>().ToList();
				case TileSize.Large: return this.LargeFrames.Cast<LiveTileFrameBase>().ToList();
				default: return this.MediumFrames.Cast<LiveTileFrameBase>().ToList();
			}
		}
	}

	public class CultureSpecificLiveTileView : LiveTileView
	{
		public CultureSpecificLiveTileView() { }
		public CultureSpecificLiveTileView(string cultureName) : base(cultureName) { }
	}

	public class CultureSpecificLiveTileViewsCollection : KeyedCollectionBase<CultureSpecificLiveTileView> { }

	/// <summary>Tile showing a fixed text and image.</summary>
	public class StaticTile : TileBase
	{
		public StaticTile() : this(null) { }
		public StaticTile(string key) : base(key) { this.DefaultView = new StaticTileView { Tile = this }; this.HookChild(this.DefaultView, PropertyIds.DefaultView); }
		public StaticTileView DefaultView { get; private set; }
		public CultureSpecificStaticTileViewsCollection CultureSpecificViews { get; } = new CultureSpecificStaticTileViewsCollection();
	}

	public abstract class LiveTileMediumContentBase : LiveTileContentBase { public override TileSize TileSize { get { return TileSize.Medium; } } }
	public abstract class LiveTileWideContentBase : LiveTileContentBase { public override TileSize TileSize { get { return TileSize.Wide; } } }
	public abstract class LiveTileLargeContentBase : LiveTileContentBase { public override TileSize TileSize { get { return TileSize.Large; } } }

	/// <summary>Free-form contents: their elements are placed by the user.</summary>
	public class LiveTileMediumCustomContent : LiveTileMediumContentBase { public override bool IsCustom { get { return true; } } }
	public class LiveTileWideCustomContent : LiveTileWideContentBase { public override bool IsCustom { get { return true; } } }
	public class LiveTileLargeCustomContent : LiveTileLargeContentBase { public override bool IsCustom { get { return true; } } }

	/// <summary>The elements of a custom content.</summary>
	public class LiveTileContentElementsCollection : SubObjectsCollectionBase<LiveTileContentElementBase>
	{
		public LiveTileContentElementBase Add(LiveTileContentElementBase element) { element.Collection = this; return this.InternalAdd(element); }
		public void Insert(int index, LiveTileContentElementBase element) { element.Collection = this; this.InternalInsert(index, element); }
		public void Move(LiveTileContentElementBase element, int index)
		{
			if (!this.List.Remove(element)) throw new ArgumentException("The element is not in this collection.", nameof(element));
			this.List.Insert(Math.Max(0, Math.Min(index, this.List.Count)), element);
			this.NotifyPropChange(LiveTileContentPropertyIds.Elements);
		}
		protected override void OnItemRemoved(LiveTileContentElementBase item) { item.Collection = null; }
	}
}

namespace Infragistics.Win.UltraWinLiveTileView
{
	public partial class LiveTileContentBase
	{
		private readonly List<LiveTileTemplateImage> imageFields = new List<LiveTileTemplateImage>();

		public LiveTileContentBase() { }

		/// <summary>The tile size the content is made for.</summary>
		public virtual TileSize TileSize { get { return TileSize.Medium; } }
		/// <summary>Whether the content is free-form (its elements placed by the user) rather than a template.</summary>
		public virtual bool IsCustom { get { return false; } }
		/// <summary>The frame that shows the content.</summary>
		public LiveTileFrameBase Owner { get; internal set; }
		public Appearance Appearance { get; set; } = new Appearance();

		/// <summary>The image fields of a template content.</summary>
		public int ImageFieldCount { get { return this.imageFields.Count; } }
		public LiveTileTemplateImage GetImageField(int index) { return this.imageFields[index]; }
		protected void AddImageField(TileImageSize size) { this.imageFields.Add(new LiveTileTemplateImage(size)); }
	}

	public abstract partial class LiveTileContentElementBase
	{
		public LiveTileContentElementsCollection Collection { get; internal set; }
	}

	public partial class LiveTile
	{
		public LiveTile() : this(null) { }
	}

	public abstract partial class TileBase
	{
		/// <summary>Position of the tile in its group, -1 outside a group.</summary>
		public int Index { get { return this.Group == null ? -1 : this.Group.Tiles.IndexOf(this); } }
	}

	public partial class TileGroup
	{
		public TileGroup() : this(null) { }
	}

	public partial class TileGroupsCollection
	{
		public TileGroup Add() { return this.AddKeyed(new TileGroup()); }
		public TileGroup Add(TileGroup group) { return this.AddKeyed(group); }
	}

	public partial class UltraLiveTileView
	{
		private UltraLiveTileViewUIElement element;

		/// <summary>The root of the control's element tree.</summary>
		public UltraLiveTileViewUIElement UIElement
		{
			get
			{
				if (this.element == null) this.element = new UltraLiveTileViewUIElement(this);
				this.element.Rect = this.ClientRectangle;
				return this.element;
			}
		}
	}
}

namespace Infragistics.Win.UltraWinLiveTileView.UIElements.Painters
{
	/// <summary>State of a content part whose appearance is resolved.</summary>
	public enum State { Default, HotTracked, Pressed, Selected }

	public static class TileViewUtilities
	{
		/// <summary>Perceived brightness of <paramref name="color"/>, 0 (black) to 1 (white).</summary>
		public static float GetLuminance(Color color) { return (0.299f * color.R + 0.587f * color.G + 0.114f * color.B) / 255f; }
	}
}

namespace Infragistics.Win.UltraWinLiveTileView.Internal
{
	public enum TileImageSize { Size16x16, Size18x18, Size24x24, Size32x32, Size48x48, Size71x71, Size150x150, Size300x150, Size300x300, Size320x570, Size570x570 }
}

namespace Infragistics.Win.UltraWinLiveTileView.Internal
{
	/// <summary>Default images of new content elements.</summary>
	public class DefaultImages
	{
	}

	/// <summary>A tile being dragged from its group.</summary>
	public class DragTile
	{
		public DragTile(TileBase tile) { this.Tile = tile; this.OriginalGroup = tile.Group; }
		public TileBase Tile { get; }
		public TileGroup OriginalGroup { get; }
	}
}

namespace Infragistics.Win
{
	/// <summary>Panel docked to an edge of a form outside the other docked controls.</summary>
	public class OuterDockPanel : Panel
	{
	}

	/// <summary>Shows a picture of what is dragged next to the mouse while dragging.</summary>
	public class DragDropIndicatorManager : IDisposable
	{
		private Form window;

		public DragDropIndicatorManager(Point offset, UIElement[] elements, Orientation orientation, Control control, double opacity)
		{
			this.Offset = offset;
			this.Elements = elements;
			this.Orientation = orientation;
			this.Control = control;
			this.Opacity = opacity;
		}

		public Point Offset { get; }
		public UIElement[] Elements { get; }
		public Orientation Orientation { get; }
		public Control Control { get; }
		public double Opacity { get; }
		public Image Image { get; private set; }
		public bool IsDragIndicatorVisible { get { return this.window != null && this.window.Visible; } }

		public void InitializeDragIndicator(Image image)
		{
			this.Image = image;
			if (this.window != null) this.window.BackgroundImage = image;
		}

		public void ShowDragIndicator(Point screenLocation)
		{
			if (this.window == null)
			{
				this.window = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Opacity = this.Opacity, BackgroundImage = this.Image };
				if (this.Image != null) this.window.Size = this.Image.Size;
			}
			this.window.Location = new Point(screenLocation.X - this.Offset.X, screenLocation.Y - this.Offset.Y);
			if (!this.window.Visible) this.window.Show();
		}

		public void HideDragIndicator() { this.window?.Hide(); }

		public void Dispose()
		{
			this.window?.Dispose();
			this.window = null;
		}
	}
}

namespace Infragistics.Win.Design
{
	/// <summary>List shown in a property's drop-down; remembers whether the user clicked an item.</summary>
	internal class DropDownListBox : ListBox
	{
		public DropDownListBox(IEnumerable<object> items, object selectedItem, bool multiSelect)
		{
			this.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
			foreach (object item in items) this.Items.Add(item);
			if (selectedItem != null) this.SelectedItem = selectedItem;
			this.BorderStyle = BorderStyle.None;
		}

		public bool WasItemClicked { get; private set; }

		protected override void OnMouseClick(MouseEventArgs e)
		{
			this.WasItemClicked = this.IndexFromPoint(e.Location) >= 0;
			base.OnMouseClick(e);
		}
	}
}

namespace Infragistics.Win.UltraWinStatusBar
{
	public enum PanelSizingMode { Fixed, Automatic, Spring, Adjustable }

	/// <summary>A panel of a status bar.</summary>
	public class UltraStatusPanel : KeyedSubObjectBase
	{
		public UltraStatusPanel(string key) : base(key) { }
		public string Text { get; set; }
		public string ToolTipText { get; set; }
		public PanelSizingMode SizingMode { get; set; }
		public Size Padding { get; set; }
		public int Width { get; set; } = 100;
	}

	public class StatusPanelsCollection : KeyedSubObjectsCollectionBase<UltraStatusPanel>
	{
		public UltraStatusPanel Add(string key) { return this.AddKeyed(new UltraStatusPanel(key)); }
	}

	/// <summary>Status bar of panels; shows the panels' texts.</summary>
	public class UltraStatusBar : StatusStrip
	{
		/// <summary>
		/// In this stub, panel changes only invalidate the strip, and no panel ever becomes a strip
		/// item, so neither the panels' texts nor BorderStylePanel appear on screen. Infragistics'
		/// UltraStatusBar, by contrast, lays out and paints each of its panels.
		/// </summary>
		public UltraStatusBar() { this.Panels.SubObjectPropChanged += info => this.Invalidate(); }
		public StatusPanelsCollection Panels { get; } = new StatusPanelsCollection();
		public UIElementBorderStyle BorderStylePanel { get; set; }
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	public class BeforeEditorButtonDropDownEventArgs : CancelEventArgs
	{
		public BeforeEditorButtonDropDownEventArgs(EditorButton button) { this.Button = button; }
		public EditorButton Button { get; }
	}

	public delegate void BeforeEditorButtonDropDownEventHandler(object sender, BeforeEditorButtonDropDownEventArgs e);
}

namespace Infragistics.Win.UltraWinListView
{
	public class ItemDoubleClickEventArgs : EventArgs
	{
		public ItemDoubleClickEventArgs(UltraListViewItem item) { this.Item = item; }
		public UltraListViewItem Item { get; }
	}

	public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);

	/// <summary>Element of one list view item.</summary>
	public class UltraListViewItemUIElement : UIElement
	{
		public UltraListViewItemUIElement(UIElement parent, UltraListViewItem item) : base(parent) { this.Item = item; this.PrimaryContext = item; }
		public UltraListViewItem Item { get; }
	}

	/// <summary>Image area of an item in the icons views.</summary>
	public class UltraListViewIconicImageAreaUIElement : UIElement
	{
		public UltraListViewIconicImageAreaUIElement(UIElement parent) : base(parent) { }
	}
}

namespace Infragistics.Win.UltraWinLiveTileView.UIElements
{
	/// <summary>Root element of a live tile view.</summary>
	public class UltraLiveTileViewUIElement : ControlUIElementBase
	{
		public UltraLiveTileViewUIElement(UltraLiveTileView control) : base(control, null) { }
	}
}
