// Stand-in for Excel's Range and the objects hanging off it (Font, Interior, Borders, Border, Characters, Comment),
// written from this repository's callers (Prime.GenericReporting's ExcelRange, ExcelSheet and ExcelApp). Values, formulas, number formats,
// fonts, fills, borders, alignment, merging, sorting, auto filter, outline grouping, sizes and comments go into the
// ClosedXML worksheet; Color is Excel's 0xBBGGRR integer, ColorIndex a position 1..56 in Excel's default palette.
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
	public class Range : IEnumerable
	{
		internal const int MaxRow = 1048576, MaxColumn = 16384;
		internal readonly Worksheet Sheet;
		internal readonly int R1, C1, R2, C2;
		/// <summary>'c' cells, 'r' a rows collection, 'k' a columns collection (for Group and AutoFit).</summary>
		internal readonly char Kind;
		Interior interior;
		Borders borders;
		object showDetail = true;

		internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, char kind = 'c')
		{
			if (r1 < 1 || c1 < 1 || r2 > MaxRow || c2 > MaxColumn || r2 < r1 || c2 < c1)
				throw new ArgumentException("Invalid range R" + r1 + "C" + c1 + ":R" + r2 + "C" + c2 + ".");
			Sheet = sheet; R1 = r1; C1 = c1; R2 = r2; C2 = c2; Kind = kind;
		}
		internal IXLRange X => Sheet.X.Range(R1, C1, R2, C2);
		internal IXLCell First => Sheet.X.Cell(R1, C1);
		bool WholeRows => C1 == 1 && C2 == MaxColumn;
		bool WholeColumns => R1 == 1 && R2 == MaxRow;
		internal IXLStyle Style => WholeRows ? Sheet.X.Rows(R1, R2).Style : WholeColumns ? Sheet.X.Columns(C1, C2).Style : X.Style;
		internal string Address => R1 + "," + C1 + ":" + R2 + "," + C2;

		public Application Application => Sheet.Application;
		public Worksheet Worksheet => Sheet;
		public int Row => R1;
		public int Column => C1;
		/// <summary>Cell at 1-based row and column counted from this range's top left cell.</summary>
		public Range this[object RowIndex, object ColumnIndex = null]
		{
			get
			{
				int r = Convert.ToInt32(RowIndex), c = Application.IsMissing(ColumnIndex) ? 1 : Convert.ToInt32(ColumnIndex);
				return new Range(Sheet, R1 + r - 1, C1 + c - 1, R1 + r - 1, C1 + c - 1);
			}
		}
		public Range Cells => new Range(Sheet, R1, C1, R2, C2);
		public Range Rows => new Range(Sheet, R1, C1, R2, C2, 'r');
		public Range Columns => new Range(Sheet, R1, C1, R2, C2, 'k');
		public Range EntireRow => new Range(Sheet, R1, 1, R2, MaxColumn, 'r');
		public Range EntireColumn => new Range(Sheet, 1, C1, MaxRow, C2, 'k');
		public Font Font => new Font(this, null);
		public Interior Interior => interior ?? (interior = new Interior(this));
		public Borders Borders => borders ?? (borders = new Borders(this));
		public Characters Characters => new Characters(this, 1, -1);

		///////////////////////////////////////////////////////////////////////// values
		public object Value { get => get_Value(); set => set_Value(null, value); }
		public object Value2 { get => get_Value(); set => set_Value(null, value); }
		/// <summary>One cell gives its value (null when empty); several give a 1-based object[rows, columns].</summary>
		public object get_Value(object RangeValueDataType = null)
		{
			if (R1 == R2 && C1 == C2) return CellValue(First);
			var a = Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
			for (int r = R1; r <= R2; r++)
				for (int c = C1; c <= C2; c++) a.SetValue(CellValue(Sheet.X.Cell(r, c)), r - R1 + 1, c - C1 + 1);
			return a;
		}
		/// <summary>A two-dimensional array fills the range from its first element on; any other value goes into every cell.</summary>
		public void set_Value(object RangeValueDataType, object value)
		{
			if (value is Array a && a.Rank == 2)
			{
				int rows = Math.Min(a.GetLength(0), R2 - R1 + 1), cols = Math.Min(a.GetLength(1), C2 - C1 + 1);
				int lr = a.GetLowerBound(0), lc = a.GetLowerBound(1);
				for (int r = 0; r < rows; r++)
					for (int c = 0; c < cols; c++) SetCell(Sheet.X.Cell(R1 + r, C1 + c), a.GetValue(lr + r, lc + c));
				return;
			}
			if (value is Array v && v.Rank == 1)
			{
				int cols = Math.Min(v.Length, C2 - C1 + 1);
				for (int r = R1; r <= R2; r++)
					for (int c = 0; c < cols; c++) SetCell(Sheet.X.Cell(r, C1 + c), v.GetValue(v.GetLowerBound(0) + c));
				return;
			}
			for (int r = R1; r <= R2; r++)
				for (int c = C1; c <= C2; c++) SetCell(Sheet.X.Cell(r, c), value);
		}
		static object CellValue(IXLCell c) => c.IsEmpty() && !c.HasFormula ? null : c.Value;
		static void SetCell(IXLCell c, object v)
		{
			if (Application.IsMissing(v) || v is DBNull) { c.Clear(XLClearOptions.Contents); return; }
			if (v is string s && s.Length > 1 && s[0] == '=') { c.FormulaA1 = s.Substring(1); return; }
			if (v is decimal || v is float) v = Convert.ToDouble(v);
			c.Value = v;
		}

		/// <summary>"=..." text is a formula (A1 references); other text is a value. Reading gives "=..." or the value as text.</summary>
		public object Formula
		{
			get => First.HasFormula ? "=" + First.FormulaA1 : Convert.ToString(CellValue(First), CultureInfo.CurrentCulture) ?? "";
			set => SetFormula(value, false);
		}
		/// <summary>As Formula with R1C1 references, the same text for every cell of the range.</summary>
		public object FormulaR1C1
		{
			get => First.HasFormula ? "=" + First.FormulaR1C1 : Convert.ToString(CellValue(First), CultureInfo.CurrentCulture) ?? "";
			set => SetFormula(value, true);
		}
		void SetFormula(object value, bool r1c1)
		{
			string s = Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
			if (!s.StartsWith("=") || s.Length == 1) { set_Value(null, value); return; }
			for (int r = R1; r <= R2; r++)
				for (int c = C1; c <= C2; c++)
				{
					var cell = Sheet.X.Cell(r, c);
					if (r1c1) cell.FormulaR1C1 = s.Substring(1);
					else if (r == R1 && c == C1) cell.FormulaA1 = s.Substring(1);
					else cell.FormulaR1C1 = First.FormulaR1C1;
				}
		}
		public object NumberFormat
		{
			get { string f = First.Style.NumberFormat.Format; return string.IsNullOrEmpty(f) ? "General" : f; }
			set => Style.NumberFormat.Format = Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		string name;
		/// <summary>Setting defines a workbook-wide name for the range.</summary>
		public object Name
		{
			get => name;
			set { name = Convert.ToString(value); Sheet.Book.X.NamedRanges.Add(name, X); }
		}

		///////////////////////////////////////////////////////////////////////// layout
		public object HorizontalAlignment
		{
			get
			{
				switch (First.Style.Alignment.Horizontal)
				{
					case XLAlignmentHorizontalValues.Left: return XlHAlign.xlHAlignLeft;
					case XLAlignmentHorizontalValues.Center: return XlHAlign.xlHAlignCenter;
					case XLAlignmentHorizontalValues.Right: return XlHAlign.xlHAlignRight;
					default: return XlHAlign.xlHAlignGeneral;
				}
			}
			set
			{
				switch ((XlHAlign)Convert.ToInt32(value))
				{
					case XlHAlign.xlHAlignLeft: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; break;
					case XlHAlign.xlHAlignCenter: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; break;
					case XlHAlign.xlHAlignRight: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; break;
					default: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General; break;
				}
			}
		}
		public object VerticalAlignment
		{
			get
			{
				var v = First.Style.Alignment.Vertical;
				return v == XLAlignmentVerticalValues.Top ? XlVAlign.xlVAlignTop : v == XLAlignmentVerticalValues.Center ? XlVAlign.xlVAlignCenter : XlVAlign.xlVAlignBottom;
			}
			set
			{
				var v = (XlVAlign)Convert.ToInt32(value);
				Style.Alignment.Vertical = v == XlVAlign.xlVAlignTop ? XLAlignmentVerticalValues.Top : v == XlVAlign.xlVAlignCenter ? XLAlignmentVerticalValues.Center : XLAlignmentVerticalValues.Bottom;
			}
		}
		public object WrapText { get => First.Style.Alignment.WrapText; set => Style.Alignment.WrapText = Convert.ToBoolean(value); }
		public object RowHeight { get => Sheet.X.Row(R1).Height; set => Sheet.X.Rows(R1, R2).Height = Convert.ToDouble(value); }
		/// <summary>A width of 0 hides the columns.</summary>
		public object ColumnWidth
		{
			get => Sheet.X.Column(C1).IsHidden ? 0d : Sheet.X.Column(C1).Width;
			set
			{
				double w = Convert.ToDouble(value);
				var cols = Sheet.X.Columns(C1, C2);
				if (w <= 0) cols.Hide(); else { cols.Unhide(); cols.Width = w; }
			}
		}
		/// <summary>Fits the columns of a column range (or of a cell range, measured over its rows), or the heights of a row range.</summary>
		public object AutoFit()
		{
			if (Kind == 'r') Sheet.X.Rows(R1, R2).AdjustToContents();
			else if (Kind == 'k') Sheet.X.Columns(C1, C2).AdjustToContents();
			else Sheet.X.Columns(C1, C2).AdjustToContents(R1, R2);
			return true;
		}
		/// <summary>Merges the range, or each of its rows when Across is true.</summary>
		public object Merge(object Across = null)
		{
			if (!Application.IsMissing(Across) && Convert.ToBoolean(Across))
				for (int r = R1; r <= R2; r++) Sheet.X.Range(r, C1, r, C2).Merge();
			else X.Merge();
			return true;
		}
		/// <summary>Without periods: adds one outline level to the rows (or, for a columns collection, the columns).
		/// With periods (a pivot date field): the periods are recorded for the cell.</summary>
		public object Group(object Start = null, object End = null, object By = null, object Periods = null)
		{
			if (Periods is bool[] p) { Sheet.PeriodGroups[Address] = p; return true; }
			if (Kind == 'k') Sheet.X.Columns(C1, C2).Group(); else Sheet.X.Rows(R1, R2).Group();
			return true;
		}

		///////////////////////////////////////////////////////////////////////// selection
		public object Activate()
		{
			Sheet.Activate();
			Sheet.ActiveRow = R1; Sheet.ActiveColumn = C1;
			First.SetActive();
			return true;
		}
		public object Select() { Activate(); X.Select(); return true; }

		///////////////////////////////////////////////////////////////////////// sorting and filtering
		/// <summary>Sorts the rows of the range (xlSortColumns) or its columns (xlSortRows) by up to three keys; a key is a cell
		/// address or a Range, the first column (row) of the range when missing. With xlGuess the first row is a header when it
		/// looks like one (see GuessHeader).</summary>
		public object Sort(object Key1 = null, XlSortOrder Order1 = XlSortOrder.xlAscending, object Key2 = null, object Type = null,
			XlSortOrder Order2 = XlSortOrder.xlAscending, object Key3 = null, XlSortOrder Order3 = XlSortOrder.xlAscending,
			XlYesNoGuess Header = XlYesNoGuess.xlNo, object OrderCustom = null, object MatchCase = null,
			XlSortOrientation Orientation = XlSortOrientation.xlSortColumns, XlSortMethod SortMethod = XlSortMethod.xlStroke,
			XlSortDataOption DataOption1 = XlSortDataOption.xlSortNormal, XlSortDataOption DataOption2 = XlSortDataOption.xlSortNormal,
			XlSortDataOption DataOption3 = XlSortDataOption.xlSortNormal)
		{
			bool byRows = Orientation == XlSortOrientation.xlSortColumns;
			bool match = !Application.IsMissing(MatchCase) && Convert.ToBoolean(MatchCase);
			int k1 = KeyIndex(Key1, byRows);
			bool header = Header == XlYesNoGuess.xlYes || Header == XlYesNoGuess.xlGuess && GuessHeader(byRows);
			int r1 = R1, c1 = C1;
			if (header) { if (byRows) r1++; else c1++; }
			if (r1 > R2 || c1 > C2) return true;
			var target = Sheet.X.Range(r1, c1, R2, C2);
			var keys = byRows ? target.SortColumns : target.SortRows;
			keys.Clear();
			keys.Add(k1, Order(Order1), true, match);
			if (!Application.IsMissing(Key2)) keys.Add(KeyIndex(Key2, byRows), Order(Order2), true, match);
			if (!Application.IsMissing(Key3)) keys.Add(KeyIndex(Key3, byRows), Order(Order3), true, match);
			if (byRows) target.Sort(); else target.SortLeftToRight(Order(Order1), match, true);
			return true;
		}
		static XLSortOrder Order(XlSortOrder o) => o == XlSortOrder.xlDescending ? XLSortOrder.Descending : XLSortOrder.Ascending;
		int KeyIndex(object key, bool byRows)
		{
			Range k = key as Range ?? (key is string s ? Sheet.Range[s] : null);
			if (k == null) return 1;
			int i = byRows ? k.C1 - C1 + 1 : k.R1 - R1 + 1;
			if (i < 1 || i > (byRows ? C2 - C1 + 1 : R2 - R1 + 1)) throw new ArgumentException("The sort key lies outside the range.");
			return i;
		}
		/// <summary>The first row (column) is a header when in some column (row) it holds text above a number or date,
		/// or differs in boldness from the next one.</summary>
		bool GuessHeader(bool byRows)
		{
			if (byRows ? R2 == R1 : C2 == C1) return false;
			for (int i = 0; i <= (byRows ? C2 - C1 : R2 - R1); i++)
			{
				IXLCell a = byRows ? Sheet.X.Cell(R1, C1 + i) : Sheet.X.Cell(R1 + i, C1);
				IXLCell b = byRows ? Sheet.X.Cell(R1 + 1, C1 + i) : Sheet.X.Cell(R1 + i, C1 + 1);
				if (!a.IsEmpty() && a.DataType == XLDataType.Text && !b.IsEmpty() && b.DataType != XLDataType.Text) return true;
				if (a.Style.Font.Bold != b.Style.Font.Bold) return true;
			}
			return false;
		}
		/// <summary>Turns the filter buttons on for the range; Criteria1 (text) filters column Field to equal values.</summary>
		public object AutoFilter(object Field = null, object Criteria1 = null, XlAutoFilterOperator Operator = XlAutoFilterOperator.xlAnd, object Criteria2 = null, object VisibleDropDown = null)
		{
			var f = X.SetAutoFilter();
			if (!Application.IsMissing(Field) && !Application.IsMissing(Criteria1))
				f.Column(Convert.ToInt32(Field)).EqualTo(Convert.ToString(Criteria1, CultureInfo.CurrentCulture));
			return true;
		}

		///////////////////////////////////////////////////////////////////////// comments and pivots
		/// <summary>The comment of the top left cell, null when it has none.</summary>
		public Comment Comment => First.HasComment ? new Comment(First.Comment) : null;
		public Comment AddComment(object Text = null)
		{
			if (First.HasComment) throw new InvalidOperationException("The cell already has a comment.");
			var c = First.Comment;
			if (!Application.IsMissing(Text)) c.AddText(Convert.ToString(Text, CultureInfo.CurrentCulture));
			return new Comment(c);
		}
		/// <summary>The pivot table of this sheet whose location lies nearest above and left of the cell, null when none does.</summary>
		public PivotTable PivotTable
		{
			get
			{
				PivotTable best = null;
				foreach (var p in Sheet.Pivots)
					if (p.Location.R1 <= R1 && p.Location.C1 <= C1 && (best == null || p.Location.R1 >= best.Location.R1 && p.Location.C1 >= best.Location.C1)) best = p;
				return best;
			}
		}
		public PivotItem PivotItem
		{
			get
			{
				if (!Sheet.PivotItems.TryGetValue(Address, out var item)) Sheet.PivotItems[Address] = item = new PivotItem();
				return item;
			}
		}
		/// <summary>Whether a pivot table's detail shows; kept as state.</summary>
		public object ShowDetail { get => showDetail; set => showDetail = value; }

		public IEnumerator GetEnumerator()
		{
			for (int r = R1; r <= R2; r++)
				for (int c = C1; c <= C2; c++) yield return new Range(Sheet, r, c, r, c);
		}

		///////////////////////////////////////////////////////////////////////// colours
		internal static XLColor FromBgr(object v) { int i = Convert.ToInt32(v); return XLColor.FromArgb(i & 0xFF, (i >> 8) & 0xFF, (i >> 16) & 0xFF); }
		internal static int ToBgr(XLColor c)
		{
			if (c == null || c.ColorType == XLColorType.Theme) return 0;
			var d = c.Color;
			return d.B << 16 | d.G << 8 | d.R;
		}
		/// <summary>Palette colour for ColorIndex 1..56; null for automatic, none or any other value.</summary>
		internal static XLColor FromIndex(object v)
		{
			if (v is XlColorIndex) return null;
			int i = Convert.ToInt32(v);
			return i >= 1 && i <= 56 ? XLColor.FromIndex(i + 7) : null;
		}
		internal static object ToIndex(XLColor c) => c != null && c.ColorType == XLColorType.Indexed && c.Indexed >= 8 && c.Indexed <= 63 ? (object)(c.Indexed - 7) : XlColorIndex.xlColorIndexAutomatic;
	}

	/// <summary>Worksheet.Cells, Rows and Columns: the whole sheet, with Range[...] addressing.</summary>
	public class WorksheetRange : Range
	{
		internal WorksheetRange(Worksheet sheet, char kind) : base(sheet, 1, 1, MaxRow, MaxColumn, kind) { Range = new RangeIndexer(this); }
		public RangeIndexer Range { get; }
	}

	/// <summary>Range[...] of a worksheet: an A1 address ("B2", "A1:C3", "3:5", "B:D", with $ and a sheet prefix allowed),
	/// an R1C1 address ("R1C1:R5C3"), or two corner cells given as Ranges or addresses. On Worksheet.Columns, "2:4" means columns.</summary>
	public class RangeIndexer
	{
		readonly Range origin;
		internal RangeIndexer(Range origin) { this.origin = origin; }
		public Range this[object Cell1, object Cell2 = null]
		{
			get
			{
				Range a = Resolve(Cell1);
				if (Application.IsMissing(Cell2)) return a;
				Range b = Resolve(Cell2);
				return new Range(origin.Sheet, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
			}
		}
		Range Resolve(object cell)
		{
			if (cell is Range r) return r;
			string s = Convert.ToString(cell, CultureInfo.InvariantCulture);
			if (s.Contains("!")) s = s.Substring(s.LastIndexOf('!') + 1);
			s = s.Replace("$", "").Trim().ToUpperInvariant();
			var parts = s.Split(':');
			var p1 = Part(parts[0]);
			var p2 = parts.Length > 1 ? Part(parts[1]) : p1;
			// On the Columns collection plain numbers count columns: Columns.Range["2:4"] is columns B to D.
			if (origin.Kind == 'k' && p1.Item2 == null && p2.Item2 == null) { p1 = Tuple.Create((int?)null, p1.Item1); p2 = Tuple.Create((int?)null, p2.Item1); }
			int r1 = p1.Item1 ?? 1, c1 = p1.Item2 ?? 1, r2 = p2.Item1 ?? Range.MaxRow, c2 = p2.Item2 ?? Range.MaxColumn;
			char kind = p1.Item2 == null ? 'r' : p1.Item1 == null ? 'k' : 'c';
			return new Range(origin.Sheet, origin.R1 + Math.Min(r1, r2) - 1, origin.C1 + Math.Min(c1, c2) - 1, origin.R1 + Math.Max(r1, r2) - 1, origin.C1 + Math.Max(c1, c2) - 1, kind);
		}
		/// <summary>Row and column of one address part; null where the part gives none (whole column or row).</summary>
		static Tuple<int?, int?> Part(string p)
		{
			var m = Regex.Match(p, @"^R(\d+)C(\d+)$");
			if (m.Success) return Tuple.Create((int?)int.Parse(m.Groups[1].Value), (int?)int.Parse(m.Groups[2].Value));
			m = Regex.Match(p, @"^([A-Z]*)(\d*)$");
			if (!m.Success || p.Length == 0) throw new ArgumentException("Not a cell address: " + p);
			int? col = null;
			if (m.Groups[1].Length > 0) { int c = 0; foreach (char ch in m.Groups[1].Value) c = c * 26 + ch - 'A' + 1; col = c; }
			int? row = m.Groups[2].Length > 0 ? int.Parse(m.Groups[2].Value) : (int?)null;
			return Tuple.Create(row, col);
		}
	}

	/// <summary>Font of a range (kept in the cells' style), of some characters of a cell's text, or of a chart title (state only).</summary>
	public class Font
	{
		readonly Range range;
		readonly Characters chars;
		object bold = false, italic = false, underline = false, size = 11d, color = 0;
		internal Font(Range range, Characters chars) { this.range = range; this.chars = chars; }
		IXLFont Cell => range.First.Style.Font;
		public object Bold
		{
			get => range != null ? Cell.Bold : bold;
			set { bold = value; if (range != null) range.Style.Font.Bold = Convert.ToBoolean(value); else chars?.Text.SetBold(Convert.ToBoolean(value)); }
		}
		public object Italic
		{
			get => range != null ? Cell.Italic : italic;
			set { italic = value; if (range != null) range.Style.Font.Italic = Convert.ToBoolean(value); else chars?.Text.SetItalic(Convert.ToBoolean(value)); }
		}
		public object Underline
		{
			get => range != null ? Cell.Underline != XLFontUnderlineValues.None : underline;
			set
			{
				underline = value;
				var u = Convert.ToBoolean(value) ? XLFontUnderlineValues.Single : XLFontUnderlineValues.None;
				if (range != null) range.Style.Font.Underline = u; else chars?.Text.SetUnderline(u);
			}
		}
		public object Size
		{
			get => range != null ? Cell.FontSize : size;
			set { size = value; if (range != null) range.Style.Font.FontSize = Convert.ToDouble(value); else chars?.Text.SetFontSize(Convert.ToDouble(value)); }
		}
		public object Color
		{
			get => range != null ? Range.ToBgr(Cell.FontColor) : color;
			set { color = value; if (range != null) range.Style.Font.FontColor = Range.FromBgr(value); else chars?.Text.SetFontColor(Range.FromBgr(value)); }
		}
	}

	/// <summary>Fill of a range: a colour (Color or ColorIndex) gives a solid fill, ColorIndex none or automatic removes it.
	/// Pattern and PatternColorIndex are kept as state.</summary>
	public class Interior
	{
		readonly Range range;
		internal Interior(Range range) { this.range = range; }
		IXLFill Cell => range.First.Style.Fill;
		public object Color
		{
			get => Range.ToBgr(Cell.BackgroundColor);
			set { range.Style.Fill.PatternType = XLFillPatternValues.Solid; range.Style.Fill.BackgroundColor = Range.FromBgr(value); }
		}
		public object ColorIndex
		{
			get => Cell.PatternType == XLFillPatternValues.None ? (object)XlColorIndex.xlColorIndexNone : Range.ToIndex(Cell.BackgroundColor);
			set
			{
				var c = Range.FromIndex(value);
				if (c == null) range.Style.Fill.PatternType = XLFillPatternValues.None;
				else { range.Style.Fill.PatternType = XLFillPatternValues.Solid; range.Style.Fill.BackgroundColor = c; }
			}
		}
		public object Pattern { get; set; }
		public object PatternColorIndex { get; set; }
	}

	/// <summary>All borders of a range (edges and inside lines), and each one by index.</summary>
	public class Borders : Border
	{
		readonly Range range;
		internal Borders(Range range) : base(range, XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom,
			XlBordersIndex.xlEdgeRight, XlBordersIndex.xlInsideVertical, XlBordersIndex.xlInsideHorizontal) { this.range = range; }
		public Border this[XlBordersIndex index] => new Border(range, index);
	}

	/// <summary>One or more borders of a range. Line style and weight combine into the cells' border style; a weight set on
	/// an absent border makes it continuous. Edges are the outline of the range, inside lines lie between its cells.</summary>
	public class Border
	{
		readonly Range range;
		readonly XlBordersIndex[] edges;
		internal Border(Range range, params XlBordersIndex[] edges) { this.range = range; this.edges = edges; }

		public object LineStyle
		{
			get => Split(Current()).Item1;
			set { var l = (XlLineStyle)Convert.ToInt32(value); Change(s => Join(l, s == XLBorderStyleValues.None ? XlBorderWeight.xlThin : Split(s).Item2), null); }
		}
		public object Weight
		{
			get => Split(Current()).Item2;
			set { var w = (XlBorderWeight)Convert.ToInt32(value); Change(s => Join(s == XLBorderStyleValues.None ? XlLineStyle.xlContinuous : Split(s).Item1, w), null); }
		}
		public object Color { get => Range.ToBgr(CurrentColor()); set => Change(s => s, Range.FromBgr(value)); }
		public object ColorIndex { get => Range.ToIndex(CurrentColor()); set => Change(s => s, Range.FromIndex(value) ?? XLColor.Black); }

		static XLBorderStyleValues Join(XlLineStyle l, XlBorderWeight w)
		{
			bool heavy = w == XlBorderWeight.xlMedium || w == XlBorderWeight.xlThick;
			switch (l)
			{
				case XlLineStyle.xlLineStyleNone: return XLBorderStyleValues.None;
				case XlLineStyle.xlDash: return heavy ? XLBorderStyleValues.MediumDashed : XLBorderStyleValues.Dashed;
				case XlLineStyle.xlDashDot: return heavy ? XLBorderStyleValues.MediumDashDot : XLBorderStyleValues.DashDot;
				case XlLineStyle.xlDashDotDot: return heavy ? XLBorderStyleValues.MediumDashDotDot : XLBorderStyleValues.DashDotDot;
				case XlLineStyle.xlDot: return XLBorderStyleValues.Dotted;
				case XlLineStyle.xlDouble: return XLBorderStyleValues.Double;
				case XlLineStyle.xlSlantDashDot: return XLBorderStyleValues.SlantDashDot;
				default:
					return w == XlBorderWeight.xlHairline ? XLBorderStyleValues.Hair : w == XlBorderWeight.xlMedium ? XLBorderStyleValues.Medium
						: w == XlBorderWeight.xlThick ? XLBorderStyleValues.Thick : XLBorderStyleValues.Thin;
			}
		}
		static Tuple<XlLineStyle, XlBorderWeight> Split(XLBorderStyleValues s)
		{
			switch (s)
			{
				case XLBorderStyleValues.None: return Tuple.Create(XlLineStyle.xlLineStyleNone, XlBorderWeight.xlThin);
				case XLBorderStyleValues.Hair: return Tuple.Create(XlLineStyle.xlContinuous, XlBorderWeight.xlHairline);
				case XLBorderStyleValues.Medium: return Tuple.Create(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium);
				case XLBorderStyleValues.Thick: return Tuple.Create(XlLineStyle.xlContinuous, XlBorderWeight.xlThick);
				case XLBorderStyleValues.Dashed: return Tuple.Create(XlLineStyle.xlDash, XlBorderWeight.xlThin);
				case XLBorderStyleValues.MediumDashed: return Tuple.Create(XlLineStyle.xlDash, XlBorderWeight.xlMedium);
				case XLBorderStyleValues.DashDot: return Tuple.Create(XlLineStyle.xlDashDot, XlBorderWeight.xlThin);
				case XLBorderStyleValues.MediumDashDot: return Tuple.Create(XlLineStyle.xlDashDot, XlBorderWeight.xlMedium);
				case XLBorderStyleValues.DashDotDot: return Tuple.Create(XlLineStyle.xlDashDotDot, XlBorderWeight.xlThin);
				case XLBorderStyleValues.MediumDashDotDot: return Tuple.Create(XlLineStyle.xlDashDotDot, XlBorderWeight.xlMedium);
				case XLBorderStyleValues.Dotted: return Tuple.Create(XlLineStyle.xlDot, XlBorderWeight.xlThin);
				case XLBorderStyleValues.Double: return Tuple.Create(XlLineStyle.xlDouble, XlBorderWeight.xlThick);
				case XLBorderStyleValues.SlantDashDot: return Tuple.Create(XlLineStyle.xlSlantDashDot, XlBorderWeight.xlMedium);
				default: return Tuple.Create(XlLineStyle.xlContinuous, XlBorderWeight.xlThin);
			}
		}

		/// <summary>The cells an edge is drawn on (null when the range has no such inside line) and which side of them it is.</summary>
		Tuple<IXLRange, char> Target(XlBordersIndex e)
		{
			var s = range.Sheet.X;
			int r1 = range.R1, c1 = range.C1, r2 = range.R2, c2 = range.C2;
			switch (e)
			{
				case XlBordersIndex.xlEdgeLeft: return Tuple.Create(s.Range(r1, c1, r2, c1), 'L');
				case XlBordersIndex.xlEdgeRight: return Tuple.Create(s.Range(r1, c2, r2, c2), 'R');
				case XlBordersIndex.xlEdgeTop: return Tuple.Create(s.Range(r1, c1, r1, c2), 'T');
				case XlBordersIndex.xlEdgeBottom: return Tuple.Create(s.Range(r2, c1, r2, c2), 'B');
				case XlBordersIndex.xlInsideVertical: return c2 > c1 ? Tuple.Create(s.Range(r1, c1, r2, c2 - 1), 'R') : null;
				case XlBordersIndex.xlInsideHorizontal: return r2 > r1 ? Tuple.Create(s.Range(r1, c1, r2 - 1, c2), 'B') : null;
				case XlBordersIndex.xlDiagonalDown: return Tuple.Create(range.X, 'D');
				default: return Tuple.Create(range.X, 'U');
			}
		}
		static XLBorderStyleValues Get(IXLBorder b, char side)
		{
			switch (side)
			{
				case 'L': return b.LeftBorder;
				case 'R': return b.RightBorder;
				case 'T': return b.TopBorder;
				case 'B': return b.BottomBorder;
				case 'D': return b.DiagonalDown ? b.DiagonalBorder : XLBorderStyleValues.None;
				default: return b.DiagonalUp ? b.DiagonalBorder : XLBorderStyleValues.None;
			}
		}
		static XLColor GetColor(IXLBorder b, char side) =>
			side == 'L' ? b.LeftBorderColor : side == 'R' ? b.RightBorderColor : side == 'T' ? b.TopBorderColor : side == 'B' ? b.BottomBorderColor : b.DiagonalBorderColor;
		static void Set(IXLBorder b, char side, XLBorderStyleValues v, XLColor color)
		{
			switch (side)
			{
				case 'L': b.LeftBorder = v; if (color != null) b.LeftBorderColor = color; break;
				case 'R': b.RightBorder = v; if (color != null) b.RightBorderColor = color; break;
				case 'T': b.TopBorder = v; if (color != null) b.TopBorderColor = color; break;
				case 'B': b.BottomBorder = v; if (color != null) b.BottomBorderColor = color; break;
				default:
					bool on = v != XLBorderStyleValues.None, other = side == 'D' ? b.DiagonalUp : b.DiagonalDown;
					if (side == 'D') b.DiagonalDown = on; else b.DiagonalUp = on;
					if (on) b.DiagonalBorder = v; else if (!other) b.DiagonalBorder = XLBorderStyleValues.None;
					if (color != null) b.DiagonalBorderColor = color;
					break;
			}
		}
		XLBorderStyleValues Current()
		{
			foreach (var e in edges) { var t = Target(e); if (t != null) return Get(t.Item1.FirstCell().Style.Border, t.Item2); }
			return XLBorderStyleValues.None;
		}
		XLColor CurrentColor()
		{
			foreach (var e in edges) { var t = Target(e); if (t != null) return GetColor(t.Item1.FirstCell().Style.Border, t.Item2); }
			return XLColor.Black;
		}
		void Change(Func<XLBorderStyleValues, XLBorderStyleValues> style, XLColor color)
		{
			foreach (var e in edges)
			{
				var t = Target(e);
				if (t == null) continue;
				var now = Get(t.Item1.FirstCell().Style.Border, t.Item2);
				Set(t.Item1.Style.Border, t.Item2, style(now), color);
			}
		}
	}

	/// <summary>Characters of the top left cell's text: Characters[start, length] with a 1-based start.</summary>
	public class Characters
	{
		readonly Range range;
		readonly int start, length;
		internal Characters(Range range, int start, int length) { this.range = range; this.start = start; this.length = length; }
		public Characters this[object Start, object Length = null] =>
			new Characters(range, Convert.ToInt32(Start), Application.IsMissing(Length) ? -1 : Convert.ToInt32(Length));
		internal IXLFormattedText<IXLRichText> Text
		{
			get
			{
				var rt = range.First.RichText;
				int from = Math.Min(start - 1, rt.Length), len = length < 0 ? rt.Length - from : Math.Min(length, rt.Length - from);
				return rt.Substring(from, len);
			}
		}
		public Font Font => new Font(null, this);
	}

	public class Comment
	{
		internal readonly IXLComment X;
		internal Comment(IXLComment x) { X = x; }
		public Shape Shape => new Shape(X);
		public string Text() => X.Text;
	}
	public class Shape
	{
		readonly IXLComment c;
		internal Shape(IXLComment c) { this.c = c; }
		public TextFrame TextFrame => new TextFrame(c);
	}
	/// <summary>AutoSize makes the comment box fit its text.</summary>
	public class TextFrame
	{
		readonly IXLComment c;
		internal TextFrame(IXLComment c) { this.c = c; }
		public bool AutoSize { get => c.Style.Alignment.AutomaticSize; set => c.Style.Alignment.AutomaticSize = value; }
	}
}
