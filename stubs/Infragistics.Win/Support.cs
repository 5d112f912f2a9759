// Stand-in for Infragistics.Win helper types (version tracker, margins, localized strings and attributes, serialization helpers, embedded editor elements, UI roles), written from this repository's callers (fragments Infragistics/Win/UltraColorPalette and Infragistics.Win.Design).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Dirty flag of a cached computation: starts dirty, <see cref="Clean"/> after recomputing.</summary>
	public class VersionTracker
	{
		private int cleanVersion = -1;

		public int Version { get; private set; }
		public bool IsDirty { get { return this.cleanVersion != this.Version; } }
		public void Dirty() { this.Version++; }
		public void Clean() { this.cleanVersion = this.Version; }
	}

	[Serializable]
	public class Margins
	{
		public Margins() { }
		public Margins(int left, int top, int right, int bottom) { this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom; }
		public Margins(int left, int top, int right, int bottom, bool isDefault) : this(left, top, right, bottom) { this.IsDefault = isDefault; }

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public bool IsDefault { get; }
	}

	public enum ToolTipTextStyle { Raw, Formatted }
	public enum ToolTipBorderStyle { Default, None, Solid, Flat, Raised, RoundedRectangle }

	/// <summary>
	/// The suite's own tool tip window, used by its controls and designers (internal: the product's code uses the
	/// WinForms ToolTip). Keeps its text, look and margins, and where it was last shown.
	/// </summary>
	internal class ToolTip
	{
		public ToolTip(Control owner) { this.OwnerControl = owner; }

		public Control OwnerControl { get; }
		public Form Owner { get; set; }
		public string ToolTipTitle { get; set; }
		public string ToolTipText { get; set; }
		public ToolTipTextStyle ToolTipTextStyle { get; set; }
		public ToolTipDisplayStyle DisplayStyle { get; set; }
		public ToolTipBorderStyle BorderStyle { get; set; }
		public Color BorderColor { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		/// <summary>Milliseconds before the tip shows and before it hides again (0: at once / never).</summary>
		public int InitialDelay { get; set; }
		public int AutoPopDelay { get; set; }
		public bool UseAppStyling { get; set; } = true;
		public int LeftMargin { get; set; }
		public int TopMargin { get; set; }
		public int RightMargin { get; set; }
		public int BottomMargin { get; set; }
		public bool IsVisible { get; private set; }
		public Rectangle Bounds { get; private set; }

		/// <summary>Size the title and text need, with the margins and a one-pixel border.</summary>
		public Size CalcRequiredSize()
		{
			Font font = this.Font ?? this.OwnerControl?.Font ?? SystemFonts.DefaultFont;
			string text = this.ToolTipTextStyle == ToolTipTextStyle.Formatted ? System.Text.RegularExpressions.Regex.Replace(this.ToolTipText ?? string.Empty, "<[^>]*>", string.Empty) : this.ToolTipText ?? string.Empty;
			Size body = TextRenderer.MeasureText(text, font);
			Size title = string.IsNullOrEmpty(this.ToolTipTitle) ? Size.Empty : TextRenderer.MeasureText(this.ToolTipTitle, new Font(font, FontStyle.Bold));
			return new Size(Math.Max(body.Width, title.Width) + this.LeftMargin + this.RightMargin + 2, body.Height + title.Height + this.TopMargin + this.BottomMargin + 2);
		}

		/// <summary>Shows the tip in <paramref name="bounds"/> (screen coordinates).</summary>
		public void Show(Rectangle bounds, bool activate)
		{
			this.Bounds = bounds;
			this.IsVisible = true;
		}

		public void Hide() { this.IsVisible = false; }
	}

	public static class Utilities
	{
		public static Screen ScreenFromPoint(Point point) { return Screen.FromPoint(point); }

		private static int nativeMessageFilterMode;

		/// <summary>True while a designer dialog is up (between Enter- and ExitNativeMessageFilterMode calls).</summary>
		public static bool IsInNativeMessageFilterMode { get { return nativeMessageFilterMode > 0; } }
		public static void EnterNativeMessageFilterMode() { nativeMessageFilterMode++; }
		public static void ExitNativeMessageFilterMode() { if (nativeMessageFilterMode > 0) nativeMessageFilterMode--; }

		/// <summary>The logical parent of <paramref name="control"/>: its Parent, passing over the client area of a panel.</summary>
		public static Control GetParent(Control control)
		{
			Control parent = control?.Parent;
			return parent is Misc.UltraPanelClientArea ? parent.Parent : parent;
		}

		/// <summary>Height of one line of text in <paramref name="font"/> as <paramref name="control"/> draws it.</summary>
		public static int GetTextHeight(Control control, ContentAlignment alignment, Font font)
		{
			return TextRenderer.MeasureText("Wj", font ?? control.Font).Height;
		}

		/// <summary>The object <paramref name="reference"/> refers to when it is a weak reference (null once collected), else the object itself.</summary>
		public static object GetWeakReferenceTarget(object reference)
		{
			return reference is WeakReference weak ? weak.Target : reference;
		}

		/// <summary>The rectangle less the element's border (one pixel a side when it draws one).</summary>
		public static Rectangle AdjustRectangleForBorders(UIElement element, Rectangle rect)
		{
			UIElementBorderStyle style = element.BorderStyle;
			if (style != UIElementBorderStyle.None && style != UIElementBorderStyle.Default)
				rect.Inflate(-1, -1);
			return rect;
		}
	}

	public enum AutoSuggestFilterMode { Default, StartsWith, Contains }

	/// <summary>What a value list asks of the control or editor that shows it.</summary>
	public interface IValueListOwner
	{
		Control Control { get; }
		Control EditControl { get; }
		EmbeddableElementDisplayStyle DisplayStyle { get; }
		ImageList ImageList { get; }
		bool IsDropDownList { get; }
		Size SizeOfImages { get; }
		IUltraControl UltraControl { get; }
		ValueListsCollection ValueLists { get; }
		UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; }
		UltraWinScrollBar.ScrollBarViewStyle ScrollBarViewStyle { get; }
		void OnCloseUp();
		void OnListGotFocus();
		void OnSelectedItemChanged();
		void OnSelectionChangeCommitted();
		void ResolveValueListAppearance(ref AppearanceData appearance, AppearancePropFlags flags);
	}

	/// <summary>A value list whose shown items can be narrowed to those matching typed text.</summary>
	public interface IFilterableValueList
	{
		/// <summary>Shows only the items whose text matches <paramref name="text"/>; returns how many are left.</summary>
		int ApplyFilter(string text, AutoSuggestFilterMode mode);
		void RemoveFilter();
	}

	/// <summary>The open drop-down of a value list: where it shows and which items it shows.</summary>
	public class ValueListDropDown
	{
		internal ValueListDropDown(Rectangle exclusionRect) { this.ExclusionRect = exclusionRect; }
		public Rectangle ExclusionRect { get; }
		/// <summary>The items left by the filter, or null when no filter is applied.</summary>
		public List<ValueListItem> FilteredItems { get; internal set; }
	}

	public partial class ValueList : IFilterableValueList
	{
		private IValueListOwner owner;
		private List<ValueListItem> filteredItems;

		public DropDownListAlignment DropDownListAlignment { get; set; }
		/// <summary>Width of the drop-down; -1 sizes it to the widest item, 0 to the owner.</summary>
		public int DropDownListWidth { get; set; }
		/// <summary>The open drop-down, or null while closed.</summary>
		public ValueListDropDown DropDown { get; private set; }

		private IList<ValueListItem> ShownItems { get { return (IList<ValueListItem>)this.filteredItems ?? this.ValueListItems.ToArray(); } }

		void IValueList.Activate(IValueListOwner owner) { this.owner = owner; }

		bool IValueList.DropDown(Rectangle exclusionRect, int selectedIndex, string text)
		{
			if (this.ValueListItems.Count == 0) return false;
			this.DropDown = new ValueListDropDown(exclusionRect) { FilteredItems = this.filteredItems };
			if (selectedIndex >= 0 && selectedIndex < this.ValueListItems.Count) this.SelectedIndex = selectedIndex;
			return true;
		}

		void IValueList.CloseUp()
		{
			if (this.DropDown == null) return;
			this.DropDown = null;
			this.owner?.OnCloseUp();
		}

		bool IValueList.IsDroppedDown { get { return this.DropDown != null; } }

		int IValueList.SelectedItemIndex
		{
			get { return this.SelectedIndex; }
			set
			{
				if (this.SelectedIndex == value) return;
				this.SelectedIndex = value;
				this.owner?.OnSelectedItemChanged();
			}
		}

		/// <summary>Moves the selection among the shown items by <paramref name="delta"/>, or to item <paramref name="delta"/> when <paramref name="absolute"/>.</summary>
		private void MoveSelection(int delta, bool absolute)
		{
			IList<ValueListItem> shown = this.ShownItems;
			if (shown.Count == 0) return;
			int current = this.SelectedItem == null ? -1 : shown.IndexOf(this.SelectedItem);
			int index = Math.Max(0, Math.Min(shown.Count - 1, absolute ? delta : current + delta));
			((IValueList)this).SelectedItemIndex = this.ValueListItems.IndexOf(shown[index]);
		}

		void IValueList.MoveNextItemPreviousItem(bool previous) { this.MoveSelection(previous ? -1 : 1, false); }
		void IValueList.ScrollPageUpPageDown(bool pageUp) { this.MoveSelection(pageUp ? -this.MaxDropDownItems : this.MaxDropDownItems, false); }
		void IValueList.MoveFirstItemLastItem(bool last) { this.MoveSelection(last ? int.MaxValue : 0, true); }

		public int ApplyFilter(string text, AutoSuggestFilterMode mode)
		{
			this.filteredItems = new List<ValueListItem>();
			foreach (ValueListItem item in this.ValueListItems)
			{
				string display = item.DisplayText ?? string.Empty;
				bool match = mode == AutoSuggestFilterMode.Contains
					? display.IndexOf(text ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) >= 0
					: display.StartsWith(text ?? string.Empty, StringComparison.CurrentCultureIgnoreCase);
				if (match) this.filteredItems.Add(item);
			}
			if (this.DropDown != null) this.DropDown.FilteredItems = this.filteredItems;
			return this.filteredItems.Count;
		}

		public void RemoveFilter()
		{
			this.filteredItems = null;
			if (this.DropDown != null) this.DropDown.FilteredItems = null;
		}
	}

	/// <summary>A key event caught by a key hook.</summary>
	internal class KeyHookEventArgs : EventArgs
	{
		public KeyHookEventArgs(KeyEventType eventType, Keys keyData) { this.EventType = eventType; this.KeyData = keyData; }
		public KeyEventType EventType { get; }
		public Keys KeyData { get; }
		public bool Handled { get; set; }
	}

	/// <summary>How far an adjustable element may be dragged from where the drag started.</summary>
	public struct UIElementAdjustmentRangeParams
	{
		public Rectangle leftRightAdjustmentBar;
		public Rectangle upDownAdjustmentBar;
		public int maxDeltaLeft;
		public int maxDeltaRight;
		public int maxDeltaUp;
		public int maxDeltaDown;
	}

	/// <summary>Element the user can resize or move by dragging (splitters, sizing handles).</summary>
	public abstract class AdjustableUIElement : UIElement
	{
		protected AdjustableUIElement(UIElement parent, bool supportsLeftRightAdjustments, bool supportsUpDownAdjustments) : base(parent)
		{
			this.SupportsLeftRightAdjustments = supportsLeftRightAdjustments;
			this.SupportsUpDownAdjustments = supportsUpDownAdjustments;
		}

		public bool SupportsLeftRightAdjustments { get; }
		public bool SupportsUpDownAdjustments { get; }
		public virtual bool Adjustable { get { return true; } }
		protected virtual bool CanStartAdjustment(MouseEventArgs e) { return this.Adjustable; }
		public override bool PointInAdjustableArea(Point point) { return this.Adjustable && this.Rect.Contains(point); }

		/// <summary>By default the element can move anywhere in its parent.</summary>
		public virtual void GetAdjustmentRange(Point point, out UIElementAdjustmentRangeParams range)
		{
			Rectangle bounds = this.Parent?.Rect ?? this.Rect;
			range = new UIElementAdjustmentRangeParams
			{
				maxDeltaLeft = this.SupportsLeftRightAdjustments ? this.Rect.Left - bounds.Left : 0,
				maxDeltaRight = this.SupportsLeftRightAdjustments ? bounds.Right - this.Rect.Right : 0,
				maxDeltaUp = this.SupportsUpDownAdjustments ? this.Rect.Top - bounds.Top : 0,
				maxDeltaDown = this.SupportsUpDownAdjustments ? bounds.Bottom - this.Rect.Bottom : 0,
			};
		}

		public virtual Cursor GetAdjustableCursor(Point point)
		{
			if (this.SupportsLeftRightAdjustments && this.SupportsUpDownAdjustments) return Cursors.SizeAll;
			return this.SupportsLeftRightAdjustments ? Cursors.VSplit : Cursors.HSplit;
		}

		/// <summary>A press in the adjustable area takes the mouse capture when an adjustment can start.</summary>
		protected internal override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (!adjustableArea || !this.CanStartAdjustment(e)) return false;
			captureMouseForElement = this;
			return true;
		}
	}

	/// <summary>Owner of an editor embedded in an element: tells the editor its value and settings.</summary>
	public abstract class EmbeddableEditorOwnerBase
	{
		public virtual object GetValue(object ownerContext) { return null; }
	}

	/// <summary>Element that shows an embedded editor for an owner.</summary>
	public class EmbeddableUIElementBase : UIElement
	{
		public EmbeddableUIElementBase(UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext) : base(parent)
		{
			this.Owner = owner;
			this.Editor = editor;
			this.OwnerContext = ownerContext;
		}

		public EmbeddableEditorOwnerBase Owner { get; }
		public EmbeddableEditorBase Editor { get; }
		public object OwnerContext { get; }
	}

	/// <summary>Editor logic of a track bar: an integer value between a minimum and a maximum.</summary>
	public class TrackBarEditor : EmbeddableEditorBase
	{
		public int MinValue { get; set; }
		public int MaxValue { get; set; } = 100;
	}
}

