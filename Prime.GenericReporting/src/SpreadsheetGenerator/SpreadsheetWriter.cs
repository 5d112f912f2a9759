using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.SpreadsheetGenerator
{
	/// <summary>
	/// A workbook being written: an ordered list of pages (worksheets and chart sheets) that the
	/// report controllers fill through the Sheet and Range abstractions. Pages are indexed from 0;
	/// cell coordinates on a page start at 1.
	/// </summary>
	public abstract class SpreadsheetWriter : IDisposable
	{
		/// <summary>
		/// Major version of the spreadsheet program the workbook is written for. Features that need
		/// a newer version (pivot styles from 12, value rows and percent-of-parent calculations from
		/// 13) are only set when this is high enough; the xlsx format written here is version 14.
		/// </summary>
		public static int IntVersion { get; set; } = 14;

		/// <summary>
		/// Starts a new workbook with one page that keeps its default name.
		/// </summary>
		public static SpreadsheetWriter Create() { return Create(null, 1); }

		/// <summary>
		/// Starts a new workbook with one page; a null name keeps the page's default name.
		/// </summary>
		public static SpreadsheetWriter Create(string firstPageName, int firstPageStartRow) { return new ExcelApp(firstPageName, firstPageStartRow); }

		public abstract Sheet FirstPage { get; }
		public abstract Sheet LastPage { get; }

		public Sheet CreateNextPage(string name) { return CreateNextPage(name, 1); }
		public abstract Sheet CreateNextPage(string name, int startRow);

		public abstract void Move(int pos);
		public abstract int Hwnd { get; }

		/// <summary>
		/// Stops screen updates while a report is written; Activate turns them on again.
		/// </summary>
		public abstract void DeActivate();
		public abstract void Activate();
		public abstract bool Visible { set; }

		/// <summary>
		/// Looks a page up by its current name; null when no page has that name.
		/// </summary>
		public abstract Sheet this[string key] { get; }
		public abstract Sheet this[int idx] { get; }

		public abstract void Dispose();

		public abstract Excel.Chart AddBarStackChart(CRange sourceRange, string title, string header, int fontsize, bool fontbold, string sourceSheet, int chartType);
	}

	/// <summary>
	/// Chart type codes understood by SpreadsheetWriter.AddBarStackChart (1 to 4 and 51 pick a
	/// type there, every other code gives a stacked bar chart).
	/// </summary>
	public static class ExcelChartType
	{
		public const int ColumnStacked = 1;
		public const int BarStacked = 2;
		public const int BarClustered = 3;
		public const int Column3DStacked = 4;
		public const int Pie = 5;
		public const int ColumnClustered = 51;
	}
}
