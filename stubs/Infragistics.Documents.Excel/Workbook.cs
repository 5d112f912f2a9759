// Stand-in for Infragistics.Documents.Excel's workbook model (Workbook, Worksheet, rows, cells, regions, formulas),
// written from this repository's callers: Prime.Client.WpfExcel's WpfExcelExporter (new Workbook(), Save(stream)), the grid exporter that
// fills it (Worksheets.Add, Count, SetCellValue) and SparklineGroup in Infragistics/Documents/Excel/Sparklines (regions, cell reference mode, formulas).
// Rows and columns count from 0.
// Save writes an .xlsx through ClosedXML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
	public enum CellReferenceMode { A1, R1C1 }

	public class Workbook
	{
		public Workbook() { Worksheets = new WorksheetCollection(this); }
		public WorksheetCollection Worksheets { get; }
		public CellReferenceMode CellReferenceMode { get; set; } = CellReferenceMode.A1;
		/// <summary>Names of the changes made through the change system, oldest first.</summary>
		internal readonly List<string> ChangeLog = new List<string>();

		/// <summary>Writes the workbook as .xlsx; a workbook without worksheets gets an empty "Sheet1".</summary>
		public void Save(Stream stream)
		{
			using (var x = new XLWorkbook())
			{
				foreach (var ws in Worksheets) ws.WriteTo(x.Worksheets.Add(ws.Name));
				if (Worksheets.Count == 0) x.Worksheets.Add("Sheet1");
				x.SaveAs(stream);
			}
		}
	}

	public class WorksheetCollection : IEnumerable<Worksheet>
	{
		readonly Workbook workbook;
		readonly List<Worksheet> items = new List<Worksheet>();
		internal WorksheetCollection(Workbook workbook) { this.workbook = workbook; }
		public int Count => items.Count;
		public Worksheet this[int index] => items[index];
		public Worksheet this[string name] => items.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
		public Worksheet Add(string name)
		{
			if (string.IsNullOrEmpty(name) || this[name] != null) throw new ArgumentException("A worksheet needs a name no other worksheet has.", nameof(name));
			var ws = new Worksheet(workbook, name);
			items.Add(ws);
			return ws;
		}
		public IEnumerator<Worksheet> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
	}

	public class Worksheet
	{
		readonly SortedDictionary<int, SortedDictionary<int, object>> rows = new SortedDictionary<int, SortedDictionary<int, object>>();
		readonly Dictionary<WorksheetRegionAddress, WorksheetRegion> regions = new Dictionary<WorksheetRegionAddress, WorksheetRegion>();
		internal Worksheet(Workbook workbook, string name) { Workbook = workbook; Name = name; }
		public Workbook Workbook { get; }
		public string Name { get; set; }

		public object GetCellValue(int row, int column) =>
			rows.TryGetValue(row, out var cells) && cells.TryGetValue(column, out var value) ? value : null;
		public void SetCellValue(int row, int column, object value)
		{
			if (row < 0 || column < 0) throw new ArgumentOutOfRangeException(row < 0 ? nameof(row) : nameof(column));
			if (!rows.TryGetValue(row, out var cells)) rows[row] = cells = new SortedDictionary<int, object>();
			cells[column] = value;
		}

		/// <summary>The one region object for an address of this sheet.</summary>
		internal WorksheetRegion GetCachedRegion(WorksheetRegionAddress address)
		{
			if (!regions.TryGetValue(address, out var r)) regions[address] = r = new WorksheetRegion(this, address);
			return r;
		}

		/// <summary>Text stays text (no number guessing), decimals become doubles, empty cells are left out.</summary>
		internal void WriteTo(IXLWorksheet x)
		{
			foreach (var row in rows)
				foreach (var cell in row.Value)
				{
					object v = cell.Value;
					if (v == null || v is DBNull) continue;
					var c = x.Cell(row.Key + 1, cell.Key + 1);
					if (v is string s) c.SetValue(s);
					else c.Value = v is decimal || v is float ? Convert.ToDouble(v) : v;
				}
		}
	}

	/// <summary>A block of cells by 0-based first and last row and column.</summary>
	public struct WorksheetRegionAddress : IEquatable<WorksheetRegionAddress>
	{
		public static readonly WorksheetRegionAddress InvalidReference = new WorksheetRegionAddress(-1, -1, -1, -1);
		public WorksheetRegionAddress(int firstRow, int lastRow, short firstColumn, short lastColumn)
		{
			FirstRow = firstRow; LastRow = lastRow; FirstColumn = firstColumn; LastColumn = lastColumn;
		}
		public int FirstRow { get; }
		public int LastRow { get; }
		public short FirstColumn { get; }
		public short LastColumn { get; }
		public bool IsValid => FirstRow >= 0 && FirstColumn >= 0 && LastRow >= FirstRow && LastColumn >= FirstColumn;
		public bool Equals(WorksheetRegionAddress o) => FirstRow == o.FirstRow && LastRow == o.LastRow && FirstColumn == o.FirstColumn && LastColumn == o.LastColumn;
		public override bool Equals(object obj) => obj is WorksheetRegionAddress o && Equals(o);
		public override int GetHashCode() => FirstRow ^ LastRow << 8 ^ FirstColumn << 16 ^ LastColumn << 24;
	}

	public class WorksheetRegion
	{
		internal WorksheetRegion(Worksheet worksheet, WorksheetRegionAddress address) { Worksheet = worksheet; Address = address; }
		public Worksheet Worksheet { get; }
		internal WorksheetRegionAddress Address { get; }
		public int FirstRow => Address.FirstRow;
		public int LastRow => Address.LastRow;
		public int FirstColumn => Address.FirstColumn;
		public int LastColumn => Address.LastColumn;
		internal short FirstColumnInternal => Address.FirstColumn;
	}

	/// <summary>A formula naming one region of a worksheet; shown in either reference mode.</summary>
	public class Formula
	{
		internal Formula(Worksheet sheet, WorksheetRegionAddress address, bool sheetNamed) { Sheet = sheet; Address = address; SheetNamed = sheetNamed; }
		internal Worksheet Sheet { get; }
		internal WorksheetRegionAddress Address { get; }
		internal bool SheetNamed { get; }
		public override string ToString() => ToString(Sheet.Workbook.CellReferenceMode);
		public string ToString(CellReferenceMode mode)
		{
			var a = Address;
			string prefix = SheetNamed ? "'" + Sheet.Name.Replace("'", "''") + "'!" : "";
			if (mode == CellReferenceMode.R1C1)
				return "=" + prefix + "R" + (a.FirstRow + 1) + "C" + (a.FirstColumn + 1) + ":R" + (a.LastRow + 1) + "C" + (a.LastColumn + 1);
			return "=" + prefix + "$" + Column(a.FirstColumn) + "$" + (a.FirstRow + 1) + ":$" + Column(a.LastColumn) + "$" + (a.LastRow + 1);
		}
		static string Column(int c)
		{
			string s = "";
			for (c++; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
			return s;
		}
	}
}
