using System.Collections;
using System.Collections.Generic;

namespace Prime.GenericReporting.Controller
{
	/// <summary>
	/// One sheet of a report as a controller defines it: its key (Name), the page title, the
	/// description shown in title cells, the rows to write (Entities) and what is built on top of
	/// it (pivot table, chart).
	/// </summary>
	public class BaseReportSheet
	{
		/// <summary>
		/// Key of the sheet; columns belong to it through their ExcelSheetName.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Name of the written page.
		/// </summary>
		public string Title { get; set; }

		public string Description { get; set; }

		public bool FirstActiveSheet { get; set; }

		/// <summary>
		/// Sheets that are not visible are not written at all.
		/// </summary>
		public bool IsVisible { get; set; }

		public bool CreatePivot { get; set; }

		public bool AddChart { get; set; }

		/// <summary>
		/// Chart type code for SpreadsheetWriter.AddBarStackChart; -1 when the sheet has no chart.
		/// </summary>
		public int ChartType { get; set; }

		public int ChartFontSize { get; set; }

		/// <summary>
		/// Title shown on the chart; the chart sheet's own name is always Title + " - Diagramm".
		/// </summary>
		public string PivotDiagramTitle { get; set; }

		public bool RemovePivotSubTotals { get; set; }

		/// <summary>
		/// One row per element; a dictionary gives its key/value pairs, each handed to
		/// GetExcelRowValue as one row.
		/// </summary>
		public IEnumerable Entities { get; set; }

		/// <summary>
		/// Column width for every column of the sheet; 0 keeps the automatic width.
		/// </summary>
		public int DefaultSize { get; set; }

		/// <summary>
		/// Cell formats per written row (same order as Entities), each keyed by column name.
		/// </summary>
		public List<Dictionary<string, ExcelCellDetails>> LayoutDetails { get; set; }
	}
}
