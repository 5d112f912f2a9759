// Stand-in for the Infragistics colour palette control (UltraColorPalette, UltraPaletteInfo, palette metrics and UI elements), written from this repository's callers (fragment Infragistics/Win/UltraColorPalette, Infragistics.Win.Design's designers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraColorPalette.UIElements;

namespace Infragistics.Win.UltraColorPalette
{
	public enum ColorPaletteViewStyle { Combined, ContinuousPalette, GridPalette, Compact, Minimal }
	public enum GridPaletteRowStyle { ColorWells, SingleColorButton }
	public enum ColorComponent { Red, Green, Blue, Alpha, Hue, Saturation, Brightness }
	[Flags] public enum ItemExtentOptions { None = 0, SpacingBefore = 1, SpacingAfter = 2, Content = 4, Label = 8, All = 15 }

	public enum PaletteInfoPropertyIds
	{
		RowsCollection, ColumnsCollection, LabelText, SingleRowButtonColor, SingleRowButtonText, GridPaletteRowStyle, Color,
		SpacingBefore, SpacingAfter, Tag,
	}

	public static class ColorSelector
	{
		/// <summary>True when both colours have the same ARGB value (named and unnamed alike).</summary>
		public static bool IsSameColor(Color a, Color b) { return a.ToArgb() == b.ToArgb() && a.IsEmpty == b.IsEmpty; }
	}

	/// <summary>Ordered list of palette rows or columns; items know their collection and through it their palette.</summary>
	[Serializable]
	public abstract class GridPaletteCollectionBase<T> : SubObjectBase, IEnumerable<T>, ISerializable where T : GridPaletteCollectionBase<T>.GridPaletteItemBase
	{
		private readonly List<T> items;

		internal GridPaletteCollectionBase(int initialCapacity, UltraPaletteInfo paletteInfo)
		{
			this.items = new List<T>(initialCapacity);
			this.PaletteInfo = paletteInfo;
		}

		protected GridPaletteCollectionBase(SerializationInfo info, StreamingContext context)
		{
			int count = info.GetInt32("Count");
			this.items = new List<T>(count);
			for (int i = 0; i < count; i++)
				this.Attach((T)info.GetValue("Item" + i, typeof(T)), this.items.Count);
		}

		internal UltraPaletteInfo PaletteInfo { get; set; }
		internal abstract T CreateNewItem();
		protected abstract Enum PropertyId { get; }

		public int Count { get { return this.items.Count; } }
		public T this[int index] { get { return this.items[index]; } }
		public int IndexOf(T item) { return this.items.IndexOf(item); }
		public bool Contains(T item) { return this.items.Contains(item); }
		public IEnumerator<T> GetEnumerator() { return this.items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }

		public T Add() { return this.Insert(this.items.Count, this.CreateNewItem()); }
		public T Add(T item) { return this.Insert(this.items.Count, item); }
		public void AddRange(IEnumerable<T> newItems) { foreach (T item in newItems) this.Add(item); }

		public T Insert(int index, T item)
		{
			this.Attach(item, index);
			this.NotifyPropChange(this.PropertyId);
			return item;
		}

		private void Attach(T item, int index)
		{
			if (item == null) throw new ArgumentNullException(nameof(item));
			if (item.Collection != null) throw new ArgumentException("The item already belongs to a collection.", nameof(item));
			this.items.Insert(index, item);
			item.Collection = this;
			this.HookChild(item, this.PropertyId);
		}

		public bool Remove(T item)
		{
			if (!this.items.Remove(item)) return false;
			this.Detach(item);
			this.NotifyPropChange(this.PropertyId);
			return true;
		}

		public void RemoveAt(int index) { this.Remove(this.items[index]); }

		public void Clear()
		{
			if (this.items.Count == 0) return;
			foreach (T item in this.items) this.Detach(item);
			this.items.Clear();
			this.NotifyPropChange(this.PropertyId);
		}

		private void Detach(T item)
		{
			this.UnhookChild(item);
			item.Collection = null;
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) { this.GetObjectData(info, context); }

		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Count", this.items.Count);
			for (int i = 0; i < this.items.Count; i++)
				info.AddValue("Item" + i, this.items[i], typeof(T));
		}

		/// <summary>One row or column of the grid palette: spacing before and after it, a tag.</summary>
		[Serializable]
		public abstract class GridPaletteItemBase : SubObjectBase
		{
			private int spacingBefore;
			private int spacingAfter;

			[NonSerialized] internal GridPaletteCollectionBase<T> Collection;

