/*
 * Checks the organisation report, which writes one sheet per chosen level (branches, departments,
 * employees, activity-type assignments) with the columns a template names. Each test builds its
 * own employees and cache manager, runs the controller in the form's order and reads the sheets
 * back as text rows. That order is Initialize, LoadCommonData, Template, columns from the
 * template, then CreateReport. Columns marked invisible stay in the template but leave no cells in
 * the sheet.
 */
using System;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Xunit;
using static Prime.Tests.Reporting.ReportTestHelper;

namespace Prime.Tests.Reporting
{
	[Collection(ReportTestHelper.Collection)]
	public class OrganisationReportTests
	{
		/// <summary>
		/// The report is written in de-DE, which is set on the running thread before each test.
		/// </summary>
		public OrganisationReportTests()
		{
			UseGermanCulture();
		}

		/// <summary>
		/// As FormExcelOrganisationReport drives it: template, Initialize, LoadCommonData, the
		/// columns from the template, then CreateReport for the checked branches, departments and
		/// employees.
		/// </summary>
		[Fact]
		public void WritesOneSheetPerLevelWithTheFieldsOfEachCheckedEntry()
		{
			// The two employees sit in two departments of the one branch, so the department sheet
			// gets two rows.
			var anna = Employee(1, "Anna", "Alt", 10);
			var ben = Employee(2, "Ben", "Berg", 11);
			var cache = CacheManager(Settings(), anna, new[] { anna, ben },
				new[] { new DepartmentData { Id = 10, Bezeichnung = "Technik", FilialeId = 1 }, new DepartmentData { Id = 11, Bezeichnung = "Vertrieb", FilialeId = 1 } },
				new[] { new BranchData { Id = 1, Bezeichnung = "Nord" } });
			// These caches hold no items, so lookups on activity types and federal states return
			// nothing.
			cache.On("get_ActivityTypeCache", new Fake<ICacheBase<Guid, ActivityTypeData>>().Object);
			cache.On("get_FederalStateCache", new Fake<ICacheBase<int, FederalStateData>>().Object);

			var template = new ExcelOrganisationReportTemplateData();
			// The branch and department columns read their value through the source field Name.
			Column(template, "Branches", "BranchName", "Filiale", sourceField: "Name");
			Column(template, "Departments", "DepartmentName", "Abteilung", sourceField: "Name");
			Column(template, "Employees", "LastName", "Nachname");
			Column(template, "Employees", "FirstName", "Vorname");
			Column(template, "Employees", "UserName", "Benutzer");
			// Columns of privileged employees the report looks at; hidden here.
			foreach (var name in new[] { "EmployeePlanReportVisibleEmployees", "EmployeeOrganisationReportVisibleEmployees", "EmployeeRessourceOverviewReportVisibleEmployees", "EmployeeAbsenceReportVisibleEmployees",
				"EmployeeBookingOverViewVisibleEmployees", "ImpersonateUsers", "WebGlobalAbsenceUsers", "BookingReportVisibleEmployees", "AccoutingVisibleEmployees" })
			{
				Column(template, "Employees", name, visible: false);
			}
			// This is a switched-on option, never a sheet column; the employee sheet still shows
			// last and first name in separate columns.
			Column(template, "", "EmployeeSurnameName", option: true);

			var controller = new OrganisationReportController();
			controller.Initialize(cache.Object, new Fake<IEmployeeService>().Object);
			controller.LoadCommonData(new Employee(anna));
			controller.Template = template;
			controller.CreateExcelOrganisationReportColumnsByTemplate(true);
			// With the first flag false and the other three true, the test expects branch,
			// department and employee sheets. Branch 1, departments 10 and 11 and employees 1 and
			// 2 are checked, and the map is empty.
			controller.CreateReport(false, true, true, true, new List<int> { 1 }, new List<int> { 10, 11 }, new List<int> { 1, 2 }, new Dictionary<int, string>());

			var workbook = Workbook(controller);
			// Each sheet holds a title row and one row per checked entry.
			Assert.Equal(new[] { new List<string> { "Filiale" }, new List<string> { "Nord" } }, Rows(workbook.Worksheet("Filialen")));
			Assert.Equal(new[] { new List<string> { "Abteilung" }, new List<string> { "Technik" }, new List<string> { "Vertrieb" } }, Rows(workbook.Worksheet("Abteilungen")));
			var employees = Rows(workbook.Worksheet("Mitarbeiter"));
			Assert.Equal(new[] { "Nachname", "Vorname", "Benutzer" }, employees[0]);
			// The user name comes from the helper's Employee, which lower-cases the first name.
			Assert.Equal(new[] { "Alt", "Anna", "anna" }, employees[1]);
			Assert.Equal(new[] { "Berg", "Ben", "ben" }, employees[2]);
			// Without an initial sheet option the first shown sheet is active.
			Assert.True(workbook.Worksheet("Filialen").TabActive);
		}

