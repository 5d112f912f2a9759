// Stand-in for the parts of Infragistics.Win.UltraWinGrid that the grid's designers use (print document, row edit template with its cell proxies and wizard), written from this repository's callers (fragment Infragistics.Win.Design).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Prints the rows of <see cref="Grid"/>: a line of column captions, then a line of cell texts per row, continued on further pages.</summary>
	public class UltraGridPrintDocument : PrintDocument
	{
		private int nextRow;

		public UltraGridPrintDocument() { }
		public UltraGridPrintDocument(IContainer container) { container?.Add(this); }

		public UltraGrid Grid { get; set; }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			this.nextRow = 0;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			UltraGrid grid = this.Grid;
			if (grid == null) return;
			Font font = grid.Font;
			float y = e.MarginBounds.Top, line = font.GetHeight(e.Graphics);
			List<UltraGridColumn> columns = grid.Rows.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
			e.Graphics.DrawString(string.Join("\t", columns.Select(c => c.Header.Caption ?? c.Key)), font, Brushes.Black, e.MarginBounds.Left, y);
			for (y += line; this.nextRow < grid.Rows.Count && y < e.MarginBounds.Bottom; this.nextRow++, y += line)
				e.Graphics.DrawString(string.Join("\t", columns.Select(c => grid.Rows[this.nextRow].Cells[c].Text)), font, Brushes.Black, e.MarginBounds.Left, y);
			e.HasMorePages = this.nextRow < grid.Rows.Count;
		}
	}

	/// <summary>Parts of a grid layout that are copied, saved or loaded.</summary>
	[Flags]
	public enum PropertyCategories
	{
		None = 0, General = 1, AppearanceCollection = 2, ValueLists = 4, Bands = 8, SortedColumns = 16, ColumnFilters = 32, Summaries = 64,
		All = General | AppearanceCollection | ValueLists | Bands | SortedColumns | ColumnFilters | Summaries,
	}

	public partial class UltraGridLayout : IDisposable
	{
		/// <summary>A layout of no grid, e.g. to load a saved layout into or to keep in a grid's <see cref="UltraGridBase.Layouts"/>.</summary>
		public UltraGridLayout() : this((UltraGridBase)null) { }
		public UltraGridLayout(string key) : this((UltraGridBase)null) { this.Key = key; }

		public string Key { get; set; }
		public bool Disposed { get; private set; }

		/// <summary>Writes the bands and their column settings (key, caption, hidden, width, position, sort) as XML.</summary>
		public void Save(System.IO.Stream stream) { this.Save(stream, PropertyCategories.All); }

		public void Save(System.IO.Stream stream, PropertyCategories categories)
		{
			using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { CloseOutput = false, Indent = true }))
			{
				w.WriteStartElement("UltraGridLayout");
				if (this.Key != null) w.WriteAttributeString("Key", this.Key);
				if ((categories & PropertyCategories.Bands) != 0)
					foreach (UltraGridBand band in this.Bands)
					{
						w.WriteStartElement("Band");
						w.WriteAttributeString("Key", band.Key ?? string.Empty);
						w.WriteAttributeString("Hidden", System.Xml.XmlConvert.ToString(band.Hidden));
						foreach (UltraGridColumn c in band.Columns)
						{
							w.WriteStartElement("Column");
							w.WriteAttributeString("Key", c.Key ?? string.Empty);
							if (c.Header.Caption != null) w.WriteAttributeString("Caption", c.Header.Caption);
							w.WriteAttributeString("Hidden", System.Xml.XmlConvert.ToString(c.Hidden));
							w.WriteAttributeString("Width", System.Xml.XmlConvert.ToString(c.Width));
							w.WriteAttributeString("VisiblePosition", System.Xml.XmlConvert.ToString(c.Header.VisiblePosition));
							if ((categories & PropertyCategories.SortedColumns) != 0) w.WriteAttributeString("SortIndicator", c.SortIndicator.ToString());
							w.WriteEndElement();
						}
						w.WriteEndElement();
					}
				w.WriteEndElement();
			}
		}

		public void Save(string fileName) { this.Save(fileName, PropertyCategories.All); }
		public void Save(string fileName, PropertyCategories categories) { using (System.IO.FileStream f = System.IO.File.Create(fileName)) this.Save(f, categories); }

		/// <summary>Reads what <see cref="Save(System.IO.Stream)"/> wrote; bands are matched by position, columns by key (missing ones are added).</summary>
		public void Load(System.IO.Stream stream)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(stream);
			if (doc.DocumentElement?.Name != "UltraGridLayout") throw new System.Xml.XmlException("Not a grid layout.");
			if (doc.DocumentElement.HasAttribute("Key")) this.Key = doc.DocumentElement.GetAttribute("Key");
			int index = 0;
			foreach (System.Xml.XmlElement b in doc.DocumentElement.SelectNodes("Band"))
			{
				while (this.Bands.Count <= index) this.Bands.Add(b.GetAttribute("Key"), this.Bands.Count == 0 ? null : this.Bands[this.Bands.Count - 1]);
				UltraGridBand band = this.Bands[index++];
				band.Hidden = System.Xml.XmlConvert.ToBoolean(b.GetAttribute("Hidden"));
				foreach (System.Xml.XmlElement c in b.SelectNodes("Column"))
				{
					string key = c.GetAttribute("Key");
					UltraGridColumn column = band.Columns.Exists(key) ? band.Columns[key] : band.Columns.AddUnbound(key);
					if (c.HasAttribute("Caption")) column.Header.Caption = c.GetAttribute("Caption");
					column.Hidden = System.Xml.XmlConvert.ToBoolean(c.GetAttribute("Hidden"));
					column.Width = System.Xml.XmlConvert.ToInt32(c.GetAttribute("Width"));
					column.Header.VisiblePosition = System.Xml.XmlConvert.ToInt32(c.GetAttribute("VisiblePosition"));
					if (c.HasAttribute("SortIndicator")) column.SetSortIndicatorSilently((SortIndicator)Enum.Parse(typeof(SortIndicator), c.GetAttribute("SortIndicator")));
				}
			}
		}

		public void Dispose() { this.Disposed = true; }

		public override string ToString() { return this.Key ?? base.ToString(); }
	}

	/// <summary>Layouts kept with a grid besides its display layout.</summary>
	public class LayoutsCollection : List<UltraGridLayout>
	{
		public UltraGridLayout this[string key] { get { return this.Find(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase)); } }
	}

	public abstract partial class UltraGridBase
	{
		public LayoutsCollection Layouts { get; } = new LayoutsCollection();
	}

	public enum RowEditTemplateDisplayMode { Modal, Modeless, Popup }

	/// <summary>The dialog settings of a row edit template shown as a dialog.</summary>
	public class RowEditTemplateDialogSettings
	{
		public IButtonControl AcceptButton { get; set; }
		public IButtonControl CancelButton { get; set; }
	}

	/// <summary>Panel of editors for one row of a grid, shown instead of editing in the cells.</summary>
	public class UltraGridRowEditTemplate : Panel
	{
		public UltraGridRowEditTemplate() { }

		/// <summary>Raised by <see cref="Close"/>; the argument says whether the edits are kept.</summary>
		public event EventHandler<RowEditTemplateClosedEventArgs> Closed;

		public UltraGrid Grid { get; set; }
		/// <summary>The row being edited.</summary>
		public UltraGridRow Row { get; set; }
		public RowEditTemplateDisplayMode DisplayMode { get; set; }
		public RowEditTemplateDialogSettings DialogSettings { get; } = new RowEditTemplateDialogSettings();

		/// <summary>Ends editing: <paramref name="saveChanges"/> commits the row's edits, else they are cancelled.</summary>
		public void Close(bool saveChanges)
		{
			if (this.Row != null)
			{
				if (saveChanges) this.Row.Update(); else this.Row.CancelUpdate();
			}
			this.Visible = false;
			this.Closed?.Invoke(this, new RowEditTemplateClosedEventArgs(saveChanges));
		}
	}

	/// <summary>Editor on a row edit template for the cell of <see cref="ColumnKey"/> of the template's row; edits go to the cell.</summary>
	[ToolboxItem(false)]
	public class UltraGridCellProxy : UserControl
	{
		private readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
		private string columnKey;

		public UltraGridCellProxy()
		{
			this.Height = this.box.PreferredHeight;
			this.Controls.Add(this.box);
			this.box.Validated += (s, e) => { UltraGridCell cell = this.Cell; if (cell != null) cell.Value = this.box.Text; };
		}

		public string ColumnKey { get { return this.columnKey; } set { this.columnKey = value; this.RefreshValue(); } }

		/// <summary>The cell shown: that of <see cref="ColumnKey"/> in the row of the template this editor is on.</summary>
		public UltraGridCell Cell
		{
			get
			{
				UltraGridRow row = (this.Parent as UltraGridRowEditTemplate)?.Row;
				return row == null || string.IsNullOrEmpty(this.columnKey) || !row.Band.Columns.Exists(this.columnKey) ? null : row.Cells[this.columnKey];
			}
		}

		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); this.RefreshValue(); }

		public void RefreshValue() { this.box.Text = this.Cell?.Text ?? string.Empty; }
	}

	public class RowEditTemplateClosedEventArgs : EventArgs
	{
		public RowEditTemplateClosedEventArgs(bool changesSaved) { this.ChangesSaved = changesSaved; }
		public bool ChangesSaved { get; }
	}
}

namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>Wizard of a row edit template: which columns get a label and an editor, which existing ones go, and whether OK and Cancel buttons are made.</summary>
	internal class UltraGridRowEditTemplateWizard : Form
	{
		private readonly CheckedListBox editors = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
		private readonly CheckBox ok = new CheckBox { Text = "OK", Dock = DockStyle.Bottom, Checked = true };
		private readonly CheckBox cancel = new CheckBox { Text = "Cancel", Dock = DockStyle.Bottom, Checked = true };

		public UltraGridRowEditTemplateWizard(UltraGridRowEditTemplate template, IDesignerHost host)
		{
			this.Template = template;
			this.Host = host;
			Button done = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			this.Controls.AddRange(new Control[] { this.editors, this.ok, this.cancel, done });
			this.AcceptButton = done;
			UltraGridBand band = template.Row?.Band ?? template.Grid?.DisplayLayout.Bands[0];
			if (band != null)
				foreach (UltraGridColumn column in band.Columns)
					if (!column.Hidden) this.editors.Items.Add(column.Key, true);
		}

		public UltraGridRowEditTemplate Template { get; }
		public IDesignerHost Host { get; }
		public bool ShouldCreateOk { get { return this.ok.Checked; } }
		public bool ShouldCreateCancel { get { return this.cancel.Checked; } }
		public List<string> EditorsToGenerate { get { return this.editors.CheckedItems.Cast<string>().ToList(); } }
		/// <summary>Columns whose label is made (those that get an editor).</summary>
		public List<string> LabelsToGenerate { get { return this.EditorsToGenerate; } }
		public List<string> EditorsToRemove { get; } = new List<string>();
		public List<string> LabelsToRemove { get; } = new List<string>();
	}
}

namespace Infragistics.Win
{
	public enum PresetType { None, Appearance, Behavior, All }

	/// <summary>A presets file: its name, kind and location.</summary>
	public class PresetInfo
	{
		public PresetInfo(System.IO.FileInfo fileInfo, string name, PresetType presetType) { this.FileInfo = fileInfo; this.Name = name; this.PresetType = presetType; }
		public System.IO.FileInfo FileInfo { get; }
		public string Name { get; }
		public PresetType PresetType { get; }
		public bool IsDefaultPreset { get { return this.FileInfo == null; } }
		/// <summary>The entry standing for "no preset" (the control's defaults) of <paramref name="presetType"/>.</summary>
		public static PresetInfo GetDefault(PresetType presetType) { return new PresetInfo(null, "Default", presetType); }
	}
}