			internal UltraPaletteInfo PaletteInfo { get { return this.Collection?.PaletteInfo; } }
			public int Index { get { return this.Collection == null ? -1 : this.Collection.IndexOf((T)this); } }

			public int SpacingBefore
			{
				get { return this.spacingBefore; }
				set
				{
					if (this.spacingBefore == value) return;
					this.spacingBefore = value;
					this.NotifyPropChange(PaletteInfoPropertyIds.SpacingBefore);
				}
			}

			public int SpacingAfter
			{
				get { return this.spacingAfter; }
				set
				{
					if (this.spacingAfter == value) return;
					this.spacingAfter = value;
					this.NotifyPropChange(PaletteInfoPropertyIds.SpacingAfter);
				}
			}

			public bool ShouldSerializeSpacingBefore() { return this.spacingBefore != 0; }
			public bool ShouldSerializeSpacingAfter() { return this.spacingAfter != 0; }

			public virtual void Reset()
			{
				this.SpacingBefore = 0;
				this.SpacingAfter = 0;
				this.Tag = null;
			}

			internal virtual bool ShouldSerializeHelper(bool typeConverter = false)
			{
				return this.ShouldSerializeSpacingBefore() || this.ShouldSerializeSpacingAfter() || this.ShouldSerializeTag();
			}

			internal virtual void InitializeFrom(GridPaletteItemBase sourceItem)
			{
				this.spacingBefore = sourceItem.spacingBefore;
				this.spacingAfter = sourceItem.spacingAfter;
				this.tagValue = sourceItem.tagValue;
			}

			protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
			{
				if (this.ShouldSerializeSpacingBefore()) info.AddValue("SpacingBefore", this.spacingBefore);
				if (this.ShouldSerializeSpacingAfter()) info.AddValue("SpacingAfter", this.spacingAfter);
			}

