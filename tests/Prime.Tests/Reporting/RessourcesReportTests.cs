/*
 * Checks the capacity report end to end against fakes. The constructor builds a cache, work-time
 * settings and one absence, wires them into a RessourcesReportController and picks six columns.
 * Each test then sets what the report service's Get returns before calling CreateReport. Because
 * the report-service fake is a field used by both the constructor and the tests, its Get answer
 * can still be set after the controller is initialized. The first test reads the written sheet
 * back row by row and checks the hours per employee, and the second checks that an empty result
 * leaves no workbook.
 */
using System;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.ListObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Xunit;
using static Prime.Tests.Reporting.ReportTestHelper;

namespace Prime.Tests.Reporting
{
	/// <summary>
	/// The capacity report for Monday 29 January to Friday 2 February 2024: Anna and Ben work
	/// 480 minutes each weekday; Anna is absent on Wednesday and has 1200 minutes planned, Ben 2400.
	/// </summary>
	[Collection(ReportTestHelper.Collection)]
	public class RessourcesReportTests
	{
		/// <summary>
		/// The first day of the reported week; every date in the test is an offset from it, with
		/// Wednesday being Monday.AddDays(2).
		/// </summary>
		private static readonly DateTime Monday = new DateTime(2024, 1, 29);
		private readonly Fake<IReportService> reportService = new Fake<IReportService>();
		private readonly RessourcesReportController controller = new RessourcesReportController();

		/// <summary>
		/// As FormExcelRessourceReport prepares it: Initialize, LoadFormData, then the columns of
		/// the selected template.
		/// </summary>
		public RessourcesReportTests()
		{
			UseGermanCulture();
			var anna = Employee(1, "Anna", "Alt", 10);
			var ben = Employee(2, "Ben", "Berg", 10);
			var cache = CacheManager(Settings(), anna, new[] { anna, ben }, new[] { new DepartmentData { Id = 10, Bezeichnung = "Technik", FilialeId = 1 } }, new[] { new BranchData { Id = 1, Bezeichnung = "Nord" } });
			// The absence-type, holiday and project-phase caches are answered with fresh fakes
			// that have nothing set up.
			cache.On("get_AbsenceTypeCache", new Fake<ICacheBase<int, AbsenceTypeData>>().Object);
			cache.On("get_HolidayCache", new Fake<ICacheBase2<string, int, DateTime, HolidayData>>().Object);
			cache.On("get_ProjectPhaseCache", new Fake<ICacheBase<int, ProjektPhaseData>>().Object);
			var workTime = new List<EmployeeWorkTimeSettingsData>();
			foreach (var id in new[] { 1, 2 })
			{
				// ValidFrom lies before the report week, so these settings hold for all five days;
				// 5 × 480 minutes give the 40 expected hours both rows show.
				workTime.Add(new EmployeeWorkTimeSettingsData { EmployeeId = id, ValidFrom = new DateTime(2020, 1, 1), Monday = 480, Tuesday = 480, Wednesday = 480, Thursday = 480, Friday = 480 });
			}
			var employeeService = new Fake<IEmployeeService>().On("GetByEmployeeListeWorkTimeSettingsByList", new BinarySerializableList<EmployeeWorkTimeSettingsData>(workTime));
			// One absence of employee 1 that starts and ends on Wednesday, which accounts for
			// Anna's 8 absent hours.
			var absenceService = new Fake<IAbsenceService>().On("GetAll", new BinarySerializableList<AbsenceData>(new[] { new AbsenceData { Id = 1, MitarbeiterId = 1, Von = Monday.AddDays(2), Bis = Monday.AddDays(2), Type = 1 } }));

			var template = new ExcelRessourcesReportTemplateData();
			Column(template, "Ressources", "EmployeeUserName", "Mitarbeiter");
			Column(template, "Ressources", "PlannedHours", "Geplant");
			Column(template, "Ressources", "AvailableHours", "Verfügbar");
			Column(template, "Ressources", "WorkLoad", "Auslastung");
			Column(template, "Ressources", "AbsentHours", "Abwesend");
			Column(template, "Ressources", "ExpectedWorkTimeHours", "Sollzeit");

			controller.Initialize(cache.Object, absenceService.Object, new Fake<IWorkFreeDayService>().Object, reportService.Object, new Fake<IProjectService>().Object, employeeService.Object);
			controller.LoadFormData(Settings(), new Employee(anna).Privileges, new Employee(anna));
			controller.Template = template;
			controller.CreateExcelRessourceReportColumnsByTemplate(true);
		}

		[Fact]
		public void ShowsPlannedAvailableAndAbsentHoursPerEmployee()
		{
			reportService.On("Get", new List<RessourceReportData>
			{
				new RessourceReportData { EmployeeId = 1, DepartmentId = 10, BranchId = 1, Effort = 1200 },
				new RessourceReportData { EmployeeId = 2, DepartmentId = 10, BranchId = 1, Effort = 2400 }
			});

			Assert.True(controller.CreateReport(Monday, Monday.AddDays(4), "", false, new List<int>(), new List<int>()));

			var rows = Rows(Workbook(controller).Worksheet("Ressourcen"));
			Assert.Equal(new[] { "Mitarbeiter", "Geplant", "Verfügbar", "Auslastung", "Abwesend", "Sollzeit" }, rows[0]);
			// For Anna, 1200 minutes planned are 20 hours, and 40 expected less 8 absent less 20
			// planned leaves 12 available; 20 of the 32 hours left after the absence give a load
			// of 0.625.
			Assert.Equal(new[] { "anna", "20", "12", "0.625", "8", "40" }, rows[1]);
			// Ben's 2400 planned minutes fill all 40 hours, leaving 0 available and a load of 1.
			Assert.Equal(new[] { "ben", "40", "0", "1", "0", "40" }, rows[2]);
		}

		/// <summary>
		/// Nothing planned in the period: the report answers false (the dialog then says that no
		/// resources are planned) and writes no workbook.
		/// </summary>
		[Fact]
		public void AnswersFalseAndWritesNothingWhenNothingIsPlanned()
		{
			reportService.On("Get", new List<RessourceReportData>());

			Assert.False(controller.CreateReport(Monday, Monday.AddDays(4), "", false, new List<int>(), new List<int>()));
			Assert.Null(controller.SpreadsheetWriter);
		}
	}
}
