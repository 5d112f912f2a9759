/*
 * Runs four numbered report controllers against the same cache manager and reads each written
 * sheet back as text rows. A faked time-record service delivers bookings in minutes per employee,
 * project and week, and the reports show them as hours (90 → 1.5). Each controller needs
 * Initialize with its services, then LoadCommonData with the current user, then CreateReport with
 * the period, the chosen employees and projects, and the header pairs. Project number and name
 * come from the project cache, and employee text comes from the cache manager's "last, first"
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.ListObjects;
using Prime.ServiceContracts;
using Xunit;
using static Prime.Tests.Reporting.ReportTestHelper;

namespace Prime.Tests.Reporting
{
	/// <summary>
	/// The four Garritix reports over bookings of two employees (Anna 90 and 30 minutes, Ben 120
	/// minutes) on two projects.
	/// </summary>
	[Collection(ReportTestHelper.Collection)]
	public class GarritixReportTests
	{
		/// <summary>
		/// This is the week from Monday to Sunday that all four reports are asked for.
		/// </summary>
		private static readonly DateTime From = new DateTime(2024, 1, 29), To = new DateTime(2024, 2, 4);
		/// <summary>
		/// These pairs are written as label and value lines at the top of each sheet, as row index
		/// 2 of report 1 shows.
		/// </summary>
		private static readonly Dictionary<string, string> Header = new Dictionary<string, string> { { "Zeitraum", "KW 05" }, { "Mitarbeiter", "alle" } };

		private readonly EmployeeData anna = Employee(1, "Anna", "Alt", 10);
		private readonly EmployeeData ben = Employee(2, "Ben", "Berg", 10);
		/// <summary>
		/// The cache is built in the constructor for each test instance and handed to whichever
		/// controller the test runs.
		/// </summary>
		private readonly Fake<ICacheManager> cache;
		private readonly Employee user;

		public GarritixReportTests()
		{
			UseGermanCulture();
			// Free fields 4 and 1 fill the first two columns of report 1, in that order.
			anna.FreeField1 = "K1"; anna.FreeField4 = "SAP-A";
			ben.FreeField1 = "K2"; ben.FreeField4 = "SAP-B";
			cache = CacheManager(Settings(), anna, new[] { anna, ben }, new[] { new DepartmentData { Id = 10, Bezeichnung = "Technik", FilialeId = 1 } }, new[] { new BranchData { Id = 1, Bezeichnung = "Nord" } });
			// Projects 7 and 8 are keyed by Id, so a booking's ProjectId resolves to number and
			// name.
			cache.On("get_ProjectCache", Cache<ICacheBase9<int, int, int, int, int, int, Guid, int, int, int, ProjectData>, int, ProjectData>(p => p.Id,
				new ProjectData { Id = 7, Number = "P-7", Name = "Pumpe" }, new ProjectData { Id = 8, Number = "P-8", Name = "Ventil" }));
			user = new Employee(anna);
		}

		/// <summary>
		/// Hours are in minutes: 90 and 30 for employee 1 on projects 7 and 8, and 120 for employee
		/// 2 on project 7.
		/// </summary>
		private static List<GarritixReportMessageData> Bookings() => new List<GarritixReportMessageData>
		{
			new GarritixReportMessageData { EmployeeId = 1, ProjectId = 7, Year = 2024, Week = 5, Hours = 90 },
			new GarritixReportMessageData { EmployeeId = 1, ProjectId = 8, Year = 2024, Week = 5, Hours = 30 },
			new GarritixReportMessageData { EmployeeId = 2, ProjectId = 7, Year = 2024, Week = 5, Hours = 120 }
		};

		[Fact]
		public void Report1ListsEachBookingWithItsEmployeeFieldsAndHours()
		{
			// Report 3 reads the same booking list through the same service method.
			var service = new Fake<ITimeRecordListService>().On("GetGarritixReport4Data", Bookings());
			var controller = new GarritixReport1Controller();
			controller.Initialize(cache.Object, user, service.Object);
			controller.LoadCommonData(user);
			controller.CreateReport(From, To, new List<int> { 1, 2 }, new List<int> { 7, 8 }, new List<int>(), new List<int>(), true, true, Header, false);

			var rows = Rows(Workbook(controller).Worksheet("SAP für NWG Mitarbeiter"));
			Assert.Equal("SAP für NWG Mitarbeiter", rows[0][0]);
			Assert.Equal(new[] { "Zeitraum", "KW 05" }, rows[2]);
			Assert.Equal(new[] { "Projekt", "Stunden", "  ", "Text" }, rows[5].Skip(2));
			// The text column joins year and week, the department name and the employee's "last,
			// first" description with slashes.
			Assert.Equal(new[] { "SAP-A", "K1", "P-7", "1.5", "  ", "2024W05/Technik/Alt, Anna" }, rows[6]);
			Assert.Equal(new[] { "SAP-A", "K1", "P-8", "0.5", "  ", "2024W05/Technik/Alt, Anna" }, rows[7]);
			Assert.Equal(new[] { "SAP-B", "K2", "P-7", "2", "  ", "2024W05/Technik/Berg, Ben" }, rows[8]);
		}

		[Fact]
		public void Report2SumsHoursPerProjectWithTheirShareAndTheDrivenKilometres()
		{
			// The service has already summed hours per project: 90 and 30 minutes, 120 in all.
			var service = new Fake<ITimeRecordListService>().On("GetGarritixReportData", new List<GarritixReport2MessageData>
			{
				new GarritixReport2MessageData { ProjectId = 7, Hours = 90 }, new GarritixReport2MessageData { ProjectId = 8, Hours = 30 }
			});
			// The driven distance and further costs for the period come out as label and value
			// lines above the table.
			var gas = new Fake<IGasDayStatsService>().On("GetSumByDateRangeEmployeeId", new GasDayStatsData { DrivenDistance = 42.5m, AdditionalCosts = 12m });
			var controller = new GarritixReport2Controller();
			controller.Initialize(cache.Object, user, service.Object, gas.Object);
			controller.LoadCommonData(user);
			// Only employee 1 is chosen, which matches the 90 and 30 minutes above.
			controller.CreateReport(DatePartEnum.Week, From, To, new List<int> { 1 }, new List<int> { 7, 8 }, new List<int>(), new List<int>(), true, true, Header, false);

			var rows = Rows(Workbook(controller).Worksheet("SAP Rg Buch Fremde"));
			// Two header pairs, eight header lines and a blank line, then the titles.
			Assert.Equal(new[] { "Gefahrene Km", "42.5" }, rows[5]);
			Assert.Equal(new[] { "Weitere Kosten EUR", "12" }, rows[6]);
			// The text cell here puts year and week in a different order from report 1.
			Assert.Equal("2024-05W/Technik/Alt, Anna", rows[7][6]);
			Assert.Equal(new[] { "Zeilenbeschriftungen", "Summe von Hours" }, rows[9].Take(2));
			// The sixth column is each project's share of the total: 90 of 120 minutes is 75 and
			// 30 of 120 is 25. The total row shows 100 beside 1.5 + 0.5 = 2 hours.
			Assert.Equal(new[] { "P-7", "1.5", "", "", "", "75", "P-7" }, rows[10]);
			Assert.Equal(new[] { "P-8", "0.5", "", "", "", "25", "P-8" }, rows[11]);
			Assert.Equal(new[] { "Gesamtergebnis", "2", "", "", "", "100" }, rows[12]);
		}

		[Fact]
		public void Report3ListsWeekProjectAndEmployeeOfEachBooking()
		{
			var service = new Fake<ITimeRecordListService>().On("GetGarritixReport4Data", Bookings());
			var controller = new GarritixReport3Controller();
			controller.Initialize(user, service.Object, cache.Object);
			controller.LoadCommonData(user);
			var weeks = new List<object>();
			// The event fires for each written cell; only cells of the Week column are collected,
			// one per booking row.
			controller.AfterWriteCellValue += (column, entity, row) => { if (column.Name == "Week") weeks.Add(column.ExcelRowValue); };
			controller.CreateReport(From, To, new List<int> { 1, 2 }, new List<int> { 7, 8 }, new List<int>(), new List<int>(), true, true, Header, false);

			var rows = Rows(Workbook(controller).Worksheet("Auswertung für Std. Planung"));
			// The report writes the week as the text week/year into the cell.
			Assert.Equal(new[] { "05/2024", "05/2024", "05/2024" }, weeks);
			Assert.Equal(new[] { "Week", "Project", "Project Name", "Dep / person", "Stunden" }, rows[5]);
			// Skipping the week cell, each row holds project number, name, department/employee
			// text and hours; row index 8 is the third booking, so the rows follow the booking
			// list.
			Assert.Equal(new[] { "P-7", "Pumpe", "Technik/Alt, Anna", "1.5" }, rows[6].Skip(1));
			Assert.Equal(new[] { "P-7", "Pumpe", "Technik/Berg, Ben", "2" }, rows[8].Skip(1));
		}

		[Fact]
		public void Report4ListsDirectHoursPerProjectAndTheirTotal()
		{
			var service = new Fake<ITimeRecordListService>().On("GetGarritixReportData", new List<GarritixReport2MessageData>
			{
				new GarritixReport2MessageData { ProjectId = 7, Hours = 90 }, new GarritixReport2MessageData { ProjectId = 8, Hours = 30 }
			});
			var controller = new GarritixReport4Controller();
			controller.Initialize(cache.Object, user, service.Object);
			controller.LoadCommonData(user);
			controller.CreateReport(From, To, new List<int> { 1 }, new List<int> { 7, 8 }, new List<int>(), new List<int>(), true, true, Header, false);

			var rows = Rows(Workbook(controller).Worksheet("Auswertung für HSE"));
			Assert.Equal(new[] { "Projekt", "Stunden direkt" }, rows[5]);
			// Each project is labelled with its number and name joined by a space.
			Assert.Equal(new[] { "P-7 Pumpe", "1.5" }, rows[6]);
			Assert.Equal(new[] { "P-8 Ventil", "0.5" }, rows[7]);
			// The total row has no label, only 1.5 + 0.5 = 2 hours.
			Assert.Equal(new[] { "", "2" }, rows[8]);
		}
	}
}