namespace Infragistics.Win.AppStyling
{
	/// <summary>Named role of the application styling; one instance per name.</summary>
	public class UIRole
	{
		private static readonly Dictionary<string, UIRole> Roles = new Dictionary<string, UIRole>();

		private UIRole(string name) { this.Name = name; }

		public string Name { get; }

		public static UIRole Get(string name)
		{
			lock (Roles)
			{
				if (!Roles.TryGetValue(name, out UIRole role))
					Roles.Add(name, role = new UIRole(name));
				return role;
			}
		}

		public override string ToString() { return this.Name; }
	}

	/// <summary>Keeps the application style library loaded last.</summary>
	public static class StyleManager
	{
		public static string LibraryName { get; private set; }
		public static byte[] LibraryData { get; private set; }

		public static event EventHandler StyleChanged;

		/// <summary>Reads the library from <paramref name="stream"/>; <paramref name="notify"/> raises StyleChanged.</summary>
		public static void Load(System.IO.Stream stream, bool notify, string libraryName)
		{
			if (stream == null) throw new ArgumentNullException(nameof(stream));
			using (System.IO.MemoryStream copy = new System.IO.MemoryStream())
			{
				stream.CopyTo(copy);
				LibraryData = copy.ToArray();
			}
			LibraryName = libraryName;
			if (notify) StyleChanged?.Invoke(null, EventArgs.Empty);
		}
	}