		/// <summary>
		/// Only the assignment sheet, grouped by department: Anna and Ben of department 10 share one
		/// activity type, which comes out once for the department.
		/// </summary>
		[Fact]
		public void AssignmentsByDepartmentNeedNoEmployeeSheet()
		{
			var anna = Employee(1, "Anna", "Alt", 10);
			var ben = Employee(2, "Ben", "Berg", 10);
			var cache = CacheManager(Settings(), anna, new[] { anna, ben },
				new[] { new DepartmentData { Id = 10, Bezeichnung = "Technik", FilialeId = 1 } }, new[] { new BranchData { Id = 1, Bezeichnung = "Nord" } });
			// The Guid is new on each run; the cache key and both assignments use the same value,
			// so the lookup by Guid finds the activity type.
			var montage = new ActivityTypeData { Guid = Guid.NewGuid(), Name = "Montage" };
			cache.On("get_ActivityTypeCache", Cache<ICacheBase<Guid, ActivityTypeData>, Guid, ActivityTypeData>(a => a.Guid, montage));
			cache.On("get_FederalStateCache", new Fake<ICacheBase<int, FederalStateData>>().Object);
			// Both employees are assigned the same activity type.
			var employeeService = new Fake<IEmployeeService>().On("GetAssignmentsByList", new BinarySerializableList<EmployeeActivityTypeAssignmentData>(new[]
			{
				new EmployeeActivityTypeAssignmentData { EmployeeId = 1, ActivityTypeGuid = montage.Guid },
				new EmployeeActivityTypeAssignmentData { EmployeeId = 2, ActivityTypeGuid = montage.Guid }
			}));

			var template = new ExcelOrganisationReportTemplateData();
			// The employee column stays in the template but is hidden, so rows differ only by
			// department and activity type and the two assignments collapse into one.
			Column(template, "Assignments", "AssignmentEmployee", "Mitarbeiter", visible: false);
			Column(template, "Assignments", "AssignmentDepartment", "Abteilung");
			Column(template, "Assignments", "ActivityTypeName", "Leistungsart", sourceField: "Name");

			var controller = new OrganisationReportController();
			controller.Initialize(cache.Object, employeeService.Object);
			controller.LoadCommonData(new Employee(anna));
			controller.Template = template;
			controller.CreateExcelOrganisationReportColumnsByTemplate(true);
			// Only the first flag is set and only employees are listed; no branch or department
			// ids are passed.
			controller.CreateReport(true, false, false, false, new List<int>(), new List<int>(), new List<int> { 1, 2 }, new Dictionary<int, string>());

			// The sheet holds its title row and the single department row.
			Assert.Equal(new[] { new List<string> { "Abteilung", "Leistungsart" }, new List<string> { "Technik", "Montage" } },
				Rows(Workbook(controller).Worksheet("Leistungsaartenzuweisungen")));
		}
	}
}
