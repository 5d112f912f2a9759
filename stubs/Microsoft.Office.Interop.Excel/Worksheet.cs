// Stand-in for Excel's Worksheet and Outline, written from this repository's callers (Prime.GenericReporting's ExcelApp and ExcelSheet).
// Cells live in a ClosedXML worksheet; pivot tables keep their state and are written when the workbook is saved.
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
	public class Worksheet
	{
		internal readonly Workbook Book;
		internal readonly IXLWorksheet X;
		internal readonly List<PivotTable> Pivots = new List<PivotTable>();
		internal readonly Dictionary<string, PivotItem> PivotItems = new Dictionary<string, PivotItem>();
		/// <summary>Date-period groupings asked for by Range.Group with periods, by cell address.</summary>
		internal readonly Dictionary<string, bool[]> PeriodGroups = new Dictionary<string, bool[]>();
		internal int ActiveRow = 1, ActiveColumn = 1;

		internal Worksheet(Workbook book, IXLWorksheet x)
		{
			Book = book; X = x;
			Cells = new WorksheetRange(this, 'c'); Rows = new WorksheetRange(this, 'r'); Columns = new WorksheetRange(this, 'k');
			Range = new RangeIndexer(Cells);
			Outline = new Outline(x);
		}
		public Application Application => Book.Application;
		public Workbook Parent => Book;
		public string Name { get => X.Name; set => X.Name = value; }
		public object Type => XlSheetType.xlWorksheet;
		public WorksheetRange Cells { get; }
		public WorksheetRange Rows { get; }
		public WorksheetRange Columns { get; }
		/// <summary>Range["A1:C3"], Range["3:5"], Range[cell1, cell2].</summary>
		public RangeIndexer Range { get; }
		public Outline Outline { get; }
		public bool EnableCalculation { get; set; } = true;

		public void Activate()
		{
			Book.ActiveSheet = this;
			Application.ActiveWorkbook = Book;
		}

		/// <summary>Without an index: all pivot tables of the sheet; else the one at the 1-based position or with that name.</summary>
		public object PivotTables(object Index = null)
		{
			if (Application.IsMissing(Index)) return Pivots.AsReadOnly();
			if (!(Index is string name)) return Pivots[Convert.ToInt32(Index) - 1];
			var p = Pivots.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
			if (p == null) throw new ArgumentException("No pivot table named '" + name + "' on sheet '" + Name + "'.");
			return p;
		}

		/// <summary>Creates a pivot table over SourceData at TableDestination (a Range or address on this sheet; the active cell when missing).</summary>
		public PivotTable PivotTableWizard(object SourceType = null, object SourceData = null, object TableDestination = null, object TableName = null)
		{
			Range at = TableDestination as Range
				?? (TableDestination is string s ? Range[s] : Cells[ActiveRow, ActiveColumn]);
			string name = Application.IsMissing(TableName) ? "PivotTable" + (Pivots.Count + 1) : Convert.ToString(TableName);
			var type = SourceType is XlPivotTableSourceType t ? t : XlPivotTableSourceType.xlDatabase;
			var pt = new PivotTable(this, name, at, Book.PivotCaches().Create(type, SourceData));
			Pivots.Add(pt);
			return pt;
		}
	}

	public class Outline
	{
		readonly IXLWorksheet ws;
		internal Outline(IXLWorksheet ws) { this.ws = ws; }
		public XlSummaryRow SummaryRow
		{
			get => ws.Outline.SummaryVLocation == XLOutlineSummaryVLocation.Top ? XlSummaryRow.xlSummaryAbove : XlSummaryRow.xlSummaryBelow;
			set => ws.Outline.SummaryVLocation = value == XlSummaryRow.xlSummaryAbove ? XLOutlineSummaryVLocation.Top : XLOutlineSummaryVLocation.Bottom;
		}
	}
}
