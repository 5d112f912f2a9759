/*
 * Client proxy for the budget position service. Each list method takes one foreign key, captures
 * it in a lambda that calls the same-named IBudgetPositionService operation, and lets the
 * inherited Invoke run it. The methods share no state and can be called in any order. None of them
 * validates its key, so an empty Guid or a zero project id reaches the service unchanged.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +--------------------------------------------+
	// |   ########  BudgetPositionService  #####  |
	// +--------------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class BudgetPositionBaseServiceProxy : ClientProxyBase<IBudgetPositionService>, IBudgetPositionBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.BudgetPositionData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// The five Guid-keyed filters for budget class, cost account, cost centre, cost type and
		/// cost unit differ only in which operation the lambda calls and which key it passes.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.BudgetPositionData> GetByBudgetClassId(System.Guid budgetClassId) {
			return Invoke((service) => { return service.GetByBudgetClassId(budgetClassId); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BudgetPositionData> GetByCostAccountId(System.Guid costAccountId) {
			return Invoke((service) => { return service.GetByCostAccountId(costAccountId); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BudgetPositionData> GetByCostCentreId(System.Guid costCentreId) {
			return Invoke((service) => { return service.GetByCostCentreId(costCentreId); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BudgetPositionData> GetByCostTypeId(System.Guid costTypeId) {
			return Invoke((service) => { return service.GetByCostTypeId(costTypeId); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BudgetPositionData> GetByCostUnitId(System.Guid costUnitId) {
			return Invoke((service) => { return service.GetByCostUnitId(costUnitId); });
		}

		/// <summary>
		/// GetByProjectId is the only filter here that takes an int key, which matches
		/// GetByProjectId on the budget payment proxy.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.BudgetPositionData> GetByProjectId(int projectId) {
			return Invoke((service) => { return service.GetByProjectId(projectId); });
		}

		/// <summary>
		/// The task filter is keyed by Guid, like every other filter in this class except the
		/// project filter.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.BudgetPositionData> GetByTaskId(System.Guid taskId) {
			return Invoke((service) => { return service.GetByTaskId(taskId); });
		}

		/// <summary>
		/// The single-record lookup by the position's own Guid returns BudgetPositionData rather
		/// than a list.
		/// </summary>
		public virtual Prime.DataObjects.BudgetPositionData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
