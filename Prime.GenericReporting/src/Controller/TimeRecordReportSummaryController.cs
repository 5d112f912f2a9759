/*
 * Turns precomputed rows into a single "Buchungen" sheet: each row is a dictionary from column
 * name to value, columns follow the sorted keys of the given collection, and per-cell layout
 * details pass through to the sheet. After the sheet is written, a handler optionally left-aligns
 * the employee row and autofits the first column, and writes the title into the first cell for the
 * employee view.
 */
namespace Prime.GenericReporting.Controller
{
	using System;
	using System.Collections.Generic;
	using Prime.Common;
	using Prime.GenericReporting.SpreadsheetGenerator;
	using Prime.Entities;

	public class TimeRecordReportSummaryController : BaseReportController
	{
		#region Fields

		private int employeeRow;
		private bool doFix;
		private string title;
		private string viewState;

		#endregion Fields

		#region Methods

		public void CreateReport(SortedDictionary<int, ReportColumnTemplateView> columns, List<Dictionary<string, object>> data, List<Dictionary<string, ExcelCellDetails>> colorData, int employeeRow, bool fixSize, string title, string viewState)
		{
			this.viewState = viewState;
			this.title = title;
			this.DontCreateHeader = true;
			this.doFix = fixSize;
			this.employeeRow = employeeRow;

			// Unsubscribing first keeps a single handler when CreateReport runs again on the same
			// instance.
			this.ReallyFinishedSheet -= this.FinishedSheetEvent;
			this.ReallyFinishedSheet += this.FinishedSheetEvent;

			this.Sheets = new Dictionary<string, BaseReportSheet>();
			this.Sheets.Add("Bookings", new BaseReportSheet { Name = "Bookings", Title = "Buchungen", Description = "Buchungen - " + DateTime.Now.ToShortDateString(), FirstActiveSheet = true, IsVisible = true, CreatePivot = false, AddChart = false, ChartType = ExcelChartType.Column3DStacked, ChartFontSize = 8 });
			this.Sheets["Bookings"].Entities = data;
			if (fixSize)
			{
				this.PreventAutoSize = true;
				this.Sheets["Bookings"].DefaultSize = 7;
			}

			this.Sheets["Bookings"].LayoutDetails = colorData;

			this.ToBeActivatedSheet = "Buchungen";

			// Each row dictionary must hold every column name, since GetExcelRowValue indexes it
			// by name.
			this.Columns = new Dictionary<string, ReportColumnTemplateView>();

			foreach (var column in columns.Values)
			{
				this.Columns.Add(column.Name, column);
			}

			this.CreateReport(true);
			this.FinalizeAndShow();
		}

		private void FinishedSheetEvent(Sheet sheet, string name)
		{
			if (this.doFix)
			{
				sheet.Range(this.employeeRow, 1, this.employeeRow, this.ColumnCount).AlignTextLeft();
				sheet.Range(1, 1, this.RowCount, 1).AutoFitCol();
			}

			if (this.viewState == "employee")
			{
				sheet.Range(1, 1, 1, 1).Value = this.title;
			}
		}

		public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
		{
			// Null rows give empty cells.
			if (data == null)
			{
				return string.Empty;
			}

			return ((Dictionary<string, object>)data)[column.Name];
		}

		#endregion Methods
	}
}
