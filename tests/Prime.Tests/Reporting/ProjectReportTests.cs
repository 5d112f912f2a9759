/*
 * Checks the project report for one project: the faked project service returns the project's
 * details, the cache supplies its customer, and the template adds a title line and six visible
 * columns. The controller runs in the form's order. That is Initialize with settings, the user's
 * privileges, the service and the cache; then LoadCommonData and LoadFormData; then Template and
 * its columns; then Projects, set before CreateReport. Effort and booked time arrive in minutes
 * and come out in hours.
 */
using System;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.ServiceContracts;
using Xunit;
using static Prime.Tests.Reporting.ReportTestHelper;

namespace Prime.Tests.Reporting
{
	[Collection(ReportTestHelper.Collection)]
	public class ProjectReportTests
	{
		public ProjectReportTests()
		{
			UseGermanCulture();
		}

		/// <summary>
		/// As FormExcelProjectReport drives it: Initialize, LoadCommonData, LoadFormData, the
		/// template's columns, the checked projects, then CreateReport. The project plans 960
		/// minutes and has 600 booked; its title line is the sheet's description.
		/// </summary>
		[Fact]
		public void ShowsPlannedBookedAndRemainingHoursPerProject()
		{
			var anna = Employee(1, "Anna", "Alt", 10);
			// The cache holds only the one employee and no departments or branches.
			var cache = CacheManager(Settings(), anna, new[] { anna }, new DepartmentData[0], new BranchData[0]);
			// The phase and category caches hold no items, so their lookups return nothing.
			cache.On("get_ProjectPhaseCache", new Fake<ICacheBase<int, ProjektPhaseData>>().Object);
			cache.On("get_CategoryCache", new Fake<ICacheBase3<int, int, bool, bool, CategoryData>>().Object);
			// Customer 3 is found by Id through the project's CustomerId and shown by its
			// Bezeichnung.
			cache.On("get_CustomerCache", Cache<ICacheBase6<int, int, int, Guid, int, int, bool, CustomerData>, int, CustomerData>(c => c.Id, new CustomerData { Id = 3, Bezeichnung = "Stadtwerke" }));
			var project = new ProjectData { Id = 7, Number = "P-7", Name = "Pumpe", CustomerId = 3 };
			// Details are keyed by project id; 960 planned and 600 booked minutes become 16 and 10
			// hours, leaving 16 − 10 = 6 hours.
			var details = new ProjectReportMessageData
			{
				Details = new Dictionary<int, ProjectDetailsMessageData>
				{
					{ 7, new ProjectDetailsMessageData { Project = project, ProjectTask = new ProjectTaskData { Effort = 960, BookedTime = 600 }, TotalBookedTime = 600 } }
				},
				EmployeeAssignmentNames = new Dictionary<int, IDictionary<string, string>>()
			};
			var projectService = new Fake<IProjectService>().On("GetProjectDetailsMessageDataByProjectIds", details);

			var template = new ExcelProjectReportTemplateData { ShowProjectRegister = true };
			// As a header column, ReportTitle writes the title line above the table instead of
			// adding a column.
			Column(template, "Project", "ReportTitle", header: true);
			Column(template, "Project", "Number", "Nummer");
			Column(template, "Project", "Description", "Projekt");
			Column(template, "Project", "CustomerDescription", "Kunde");
			Column(template, "Project", "PlannedEffortHours", "Plan");
			Column(template, "Project", "BookedEffortHours", "Ist");
			Column(template, "Project", "EffortDiffHours", "Rest");
			// Further columns the report asks about; hidden here.
			foreach (var name in new[] { "StartDate", "EndDate", "PlannedEffort", "BookedEffort", "DirectBookings", "DirectBookingsHours", "EffortDiff", "FgRp", "FgR", "FgRgk", "Offset",
				"PlannedCosts", "PlannedPrice", "FirstBooking", "LastBooking", "State", "OfferedEffort", "OfferedPrice", "ShowStateRegister", "ResponsibleEmployees",
				"ResponsibleEmployeesUsernames", "AssignedEmployees", "AssignedEmployeesUsernames", "ShowArea", "ShowCategory", "CustomerNickName", "ActualPrices", "ActualCosts" })
			{
				Column(template, "Project", name, visible: false);
			}

			var controller = new ProjectReportController();
			controller.Initialize(Settings(), new Employee(anna).Privileges, projectService.Object, cache.Object);
			controller.LoadCommonData(new Employee(anna));
			controller.LoadFormData();
			controller.Template = template;
			controller.CreateExcelProjectReportColumnsByTemplate(true);
			// The chosen project ids are set before CreateReport, which builds rows for them.
			controller.Projects = new List<int> { 7 };
			controller.CreateReport();

			var rows = Rows(Workbook(controller).Worksheet("Projekte"));
			// The title carries today's date in the current culture's short format, so the
			// expected text is built at run time.
			Assert.Equal("Projektübersicht - " + DateTime.Now.ToShortDateString(), rows[0][0]);
			Assert.Empty(rows[1]);
			Assert.Equal(new[] { "Nummer", "Projekt", "Kunde", "Plan", "Ist", "Rest" }, rows[2]);
			Assert.Equal(new[] { "P-7", "Pumpe", "Stadtwerke", "16", "10", "6" }, rows[3]);
			// The sheet has four rows: the title, a blank line, the column titles and one project.
			Assert.Equal(4, rows.Count);
		}
	}
}
