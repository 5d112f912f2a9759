using Prime.Entities;
using Prime.GenericReporting.Controller;
using Excel = Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.SpreadsheetGenerator.Components
{
	/// <summary>
	/// Raised for one report sheet: after its header rows are placed (InitedSheet), after its rows
	/// are written (FinishedSheet) and after its pivot table is built (AfterCreatePivot).
	/// </summary>
	public delegate void ReportSheetDelegate(Sheet sheet, BaseReportSheet baseSheet, SpreadsheetWriter writer);

	/// <summary>
	/// Raised once a report sheet is complete, with its key in BaseReportController.Sheets.
	/// </summary>
	public delegate void ReportSheetFinishedDelegate(Sheet sheet, string name);

	/// <summary>
	/// Raised before a cell of the column is written for the entity.
	/// </summary>
	public delegate void ReportCellDelegate(ReportColumnTemplateView column, object entity);

	/// <summary>
	/// Raised after a cell of the column was written for the entity; currentRow is the 1-based row.
	/// </summary>
	public delegate void ReportCellWrittenDelegate(ReportColumnTemplateView column, object entity, int currentRow);

	/// <summary>
	/// Raised after a chart sheet was added for a pivot table.
	/// </summary>
	public delegate void ReportChartDelegate(Excel.Chart chart);
}
