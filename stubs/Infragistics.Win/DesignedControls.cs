// Stand-in for Infragistics WinForms components that only the design-time fragment Infragistics.Win.Design names (calc manager, peek, form manager, ...), written from this repository's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>A name that formulas can refer to, with the formula giving its value.</summary>
	public class NamedReference : KeyedSubObjectBase
	{
		public NamedReference() { }
		public NamedReference(string key, string formula) : base(key) { this.Formula = formula; }
		public string Formula { get; set; }
	}

	public class NamedReferencesCollection : KeyedSubObjectsCollectionBase<NamedReference>
	{
		public NamedReference Add(NamedReference reference) { return this.AddKeyed(reference); }
		public NamedReference Add(string key, string formula) { return this.AddKeyed(new NamedReference(key, formula)); }
	}

	/// <summary>Component that evaluates formulas over the controls of a form; keeps its named references.</summary>
	public class UltraCalcManager : Component
	{
		public NamedReferencesCollection NamedReferences { get; } = new NamedReferencesCollection();
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Collection editor of editor buttons.</summary>
	public class EditorButtonsCollectionEditor : CollectionEditor
	{
		public EditorButtonsCollectionEditor(Type type) : base(type) { }
		protected override Type[] CreateNewItemTypes() { return new[] { typeof(EditorButton) }; }
	}
}

namespace Infragistics.Win.Peek
{
	/// <summary>Button in the caption of a peek popup.</summary>
	public class PeekCaptionEditorButton : EditorButton
	{
		public PeekCaptionEditorButton() { }
		public PeekCaptionEditorButton(string key) : base(key) { }
	}

	public class PeekCaptionButtonsCollection : EditorButtonsCollection
	{
		/// <summary>Makes this collection hold the buttons of <paramref name="source"/>.</summary>
		public void InitializeFrom(PeekCaptionButtonsCollection source)
		{
			this.Clear();
			if (source == null) return;
			foreach (EditorButton button in source.ToArray())
				this.Add(button);
		}
	}
}

namespace Infragistics.Win.UltraWinForm
{
	public enum FormDisplayStyle { Default, Standard, RoundedSizable, RoundedFixed, Office2013 }

	/// <summary>Implemented by the form manager's designer; the manager calls it while designed.</summary>
	public interface IUltraFormManagerDesigner
	{
		void VerifyDesignModeState();
		DialogResult ShowDialogInternal(Form form, IWin32Window owner);
		bool IsInheritedReadOnly { get; }
	}

	/// <summary>Component that draws the suite's frame around its form, in dock areas along the form's edges.</summary>
	public class UltraFormManager : Component
	{
		private Form form;
		private readonly List<UltraFormDockArea> dockAreas = new List<UltraFormDockArea>();

		public UltraFormManager() { this.FormStyleSettings = new FormStyleSettings(this); }
		public UltraFormManager(IContainer container) : this() { container?.Add(this); }

		public FormDisplayStyle FormDisplayStyle { get; set; }
		public FormStyleSettings FormStyleSettings { get; }
		public bool DesignModeBeginInitCalled { get; set; }
		public bool ForceDrawCaptionAsActive { get; set; }
		public bool IsFormRounded { get { return this.FormDisplayStyle == FormDisplayStyle.RoundedSizable || this.FormDisplayStyle == FormDisplayStyle.RoundedFixed; } }
		public IDesignerHost DesignerHost { get { return this.Site?.GetService(typeof(IDesignerHost)) as IDesignerHost; } }

		/// <summary>The managed form; setting it puts a dock area on each of its edges.</summary>
		public Form Form
		{
			get { return this.form; }
			set
			{
				if (this.form == value) return;
				foreach (UltraFormDockArea area in this.dockAreas) area.Parent = null;
				this.dockAreas.Clear();
				this.form = value;
				if (value == null) return;
				foreach (DockStyle dock in new[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right })
				{
					UltraFormDockArea area = new UltraFormDockArea { FormManager = this, Dock = dock };
					this.dockAreas.Add(area);
					value.Controls.Add(area);
				}
				this.SynchronizeFormBorderStyle(false);
			}
		}

		public UltraFormDockArea[] GetDockAreas() { return this.dockAreas.ToArray(); }

		/// <summary>The managed form draws no frame of its own while the manager draws it (outside the designer when <paramref name="designMode"/> is false).</summary>
		public void SynchronizeFormBorderStyle(bool designMode)
		{
			if (this.form != null && !designMode)
				this.form.FormBorderStyle = FormBorderStyle.None;
		}

	}

