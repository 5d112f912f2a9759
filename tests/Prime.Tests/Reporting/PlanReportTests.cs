/*
 * Builds planning reports through PlanReportController the way the project's report form does and
 * checks the workbook it writes. Open wires the controller to Fake services and a Fake cache
 * manager. These hold one project, its three tasks, and whatever bookings, contracts, colleagues
 * and project assignments a test added to the fields beforehand. Open then applies a template made
 * of ReportColumn entries. Each test checks employees where it needs them, calls CreateReport for
 * all three tasks and reads the written sheets back through ReportTestHelper. xUnit builds a new
 * instance per test, so the fields start empty each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.CacheInterfaces;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.ListObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;
using Xunit;
using static Prime.Tests.Reporting.ReportTestHelper;

namespace Prime.Tests.Reporting
{
	/// <summary>
	/// The planning report of project "Pumpe": its root task with the sub-tasks "Planung" (960
	/// minutes planned, 600 booked) and "Montage" (480 planned, none booked); the server gives the
	/// root the project's booked total.
	/// </summary>
	[Collection(ReportTestHelper.Collection)]
	public class PlanReportTests
	{
		/// <summary>
		/// New GUIDs per instance; CreateReport selects tasks by GUID, while bookings refer to them
		/// by their ids 71 and 72.
		/// </summary>
		private readonly Guid root = Guid.NewGuid(), planning = Guid.NewGuid(), assembly = Guid.NewGuid();
		private PlanReportController controller;
		/// <summary>
		/// Set by the CannotCreatePivot handler that Open subscribes.
		/// </summary>
		private bool cannotCreatePivot;
		/// <summary>
		/// Filled by a test before Open; the fakes hand these same list objects to the controller.
		/// </summary>
		private readonly List<TimeEntryListExtendedData> timeRecords = new List<TimeEntryListExtendedData>();
		private readonly BinarySerializableList<EmployeeContractSettingsData> contracts = new BinarySerializableList<EmployeeContractSettingsData>();
		private readonly List<EmployeeData> colleagues = new List<EmployeeData>();
		/// <summary>
		/// Its EmployeeAssignments reach the controller through GetProjectTaskControllerData.
		/// </summary>
		private readonly ProjectAssignmentData projectAssignments = new ProjectAssignmentData();

		public PlanReportTests()
		{
			// Runs before every test, since xUnit constructs the class once per test.
			UseGermanCulture();
		}

		/// <summary>
		/// As FormExcelPlanningReport opens it for a project: a new controller for the project id,
		/// LoadFormData (which loads the project's tasks), the template's columns.
		/// </summary>
		private void Open(params ReportColumn[] columns)
		{
			var anna = Employee(1, "Anna", "Alt", 10);
			// The employee cache holds the logged-in employee plus any colleagues; departments and
			// branches stay empty.
			var cache = CacheManager(Settings(), anna, new[] { anna }.Concat(colleagues).ToArray(), new DepartmentData[0], new BranchData[0]);
			var project = new ProjectData { Id = 7, Number = "P-7", Name = "Pumpe", CustomerId = 3 };
			// The fake matches members by name, so a property is set up through its getter name
			// get_ProjectCache.
			cache.On("get_ProjectCache", Cache<ICacheBase9<int, int, int, int, int, int, Guid, int, int, int, ProjectData>, int, ProjectData>(p => p.Id, project));
			cache.On("GetPriceListFromCache", new PriceList());
			// Minutes throughout: the root plans 0 and carries the 600 booked on the project,
			// Planung plans 960 of which 600 are booked, and Montage plans 480 with none booked.
			var tasks = new List<ProjectTaskData>
			{
				Task(root, 70, null, "Pumpe", "", 0, 0, 600),
				Task(planning, 71, root, "Planung", "1", 1, 960, 600),
				Task(assembly, 72, root, "Montage", "2", 2, 480, 0)
			};
			// Besides the project, customer and tasks, every list is empty except the project
			// assignments, which a test may have filled.
			var taskService = new Fake<IProjectTaskService>().On("GetProjectTaskControllerData", new ProjectTaskControllerData
			{
				Project = project, Customer = new CustomerData { Id = 3, Bezeichnung = "Stadtwerke" }, ProjectTasks = tasks, ProjectTaskLinks = new List<ProjectTaskLinkData>(),
				TaskEmployeeAssigments = new BinarySerializableList<TaskRefEmployeeData>(), TaskActivityTypeAssignments = new BinarySerializableList<TaskRefActivityTypeData>(),
				EmployeeActivityTypeAssignments = new BinarySerializableList<TaskActivityTypeRefEmployeeData>(), ProjectAssigments = projectAssignments
			});
			var template = new ExcelPlanningReportTemplateData();
			foreach (var column in columns)
			{
				Column(template, column.Sheet, column.Name, column.Title, option: column.Option, visible: column.Visible);
			}

			// Project id 7 matches the project and its tasks; the first argument is null.
			controller = new PlanReportController(null, 7);
			// Subscribed before loading, so a later report call can set the flag.
			controller.CannotCreatePivot += () => cannotCreatePivot = true;
			// Only two service calls carry data: the project's bookings from IListService and the
			// contracts from IEmployeeService; every other service member answers with an empty
			// result.
			controller.LoadFormData(Settings(), new Employee(anna).Privileges, new Dictionary<int, EmployeeContractSettingsData>(), new Fake<IProjectService>().Object,
				new Fake<ICustomerService>().Object, taskService.Object, new Fake<IPriceListService>().Object, new Fake<IListService>().On("GetTimeEntryListExtendedByProjectId", timeRecords).Object, new Employee(anna),
				new Fake<IEmployeeService>().On("GetAllEmployeeContractSettingsByList", contracts).Object, cache.Object, new Fake<IPriceListBaseService>().Object, new Fake<IPriceListItemBaseService>().Object, new Fake<IPriceListItemAssignmentBaseService>().Object);
			// The template is assigned before the next call creates the report columns.
			controller.Template = template;
			controller.CreateExcelProjectReportColumnsByTemplate(true);
		}

		/// <summary>
		/// IsRoot follows from a missing parent and the PSP code repeats the number; every task is
		/// active and lasts one day.
		/// </summary>
		private static ProjectTaskData Task(Guid guid, int id, Guid? parent, string name, string number, int position, decimal effort, int booked)
		{
			return new ProjectTaskData
			{
				Guid = guid, Id = id, ProjectId = 7, ParentGuid = parent, IsRoot = parent == null, Name = name, Number = number, Position = position, Effort = effort,
				BookedTime = booked, Active = 1, DurationUnit = "t", Duration = 1, StartDate = new DateTime(2024, 1, 29), FinishDate = new DateTime(2024, 1, 29), PspCode = number
			};
		}

		/// <summary>
		/// Sheet defaults to the task sheet and Visible to true; Column uses Name when Title is
		/// null, and an option is never visible in Excel.
		/// </summary>
		public class ReportColumn
		{
			public string Sheet = "Tasks", Name, Title;
			public bool Option, Visible = true;
		}

		[Fact]
		public void ListsTheCheckedTasksWithPlannedAndBookedHours()
		{
			// The PSP code column comes first but hidden, hence the Skip(1) in the row checks
			// below.
			Open(new ReportColumn { Name = "PspCode", Visible = false }, new ReportColumn { Name = "TaskName", Title = "Vorgang" },
				new ReportColumn { Name = "EffortHours", Title = "Plan" }, new ReportColumn { Name = "BookedEffortHours", Title = "Ist" });

			controller.CreateReport(new List<Guid> { root, planning, assembly });

			var sheet = Workbook(controller).Worksheet("Projektreport");
			var rows = Rows(sheet);
			// The PSP code that is not chosen is still written, in a column of width 0 (hidden).
			Assert.Equal(new[] { "PspCode", "Vorgang", "Plan", "Ist" }, rows[0]);
			// The root's 600 booked minutes give 10 hours and its 0 planned minutes 0; Planung's
			// 960 and 600 give 16 and 10, and Montage's 480 gives 8.
			Assert.Equal(new[] { "Pumpe", "0", "10" }, rows[1].Skip(1));
			// Sub-task rows are trimmed before comparison; the root row is compared as written.
			Assert.Equal(new[] { "Planung", "16", "10" }, rows[2].Skip(1).Select(v => v.Trim()));
			Assert.Equal(new[] { "Montage", "8", "0" }, rows[3].Skip(1).Select(v => v.Trim()));
			Assert.True(sheet.Column(1).IsHidden);
			// Tasks with sub-tasks are written bold.
			Assert.True(sheet.Cell(2, 2).Style.Font.Bold);
			// Row 3 holds Planung, which has no sub-tasks, so its name is not bold.
			Assert.False(sheet.Cell(3, 2).Style.Font.Bold);
		}

		/// <summary>
		/// A booking pivot needs bookings on at least two tasks: without bookings the report tells
		/// its listeners so and leaves the pivot out.
		/// </summary>
		[Fact]
		public void TellsThatNoPivotCanBeMadeWithoutBookings()
		{
			// Both the booking list and its pivot are switched on, but timeRecords is left empty.
			Open(new ReportColumn { Name = "PspCode", Visible = false }, new ReportColumn { Name = "TaskName", Title = "Vorgang" },
				new ReportColumn { Name = "ShowTimeRecords", Option = true }, new ReportColumn { Name = "ShowTimeRecordPivot", Option = true },
				new ReportColumn { Sheet = "TimeRecords", Name = "TimeRecordDate", Title = "Datum" });

			controller.CreateReport(new List<Guid> { root, planning, assembly });

			Assert.True(cannotCreatePivot);
			// Besides raising the event, the report clears the booking sheet's pivot flag.
			Assert.False(controller.Sheets["TimeRecords"].CreatePivot);
			var workbook = Workbook(controller);
			// The booking sheet is still written, holding only its header row.
			Assert.Equal(new[] { new List<string> { "Datum" } }, Rows(workbook.Worksheet("Buchungsreport")));
			Assert.False(workbook.Worksheets.Contains("Buchungsreport - Pivot"));
		}

		/// <summary>
		/// The booking sheet's service column shows "Ja" for a booking marked as a service and
		/// "Nein" for the others.
		/// </summary>
		[Fact]
		public void ShowsWhetherEachBookingIsAService()
		{
			// One booking on Planung marked as a service and one on Montage not.
			timeRecords.Add(new TimeEntryListExtendedData { Id = 1, TaskId = 71, EmployeeId = 1, Date = new DateTime(2024, 1, 29), IsService = true });
			timeRecords.Add(new TimeEntryListExtendedData { Id = 2, TaskId = 72, EmployeeId = 1, Date = new DateTime(2024, 1, 30), IsService = false });
			Open(new ReportColumn { Name = "PspCode", Visible = false }, new ReportColumn { Name = "TaskName", Title = "Vorgang" }, new ReportColumn { Name = "ShowTimeRecords", Option = true },
				new ReportColumn { Sheet = "TimeRecords", Name = "TimeRecordDate", Title = "Datum" }, new ReportColumn { Sheet = "TimeRecords", Name = "TimeRecordIsService", Title = "Service" });
			// Employee 1, who made both bookings, is checked after Open.
			controller.EmployeeIds.Add(1);

			controller.CreateReport(new List<Guid> { root, planning, assembly });

			var rows = Rows(Workbook(controller).Worksheet("Buchungsreport"));
			// The last cell of each row is the service column: the header, then the two bookings
			// in order.
			Assert.Equal(new[] { "Service", "Ja", "Nein" }, rows.Select(r => r.Last()));
		}

		/// <summary>
		/// The historic employee price of "Planung" is Anna's contract rate (50 per hour) times her
		/// booked hours there: 6 and 4 hours give 500.
		/// </summary>
		[Fact]
		public void HistoricEmployeePriceIsTheContractRateTimesTheBookedHours()
		{
			// 360 and 240 minutes on task 71 make 600 minutes, or 10 hours; at the contract's
			// Price1 of 50 that gives 500.
			timeRecords.Add(new TimeEntryListExtendedData { Id = 1, TaskId = 71, EmployeeId = 1, Date = new DateTime(2024, 1, 29), Minutes = 360 });
			timeRecords.Add(new TimeEntryListExtendedData { Id = 2, TaskId = 71, EmployeeId = 1, Date = new DateTime(2024, 1, 30), Minutes = 240 });
			// The contract is valid from before both bookings.
			contracts.Add(new EmployeeContractSettingsData { EmployeeId = 1, ValidFrom = new DateTime(2020, 1, 1), Price1 = 50 });
			Open(new ReportColumn { Name = "PspCode", Visible = false }, new ReportColumn { Name = "TaskName", Title = "Vorgang" },
				new ReportColumn { Name = "EmployeePriceIsHistoric", Title = "Preis Ist" });
			controller.EmployeeIds.Add(1);

			controller.CreateReport(new List<Guid> { root, planning, assembly });

			var rows = Rows(Workbook(controller).Worksheet("Projektreport"));
			Assert.Equal(new[] { "Planung", "500" }, rows[2].Skip(1).Select(v => v.Trim()));
		}

		/// <summary>
		/// Two employees of the project are both called Anna Alt: the report still loads and keeps
		/// both in name order for the reference sheet.
		/// </summary>
		[Fact]
		public void KeepsTwoAssignedEmployeesOfTheSameName()
		{
			// Same first name, last name and department as the logged-in employee; only the id
			// differs.
			colleagues.Add(Employee(2, "Anna", "Alt", 10));
			// Both are active on project 7, so both belong to the project's employees.
			projectAssignments.EmployeeAssignments.Add(new ProjectRefEmployeeData { ProjektId = 7, MitarbeiterId = 1, Aktiv = true });
			projectAssignments.EmployeeAssignments.Add(new ProjectRefEmployeeData { ProjektId = 7, MitarbeiterId = 2, Aktiv = true });
			Open(new ReportColumn { Name = "PspCode", Visible = false }, new ReportColumn { Name = "TaskName", Title = "Vorgang" });
			controller.EmployeeIds.AddRange(new[] { 1, 2 });

			controller.CreateReport(new List<Guid> { root, planning, assembly });

			// The values come out as 1 then 2, so neither entry replaced the other.
			Assert.Equal(new[] { 1, 2 }, controller.SortedEmployeeList.Values);
		}
	}
}
