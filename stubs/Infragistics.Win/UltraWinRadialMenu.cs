// Stand-in for Infragistics.Win.UltraWinRadialMenu (radial menu, its tools and wedge layout, XML persistence), written from this repository's callers (fragment Infragistics.Win.Design's radial menu designer).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Shared;
using Infragistics.Win.UltraWinRadialMenu.Shared;

namespace Infragistics.Win.UltraWinRadialMenu
{
	public enum PropertyIds { Tools, CenterTool, Expanded, MenuSettings, ImageList, OwningControl }
	public enum ToolPropertyIds { Key, Text, Visible, VisiblePosition, WedgeSpan, Checkable, Checked, Value, Tools, ToolSettings, ValueList, Color }

	[Flags]
	public enum OneNoteMxColorCategories { None = 0, BackColor = 1, ForeColor = 2, Highlight = 4 }

	public class RadialMenuToolClickEventArgs : EventArgs
	{
		public RadialMenuToolClickEventArgs(RadialMenuTool tool) { this.Tool = tool; }
		public RadialMenuTool Tool { get; }
	}

	public class RadialMenuAddNewToolButtonClickEventArgs : EventArgs
	{
		public RadialMenuAddNewToolButtonClickEventArgs(int visiblePosition) { this.VisiblePosition = visiblePosition; }
		/// <summary>The free wedge whose add button was clicked.</summary>
		public int VisiblePosition { get; }
	}

	public delegate void RadialMenuToolClickEventHandler(object sender, RadialMenuToolClickEventArgs e);
	public delegate void RadialMenuAddNewToolButtonClickEventHandler(object sender, RadialMenuAddNewToolButtonClickEventArgs e);

	/// <summary>Settings a tool shows with (its appearance).</summary>
	public class RadialMenuToolSettings : SubObjectBase
	{
		public Appearance Appearance { get; } = new Appearance();
	}

	/// <summary>A tool of the menu: a wedge of its parent's ring, itself the center of its child tools.</summary>
	public class RadialMenuTool : KeyedSubObjectBase
	{
		private string text;
		private bool visible = true, checkable;
		private int visiblePosition = -1, wedgeSpan = 1;

		public RadialMenuTool() : this(null) { }
		public RadialMenuTool(string key) : base(key)
		{
			this.Tools = new RadialMenuToolsCollection(this);
			this.HookChild(this.Tools, ToolPropertyIds.Tools);
		}

		public override string Key { get { return base.Key; } set { if (base.Key == value) return; base.Key = value; this.NotifyPropChange(ToolPropertyIds.Key); } }
		public string Text { get { return this.text; } set { if (this.text == value) return; this.text = value; this.NotifyPropChange(ToolPropertyIds.Text); } }
		public bool Visible { get { return this.visible; } set { if (this.visible == value) return; this.visible = value; this.NotifyPropChange(ToolPropertyIds.Visible); } }
		public bool Checkable { get { return this.checkable; } set { if (this.checkable == value) return; this.checkable = value; this.NotifyPropChange(ToolPropertyIds.Checkable); } }
		/// <summary>The wedge the tool asks for, -1 for the next free one.</summary>
		public int VisiblePosition { get { return this.visiblePosition; } set { if (this.visiblePosition == value) return; this.visiblePosition = value; this.NotifyPropChange(ToolPropertyIds.VisiblePosition); } }
		public int WedgeSpan { get { return this.wedgeSpan; } set { if (value < 1) throw new ArgumentOutOfRangeException(nameof(value)); if (this.wedgeSpan == value) return; this.wedgeSpan = value; this.NotifyPropChange(ToolPropertyIds.WedgeSpan); } }
		public RadialMenuToolSettings ToolSettings { get; } = new RadialMenuToolSettings();
		public RadialMenuToolsCollection Tools { get; }
		public RadialMenuToolsCollection ParentCollection { get; internal set; }
		/// <summary>Set by the designer on the tool it shows as active.</summary>
		public bool DrawsFocusRect { get; set; }

