using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Sheets;
using Prime.GenericReporting.SpreadsheetGenerator;
using Prime.GenericReporting.SpreadsheetGenerator.Components;
using Excel = Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.Controller
{
	/// <summary>
	/// The report engine: writes every visible sheet of Sheets into a workbook. A sheet is laid out
	/// as its header lines (the sheet's header columns, each one row, followed by one blank row),
	/// the row of column titles and one row per entity, with the value of each column taken from
	/// GetExcelRowValue; then formats, sums, borders, grouping and frozen panes, and on request a
	/// pivot table and a chart. Values that start with "=" are written as formulas.
	/// </summary>
	public class BaseReportController : BaseColumnTemplateController
	{
		private SpreadsheetWriter ownWriter;
		private SpreadsheetWriter shownWriter;
		private Sheet shownLastPage;
		private string firstWrittenTitle;
		private string firstActiveTitle;

		public Dictionary<string, BaseReportSheet> Sheets { get; set; }

		/// <summary>
		/// The workbook written to; set it before CreateReport to append the sheets to another
		/// report's workbook.
		/// </summary>
		public SpreadsheetWriter SpreadsheetWriter { get; set; }

		/// <summary>
		/// The page being written (the last written page afterwards).
		/// </summary>
		public Sheet CurrentSheet { get; set; }

		/// <summary>
		/// Key in Sheets of the sheet being written.
		/// </summary>
		public string ActiveSheet { get; protected set; }

		/// <summary>
		/// Page name activated by FinalizeAndShow; without it the first sheet marked
		/// FirstActiveSheet (or the first written sheet) is shown.
		/// </summary>
		public string ToBeActivatedSheet { get; set; }

		/// <summary>
		/// 1-based row of the column titles of the sheet being written.
		/// </summary>
		public int HeaderRow { get; protected set; }

		/// <summary>
		/// Row after which the entity rows start.
		/// </summary>
		public int ContentStartRow { get; protected set; }

		/// <summary>
		/// Rows written so far on the current sheet: while a row is written its 0-based index (the
		/// row itself is RowCount + 1), afterwards the last used row.
		/// </summary>
		public int RowCount { get; protected set; }

		public int LastRow { get; protected set; }

		public int ColumnCount { get; protected set; }

		/// <summary>
		/// No frozen panes.
		/// </summary>
		public bool PreventFixation { get; set; }

		/// <summary>
		/// Header lines keep the plain format (no title style on the first line).
		/// </summary>
		public bool DontCustomizeHeader { get; set; }

		/// <summary>
		/// Header lines are written even for header columns that are hidden in the template.
		/// </summary>
		public bool ForceHeaders { get; set; }

		/// <summary>
		/// No row of column titles; the entities carry their own header rows.
		/// </summary>
		public bool DontCreateHeader { get; set; }

		public bool PreventAutoSize { get; set; }

		/// <summary>
		/// Every cell of the table gets a thin border, not only the table's outline.
		/// </summary>
		public bool DrawZeroBorder { get; set; }

		public string DecimalFormat { get; protected set; }
		public string IntegerFormat { get; protected set; }
		public string DateTimeFormat { get; protected set; }
		public string TextFormat { get; protected set; }

		public event ReportSheetDelegate InitedSheet;
		public event ReportSheetDelegate FinishedSheet;
		public event ReportSheetDelegate AfterCreatePivot;
		public event ReportSheetFinishedDelegate ReallyFinishedSheet;
		public event ReportCellDelegate BeforeWriteCellValue;
		public event ReportCellWrittenDelegate AfterWriteCellValue;
		public event ReportChartDelegate AfterCreateChart;

		public BaseReportController()
		{
			Sheets = new Dictionary<string, BaseReportSheet>();
			CreateFormats(false);
		}

		/// <summary>
		/// Number formats of the report; with showRedFields negative numbers are shown in red.
		/// </summary>
		public void CreateFormats(bool showRedFields)
		{
			DecimalFormat = showRedFields ? "#,##0.00;[Red]-#,##0.00" : "#,##0.00";
			IntegerFormat = showRedFields ? "#,##0;[Red]-#,##0" : "#,##0";
			DateTimeFormat = "dd.mm.yyyy";
			TextFormat = "@";
		}

		/// <summary>
		/// The cell value of a column for one entity. This base version answers title rows (string
		/// entities) with an empty text, dictionaries by the column name and other objects by their
		/// property named SourceField (or the column name); controllers override it.
		/// </summary>
		public virtual object GetExcelRowValue(ReportColumnTemplateView column, object data)
		{
			if (data == null || data is string)
			{
				return string.Empty;
			}
			var values = data as IDictionary<string, object>;
			if (values != null)
			{
				object value;
				return values.TryGetValue(column.Name, out value) ? value : null;
			}
			var property = data.GetType().GetProperty(string.IsNullOrEmpty(column.SourceField) ? column.Name : column.SourceField);
			return property != null ? property.GetValue(data, null) : null;
		}

		/// <summary>
		/// Names of the pages this report writes: each visible sheet, its pivot sheet and its chart.
		/// </summary>
		public virtual List<string> GetAllSheetTitles()
		{
			var titles = new List<string>();
			if (Sheets == null)
			{
				return titles;
			}
			foreach (var sheet in Sheets.Values)
			{
				if (!sheet.IsVisible)
				{
					continue;
				}
				titles.Add(sheet.Title);
				if (sheet.CreatePivot)
				{
					titles.Add(GetPivotSheetName(sheet));
					if (sheet.AddChart)
					{
						titles.Add(GetChartName(sheet));
					}
				}
			}
			return titles;
		}

		public void CreateReport()
		{
			CreateReport(true);
		}

		/// <summary>
		/// Writes all visible sheets. Without a workbook handed in (SpreadsheetWriter) a new one is
		/// started and shown at the end. activateFirstVisible shows the first written sheet instead
		/// of the one marked FirstActiveSheet.
		/// </summary>
		public void CreateReport(bool activateFirstVisible)
		{
			var owner = SpreadsheetWriter == null || SpreadsheetWriter == ownWriter;
			if (owner)
			{
				SpreadsheetWriter = null;
				ownWriter = null;
			}
			firstWrittenTitle = null;
			firstActiveTitle = null;
			if (Columns == null)
			{
				Columns = new Dictionary<string, ReportColumnTemplateView>();
			}
			foreach (var pair in Sheets.ToList())
			{
				if (!pair.Value.IsVisible)
				{
					continue;
				}
				var title = pair.Value.Title;
				if (SpreadsheetWriter == null)
				{
					SpreadsheetWriter = SpreadsheetWriter.Create(title, 1);
					ownWriter = SpreadsheetWriter;
					SpreadsheetWriter.DeActivate();
					CurrentSheet = SpreadsheetWriter.FirstPage;
				}
				else
				{
					CurrentSheet = SpreadsheetWriter.CreateNextPage(UniquePageName(title), 1);
				}
				firstWrittenTitle = firstWrittenTitle ?? CurrentSheet.Name;
				if (firstActiveTitle == null && pair.Value.FirstActiveSheet && !activateFirstVisible)
				{
					firstActiveTitle = CurrentSheet.Name;
				}
				WriteSheet(pair.Key, pair.Value);
			}
			if (owner && SpreadsheetWriter != null)
			{
				FinalizeAndShow();
			}
		}

		/// <summary>
		/// Activates the page named ToBeActivatedSheet (when it is one of GetAllSheetTitles), else
		/// the first active or first written sheet, and shows the workbook; a workbook already shown
		/// is shown again only when pages were added since.
		/// </summary>
		public void FinalizeAndShow()
		{
			if (SpreadsheetWriter == null || (SpreadsheetWriter == shownWriter && SpreadsheetWriter.LastPage == shownLastPage))
			{
				return;
			}
			Sheet page = null;
			if (!string.IsNullOrEmpty(ToBeActivatedSheet) && GetAllSheetTitles().Contains(ToBeActivatedSheet))
			{
				page = SpreadsheetWriter[ToBeActivatedSheet];
			}
			page = page ?? (firstActiveTitle != null ? SpreadsheetWriter[firstActiveTitle] : null) ?? (firstWrittenTitle != null ? SpreadsheetWriter[firstWrittenTitle] : null) ?? SpreadsheetWriter.FirstPage;
			page.Activate();
			SpreadsheetWriter.Activate();
			SpreadsheetWriter.Visible = true;
			shownWriter = SpreadsheetWriter;
			shownLastPage = SpreadsheetWriter.LastPage;
		}

		#region Sheet writing

		private void WriteSheet(string key, BaseReportSheet baseSheet)
		{
			ActiveSheet = key;
			var sheet = CurrentSheet;

			var sheetColumns = new List<ReportColumnTemplateView>();
			foreach (var column in Columns.Values)
			{
				if (column.ExcelSheetName == key && !column.IsOption)
				{
					column.ColumnIndex = 0;
					sheetColumns.Add(column);
				}
			}
			// Stable order: by position, then as in the template.
			sheetColumns = sheetColumns.Select((column, index) => new { column, index }).OrderBy(x => x.column.Position).ThenBy(x => x.index).Select(x => x.column).ToList();
			var headers = sheetColumns.Where(c => c.IsHeader && (ForceHeaders || c.ExcelVisible)).ToList();
			var table = sheetColumns.Where(c => !c.IsHeader && c.ExcelVisible).ToList();

			var columnIndex = 0;
			foreach (var column in table)
			{
				column.ColumnIndex = columnIndex;
				if (column.IncreaseColumnCount)
				{
					columnIndex++;
				}
			}
			ColumnCount = table.Count > 0 ? table.Max(c => c.ColumnIndex) + 1 : 0;

			var row = 0;
			foreach (var header in headers)
			{
				header.RowIndex = row;
				RowCount = row;
				WriteValue(sheet, row + 1, 1, GetExcelRowValue(header, baseSheet.Description ?? string.Empty));
				if (!DontCustomizeHeader)
				{
					sheet.Cell(row + 1, 1).Bold = true;
					if (row == 0)
					{
						sheet.Cell(row + 1, 1).FontSize = 14;
					}
				}
				row++;
			}
			if (headers.Count > 0)
			{
				row++;
			}
			if (!DontCreateHeader && ColumnCount > 0)
			{
				foreach (var column in table)
				{
					var cell = sheet.Cell(row + 1, column.ColumnIndex + 1);
					cell.Value = string.IsNullOrEmpty(column.ExcelTitle) ? column.Title : column.ExcelTitle;
					if (!string.IsNullOrEmpty(column.ExcelComment))
					{
						cell.Comment(column.ExcelComment);
					}
				}
				var titleRange = sheet.Range(row + 1, 1, row + 1, ColumnCount);
				titleRange.Bold = true;
				titleRange.WrapText = true;
				titleRange.SetBorderBottom(Excel.XlBorderWeight.xlThin, Excel.XlLineStyle.xlContinuous, null);
				row++;
			}
			HeaderRow = row;
			ContentStartRow = row;
			RowCount = row;
			InitedSheet?.Invoke(sheet, baseSheet, SpreadsheetWriter);

			var firstDataRow = row + 1;
			var valueTypes = table.ToDictionary(c => c.Name, c => new HashSet<Type>());
			var groupColumn = table.FirstOrDefault(c => c.GroupField);
			var groupValues = new List<string>();
			var entityIndex = 0;
			foreach (var entity in baseSheet.Entities ?? new object[0])
			{
				RowCount = row;
				foreach (var column in table)
				{
					column.RowIndex = row;
					BeforeWriteCellValue?.Invoke(column, entity);
					var value = GetExcelRowValue(column, entity);
					column.ExcelRowValue = value;
					WriteValue(sheet, row + 1, column.ColumnIndex + 1, value);
					if (value != null)
					{
						valueTypes[column.Name].Add(value.GetType());
					}
					if (column.SetCellBold || column.FontSize > 0)
					{
						var cell = sheet.Cell(row + 1, column.ColumnIndex + 1);
						if (column.SetCellBold)
						{
							cell.Bold = true;
						}
						if (column.FontSize > 0)
						{
							cell.FontSize = column.FontSize;
						}
					}
					if (column == groupColumn)
					{
						groupValues.Add(Convert.ToString(value));
					}
					AfterWriteCellValue?.Invoke(column, entity, row + 1);
				}
				entityIndex++;
				row++;
			}
			var lastDataRow = row;
			var hasData = lastDataRow >= firstDataRow && ColumnCount > 0;

			if (hasData)
			{
				if (table.Any(c => c.AddSummary))
				{
					row++;
					foreach (var column in table.Where(c => c.AddSummary))
					{
						var letter = ExcelHelper.GetExcelColumn(column.ColumnIndex + 1);
						var cell = sheet.Cell(row, column.ColumnIndex + 1);
						cell.Formula = "=SUBTOTAL(" + SummaryFunction(column.SummaryType) + "," + letter + firstDataRow + ":" + letter + lastDataRow + ")";
						cell.Bold = true;
					}
				}
				FormatColumns(sheet, table, valueTypes, firstDataRow, row);
				DrawBorders(sheet, table, DontCreateHeader ? firstDataRow : HeaderRow, row);
				if (groupColumn != null)
				{
					GroupRows(sheet, groupValues, firstDataRow);
				}
				// Cell formats taken over from elsewhere come last, so they win over the table's
				// formats and outline.
				if (baseSheet.LayoutDetails != null)
				{
					for (var i = 0; i < entityIndex && i < baseSheet.LayoutDetails.Count; i++)
					{
						if (baseSheet.LayoutDetails[i] != null)
						{
							ApplyLayout(sheet, firstDataRow + i, table, baseSheet.LayoutDetails[i]);
						}
					}
				}
			}
			RowCount = row;
			LastRow = row;

			if (ColumnCount > 0)
			{
				if (baseSheet.DefaultSize > 0)
				{
					sheet.Range(1, 1, 1, ColumnCount).SetColumnWidth(baseSheet.DefaultSize);
				}
				else if (!PreventAutoSize && hasData)
				{
					sheet.Range(DontCreateHeader ? firstDataRow : HeaderRow, 1, row, ColumnCount).AutoFitCol();
				}
			}
			if (!PreventFixation && ColumnCount > 0)
			{
				Freeze(sheet, baseSheet, table, firstDataRow);
			}

			FinishedSheet?.Invoke(sheet, baseSheet, SpreadsheetWriter);

			if (baseSheet.CreatePivot && hasData && !DontCreateHeader)
			{
				CreatePivot(key, baseSheet, sheet, table, lastDataRow);
				CurrentSheet = sheet;
			}
			ActiveSheet = key;
			ReallyFinishedSheet?.Invoke(sheet, key);
		}

		private static void WriteValue(Sheet sheet, int row, int column, object value)
		{
			if (value == null)
			{
				return;
			}
			var text = value as string;
			if (text != null && text.StartsWith("=") && text.Length > 1)
			{
				sheet.Cell(row, column).Formula = text;
			}
			else
			{
				sheet.Cell(row, column).Value = value;
			}
		}

		/// <summary>
		/// Function code of SUBTOTAL for a column's SummaryType (sum when empty or unknown).
		/// </summary>
		private static int SummaryFunction(string summaryType)
		{
			switch ((summaryType ?? string.Empty).Trim().ToLowerInvariant())
			{
				case "average":
				case "mittelwert":
					return 1;
				case "count":
				case "anzahl":
					return 3;
				case "max":
				case "maximum":
					return 4;
				case "min":
				case "minimum":
					return 5;
				default:
					return 9;
			}
		}

		/// <summary>
		/// A column's Format applies to its data rows (with SetColumFormat from the title row on);
		/// columns without one get the decimal or date format when they hold such values.
		/// </summary>
		private void FormatColumns(Sheet sheet, List<ReportColumnTemplateView> table, Dictionary<string, HashSet<Type>> valueTypes, int firstDataRow, int lastRow)
		{
			foreach (var column in table)
			{
				var format = column.Format;
				if (string.IsNullOrEmpty(format))
				{
					var types = valueTypes[column.Name];
					if (types.Contains(typeof(decimal)) || types.Contains(typeof(double)) || types.Contains(typeof(float)))
					{
						format = DecimalFormat;
					}
					else if (types.Contains(typeof(DateTime)))
					{
						format = DateTimeFormat;
					}
				}
				if (!string.IsNullOrEmpty(format))
				{
					sheet.Range(column.SetColumFormat && !DontCreateHeader ? HeaderRow : firstDataRow, column.ColumnIndex + 1, lastRow, column.ColumnIndex + 1).NumberFormat = format;
				}
			}
		}

		/// <summary>
		/// Thin outline around the table (every cell with DrawZeroBorder); a column whose
		/// BorderType names "Left" or "Right" gets a medium line on that side.
		/// </summary>
		private void DrawBorders(Sheet sheet, List<ReportColumnTemplateView> table, int firstRow, int lastRow)
		{
			var all = sheet.Range(firstRow, 1, lastRow, ColumnCount);
			if (DrawZeroBorder)
			{
				all.ThinContinuousBorders();
			}
			else
			{
				all.ThinOuterBorders();
			}
			foreach (var column in table)
			{
				var type = column.BorderType ?? string.Empty;
				var range = sheet.Range(firstRow, column.ColumnIndex + 1, lastRow, column.ColumnIndex + 1);
				if (type.IndexOf("Left", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					range.SetBorderLeft(Excel.XlBorderWeight.xlMedium, Excel.XlLineStyle.xlContinuous, null);
				}
				if (type.IndexOf("Right", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					range.SetBorderRight(Excel.XlBorderWeight.xlMedium, Excel.XlLineStyle.xlContinuous, null);
				}
			}
		}

		/// <summary>
		/// Rows with the same value in the group column that follow each other form an outline
		/// group below their first row, which stays visible as the group's summary row.
		/// </summary>
		private static void GroupRows(Sheet sheet, List<string> values, int firstDataRow)
		{
			var outlined = false;
			var start = 0;
			for (var i = 1; i <= values.Count; i++)
			{
				if (i < values.Count && values[i] == values[start])
				{
					continue;
				}
				if (i - start > 1)
				{
					if (!outlined)
					{
						sheet.SetStandardOutlineFormat();
						outlined = true;
					}
					sheet.Range(firstDataRow + start + 1, -1, firstDataRow + i - 1, -1).Group(false, false, false, new bool[0]);
				}
				start = i;
			}
		}

		private void ApplyLayout(Sheet sheet, int row, List<ReportColumnTemplateView> table, Dictionary<string, ExcelCellDetails> layout)
		{
			foreach (var column in table)
			{
				ExcelCellDetails details;
				if (!layout.TryGetValue(column.Name, out details) || details == null)
				{
					continue;
				}
				var col = column.ColumnIndex + 1;
				var cell = details.MergeCount > 1 ? sheet.Range(row, col, row, col + details.MergeCount - 1) : sheet.Cell(row, col);
				if (details.MergeCount > 1)
				{
					cell.ConnectCol();
				}
				if (details.Bold)
				{
					cell.Bold = true;
				}
				if (details.ForeColor >= 0)
				{
					cell.FontColor = details.ForeColor;
				}
				if (details.BackColor >= 0)
				{
					cell.Color = details.BackColor;
				}
				if (!string.IsNullOrEmpty(details.Format))
				{
					cell.NumberFormat = details.Format;
				}
				if (details.RightAlign)
				{
					cell.AlignTextRight();
				}
				else if (details.CenterAlign)
				{
					cell.AlignTextCenter();
				}
				if (details.BorderStyleLeft != 0)
				{
					cell.SetBorderLeft(BorderWeight(details.BorderWeightLeft), LineStyle(details.BorderStyleLeft), BorderColor(details.BorderColorLeft));
				}
				if (details.BorderStyleRight != 0)
				{
					cell.SetBorderRight(BorderWeight(details.BorderWeightRight), LineStyle(details.BorderStyleRight), BorderColor(details.BorderColorRight));
				}
				if (details.BorderStyleTop != 0)
				{
					cell.SetBorderTop(BorderWeight(details.BorderWeightTop), LineStyle(details.BorderStyleTop), BorderColor(details.BorderColorTop));
				}
				if (details.BorderStyleBottom != 0)
				{
					cell.SetBorderBottom(BorderWeight(details.BorderWeightBottom), LineStyle(details.BorderStyleBottom), BorderColor(details.BorderColorBottom));
				}
			}
		}

		/// <summary>
		/// Line style and weight codes of ExcelCellDetails are the spreadsheet program's own codes
		/// (-4142 no line, 1 continuous; weights 1 hairline, 2 thin, -4138 medium, 4 thick).
		/// </summary>
		private static Excel.XlLineStyle LineStyle(int code)
		{
			return code == -4142 ? Excel.XlLineStyle.xlLineStyleNone : code == 1 ? Excel.XlLineStyle.xlContinuous : (Excel.XlLineStyle)code;
		}

		private static Excel.XlBorderWeight? BorderWeight(int code)
		{
			switch (code)
			{
				case 0: return null;
				case 1: return Excel.XlBorderWeight.xlHairline;
				case 2: return Excel.XlBorderWeight.xlThin;
				case -4138: return Excel.XlBorderWeight.xlMedium;
				case 4: return Excel.XlBorderWeight.xlThick;
				default: return (Excel.XlBorderWeight)code;
			}
		}

		private static int? BorderColor(int color) { return color >= 0 ? color : (int?)null; }

		/// <summary>
		/// Keeps the column titles and the fixed columns (FixColumn, or the cells marked FreezeRow
		/// and FreezeCol in the sheet's layout) in view.
		/// </summary>
		private void Freeze(Sheet sheet, BaseReportSheet baseSheet, List<ReportColumnTemplateView> table, int firstDataRow)
		{
			var rowsAbove = DontCreateHeader ? 0 : HeaderRow;
			var columnsLeft = table.Where(c => c.FixColumn).Select(c => c.ColumnIndex + 1).DefaultIfEmpty(0).Max();
			if (baseSheet.LayoutDetails != null)
			{
				for (var i = 0; i < baseSheet.LayoutDetails.Count; i++)
				{
					var layout = baseSheet.LayoutDetails[i];
					if (layout == null)
					{
						continue;
					}
					foreach (var column in table)
					{
						ExcelCellDetails details;
						if (layout.TryGetValue(column.Name, out details) && details != null)
						{
							if (details.FreezeRow)
							{
								rowsAbove = Math.Max(rowsAbove, firstDataRow + i);
							}
							if (details.FreezeCol)
							{
								columnsLeft = Math.Max(columnsLeft, column.ColumnIndex + 1);
							}
						}
					}
				}
			}
			if (rowsAbove > 0 || columnsLeft > 0)
			{
				sheet.Activate();
				sheet.Cell(rowsAbove + 1, columnsLeft + 1).FreezePane();
			}
		}

		#endregion

		#region Pivot and chart

		private PivotTableSettingsTemplateData GetPivotSettings(BaseReportSheet baseSheet)
		{
			PivotTableSettingsTemplateData result = null;
			if (Template != null && Template.PivotTableSettings != null)
			{
				foreach (var settings in Template.PivotTableSettings)
				{
					if (settings.BaseSheetKey == baseSheet.Name)
					{
						result = settings;
					}
				}
			}
			return result;
		}

		private string GetPivotSheetName(BaseReportSheet baseSheet)
		{
			var settings = GetPivotSettings(baseSheet);
			return settings != null && !string.IsNullOrEmpty(settings.SheetName) ? settings.SheetName : baseSheet.Title + " - Pivot";
		}

		private static string GetChartName(BaseReportSheet baseSheet)
		{
			return baseSheet.Title + " - Diagramm";
		}

		/// <summary>
		/// Pivot table over the sheet's table on its own page, with the sheet's columns placed by
		/// their PivotFieldType and PivotFieldPosition; with AddChart a chart of the table follows.
		/// </summary>
		private void CreatePivot(string key, BaseReportSheet baseSheet, Sheet dataSheet, List<ReportColumnTemplateView> table, int lastDataRow)
		{
			var pivotName = GetPivotSheetName(baseSheet);
			var pivotSheet = SpreadsheetWriter.CreateNextPage(UniquePageName(pivotName), 1);
			CurrentSheet = pivotSheet;
			var source = (ExcelRange)dataSheet.Range(HeaderRow, 1, lastDataRow, ColumnCount);
			var destination = (ExcelRange)pivotSheet.Cell(3, 1);
			pivotSheet.CreatePivotTable(pivotName, source.Range, destination.Range);

			CreatePivotStructureFromTemplate();
			Dictionary<PivotFieldType, SortedDictionary<int, ReportColumnTemplateView>> structure;
			var fields = new List<ReportColumnTemplateView>();
			if (SortedPivotColumns.TryGetValue(key, out structure))
			{
				foreach (var byType in structure.OrderBy(p => (int)p.Key))
				{
					fields.AddRange(byType.Value.Values.Where(table.Contains));
				}
			}
			foreach (var field in fields)
			{
				ReportColumnTemplateView baseColumn;
				var baseField = !string.IsNullOrEmpty(field.PivotCalculationBaseField) && Columns.TryGetValue(field.PivotCalculationBaseField, out baseColumn) ? baseColumn.ExcelTitle : string.Empty;
				pivotSheet.UpdatePivotSettings(pivotName, field, baseField, GetExcelTitle(field));
			}
			if (fields.Count(f => f.PivotFieldType == PivotFieldType.Value) > 1)
			{
				pivotSheet.PivotTableColDataFieldOrientation(pivotName);
			}
			var settings = GetPivotSettings(baseSheet);
			if (settings != null)
			{
				pivotSheet.SetPivotOptions(settings, pivotName);
			}
			if (baseSheet.RemovePivotSubTotals)
			{
				foreach (var field in fields.Where(f => f.PivotFieldType != PivotFieldType.Value))
				{
					pivotSheet.RemoveSubTotals(pivotName, field.ExcelTitle);
				}
			}
			pivotSheet.SetSource("'" + dataSheet.Name + "'!R" + HeaderRow + "C1:R" + lastDataRow + "C" + ColumnCount, pivotName);
			AfterCreatePivot?.Invoke(pivotSheet, baseSheet, SpreadsheetWriter);

			if (baseSheet.AddChart)
			{
				var chart = SpreadsheetWriter.AddBarStackChart(new CRange(HeaderRow, 1, lastDataRow, ColumnCount), UniquePageName(GetChartName(baseSheet)),
					string.IsNullOrEmpty(baseSheet.PivotDiagramTitle) ? baseSheet.Title : baseSheet.PivotDiagramTitle,
					baseSheet.ChartFontSize > 0 ? baseSheet.ChartFontSize : 8, true, dataSheet.Name, baseSheet.ChartType);
				AfterCreateChart?.Invoke(chart);
			}
		}

		/// <summary>
		/// A page name not yet used in the workbook ("Name (2)" for a second page of that name).
		/// </summary>
		private string UniquePageName(string name)
		{
			var result = name;
			for (var i = 2; SpreadsheetWriter != null && SpreadsheetWriter[result] != null; i++)
			{
				result = name + " (" + i + ")";
			}
			return result;
		}

		#endregion
	}
}