	/// <summary>Frame settings of a form manager; its metrics are recomputed after Dirty.</summary>
	public class FormStyleSettings
	{
		[Flags]
		public enum UltraFormMetricsFlags { None = 0, InitializeFormSettings = 1, CaptionArea = 2, Borders = 4, All = 7 }

		internal FormStyleSettings(UltraFormManager manager) { this.Manager = manager; }

		public UltraFormManager Manager { get; }
		public FormMetrics Metrics { get; } = new FormMetrics();

		/// <summary>Makes the caption area be laid out and drawn again.</summary>
		public void DirtyUltraFormCaptionAreaElement()
		{
			this.Metrics.Dirty(UltraFormMetricsFlags.CaptionArea);
			foreach (UltraFormDockArea area in this.Manager.GetDockAreas())
				if (area.Dock == DockStyle.Top) area.Invalidate();
		}

		/// <summary>Which metrics need recomputing.</summary>
		public class FormMetrics
		{
			public UltraFormMetricsFlags DirtyFlags { get; private set; } = UltraFormMetricsFlags.All;
			public void Dirty(UltraFormMetricsFlags flags) { this.DirtyFlags |= flags; }
			public void Clean() { this.DirtyFlags = UltraFormMetricsFlags.None; }
		}
	}

	/// <summary>Strip along an edge of the managed form where the frame (caption, borders) is drawn.</summary>
	[ToolboxItem(false)]
	public class UltraFormDockArea : Control, IUltraControlElement, UltraWinDock.IDockingArea
	{
		private UltraFormDockAreaUIElement element;

		public UltraFormManager FormManager { get; set; }

		public UIElement MainUIElement
		{
			get
			{
				if (this.element == null) this.element = new UltraFormDockAreaUIElement(this);
				this.element.Rect = this.ClientRectangle;
				return this.element;
			}
		}

		private sealed class UltraFormDockAreaUIElement : ControlUIElementBase
		{
			public UltraFormDockAreaUIElement(UltraFormDockArea area) : base(area, null) { }

			/// <summary>The top area holds the caption buttons (minimize, maximize, close) at its right end.</summary>
			protected override void PositionChildElements()
			{
				this.childElementsCollection = null;
				if (this.Control.Dock != DockStyle.Top) return;
				Rectangle r = this.RectInsideBorders;
				int size = Math.Max(0, r.Height - 4);
				for (int i = 0; i < 3; i++)
					this.ChildElements.Add(new UltraFormCaptionButtonUIElement(this) { Rect = new Rectangle(r.Right - (i + 1) * (size + 2), r.Y + 2, size, size) });
			}
		}
	}

	/// <summary>A caption button of a managed form's frame.</summary>
	public class UltraFormCaptionButtonUIElement : ButtonUIElementBase
	{
		public UltraFormCaptionButtonUIElement(UIElement parent) : base(parent) { }
		public override int GetNonClientHitTestCode(Point point) { return NativeWindowMethods.HTCAPTION; }
	}

	public static class FormManagerUtilities
	{
		/// <summary>The screen point packed into a mouse message's LParam (signed x in the low word, y in the high word).</summary>
		public static Point PointFromLParam(IntPtr lParam)
		{
			int value = unchecked((int)lParam.ToInt64());
			return new Point((short)(value & 0xFFFF), (short)((value >> 16) & 0xFFFF));
		}
	}
}

namespace Infragistics.Win
{
	/// <summary>Implemented by designers of components that add bars around a form's client area.</summary>
	public interface IFormManagerDesigner
	{
		void CheckForFillControl(Control containerControl);
	}

	/// <summary>Tracks the activation of forms and drop-downs; designers follow it to draw captions active or not.</summary>
	public static class DropDownManager
	{
		public enum ActivationChangeType { Activate, Deactivate, FormActivationChanged }

		public class ActivationChangedEventArgs : EventArgs
		{
			public ActivationChangedEventArgs(ActivationChangeType type, IntPtr hwndActivated, IntPtr hwndDeactivated) { this.Type = type; this.HwndActivated = hwndActivated; this.HwndDeactivated = hwndDeactivated; }
			public ActivationChangeType Type { get; }
			public IntPtr HwndActivated { get; }
			public IntPtr HwndDeactivated { get; }
		}

		public delegate void ActivationChangedEventHandler(object sender, ActivationChangedEventArgs e);

		public static event ActivationChangedEventHandler ActivationChanged;

		/// <summary>Tells the listeners that the activation moved from one window to another.</summary>
		public static void OnActivationChanged(object sender, ActivationChangeType type, IntPtr hwndActivated, IntPtr hwndDeactivated)
		{
			ActivationChanged?.Invoke(sender, new ActivationChangedEventArgs(type, hwndActivated, hwndDeactivated));
		}
	}
}