		private UltraRadialMenu Menu { get { return this.ParentCollection?.Menu; } }

		/// <summary>The wedge the tool takes in its parent's ring, -1 when it has none (hidden, or no room).</summary>
		public int VisiblePositionResolved
		{
			get
			{
				RadialMenuToolsCollection parent = this.ParentCollection;
				if (parent == null || !this.visible) return -1;
				return parent.ResolvePositions(this.Menu?.MenuSettings.WedgeCount ?? 8).TryGetValue(this, out int position) ? position : -1;
			}
		}

		public int WedgeSpanResolved { get { return Math.Min(this.wedgeSpan, this.Menu?.MenuSettings.WedgeCount ?? this.wedgeSpan); } }

		/// <summary>A copy of the tool with its child tools (not in any collection).</summary>
		public virtual RadialMenuTool Clone()
		{
			RadialMenuTool copy = (RadialMenuTool)Activator.CreateInstance(this.GetType());
			copy.CopyFrom(this);
			return copy;
		}

		protected virtual void CopyFrom(RadialMenuTool source)
		{
			this.Key = source.Key;
			this.text = source.text;
			this.visible = source.visible;
			this.checkable = source.checkable;
			this.visiblePosition = source.visiblePosition;
			this.wedgeSpan = source.wedgeSpan;
			this.ToolSettings.Appearance.Image = source.ToolSettings.Appearance.Image;
			this.tagValue = source.tagValue;
			foreach (RadialMenuTool child in source.Tools) this.Tools.Add(child.Clone());
		}

		public override string ToString() { return this.text ?? this.Key ?? base.ToString(); }
	}

	public abstract class RadialMenuNumericToolBase : RadialMenuTool
	{
		private double value;
		protected RadialMenuNumericToolBase() { }
		protected RadialMenuNumericToolBase(string key) : base(key) { }
		public double Value { get { return this.value; } set { if (this.value == value) return; this.value = value; this.NotifyPropChange(ToolPropertyIds.Value); } }
		protected override void CopyFrom(RadialMenuTool source) { base.CopyFrom(source); this.value = ((RadialMenuNumericToolBase)source).value; }
	}

	/// <summary>Tool keeping a number; its child gauge lets the user pick one.</summary>
	public class RadialMenuNumericTool : RadialMenuNumericToolBase
	{
		public RadialMenuNumericTool() { }
		public RadialMenuNumericTool(string key) : base(key) { }
	}

	public class NumericGaugeToolTickmark
	{
		public NumericGaugeToolTickmark(double value) { this.Value = value; }
		public double Value { get; set; }
		public bool ShowLabel { get; set; } = true;
	}

	public class NumericGaugeToolTickmarksCollection : List<NumericGaugeToolTickmark>
	{
		public new NumericGaugeToolTickmark Add(double value) { NumericGaugeToolTickmark tickmark = new NumericGaugeToolTickmark(value); base.Add(tickmark); return tickmark; }
	}

	/// <summary>Gauge of tick marks to pick a numeric value from.</summary>
	public class RadialMenuNumericGaugeTool : RadialMenuNumericToolBase
	{
		public RadialMenuNumericGaugeTool() { }
		public RadialMenuNumericGaugeTool(string key) : base(key) { }
		public NumericGaugeToolTickmarksCollection Tickmarks { get; } = new NumericGaugeToolTickmarksCollection();

		protected override void CopyFrom(RadialMenuTool source)
		{
			base.CopyFrom(source);
			foreach (NumericGaugeToolTickmark t in ((RadialMenuNumericGaugeTool)source).Tickmarks) this.Tickmarks.Add(t.Value).ShowLabel = t.ShowLabel;
		}
	}

