/*
 * Client proxy for the budget contract, built on ClientProxyBase typed on IBudgetService. Every
 * method wraps one service call in a lambda, passes it to Invoke and returns the result, typed by
 * Invoke's generic argument. Reads come back either as message objects or as
 * BinarySerializableList collections. Updates go out as message objects and are answered with a
 * bool. No state is held and no input is checked here.
 */
namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System;
    using Prime.DataObjects;
    using Prime.Client.ServiceProxy.WCF;
    using Prime.ServiceContracts;
    using Prime.Messaging;
    using Prime.Messaging.Binary;

    [DebuggerStepThrough()]
    public class BudgetServiceProxy : ClientProxyBase<Prime.ServiceContracts.IBudgetService>, Prime.ServiceContracts.IBudgetService
    {
        public UsedBudgetReferenceDataMessage GetAllUsedReferenceData()
        {
            return base.Invoke<UsedBudgetReferenceDataMessage>((service) => service.GetAllUsedReferenceData());
        }
        
        public BudgetMessage GetAllBudgets()
        {
            return base.Invoke<BudgetMessage>((service) => service.GetAllBudgets());
        }
        
        public BudgetMessage GetAllBudgetsByProjectId(int projectId)
        {
            return base.Invoke<BudgetMessage>((service) => service.GetAllBudgetsByProjectId(projectId));
        }
        
        /// <summary>
        /// Reference data updates get the same bool reply as BatchUpdateBudget but take no extra
        /// flag.
        /// </summary>
        public bool BatchUpdateReferenceData(BudgetReferenceDataUpdateMessage updateMessage)
        {
            return base.Invoke<bool>((service) => service.BatchUpdateReferenceData(updateMessage));
        }
        
        /// <summary>
        /// Lookup by Guid; the id is forwarded unchanged, and this proxy does not check it.
        /// </summary>
        public BudgetPositionData GetBudgetPositionById(Guid id)
        {
            return base.Invoke<BudgetPositionData>((service) => service.GetBudgetPositionById(id));
        }
        
        public BudgetPaymentData GetBudgetPaymentById(Guid id)
        {
            return base.Invoke<BudgetPaymentData>((service) => service.GetBudgetPaymentById(id));
        }
        
        public BudgetReferenceDataMessage GetAllReferenceData()
        {
            return base.Invoke<BudgetReferenceDataMessage>((service) => service.GetAllReferenceData());
        }
        
        /// <summary>
        /// updateTasks travels as a separate argument next to the message. The bool returned is the
        /// service's own answer and is not computed here.
        /// </summary>
        public bool BatchUpdateBudget(BudgetUpdateMessage updateMessage, bool updateTasks)
        {
            return base.Invoke<bool>((service) => service.BatchUpdateBudget(updateMessage, updateTasks));
        }
        
        /// <summary>
        /// Here the project id parameter is named id, while GetAllBudgetsByProjectId calls it
        /// projectId; both are forwarded the same way.
        /// </summary>
        public BinarySerializableList<BudgetPositionData> GetBudgetPositionsByProjectId(int id)
        {
            return base.Invoke<BinarySerializableList<BudgetPositionData>>((service) => service.GetBudgetPositionsByProjectId(id));
        }
        
        public BinarySerializableList<BudgetPaymentData> GetBudgetPaymentsByProjectId(int id)
        {
            return base.Invoke<BinarySerializableList<BudgetPaymentData>>((service) => service.GetBudgetPaymentsByProjectId(id));
        }
        
        public BinarySerializableList<BudgetPositionData> GetAllBudgetPositions()
        {
            return base.Invoke<BinarySerializableList<BudgetPositionData>>((service) => service.GetAllBudgetPositions());
        }
        
        public BinarySerializableList<BudgetPaymentData> GetAllBudgetPayments()
        {
            return base.Invoke<BinarySerializableList<BudgetPaymentData>>((service) => service.GetAllBudgetPayments());
        }
    }
}
