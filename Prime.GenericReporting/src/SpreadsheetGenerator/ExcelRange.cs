/*
 * Wraps one Excel interop range behind the abstract Range API, passing each property and action
 * straight to the COM range's Font, Interior, Borders, sort, alignment and value members. The
 * CRange goes to the base class and the Excel range is kept alongside it; nothing here checks that
 * they describe the same cells. Most formatting properties are write-only, so only Bold, the
 * formulas, Value and the pivot values can be read back. Border setters skip null arguments,
 * leaving those attributes as they were.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.SpreadsheetGenerator {
public class ExcelRange:Range {
	public Excel.Range Range { get {return range;} }
	readonly Excel.Range range;

	public ExcelRange(CRange crange,Excel.Range xlrange):base(crange) {
		range=xlrange;
	}

  ///////////////////////////////////////////////////////////////////////// Font & Color
  public override bool Bold { get { return (bool)range.Font.Bold; } set { range.Font.Bold = value; } }
  public override bool Underline { set { range.Font.Underline = value; } }
  /// <summary>
  /// Setting this always throws; shade a range through ColorIndex or Color instead.
  /// </summary>
  public override double TintAndShade { set { throw new System.Exception("not supported in excel 2003 ... use colorindex"); } }
  public override int ColorIndex { set { range.Interior.ColorIndex = value; } }
  /// <summary>
  /// Excel encodes the colour as red + green*256 + blue*65536, so 255 is red and 16711680 is blue.
  /// </summary>
  public override int Color { set { range.Interior.Color = value; } }
  public override int Pattern { set { range.Interior.Pattern = value; } }
  public override int PatternColorIndex { set { range.Interior.PatternColorIndex = value; } }
  public override double RowHeight { set { range.RowHeight = value; } }
  /// <summary>
  /// Has the same effect as ColorIndex, since both set the interior colour index.
  /// </summary>
  public override int InteriorColorIndex { set { range.Interior.ColorIndex = value; } }
  public override bool Italic { set { range.Font.Italic = value; } }
  public override int FontSize { set { range.Font.Size = value; } }
  public override int FontColor { set { range.Font.Color = value; } }

  ///////////////////////////////////////////////////////////////////////// Border
  public override void SetBorder(Excel.XlBorderWeight? weight,Excel.XlLineStyle? lineStyle,int? color) {
    // Sets the chosen attributes on the range's whole Borders collection at once rather than on
    // one edge; a null argument leaves that attribute unchanged.
    Excel.Borders b = range.Borders;
    if (weight!=null) b.Weight = weight;
    if (lineStyle!=null) b.LineStyle = lineStyle;
    if (color!=null) b.Color = color;
  }
  public override void SetBorderLeft(Excel.XlBorderWeight? weight,Excel.XlLineStyle? lineStyle,int? color) {
    Excel.Border bd = range.Borders[Excel.XlBordersIndex.xlEdgeLeft];
    DoSet(bd,weight,lineStyle,color);
  }
  public override void SetBorderRight(Excel.XlBorderWeight? weight,Excel.XlLineStyle? lineStyle,int? color) {
    Excel.Border bd = range.Borders[Excel.XlBordersIndex.xlEdgeRight];
    DoSet(bd,weight,lineStyle,color);
  }
  public override void SetBorderTop(Excel.XlBorderWeight? weight,Excel.XlLineStyle? lineStyle,int? color) {
    Excel.Border bd = range.Borders[Excel.XlBordersIndex.xlEdgeTop];
    DoSet(bd,weight,lineStyle,color);
  }
  public override void SetBorderBottom(Excel.XlBorderWeight? weight,Excel.XlLineStyle? lineStyle,int? color) {
    Excel.Border bd = range.Borders[Excel.XlBordersIndex.xlEdgeBottom];
    DoSet(bd,weight,lineStyle,color);
  }
  public override void SetBorderVertical(Excel.XlBorderWeight? weight,Excel.XlLineStyle? lineStyle,int? color) {
    Excel.Border bd = range.Borders[Excel.XlBordersIndex.xlInsideVertical];
    DoSet(bd,weight,lineStyle,color);
  }
  public override void SetBorderHorizontal(Excel.XlBorderWeight? weight,Excel.XlLineStyle? lineStyle,int? color) {
    Excel.Border bd = range.Borders[Excel.XlBordersIndex.xlInsideHorizontal];
    DoSet(bd,weight,lineStyle,color);
  }
  /// <summary>
  /// Shared by the single-edge setters, and only non-null arguments are written. For example,
  /// SetBorderTop(null, xlContinuous, null) changes the top line style and keeps its weight and
  /// colour.
  /// </summary>
  void DoSet(Excel.Border bd,Excel.XlBorderWeight? weight,Excel.XlLineStyle? lineStyle,int? color) {
    if (weight!=null) bd.Weight = weight;
    if (lineStyle!=null) bd.LineStyle = lineStyle;
    if (color!=null) bd.Color = color;
  }
  ///////////////////////////////////////////////////////////////////////// Data
  public override string FormulaR1C1 { get {return (string)range.FormulaR1C1;} set {range.FormulaR1C1=value;} }
  /// <summary>
  /// Suited to one cell: for a multi-cell range Excel returns an array, which the string cast
  /// rejects.
  /// </summary>
  public override string Formula { get {return (string)range.Formula;} set {range.Formula=value;} }
  public override string NumberFormat { set { range.NumberFormat = value; } }
  public override string Name { set { range.Name = value; } }

  /// <summary>
  /// cell is the sort key, passed to Excel as a cell reference such as "B1". The order is
  /// ascending, and Excel guesses whether the first row is a header.
  /// </summary>
  public override void SortAsc(string cell) { 
    range.Sort(cell,Excel.XlSortOrder.xlAscending,Type.Missing,Type.Missing,Excel.XlSortOrder.xlAscending,Type.Missing,Excel.XlSortOrder.xlAscending,
      Excel.XlYesNoGuess.xlGuess,Type.Missing,Type.Missing,Excel.XlSortOrientation.xlSortColumns,
      Excel.XlSortMethod.xlStroke,Excel.XlSortDataOption.xlSortNormal,Excel.XlSortDataOption.xlSortNormal,Excel.XlSortDataOption.xlSortNormal);
  }

  public override void FreezePane() { 
    // FreezePanes acts on the active window at the active cell, so the range is activated first to
    // set where the panes split.
    range.Activate();
    range.Application.ActiveWindow.FreezePanes = true;
  }

  /// <summary>
  /// Uses the range itself as the key, sorts descending and declares no header row, so the first
  /// row is sorted with the rest.
  /// </summary>
  public override void SortDesc() { 
    range.Sort(this.Range,Excel.XlSortOrder.xlDescending,Type.Missing,Type.Missing,Excel.XlSortOrder.xlDescending,Type.Missing,Excel.XlSortOrder.xlDescending,
      Excel.XlYesNoGuess.xlNo,Type.Missing,Type.Missing,Excel.XlSortOrientation.xlSortColumns,
      Excel.XlSortMethod.xlStroke,Excel.XlSortDataOption.xlSortNormal,Excel.XlSortDataOption.xlSortNormal,Excel.XlSortDataOption.xlSortNormal);
  }

  /// <summary>
  /// Unlike ThinOuterBorders, this draws thin lines on the inside grid as well as the outline.
  /// </summary>
  public override void ThinContinuousBorders() {
    range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
    range.Borders.Weight = Excel.XlBorderWeight.xlThin;
    range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
  }

  /// <summary>
  /// A cell that already has a comment keeps it unchanged; a new comment box is sized to fit its
  /// text.
  /// </summary>
  public override void Comment(string comment) {
    if (range.Comment==null) {
      range.AddComment(comment);
      if (range.Comment!=null) range.Comment.Shape.TextFrame.AutoSize = true;    
    }
  }
  /// <summary>
  /// Draws only a thin outline in automatic colour and clears both diagonals and the inside lines.
  /// </summary>
  public override void ThinOuterBorders() {
    range.Borders[Excel.XlBordersIndex.xlDiagonalDown].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
    range.Borders[Excel.XlBordersIndex.xlDiagonalUp].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
    range.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;
    range.Borders[Excel.XlBordersIndex.xlEdgeLeft].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
    range.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlThin;
    range.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
    range.Borders[Excel.XlBordersIndex.xlEdgeTop].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
    range.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlThin;
    range.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
    range.Borders[Excel.XlBordersIndex.xlEdgeBottom].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
    range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
    range.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = Excel.XlLineStyle.xlContinuous;
    range.Borders[Excel.XlBordersIndex.xlEdgeRight].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
    range.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlThin;
    range.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
    range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
  }

  public override void AlignTextTop() {
    range.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
  }

  public override void AlignTextRight() {
    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
  }

  public override void AlignTextLeft() {
    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
  }

  public override void AlignTextCenter() {
    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
  }

  public override void AlignTextBottom() {
    range.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
  }
  public override void AutoFilter() { 
    range.AutoFilter(1,Type.Missing,Excel.XlAutoFilterOperator.xlOr,Type.Missing,Type.Missing);
  }
  /// <summary>
  /// Auto-fits the entire columns the range touches, so cells outside the range affect the width
  /// too; AutoFitRow does the same for rows.
  /// </summary>
  public override void AutoFitCol() { range.EntireColumn.AutoFit(); }
  public override void AutoFitRow() { range.EntireRow.AutoFit(); }
  public override void Select() { range.Select(); }
  public override void SetColumnWidth(int i) { range.ColumnWidth = i; }
  public override bool WrapText { set { range.WrapText = value; } }
  /// <summary>
  /// Merges the whole range into one cell, and Excel keeps only the upper-left value.
  /// </summary>
  public override void ConnectCol() { range.Merge(Type.Missing); }

  /// <summary>
  /// With an empty period array every argument goes as Missing and the rows are grouped into an
  /// outline. Otherwise begin, end and period are passed as Excel's Start, End and Periods
  /// arguments.
  /// </summary>
  public override void Group(bool begin,bool end,bool by,bool[] period) {
    range.Rows.Group(period.Length==0?Type.Missing:begin,period.Length==0?Type.Missing:end,Type.Missing,period.Length==0?Type.Missing:period);
  }

	/// <summary>
	/// Reading a single cell gives a scalar; reading a multi-cell range gives a 1-based
	/// two-dimensional object array.
	/// </summary>
	public override object Value { 
		get { return range.get_Value(Type.Missing); } 
		set { range.set_Value(Excel.XlRangeValueDataType.xlRangeValueDefault,value); }
	}

  /// <summary>
  /// Both pivot properties need the range to lie inside a pivot table; otherwise the PivotTable or
  /// PivotItem lookup fails in Excel.
  /// </summary>
  public override string PivotTableValue { get { return range.PivotTable.Value; } set { range.PivotTable.Value = value; } }
  public override string PivotItemValue { get { return range.PivotItem.Value; } set { range.PivotItem.Value = value; } }
  /// <summary>
  /// Characters takes a 1-based start and a length, so end acts as a count: BoldSelection(3,4)
  /// bolds characters 3 to 6.
  /// </summary>
  public override void BoldSelection(int start,int end) { range.Characters[start,end].Font.Bold = true; }
}
}