	/// <summary>Tool whose children are the items of a value list.</summary>
	public class RadialMenuListTool : RadialMenuTool
	{
		private ValueList valueList;
		public RadialMenuListTool() { }
		public RadialMenuListTool(string key) : base(key) { }
		public ValueList ValueList { get { return this.valueList; } set { if (this.valueList == value) return; this.valueList = value; this.NotifyPropChange(ToolPropertyIds.ValueList); } }
		protected override void CopyFrom(RadialMenuTool source) { base.CopyFrom(source); this.valueList = ((RadialMenuListTool)source).valueList; }
	}

	/// <summary>List tool of the installed font names.</summary>
	public class RadialMenuFontListTool : RadialMenuListTool
	{
		public RadialMenuFontListTool() { }
		public RadialMenuFontListTool(string key) : base(key)
		{
			ValueList list = new ValueList();
			foreach (FontFamily family in FontFamily.Families) list.ValueListItems.Add(family.Name, family.Name);
			this.ValueList = list;
		}
	}

	/// <summary>Tool showing one colour.</summary>
	public class RadialMenuColorWellTool : RadialMenuTool
	{
		private Color color;
		public RadialMenuColorWellTool() { }
		public RadialMenuColorWellTool(string key, Color color) : base(key) { this.color = color; }
		public Color Color { get { return this.color; } set { if (this.color == value) return; this.color = value; this.NotifyPropChange(ToolPropertyIds.Color); } }
		protected override void CopyFrom(RadialMenuTool source) { base.CopyFrom(source); this.color = ((RadialMenuColorWellTool)source).color; }
	}

	/// <summary>Tool whose children are colour wells (in categories for the OneNote style).</summary>
	public class RadialMenuColorTool : RadialMenuTool
	{
		public RadialMenuColorTool() { }
		public RadialMenuColorTool(string key) : base(key) { }
	}

	public class RadialMenuToolsCollection : KeyedSubObjectsCollectionBase<RadialMenuTool>
	{
		internal RadialMenuToolsCollection(RadialMenuTool owner) { this.Owner = owner; }

		public RadialMenuTool Owner { get; }
		internal UltraRadialMenu Menu { get; set; }

		public RadialMenuTool Add(RadialMenuTool tool) { return this.AddKeyed(tool); }
		public RadialMenuTool Add(string key) { return this.AddKeyed(new RadialMenuTool(key)); }

		/// <summary>Throws an ArgumentException when a tool of this collection has the key.</summary>
		public void ValidateKeyDoesNotExist(string key)
		{
			if (!string.IsNullOrEmpty(key) && this.Exists(key))
				throw new ArgumentException("A tool with the key '" + key + "' already exists.", nameof(key));
		}

		protected override Enum ItemsPropId { get { return PropertyIds.Tools; } }

		protected override void OnItemAdded(RadialMenuTool item) { item.ParentCollection = this; item.Tools.SetMenu(this.Menu); this.NotifyPropChange(PropertyIds.Tools); }
		protected override void OnItemRemoved(RadialMenuTool item) { item.ParentCollection = null; item.Tools.SetMenu(null); this.NotifyPropChange(PropertyIds.Tools); }

		internal void SetMenu(UltraRadialMenu menu)
		{
			this.Menu = menu;
			foreach (RadialMenuTool tool in this) tool.Tools.SetMenu(menu);
		}

		/// <summary>Wedges of the visible tools: those asking for a free position get it, the others fill the remaining wedges in order.</summary>
		internal Dictionary<RadialMenuTool, int> ResolvePositions(int wedgeCount)
		{
			Dictionary<RadialMenuTool, int> positions = new Dictionary<RadialMenuTool, int>();
			bool[] used = new bool[wedgeCount];
			bool Fits(int start, int span) { if (start < 0 || start + span > wedgeCount) return false; for (int i = start; i < start + span; i++) if (used[i]) return false; return true; }
			void Take(RadialMenuTool tool, int start) { for (int i = start; i < start + Math.Min(tool.WedgeSpan, wedgeCount); i++) used[i] = true; positions[tool] = start; }
			foreach (RadialMenuTool tool in this.Where(t => t.Visible && t.VisiblePosition >= 0))
				if (Fits(tool.VisiblePosition, Math.Min(tool.WedgeSpan, wedgeCount))) Take(tool, tool.VisiblePosition);
			foreach (RadialMenuTool tool in this.Where(t => t.Visible && !positions.ContainsKey(t)))
				for (int start = 0; start < wedgeCount; start++)
					if (Fits(start, Math.Min(tool.WedgeSpan, wedgeCount))) { Take(tool, start); break; }
			return positions;
		}
	}

