// Stand-in for the smaller Infragistics.Win namespaces (Misc, Printing, SupportDialogs, UltraWinToolTip, UltraWinScrollBar, UltraWinDataSource, UltraWinSchedule), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinScrollBar
{
	public enum ScrollBarViewStyle { Default, Standard, Office2007, Office2010, Office2013, VisualStudio2005, WindowsVista }

	public class ScrollBarLook
	{
		public ScrollBarViewStyle ViewStyle { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
	}

	/// <summary>Position, range and look of one scroll bar.</summary>
	public class ScrollBarInfo
	{
		private int value;

		public ScrollBarInfo(Orientation orientation) { this.Orientation = orientation; }

		public Orientation Orientation { get; }
		public ScrollBarViewStyle ViewStyle { get; set; }
		public int Minimum { get; set; }
		public int Maximum { get; set; } = 100;
		public int LargeChange { get; set; } = 10;
		public int SmallChange { get; set; } = 1;
		public int MaximumDragValue { get { return Math.Max(this.Minimum, this.Maximum - this.LargeChange + 1); } }
		public event EventHandler ValueChanged;

		public int Value
		{
			get { return this.value; }
			set
			{
				int newValue = Math.Max(this.Minimum, value);
				if (newValue == this.value) return;
				this.value = newValue;
				this.ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>Element of a scroll bar; found by its orientation as context.</summary>
	public class ScrollBarUIElement : UIElement
	{
		public ScrollBarUIElement(UIElement parent, ScrollBarInfo scrollInfo) : base(parent) { this.ScrollBarInfo = scrollInfo; }

		public ScrollBarInfo ScrollBarInfo { get; private set; }
		public Orientation Orientation { get { return this.ScrollBarInfo?.Orientation ?? Orientation.Vertical; } }

		/// <summary>Takes new scroll information; null clears it.</summary>
		public void Reset(ScrollBarInfo scrollInfo)
		{
			if (scrollInfo != null) this.ScrollBarInfo = scrollInfo;
			this.DirtyChildElements();
		}

		protected override bool HasContext(object context) { return (context is Orientation o && o == this.Orientation) || base.HasContext(context); }
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
	public enum TabScrollButtons { Default, None, Always, Automatic, NextPrevious, FirstLast }
	public enum TextOrientation { Default, Horizontal, VerticalLeftFacing, VerticalRightFacing }
	public enum TabStyle { Default, Flat, PropertyPage, SquareOverlapped, Office2003, VisualStudio2005 }
}

namespace Infragistics.Win.Misc
{
	public enum GroupBoxBorderStyle { Default, None, Rectangular3D, RectangularInset, RectangularSolid, HeaderSolid, Rounded, Flat, FlatThick }
	public enum GroupBoxExpansionIndicator { Default, None, Near, Far, CheckBox }
	public enum GroupBoxViewStyle { Default, Standard, XP, XPThemed, Office2003, Office2007 }
	public enum GroupBoxHeaderPosition { Default, TopInsideBorder, TopOnBorder, TopCenter, BottomInsideBorder, BottomOnBorder }

	public static class Resources
	{
		public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
	}

	/// <summary>
	/// The appearance, focus-rectangle, outline, theme, button-style, hot-tracking, flat-mode and
	/// image-size properties are only stored in this stub; nothing here passes them to the drawing
	/// of the WinForms button. The Infragistics UltraButton paints itself with these settings.
	/// </summary>
	public class UltraButton : Button, ISupportInitialize
	{
		public UltraButton() { }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public bool ShowFocusRect { get; set; } = true;
		public bool ShowOutline { get; set; } = true;
		public DefaultableBoolean UseOsThemes { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public AppearanceBase HotTrackAppearance { get; set; } = new Appearance();
		public DefaultableBoolean UseFlatMode { get; set; }
		public DefaultableBoolean UseHotTracking { get; set; }
		public Size ImageSize { get; set; } = new Size(16, 16);
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>
	/// Appearance, image size, both filters, text wrapping and the outer border style are only
	/// stored here, and the label draws as a plain WinForms label. The Infragistics UltraLabel
	/// renders through its own elements using these settings.
	/// </summary>
	public class UltraLabel : Label, ISupportInitialize
	{
		public UltraLabel() { }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public Size ImageSize { get; set; } = new Size(16, 16);
		public IUIElementCreationFilter CreationFilter { get; set; }
		public IUIElementDrawFilter DrawFilter { get; set; }
		public bool WrapText { get; set; } = true;
		public UIElementBorderStyle BorderStyleOuter { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>
	/// Border style, header position and the three appearances are only stored in this stub, so the
	/// box draws as a plain WinForms group box. The Infragistics group box uses them when painting
	/// its border, header and content area.
	/// </summary>
	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		public UltraGroupBox() { }
		public GroupBoxBorderStyle BorderStyle { get; set; }
		public GroupBoxHeaderPosition HeaderPosition { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
		public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
		public AppearanceBase ContentAreaAppearance { get; set; } = new Appearance();
		internal Color BackColorInternal { get { return this.BackColor; } set { this.BackColor = value; } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class UltraExpandableGroupBoxPanel : Panel
	{
	}

	/// <summary>Group box whose content panel folds away; collapsed it keeps only its header height.</summary>
	public class UltraExpandableGroupBox : UltraGroupBox
	{
		private bool expanded = true;
		private Size expandedSize;

		public event EventHandler ExpandedStateChanged;

		public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }
		public GroupBoxViewStyle ViewStyle { get; set; }
		public bool SupportThemes { get; set; } = true;
		public bool WrapText { get; set; } = true;

		public Size ExpandedSize
		{
			get { return this.expanded ? this.Size : this.expandedSize; }
			set { this.expandedSize = value; if (this.expanded) this.Size = value; }
		}

		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if (this.expanded == value) return;
				if (!value) this.expandedSize = this.Size;
				this.expanded = value;
				foreach (Control child in this.Controls)
					if (child is UltraExpandableGroupBoxPanel) child.Visible = value;
				// When collapsed, the box takes a fixed height of the font height plus 8 in this
				// stub. The Infragistics expandable group box sizes itself to its measured header
				// instead.
				this.Size = value ? this.expandedSize : new Size(this.Width, this.Font.Height + 8);
				this.ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>Shows a control as a popup at a point.</summary>
	public class UltraPopupControlContainer : Component
	{
		private Form popupForm;

		public UltraPopupControlContainer() { }
		public UltraPopupControlContainer(IContainer container) { container?.Add(this); }

		public event EventHandler Opened;
		public event EventHandler Closed;

		public Control PopupControl { get; set; }

		/// <summary>Offers the controls that can pop up: any control but a form.</summary>
		public class PopupControlConverter : ReferenceConverter
		{
			public PopupControlConverter() : base(typeof(Control)) { }
			protected override bool IsValueAllowed(ITypeDescriptorContext context, object value) { return value == null || (value is Control && !(value is Form)); }
		}
		public bool IsDisplayed { get { return this.popupForm != null; } }

		public void Show(Control owner, Point location)
		{
			if (this.PopupControl == null || this.popupForm != null) return;
			this.popupForm = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = location, ClientSize = this.PopupControl.Size };
			this.PopupControl.Dock = DockStyle.Fill;
			this.popupForm.Controls.Add(this.PopupControl);
			this.popupForm.Deactivate += (s, e) => this.Close();
			this.popupForm.Show(owner?.FindForm());
			this.Opened?.Invoke(this, EventArgs.Empty);
		}

		public void Show() { this.Show(null, Cursor.Position); }
		public void Show(Point location) { this.Show(null, location); }

		public void Close()
		{
			Form form = this.popupForm;
			if (form == null) return;
			this.popupForm = null;
			form.Controls.Remove(this.PopupControl);
			form.Close();
			form.Dispose();
			this.Closed?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace Infragistics.Win.Printing
{
	public enum ViewBoxDragMode { Default, MoveViewBox, RedrawViewBox }
	public enum ViewBoxDisplayStyle { Default, Always, Never }

	public static class Resources
	{
		public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
	}

	public class PrintingEventArgs : CancelEventArgs
	{
		public PrintingEventArgs(bool printWithoutDialog) { this.PrintWithoutDialog = printWithoutDialog; }
		public bool PrintWithoutDialog { get; set; }
	}

	public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);

	public class PreviewSettings
	{
		public double Zoom { get; set; } = 1.0;
	}

	/// <summary>Page display of the preview dialog.</summary>
	public class UltraPrintPreviewControl : PrintPreviewControl
	{
		public int GeneratedPageCount { get; private set; }

		/// <summary>Re-renders the pages of the document.</summary>
		public void GeneratePreview(bool reloadPageSettings)
		{
			this.InvalidatePreview();
			this.GeneratedPageCount++;
		}
	}

	/// <summary>Print preview form with menu, toolbars, thumbnails and a print command that can be cancelled in Printing.</summary>
	public class UltraPrintPreviewDialog : Form
	{
		private PrintDocument document;

		public UltraPrintPreviewDialog() : this(null) { }

		public UltraPrintPreviewDialog(IContainer container)
		{
			container?.Add(this);
			this.PrintPreviewControl = new UltraPrintPreviewControl { Dock = DockStyle.Fill, Name = "ultraPrintPreviewControl1" };
			this.ThumbnailControl = new UltraPrintPreviewControl { Dock = DockStyle.Left, Width = 150, Name = "ultraPrintPreviewThumbnail1" };
			this.Controls.Add(this.PrintPreviewControl);
			this.Controls.Add(new Splitter { Dock = DockStyle.Left, Name = "spltThumbnail" });
			this.Controls.Add(this.ThumbnailControl);
			this.ToolbarsManager = new UltraWinToolbars.UltraToolbarsManager { DockWithinContainer = this };
			this.BuildToolbars();
			this.ToolbarsManager.ToolClick += this.OnToolClick;
		}

		public event PrintingEventHandler Printing;
		public event EventHandler Printed;

		public UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; }
		public UltraPrintPreviewControl PrintPreviewControl { get; }
		public UltraPrintPreviewControl ThumbnailControl { get; }
		public PreviewSettings ThumbnailSettings { get; } = new PreviewSettings();
		public PreviewSettings Settings { get; } = new PreviewSettings();
		public ViewBoxDragMode ViewBoxDragMode { get; set; }
		public ViewBoxDragMode ThumbnailViewBoxDragMode { get; set; }
		public ViewBoxDisplayStyle ViewBoxDisplayStyle { get; set; }
		public bool ThumbnailAreaVisible { get { return this.ThumbnailControl.Visible; } set { this.ThumbnailControl.Visible = value; } }

		public PrintDocument Document
		{
			get { return this.document; }
			set
			{
				this.document = value;
				this.PrintPreviewControl.Document = value;
				this.ThumbnailControl.Document = value;
			}
		}

		private void BuildToolbars()
		{
			UltraWinToolbars.UltraToolbarsManager m = this.ToolbarsManager;
			string[] buttons = { "Print", "ClosePreview", "Exit", "Page Width", "Margin Width", "Whole Page", "Zoom In", "Zoom Out", "Thumbnails", "Hand Tool", "Snapshot Tool", "Dynamic Zoom Tool", "Zoom Out Tool", "Zoom In Tool", "First Page", "Previous Page", "Next Page", "Last Page", "Continuous" };
			foreach (string key in buttons)
			{
				UltraWinToolbars.ToolBase tool = key == "Page Width" || key == "Margin Width" || key == "Whole Page" || key == "Thumbnails" || key == "Continuous"
					? (UltraWinToolbars.ToolBase)new UltraWinToolbars.StateButtonTool(key)
					: new UltraWinToolbars.ButtonTool(key);
				tool.SharedProps.Caption = key;
				m.Tools.Add(tool);
			}
			m.Tools.Add(new UltraWinToolbars.PopupMenuTool("File") { SharedPropsInternal = { Caption = "&File" } });
			m.Tools.Add(new UltraWinToolbars.PopupMenuTool("View") { SharedPropsInternal = { Caption = "&View" } });
			m.Tools.Add(new UltraWinToolbars.PopupMenuTool("Tools") { SharedPropsInternal = { Caption = "&Tools" } });
			((UltraWinToolbars.PopupMenuTool)m.Tools["File"]).Tools.AddToolRange(new[] { "Print", "Exit" });
			((UltraWinToolbars.PopupMenuTool)m.Tools["View"]).Tools.AddToolRange(new[] { "Thumbnails", "Zoom In", "Zoom Out", "Page Width", "Margin Width", "Whole Page", "Continuous" });
			((UltraWinToolbars.PopupMenuTool)m.Tools["Tools"]).Tools.AddToolRange(new[] { "Hand Tool", "Snapshot Tool", "Dynamic Zoom Tool", "Zoom In Tool", "Zoom Out Tool" });

			UltraWinToolbars.UltraToolbar menuBar = new UltraWinToolbars.UltraToolbar("MenuBar") { IsMainMenuBar = true };
			UltraWinToolbars.UltraToolbar standard = new UltraWinToolbars.UltraToolbar("Standard");
			UltraWinToolbars.UltraToolbar view = new UltraWinToolbars.UltraToolbar("View");
			m.Toolbars.AddRange(new[] { standard, menuBar, view });
			menuBar.Tools.AddToolRange(new[] { "File", "View", "Tools" });
			standard.Tools.AddToolRange(new[] { "Print", "Hand Tool", "Snapshot Tool", "Dynamic Zoom Tool", "Zoom Out Tool", "Zoom In Tool", "ClosePreview" });
			view.Tools.AddToolRange(new[] { "First Page", "Previous Page", "Next Page", "Last Page", "Page Width", "Margin Width", "Whole Page", "Continuous" });
		}

		private void OnToolClick(object sender, UltraWinToolbars.ToolClickEventArgs e)
		{
			// Only Print, Exit, ClosePreview, Thumbnails, Zoom In, Zoom Out, First Page, Previous
			// Page and Next Page do anything in this stub. Every other tool key does nothing here,
			// such as Last Page, the hand, snapshot and zoom tools, and the Page Width, Margin
			// Width, Whole Page and Continuous state buttons. The Infragistics preview dialog acts
			// on these toolbar tools.
			switch (e.Tool.Key)
			{
				case "Print": this.Print(); break;
				case "Exit":
				case "ClosePreview": this.Close(); break;
				case "Thumbnails": this.ThumbnailAreaVisible = !this.ThumbnailAreaVisible; break;
				case "Zoom In": this.PrintPreviewControl.Zoom *= 1.25; break;
				case "Zoom Out": this.PrintPreviewControl.Zoom /= 1.25; break;
				case "First Page": this.PrintPreviewControl.StartPage = 0; break;
				case "Previous Page": this.PrintPreviewControl.StartPage = Math.Max(0, this.PrintPreviewControl.StartPage - 1); break;
				case "Next Page": this.PrintPreviewControl.StartPage++; break;
			}
		}

		/// <summary>Prints the document unless a Printing handler cancels.</summary>
		public void Print()
		{
			PrintingEventArgs args = new PrintingEventArgs(false);
			this.Printing?.Invoke(this, args);
			if (args.Cancel || this.document == null) return;
			// PrintWithoutDialog is never read back here and no print dialog appears before
			// printing. The Infragistics dialog shows the printer dialog unless a Printing handler
			// sets that flag to true.
			this.document.Print();
			this.Printed?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace Infragistics.Win.SupportDialogs
{
	public static class Resources
	{
		public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
	}
}

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	public enum FilterUIProviderViewStyle { Default, Office2007, Office2010, Office2013, MicrosoftOffice }
	public enum OperandListFilterBehavior { Normal, IntersectedColumnValues }

	/// <summary>One entry of a column's filter menu.</summary>
	public class FilterTool
	{
		public FilterTool(string id, string caption) { this.Id = id; this.Caption = caption; }
		public string Id { get; }
		public string Caption { get; set; }
		public bool IsFirstInGroup { get; set; }
	}

	public class FilterMenuTool : FilterTool
	{
		public FilterMenuTool(string id, string caption) : base(id, caption) { }
		public List<FilterTool> Tools { get; } = new List<FilterTool>();
	}

	public class AfterMenuPopulateEventArgs : EventArgs
	{
		public AfterMenuPopulateEventArgs(UltraWinGrid.ColumnFilter columnFilter, List<FilterTool> menuItems) { this.ColumnFilter = columnFilter; this.MenuItems = menuItems; }
		public UltraWinGrid.ColumnFilter ColumnFilter { get; }
		public List<FilterTool> MenuItems { get; }
	}

	public delegate void AfterMenuPopulateEventHandler(object sender, AfterMenuPopulateEventArgs e);

	/// <summary>Builds the Office-like filter menu of a grid column and lets the program change it in AfterMenuPopulate.</summary>
	public class UltraGridFilterUIProvider : Component, UltraWinGrid.IFilterUIProvider
	{
		public UltraGridFilterUIProvider() { }
		public UltraGridFilterUIProvider(IContainer container) { container?.Add(this); }

		public event AfterMenuPopulateEventHandler AfterMenuPopulate;

		public OperandListFilterBehavior OperandListFilterBehavior { get; set; }
		public FilterUIProviderViewStyle ViewStyle { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>The menu for <paramref name="columnFilter"/>: clear, the type's filter submenu, then custom filter.</summary>
		public List<FilterTool> PopulateMenu(UltraWinGrid.ColumnFilter columnFilter)
		{
			List<FilterTool> items = new List<FilterTool> { new FilterTool("ClearFilter", "Clear Filter") };
			Type type = columnFilter.Column?.DataType ?? typeof(string);
			Type core = Nullable.GetUnderlyingType(type) ?? type;
			FilterMenuTool sub;
			if (core == typeof(DateTime))
			{
				sub = new FilterMenuTool("DateFilters", "Date Filters");
				foreach (string id in new[] { "Equals", "Before", "After", "Between", "Tomorrow", "Today", "Yesterday", "NextWeek", "ThisWeek", "LastWeek", "NextMonth", "ThisMonth", "LastMonth", "NextQuarter", "ThisQuarter", "LastQuarter", "NextYear", "ThisYear", "LastYear", "YearToDate" })
					sub.Tools.Add(new FilterTool(id, id));
			}
			else if (core.IsPrimitive || core == typeof(decimal))
			{
				sub = new FilterMenuTool("NumberFilters", "Number Filters");
				foreach (string id in new[] { "Equals", "NotEquals", "GreaterThan", "GreaterThanOrEqualTo", "LessThan", "LessThanOrEqualTo", "Between" })
					sub.Tools.Add(new FilterTool(id, id));
			}
			else
			{
				sub = new FilterMenuTool("TextFilters", "Text Filters");
				foreach (string id in new[] { "Equals", "NotEquals", "StartsWith", "EndsWith", "Contains", "DoesNotContain" })
					sub.Tools.Add(new FilterTool(id, id));
			}
			items.Add(sub);
			items.Add(new FilterTool("CustomFilter", "Custom Filter") { IsFirstInGroup = true });
			this.AfterMenuPopulate?.Invoke(this, new AfterMenuPopulateEventArgs(columnFilter, items));
			return items;
		}

		/// <summary>
		/// Nothing is displayed in this stub: the menu is only built, passed to AfterMenuPopulate
		/// and returned. ViewStyle, UseOsThemes and OperandListFilterBehavior are never read. The
		/// Infragistics provider opens its own filter menu for the column.
		/// </summary>
		IList UltraWinGrid.IFilterUIProvider.Show(UltraWinGrid.ColumnFilter columnFilter) { return this.PopulateMenu(columnFilter); }
	}
}

namespace Infragistics.Win.UltraWinToolTip
{
	using ToolTip = System.Windows.Forms.ToolTip;

	public class UltraToolTipInfo
	{
		public UltraToolTipInfo() { }

		public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
		{
			this.ToolTipText = toolTipText;
			this.ToolTipImage = toolTipImage;
			this.ToolTipTitle = toolTipTitle;
			this.Enabled = enabled;
		}

		public string ToolTipText { get; set; }
		public string ToolTipTitle { get; set; }
		public ToolTipImage ToolTipImage { get; set; }
		public DefaultableBoolean Enabled { get; set; }
		public AppearanceBase Appearance { get; set; } = new Appearance();
	}

	/// <summary>Keeps the tool tip of each control and shows it with a WinForms tool tip.</summary>
	public class UltraToolTipManager : Component
	{
		private readonly Dictionary<Control, UltraToolTipInfo> tips = new Dictionary<Control, UltraToolTipInfo>();
		private readonly ToolTip toolTip = new ToolTip();
		private bool enabled = true;

		public UltraToolTipManager() { }
		public UltraToolTipManager(IContainer container) { container?.Add(this); }

		public Control ContainingControl { get; set; }
		public ToolTipDisplayStyle DisplayStyle { get { return this.toolTip.IsBalloon ? ToolTipDisplayStyle.BalloonTip : ToolTipDisplayStyle.Standard; } set { this.toolTip.IsBalloon = value == ToolTipDisplayStyle.BalloonTip; } }
		public int AutoPopDelay { get { return this.toolTip.AutoPopDelay; } set { this.toolTip.AutoPopDelay = value; } }
		public int InitialDelay { get { return this.toolTip.InitialDelay; } set { this.toolTip.InitialDelay = value; } }
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.toolTip.Active = value; } }

		public void SetUltraToolTip(Control control, UltraToolTipInfo info)
		{
			if (info == null) { this.tips.Remove(control); this.toolTip.SetToolTip(control, null); return; }
			this.tips[control] = info;
			// Only the text reaches the WinForms tool tip here. The info's title, image,
			// appearance and its own Enabled value are ignored, and so is ContainingControl. The
			// Infragistics manager draws its own tip and shows the title and image.
			this.toolTip.SetToolTip(control, info.ToolTipText);
		}

		public UltraToolTipInfo GetUltraToolTip(Control control)
		{
			UltraToolTipInfo info;
			if (!this.tips.TryGetValue(control, out info))
				this.tips[control] = info = new UltraToolTipInfo();
			return info;
		}

		/// <summary>Shows the tip of <paramref name="control"/> (re-reading its text).</summary>
		public void ShowToolTip(Control control)
		{
			UltraToolTipInfo info;
			if (this.enabled && this.tips.TryGetValue(control, out info))
				this.toolTip.Show(info.ToolTipText ?? string.Empty, control);
		}

		public void HideToolTip()
		{
			foreach (Control control in this.tips.Keys)
				this.toolTip.Hide(control);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) this.toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	public enum DayOfWeekEnum { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }

	public class YearInfo
	{
		internal YearInfo(int yearNumber) { this.YearNumber = yearNumber; }
		public int YearNumber { get; }
	}

	public class DayOfWeekInfo
	{
		internal DayOfWeekInfo(System.DayOfWeek day) { this.DayOfTheWeek = (DayOfWeekEnum)(int)day; }
		public DayOfWeekEnum DayOfTheWeek { get; }
	}

	public class Day
	{
		private readonly UltraCalendarInfo calendarInfo;
		internal Day(DateTime date) { this.Date = date.Date; }
		internal Day(DateTime date, UltraCalendarInfo calendarInfo) : this(date) { this.calendarInfo = calendarInfo; }
		public DateTime Date { get; }
		public DayOfWeekInfo DayOfWeek { get { return new DayOfWeekInfo(this.Date.DayOfWeek); } }
		/// <summary>True while the day lies in a selected range of its calendar.</summary>
		public bool Selected { get { return this.calendarInfo != null && this.calendarInfo.SelectedDateRanges.Contains(this.Date); } }
	}

	public class Month
	{
		internal Month(UltraCalendarInfo calendarInfo, int monthNumber, int year)
		{
			this.CalendarInfo = calendarInfo;
			this.MonthNumber = monthNumber;
			this.Year = new YearInfo(year);
		}

		public UltraCalendarInfo CalendarInfo { get; }
		public int MonthNumber { get; }
		public YearInfo Year { get; }
		public DateTime FirstDay { get { return new DateTime(this.Year.YearNumber, this.MonthNumber, 1); } }
		public Month AddMonths(int count) { DateTime d = this.FirstDay.AddMonths(count); return this.CalendarInfo.GetMonth(d.Month, d.Year); }
	}

	/// <summary>A run of whole days.</summary>
	public class DateRange
	{
		public DateRange(DateTime startDate, DateTime endDate)
		{
			this.StartDate = startDate.Date <= endDate.Date ? startDate.Date : endDate.Date;
			this.EndDate = startDate.Date <= endDate.Date ? endDate.Date : startDate.Date;
		}

		public DateTime StartDate { get; }
		public DateTime EndDate { get; }

		public Day[] Days
		{
			get
			{
				List<Day> days = new List<Day>();
				for (DateTime d = this.StartDate; d <= this.EndDate; d = d.AddDays(1)) days.Add(new Day(d));
				return days.ToArray();
			}
		}

		public bool Contains(DateTime date) { return date.Date >= this.StartDate && date.Date <= this.EndDate; }
	}

	/// <summary>Selected date ranges of a calendar; changes raise the owner's AfterSelectedDateRangeChange.</summary>
	public class SelectedDateRanges : IEnumerable<DateRange>
	{
		private readonly List<DateRange> ranges = new List<DateRange>();
		private readonly Action changed;

		internal SelectedDateRanges(Action changed) { this.changed = changed; }

		public int Count { get { return this.ranges.Count; } }
		public DateRange this[int index] { get { return this.ranges[index]; } }

		public DateRange[] All
		{
			get { return this.ranges.ToArray(); }
			set { this.ranges.Clear(); if (value != null) this.ranges.AddRange(value); this.changed?.Invoke(); }
		}

		public void Add(DateTime date) { this.Add(date, date); }

		public void Add(DateTime date, bool addToExisting)
		{
			if (!addToExisting) this.ranges.Clear();
			this.ranges.Add(new DateRange(date, date));
			this.changed?.Invoke();
		}

		public void Add(DateTime startDate, DateTime endDate)
		{
			this.ranges.Add(new DateRange(startDate, endDate));
			this.changed?.Invoke();
		}

		public void Clear()
		{
			if (this.ranges.Count == 0) return;
			this.ranges.Clear();
			this.changed?.Invoke();
		}

		public bool Contains(DateTime date) { foreach (DateRange r in this.ranges) if (r.Contains(date)) return true; return false; }
		public IEnumerator<DateRange> GetEnumerator() { return this.ranges.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.ranges.GetEnumerator(); }
	}

	public class DataBindingsInfo
	{
		public Control BindingContextControl { get; set; }
		public object DataSource { get; set; }
		public string DataMember { get; set; }
	}

	/// <summary>Calendar data shared by schedule controls: selection and months.</summary>
	public class UltraCalendarInfo : Component, IUltraComponent
	{
		public bool DesignerChangeNotificationsEnabled { get; set; } = true;
		public UltraCalendarInfo() { this.Init(); }
		public UltraCalendarInfo(IContainer container) { container?.Add(this); this.Init(); }

		private void Init()
		{
			this.SelectedDateRanges = new SelectedDateRanges(() => this.AfterSelectedDateRangeChange?.Invoke(this, EventArgs.Empty));
			this.AlternateSelectedDateRanges = new SelectedDateRanges(null);
		}

		public event EventHandler AfterSelectedDateRangeChange;

		public SelectedDateRanges SelectedDateRanges { get; private set; }
		public SelectedDateRanges AlternateSelectedDateRanges { get; private set; }
		public int MaxSelectedDays { get; set; }
		public DataBindingsInfo DataBindingsForAppointments { get; } = new DataBindingsInfo();
		public DataBindingsInfo DataBindingsForOwners { get; } = new DataBindingsInfo();

		public Month GetMonth(DateTime date) { return new Month(this, date.Month, date.Year); }
		public Month GetMonth(int month, int year) { return new Month(this, month, year); }
		/// <summary>
		/// Here create is ignored and a new Day is made on every call. The Infragistics calendar
		/// info keeps its day objects and returns null for a day that does not exist yet when
		/// create is false.
		/// </summary>
		public Day GetDay(DateTime date, bool create) { return new Day(date, this); }
	}

	public class UltraCalendarLook : Component
	{
		public UltraCalendarLook() { }
		public UltraCalendarLook(IContainer container) { container?.Add(this); }
		public AppearanceBase DayAppearance { get; set; } = new Appearance();
	}

	public class BeforeMonthScrollEventArgs : CancelEventArgs
	{
		public BeforeMonthScrollEventArgs(Month newFirstMonth) { this.NewFirstMonth = newFirstMonth; }
		public Month NewFirstMonth { get; }
	}

	public delegate void BeforeMonthScrollEventHandler(object sender, BeforeMonthScrollEventArgs e);

	/// <summary>Grid of months (MonthDimensions columns by rows), each with six weeks of days.</summary>
	public class UltraMonthViewMulti : UltraControlBase, IUltraControl
	{
		private UltraCalendarInfo calendarInfo;
		private Month firstMonth;

		public event BeforeMonthScrollEventHandler BeforeMonthScroll;

		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo ?? (this.calendarInfo = new UltraCalendarInfo()); }
			set { this.calendarInfo = value; this.firstMonth = null; }
		}

		/// <summary>
		/// Of these settings, only MonthDimensions is read in this stub, and only by
		/// GetDayFromPoint. CalendarLook, both filters, the month and year scroll-button settings,
		/// AllowMonthPopup, AutoAppointmentDialog and UseAlternateSelectedDateRanges are only
		/// stored. The Infragistics month view uses them to draw and to handle the mouse.
		/// </summary>
		public UltraCalendarLook CalendarLook { get; set; } = new UltraCalendarLook();
		public IUIElementDrawFilter DrawFilter { get; set; }
		public IUIElementCreationFilter CreationFilter { get; set; }
		public Size MonthDimensions { get; set; } = new Size(2, 1);
		public DefaultableBoolean MonthScrollButtonsVisible { get; set; }
		public DefaultableBoolean YearScrollButtonsVisible { get; set; }
		public bool AllowMonthPopup { get; set; } = true;
		public bool AutoAppointmentDialog { get; set; } = true;
		public bool UseAlternateSelectedDateRanges { get; set; }

		public Month FirstMonth
		{
			get { return this.firstMonth ?? (this.firstMonth = this.CalendarInfo.GetMonth(DateTime.Today)); }
			set { this.firstMonth = value; this.Invalidate(); }
		}

		/// <summary>Scrolls by <paramref name="months"/> unless BeforeMonthScroll cancels.</summary>
		public void ScrollMonths(int months)
		{
			Month target = this.FirstMonth.AddMonths(months);
			BeforeMonthScrollEventArgs args = new BeforeMonthScrollEventArgs(target);
			this.BeforeMonthScroll?.Invoke(this, args);
			if (!args.Cancel) this.FirstMonth = target;
		}

		/// <summary>The day drawn at <paramref name="point"/>, or null outside the day cells.</summary>
		public Day GetDayFromPoint(Point point)
		{
			int columns = Math.Max(1, this.MonthDimensions.Width), rows = Math.Max(1, this.MonthDimensions.Height);
			int monthWidth = this.ClientSize.Width / columns, monthHeight = this.ClientSize.Height / rows;
			if (monthWidth <= 0 || monthHeight <= 0 || point.X < 0 || point.Y < 0) return null;
			int col = point.X / monthWidth, row = point.Y / monthHeight;
			if (col >= columns || row >= rows) return null;
			int localX = point.X - col * monthWidth, localY = point.Y - row * monthHeight;
			int cellHeight = monthHeight / 8;
			int week = localY / Math.Max(1, cellHeight) - 2;
			int weekday = localX * 7 / monthWidth;
			if (week < 0 || week > 5) return null;
			DateTime first = this.FirstMonth.AddMonths(row * columns + col).FirstDay;
			int offset = ((int)first.DayOfWeek + 6) % 7;
			DateTime date = first.AddDays(week * 7 + weekday - offset);
			return date.Month == first.Month ? this.CalendarInfo.GetDay(date, true) : null;
		}
	}
}

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>Column of a band of an <see cref="UltraDataSource"/>.</summary>
	public class UltraDataColumn : KeyedSubObjectBase
	{
		public UltraDataColumn() { }
		public UltraDataColumn(string key) : base(key) { }
		public Type DataType { get; set; } = typeof(string);
		public object DefaultValue { get; set; }
		public DefaultableBoolean AllowDBNull { get; set; }
		public UltraDataBand Band { get; internal set; }
	}

	public class UltraDataColumnsCollection : KeyedSubObjectsCollectionBase<UltraDataColumn>
	{
		private readonly UltraDataBand band;
		internal UltraDataColumnsCollection(UltraDataBand band) { this.band = band; }

		public UltraDataColumn Add(string key) { return this.Add(key, typeof(string)); }
		public UltraDataColumn Add(string key, Type dataType) { return this.AddKeyed(new UltraDataColumn(key) { DataType = dataType }); }
		public void AddRange(object[] columns) { foreach (UltraDataColumn column in columns) this.AddKeyed(column); }
		protected override void OnItemAdded(UltraDataColumn item) { item.Band = this.band; }
	}

	public class UltraDataBandsCollection : KeyedSubObjectsCollectionBase<UltraDataBand>
	{
		private readonly UltraDataBand parent;
		internal UltraDataBandsCollection(UltraDataBand parent) { this.parent = parent; }

		public UltraDataBand Add(string key) { return this.AddKeyed(new UltraDataBand(key)); }
		public void AddRange(object[] bands) { foreach (UltraDataBand band in bands) this.AddKeyed(band); }
		protected override void OnItemAdded(UltraDataBand item) { item.ParentBand = this.parent; }
	}

	/// <summary>Schema of one level of an <see cref="UltraDataSource"/>: its columns and child bands.</summary>
	public class UltraDataBand : KeyedSubObjectBase
	{
		public UltraDataBand() : this(null) { }

		public UltraDataBand(string key) : base(key)
		{
			this.Columns = new UltraDataColumnsCollection(this);
			this.ChildBands = new UltraDataBandsCollection(this);
		}

		public UltraDataColumnsCollection Columns { get; }
		public UltraDataBandsCollection ChildBands { get; }
		public UltraDataBand ParentBand { get; internal set; }
	}

	/// <summary>Row of an <see cref="UltraDataSource"/>: cell values by column, and child rows per child band.</summary>
	public class UltraDataRow
	{
		private readonly Dictionary<UltraDataColumn, object> values = new Dictionary<UltraDataColumn, object>();
		private readonly Dictionary<UltraDataBand, UltraDataRowsCollection> childRows = new Dictionary<UltraDataBand, UltraDataRowsCollection>();

		private object[] pendingValues;

		internal UltraDataRow(UltraDataRowsCollection parentCollection) { this.ParentCollection = parentCollection; }

		/// <summary>A row written by the designer: column keys and values in turn; it takes them when added to a rows collection.</summary>
		public UltraDataRow(object[] keysAndValues) { this.pendingValues = keysAndValues; }

		public UltraDataRowsCollection ParentCollection { get; private set; }

		internal void Attach(UltraDataRowsCollection parentCollection)
		{
			if (this.ParentCollection != null) throw new InvalidOperationException("The row already belongs to a rows collection.");
			this.ParentCollection = parentCollection;
			object[] pending = this.pendingValues;
			this.pendingValues = null;
			if (pending != null)
				for (int i = 0; i + 1 < pending.Length; i += 2)
					this.values[this.Band.Columns[(string)pending[i]]] = pending[i + 1];
		}
		public UltraDataBand Band { get { return this.ParentCollection.Band; } }
		public UltraDataRow ParentRow { get { return this.ParentCollection.ParentRow; } }
		public int Index { get { return this.ParentCollection.IndexOf(this); } }
		public object Tag { get; set; }

		public object this[string columnKey] { get { return this.GetCellValue(this.Band.Columns[columnKey]); } set { this.SetCellValue(this.Band.Columns[columnKey], value); } }
		public object this[int columnIndex] { get { return this.GetCellValue(this.Band.Columns[columnIndex]); } set { this.SetCellValue(this.Band.Columns[columnIndex], value); } }
		public void SetCellValue(int columnIndex, object value) { this.SetCellValue(this.Band.Columns[columnIndex], value); }

		public object GetCellValue(UltraDataColumn column)
		{
			object value;
			return this.values.TryGetValue(column, out value) ? value : column.DefaultValue;
		}

		internal void SetCellValueSilently(UltraDataColumn column, object value) { this.values[column] = value; }

		public void SetCellValue(UltraDataColumn column, object value)
		{
			this.values[column] = value;
			this.ParentCollection.OnRowChanged(this);
		}

		public void SetCellValue(string columnKey, object value) { this.SetCellValue(this.Band.Columns[columnKey], value); }

		public UltraDataRowsCollection GetChildRows(UltraDataBand childBand)
		{
			UltraDataRowsCollection rows;
			if (!this.childRows.TryGetValue(childBand, out rows))
				this.childRows[childBand] = rows = new UltraDataRowsCollection(childBand, this);
			return rows;
		}

		public UltraDataRowsCollection GetChildRows(int childBandIndex) { return this.GetChildRows(this.Band.ChildBands[childBandIndex]); }
		public UltraDataRowsCollection GetChildRows(string childBandKey) { return this.GetChildRows(this.Band.ChildBands[childBandKey]); }
	}

	/// <summary>Rows of one band under one parent row; bindable, with the band's columns and child bands as properties.</summary>
	public class UltraDataRowsCollection : IBindingList, ITypedList, IEnumerable<UltraDataRow>
	{
		private readonly List<UltraDataRow> rows = new List<UltraDataRow>();
		private readonly UltraDataSource source;

		internal UltraDataRowsCollection(UltraDataBand band, UltraDataRow parentRow, UltraDataSource source = null)
		{
			this.Band = band;
			this.ParentRow = parentRow;
			this.source = source;
		}

		public event ListChangedEventHandler ListChanged;

		public UltraDataBand Band { get; }
		public UltraDataRow ParentRow { get; }
		public int Count { get { return this.rows.Count; } }
		public UltraDataRow this[int index] { get { return this.rows[index]; } }
		private UltraDataSource Source { get { return this.source ?? this.ParentRow?.ParentCollection.Source; } }

		public UltraDataRow Add() { return this.Insert(this.rows.Count, null); }
		public UltraDataRow Add(object[] cellValues) { return this.Insert(this.rows.Count, cellValues); }

		/// <summary>Adds a row; with <paramref name="suppressNotification"/> the bound controls are not told.</summary>
		public UltraDataRow Add(bool suppressNotification, object[] cellValues)
		{
			if (!suppressNotification) return this.Add(cellValues);
			UltraDataRow row = new UltraDataRow(this);
			this.rows.Add(row);
			for (int i = 0; i < cellValues.Length && i < this.Band.Columns.Count; i++) row.SetCellValueSilently(this.Band.Columns[i], cellValues[i]);
			return row;
		}

		/// <summary>Adds rows made with the designer's row constructor.</summary>
		public void AddRange(object[] rows)
		{
			foreach (UltraDataRow row in rows)
			{
				row.Attach(this);
				this.rows.Add(row);
			}
			this.Raise(ListChangedType.Reset, -1);
		}

		public UltraDataRow Insert(int index, object[] cellValues)
		{
			UltraDataRow row = new UltraDataRow(this);
			this.rows.Insert(index, row);
			if (cellValues != null)
				for (int i = 0; i < cellValues.Length && i < this.Band.Columns.Count; i++)
					row.SetCellValue(this.Band.Columns[i], cellValues[i]);
			this.Raise(ListChangedType.ItemAdded, index);
			return row;
		}

		public bool Remove(UltraDataRow row)
		{
			int index = this.rows.IndexOf(row);
			if (index < 0) return false;
			this.RemoveAt(index);
			return true;
		}

		public void RemoveAt(int index)
		{
			this.rows.RemoveAt(index);
			this.Raise(ListChangedType.ItemDeleted, index);
		}

		public void Clear()
		{
			this.rows.Clear();
			this.Raise(ListChangedType.Reset, -1);
		}

		public int IndexOf(UltraDataRow row) { return this.rows.IndexOf(row); }

		internal void OnRowChanged(UltraDataRow row) { this.Raise(ListChangedType.ItemChanged, this.rows.IndexOf(row)); }

		private void Raise(ListChangedType type, int index)
		{
			if (this.Source != null && this.Source.NotificationsSuspended) return;
			this.ListChanged?.Invoke(this, new ListChangedEventArgs(type, index));
		}

		internal void RaiseReset() { this.ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1)); }

		public IEnumerator<UltraDataRow> GetEnumerator() { return this.rows.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.rows.GetEnumerator(); }

		PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			UltraDataBand band = this.Band;
			if (listAccessors != null)
				foreach (PropertyDescriptor accessor in listAccessors)
					if (accessor is ChildBandDescriptor child) band = child.ChildBand;
			List<PropertyDescriptor> props = new List<PropertyDescriptor>();
			foreach (UltraDataColumn column in band.Columns) props.Add(new ColumnDescriptor(column));
			foreach (UltraDataBand child in band.ChildBands) props.Add(new ChildBandDescriptor(child));
			return new PropertyDescriptorCollection(props.ToArray());
		}

		string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return this.Band.Key; }

		private sealed class ColumnDescriptor : PropertyDescriptor
		{
			private readonly UltraDataColumn column;
			public ColumnDescriptor(UltraDataColumn column) : base(column.Key, null) { this.column = column; }
			public override Type ComponentType { get { return typeof(UltraDataRow); } }
			public override bool IsReadOnly { get { return false; } }
			public override Type PropertyType { get { return this.column.DataType; } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return ((UltraDataRow)component).GetCellValue(this.column); }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { ((UltraDataRow)component).SetCellValue(this.column, value); }
			public override bool ShouldSerializeValue(object component) { return false; }
		}

		private sealed class ChildBandDescriptor : PropertyDescriptor
		{
			public ChildBandDescriptor(UltraDataBand band) : base(band.Key, null) { this.ChildBand = band; }
			public UltraDataBand ChildBand { get; }
			public override Type ComponentType { get { return typeof(UltraDataRow); } }
			public override bool IsReadOnly { get { return true; } }
			public override Type PropertyType { get { return typeof(UltraDataRowsCollection); } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return ((UltraDataRow)component).GetChildRows(this.ChildBand); }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { }
			public override bool ShouldSerializeValue(object component) { return false; }
		}

		object IList.this[int index] { get { return this.rows[index]; } set { throw new NotSupportedException(); } }
		bool IList.IsReadOnly { get { return false; } }
		bool IList.IsFixedSize { get { return false; } }
		int IList.Add(object value) { this.Add(); return this.rows.Count - 1; }
		bool IList.Contains(object value) { return value is UltraDataRow r && this.rows.Contains(r); }
		int IList.IndexOf(object value) { return value is UltraDataRow r ? this.rows.IndexOf(r) : -1; }
		void IList.Insert(int index, object value) { this.Insert(index, null); }
		void IList.Remove(object value) { if (value is UltraDataRow r) this.Remove(r); }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)this.rows).CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this.rows; } }
		bool IBindingList.AllowNew { get { return this.Source == null || this.Source.AllowAdd; } }
		bool IBindingList.AllowEdit { get { return true; } }
		bool IBindingList.AllowRemove { get { return this.Source == null || this.Source.AllowDelete; } }
		bool IBindingList.SupportsChangeNotification { get { return true; } }
		bool IBindingList.SupportsSearching { get { return false; } }
		bool IBindingList.SupportsSorting { get { return false; } }
		bool IBindingList.IsSorted { get { return false; } }
		PropertyDescriptor IBindingList.SortProperty { get { return null; } }
		ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
		object IBindingList.AddNew() { return this.Add(); }
		void IBindingList.AddIndex(PropertyDescriptor property) { }
		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
		int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
		void IBindingList.RemoveIndex(PropertyDescriptor property) { }
		void IBindingList.RemoveSort() { }
	}

	/// <summary>In-memory hierarchical data source: a root band schema and its rows.</summary>
	public class UltraDataSource : Component, IListSource, ISupportInitialize, IUltraComponent, IDataSourceDesignInfo
	{
		public bool DesignerChangeNotificationsEnabled { get; set; } = true;
		bool IDataSourceDesignInfo.Initializing { get; set; }

		/// <summary>Back to a single empty band without rows.</summary>
		public void Reset() { this.Init(); this.Rows.RaiseReset(); }

		public UltraDataSource() { this.Init(); }
		public UltraDataSource(IContainer container) { container?.Add(this); this.Init(); }

		private void Init()
		{
			this.Band = new UltraDataBand("Band 0");
			this.Rows = new UltraDataRowsCollection(this.Band, null, this);
		}

		public UltraDataBand Band { get; private set; }
		public UltraDataRowsCollection Rows { get; private set; }
		public bool AllowAdd { get; set; } = true;
		public bool AllowDelete { get; set; } = true;
		internal bool NotificationsSuspended { get; private set; }

		public void SuspendBindingNotifications() { this.NotificationsSuspended = true; }

		public void ResumeBindingNotifications()
		{
			this.NotificationsSuspended = false;
			this.Rows.RaiseReset();
		}

		bool IListSource.ContainsListCollection { get { return false; } }
		IList IListSource.GetList() { return this.Rows; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
