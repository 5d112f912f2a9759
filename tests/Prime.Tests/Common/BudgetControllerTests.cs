/*
 * Checks how BudgetController turns grid edits into update messages and keeps them when a save
 * fails. Load builds a fake cache manager whose budget-position cache returns one position,
 * creates the controller for project 42 and initializes it with the root task only. Each test then
 * edits BindableBudgetPositions and reads GetUpdateMessage or calls Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Prime.CacheInterfaces;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Prime.Messaging;
using Prime.ServiceContracts;
using Prime.Tests.Reporting;
using Xunit;

namespace Prime.Tests.Common
{
	/// <summary>
	/// The budget of one project as BudgetWindow edits it: one stored position on the root task,
	/// without payments.
	/// </summary>
	public class BudgetControllerTests
	{
		private const int ProjectId = 42;

		private static readonly ProjectTaskData Root = new ProjectTaskData { Guid = Guid.NewGuid(), IsRoot = true, Name = "Projekt", ProjectId = ProjectId, DurationUnit = "WD", ConstraintType = "ASAP" };

		private static BudgetController Load(BudgetPositionData position, IBudgetService service)
		{
			// Get1 answers each call with a new list holding a clone of the position; the customer
			// and payment caches are fakes without setup, so the position has no payments.
			var cache = new Fake<ICacheManager>()
				.On("get_CustomerCache", new Fake<ICacheBase6<int, int, int, Guid, int, int, bool, CustomerData>>().Object)
				.On("get_BudgetPositionCache", new Fake<ICacheBase7<Guid, int, Guid, Guid, Guid, Guid, Guid, Guid, BudgetPositionData>>()
					.On("Get1", args => new List<BudgetPositionData> { (BudgetPositionData)position.Clone() }).Object)
				.On("get_BudgetPaymentCache", new Fake<ICacheBase2<Guid, int, Guid, BudgetPaymentData>>().Object)
				.Object;
			// The budget service comes from the caller, and the project service is a bare mock.
			var controller = new BudgetController(1, ProjectId, true, cache, service, Mock.Of<IProjectService>(), 5);
			controller.InitializeData(new Dictionary<Guid, ProjectTask> { { Root.Guid, new ProjectTask(Root, null) } }, false);
			return controller;
		}

		private static BudgetPositionData Position() =>
			new BudgetPositionData { Id = Guid.NewGuid(), ProjectId = ProjectId, TaskId = Root.Guid, OrderNumber = 2, FixAmount = 8000 };

		[Fact]
		public void PositionWithoutPaymentsRemovedInTheGrid_IsSentAsDeleted()
		{
			BudgetPositionData position = Position();
			BudgetController controller = Load(position, Mock.Of<IBudgetService>());

			// Removes the only row, a stored position without payments.
			controller.BindableBudgetPositions.Remove(controller.BindableBudgetPositions.Single());

			BudgetUpdateMessage message = controller.GetUpdateMessage();
			// The deleted entry carries the stored Id, and nothing is reported as changed.
			Assert.Equal(new[] { position.Id }, message.BudgetPositions.DeletedObjects.Cast<BudgetPositionData>().Select(p => p.Id));
			Assert.Empty(message.BudgetPositions.ChangedObjects);
		}

		[Fact]
		public void SaveRefusedByTheService_KeepsTheChangesForTheNextSave()
		{
			var service = new Mock<IBudgetService>();
			// The service refuses every update message.
			service.Setup(s => s.BatchUpdateBudget(It.IsAny<BudgetUpdateMessage>(), It.IsAny<bool>())).Returns(false);
			BudgetController controller = Load(Position(), service.Object);
			controller.BindableBudgetPositions.Single().FixAmount = 9000;

			// Save returns false when the service refuses the update.
			Assert.False(controller.Save(true, null, true));

			// The FixAmount change from 8000 to 9000 stays pending, so the next message still
			// holds one changed position.
			Assert.True(controller.HasChanges);
			Assert.Single(controller.GetUpdateMessage().BudgetPositions.ChangedObjects);
		}
	}
}