	/// <summary>Layout settings of the menu.</summary>
	public class RadialMenuSettings : SubObjectBase
	{
		private int wedgeCount = 8;
		internal RadialMenuSettings(UltraRadialMenu menu) { this.Metrics = new GraphicsPathMenuMetrics(menu); }

		public int WedgeCount { get { return this.wedgeCount; } set { if (value < 1) throw new ArgumentOutOfRangeException(nameof(value)); if (this.wedgeCount == value) return; this.wedgeCount = value; this.NotifyPropChange(PropertyIds.MenuSettings); } }
		public GraphicsPathMenuMetrics Metrics { get; }
	}

	/// <summary>
	/// A menu of tools in wedges around a center tool, shown in its own control (<see cref="RadialMenuForm"/>).
	/// Tool changes are reported by <see cref="PropertyChanged"/>; <see cref="SaveAsXml"/> and <see cref="LoadFromXml"/> copy the tools.
	/// </summary>
	public class UltraRadialMenu : Component, IUltraComponent
	{
		private RadialMenuTool centerTool;
		private bool expanded;
		private Control owningControl;
		private UltraRadialMenuControl control;

		public UltraRadialMenu() : this(null) { }
		public UltraRadialMenu(IContainer container) : this(container, false, false) { }

		/// <summary>A menu for a designer's preview: <paramref name="designerPreview"/> shows the add buttons in free wedges.</summary>
		public UltraRadialMenu(IContainer container, bool designerPreview, bool showAddNewToolButtons)
		{
			container?.Add(this);
			this.IsDesignerPreview = designerPreview;
			this.ShowAddNewToolButtons = showAddNewToolButtons;
			this.MenuSettings = new RadialMenuSettings(this);
			this.MenuSettings.SubObjectPropChanged += info => this.OnSubObjectPropChanged(PropertyIds.MenuSettings, info);
			this.CenterTool = new RadialMenuTool("CenterTool");
		}

		public event RadialMenuToolClickEventHandler ToolClick;
		public event RadialMenuAddNewToolButtonClickEventHandler AddNewToolButtonClick;
		public event PropertyChangedEventHandler PropertyChanged;

		public bool IsDesignerPreview { get; }
		public bool ShowAddNewToolButtons { get; }
		public bool DesignerChangeNotificationsEnabled { get; set; } = true;
		public RadialMenuSettings MenuSettings { get; }
		public ImageList ImageList { get; set; }
		public string About { get { return this.GetType().Assembly.GetName().Version.ToString(); } }

		public Control OwningControl { get { return this.owningControl; } set { if (this.owningControl == value) return; this.owningControl = value; this.NotifyPropChange(PropertyIds.OwningControl, null); } }

		public bool Expanded
		{
			get { return this.expanded; }
			set { if (this.expanded == value) return; this.expanded = value; this.control?.DirtyElements(); this.NotifyPropChange(PropertyIds.Expanded, null); }
		}

		/// <summary>The tool in the middle; its child tools are the wedges shown.</summary>
		public RadialMenuTool CenterTool
		{
			get { return this.centerTool; }
			set
			{
				if (value == null) throw new ArgumentNullException(nameof(value));
				if (this.centerTool == value) return;
				if (this.centerTool != null) this.centerTool.SubObjectPropChanged -= this.OnCenterToolChanged;
				this.centerTool = value;
				value.Tools.SetMenu(this);
				value.SubObjectPropChanged += this.OnCenterToolChanged;
				this.control?.DirtyElements();
				this.NotifyPropChange(PropertyIds.CenterTool, null);
			}
		}

