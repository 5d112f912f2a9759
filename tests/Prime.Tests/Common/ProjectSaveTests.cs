/*
 * Checks three save paths against mocked services: a new project whose custom field values the
 * generic property service will not store, a task save the task service refuses, and a task link
 * that is deleted, saved, drawn again and deleted once more. Each test builds its controller the
 * way the named client form does, with EmptyCaches supplying the caches. The task tests append
 * every request the mocked Update receives to a list, so a later assertion can look at what one
 * particular save sent. Those tests therefore rely on calling Save in a fixed order, once for each
 * request they index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using Prime.ServiceContracts;
using Prime.Tests.Reporting;
using Xunit;

namespace Prime.Tests.Common
{
	public class ProjectSaveTests
	{
		/// <summary>
		/// One customer id is used for the project data, the controllers and the insert result, so
		/// the new project and its budget refer to the same customer.
		/// </summary>
		private const int CustomerId = 5;

		/// <summary>
		/// A cache manager whose caches hold nothing: lists come back empty, single items null.
		/// </summary>
		private static ICacheManager EmptyCaches()
		{
			// Each cache is set up through its property getter's accessor name (the get_ prefix)
			// and gets its own fake of that cache's interface.
			return new Fake<ICacheManager>()
				.On("get_CustomerCache", new Fake<ICacheBase6<int, int, int, Guid, int, int, bool, CustomerData>>().Object)
				.On("get_ProjectCache", new Fake<ICacheBase9<int, int, int, int, int, int, Guid, int, int, int, ProjectData>>().Object)
				.On("get_ProjectStatusDatesCache", new Fake<ICacheBase2<string, int, int, ProjectStatusDatesData>>().Object)
				.On("get_ProjectTaskCache", new Fake<ICacheBase3<Guid, int, Guid, Guid, ProjectTaskData>>().Object)
				.On("get_BudgetPositionCache", new Fake<ICacheBase7<Guid, int, Guid, Guid, Guid, Guid, Guid, Guid, BudgetPositionData>>().Object)
				.On("get_BudgetPaymentCache", new Fake<ICacheBase2<Guid, int, Guid, BudgetPaymentData>>().Object)
				.Object;
		}

		[Fact]
		public void NewProject_WhoseGenericValuesAreNotStored_IsReportedAsError()
		{
			var projects = new Mock<IProjectService>();
			// CanInsert passes, so a failed save can only come from a later step.
			projects.Setup(p => p.CanInsert(It.IsAny<ProjectData>(), It.IsAny<BudgetUpdateMessage>(), It.IsAny<ProjectNumberDetailsData>()))
				.Returns(InsertResultType.Success);
			// The insert itself succeeds and hands back project 42. The save can then go on to
			// store the custom field values of the new project.
			projects.Setup(p => p.Insert(It.IsAny<ProjectData>(), It.IsAny<List<ProjectStatusDatesData>>(), It.IsAny<BudgetUpdateMessage>(),
					It.IsAny<ProjectNumberDetailsData>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>()))
				.Returns(new ProjectInsertResult { Success = InsertResultType.Success, NewData = new ProjectData { Id = 42, CustomerId = CustomerId } });
			// One custom field on the project form; the service refuses to store its value.
			var generics = new Mock<IGenericPropertyValueService>();
			// The list is built inside a lambda, so every call gets a new list and no single
			// instance is shared between calls.
			generics.Setup(g => g.GetByFormIdAndValueId(It.IsAny<int>(), It.IsAny<object>()))
				.Returns(() => new List<GenericPropertyValueData> { new GenericPropertyValueData { Id = 0, PropertyId = 1, PropertyType = PropertyTypes.TextBox } });
			generics.Setup(g => g.UpdateValues(It.IsAny<int>(), It.IsAny<List<GenericPropertyValueData>>(), It.IsAny<List<GenericPropertyValueData>>())).Returns(false);
			// Built as FormProject builds a new project's controller.
			var cache = EmptyCaches();
			var budget = new BudgetController(-1, -1, true, cache, Mock.Of<IBudgetService>(), projects.Object, CustomerId);
			var controller = ProjectController.CreateControllerNewProject(projects.Object, null, null, generics.Object, null, CustomerId, null,
				new PrimeSettings(new PrimeSettingsData()), new Employee(new EmployeeData()), budget, cache, new CustomerNumberDetailsData(), new ProjectNumberDetailsData());
			controller.Project.Name = "Neubau";
			// Values[0] is the single text field the generics mock supplies. Filling it gives the
			// save a value to store.
			controller.GenericValues.Values[0].Value = "Bauabschnitt 2";

			// The project insert succeeded, yet Save(true) must report Error because the custom
			// field values were not stored.
			Assert.Equal(InsertResultType.Error, controller.Save(true));
		}

		[Fact]
		public void TaskSave_RefusedByTheService_KeepsThePendingChangesForTheNextSave()
		{
			// The root task stands for the project itself. Every other task hangs under it through
			// ParentGuid.
			var root = new ProjectTaskData { Guid = Guid.NewGuid(), IsRoot = true, Name = "Projekt", ProjectId = 42, DurationUnit = "WD", ConstraintType = "ASAP" };
			var task = new ProjectTaskData { Guid = Guid.NewGuid(), ParentGuid = root.Guid, Position = 1, Name = "Entwurf", ProjectId = 42, Duration = 2, DurationUnit = "WD", ConstraintType = "ASAP" };
			var tasks = new Mock<IProjectTaskService>();
			// The data is set up for project 42 only. Load must ask for that id, or Moq's default
			// null comes back instead.
			tasks.Setup(t => t.GetProjectTaskControllerData(42)).Returns(new ProjectTaskControllerData
			{
				Project = new ProjectData { Id = 42, CustomerId = CustomerId, StartDate = new DateTime(2024, 3, 4), CalculateForward = true, LockId = 7, LockGuid = Guid.NewGuid() },
				Customer = new CustomerData { Id = CustomerId },
				ProjectTasks = new List<ProjectTaskData> { root, task },
				TaskEmployeeAssigments = new Prime.Messaging.Binary.BinarySerializableList<TaskRefEmployeeData>(),
				TaskActivityTypeAssignments = new Prime.Messaging.Binary.BinarySerializableList<TaskRefActivityTypeData>(),
				EmployeeActivityTypeAssignments = new Prime.Messaging.Binary.BinarySerializableList<TaskActivityTypeRefEmployeeData>(),
				ProjectTaskLinks = new List<ProjectTaskLinkData>(),
				ProjectAssigments = new ProjectAssignmentData()
			});
			// 1: the project is not open for editing, nothing was stored.
			var requests = new List<ProjectTaskUpdateRequest>();
			// Each request is recorded in order, so requests[1] is what the second Save sent. The
			// insert result in the tuple stays null.
			tasks.Setup(t => t.Update(It.IsAny<ProjectTaskUpdateRequest>())).Callback<ProjectTaskUpdateRequest>(requests.Add)
				.Returns(Tuple.Create(1, (ProjectInsertResult)null));
			// Loaded as FormProjectTasks loads it.
			var controller = new ProjectTaskController();
			controller.Load(42, false, new PrimeSettingsData { HoursPerDay = 8 }, new Dictionary<int, EmployeeData>(), new Dictionary<int, EmployeeContractSettingsData>(),
				EmptyCaches(), Mock.Of<IProjectService>(), tasks.Object, Mock.Of<IBudgetService>(), null, null, null, null);
			// Renaming the task is the pending change that both saves have to carry.
			controller.GetTaskByGuid(task.Guid).Name = "Entwurf und Statik";

			// The first save is refused. The second save shows whether the rename survived that
			// refusal.
			controller.Save();
			controller.Save();

			// Because neither save was accepted, the controller must still report changes.
			Assert.True(controller.HasChanges);
			// The second request must still list the renamed task among its changed objects, so
			// the refused first save did not drop it.
			Assert.Contains(requests[1].ProjectTasks.ChangedObjects.Cast<ProjectTaskData>(), t => t.Guid == task.Guid);
		}

		[Fact]
		public void TaskLink_DeletedAgainAfterItWasSavedAndAddedBack_IsSentAsDeleted()
		{
			var root = new ProjectTaskData { Guid = Guid.NewGuid(), IsRoot = true, Name = "Projekt", ProjectId = 42, DurationUnit = "WD", ConstraintType = "ASAP" };
			var design = new ProjectTaskData { Guid = Guid.NewGuid(), ParentGuid = root.Guid, Position = 1, Name = "Entwurf", ProjectId = 42, Duration = 2, DurationUnit = "WD", ConstraintType = "ASAP" };
			var build = new ProjectTaskData { Guid = Guid.NewGuid(), ParentGuid = root.Guid, Position = 2, Name = "Bau", ProjectId = 42, Duration = 3, DurationUnit = "WD", ConstraintType = "ASAP" };
			var tasks = new Mock<IProjectTaskService>();
			// The only link runs from design to build as finish-to-start, with its lag counted in
			// working days.
			tasks.Setup(t => t.GetProjectTaskControllerData(42)).Returns(new ProjectTaskControllerData
			{
				Project = new ProjectData { Id = 42, CustomerId = CustomerId, StartDate = new DateTime(2024, 3, 4), CalculateForward = true, LockId = 7, LockGuid = Guid.NewGuid() },
				Customer = new CustomerData { Id = CustomerId },
				ProjectTasks = new List<ProjectTaskData> { root, design, build },
				TaskEmployeeAssigments = new Prime.Messaging.Binary.BinarySerializableList<TaskRefEmployeeData>(),
				TaskActivityTypeAssignments = new Prime.Messaging.Binary.BinarySerializableList<TaskRefActivityTypeData>(),
				EmployeeActivityTypeAssignments = new Prime.Messaging.Binary.BinarySerializableList<TaskActivityTypeRefEmployeeData>(),
				ProjectTaskLinks = new List<ProjectTaskLinkData>
				{
					new ProjectTaskLinkData { ProjectId = 42, PredecessorGuid = design.Guid, SuccessorGuid = build.Guid, LinkType = (byte)ReferenceType.FinishToStart, LagUnit = (int)DurationUnit.WorkingDay }
				},
				ProjectAssigments = new ProjectAssignmentData()
			});
			var requests = new List<ProjectTaskUpdateRequest>();
			// Update answers 0 here rather than the 1 used by the refused-save test, so each of
			// these saves goes through.
			tasks.Setup(t => t.Update(It.IsAny<ProjectTaskUpdateRequest>())).Callback<ProjectTaskUpdateRequest>(requests.Add)
				.Returns(Tuple.Create(0, (ProjectInsertResult)null));
			var controller = new ProjectTaskController();
			controller.Load(42, false, new PrimeSettingsData { HoursPerDay = 8 }, new Dictionary<int, EmployeeData>(), new Dictionary<int, EmployeeContractSettingsData>(),
				EmptyCaches(), Mock.Of<IProjectService>(), tasks.Object, Mock.Of<IBudgetService>(), null, null, null, null);

			// Deleted and saved, drawn again and saved, then deleted once more.
			controller.LinkController.RemoveLink(controller.LinkController[0]);
			// The first save sends the deleted link.
			controller.Save();
			// The same design-to-build pair can be drawn again once its deletion has been saved,
			// and TryAddLink confirms that with true.
			Assert.True(controller.LinkController.TryAddLink(design.Guid, build.Guid));
			controller.Save();
			// LinkController[0] is now the link that was added back.
			controller.LinkController.RemoveLink(controller.LinkController[0]);
			controller.Save();

			// requests[2] is the third save. It must name exactly one deleted link: not none, and
			// not the link twice.
			Assert.Single(requests[2].ProjectTaskLinks.DeletedObjects);
		}
	}
}
