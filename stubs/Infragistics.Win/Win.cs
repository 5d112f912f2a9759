// Stand-in for Infragistics.Win core types (appearances, value lists, enums, editor bases, tool tips), written from this repository's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum Alpha { Default, UseAlphaLevel, Opaque, Transparent }
	public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
	public enum ButtonDisplayStyle { Always, Never, OnFocus, OnMouseEnter, OnMouseEnterAndFocus }
	public enum DefaultableBoolean { Default, True, False }
	public enum DropDownListAlignment { Default, Left, Center, Right }
	public enum DropDownStyle { Default, DropDown, DropDownList }
	public enum EditCheckStyle { Default, Check, Button }
	public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, WindowsVista, Office2010, Office2013 }
	public enum GradientAlignment { Default, Element, Form, Client, Container }
	public enum GradientStyle { Default, None, Vertical, Horizontal, ForwardDiagonal, BackwardDiagonal, Elliptical, Rectangular, Circular, GlassTop20, GlassTop37, GlassTop50 }
	public enum HAlign { Default, Left, Center, Right }
	public enum VAlign { Default, Top, Middle, Bottom }
	public enum HeaderStyle { Default, Standard, XPThemed, WindowsXPCommand, WindowsVista }
	public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }
	public enum ScaleImage { Default, Never, OnlyWhenNeeded, Always }
	[Flags] public enum SpecialKeys { None = 0, Shift = 1, Ctrl = 2, Alt = 4, ShiftCtrl = 3, ShiftAlt = 5, CtrlAlt = 6, All = 7 }
	public enum TextRenderingMode { Default, GDI, GDIPlus }
	public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum ToolTipDisplayStyle { Default, Standard, BalloonTip, Office2007, Office2013 }
	public enum ToolTipImage { Default, None, Info, Warning, Error, Custom }
	public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Raised, RaisedSoft, Inset, InsetSoft, Etched, Rounded1, Rounded4, TwoColor, WindowsVista }
	public enum UIElementButtonStyle { Default, Flat, FlatBorderless, Button, Button3D, Borderless, Office2007ScrollbarButton, WindowsVistaButton, ButtonSoft, WindowsXPCommandButton, ButtonSoftFill }
	public enum ValueListDisplayStyle { Default, DisplayText, DataValue, DisplayTextAndPicture, DataValueAndPicture, Picture, FormattedValue }

	/// <summary>An integer that can also be "not set".</summary>
	[Serializable]
	public struct DefaultableInteger
	{
		private readonly int value;
		private readonly bool isSet;

		public DefaultableInteger(int value) { this.value = value; this.isSet = true; }

		public static DefaultableInteger Default { get { return new DefaultableInteger(); } }
		public bool IsDefault { get { return !this.isSet; } }
		public int Value { get { return this.value; } }
		public override string ToString() { return this.isSet ? this.value.ToString() : "Default"; }
	}

	[Serializable]
	public class Insets
	{
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }

		public void Initialize(int left, int top, int right, int bottom) { this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom; }
		public void Reset() { this.Initialize(0, 0, 0, 0); }
	}

	[Serializable]
	public class ElementMargins
	{
		public ElementMargins() { }
		public ElementMargins(int left, int top, int right, int bottom) { this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom; }
		public ElementMargins(int left, int top, int right, int bottom, bool isDefault) : this(left, top, right, bottom) { }

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public void Reset() { this.Left = this.Top = this.Right = this.Bottom = 0; }
	}

	/// <summary>Font settings of an appearance; unset values stay Default.</summary>
	[Serializable]
	public class FontData
	{
		public DefaultableBoolean Bold { get; set; }
		public DefaultableBoolean Italic { get; set; }
		public DefaultableBoolean Underline { get; set; }
		public DefaultableBoolean Strikeout { get; set; }
		public string Name { get; set; }
		public float SizeInPoints { get; set; }

		public string BoldAsString
		{
			get { return this.Bold.ToString(); }
			set { this.Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
		}

		public bool ShouldSerialize() { return this.Bold != DefaultableBoolean.Default || this.Italic != DefaultableBoolean.Default || this.Underline != DefaultableBoolean.Default || this.Strikeout != DefaultableBoolean.Default || this.Name != null || this.SizeInPoints != 0f; }

		public void Reset()
		{
			this.Bold = this.Italic = this.Underline = this.Strikeout = DefaultableBoolean.Default;
			this.Name = null;
			this.SizeInPoints = 0f;
		}

		/// <summary>The font these settings make of <paramref name="baseFont"/>.</summary>
		public Font CreateFont(Font baseFont)
		{
			FontStyle style = baseFont.Style;
			style = Apply(style, FontStyle.Bold, this.Bold);
			style = Apply(style, FontStyle.Italic, this.Italic);
			style = Apply(style, FontStyle.Underline, this.Underline);
			style = Apply(style, FontStyle.Strikeout, this.Strikeout);
			return new Font(this.Name ?? baseFont.FontFamily.Name, this.SizeInPoints > 0f ? this.SizeInPoints : baseFont.SizeInPoints, style);
		}

		private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
		{
			if (value == DefaultableBoolean.True) return style | flag;
			if (value == DefaultableBoolean.False) return style & ~flag;
			return style;
		}
	}

	/// <summary>Property bag of colours, alignment, images and font that controls and their parts are drawn with.</summary>
	[Serializable]
	public abstract class AppearanceBase : KeyedSubObjectBase
	{
		protected AppearanceBase() { }
		protected AppearanceBase(string key) : base(key) { }

		/// <summary>
		/// The appearance properties in this stub are plain auto-properties that report no change,
		/// so a control using this appearance is not repainted when one of them is set.
		/// Infragistics appearances notify their owner of each property change.
		/// </summary>
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color BackColorDisabled { get; set; }
		public Alpha BackColorAlpha { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public Color BorderColor { get; set; }
		public Color BorderColor2 { get; set; }
		public Alpha BorderAlpha { get; set; }
		public Cursor Cursor { get; set; }
		public Color ForeColor { get; set; }
		public Color ForeColorDisabled { get; set; }
		public Alpha ForegroundAlpha { get; set; }
		public Alpha ImageAlpha { get; set; }
		/// <summary>An <see cref="System.Drawing.Image"/>, or an index or key into the owner's image list.</summary>
		public object Image { get; set; }
		public Image ImageBackground { get; set; }
		public Image ImageBackgroundDisabled { get; set; }
		public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
		public HAlign ImageHAlign { get; set; }
		public VAlign ImageVAlign { get; set; }
		public HAlign TextHAlign { get; set; }
		public VAlign TextVAlign { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public Alpha ThemedElementAlpha { get; set; }
		public FontData FontData { get; } = new FontData();

		public string TextHAlignAsString
		{
			get { return this.TextHAlign.ToString(); }
			set { this.TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
		}

		public string TextVAlignAsString
		{
			get { return this.TextVAlign.ToString(); }
			set { this.TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
		}

		public bool HasFontData { get { return this.FontData.ShouldSerialize(); } }

		/// <summary>The image: <see cref="Image"/> itself, or the image of that index or key in <paramref name="imageList"/>.</summary>
		public Image GetImage(ImageList imageList)
		{
			switch (this.Image)
			{
				case Image image: return image;
				case int index when imageList != null && index >= 0 && index < imageList.Images.Count: return imageList.Images[index];
				case string key when imageList != null && imageList.Images.ContainsKey(key): return imageList.Images[key];
				default: return null;
			}
		}

		/// <summary>The font this appearance makes of <paramref name="baseFont"/>, or null when it sets no font data.</summary>
		public Font CreateFont(Font baseFont) { return this.HasFontData ? this.FontData.CreateFont(baseFont) : null; }

		/// <summary>Sets every property back to its default.</summary>
		public virtual void Reset()
		{
			this.BackColor = this.BackColor2 = this.BackColorDisabled = this.BorderColor = this.BorderColor2 = this.ForeColor = this.ForeColorDisabled = Color.Empty;
			this.BackColorAlpha = this.BorderAlpha = this.ForegroundAlpha = this.ImageAlpha = this.ThemedElementAlpha = Alpha.Default;
			this.BackGradientAlignment = GradientAlignment.Default;
			this.BackGradientStyle = GradientStyle.Default;
			this.Cursor = null;
			this.Image = null;
			this.ImageBackground = null;
			this.ImageBackgroundDisabled = null;
			this.ImageBackgroundStyle = ImageBackgroundStyle.Default;
			this.ImageHAlign = this.TextHAlign = HAlign.Default;
			this.ImageVAlign = this.TextVAlign = VAlign.Default;
			this.TextTrimming = TextTrimming.Default;
			this.FontData.Reset();
		}

	}

	[Serializable]
	public class Appearance : AppearanceBase
	{
		public Appearance() { }
		public Appearance(string key) : base(key) { }
	}

	/// <summary>Named appearances a control shares among its parts.</summary>
	public class AppearancesCollection : KeyedSubObjectsCollectionBase<AppearanceBase>
	{
		public Appearance Add(string key) { return (Appearance)this.AddKeyed(new Appearance(key)); }
		public AppearanceBase Add(AppearanceBase appearance) { return this.AddKeyed(appearance); }
	}

	/// <summary>Implemented by lists that map stored values to display texts (value lists, drop-down grids).</summary>
	public interface IValueList
	{
		string GetText(object dataValue, ref int index);
		object GetValue(string text, ref int index);

		// The drop-down side, used by the owners that show the list (editors, the SQL editor's auto-complete).
		void Activate(IValueListOwner owner);
		bool DropDown(Rectangle exclusionRect, int selectedIndex, string text);
		void CloseUp();
		bool IsDroppedDown { get; }
		int SelectedItemIndex { get; set; }
		void MoveNextItemPreviousItem(bool previous);
		void ScrollPageUpPageDown(bool pageUp);
		void MoveFirstItemLastItem(bool last);
	}

	[Serializable]
	public class ValueListItem : KeyedSubObjectBase
	{
		private string displayText;

		public ValueListItem() { }
		public ValueListItem(object dataValue) { this.DataValue = dataValue; }
		public ValueListItem(object dataValue, string displayText) { this.DataValue = dataValue; this.displayText = displayText; }

		public object DataValue { get; set; }
		public string DisplayText
		{
			get { return this.displayText ?? this.DataValue?.ToString() ?? string.Empty; }
			set { this.displayText = value; }
		}
		public CheckState CheckState { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public ValueList ValueList { get; internal set; }
		public int Index { get { return this.ValueList == null ? -1 : this.ValueList.ValueListItems.IndexOf(this); } }
		public override string ToString() { return this.DisplayText; }
	}

	public class ValueListItemsCollection : KeyedSubObjectsCollectionBase<ValueListItem>
	{
		private readonly ValueList owner;

		public ValueListItemsCollection(ValueList owner) { this.owner = owner; }

		public ValueListItem Add(ValueListItem item) { return this.InternalAdd(item); }
		public ValueListItem Add(object dataValue) { return this.InternalAdd(new ValueListItem(dataValue)); }
		public ValueListItem Add(object dataValue, string displayText) { return this.InternalAdd(new ValueListItem(dataValue, displayText)); }
		public ValueListItem Add(string key, object dataValue, string displayText) { return this.InternalAdd(new ValueListItem(dataValue, displayText) { Key = key }); }
		public void AddRange(ValueListItem[] items) { foreach (ValueListItem item in items) this.InternalAdd(item); }
		public ValueListItem Insert(int index, object dataValue, string displayText) { return this.InternalInsert(index, new ValueListItem(dataValue, displayText)); }

		protected override void OnItemAdded(ValueListItem item) { item.ValueList = this.owner; }
		protected override void OnItemRemoved(ValueListItem item) { item.ValueList = null; }
	}

	/// <summary>List of value/text pairs used as the drop-down of editors, tools and grid columns.</summary>
	[Serializable]
	public partial class ValueList : KeyedSubObjectBase, IValueList
	{
		public ValueList() { this.ValueListItems = new ValueListItemsCollection(this); }
		public ValueList(int contextId) : this() { }
		public ValueList(string key) : this() { this.Key = key; }

		public ValueListItemsCollection ValueListItems { get; }
		public ValueListDisplayStyle DisplayStyle { get; set; }
		public ScaleImage ScaleItemImage { get; set; }
		public ValueListSortStyle SortStyle { get; set; }
		public int MaxDropDownItems { get; set; } = 8;
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public int SelectedIndex { get; set; } = -1;
		public ValueListItem SelectedItem
		{
			get { return this.SelectedIndex >= 0 && this.SelectedIndex < this.ValueListItems.Count ? this.ValueListItems[this.SelectedIndex] : null; }
			set { this.SelectedIndex = value == null ? -1 : this.ValueListItems.IndexOf(value); }
		}

		/// <summary>The item whose data value equals <paramref name="dataValue"/>, or null.</summary>
		public ValueListItem FindByDataValue(object dataValue)
		{
			foreach (ValueListItem item in this.ValueListItems)
				if (Equals(item.DataValue, dataValue))
					return item;
			return null;
		}

		public string GetText(object dataValue, ref int index)
		{
			for (int i = 0; i < this.ValueListItems.Count; i++)
				if (Equals(this.ValueListItems[i].DataValue, dataValue))
				{
					index = i;
					return this.ValueListItems[i].DisplayText;
				}
			index = -1;
			return dataValue?.ToString();
		}

		public object GetValue(string text, ref int index)
		{
			for (int i = 0; i < this.ValueListItems.Count; i++)
				if (string.Equals(this.ValueListItems[i].DisplayText, text, StringComparison.CurrentCultureIgnoreCase))
				{
					index = i;
					return this.ValueListItems[i].DataValue;
				}
			index = -1;
			return null;
		}
	}

	public enum ValueListSortStyle { None, Ascending, Descending }

	public class ValueListsCollection : KeyedSubObjectsCollectionBase<ValueList>
	{
		public ValueList Add(string key) { return this.AddKeyed(new ValueList(key)); }
		public ValueList Add(ValueList valueList) { return this.AddKeyed(valueList); }
	}

	public class BeforeExitEditModeEventArgs : CancelEventArgs
	{
		public BeforeExitEditModeEventArgs(bool forceExit, bool applyChanges) { this.ForceExit = forceExit; this.ApplyChanges = applyChanges; }
		public bool ForceExit { get; }
		public bool ApplyChanges { get; set; }
	}

	public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

	/// <summary>The editing logic behind an editor control: value, text selection and drop-down state.</summary>
	public class EmbeddableEditorBase
	{
		private object value;

		public event EventHandler ValueChanged;
		public event EventHandler AfterCloseUp;
		public event EventHandler AfterDropDown;

		public object Value
		{
			get { return this.value; }
			set
			{
				if (Equals(this.value, value)) return;
				this.value = value;
				this.ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public string CurrentEditText { get; set; } = string.Empty;
		public int TextLength { get { return this.CurrentEditText?.Length ?? 0; } }
		public int SelectionStart { get; set; }
		public int SelectionLength { get; set; }
		public bool IsInEditMode { get; internal set; }
		public bool IsDroppedDown { get; private set; }
		public virtual bool IsValid { get { return true; } }
		public EmbeddableUIElementBase ElementBeingEdited { get; private set; }

		/// <summary>Starts editing in <paramref name="element"/>; false when already editing.</summary>
		public virtual bool EnterEditMode(EmbeddableUIElementBase element)
		{
			if (this.IsInEditMode) return false;
			this.ElementBeingEdited = element;
			this.IsInEditMode = true;
			return true;
		}

		/// <summary>
		/// This stub ignores forceExit and applyChanges, raises no events and always returns true.
		/// The Infragistics editor raises BeforeExitEditMode and AfterExitEditMode around the exit,
		/// and a cancelled, unforced exit leaves the editor in edit mode.
		/// </summary>
		public virtual bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (!this.IsInEditMode) return true;
			this.IsInEditMode = false;
			this.ElementBeingEdited = null;
			return true;
		}

		public void SelectAll() { this.SelectionStart = 0; this.SelectionLength = this.TextLength; }

		public void DropDown()
		{
			if (this.IsDroppedDown) return;
			this.IsDroppedDown = true;
			this.AfterDropDown?.Invoke(this, EventArgs.Empty);
		}

		public void CloseUp()
		{
			if (!this.IsDroppedDown) return;
			this.IsDroppedDown = false;
			this.AfterCloseUp?.Invoke(this, EventArgs.Empty);
		}

		internal void SetValueSilently(object newValue) { this.value = newValue; }
	}

	/// <summary>Editor logic of check boxes and option buttons.</summary>
	public class ToggleEditorBase : EmbeddableEditorBase
	{
		public delegate void BeforeCheckStateChangedHandler(object sender, CancelEventArgs e);
		public delegate void AfterCheckStateChangedHandler(object sender, EventArgs e);
	}

	public interface IToolTipItem
	{
		ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault);
	}

	public class ToolTipInfo
	{
		public ToolTipInfo() { }
		public ToolTipInfo(Point location) { this.Location = location; }

		public Point Location { get; set; }
		public string ToolTipText { get; set; }
		public string Title { get; set; }
		public ToolTipImage ToolTipImage { get; set; }
		public ToolTipDisplayStyle DisplayStyle { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
	}

	/// <summary>Base of the suite's controls: update batching and initialization.</summary>
	public abstract class UltraControlBase : Control, ISupportInitialize, IUltraControl
	{
		private int updateCount;
		private bool initializing;

		/// <summary>Raised by <see cref="NotifyPropChange(Enum)"/> with the change chain (its PropertyName is the name of the property id).</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropChange(Enum propId) { this.NotifyPropChange(propId, null); }
		protected void NotifyPropChange(Enum propId, PropChangeInfo trigger) { this.OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger))); }
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) { this.PropertyChanged?.Invoke(this, e); }

		/// <summary>The root of the control's element tree, for controls that have one.</summary>
		protected virtual ControlUIElementBase ControlUIElement { get { return null; } }
		public bool UseOsThemesResolved { get { return this.UseOsThemes != DefaultableBoolean.False; } }
		public bool UseFlatModeResolved { get { return this.UseFlatMode == DefaultableBoolean.True; } }

		// Defaults for the controls that implement IUltraControl through this base (those declaring it again use their own DrawFilter/CreationFilter).
		IUIElementDrawFilter IUltraControl.DrawFilter { get { return null; } }
		IUIElementCreationFilter IUltraControl.CreationFilter { get { return null; } }
		IUIElementCursorFilter IUltraControl.CursorFilter { get { return null; } }
		AppStyling.ComponentRole IUltraControl.ComponentRole { get { return null; } }
		Cursor IUltraControl.DefaultCursor { get { return this.DefaultCursor; } }
		bool IUltraControl.IsFlatMode { get { return this.UseFlatModeResolved; } }
		bool IUltraControl.SupportThemes { get { return this.UseOsThemesResolved; } }
		ISelectionManager IUltraControl.SelectionManager { get { return null; } }
		void IUltraControl.FireMouseEnterElement(UIElementEventArgs e) { this.MouseEnterElement?.Invoke(this, e); }
		void IUltraControl.FireMouseLeaveElement(UIElementEventArgs e) { this.MouseLeaveElement?.Invoke(this, e); }

		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;

		public bool IsUpdating { get { return this.updateCount > 0; } }
		protected bool Initializing { get { return this.initializing; } }

		public virtual void BeginUpdate() { this.updateCount++; }

		/// <summary>Ends one update level; an extra call does nothing.</summary>
		public virtual void EndUpdate()
		{
			if (this.updateCount == 0) return;
			this.updateCount--;
			if (this.updateCount == 0)
				this.OnEndUpdate();
		}

		/// <summary>Ends one update level; <paramref name="invalidate"/> false skips the repaint at the end.</summary>
		public void EndUpdate(bool invalidate)
		{
			if (this.updateCount == 0) return;
			this.updateCount--;
			if (this.updateCount == 0 && invalidate)
				this.OnEndUpdate();
		}

		protected virtual void OnEndUpdate() { this.Invalidate(); }

		public virtual void BeginInit() { this.initializing = true; }
		public virtual void EndInit() { this.initializing = false; }

		public DefaultableBoolean UseOsThemes { get; set; }
		/// <summary>Set by designers while they change many properties at once, so the control does not report each change to the designer.</summary>
		public bool DesignerChangeNotificationsDisabled { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public bool IsDesignMode { get { return this.DesignMode; } }
		/// <summary>The loaded style library whose styles the control takes (empty: the application's).</summary>
		public string StyleLibraryName { get; set; }
	}
}

namespace Infragistics.Win.Layout
{
	public enum GridBagLayoutAllowMoving { Default, None, AllowAll, AllowOnlyWithinGroup, Horizontal, Vertical }
	public enum GridBagLayoutAllowSpanSizing { Default, None, AllowAll, AllowOnlyWithinGroup, Horizontal, Vertical }
}