			/// <summary>Called once the item has been read back; the item joins its palette when its collection is given one.</summary>
			protected virtual void OnDeserialization() { }
		}
	}

	[Serializable]
	public class GridPaletteColumn : GridPaletteCollectionBase<GridPaletteColumn>.GridPaletteItemBase { }

	[Serializable]
	public class GridPaletteColumnsCollection : GridPaletteCollectionBase<GridPaletteColumn>
	{
		internal GridPaletteColumnsCollection(int initialCapacity, UltraPaletteInfo paletteInfo) : base(initialCapacity, paletteInfo) { }
		protected GridPaletteColumnsCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }
		internal override GridPaletteColumn CreateNewItem() { return new GridPaletteColumn(); }
		protected override Enum PropertyId { get { return PaletteInfoPropertyIds.ColumnsCollection; } }
	}

	/// <summary>The colours and layout settings an <see cref="UltraColorPalette"/> shows; raises PropertyChanged on every change, rows and columns included.</summary>
	[ToolboxItem(true)]
	public class UltraPaletteInfo : Component, INotifyPropertyChanged
	{
		private int rowHeight = 16;
		private int columnWidth = 16;
		private ColorPaletteViewStyle viewStyle;
		private DefaultableBoolean allowAlpha, showColorGrabber, showCustomColors, showOptionsButton, showSecondaryColor, showSwapButton, showColorPreviewBox, showHexColorTextBox;

		public UltraPaletteInfo()
		{
			this.Rows = new GridPaletteRowsCollection(8, this);
			this.Columns = new GridPaletteColumnsCollection(10, this);
			this.Rows.SubObjectPropChanged += p => this.OnPropertyChanged("Rows");
			this.Columns.SubObjectPropChanged += p => this.OnPropertyChanged("Columns");
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public GridPaletteRowsCollection Rows { get; }
		public GridPaletteColumnsCollection Columns { get; }
		public int RowCount { get { return this.Rows.Count; } }

		/// <summary>Number of columns; setting it adds or removes columns at the end.</summary>
		public int ColumnCount
		{
			get { return this.Columns.Count; }
			set
			{
				if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
				while (this.Columns.Count < value) this.Columns.Add();
				while (this.Columns.Count > value) this.Columns.RemoveAt(this.Columns.Count - 1);
			}
		}

		public int RowHeight { get { return this.rowHeight; } set { this.Set(ref this.rowHeight, value, "RowHeight"); } }
		public int ColumnWidth { get { return this.columnWidth; } set { this.Set(ref this.columnWidth, value, "ColumnWidth"); } }
		public ColorPaletteViewStyle ViewStyle { get { return this.viewStyle; } set { this.Set(ref this.viewStyle, value, "ViewStyle"); } }
		public DefaultableBoolean AllowAlpha { get { return this.allowAlpha; } set { this.Set(ref this.allowAlpha, value, "AllowAlpha"); } }
		public DefaultableBoolean ShowColorGrabber { get { return this.showColorGrabber; } set { this.Set(ref this.showColorGrabber, value, "ShowColorGrabber"); } }
		public DefaultableBoolean ShowCustomColors { get { return this.showCustomColors; } set { this.Set(ref this.showCustomColors, value, "ShowCustomColors"); } }
		public DefaultableBoolean ShowOptionsButton { get { return this.showOptionsButton; } set { this.Set(ref this.showOptionsButton, value, "ShowOptionsButton"); } }
		public DefaultableBoolean ShowSecondaryColor { get { return this.showSecondaryColor; } set { this.Set(ref this.showSecondaryColor, value, "ShowSecondaryColor"); } }
		public DefaultableBoolean ShowSwapButton { get { return this.showSwapButton; } set { this.Set(ref this.showSwapButton, value, "ShowSwapButton"); } }
		public DefaultableBoolean ShowColorPreviewBox { get { return this.showColorPreviewBox; } set { this.Set(ref this.showColorPreviewBox, value, "ShowColorPreviewBox"); } }
		public DefaultableBoolean ShowHexColorTextBox { get { return this.showHexColorTextBox; } set { this.Set(ref this.showHexColorTextBox, value, "ShowHexColorTextBox"); } }

		private void Set<TValue>(ref TValue field, TValue value, string name)
		{
			if (EqualityComparer<TValue>.Default.Equals(field, value)) return;
			field = value;
			this.OnPropertyChanged(name);
		}

		protected virtual void OnPropertyChanged(string name) { this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name)); }

		private static readonly Color[] BaseColors =
		{
			Color.White, Color.Black, Color.FromArgb(238, 236, 225), Color.FromArgb(31, 73, 125), Color.FromArgb(79, 129, 189),
			Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70),
		};

		/// <summary>Ten columns: a row of base colours, three lighter and two darker shades of them, and a row of standard colours.</summary>
		public void ResetToDefaultPalette()
		{
			this.Rows.Clear();
			this.ColumnCount = BaseColors.Length;
			this.Rows.Add(new GridPaletteRow(BaseColors));
			foreach (float amount in new[] { 0.8f, 0.6f, 0.4f, -0.25f, -0.5f })
				this.Rows.Add(new GridPaletteRow(BaseColors.Select(c => Blend(c, amount))) { SpacingBefore = this.Rows.Count == 1 ? 4 : 0 });
			this.Rows.Add(new GridPaletteRow(new[] { Color.DarkRed, Color.Red, Color.Orange, Color.Yellow, Color.LightGreen, Color.Green, Color.LightBlue, Color.Blue, Color.DarkBlue, Color.Purple }) { SpacingBefore = 4 });
		}

		/// <summary>Moves <paramref name="c"/> towards white (amount &gt; 0) or black (amount &lt; 0).</summary>
		private static Color Blend(Color c, float amount)
		{
			int target = amount > 0 ? 255 : 0;
			float a = Math.Abs(amount);
			return Color.FromArgb((int)(c.R + (target - c.R) * a), (int)(c.G + (target - c.G) * a), (int)(c.B + (target - c.B) * a));
		}
	}

	/// <summary>Sizes of the palette's parts; the grid size comes from the palette's rows and columns.</summary>
	public class ColorPaletteMetrics
	{
		private readonly GridPaletteMetrics gridMetrics;
		private readonly UltraColorPalette palette;

		internal ColorPaletteMetrics(UltraColorPalette palette)
		{
			this.palette = palette;
			this.gridMetrics = new GridPaletteMetrics(palette);
		}

		internal GridPaletteMetrics GridMetrics { get { return this.gridMetrics; } }
		public void Dirty() { this.gridMetrics.Dirty(); }

		public Size GridPaletteSize { get { return this.palette.PaletteInfo == null ? Size.Empty : this.gridMetrics.ResolvedIdealSize; } }
		public Size ContinuousPaletteSize { get; } = new Size(160, 160);
		public Size HueTrackBarSize { get; } = new Size(20, 160);
		public Size AlphaTrackBarSize { get; } = new Size(160, 20);
		public Size ColorPreviewAreaSize { get; } = new Size(48, 48);
		public Size HexColorEditorAreaSize { get; } = new Size(96, 22);
		public Size ColorComponentAreaSize { get { return new Size(130, 26 * this.palette.CurrentColorComponents.Length); } }
		public Size CustomPaletteSize { get { PaletteSize(out int w, out int h); return new Size(8 * w, h + 8); } }
		public Size OptionsButtonSize { get; } = new Size(24, 24);
		public Size ColorGrabberSize { get; } = new Size(24, 24);

		private void PaletteSize(out int columnWidth, out int rowHeight)
		{
			UltraPaletteInfo info = this.palette.PaletteInfo;
			columnWidth = info == null ? 16 : info.ColumnWidth + 2;
			rowHeight = info == null ? 16 : info.RowHeight;
		}
	}

	/// <summary>Colour picking control: a grid of palette colours plus continuous, hue and alpha pickers; keeps a primary and a secondary colour.</summary>
	[ToolboxItem(true)]
	public class UltraColorPalette : UltraControlBase, IUltraControl
	{
		private UltraPaletteInfo paletteInfo;
		private Color color = Color.Red;
		private Color secondaryColor = Color.White;
		private UltraColorPaletteUIElement element;
		private UIElementBorderStyle borderStyle;

		public UltraColorPalette()
		{
			this.Metrics = new ColorPaletteMetrics(this);
			UltraPaletteInfo info = new UltraPaletteInfo();
			info.ResetToDefaultPalette();
			this.PaletteInfo = info;
		}

		public event EventHandler ColorChanged;
		public event EventHandler SecondaryColorChanged;

		public IUIElementDrawFilter DrawFilter { get; set; }
		public IUIElementCreationFilter CreationFilter { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase GridPaletteRowLabelAppearance { get; set; } = new Appearance();
		public AppearanceBase GridPaletteRowSingleButtonAppearance { get; set; } = new Appearance();
		public ColorPaletteMetrics Metrics { get; }

		public UltraPaletteInfo PaletteInfo
		{
			get { return this.paletteInfo; }
			set
			{
				if (this.paletteInfo == value) return;
				if (this.paletteInfo != null) this.paletteInfo.PropertyChanged -= this.OnPaletteInfoChanged;
				this.paletteInfo = value;
				if (value != null) value.PropertyChanged += this.OnPaletteInfoChanged;
				this.OnPaletteInfoChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(this.PaletteInfo)));
			}
		}

		private void OnPaletteInfoChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.Metrics.Dirty();
			this.element?.DirtyChildElements();
		}

		public Color Color
		{
			get { return this.color; }
			set
			{
				if (this.color == value) return;
				this.color = value;
				this.element?.DirtyChildElements();
				this.ColorChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public Color SecondaryColor
		{
			get { return this.secondaryColor; }
			set
			{
				if (this.secondaryColor == value) return;
				this.secondaryColor = value;
				this.element?.DirtyChildElements();
				this.SecondaryColorChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; this.element?.DirtyChildElements(); }
		}

		public UIElementBorderStyle BorderStyleResolved { get { return this.borderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.borderStyle; } }

		public UltraColorPaletteUIElement UIElement
		{
			get
			{
				if (this.element == null)
					this.element = new UltraColorPaletteUIElement(this, this) { Rect = this.ClientRectangle };
				return this.element;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (this.element != null) this.element.Rect = this.ClientRectangle;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.PaletteInfo = null;
				this.element?.Dispose();
				this.element = null;
			}
			base.Dispose(disposing);
		}

		private static bool Resolve(DefaultableBoolean? value, bool defaultValue) { return value == DefaultableBoolean.Default || value == null ? defaultValue : value == DefaultableBoolean.True; }
		public bool AllowAlphaResolved { get { return Resolve(this.paletteInfo?.AllowAlpha, false); } }
		public bool ShowColorPreviewBoxResolved { get { return Resolve(this.paletteInfo?.ShowColorPreviewBox, true); } }
		public bool ShowHexColorTextBoxResolved { get { return Resolve(this.paletteInfo?.ShowHexColorTextBox, true); } }
		public bool ShowCustomColorsResolved { get { return Resolve(this.paletteInfo?.ShowCustomColors, true); } }
		public bool ShowOptionsButtonResolved { get { return Resolve(this.paletteInfo?.ShowOptionsButton, true); } }
		public bool ShowColorGrabberResolved { get { return Resolve(this.paletteInfo?.ShowColorGrabber, true); } }

		/// <summary>The components the component area edits: red, green and blue, and alpha when alpha is allowed.</summary>
		public ColorComponent[] CurrentColorComponents
		{
			get
			{
				return this.AllowAlphaResolved
					? new[] { ColorComponent.Red, ColorComponent.Green, ColorComponent.Blue, ColorComponent.Alpha }
					: new[] { ColorComponent.Red, ColorComponent.Green, ColorComponent.Blue };
			}
		}

		public float GetHue() { return this.color.GetHue(); }

		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			appearance.MergeAppearance(this.Appearance, ref requestedProps);
			this.ResolveDefaults(ref appearance, ref requestedProps);
		}

		public void ResolveGridPaletteRowLabelAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			appearance.MergeAppearance(this.GridPaletteRowLabelAppearance, ref requestedProps);
			this.ResolveAppearance(ref appearance, ref requestedProps);
		}

		public void ResolveGridPaletteRowSingleButtonAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIElementButtonState buttonState)
		{
			appearance.MergeAppearance(this.GridPaletteRowSingleButtonAppearance, ref requestedProps);
			this.ResolveAppearance(ref appearance, ref requestedProps);
		}

		private void ResolveDefaults(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ((requestedProps & AppearancePropFlags.BackColor) != 0) { appearance.BackColor = this.BackColor; requestedProps &= ~AppearancePropFlags.BackColor; }
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0) { appearance.ForeColor = this.ForeColor; requestedProps &= ~AppearancePropFlags.ForeColor; }
		}
	}
}