	/// <summary>An element's looked-up role, kept in a field of the element.</summary>
	public struct UIRoleCache
	{
		public UIRoleCache(UIElement element, string roleName) { this.Role = UIRole.Get(roleName); }
		public UIRole Role { get; }
		public bool IsEmpty { get { return this.Role == null; } }
	}
}

namespace Infragistics.Shared
{
	/// <summary>Base of objects that release something when disposed; <see cref="OnDispose"/> runs once.</summary>
	public abstract class DisposableObject : IDisposable
	{
		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			if (this.IsDisposed) return;
			this.IsDisposed = true;
			this.OnDispose();
			GC.SuppressFinalize(this);
		}

		protected virtual void OnDispose() { }
	}

	/// <summary>The suite's localized strings: the text a program set through the resource customizer, else the resource name.</summary>
	public static class SR
	{
		public static string GetString(string name)
		{
			return global::ResourceCustomizerLocator.Customizer.GetCustomizedString(name) ?? name;
		}

		/// <summary>The string in <paramref name="culture"/> (null: the current UI culture); the customized strings do not depend on it.</summary>
		public static string GetString(System.Globalization.CultureInfo culture, string name, params object[] args) { return GetString(name, args); }

		public static string GetString(string name, params object[] args)
		{
			string format = GetString(name);
			return args == null || args.Length == 0 ? format : string.Format(format, args);
		}
	}

	/// <summary>Property category given as a resource name.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string resourceName) : base(resourceName) { }
		protected override string GetLocalizedString(string value) { return SR.GetString(value); }
	}

	/// <summary>Property description given as a resource name.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute(string resourceName) : base(resourceName) { }
		public override string Description { get { return SR.GetString(this.DescriptionValue); } }
	}
}

