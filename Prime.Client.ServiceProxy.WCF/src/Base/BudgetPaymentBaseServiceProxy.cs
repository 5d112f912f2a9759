/*
 * Client proxy for the budget payment service. Each method captures its argument in a lambda that
 * calls the same-named IBudgetPaymentService operation, passes it to the inherited Invoke, and
 * returns the outcome, keeping no state between calls.
 */
using System;
using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +------------------------------------------+
	// |   ########  BudgetPaymentService  #####  |
	// +------------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class BudgetPaymentBaseServiceProxy : ClientProxyBase<IBudgetPaymentService>, IBudgetPaymentBaseService
	{
		public virtual BinarySerializableList<Prime.DataObjects.BudgetPaymentData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		/// <summary>
		/// Project ids are int while budget position and payment ids are Guid, so callers must pass
		/// the key type that each method declares.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.BudgetPaymentData> GetByProjectId(int projectId) {
			return Invoke((service) => { return service.GetByProjectId(projectId); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BudgetPaymentData> GetByBudgetPositionId(System.Guid budgetPositionId) {
			return Invoke((service) => { return service.GetByBudgetPositionId(budgetPositionId); });
		}

		/// <summary>
		/// Returns a single BudgetPaymentData rather than a BinarySerializableList.
		/// </summary>
		public virtual Prime.DataObjects.BudgetPaymentData GetById(System.Guid id) {
			return Invoke((service) => { return service.GetById(id); });
		}
	}
}