		/// <summary>The control showing the menu.</summary>
		public Control RadialMenuForm { get { return this.control ?? (this.control = new UltraRadialMenuControl(this)); } }

		/// <summary>The center tool's visible tools in wedge order.</summary>
		public IList<RadialMenuTool> VisibleTools
		{
			get { return this.centerTool.Tools.ResolvePositions(this.MenuSettings.WedgeCount).OrderBy(p => p.Value).Select(p => p.Key).ToList(); }
		}

		public RadialMenuTool GetToolAtVisiblePosition(int position)
		{
			foreach (KeyValuePair<RadialMenuTool, int> p in this.centerTool.Tools.ResolvePositions(this.MenuSettings.WedgeCount))
				if (position >= p.Value && position < p.Value + p.Key.WedgeSpanResolved) return p.Key;
			return null;
		}

		public bool TryGetWedgeIndexOfTool(RadialMenuTool tool, out int wedgeIndex)
		{
			wedgeIndex = -1;
			if (tool == null || !this.centerTool.Tools.ResolvePositions(this.MenuSettings.WedgeCount).TryGetValue(tool, out int position)) return false;
			wedgeIndex = position;
			return true;
		}

		/// <summary>The tool whose wedge holds <paramref name="point"/> (control coordinates), or null.</summary>
		public RadialMenuTool GetToolFromPoint(Point point)
		{
			if (this.control == null) return null;
			foreach (UIElement element in this.control.UIElement.ChildElements)
				if (element is RadialMenuToolUIElement toolElement && toolElement.WedgeMetrics.Contains(point, this.control.ClientRectangle))
					return toolElement.Tool;
			return null;
		}

		internal void PerformToolClick(RadialMenuTool tool) { this.ToolClick?.Invoke(this, new RadialMenuToolClickEventArgs(tool)); }
		internal void PerformAddNewToolButtonClick(int position) { this.AddNewToolButtonClick?.Invoke(this, new RadialMenuAddNewToolButtonClickEventArgs(position)); }

		public static RadialMenuTool CreateROYGBIVColorTool(string key, int shades)
		{
			RadialMenuColorTool tool = new RadialMenuColorTool(key);
			Color[] colors = { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo, Color.Violet };
			for (int i = 0; i < colors.Length; i++)
			{
				RadialMenuColorWellTool well = new RadialMenuColorWellTool(key + "_" + colors[i].Name, colors[i]);
				for (int s = 1; s < shades; s++)
				{
					float f = (float)s / shades;
					Color shade = Color.FromArgb((int)(colors[i].R * (1 - f) + 255 * f), (int)(colors[i].G * (1 - f) + 255 * f), (int)(colors[i].B * (1 - f) + 255 * f));
					well.Tools.Add(new RadialMenuColorWellTool(well.Key + "_" + s, shade));
				}
				tool.Tools.Add(well);
			}
			return tool;
		}

		public static RadialMenuTool CreateOneNoteMxColorTool(string key, OneNoteMxColorCategories categories)
		{
			RadialMenuColorTool tool = new RadialMenuColorTool(key);
			foreach (OneNoteMxColorCategories category in new[] { OneNoteMxColorCategories.BackColor, OneNoteMxColorCategories.ForeColor, OneNoteMxColorCategories.Highlight })
				if ((categories & category) != 0)
				{
					RadialMenuTool group = CreateROYGBIVColorTool(key + "_" + category, 8);
					group.Text = category.ToString();
					tool.Tools.Add(group);
				}
			return tool;
		}