namespace Infragistics.Win.UltraColorPalette.UIElements
{
	/// <summary>Part of the palette that takes part in its Tab order; -1 until the layout gives it an index.</summary>
	public abstract class ColorPaletteUIElementBase : UIElement
	{
		protected ColorPaletteUIElementBase(UIElement parent) : base(parent) { }
		public virtual bool CanTakeFocus { get { return true; } }
		public int TabIndex { get; set; } = -1;
		public int TabIndexResolved { get { return this.TabIndex; } }
		protected UltraColorPalette ColorPalette { get { return this.Control as UltraColorPalette; } }
	}

	/// <summary>Button of the palette (options, colour grabber).</summary>
	public abstract class ColorPaletteButtonUIElementBase : UIElement
	{
		protected ColorPaletteButtonUIElementBase(UIElement parent) : base(parent) { }
		public virtual bool CanTakeFocus { get { return true; } }
		public int TabIndex { get; set; } = -1;
		public UIElementButtonState ButtonState { get; set; }
	}

	/// <summary>Owner of an editor embedded in the palette (hex text box, component spinners); keeps the Tab index of its editor.</summary>
	public abstract class ColorPaletteEditorOwnerBase : EmbeddableEditorOwnerBase
	{
		public int TabIndex { get; set; } = -1;
	}

