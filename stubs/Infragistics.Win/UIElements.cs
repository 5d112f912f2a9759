// Stand-in for the Infragistics.Win UI element model (element tree, draw and creation filters, theming hooks), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	[Flags]
	public enum DrawPhase
	{
		None = 0,
		BeforeDrawElement = 0x1,
		BeforeDrawBackColor = 0x2,
		AfterDrawBackColor = 0x4,
		BeforeDrawImageBackground = 0x8,
		AfterDrawImageBackground = 0x10,
		BeforeDrawBorders = 0x20,
		AfterDrawBorders = 0x40,
		BeforeDrawForeground = 0x80,
		AfterDrawForeground = 0x100,
		BeforeDrawChildElements = 0x200,
		AfterDrawChildElements = 0x400,
		AfterDrawElement = 0x800,
		BeforeDrawText = 0x1000,
		AfterDrawText = 0x2000,
		AfterDrawElementForeground = 0x4000,
	}

	public enum GlyphType { CheckBox, RadioButton, ExpansionIndicator, DropDownArrow }
	public enum ColorRenderMode { Default, Color, GrayScale, Monochrome }
	public enum UIElementButtonState { Normal = 0, MouseDown = 1, MouseOver = 2, StateButtonDown = 4 }

	[Flags]
	public enum AppearancePropFlags : uint
	{
		BackColor = 0x1, BackColor2 = 0x2, BackGradientStyle = 0x4, BorderColor = 0x8, ForeColor = 0x10,
		Image = 0x20, ImageBackground = 0x40, TextHAlign = 0x80, TextVAlign = 0x100, FontData = 0x200,
		AllRender = 0x3FF,
	}

	/// <summary>Resolved appearance values an element is drawn with.</summary>
	public struct AppearanceData
	{
		public Color BackColor;
		public Color BackColor2;
		public Color BorderColor;
		public Color BorderColor2;
		public Color ForeColor;
		public object Image;
		public HAlign TextHAlign;
		public VAlign TextVAlign;
		public Alpha ThemedElementAlpha;
		private FontData fontData;

		public FontData FontData { get { return this.fontData ?? (this.fontData = new FontData()); } }
		public bool HasFontData { get { return this.fontData != null && this.fontData.ShouldSerialize(); } }
		public Font CreateFont(Font baseFont) { return this.HasFontData ? this.fontData.CreateFont(baseFont) : null; }

		/// <summary>Takes the requested properties that <paramref name="appearance"/> sets and clears their flags.</summary>
		public void MergeAppearance(AppearanceBase appearance, ref AppearancePropFlags requestedProps)
		{
			if (appearance == null) return;
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.BackColor.IsEmpty) { this.BackColor = appearance.BackColor; requestedProps &= ~AppearancePropFlags.BackColor; }
			if ((requestedProps & AppearancePropFlags.BackColor2) != 0 && !appearance.BackColor2.IsEmpty) { this.BackColor2 = appearance.BackColor2; requestedProps &= ~AppearancePropFlags.BackColor2; }
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !appearance.BorderColor.IsEmpty) { this.BorderColor = appearance.BorderColor; requestedProps &= ~AppearancePropFlags.BorderColor; }
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !appearance.ForeColor.IsEmpty) { this.ForeColor = appearance.ForeColor; requestedProps &= ~AppearancePropFlags.ForeColor; }
			if ((requestedProps & AppearancePropFlags.Image) != 0 && appearance.Image != null) { this.Image = appearance.Image; requestedProps &= ~AppearancePropFlags.Image; }
			if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 && appearance.TextHAlign != HAlign.Default) { this.TextHAlign = appearance.TextHAlign; requestedProps &= ~AppearancePropFlags.TextHAlign; }
			if ((requestedProps & AppearancePropFlags.TextVAlign) != 0 && appearance.TextVAlign != VAlign.Default) { this.TextVAlign = appearance.TextVAlign; requestedProps &= ~AppearancePropFlags.TextVAlign; }
			if ((requestedProps & AppearancePropFlags.FontData) != 0 && appearance.HasFontData)
			{
				FontData font = this.FontData;
				font.Bold = appearance.FontData.Bold; font.Italic = appearance.FontData.Italic; font.Name = appearance.FontData.Name; font.SizeInPoints = appearance.FontData.SizeInPoints;
				requestedProps &= ~AppearancePropFlags.FontData;
			}
			if (appearance.ThemedElementAlpha != Alpha.Default) this.ThemedElementAlpha = appearance.ThemedElementAlpha;
		}
	}

	/// <summary>Shape and size of a glyph such as a check box.</summary>
	public class GlyphInfoBase
	{
		public GlyphInfoBase(string name, Size size) { this.Name = name; this.Size = size; }
		public string Name { get; }
		public Size Size { get; }
	}

	/// <summary>What a draw filter gets to see of an element being drawn.</summary>
	public struct UIElementDrawParams
	{
		public UIElementDrawParams(UIElement element, Graphics graphics, Rectangle invalidRect)
		{
			this.Element = element;
			this.Graphics = graphics;
			this.InvalidRect = invalidRect;
			this.AppearanceData = new AppearanceData();
		}

		public UIElement Element { get; }
		public Graphics Graphics { get; }
		public Rectangle InvalidRect { get; }
		public Rectangle ElementDrawingRect { get { return this.Element?.Rect ?? Rectangle.Empty; } }

		/// <summary>Draws the element's border on the given sides in the border colour.</summary>
		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides)
		{
			if (this.Graphics == null || borderStyle == UIElementBorderStyle.None) return;
			Rectangle r = this.ElementDrawingRect;
			r.Width--; r.Height--;
			using (Pen pen = new Pen(this.AppearanceData.BorderColor.IsEmpty ? SystemColors.ControlDark : this.AppearanceData.BorderColor))
			{
				if ((sides & Border3DSide.Left) != 0) this.Graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
				if ((sides & Border3DSide.Top) != 0) this.Graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
				if ((sides & Border3DSide.Right) != 0) this.Graphics.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
				if ((sides & Border3DSide.Bottom) != 0) this.Graphics.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
			}
		}
		public AppearanceData AppearanceData;

		public void DrawFocusRectangle(Rectangle rect) { if (this.Graphics != null) ControlPaint.DrawFocusRectangle(this.Graphics, rect); }

		public static GlyphInfoBase Office2007CheckBoxGlyphInfo { get; } = new GlyphInfoBase("Office2007CheckBox", new Size(13, 13));
		public static GlyphInfoBase Office2007RadioButtonGlyphInfo { get; } = new GlyphInfoBase("Office2007RadioButton", new Size(13, 13));
		public static GlyphInfoBase ScenicRibbonCheckBoxGlyphInfo { get; } = new GlyphInfoBase("ScenicRibbonCheckBox", new Size(13, 13));
		public static GlyphInfoBase ScenicRibbonRadioButtonGlyphInfo { get; } = new GlyphInfoBase("ScenicRibbonRadioButton", new Size(13, 13));
		public static GlyphInfoBase StandardCheckBoxGlyphInfo { get; } = new GlyphInfoBase("StandardCheckBox", new Size(13, 13));
	}

	public interface IUIElementDrawFilter
	{
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
	}

	public interface IUIElementCreationFilter
	{
		void AfterCreateChildElements(UIElement parent);
		bool BeforeCreateChildElements(UIElement parent);
	}

	/// <summary>Implemented by controls that own a UI element tree.</summary>
	public interface IUltraControl
	{
		IUIElementDrawFilter DrawFilter { get; }
		IUIElementCreationFilter CreationFilter { get; }
		IUIElementCursorFilter CursorFilter { get; }
		ComponentRole ComponentRole { get; }
		Cursor DefaultCursor { get; }
		bool IsFlatMode { get; }
		bool SupportThemes { get; }
		ISelectionManager SelectionManager { get; }
		void FireMouseEnterElement(UIElementEventArgs e);
		void FireMouseLeaveElement(UIElementEventArgs e);
	}

	/// <summary>Lets a program choose the cursor shown over elements (no member is called here).</summary>
	public interface IUIElementCursorFilter
	{
	}

	/// <summary>Selection handling of a control's items (no member is called here).</summary>
	/// <summary>Selection and drag-selection of a control's items (nodes, rows, ...), driven by the mouse.</summary>
	public interface ISelectionManager
	{
		Control GetControl();
		bool SelectItem(ISelectableItem item, bool forceToggle);
		bool UnselectItem(ISelectableItem item, bool forceToggle);
		bool SelectRange(ISelectableItem item, bool forceToggle);
		bool UnselectRange(ISelectableItem item, bool forceToggle);
		bool ActivateItem(ISelectableItem item);
		ISelectableItem ItemNearestPoint(Point point, ISelectableItem item);
		bool IsItemSelectableWithCurrentSelection(ISelectableItem item);
		bool IsMaxSelectedItemsExceeded(ISelectableItem item);
		void TranslateItem(ref ISelectableItem item);
		ISelectableItem GetPivotItem(ISelectableItem item);
		void SetPivotItem(ISelectableItem item, bool isRangeSelect);
		void SetInitialSelection(ISelectableItem item);
		void ClearInitialSelection();
		void EnterSnakingMode(ISelectableItem item);
		ISelectionStrategy GetSelectionStrategy(ISelectableItem item);
		bool OnDragStart(ISelectableItem item, Point mousePosition);
		void OnDragMove(ref MouseMessageInfo msginfo);
		void OnDragEnd(bool cancelled);
		void OnMouseUp(ref MouseMessageInfo msginfo);
		bool DoesDragNeedScrollVertical(Point mouseLocation, ref int timerInterval);
		bool DoesDragNeedScrollHorizontal(Point mouseLocation, ref int timerInterval);
		void DoDragScrollVertical(int timerInterval);
		void DoDragScrollHorizontal(int timerInterval);
	}

	/// <summary>An item a selection manager selects.</summary>
	public interface ISelectableItem
	{
		bool IsSelected { get; }
	}

	/// <summary>How a selection manager selects an item's kind (single, extended, ...).</summary>
	public interface ISelectionStrategy
	{
		bool IsMultiSelect { get; }
	}

	/// <summary>What an element lookup is for; resize areas only count for the adjustable-area lookups.</summary>
	public enum UIElementInputType { Mouse, MouseMove, MouseAdjustableArea, DoubleClick }

	/// <summary>Implemented by controls that show scroll bars.</summary>
	public interface IScrollableControl
	{
		bool IsScrollShown(UltraWinTree.ScrollBarType scrollBarType);
	}

	public interface IInkProvider { }

	public class UIElementEventArgs : EventArgs
	{
		public UIElementEventArgs(UIElement element) { this.Element = element; }
		public UIElement Element { get; }
	}

	public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

	public struct MouseMessageInfo
	{
		public MouseMessageInfo(MouseButtons button, int x, int y) { this.Button = button; this.X = x; this.Y = y; }
		public MouseButtons Button;
		public int X;
		public int Y;
	}

	/// <summary>One key-to-action rule: the action runs for the key when the control's state has all required and none of the disallowed flags.</summary>
	public class KeyActionMappingBase
	{
		public KeyActionMappingBase(Keys keyCode, Enum actionCode, long stateDisallowed, long stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
		{
			this.KeyCode = keyCode;
			this.ActionCode = actionCode;
			this.StateDisallowedValue = stateDisallowed;
			this.StateRequiredValue = stateRequired;
			this.SpecialKeysDisallowed = specialKeysDisallowed;
			this.SpecialKeysRequired = specialKeysRequired;
		}

		public Keys KeyCode { get; set; }
		public Enum ActionCode { get; set; }
		public SpecialKeys SpecialKeysDisallowed { get; set; }
		public SpecialKeys SpecialKeysRequired { get; set; }
		protected long StateDisallowedValue { get; set; }
		protected long StateRequiredValue { get; set; }

		public bool Matches(Keys keyCode, long state, SpecialKeys specialKeys)
		{
			return this.KeyCode == keyCode
				&& (state & this.StateDisallowedValue) == 0 && (state & this.StateRequiredValue) == this.StateRequiredValue
				&& (specialKeys & this.SpecialKeysDisallowed) == 0 && (specialKeys & this.SpecialKeysRequired) == this.SpecialKeysRequired;
		}
	}

	/// <summary>Key-to-action table base of the controls.</summary>
	public abstract class KeyActionMappingsBase : IEnumerable
	{
		public abstract int Count { get; }
		protected abstract IEnumerator GetMappings();
		IEnumerator IEnumerable.GetEnumerator() { return this.GetMappings(); }
	}

	public class KeyActionMappingsBase<T> : KeyActionMappingsBase, IEnumerable<T> where T : KeyActionMappingBase
	{
		private readonly List<T> mappings = new List<T>();

		public override int Count { get { return this.mappings.Count; } }
		public T this[int index] { get { return this.mappings[index]; } }
		public void Add(T mapping) { this.mappings.Add(mapping); }
		public void Insert(int index, T mapping) { this.mappings.Insert(index, mapping); }
		public void Remove(T mapping) { this.mappings.Remove(mapping); }
		public void RemoveAt(int index) { this.mappings.RemoveAt(index); }
		public void Clear() { this.mappings.Clear(); }
		public IEnumerator<T> GetEnumerator() { return this.mappings.GetEnumerator(); }
		protected override IEnumerator GetMappings() { return this.mappings.GetEnumerator(); }

		/// <summary>Runs the actions of the mappings matching the key and state, in order, until one succeeds.</summary>
		public bool PerformMatching(Keys keyCode, long state, SpecialKeys specialKeys, Func<Enum, bool> perform)
		{
			foreach (T mapping in this.mappings.ToArray())
				if (mapping.Matches(keyCode, state, specialKeys) && perform(mapping.ActionCode))
					return true;
			return false;
		}
	}

	/// <summary>
	/// Children of an element. A list the owner has let go (its layout pass started a new one) passes
	/// elements added to it on to the owner's current list, so elements re-added during a layout pass
	/// survive and the others are dropped.
	/// </summary>
	public class UIElementsCollection : IEnumerable<UIElement>
	{
		private readonly List<UIElement> list = new List<UIElement>();
		private readonly UIElement owner;

		public UIElementsCollection() { }
		internal UIElementsCollection(UIElement owner) { this.owner = owner; }

		private bool Detached { get { return this.owner != null && !this.owner.OwnsChildList(this); } }

		public int Count { get { return this.list.Count; } }
		public UIElement this[int index] { get { return this.list[index]; } }

		public void Add(UIElement element)
		{
			if (this.Detached) { this.list.Remove(element); this.owner.ChildElements.Add(element); return; }
			if (!this.list.Contains(element)) this.list.Add(element);
		}

		public void Insert(int index, UIElement element)
		{
			if (this.Detached) { this.list.Remove(element); this.owner.ChildElements.Insert(index, element); return; }
			this.list.Remove(element);
			this.list.Insert(Math.Min(index, this.list.Count), element);
		}

		public bool Remove(UIElement element) { return this.list.Remove(element); }
		public void Clear() { this.list.Clear(); }
		public bool Contains(UIElement element) { return this.list.Contains(element); }
		public int IndexOf(UIElement element) { return this.list.IndexOf(element); }
		public IEnumerator<UIElement> GetEnumerator() { return this.list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// One rectangle of a control's element tree. Children are laid out lazily by
	/// <see cref="PositionChildElements"/> when <see cref="VerifyChildElements"/> finds them dirty.
	/// </summary>
	public abstract class UIElement : IDisposable
	{
		private readonly UIElement parent;
		private Rectangle rect;
		private bool childElementsDirty = true;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.None;
		protected UIElementsCollection childElementsCollection;

		protected UIElement(UIElement parent) { this.parent = parent; }

		public UIElement Parent { get { return this.parent; } }
		public object PrimaryContext { get; set; }
		/// <summary>Supplies the tool tip shown over this element.</summary>
		public IToolTipItem ToolTipItem { get; set; }
		public bool Disposed { get; private set; }

		public UIElementsCollection ChildElements
		{
			get { return this.childElementsCollection ?? (this.childElementsCollection = new UIElementsCollection(this)); }
		}

		internal bool OwnsChildList(UIElementsCollection list) { return this.childElementsCollection == list; }

		public virtual Rectangle Rect
		{
			get { return this.rect; }
			set
			{
				if (this.rect == value) return;
				this.rect = value;
				this.childElementsDirty = true;
			}
		}

		public Rectangle ClipRect { get { return this.parent == null ? this.rect : Rectangle.Intersect(this.rect, this.parent.ClipRect); } }

		public virtual UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; }
		}

		/// <summary>The rectangle less one pixel on each side when a border is drawn.</summary>
		public Rectangle RectInsideBorders
		{
			get
			{
				Rectangle r = this.Rect;
				UIElementBorderStyle style = this.BorderStyle;
				if (style != UIElementBorderStyle.None && style != UIElementBorderStyle.Default)
					r.Inflate(-1, -1);
				return r;
			}
		}

		public virtual Control Control { get { return this.parent?.Control; } }
		public ControlUIElementBase ControlElement { get { return this as ControlUIElementBase ?? this.parent?.ControlElement; } }
		public virtual bool Enabled { get { return this.Control == null || this.Control.Enabled; } }
		public virtual RightToLeft RightToLeft { get { return this.parent?.RightToLeft ?? RightToLeft.No; } }
		public virtual bool IsPrint { get { return this.parent != null && this.parent.IsPrint; } }
		public virtual ColorRenderMode PrintColorMode { get { return ColorRenderMode.Default; } }
		public virtual ComponentRole ComponentRole { get { return this.parent?.ComponentRole; } }
		public virtual UIRole UIRole { get { return null; } }
		internal virtual TextRenderingMode TextRenderingMode { get { return this.parent?.TextRenderingMode ?? TextRenderingMode.Default; } }
		protected bool RectangleIsScaledDown { get { return false; } }
		public bool IsFullyVisible { get { return this.parent == null || this.parent.ClipRect.Contains(this.rect); } }

		public void Offset(int x, int y)
		{
			Rectangle r = this.rect;
			r.Offset(x, y);
			this.rect = r;
			if (this.childElementsCollection != null)
				foreach (UIElement child in this.childElementsCollection)
					child.Offset(x, y);
		}

		/// <summary>Lays out the children if they are marked dirty, then their children in turn.</summary>
		public void VerifyChildElements()
		{
			if (this.childElementsDirty)
			{
				this.childElementsDirty = false;
				IUIElementCreationFilter filter = (this.ControlElement?.UltraControl)?.CreationFilter;
				if (filter == null || !filter.BeforeCreateChildElements(this))
				{
					this.PositionChildElements();
					filter?.AfterCreateChildElements(this);
				}
			}
			if (this.childElementsCollection != null)
				foreach (UIElement child in new List<UIElement>(this.childElementsCollection))
					child.VerifyChildElements();
		}

		/// <summary>With <paramref name="recursive"/> false only this element's children are laid out.</summary>
		public void VerifyChildElements(bool recursive)
		{
			if (recursive) { this.VerifyChildElements(); return; }
			if (!this.childElementsDirty) return;
			this.childElementsDirty = false;
			this.PositionChildElements();
		}

		public void DirtyChildElements() { this.DirtyChildElements(true); }

		public void DirtyChildElements(bool invalidate)
		{
			this.childElementsDirty = true;
			if (invalidate)
				this.Invalidate();
		}

		protected virtual void PositionChildElements() { }
		protected virtual void InternalSetElementsChanged() { this.childElementsDirty = true; }

		public void Invalidate() { this.Control?.Invalidate(this.rect); }

		/// <summary>The first descendant (depth first) of type <paramref name="type"/>.</summary>
		public UIElement GetDescendant(Type type) { return this.GetDescendant(type, null); }

		/// <summary>The first descendant of type <paramref name="type"/> that has <paramref name="context"/> among its contexts.</summary>
		public UIElement GetDescendant(Type type, object context)
		{
			this.VerifyChildElements();
			if (this.childElementsCollection == null) return null;
			foreach (UIElement child in this.childElementsCollection)
			{
				if (type.IsInstanceOfType(child) && (context == null || child.HasContext(context)))
					return child;
				UIElement found = child.GetDescendant(type, context);
				if (found != null) return found;
			}
			return null;
		}

		public UIElement GetAncestor(Type type)
		{
			for (UIElement e = this.parent; e != null; e = e.parent)
				if (type.IsInstanceOfType(e))
					return e;
			return null;
		}

		/// <summary>The object of type <paramref name="type"/> this element or one of its ancestors stands for.</summary>
		public object GetContext(Type type) { return this.GetContext(type, true); }

		/// <summary>The object of type <paramref name="type"/> this element stands for, else (when asked) that of its nearest ancestor.</summary>
		public virtual object GetContext(Type type, bool checkParentElementContexts)
		{
			object context = this.GetOwnContext(type);
			if (context != null || !checkParentElementContexts || this.parent == null) return context;
			return this.parent.GetContext(type, true);
		}

		protected virtual object GetOwnContext(Type type)
		{
			return this.PrimaryContext != null && type.IsInstanceOfType(this.PrimaryContext) ? this.PrimaryContext : null;
		}

		protected virtual bool HasContext(object context) { return Equals(this.PrimaryContext, context); }

		/// <summary>As <see cref="ElementFromPoint(Point)"/>; <paramref name="ignoreDisabled"/> is accepted for callers that pass it.</summary>
		public UIElement ElementFromPoint(Point point, bool ignoreDisabled) { return this.ElementFromPoint(point); }
		public UIElement ElementFromPoint(Point point, bool ignoreDisabled, UIElementInputType inputType) { return this.ElementFromPoint(point); }

		/// <summary>Whether the element can be resized by dragging its edge.</summary>
		public virtual bool Adjustable { get { return false; } }

		/// <summary>The adjustable element (or ancestor) at <paramref name="point"/>, or null.</summary>
		public UIElement AdjustableElementFromPoint(Point point, UIElementInputType inputType)
		{
			for (UIElement e = this.ElementFromPoint(point); e != null; e = e.Parent)
				if (e.Adjustable) return e;
			return null;
		}

		/// <summary>The deepest element whose rectangle contains <paramref name="point"/>, or null.</summary>
		public UIElement ElementFromPoint(Point point)
		{
			if (!this.rect.Contains(point)) return null;
			this.VerifyChildElements();
			if (this.childElementsCollection != null)
				for (int i = this.childElementsCollection.Count - 1; i >= 0; i--)
				{
					UIElement hit = this.childElementsCollection[i].ElementFromPoint(point);
					if (hit != null) return hit;
				}
			return this;
		}

		/// <summary>Takes the first element of type <paramref name="type"/> out of <paramref name="elements"/> for reuse.</summary>
		public static UIElement ExtractExistingElement(UIElementsCollection elements, Type type, bool remove) { return ExtractExistingElement(elements, type, remove, null); }

		/// <summary>As above, taking only an element whose primary context is <paramref name="context"/> when one is given.</summary>
		public static UIElement ExtractExistingElement(UIElementsCollection elements, Type type, bool remove, object context)
		{
			if (elements == null) return null;
			foreach (UIElement element in elements)
				if (element.GetType() == type && (context == null || Equals(element.PrimaryContext, context)))
				{
					if (remove) elements.Remove(element);
					return element;
				}
			return null;
		}

		protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }

		/// <summary>The appearance this element is drawn with.</summary>
		public AppearanceData ResolveAppearance()
		{
			AppearanceData data = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.AllRender;
			this.InitAppearance(ref data, ref flags);
			return data;
		}

		protected virtual void DrawBackColor(ref UIElementDrawParams drawParams) { }
		protected virtual void DrawForeground(ref UIElementDrawParams drawParams) { }
		protected virtual bool ClipChildren { get { return false; } }
		public virtual Cursor Cursor { get { return null; } }

		// Mouse notifications, dispatched by the control element (ProcessMouseDown/Move/Up); the base element ignores them.
		protected internal virtual bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement) { return false; }
		protected internal virtual bool OnMouseUp(MouseEventArgs e) { return false; }
		protected internal virtual void OnMouseMove(MouseEventArgs e) { }
		protected internal virtual void OnMouseEnter() { }
		protected internal virtual void OnMouseLeave() { }
		protected internal virtual void OnClick() { }
		protected internal virtual void OnDoubleClick(bool adjustableArea) { }
		protected internal virtual void OnCaptureAborted() { }
		public virtual bool PointInAdjustableArea(Point point) { return false; }

		/// <summary>The Windows hit-test code of <paramref name="point"/> in this element (client area by default).</summary>
		public virtual int GetNonClientHitTestCode(Point point) { return NativeWindowMethods.HTCLIENT; }
		protected virtual void DrawImageBackground(ref UIElementDrawParams drawParams) { }
		protected virtual bool DrawTheme(ref UIElementDrawParams drawParams) { return false; }

		protected virtual bool GetGlyphInfo(GlyphType glyphType, out GlyphInfoBase glyphInfo)
		{
			glyphInfo = glyphType == GlyphType.CheckBox ? UIElementDrawParams.StandardCheckBoxGlyphInfo : null;
			return glyphInfo != null;
		}

		/// <summary>Lets <paramref name="filter"/> see this element and its children, in the phases it asks for.</summary>
		public void DrawWithFilter(IUIElementDrawFilter filter, Graphics graphics, Rectangle invalidRect)
		{
			UIElementDrawParams drawParams = new UIElementDrawParams(this, graphics, invalidRect);
			DrawPhase phases = filter.GetPhasesToFilter(ref drawParams);
			if ((phases & DrawPhase.BeforeDrawElement) != 0 && filter.DrawElement(DrawPhase.BeforeDrawElement, ref drawParams))
				return;
			this.VerifyChildElements();
			if (this.childElementsCollection != null)
				foreach (UIElement child in new List<UIElement>(this.childElementsCollection))
					child.DrawWithFilter(filter, graphics, invalidRect);
			if ((phases & DrawPhase.AfterDrawElement) != 0)
				filter.DrawElement(DrawPhase.AfterDrawElement, ref drawParams);
		}

		public virtual void ProcessKeyDown(KeyEventArgs e) { }

		public void Dispose()
		{
			if (this.Disposed) return;
			this.Disposed = true;
			this.OnDispose();
		}

		protected virtual void OnDispose()
		{
			if (this.childElementsCollection == null) return;
			foreach (UIElement child in this.childElementsCollection)
				child.Dispose();
			this.childElementsCollection = null;
		}
	}

	/// <summary>Root element of a control's element tree.</summary>
	public abstract class ControlUIElementBase : UIElement
	{
		private readonly Control control;

		protected ControlUIElementBase(Control control, IUltraControl ultraControl) : base(null)
		{
			this.control = control;
			this.UltraControl = ultraControl;
			this.PrimaryContext = control;
		}

		public IUltraControl UltraControl { get; }
		public override Control Control { get { return this.control; } }
		public override RightToLeft RightToLeft { get { return this.control.RightToLeft; } }
		public override ComponentRole ComponentRole { get { return null; } }
		public UIElement ElementWithMouseCapture { get; protected set; }
		private UIElement elementUnderMouse;

		public void CaptureMouseForElement(UIElement element) { this.ElementWithMouseCapture = element; }

		/// <summary>Releases the mouse capture (without notifying the element).</summary>
		public void TerminateCapture() { this.ElementWithMouseCapture = null; }

		/// <summary>Gives a mouse press to the element under the mouse; it may take the capture.</summary>
		public void ProcessMouseDown(MouseEventArgs e)
		{
			UIElement target = this.ElementFromPoint(e.Location) ?? this;
			UIElement capture = null;
			target.OnMouseDown(e, target.PointInAdjustableArea(e.Location), ref capture);
			if (capture != null) this.CaptureMouseForElement(capture);
		}

		/// <summary>Moves the mouse: enter/leave for the element under it, then the move for the capturing element or that one.</summary>
		public void ProcessMouseMove(MouseEventArgs e)
		{
			UIElement under = this.ElementFromPoint(e.Location);
			if (under != this.elementUnderMouse)
			{
				UIElement left = this.elementUnderMouse;
				left?.OnMouseLeave();
				if (left != null) this.UltraControl?.FireMouseLeaveElement(new UIElementEventArgs(left));
				this.elementUnderMouse = under;
				under?.OnMouseEnter();
				if (under != null) this.UltraControl?.FireMouseEnterElement(new UIElementEventArgs(under));
			}
			(this.ElementWithMouseCapture ?? under)?.OnMouseMove(e);
		}

		public void ProcessMouseUp(MouseEventArgs e)
		{
			UIElement target = this.ElementWithMouseCapture ?? this.ElementFromPoint(e.Location);
			target?.OnMouseUp(e);
			if (this.ElementWithMouseCapture != null && this.TerminateCaptureOnMouseUp) this.TerminateCapture();
		}

		/// <summary>The control lost the focus: an element holding the capture is told its capture was aborted.</summary>
		public void ProcessLostFocus()
		{
			UIElement capture = this.ElementWithMouseCapture;
			if (capture == null || !this.TerminateCaptureOnLostFocus) return;
			this.TerminateCapture();
			capture.OnCaptureAborted();
		}

		protected virtual bool OnPreMouseDown(ref MouseMessageInfo msgInfo) { return false; }
		protected virtual KeyActionMappingsBase KeyActionMappings { get { return null; } }
		protected virtual bool PerformKeyAction(Enum actionCode, bool shiftKeyDown, bool ctlKeyDown) { return false; }
		protected virtual long CurrentState { get { return 0; } }
		protected virtual void OnFontChanged() { this.DirtyChildElements(); }
		protected virtual bool SupportsVerticalMousePanning { get { return false; } }
		protected virtual bool SupportsHorizontalMousePanning { get { return false; } }
		protected virtual void OnMousePanHorizontal(int delta) { }
		protected virtual void OnMousePanVertical(int delta) { }
		protected virtual void OnInkProviderRegistrationChanged(IInkProvider inkProvider, int inkProviderListVersion) { this.DirtyChildElements(); }
		protected virtual void OnInkProviderStateChange(bool invalidate) { if (invalidate) this.Invalidate(); }
		internal virtual bool TerminateCaptureOnLostFocus { get { return true; } }
		internal virtual bool TerminateCaptureOnMouseUp { get { return true; } }

		/// <summary>Gives a mouse press to the element: returns true when the element took it.</summary>
		public bool PreMouseDown(MouseEventArgs e)
		{
			MouseMessageInfo info = new MouseMessageInfo(e.Button, e.X, e.Y);
			return this.OnPreMouseDown(ref info);
		}

		public void FontChanged() { this.OnFontChanged(); }
		public void Pan(int deltaX, int deltaY)
		{
			if (deltaX != 0 && this.SupportsHorizontalMousePanning) this.OnMousePanHorizontal(deltaX);
			if (deltaY != 0 && this.SupportsVerticalMousePanning) this.OnMousePanVertical(deltaY);
		}
	}

	/// <summary>Check box drawn inside another element; toggles on click.</summary>
	public class CheckBoxUIElement : UIElement
	{
		private CheckState checkState;

		public CheckBoxUIElement(UIElement parent) : base(parent) { }

		public event UIElementEventHandler ElementClick;

		public bool ThreeState { get; set; }
		public AppearanceBase Appearance { get; set; }
		public Size CheckSize { get; set; } = new Size(13, 13);

		public CheckState CheckState
		{
			get { return this.checkState; }
			set
			{
				if (this.checkState == value) return;
				this.checkState = value;
				this.Invalidate();
			}
		}

		/// <summary>Moves to the next state and raises <see cref="ElementClick"/>.</summary>
		public void Toggle()
		{
			switch (this.checkState)
			{
				case CheckState.Unchecked: this.CheckState = CheckState.Checked; break;
				case CheckState.Checked: this.CheckState = this.ThreeState ? CheckState.Indeterminate : CheckState.Unchecked; break;
				default: this.CheckState = CheckState.Unchecked; break;
			}
			this.FireClickEvent();
		}

		public void FireClickEvent() { this.ElementClick?.Invoke(this, new UIElementEventArgs(this)); }
	}

	/// <summary>Check box of a node, row or item.</summary>
	public class CheckIndicatorUIElement : CheckBoxUIElement
	{
		public CheckIndicatorUIElement(UIElement parent) : base(parent) { }
	}

	public class EditorButtonUIElement : UIElement
	{
		public EditorButtonUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>Base of the button elements; keeps its pressed/hot state.</summary>
	public class ButtonUIElementBase : UIElement
	{
		public ButtonUIElementBase(UIElement parent) : base(parent) { }
		public UIElementButtonState ButtonState { get; set; }
		/// <summary>How the button is drawn.</summary>
		public virtual UIElementButtonStyle ButtonStyle { get { return UIElementButtonStyle.Default; } }
		/// <summary>Whether the button style reacts to the mouse (hot tracking, pressing).</summary>
		protected virtual bool IsButtonStyleMouseActive { get { return false; } }
	}

	public class EditorWithTextBaseDropDownButtonUIElement : ButtonUIElementBase
	{
		public EditorWithTextBaseDropDownButtonUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>Colour picker editor shown in a cell or control: a colour box and a drop-down button.</summary>
	public class EmbeddableColorPickerUIElement : UIElement
	{
		public EmbeddableColorPickerUIElement(UIElement parent) : base(parent) { }
		public Color Color { get; set; }
	}

	public class ColorBoxUIElement : UIElement
	{
		public ColorBoxUIElement(UIElement parent) : base(parent) { }
		public Color Color { get; set; }
	}

	public class EditorWithTextDisplayTextUIElement : UIElement
	{
		public EditorWithTextDisplayTextUIElement(UIElement parent) : base(parent) { }
		public string Text { get; set; }
		public Rectangle TextArea { get { return this.RectInsideBorders; } }
	}

	public class ImageAndTextUIElement : UIElement
	{
		public ImageAndTextUIElement(UIElement parent) : base(parent) { }

		public class ImageAndTextDependentTextUIElement : UIElement
		{
			public ImageAndTextDependentTextUIElement(UIElement parent) : base(parent) { }
			public string Text { get; set; }
			public TextOrientationInfo TextOrientation { get; set; }
		}
	}

	/// <summary>Themed drawing of the operating system; here themes are never active.</summary>
	public static class XPThemes
	{
		/// <summary>
		/// Always false in this stub, whatever the system's settings; in Infragistics it reports
		/// whether Windows visual styles are active. Callers here therefore always take their
		/// non-themed drawing path.
		/// </summary>
		public static bool IsThemeActive { get { return false; } }
		public static ThemedPart TreeView { get; } = new ThemedPart();

		public class ThemedPart
		{
			/// <summary>
			/// This stub draws nothing and always returns false. In Infragistics the themed part
			/// paints its theme background when themes are active. A false result leaves the caller
			/// to draw the background itself.
			/// </summary>
			public bool DrawBackground(bool enabled, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle clipRect) { return false; }
		}
	}

	/// <summary>Measuring helpers shared by the elements.</summary>
	public static class DrawUtility
	{
		public static Graphics GetCachedGraphics(Control control) { return control.CreateGraphics(); }
		public static void ReleaseCachedGraphics(Graphics graphics) { graphics.Dispose(); }
		public static SizeF MeasureString(Graphics graphics, string text, Font font) { return graphics.MeasureString(text, font); }

		/// <summary>Size of the text's bounding box once turned to its orientation.</summary>
		public static SizeF MeasureString(ref DrawStringParameters p)
		{
			SizeF size = p.Graphics != null ? p.Graphics.MeasureString(p.Text ?? string.Empty, p.Font, PointF.Empty, p.StringFormat) : TextRenderer.MeasureText(p.Text ?? string.Empty, p.Font);
			double angle = (p.TextOrientation ?? TextOrientationInfo.Horizontal).AngleInDegrees * Math.PI / 180;
			float cos = (float)Math.Abs(Math.Cos(angle)), sin = (float)Math.Abs(Math.Sin(angle));
			return new SizeF(size.Width * cos + size.Height * sin, size.Width * sin + size.Height * cos);
		}

		/// <summary>Writes the text turned to its orientation, at the layout location or else in the layout bounds.</summary>
		public static void DrawString(ref DrawStringParameters p)
		{
			if (p.Graphics == null || string.IsNullOrEmpty(p.Text)) return;
			System.Drawing.Drawing2D.GraphicsState state = p.Graphics.Save();
			try
			{
				PointF origin = p.LayoutBounds.IsEmpty ? p.LayoutLocation : new PointF(p.LayoutBounds.X + p.LayoutBounds.Width / 2, p.LayoutBounds.Y + p.LayoutBounds.Height / 2);
				p.Graphics.TranslateTransform(origin.X, origin.Y);
				p.Graphics.RotateTransform(-(p.TextOrientation ?? TextOrientationInfo.Horizontal).AngleInDegrees);
				StringFormat format = p.StringFormat ?? StringFormat.GenericDefault;
				if (p.LayoutBounds.IsEmpty)
					p.Graphics.DrawString(p.Text, p.Font, p.Brush ?? Brushes.Black, PointF.Empty, format);
				else
				{
					SizeF size = p.Graphics.MeasureString(p.Text, p.Font);
					p.Graphics.DrawString(p.Text, p.Font, p.Brush ?? Brushes.Black, -size.Width / 2, -size.Height / 2, format);
				}
			}
			finally { p.Graphics.Restore(state); }
		}

		public static void AdjustHAlign(HAlign align, ref Rectangle rect, Rectangle container)
		{
			switch (align)
			{
				case HAlign.Center: rect.X = container.X + (container.Width - rect.Width) / 2; break;
				case HAlign.Right: rect.X = container.Right - rect.Width; break;
				default: rect.X = container.X; break;
			}
		}

		public static void AdjustVAlign(VAlign align, ref Rectangle rect, Rectangle container)
		{
			switch (align)
			{
				case VAlign.Middle: rect.Y = container.Y + (container.Height - rect.Height) / 2; break;
				case VAlign.Bottom: rect.Y = container.Bottom - rect.Height; break;
				default: rect.Y = container.Y; break;
			}
		}
	}
}

namespace Infragistics.Win.AppStyling
{
	public enum ViewStyle { Standard, Office2003, Office2007, Office2010, Office2013, VisualStudio2005, WindowsVista }

	public struct ResolutionOrderInfo
	{
		public ResolutionOrderInfo(bool useStyleBefore, bool useStyleAfter) { this.UseStyleBefore = useStyleBefore; this.UseStyleAfter = useStyleAfter; }
		public bool UseStyleBefore { get; }
		public bool UseStyleAfter { get; }
	}

	/// <summary>Application style settings of a component.</summary>
	public class ComponentRole
	{
		public ViewStyle ViewStyle { get; set; }
		public ResolutionOrderInfo ResolutionOrder { get; set; }
		public GlyphInfoBase CheckBoxGlyphInfo { get; set; }
		public GlyphInfoBase RadioButtonGlyphInfo { get; set; }
		public ResolutionOrderInfo GetResolutionOrderInfo() { return this.ResolutionOrder; }
	}
}