		/// <summary>Writes the menu settings and the tool tree as XML.</summary>
		public void SaveAsXml(Stream stream)
		{
			// This stub writes its own element layout, which only its LoadFromXml reads; the
			// library's SaveAsXml writes a different serialized format, so files do not move
			// between the two.
			using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { CloseOutput = false }))
			{
				writer.WriteStartElement("UltraRadialMenu");
				writer.WriteAttributeString("WedgeCount", this.MenuSettings.WedgeCount.ToString(System.Globalization.CultureInfo.InvariantCulture));
				WriteTool(writer, this.centerTool);
				writer.WriteEndElement();
			}
		}

		/// <summary>Replaces the menu settings and tools with those written by <see cref="SaveAsXml"/>.</summary>
		public void LoadFromXml(Stream stream)
		{
			XmlDocument document = new XmlDocument();
			document.Load(stream);
			XmlElement root = document.DocumentElement;
			this.MenuSettings.WedgeCount = int.Parse(root.GetAttribute("WedgeCount"), System.Globalization.CultureInfo.InvariantCulture);
			this.CenterTool = ReadTool((XmlElement)root.SelectSingleNode("Tool"));
		}

		private static void WriteTool(XmlWriter writer, RadialMenuTool tool)
		{
			writer.WriteStartElement("Tool");
			writer.WriteAttributeString("Type", tool.GetType().FullName);
			if (tool.Key != null) writer.WriteAttributeString("Key", tool.Key);
			if (tool.Text != null) writer.WriteAttributeString("Text", tool.Text);
			writer.WriteAttributeString("Visible", XmlConvert.ToString(tool.Visible));
			writer.WriteAttributeString("Checkable", XmlConvert.ToString(tool.Checkable));
			writer.WriteAttributeString("VisiblePosition", XmlConvert.ToString(tool.VisiblePosition));
			writer.WriteAttributeString("WedgeSpan", XmlConvert.ToString(tool.WedgeSpan));
			if (tool is RadialMenuNumericToolBase numeric) writer.WriteAttributeString("Value", XmlConvert.ToString(numeric.Value));
			if (tool is RadialMenuColorWellTool well) writer.WriteAttributeString("Color", well.Color.ToArgb().ToString(System.Globalization.CultureInfo.InvariantCulture));
			if (tool is RadialMenuNumericGaugeTool gauge)
				foreach (NumericGaugeToolTickmark t in gauge.Tickmarks)
				{
					writer.WriteStartElement("Tickmark");
					writer.WriteAttributeString("Value", XmlConvert.ToString(t.Value));
					writer.WriteAttributeString("ShowLabel", XmlConvert.ToString(t.ShowLabel));
					writer.WriteEndElement();
				}
			if (tool is RadialMenuListTool list && !(tool is RadialMenuFontListTool) && list.ValueList != null)
				foreach (ValueListItem item in list.ValueList.ValueListItems)
				{
					writer.WriteStartElement("Item");
					writer.WriteAttributeString("Value", Convert.ToString(item.DataValue, System.Globalization.CultureInfo.InvariantCulture));
					writer.WriteAttributeString("Text", item.DisplayText);
					writer.WriteEndElement();
				}
			foreach (RadialMenuTool child in tool.Tools) WriteTool(writer, child);
			writer.WriteEndElement();
		}

		private static RadialMenuTool ReadTool(XmlElement element)
		{
			Type type = typeof(RadialMenuTool).Assembly.GetType(element.GetAttribute("Type")) ?? typeof(RadialMenuTool);
			RadialMenuTool tool = (RadialMenuTool)Activator.CreateInstance(type);
			if (element.HasAttribute("Key")) tool.Key = element.GetAttribute("Key");
			if (element.HasAttribute("Text")) tool.Text = element.GetAttribute("Text");
			tool.Visible = XmlConvert.ToBoolean(element.GetAttribute("Visible"));
			tool.Checkable = XmlConvert.ToBoolean(element.GetAttribute("Checkable"));
			tool.VisiblePosition = XmlConvert.ToInt32(element.GetAttribute("VisiblePosition"));
			tool.WedgeSpan = XmlConvert.ToInt32(element.GetAttribute("WedgeSpan"));
			if (tool is RadialMenuNumericToolBase numeric) numeric.Value = XmlConvert.ToDouble(element.GetAttribute("Value"));
			if (tool is RadialMenuColorWellTool well) well.Color = Color.FromArgb(int.Parse(element.GetAttribute("Color"), System.Globalization.CultureInfo.InvariantCulture));
			if (tool is RadialMenuListTool list && !(tool is RadialMenuFontListTool) && element.SelectSingleNode("Item") != null)
			{
				list.ValueList = new ValueList();
				foreach (XmlElement item in element.SelectNodes("Item")) list.ValueList.ValueListItems.Add(item.GetAttribute("Value"), item.GetAttribute("Text"));
			}
			foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
			{
				if (child.Name == "Tool") tool.Tools.Add(ReadTool(child));
				else if (child.Name == "Tickmark" && tool is RadialMenuNumericGaugeTool gauge)
					gauge.Tickmarks.Add(XmlConvert.ToDouble(child.GetAttribute("Value"))).ShowLabel = XmlConvert.ToBoolean(child.GetAttribute("ShowLabel"));
			}
			return tool;
		}

		private void OnCenterToolChanged(PropChangeInfo info) { this.OnSubObjectPropChanged(PropertyIds.CenterTool, info); }

		private void OnSubObjectPropChanged(PropertyIds propId, PropChangeInfo trigger)
		{
			this.control?.DirtyElements();
			this.NotifyPropChange(propId, trigger);
		}

		private void NotifyPropChange(PropertyIds propId, PropChangeInfo trigger)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) this.control?.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>The control showing a radial menu: a round area split in wedges (one element per visible tool; free wedges take a click as "add a tool" in a designer preview).</summary>
	[ToolboxItem(false)]
	public class UltraRadialMenuControl : Control
	{
		private RadialMenuControlUIElement element;

		internal UltraRadialMenuControl(UltraRadialMenu menu)
		{
			this.Menu = menu;
			this.Size = new Size(240, 240);
		}

		public UltraRadialMenu Menu { get; }

		public UIElement UIElement
		{
			get
			{
				if (this.element == null) this.element = new RadialMenuControlUIElement(this);
				this.element.Rect = this.ClientRectangle;
				this.element.VerifyChildElements();
				return this.element;
			}
		}

		internal void DirtyElements() { this.element?.DirtyChildElements(); }

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left || !this.Menu.Expanded) return;
			RadialMenuTool tool = this.Menu.GetToolFromPoint(e.Location);
			if (tool != null) { this.Menu.PerformToolClick(tool); return; }
			int wedge = new GraphicsPathMenuMetrics.WedgeMetrics(0, 1, this.Menu.MenuSettings.WedgeCount).GetWedgeIndexAt(e.Location, this.ClientRectangle);
			if (wedge >= 0 && this.Menu.ShowAddNewToolButtons && this.Menu.GetToolAtVisiblePosition(wedge) == null)
				this.Menu.PerformAddNewToolButtonClick(wedge);
		}

		private sealed class RadialMenuControlUIElement : ControlUIElementBase
		{
			public RadialMenuControlUIElement(UltraRadialMenuControl control) : base(control, null) { }

			protected override void PositionChildElements()
			{
				this.childElementsCollection = null;
				UltraRadialMenu menu = ((UltraRadialMenuControl)this.Control).Menu;
				if (!menu.Expanded) return;
				int count = menu.MenuSettings.WedgeCount;
				foreach (KeyValuePair<RadialMenuTool, int> p in menu.CenterTool.Tools.ResolvePositions(count))
					this.ChildElements.Add(new RadialMenuToolUIElement(this, p.Key, new GraphicsPathMenuMetrics.WedgeMetrics(p.Value, p.Key.WedgeSpanResolved, count)) { Rect = this.Rect });
			}
		}
	}

	/// <summary>The element of one tool's wedge.</summary>
	public class RadialMenuToolUIElement : UIElement
	{
		public RadialMenuToolUIElement(UIElement parent, RadialMenuTool tool, MenuMetrics<GraphicsPathBuilder>.WedgeMetrics wedgeMetrics) : base(parent)
		{
			this.Tool = tool;
			this.WedgeMetrics = wedgeMetrics;
			this.PrimaryContext = tool;
		}

		public RadialMenuTool Tool { get; }
		public MenuMetrics<GraphicsPathBuilder>.WedgeMetrics WedgeMetrics { get; }
	}
}

