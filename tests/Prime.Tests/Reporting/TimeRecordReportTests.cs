/*
 * Builds time record reports through TimeRecordReportController and reads back the Buchungen
 * sheet, and in one test its pivot sheet. CreateReport sets up a Fake cache manager with two
 * employees, one department, branch, project, customer and activity type, and a Fake project
 * service that returns three bookings. It then calls the controller in a fixed order: base data,
 * initialization, template, columns, checked filters and CreateReport. Each test only chooses
 * template columns and options. ReportTestHelper turns the written cells into invariant text for
 * the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Xunit;
using static Prime.Tests.Reporting.ReportTestHelper;

namespace Prime.Tests.Reporting
{
	/// <summary>
	/// Joins the collection that runs report tests one at a time.
	/// </summary>
	[Collection(ReportTestHelper.Collection)]
	public class TimeRecordReportTests
	{
		/// <summary>
		/// Runs before each test, as xUnit constructs the class per test.
		/// </summary>
		public TimeRecordReportTests()
		{
			UseGermanCulture();
		}

		/// <summary>
		/// As FormExcelTimeRecordReport drives it: SetBaseData, Initialize, the template's columns,
		/// the checked employees and projects, then CreateReport; three bookings of Anna and Ben on
		/// one project come out one row each, sorted by date.
		/// </summary>
		[Fact]
		public void ListsTheBookingsByDateWithEmployeeProjectAndHours()
		{
			var template = new ExcelTimeRecordReportTemplateData();
			// Columns placed on the "Bookings" template sheet come out on the sheet named
			// Buchungen.
			Column(template, "Bookings", "BookingDate", "Datum");
			Column(template, "Bookings", "EmployeeName", "Mitarbeiter");
			Column(template, "Bookings", "CustomerName", "Kunde");
			Column(template, "Bookings", "ProjectName", "Projekt");
			Column(template, "Bookings", "TimeRecordBookedHours", "Stunden");
			Column(template, "Bookings", "TimeRecordDescription", "Tätigkeit");
			// Options are added with an empty sheet name; every test here switches on ShowRegular
			// and ShowUnFinishedDays.
			Column(template, "", "ShowRegular", option: true);
			Column(template, "", "ShowUnFinishedDays", option: true);

			// The controller returned by CreateReport carries the written workbook's path.
			var rows = Rows(Workbook(CreateReport(template)).Worksheet("Buchungen"));
			Assert.Equal(new[] { "Datum", "Mitarbeiter", "Kunde", "Projekt", "Stunden", "Tätigkeit" }, rows[0]);
			// Bookings arrive in id order, second day first, and the rows come out by day. Names
			// read last name, comma, first name, and minutes become hours: 480 gives 8, 90 gives
			// 1.5, 45 gives 0.75.
			Assert.Equal(new[] { "2024-01-29", "Alt, Anna", "Stadtwerke", "Pumpe", "8", "Montage" }, rows[1]);
			Assert.Equal(new[] { "2024-01-30", "Berg, Ben", "Stadtwerke", "Pumpe", "1.5", "Wartung" }, rows[2]);
			Assert.Equal(new[] { "2024-01-31", "Alt, Anna", "Stadtwerke", "Pumpe", "0.75", "Abnahme" }, rows[3]);
			// The header row plus one row per booking.
			Assert.Equal(4, rows.Count);
		}

		/// <summary>
		/// With its option ShowPivot: the template puts the employee in the rows, the project in the
		/// columns and the maximum of the hours in the data; the pivot page holds that table over the
		/// booking sheet's table.
		/// </summary>
		[Fact]
		public void ShowPivotWritesThePivotTableOfTheTemplateOverTheBookings()
		{
			var template = new ExcelTimeRecordReportTemplateData();
			Column(template, "Bookings", "BookingDate", "Datum");
			Column(template, "Bookings", "EmployeeName", "Mitarbeiter");
			// Each pivot setting goes on the column just added, reached through
			// ColumnViews.Last().
			template.ColumnViews.Last().PivotFieldType = (int)PivotFieldType.RowCaption;
			Column(template, "Bookings", "ProjectName", "Projekt");
			template.ColumnViews.Last().PivotFieldType = (int)PivotFieldType.ColumnCaption;
			Column(template, "Bookings", "TimeRecordBookedHours", "Stunden");
			template.ColumnViews.Last().PivotFieldType = (int)PivotFieldType.Value;
			// Function type 3 comes out as XLPivotSummary.Maximum, as asserted below.
			template.ColumnViews.Last().PivotFunctionType = 3;
			Column(template, "", "ShowRegular", option: true);
			Column(template, "", "ShowUnFinishedDays", option: true);
			// ShowPivot adds the pivot sheet.
			Column(template, "", "ShowPivot", option: true);

			var pivot = Workbook(CreateReport(template)).Worksheet("Buchungen - Pivot").PivotTable("Buchungen - Pivot");
			// Columns A to D are the four chosen columns, and rows 1 to 4 are the header and the
			// three bookings.
			Assert.Equal("Buchungen!A1:D4", pivot.SourceRange.RangeAddress.ToStringRelative(true));
			Assert.Equal(new[] { "Mitarbeiter" }, pivot.RowLabels.Select(f => f.SourceName));
			Assert.Equal(new[] { "Projekt" }, pivot.ColumnLabels.Select(f => f.SourceName));
			var value = Assert.Single(pivot.Values);
			// The value field keeps the hours column as its source and gets the German caption
			// "Max von Stunden".
			Assert.Equal(new[] { "Stunden", "Max von Stunden" }, new[] { value.SourceName, value.CustomName });
			Assert.Equal(XLPivotSummary.Maximum, value.SummaryFormula);
		}

		/// <summary>
		/// Ben's booking is a service (billable), Anna's are not.
		/// </summary>
		[Fact]
		public void ServiceColumnSaysYesForServiceBookings()
		{
			var template = new ExcelTimeRecordReportTemplateData();
			Column(template, "Bookings", "EmployeeName", "Mitarbeiter");
			// The argument 1 below marks booking id 1, the second employee's, as a service.
			Column(template, "Bookings", "TimeRecordService", "Leistung");
			Column(template, "", "ShowRegular", option: true);
			Column(template, "", "ShowUnFinishedDays", option: true);

			var rows = Rows(Workbook(CreateReport(template, 1)).Worksheet("Buchungen"));
			// Rows follow the day order, so the first employee's earliest booking comes before the
			// second employee's.
			Assert.Equal(new[] { "Alt, Anna", "Nein" }, rows[1]);
			Assert.Equal(new[] { "Berg, Ben", "Ja" }, rows[2]);
		}

		/// <summary>
		/// The current activity type costs column prices Anna's 8 hours of "Montage" at the activity
		/// type's cost (60 per hour), not at its price (100 per hour).
		/// </summary>
		[Fact]
		public void ActivityTypeCostsColumnTakesTheActivityTypeCost()
		{
			var template = new ExcelTimeRecordReportTemplateData();
			Column(template, "Bookings", "TimeRecordDescription", "Tätigkeit");
			Column(template, "Bookings", "ActivityTypeCosts", "Kosten");
			Column(template, "", "ShowRegular", option: true);
			Column(template, "", "ShowUnFinishedDays", option: true);

			// Only the first row is checked: the Montage booking, which is earliest by day and the
			// only one with an activity type. Its 8 hours at cost 60 give 480, where the price 100
			// would give 800.
			var rows = Rows(Workbook(CreateReport(template)).Worksheet("Buchungen"));
			Assert.Equal(new[] { "Montage", "480" }, rows[1]);
		}

		/// <summary>
		/// Three bookings of Anna and Ben on one project, the template's columns, the checked
		/// employees, projects and customers; the bookings with the ids in services are services.
		/// Anna's "Montage" booking has the activity type "Montage" (price 100, cost 60 per hour).
		/// </summary>
		static TimeRecordReportController CreateReport(ExcelTimeRecordReportTemplateData template, params int[] services)
		{
			var anna = Employee(1, "Anna", "Alt", 10);
			var ben = Employee(2, "Ben", "Berg", 10);
			// Both employees are in department 10, which belongs to branch 1;
			// GetEmployeeDescription yields the "last, first" names seen in the sheets.
			var cache = CacheManager(Settings(), anna, new[] { anna, ben }, new[] { new DepartmentData { Id = 10, Bezeichnung = "Technik", FilialeId = 1 } }, new[] { new BranchData { Id = 1, Bezeichnung = "Nord" } });
			cache.On("get_ProjectCache", Cache<ICacheBase9<int, int, int, int, int, int, Guid, int, int, int, ProjectData>, int, ProjectData>(p => p.Id, new ProjectData { Id = 7, Number = "P-7", Name = "Pumpe", CustomerId = 3 }));
			cache.On("get_CustomerCache", Cache<ICacheBase6<int, int, int, Guid, int, int, bool, CustomerData>, int, CustomerData>(c => c.Id, new CustomerData { Id = 3, Bezeichnung = "Stadtwerke" }));
			// The task, price list and assignment caches are bare fakes, so every lookup there
			// answers empty.
			cache.On("get_ProjectTaskCache", new Fake<ICacheBase3<Guid, int, Guid, Guid, ProjectTaskData>>().Object);
			cache.On("get_PriceListCache", new Fake<ICacheBase1<Guid, int, PriceListData>>().Object);
			cache.On("get_PriceListItemCache", new Fake<ICacheBase1<Guid, Guid, PriceListItemData>>().Object);
			cache.On("get_PriceListItemAssignmentCache", new Fake<ICacheBase2<string, Guid, Guid, PriceListItemAssignmentData>>().Object);
			cache.On("GetPriceListFromCache", new PriceList());
			var montage = new ActivityTypeData { Guid = Guid.NewGuid(), Name = "Montage", Price = 100, Cost = 60 };
			// The activity type cache is keyed by GUID, the key the Montage booking carries.
			cache.On("get_ActivityTypeCache", Cache<ICacheBase<Guid, ActivityTypeData>, Guid, ActivityTypeData>(a => a.Guid, montage));
			var bookings = new TimeRecordReportMessageData();
			// ZeitDauer is in minutes: 90, 480 and 45.
			bookings.Regular.data.AddRange(new[]
			{
				new ZeitEintragData { Id = 1, MitarbeiterId = 2, KundeId = 3, ProjektId = 7, Datum = new DateTime(2024, 1, 30), ZeitDauer = 90, Bezeichnung = "Wartung" },
				new ZeitEintragData { Id = 2, MitarbeiterId = 1, KundeId = 3, ProjektId = 7, Datum = new DateTime(2024, 1, 29), ZeitDauer = 480, Bezeichnung = "Montage", ActivityTypeGuid = montage.Guid },
				new ZeitEintragData { Id = 3, MitarbeiterId = 1, KundeId = 3, ProjektId = 7, Datum = new DateTime(2024, 1, 31), ZeitDauer = 45, Bezeichnung = "Abnahme" }
			});
			// The ids passed as services decide IsService on each booking; when none are passed,
			// no booking is a service.
			bookings.Regular.data.ForEach(b => b.IsService = services.Contains(b.Id));
			// GetTimeRecordReportData returns the same bookings whatever its arguments.
			var projectService = new Fake<IProjectService>().On("GetTimeRecordReportData", bookings);

			// Built from the settings' first quarter date.
			var controller = new TimeRecordReportController(Settings().FirstQuarterDate);
			controller.SetBaseData(new Employee(anna), Settings(), new AccountingSettingsData());
			// The two empty dictionaries and the employee service fake add no data.
			controller.Initialize(cache.Object, projectService.Object, new Dictionary<int, string>(), new Dictionary<int, string>(), new Employee(anna), new Fake<IEmployeeService>().Object);
			controller.Template = template;
			// Columns are created only after the template is set.
			controller.CreateExcelTimeRecordReportColumnsByTemplate(true);
			// The checked employees, project and customer are exactly the ids the bookings carry.
			controller.Employees = new List<int> { 1, 2 };
			controller.Projects = new List<int> { 7 };
			controller.Customers = new List<int> { 3 };
			// The period is the week that holds all three bookings; the empty list and the three
			// flags are the same for every test here.
			controller.CreateReport(new List<int>(), new DateTime(2024, 1, 29), new DateTime(2024, 2, 4), false, true, true);
			// Returned so the caller can open the workbook it wrote.
			return controller;
		}
	}
}
