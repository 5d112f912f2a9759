/*
 * Checks the employee report and the absence report end to end. Each test first sets what the
 * faked time-record, employee and rest-holiday services return. It then builds a report template
 * column by column and runs the controller in the order its form uses: Initialize, LoadCommonData,
 * Template, columns from the template, then CreateReport. Finally it reads the written workbook
 * back as text rows. Both employees belong to department 10 and work 8 hours a day, taken from
 * Settings, and employee 1 is the current user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Xunit;
using static Prime.Tests.Reporting.ReportTestHelper;

namespace Prime.Tests.Reporting
{
	/// <summary>
	/// The two reports over the days the DayController computes for Anna and Ben in week 5 of
	/// 2024 (Monday 29 January to Sunday 4 February), Monday to Friday 8 hours each.
	/// </summary>
	[Collection(ReportTestHelper.Collection)]
	public class EmployeeAbsenceReportTests
	{
		/// <summary>
		/// This is the start of the reported week; both tests ask for seven days from here, and the
		/// report's rows run from this Monday through Sunday.
		/// </summary>
		private static readonly DateTime Monday = new DateTime(2024, 1, 29);
		private readonly EmployeeData anna = Employee(1, "Anna", "Alt", 10);
		private readonly EmployeeData ben = Employee(2, "Ben", "Berg", 10);
		/// <summary>
		/// The service fakes are fields so that a test can set their answers before Initialized
		/// hands them to the controller; xUnit builds a new instance for each test, so answers set
		/// in one test never reach another.
		/// </summary>
		private readonly Fake<IEmployeeService> employeeService = new Fake<IEmployeeService>();
		private readonly Fake<ITimeRecordListService> timeRecords = new Fake<ITimeRecordListService>();
		private readonly Fake<IEmployeeRestHolidaysService> restHolidays = new Fake<IEmployeeRestHolidaysService>();

		/// <summary>
		/// Every test gets both employees from GetByList; any other call on the employee service
		/// gives an empty result unless a test sets it.
		/// </summary>
		public EmployeeAbsenceReportTests()
		{
			UseGermanCulture();
			employeeService.On("GetByList", new BinarySerializableList<EmployeeData>(new[] { anna, ben }));
		}

		/// <summary>
		/// Builds the cache manager over both employees, department 10 and branch 1. It passes that
		/// cache manager to the controller's Initialize together with fresh empty fakes for archive
		/// settings, absences and finished days and the three shared service fakes. The controller
		/// itself is returned unchanged.
		/// </summary>
		private T Initialized<T>(T controller, Action<Employee, Prime.CacheInterfaces.ICacheManager, IArchiveSettingsService, IAbsenceService, IFinishedDayService, IEmployeeService, ITimeRecordListService, IEmployeeRestHolidaysService> initialize)
		{
			var cache = CacheManager(Settings(), anna, new[] { anna, ben }, new[] { new DepartmentData { Id = 10, Bezeichnung = "Technik", FilialeId = 1 } }, new[] { new BranchData { Id = 1, Bezeichnung = "Nord" } });
			initialize(new Employee(anna), cache.Object, new Fake<IArchiveSettingsService>().Object, new Fake<IAbsenceService>().Object, new Fake<IFinishedDayService>().Object,
				employeeService.Object, timeRecords.Object, restHolidays.Object);
			return controller;
		}

		/// <summary>
		/// As FormExcelEmployeeReport drives it for two checked employees over a week: target and
		/// booked hours per employee and day; days without a value stay empty. The DetailsPivot
		/// option adds a pivot table of the employees' target hours.
		/// </summary>
		[Fact]
		public void EmployeeReportShowsTargetAndBookedHoursPerEmployeeAndDay()
		{
			// These are booked minutes per employee and day: 480 and 450 for employee 1 on Monday
			// and Tuesday, and 300 for employee 2 on Monday. They come out as 8, 7.5 and 5 hours.
			timeRecords.On("GetMonthlyData", new TimeRecordSummaryDescription
			{
				TimeRecords = new List<TimeRecordDayDescription>
				{
					new TimeRecordDayDescription { EmployeeId = 1, Date = Monday, WorkedTime = 480, RecordCount = 2 },
					new TimeRecordDayDescription { EmployeeId = 1, Date = Monday.AddDays(1), WorkedTime = 450, RecordCount = 1 },
					new TimeRecordDayDescription { EmployeeId = 2, Date = Monday, WorkedTime = 300, RecordCount = 1 }
				}
			});
			var template = new ExcelEmployeeReportTemplateData();
			Column(template, "Details", "DetailsEmployee", "Mitarbeiter");
			Column(template, "Details", "DetailsDate", "Datum");
			Column(template, "Details", "MustTime", "Soll");
			Column(template, "Details", "WorkTime", "Ist");
			// These are switched-on options rather than sheet columns: one writes employees as
			// first and last name, and DetailsPivot adds the pivot page.
			Column(template, "", "EmployeeNameSurname", option: true);
			Column(template, "", "DetailsPivot", option: true);
			// Column added the views in order, so index 0 is the employee column and index 2 the
			// target-hours column; the pivot therefore has employees as rows and target hours as
			// values.
			template.ColumnViews[0].PivotFieldType = (int)PivotFieldType.RowCaption;
			template.ColumnViews[2].PivotFieldType = (int)PivotFieldType.Value;

			var controller = new EmployeeReportController(Settings().FirstQuarterDate);
			Initialized(controller, controller.Initialize);
			controller.LoadCommonData(new Employee(anna), new SortedDictionary<int, ColorDefinition>(), new Dictionary<int, AbsenceTypeData>(), new Dictionary<int, DayRuleData>());
			controller.Template = template;
			controller.CreateExcelEmployeeReportColumnsByTemplate(true);
			controller.CreateReport(new List<int> { 1, 2 }, Monday, Monday.AddDays(7), new Tuple<string, string>("KW", "05/2024"), false);

			var workbook = Workbook(controller);
			var rows = Rows(workbook.Worksheet("Mitarbeiter Export"));
			Assert.Equal(new[] { "Mitarbeiter", "Datum", "Soll", "Ist" }, rows[0]);
			// One header row plus seven days for each of the two employees gives 1 + 2 × 7 = 15
			// rows, so the end date passed, the following Monday, gets no row.
			Assert.Equal(15, rows.Count);
			Assert.Equal(new[] { "Anna Alt", "2024-01-29", "8", "8" }, rows[1]);
			Assert.Equal(new[] { "Anna Alt", "2024-01-30", "8", "7.5" }, rows[2]);
			// Wednesday has target hours but no booking, so its row ends after the target column;
			// Saturday, checked next, has neither value, so only name and date remain.
			Assert.Equal(new[] { "Anna Alt", "2024-01-31", "8" }, rows[3]);
			Assert.Equal(new[] { "Anna Alt", "2024-02-03" }, rows[6]);
			// Rows 1 to 7 belong to employee 1, so employee 2 starts at row 8 and ends at row 14
			// with Sunday.
			Assert.Equal(new[] { "Ben Berg", "2024-01-29", "8", "5" }, rows[8]);
			Assert.Equal(new[] { "Ben Berg", "2024-02-04" }, rows[14]);
			// The pivot table (employees by target hours) gets its own page; the stand-in keeps the
			// pivot itself as state only.
			Assert.True(workbook.Worksheets.Contains("Mitarbeiter Export - Pivot"));
		}

		/// <summary>
		/// As FormExcelAbsenceReport drives it with both absence types checked: Anna is on holiday
		/// on Wednesday and half of Thursday, Ben is ill on Monday; Anna has 30 days of holiday for
		/// 2024 and 2 days carried over.
		/// </summary>
		[Fact]
		public void AbsenceReportListsAbsencesHolidaysLeftAndDaysPerType()
		{
			// The absences are a full day of type 1 on Wednesday and a half day of type 1 on
			// Thursday for employee 1, and a full day of type 2 on Monday for employee 2.
			timeRecords.On("GetMonthlyData", new TimeRecordSummaryDescription
			{
				Absences = new List<AbsenceData>
				{
					new AbsenceData { Id = 1, MitarbeiterId = 1, Von = Monday.AddDays(2), Bis = Monday.AddDays(2), Type = 1 },
					new AbsenceData { Id = 2, MitarbeiterId = 1, Von = Monday.AddDays(3), Bis = Monday.AddDays(3), Type = 1, IsHalfDay = true },
					new AbsenceData { Id = 3, MitarbeiterId = 2, Von = Monday, Bis = Monday, Type = 2 }
				}
			});
			// Only employee 1 has a holiday entitlement (30 days) and a carried-over rest (2 days)
			// for the year; employee 2 has neither, which leaves those cells empty in its row.
			employeeService.On("GetEmployeeHolidaySettingsByList", new BinarySerializableList<EmployeeHolidaySettingsData>(new[] { new EmployeeHolidaySettingsData { EmployeeId = 1, Year = 2024, Holidays = 30 } }));
			restHolidays.On("GetAllByEmployeeIdList", new BinarySerializableList<EmployeeRestHolidaysData>(new[] { new EmployeeRestHolidaysData { EmployeeId = 1, Year = 2024, Holiday = 2 } }));
			// The keys match the absences' Type, and the descriptions become both the detail text
			// and the overview's column titles.
			var absenceTypes = new Dictionary<int, AbsenceTypeData>
			{
				{ 1, new AbsenceTypeData { Id = 1, Description = "Urlaub", ShortCode = "U" } },
				{ 2, new AbsenceTypeData { Id = 2, Description = "Krank", ShortCode = "K" } }
			};
			var template = new ExcelAbsenceReportTemplateData();
			foreach (var name in new[] { "DetailsEmployee", "DetailsDate", "DetailsAbsenceType", "DetailsAbsenceDays", "DetailsAbsenceHours" })
			{
				Column(template, "Details", name);
			}
			foreach (var name in new[] { "MustIsEmployee", "MustIsHolidays", "MustIsRestHolidays", "MustIsTaken", "MustIsLeft" })
			{
				Column(template, "MustIs", name);
			}
			Column(template, "Overview", "OverviewEmployee", "Mitarbeiter");
			Column(template, "", "EmployeeNameSurname", option: true);

			var controller = new AbsenceReportController();
			Initialized(controller, controller.Initialize);
			controller.LoadCommonData(new Employee(anna), new SortedDictionary<int, ColorDefinition>(), absenceTypes, new Dictionary<int, DayRuleData>());
			controller.Template = template;
			controller.CreateExcelAbsenceReportColumnsByTemplate(true);
			controller.CreateReport(new List<int> { 1, 2 }, new List<int> { 1, 2 }, Monday, Monday.AddDays(7), true, true, true, new Tuple<string, string>("KW", "05/2024"));

			var workbook = Workbook(controller);
			var details = Rows(workbook.Worksheet("Abwesenheiten"));
			// The sheet holds a header row plus one row per absence.
			Assert.Equal(4, details.Count);
			Assert.Equal(new[] { "Anna Alt", "2024-01-31", "Urlaub", "1", "8" }, details[1]);
			// A half day counts as 0.5 days and 4 hours, which is half of the 8 hours per day from
			// Settings.
			Assert.Equal(new[] { "Anna Alt", "2024-02-01", "Urlaub", "0.5", "4" }, details[2]);
			Assert.Equal(new[] { "Ben Berg", "2024-01-29", "Krank", "1", "8" }, details[3]);

			var mustIs = Rows(workbook.Worksheet("Urlaub"));
			// For employee 1: entitlement 30, carried over 2, taken 1 + 0.5 = 1.5, so the amount
			// left is 30 + 2 − 1.5 = 30.5.
			Assert.Equal(new[] { "Anna Alt", "30", "2", "1.5", "30.5" }, mustIs[1]);
			Assert.Equal(new[] { "Ben Berg", "", "", "0", "0" }, mustIs[2]);

			var overview = workbook.Worksheet("Übersicht");
			Assert.Equal(new[] { "Mitarbeiter", "Urlaub", "Krank" }, Rows(overview)[0]);
			// The overview gives days per absence type for each employee; a type with no absences
			// shows 0.
			Assert.Equal(new[] { "Anna Alt", "1.5", "0" }, Rows(overview)[1]);
			Assert.Equal(new[] { "Ben Berg", "0", "1" }, Rows(overview)[2]);
			// The days per type are summed below the table.
			Assert.Equal("SUBTOTAL(9,C2:C3)", overview.Cell(4, 3).FormulaA1);
		}
	}
}