namespace Infragistics.Win.UltraWinRadialMenu.Shared
{
	/// <summary>Builds the outlines of wedges as graphics paths.</summary>
	public class GraphicsPathBuilder
	{
		public System.Drawing.Drawing2D.GraphicsPath CreateWedgePath(RectangleF bounds, float startAngleDegrees, float sweepDegrees)
		{
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			path.AddPie(bounds.X, bounds.Y, bounds.Width, bounds.Height, startAngleDegrees, sweepDegrees);
			return path;
		}
	}

	/// <summary>Geometry of a menu's wedges: wedge 0 starts at the top, wedges go clockwise.</summary>
	public class MenuMetrics<TBuilder> where TBuilder : new()
	{
		public TBuilder Builder { get; } = new TBuilder();

		public class WedgeMetrics
		{
			public WedgeMetrics(int wedgeIndex, int wedgeSpan, int wedgeCount)
			{
				this.WedgeIndex = wedgeIndex;
				this.WedgeSpan = wedgeSpan;
				this.WedgeCount = wedgeCount;
			}

			public int WedgeIndex { get; }
			public int WedgeSpan { get; }
			public int WedgeCount { get; }

			private double WedgeAngle { get { return 2 * Math.PI / this.WedgeCount; } }
			public double GetStartAngleInRadians() { return this.WedgeIndex * this.WedgeAngle - Math.PI / 2; }
			public double GetCenterAngleInRadians() { return this.GetStartAngleInRadians() + this.WedgeSpan * this.WedgeAngle / 2; }

