/*
 * Exports a small time-record grid through TimeRecordReportSummaryController and checks the
 * workbook it writes. Columns are keyed by position, each data row maps column names to values,
 * and a separate list of per-cell formats carries bold, fill, border and freeze settings. The test
 * reads values, styles, column width and frozen panes back from the sheet.
 */
using System.Collections.Generic;
using ClosedXML.Excel;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Xunit;
using static Prime.Tests.Reporting.ReportTestHelper;

namespace Prime.Tests.Reporting
{
	[Collection(ReportTestHelper.Collection)]
	public class TimeRecordReportSummaryTests
	{
		public TimeRecordReportSummaryTests()
		{
			UseGermanCulture();
		}

		/// <summary>
		/// Builds a grid column that is shown in Excel and allowed to the user, placed on the sheet
		/// named Bookings with the label as its title; the position matches the dictionary key it
		/// is stored under.
		/// </summary>
		private static ReportColumnTemplateView GridColumn(string name, string label, int position, string format)
		{
			return new ReportColumnTemplateView
			{
				Name = name, Position = position, IncreaseColumnCount = true, Format = format, ExcelVisible = true,
				AllowedToSeeField = true, DependentOptionsActive = true, ExcelSheetName = "Bookings", BorderType = string.Empty, ExcelTitle = label
			};
		}

		/// <summary>
		/// As FormTimeRecordSummary exports its grid: the grid's columns, its rows as values and the
		/// cell formats taken from the grid (a bold, grey, underlined, frozen title row), fixed column width.
		/// </summary>
		[Fact]
		public void WritesTheGridRowsWithTheirCellFormats()
		{
			var controller = new TimeRecordReportSummaryController();
			var columns = new SortedDictionary<int, ReportColumnTemplateView>
			{
				{ 0, GridColumn("name", "Mitarbeiter", 0, controller.TextFormat) },
				{ 1, GridColumn("day1", "01.", 1, controller.DecimalFormat) },
				{ 2, GridColumn("day2", "02.", 2, controller.DecimalFormat) }
			};
			controller.CreateFormats(false);
			// The first data row holds the title texts, matched to columns by the keys name, day1
			// and day2.
			var data = new List<Dictionary<string, object>>
			{
				new Dictionary<string, object> { { "name", "Mitarbeiter" }, { "day1", "Mo" }, { "day2", "Di" } },
				new Dictionary<string, object> { { "name", "Alt, Anna" }, { "day1", 8m }, { "day2", 7.5m } },
				new Dictionary<string, object> { { "name", "Berg, Ben" }, { "day1", 6m }, { "day2", null } }
			};
			var grey = 0xBFBFBF;
			// Formats for the title row only; the rows after it get none, which is why cell (2, 2)
			// is asserted not bold.
			var title = new Dictionary<string, ExcelCellDetails>();
			foreach (var key in new[] { "name", "day1", "day2" })
			{
				// A medium bottom line, in the spreadsheet's codes (1 continuous, -4138 medium) as the
				// form passes them.
				title.Add(key, new ExcelCellDetails { Bold = true, BackColor = grey, FreezeRow = true, FreezeCol = key == "name", BorderStyleBottom = 1, BorderWeightBottom = -4138, BorderColorBottom = 0 });
			}
			controller.CreateReport(columns, data, new List<Dictionary<string, ExcelCellDetails>> { title }, 1, true, string.Empty, "month");

			var sheet = Workbook(controller).Worksheet("Buchungen");
			var rows = Rows(sheet);
			Assert.Equal(3, rows.Count);
			Assert.Equal(new[] { "Mitarbeiter", "Mo", "Di" }, rows[0]);
			Assert.Equal(new[] { "Alt, Anna", "8", "7.5" }, rows[1]);
			// Ben's null hours on the second day leave that cell empty, so his row reads back with
			// two values.
			Assert.Equal(new[] { "Berg, Ben", "6" }, rows[2]);
			Assert.True(sheet.Cell(1, 2).Style.Font.Bold);
			Assert.Equal(XLColor.FromArgb(0xBF, 0xBF, 0xBF), sheet.Cell(1, 3).Style.Fill.BackgroundColor);
			Assert.Equal(XLBorderStyleValues.Medium, sheet.Cell(1, 2).Style.Border.BottomBorder);
			Assert.False(sheet.Cell(2, 2).Style.Font.Bold);
			Assert.Equal("#,##0.00", sheet.Cell(2, 3).Style.NumberFormat.Format);
			Assert.Equal(7, sheet.Column(2).Width);
			// Every title cell freezes its row, but only the name column freezes its column, so
			// the split falls after row 1 and column 1.
			Assert.Equal(1, sheet.SheetView.SplitRow);
			Assert.Equal(1, sheet.SheetView.SplitColumn);
		}
	}
}