namespace Infragistics.Win
{
	/// <summary>Label with an image and a header style.</summary>
	public class UltraLabelEx : System.Windows.Forms.Label
	{
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public System.Drawing.Size ImageSize { get; set; }
		/// <summary>Horizontal and vertical space between the border and the text.</summary>
		public new System.Drawing.Size Padding
		{
			get { return new System.Drawing.Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
		}
		internal UltraLabelExStyle Style { get; set; }
	}

	/// <summary>Appearance a grid cell takes when its value meets a condition.</summary>
	[Serializable]
	public class ConditionValueAppearance
	{
		public System.Collections.Generic.List<KeyValuePair<string, AppearanceBase>> Conditions { get; } = new List<KeyValuePair<string, AppearanceBase>>();
	}
}

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	/// <summary>Dialog editing the conditional appearances of a grid column.</summary>
	public class ConditionValueAppearanceForm : System.Windows.Forms.Form
	{
		public ConditionValueAppearanceForm(UltraWinGrid.UltraGridColumn column, bool isDesignMode)
		{
			this.Column = column;
			this.IsDesignMode = isDesignMode;
			this.ConditionValueAppearance = new ConditionValueAppearance();
		}

		public UltraWinGrid.UltraGridColumn Column { get; }
		public bool IsDesignMode { get; }
		public ConditionValueAppearance ConditionValueAppearance { get; set; }
	}
}

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Formatted text parsed from markup (XHTML-like spans).</summary>
	public class ParsedFormattedTextValue
	{
		public ParsedFormattedTextValue(string markup) { this.Markup = markup ?? string.Empty; }

		public string Markup { get; }

		/// <summary>The text without tags, entities decoded (&amp;edsp; is a space).</summary>
		public string PlainText
		{
			get
			{
				string text = System.Text.RegularExpressions.Regex.Replace(this.Markup, "<[^>]*>", string.Empty);
				return System.Net.WebUtility.HtmlDecode(text.Replace("&edsp;", " "));
			}
		}

		public override string ToString() { return this.Markup; }
	}

	/// <summary>Caret and selection of a formatted text editor.</summary>
	public class FormattedTextEditInfo
	{
		private readonly UltraFormattedTextEditorBase editor;
		private int selectionStart;

		internal FormattedTextEditInfo(UltraFormattedTextEditorBase editor) { this.editor = editor; }

		public int SelectionStart
		{
			get { return this.selectionStart; }
			set { this.selectionStart = Math.Max(0, Math.Min(value, (this.editor.Text ?? string.Empty).Length)); this.editor.UIElement.DirtyChildElements(); }
		}

		public int SelectionLength { get; set; }
	}

	/// <summary>Scrolling area of a formatted text editor; its container element holds the text.</summary>
	public class ScrollableAreaUIElement : UIElement
	{
		public ScrollableAreaUIElement(UIElement parent) : base(parent) { }

		public class ContainerElement : UIElement
		{
			public ContainerElement(UIElement parent) : base(parent) { }
		}
	}

	/// <summary>The laid-out formatted text: one section per line.</summary>
	public class FormattedTextUIElement : UIElement
	{
		public FormattedTextUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>A run of text of the formatted text.</summary>
	public class TextSectionUIElement : UIElement
	{
		public TextSectionUIElement(UIElement parent, string text) : base(parent) { this.Text = text; }
		public string Text { get; }
	}

	public class CaretUIElement : UIElement
	{
		public CaretUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>Base of the editors that show formatted (XML markup) text.</summary>
	public class UltraFormattedTextEditorBase : UltraControlBase, IUltraControl
	{
		private object value;
		private FormattedTextEditorUIElement element;

		public UltraFormattedTextEditorBase() { this.EditInfo = new FormattedTextEditInfo(this); }

		public IUIElementDrawFilter DrawFilter { get; set; }
		public IUIElementCreationFilter CreationFilter { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public bool WrapText { get; set; } = true;
		public FormattedTextEditInfo EditInfo { get; }

		/// <summary>Horizontal and vertical space between the border and the text.</summary>
		public new Size Padding
		{
			get { return new Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
		}

		/// <summary>The formatted value; a parsed value also sets <see cref="Control.Text"/> to its plain text.</summary>
		public object Value
		{
			get { return this.value ?? this.Text; }
			set
			{
				this.value = value;
				string text = value is ParsedFormattedTextValue parsed ? parsed.PlainText : value?.ToString() ?? string.Empty;
				if (this.Text != text) this.Text = text;
				this.element?.DirtyChildElements();
			}
		}

		public ControlUIElementBase UIElement
		{
			get
			{
				if (this.element == null) this.element = new FormattedTextEditorUIElement(this);
				this.element.Rect = this.ClientRectangle;
				return this.element;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (this.value is ParsedFormattedTextValue parsed && parsed.PlainText != this.Text) this.value = null;
			this.element?.DirtyChildElements();
			base.OnTextChanged(e);
		}

		/// <summary>Scrolling area, then the text as one section per line, and the caret at the selection start.</summary>
		private sealed class FormattedTextEditorUIElement : ControlUIElementBase
		{
			public FormattedTextEditorUIElement(UltraFormattedTextEditorBase editor) : base(editor, editor) { }

			protected override void PositionChildElements()
			{
				UltraFormattedTextEditorBase editor = (UltraFormattedTextEditorBase)this.Control;
				this.childElementsCollection = null;
				Rectangle r = this.RectInsideBorders;
				ScrollableAreaUIElement area = new ScrollableAreaUIElement(this) { Rect = r };
				ScrollableAreaUIElement.ContainerElement container = new ScrollableAreaUIElement.ContainerElement(area) { Rect = r };
				FormattedTextUIElement text = new FormattedTextUIElement(container) { Rect = r };
				int lineHeight = editor.Font.Height, y = r.Y, start = 0, caretLine = 0, caretColumn = 0;
				string[] lines = (editor.Text ?? string.Empty).Split('\n');
				for (int i = 0; i < lines.Length; i++)
				{
					text.ChildElements.Add(new TextSectionUIElement(text, lines[i]) { Rect = new Rectangle(r.X, y, r.Width, lineHeight) });
					if (editor.EditInfo.SelectionStart >= start && editor.EditInfo.SelectionStart <= start + lines[i].Length) { caretLine = i; caretColumn = editor.EditInfo.SelectionStart - start; }
					start += lines[i].Length + 1;
					y += lineHeight;
				}
				int caretX = r.X + TextRenderer.MeasureText(lines[caretLine].Substring(0, Math.Min(caretColumn, lines[caretLine].Length)), editor.Font).Width;
				text.ChildElements.Add(new CaretUIElement(text) { Rect = new Rectangle(caretX, r.Y + caretLine * lineHeight, 1, lineHeight) });
				container.ChildElements.Add(text);
				area.ChildElements.Add(container);
				this.ChildElements.Add(area);
			}
		}
	}

	/// <summary>Editor of formatted text.</summary>
	public class UltraFormattedTextEditor : UltraFormattedTextEditorBase
	{
	}

	/// <summary>Designer of the formatted text editors.</summary>
	public class UltraFormattedTextEditorDesignerBase : UltraControlDesigner
	{
	}
}

namespace Infragistics.Win.SupportDialogs.FormattedTextEditor
{
	/// <summary>Dialog editing formatted text; <see cref="Value"/> holds the text edited.</summary>
	public class FormattedTextUIEditorForm : System.Windows.Forms.Form
	{
		public FormattedTextUIEditorForm(FormattedLinkLabel.UltraFormattedTextEditorBase editor) { this.Editor = editor; }
		public FormattedLinkLabel.UltraFormattedTextEditorBase Editor { get; }
		public object Value { get; set; }
	}
}

namespace Infragistics.Win.UltraWinSpreadsheet
{
	/// <summary>Spreadsheet control.</summary>
	public class UltraSpreadsheet : UltraControlBase
	{
		public TextRenderingMode TextRenderingMode { get; set; }
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A column shown for tasks.</summary>
	public class TaskColumn : KeyedSubObjectBase
	{
		public TaskColumn() { }
		public TaskColumn(string key) : base(key) { }
		public string Text { get; set; }
		public int Width { get; set; } = 100;
	}

	public class TaskColumnsCollection : KeyedSubObjectsCollectionBase<TaskColumn>
	{
		public TaskColumnsCollection(UltraCalendarInfo calendarInfo) { this.UltraCalendarInfo = calendarInfo; }
		public UltraCalendarInfo UltraCalendarInfo { get; }
		public TaskColumn Add(string key) { return this.AddKeyed(new TaskColumn(key)); }
		public TaskColumn Add(TaskColumn column) { return this.AddKeyed(column); }
	}
}

namespace Infragistics.Win.Touch
{
	/// <summary>Makes the suite's controls on a form touch friendly while enabled.</summary>
	public class UltraTouchProvider : Component
	{
		public UltraTouchProvider() { }
		public UltraTouchProvider(IContainer container) { container?.Add(this); }
		public bool Enabled { get; set; } = true;
	}
}

namespace Infragistics.Win.AppStyling.Runtime
{
	/// <summary>Component applying an application style library at run time (a designer file names this namespace).</summary>
	public class AppStylistRuntime : Component
	{
		public string StyleLibraryName { get; set; }
	}
}

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>Design-time state of a data source.</summary>
	public interface IDataSourceDesignInfo
	{
		bool Initializing { get; set; }
	}
}

namespace Infragistics.Win.UltraWinDataSource.Design
{
	/// <summary>Editing surface of the data source designer: schema, data entry grid; tells when it has unapplied changes.</summary>
	public class UltraDataSourceDesignerControl : System.Windows.Forms.UserControl
	{
		private bool isDirty;

		public UltraDataSourceDesignerControl(UltraDataSource dataSource)
		{
			this.DataSource = dataSource;
			this.ultraGridDataEntry = new UltraWinGrid.UltraGrid { Dock = System.Windows.Forms.DockStyle.Fill, DataSource = dataSource };
			this.Controls.Add(this.ultraGridDataEntry);
		}

		public delegate void DirtyStateChangedEventHandler(object sender, DirtyStateChangedEventArgs e);

		public class DirtyStateChangedEventArgs : EventArgs
		{
			public DirtyStateChangedEventArgs(bool dirtyState) { this.DirtyState = dirtyState; }
			public bool DirtyState { get; }
		}

		public event DirtyStateChangedEventHandler DirtyStateChanged;

		internal UltraWinGrid.UltraGrid ultraGridDataEntry;

		public UltraDataSource DataSource { get; }

		public bool IsDirty
		{
			get { return this.isDirty; }
			set
			{
				if (this.isDirty == value) return;
				this.isDirty = value;
				this.DirtyStateChanged?.Invoke(this, new DirtyStateChangedEventArgs(value));
			}
		}

		/// <summary>Writes the control's size to the designer's registry key.</summary>
		public void SaveSettingsToRegistry()
		{
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Infragistics\\UltraWinDataSource\\DesignerControl"))
				key?.SetValue("Size", this.Width + "," + this.Height);
		}
	}
}

namespace Infragistics.Olap.FlatData
{
	/// <summary>Kind of database a flat data source reads from (SQL is the older spelling of Sql).</summary>
	public enum FlatDataSourceAdapterType { Sql, OleDb, Jet, SQL = Sql }
}

namespace Infragistics.Utilities
{
	/// <summary>Holds the namespace that Infragistics.Win.Design's SQL parser wrapper imports; the wrapper uses nothing from it.</summary>
	internal static class NamespaceAnchor
	{
	}
}

namespace Infragistics.Win
{
	/// <summary>Colours of the Office 2003 look.</summary>
	public static class Office2003Colors
	{
		public static System.Drawing.Color OutlookNavPaneGroupHeaderGradientLight { get; } = System.Drawing.Color.FromArgb(227, 239, 255);
		public static System.Drawing.Color OutlookNavPaneGroupHeaderGradientDark { get; } = System.Drawing.Color.FromArgb(123, 164, 224);
		public static System.Drawing.Color OutlookNavPaneGroupHeaderForecolor { get; } = System.Drawing.Color.FromArgb(0, 45, 150);
	}
}

namespace Infragistics.Win.TextRotation
{
	/// <summary>Angle conversions of the text orientation editor.</summary>
	public static class DesignerUtilities
	{
		public static float DegreesToRadians(int degrees) { return (float)(degrees * Math.PI / 180); }
		public static int RadiansToDegrees(double radians) { return (int)Math.Round(radians * 180 / Math.PI, MidpointRounding.AwayFromZero); }
	}
}

namespace Infragistics.Win.Misc
{
	/// <summary>Panel whose children live in its <see cref="ClientArea"/>.</summary>
	public partial class UltraPanel : System.Windows.Forms.Control
	{
		public UltraPanel()
		{
			this.ClientArea = new UltraPanelClientArea { Dock = System.Windows.Forms.DockStyle.Fill };
			this.Controls.Add(this.ClientArea);
		}

		public UltraPanelClientArea ClientArea { get; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public bool AutoScroll { get { return this.ClientArea.AutoScroll; } set { this.ClientArea.AutoScroll = value; } }
		public System.Drawing.Size AutoScrollMargin { get { return this.ClientArea.AutoScrollMargin; } set { this.ClientArea.AutoScrollMargin = value; } }
		public System.Drawing.Size AutoScrollMinSize { get { return this.ClientArea.AutoScrollMinSize; } set { this.ClientArea.AutoScrollMinSize = value; } }
	}
}

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>Implemented by controls that show a timeline (timeline view, Gantt view).</summary>
	public interface ITimelineControl
	{
	}
}

namespace Infragistics.Win.UltraWinGanttView
{
	/// <summary>The timeline part of a Gantt view.</summary>
	public class Timeline
	{
		public Timeline(UltraWinSchedule.Timeline.ITimelineControl control) { this.Control = control; }
		public UltraWinSchedule.Timeline.ITimelineControl Control { get; }
	}
}

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Implemented by the controls a dock manager docks its panes in.</summary>
	public interface IDockingArea
	{
	}

	/// <summary>Docking order of the docking areas on a form.</summary>
	public static class DockingAreaManager
	{
		/// <summary>The priority a control takes when docking: 1 for docking areas (they dock before other controls), 0 for ordinary controls.</summary>
		public static int GetPriorityLevel(System.Windows.Forms.Control control) { return control is IDockingArea ? 1 : 0; }
	}
}

namespace Infragistics.Win
{
	public enum ButtonAlignment { Left, Right }
}

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Track bar: an integer value between a minimum and a maximum.</summary>
	public class UltraTrackBar : UltraControlBase
	{
		public override bool AutoSize { get; set; } = true;
		public int MinValue { get; set; }
		public int MaxValue { get; set; } = 10;
		public System.Windows.Forms.Orientation Orientation { get; set; }
		public int Value { get; set; }
	}

	/// <summary>Editor of a time span with spin buttons.</summary>
	public class UltraTimeSpanEditor : UltraEditorBase
	{
		public bool SpinButtonVisible { get; set; } = true;
		public ButtonAlignment SpinButtonAlignment { get; set; } = ButtonAlignment.Right;
	}

	/// <summary>Designer of the text-based editor controls.</summary>
	public class TextEditorControlBaseDesigner : UltraControlDesigner
	{
	}

	/// <summary>
	/// Smart tag list of the editor controls: adds the display style, the overflow indicator and the editing of the
	/// left and right buttons, each where the editor has that property and the derived list shows it.
	/// </summary>
	public abstract class UltraEditorActionListBase<T> : Design.UltraActionListBase<T> where T : class
	{
		protected UltraEditorActionListBase(T product) : base(product) { }

		internal virtual bool ShouldDisplayShowOverflowIndicator { get { return true; } }
		internal virtual bool ShouldDisplayButtonsLeft { get { return true; } }
		internal virtual bool ShouldDisplayButtonsRight { get { return true; } }

		private bool Has(string propertyName) { return TypeDescriptor.GetProperties(this.Product)[propertyName] != null; }

		protected override void CreateActionItems(DesignerActionItemCollection actionItems)
		{
			if (this.Has("DisplayStyle"))
				this.AddActionPropertyItem(actionItems, "DisplayStyle", SR.GetString("UltraEditorActionListBase_P_DisplayStyle_DisplayName"), "DisplayStyle");
			if (this.ShouldDisplayShowOverflowIndicator && this.Has("ShowOverflowIndicator"))
				this.AddActionPropertyItem(actionItems, "ShowOverflowIndicator", SR.GetString("UltraEditorActionListBase_P_ShowOverflowIndicator_DisplayName"), "ShowOverflowIndicator");
			if (this.ShouldDisplayButtonsLeft && this.Has("ButtonsLeft"))
				this.AddActionMethodItem(actionItems, this, "EditButtonsLeft", SR.GetString("UltraEditorActionListBase_M_EditButtonsLeft_DisplayName"), null, SR.GetString("UltraEditorActionListBase_M_EditButtonsLeft_Description"));
			if (this.ShouldDisplayButtonsRight && this.Has("ButtonsRight"))
				this.AddActionMethodItem(actionItems, this, "EditButtonsRight", SR.GetString("UltraEditorActionListBase_M_EditButtonsRight_DisplayName"), null, SR.GetString("UltraEditorActionListBase_M_EditButtonsRight_Description"));
		}

		public EmbeddableElementDisplayStyle DisplayStyle
		{
			get { return this.GetValueTypeValue<EmbeddableElementDisplayStyle>("DisplayStyle"); }
			set { this.SetValue("DisplayStyle", value); }
		}

		public bool ShowOverflowIndicator
		{
			get { return this.GetValueTypeValue<bool>("ShowOverflowIndicator"); }
			set { this.SetValue("ShowOverflowIndicator", value); }
		}

		public void EditButtonsLeft() { this.ShowUITypeEditor("ButtonsLeft"); }
		public void EditButtonsRight() { this.ShowUITypeEditor("ButtonsRight"); }
	}
}

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Text display of a calculator.</summary>
	public class CalculatorTextUIElement : UIElement
	{
		public CalculatorTextUIElement(UIElement parent) : base(parent) { }
		public Rectangle TextArea { get { return this.RectInsideBorders; } }
	}

	/// <summary>Element tree of a calculator: the text display across the top.</summary>
	public class UltraCalculatorUIElement : ControlUIElementBase
	{
		public UltraCalculatorUIElement(UltraCalculator calculator) : base(calculator, null) { }

		protected override void PositionChildElements()
		{
			CalculatorTextUIElement text = ExtractExistingElement(this.childElementsCollection, typeof(CalculatorTextUIElement), true) as CalculatorTextUIElement ?? new CalculatorTextUIElement(this);
			this.childElementsCollection = null;
			Rectangle r = this.RectInsideBorders;
			text.Rect = new Rectangle(r.X + 4, r.Y + 4, Math.Max(0, r.Width - 8), this.Control.Font.Height + 6);
			this.ChildElements.Add(text);
		}
	}

	/// <summary>Calculator control.</summary>
	public class UltraCalculator : UltraControlBase
	{
		private UltraCalculatorUIElement element;

		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase EditAppearance { get; set; } = new Appearance();
		public bool ShowCustomButtons { get; set; }
		public bool ShowMemoryButtons { get; set; } = true;
		public bool SupportThemes { get; set; } = true;
		public double Value { get; set; }

		public UltraCalculatorUIElement UIElement
		{
			get
			{
				if (this.element == null) this.element = new UltraCalculatorUIElement(this);
				this.element.Rect = this.ClientRectangle;
				this.element.VerifyChildElements();
				return this.element;
			}
		}
	}

	/// <summary>Element tree of a calculator drop-down: its text area.</summary>
	public class UltraCalculatorDropDownUIElement : ControlUIElementBase
	{
		public UltraCalculatorDropDownUIElement(UltraCalculatorDropDown editor) : base(editor, null) { }

		protected override void PositionChildElements()
		{
			EditorWithTextDisplayTextUIElement text = ExtractExistingElement(this.childElementsCollection, typeof(EditorWithTextDisplayTextUIElement), true) as EditorWithTextDisplayTextUIElement ?? new EditorWithTextDisplayTextUIElement(this);
			this.childElementsCollection = null;
			Rectangle r = this.RectInsideBorders;
			text.Rect = new Rectangle(r.X + 2, r.Y + 2, Math.Max(0, r.Width - 4 - SystemInformation.VerticalScrollBarWidth), Math.Max(0, r.Height - 4));
			text.Text = this.Control.Text;
			this.ChildElements.Add(text);
		}
	}

	/// <summary>Editor with a drop-down calculator.</summary>
	public class UltraCalculatorDropDown : UltraEditorBase
	{
		private UltraCalculatorDropDownUIElement element;

		public override bool AutoSize { get; set; } = true;

		public UltraCalculatorDropDownUIElement UIElement
		{
			get
			{
				if (this.element == null) this.element = new UltraCalculatorDropDownUIElement(this);
				this.element.Rect = this.ClientRectangle;
				this.element.VerifyChildElements();
				return this.element;
			}
		}
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>Element of one tab; <see cref="TabItem"/> is the tab it shows.</summary>
	public class TabItemUIElement : UIElement
	{
		public TabItemUIElement(UIElement parent, object tabItem) : base(parent) { this.TabItem = tabItem; this.PrimaryContext = tabItem; }
		public object TabItem { get; }
	}
}

namespace Infragistics.Win.UltraWinToolbars
{
	public class RibbonTabPageUIElement : UIElement
	{
		public RibbonTabPageUIElement(UIElement parent) : base(parent) { }
	}

	public class RibbonTabPageShadowUIElement : UIElement
	{
		public RibbonTabPageShadowUIElement(UIElement parent) : base(parent) { }
	}

	public class GalleryPreviewUIElement : UIElement
	{
		public GalleryPreviewUIElement(UIElement parent) : base(parent) { }
	}

	public class GalleryPreviewButtonUIElement : ButtonUIElementBase
	{
		public GalleryPreviewButtonUIElement(UIElement parent) : base(parent) { }
	}
}

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Area holding the tabs of unpinned panes along a docked edge.</summary>
	public class UnpinnedTabAreaUIElement : UIElement
	{
		public UnpinnedTabAreaUIElement(UIElement parent) : base(parent) { }
	}
}

namespace Infragistics.Win.UltraWinCarousel
{
	/// <summary>Carousel: items moving along a path, bound to a data source or listed in <see cref="Items"/>.</summary>
	public class UltraCarousel : UltraControlBase
	{
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public List<object> Items { get; } = new List<object>();
		public System.Drawing.Drawing2D.GraphicsPath Path { get; set; }
	}

	/// <summary>Designer dialog of a carousel.</summary>
	public class CarouselDesignerForm : Form
	{
		public CarouselDesignerForm(UltraCarousel carousel, System.ComponentModel.Design.IDesigner designer)
		{
			this.Carousel = carousel;
			this.Designer = designer;
			this.Text = carousel?.Name;
		}

		public UltraCarousel Carousel { get; }
		public System.ComponentModel.Design.IDesigner Designer { get; }
	}
}

namespace Infragistics.Win.UltraWinOfficeNavBar
{
	public enum NavBarStyle { Default, Standard, Office2013, Compact }

	/// <summary>An item of the navigation bar; shows <see cref="Control"/> when selected.</summary>
	public class NavBarItem : KeyedSubObjectBase
	{
		public NavBarItem() { }
		public NavBarItem(string key, string text) : base(key) { this.Text = text; }
		public string Text { get; set; }
		public Control Control { get; set; }
	}

	public class NavBarItemsCollection : KeyedSubObjectsCollectionBase<NavBarItem>
	{
		public NavBarItem Add(NavBarItem item) { return this.AddKeyed(item); }
		public NavBarItem Add(string key, string text) { return this.AddKeyed(new NavBarItem(key, text)); }
	}

	/// <summary>Office-style navigation bar: a row of items, each bringing up its control.</summary>
	public class UltraOfficeNavBar : UltraControlBase
	{
		public NavBarStyle Style { get; set; }
		public NavBarItemsCollection Items { get; } = new NavBarItemsCollection();
	}
}

namespace Infragistics.Win.DataVisualization
{
	/// <summary>Base of the data visualization controls (chart, map).</summary>
	public abstract class DVBaseControl : UltraControlBase
	{
	}
}

namespace Infragistics.Win.DataVisualization.DataChart
{
	/// <summary>Chart control: its axes and series (not drawn here).</summary>
	public class UltraDataChart : SeriesViewer
	{
		public UltraDataChart()
		{
			this.Axes = new AxesCollection(this);
			this.Series = new SeriesCollection(this);
		}

		public AxesCollection Axes { get; }
		public SeriesCollection Series { get; }
	}
}

namespace Infragistics.Win.DataVisualization.GeographicMap
{
	/// <summary>Map control; its layers are not modelled here.</summary>
	public class UltraGeographicMap : DVBaseControl
	{
	}
}

namespace Infragistics.Design
{
	/// <summary>Holds the namespace that the chart and map designers import; they use nothing from it.</summary>
	internal static class NamespaceAnchor
	{
	}
}

namespace Infragistics.Olap.FlatData.Adapters
{
	/// <summary>A column of a database table.</summary>
	public class ColumnDescriptor
	{
		public ColumnDescriptor(TableDescriptor table, string name, Type dataType) { this.Table = table; this.Name = name; this.DataType = dataType; }
		public TableDescriptor Table { get; }
		public string Name { get; }
		public Type DataType { get; }
	}

	/// <summary>A database table: schema, name and columns.</summary>
	public class TableDescriptor
	{
		private readonly List<ColumnDescriptor> columns = new List<ColumnDescriptor>();

		public TableDescriptor(string schema, string name) { this.Schema = schema; this.Name = name; }
		public string Schema { get; }
		public string Name { get; }
		public string QualifiedName { get { return string.IsNullOrEmpty(this.Schema) ? "[" + this.Name + "]" : "[" + this.Schema + "].[" + this.Name + "]"; } }
		public IEnumerable<ColumnDescriptor> Columns { get { return this.columns; } }
		public ColumnDescriptor AddColumn(string name, Type dataType) { ColumnDescriptor c = new ColumnDescriptor(this, name, dataType); this.columns.Add(c); return c; }
	}

	// FlatDataSourceAdapterBase: see Olap.cs.
}

namespace Infragistics.Win.IGControls
{
	/// <summary>The suite's context menu.</summary>
	public class IGContextMenu : ContextMenu
	{
	}

	/// <summary>The suite's menu item.</summary>
	public class IGMenuItem : MenuItem
	{
	}
}