namespace Infragistics.Shared.Serialization
{
	/// <summary>Reads and writes the entries of the suite's ISerializable objects.</summary>
	public static class Utils
	{
		public static void SerializeProperty(SerializationInfo info, string name, object value) { info.AddValue(name, value); }

		public static object DeserializeObjectProperty(SerializationEntry entry) { return entry.Value; }

		public static void DeserializeProperty(SerializationEntry entry, ref object value) { value = entry.Value; }

		/// <summary>The entry's value as <typeparamref name="T"/>, converting simple values; <paramref name="defaultValue"/> when it can't.</summary>
		public static T DeserializeProperty<T>(SerializationEntry entry, T defaultValue)
		{
			object value = entry.Value;
			if (value is T typed) return typed;
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T)))
				return (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
			return defaultValue;
		}

		/// <summary><paramref name="value"/> converted to <paramref name="destinationType"/> in <paramref name="culture"/> (type converters, then IConvertible); throws when it can't.</summary>
		public static object ConvertValue(object value, Type destinationType, System.Globalization.CultureInfo culture)
		{
			if (value == null || destinationType.IsInstanceOfType(value)) return value;
			System.ComponentModel.TypeConverter from = System.ComponentModel.TypeDescriptor.GetConverter(value);
			if (from.CanConvertTo(destinationType)) return from.ConvertTo(null, culture, value, destinationType);
			System.ComponentModel.TypeConverter to = System.ComponentModel.TypeDescriptor.GetConverter(destinationType);
			if (to.CanConvertFrom(value.GetType())) return to.ConvertFrom(null, culture, value);
			return Convert.ChangeType(value, destinationType, culture);
		}
	}
}

namespace Infragistics.Win.UltraImageEditor
{
	/// <summary>Colour wheel picker: keeps a colour and raises ColorChanged when it changes.</summary>
	public class ColorWheelControl : UserControl
	{
		private Color color = Color.White;

		public event EventHandler ColorChanged;

		public Color Color
		{
			get { return this.color; }
			set
			{
				if (this.color == value) return;
				this.color = value;
				this.Invalidate();
				this.ColorChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