			/// <summary>The wedge index under <paramref name="point"/> of a menu drawn in <paramref name="bounds"/>, -1 outside the ring.</summary>
			public int GetWedgeIndexAt(Point point, Rectangle bounds)
			{
				double dx = (point.X - (bounds.X + bounds.Width / 2.0)) / (bounds.Width / 2.0), dy = (point.Y - (bounds.Y + bounds.Height / 2.0)) / (bounds.Height / 2.0);
				double r = Math.Sqrt(dx * dx + dy * dy);
				if (r > 1 || r < 0.3) return -1;
				double angle = Math.Atan2(dy, dx) + Math.PI / 2;
				if (angle < 0) angle += 2 * Math.PI;
				return Math.Min(this.WedgeCount - 1, (int)(angle / this.WedgeAngle));
			}

			public bool Contains(Point point, Rectangle bounds)
			{
				int index = this.GetWedgeIndexAt(point, bounds);
				return index >= this.WedgeIndex && index < this.WedgeIndex + this.WedgeSpan;
			}
		}
	}

	public class GraphicsPathMenuMetrics : MenuMetrics<GraphicsPathBuilder>
	{
		internal GraphicsPathMenuMetrics(UltraRadialMenu menu) { this.Menu = menu; }
		public UltraRadialMenu Menu { get; }
	}

	public static class WedgeMetricsUtilities
	{
		/// <summary>The point at <paramref name="angle"/> (radians, clockwise from the x axis) on the ellipse inscribed in <paramref name="bounds"/>.</summary>
		public static PointF GetPointOnEllipse(RectangleF bounds, double angle)
		{
			return new PointF((float)(bounds.X + bounds.Width / 2 * (1 + Math.Cos(angle))), (float)(bounds.Y + bounds.Height / 2 * (1 + Math.Sin(angle))));
		}
	}
}