	public class GridPaletteUIElement : ColorPaletteUIElementBase
	{
		public GridPaletteUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>The saturation/brightness square for one hue.</summary>
	public class ContinuousPaletteUIElement : ColorPaletteUIElementBase
	{
		public ContinuousPaletteUIElement(UIElement parent, short hue) : base(parent) { this.Hue = hue; }
		public short Hue { get; private set; }

		public void Initialize(short hue)
		{
			if (this.Hue == hue) return;
			this.Hue = hue;
			this.Invalidate();
		}
	}

	public class HueSliderUIElement : ColorPaletteUIElementBase
	{
		public HueSliderUIElement(UIElement parent) : base(parent) { }
	}

	public class AlphaSliderUIElement : ColorPaletteUIElementBase
	{
		public AlphaSliderUIElement(UIElement parent) : base(parent) { }
	}

	public class ColorPreviewAreaUIElement : ColorPaletteUIElementBase
	{
		public ColorPreviewAreaUIElement(UIElement parent) : base(parent) { }
		public override bool CanTakeFocus { get { return false; } }
	}

	public class HexColorEditorAreaUIElement : ColorPaletteUIElementBase
	{
		public HexColorEditorAreaUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>Editors of the colour components listed when it was made.</summary>
	public class ColorComponentAreaUIElement : ColorPaletteUIElementBase
	{
		private readonly ColorComponent[] components;

		public ColorComponentAreaUIElement(UIElement parent, ColorComponent[] components) : base(parent) { this.components = (ColorComponent[])components.Clone(); }
		public ColorComponent[] Components { get { return (ColorComponent[])this.components.Clone(); } }
		public bool AreSameColorComponents(ColorComponent[] other) { return other != null && this.components.SequenceEqual(other); }
	}

	public class CustomPaletteUIElement : ColorPaletteUIElementBase
	{
		public CustomPaletteUIElement(UIElement parent) : base(parent) { }
	}

	public class OptionsButtonUIElement : ColorPaletteButtonUIElementBase
	{
		public OptionsButtonUIElement(UIElement parent) : base(parent) { }
	}

	public class ColorGrabberUIElement : ColorPaletteButtonUIElementBase
	{
		public ColorGrabberUIElement(UIElement parent) : base(parent) { }
	}
}
