/*
 * Drives Excel through COM interop and keeps an ordered list of ExcelSheet pages, which the page
 * properties, indexers and CreateNextExcelPage read instead of the workbook. The three-argument
 * constructor starts a new Excel application with a one-worksheet workbook. The workbook
 * constructor wraps an existing workbook, adopts each of its worksheets as a page and leaves the
 * application field null. Worksheets and chart sheets created here are appended to the list.
 * Dispose repeatedly releases the COM references, then forces a garbage collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.SpreadsheetGenerator {
public class ExcelApp:SpreadsheetWriter {
  public Excel.Workbook Workbook { get {return wbook;} set{wbook=value;}}

	/// <summary>
	/// Set only by the three-argument constructor and null otherwise, which Dispose tests before
	/// each release.
	/// </summary>
	readonly Excel.Application xls;
  Excel.Workbook wbook;

	public ExcelApp():this(null,1) {}
	public ExcelApp(string firstPageName):this(firstPageName,1) {}
	public ExcelApp(string firstPageName,int firstPageStartRow) {
    xls = new Excel.ApplicationClass();
		// The single-worksheet template gives a workbook holding one sheet, and COM collections
		// are 1-based, so get_Item(1) returns that sheet.
		wbook = xls.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);

		Excel.Worksheet worksheet = (Excel.Worksheet)wbook.Worksheets.get_Item(1);
		if (firstPageName!=null) worksheet.Name=firstPageName;

    ExcelSheet es = new ExcelSheet(worksheet,firstPageStartRow);
		pages.Add(es);
	}

  /// <summary>
  /// Pages are kept in creation order. Index 0 is the first page, and CreateNextExcelPage inserts
  /// after the last entry. Chart pages appear here too.
  /// </summary>
  readonly List<ExcelSheet> pages = new List<ExcelSheet>();
  public ExcelApp(Excel.Workbook wbook) {
    this.wbook = wbook;
    foreach (Excel.Worksheet w in wbook.Worksheets) pages.Add(new ExcelSheet(w,1));
  }

  public ExcelSheet FirstExcelPage { get { return pages[0]; } }
  public override Sheet FirstPage { get { return FirstExcelPage; } }
  public ExcelSheet LastExcelPage { get { return pages[pages.Count -1]; } }
  public override Sheet LastPage { get { return LastExcelPage; } }
  public override Sheet CreateNextPage(string name,int startRow) {
    return CreateNextExcelPage(name,startRow);
  }
  /// <summary>
  /// Inserts after the last page: after its worksheet, or after its chart when that page wraps a
  /// chart and its Worksheet is null.
  /// </summary>
  public ExcelSheet CreateNextExcelPage(string name,int startRow) {
    ExcelSheet nsheet = null;
    Excel.Worksheet lws = pages[pages.Count-1].Worksheet;
    if (lws!=null) {
      Excel.Sheets ns = wbook.Worksheets;
      Excel.Worksheet nw = (Excel.Worksheet)ns.Add(Type.Missing,lws,1,lws.Type);
      nw.Name = name;
      nsheet = new ExcelSheet(nw,startRow);
      pages.Add(nsheet);
    }
    else {
      Excel.Chart lcht = pages[pages.Count-1].Chart;
      Excel.Sheets ns = wbook.Worksheets;
      Excel.Worksheet nw = (Excel.Worksheet)ns.Add(Type.Missing,lcht,1,Type.Missing);
      nw.Name = name;
      nsheet = new ExcelSheet(nw,startRow);
      pages.Add(nsheet);
    }
    return nsheet;
  }
  public override void Move(int pos) { wbook.Sheets.Move(Type.Missing,wbook.Application.Sheets[pos]); }
  public override int Hwnd { get { return wbook.Application.Hwnd; } }
  
  public override void DeActivate() { wbook.Application.ScreenUpdating = false; }
  public override void Activate() { wbook.Application.ScreenUpdating = true; }
  /// <summary>
  /// Setting false quits the application instead of hiding it.
  /// </summary>
  public override bool Visible { set { if (value) { wbook.Application.Visible = value; } else wbook.Application.Quit(); } }
  public override Sheet this[string key] { 
    get {
      foreach (ExcelSheet es in pages) if (es.Name==key) return es;
      return null;
    }
  }
  /// <summary>
  /// idx is a 0-based index into the page list, not Excel's 1-based sheet index.
  /// </summary>
  public override Sheet this[int idx] { get { return pages[idx]; } }

#region Ole Automation
  /// <summary>
  /// Each pass drops one reference to the application. While references remain, it releases every
  /// sheet of each open workbook, the Workbooks collection and then all references to the
  /// application. The loop repeats while a further release still leaves a count above zero.
  /// </summary>
  public override void Dispose() {
    int loopTrap = 0;
    do {
			if (xls!=null) if (Marshal.ReleaseComObject(xls)>0) {
				if (xls.Workbooks != null) {
					foreach (Excel.Workbook workbook in xls.Workbooks) {
						foreach (object worksheet in workbook.Sheets) Marshal.ReleaseComObject(worksheet);
					}
					Marshal.ReleaseComObject(xls.Workbooks);
					if (xls!=null) Marshal.FinalReleaseComObject(xls);
				}
			}  
			loopTrap++;
			if (loopTrap>600000) throw new Exception("Could not Release Excel Object");
    } while (xls != null && Marshal.ReleaseComObject(xls) > 0);
    Console.WriteLine(loopTrap);
		GC.Collect();
		GC.WaitForPendingFinalizers();
  }

#region Chart
  /// <summary>
  /// Creates a chart sheet before the source worksheet and gives it the source range with series by
  /// columns. It appends the chart as a page, so a following CreateNextExcelPage takes the chart
  /// branch, then titles the chart and moves it after the source worksheet. A sourceSheet name with
  /// no matching page gives null and a NullReferenceException.
  /// </summary>
  public override Excel.Chart AddBarStackChart(CRange sourceRange,string title,string header,int fontsize,bool fontbold,string sourceSheet,int chartType) {
    object cco = wbook.Charts.Add(Type.Missing,((ExcelSheet)this[sourceSheet]).Worksheet,Type.Missing,Type.Missing);
    ((Excel.Chart)cco).SetSourceData(((ExcelSheet)this[sourceSheet]).StackBarExcelRange(sourceRange),Excel.XlRowCol.xlColumns);
    pages.Add(new ExcelSheet((Excel.Chart)cco,1));
    switch (chartType) {
      case ExcelChartType.ColumnStacked : ((Excel.Chart)cco).ChartType = Excel.XlChartType.xlColumnStacked; break;
      case ExcelChartType.BarStacked : ((Excel.Chart)cco).ChartType = Excel.XlChartType.xlBarStacked; break;
      case ExcelChartType.BarClustered : ((Excel.Chart)cco).ChartType = Excel.XlChartType.xlBarClustered; break;
      case ExcelChartType.Column3DStacked : ((Excel.Chart)cco).ChartType = Excel.XlChartType.xl3DColumnStacked; ((Excel.Chart)cco).RightAngleAxes = true; break;
      case ExcelChartType.ColumnClustered : ((Excel.Chart)cco).ChartType = Excel.XlChartType.xlColumnClustered; break;
      default : ((Excel.Chart)cco).ChartType = Excel.XlChartType.xlBarStacked; break;
    }
    ((Excel.Chart)cco).Name = title;
    ((Excel.Chart)cco).HasTitle = true;
    ((Excel.Chart)cco).ChartTitle.Text = string.IsNullOrEmpty(header)?title:header;
    ((Excel.Chart)cco).ChartTitle.Font.Size = fontsize;
    ((Excel.Chart)cco).ChartTitle.Font.Bold = fontbold;
    ((Excel.Chart)cco).Move(Type.Missing,((ExcelSheet)this[sourceSheet]).Worksheet);
    return (Excel.Chart)cco;
  }
#endregion // Chart
#endregion // Ole
}
}
