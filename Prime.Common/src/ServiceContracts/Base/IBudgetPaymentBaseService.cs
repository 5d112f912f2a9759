/*
 * Declares the read contract for budget payments: the full list, one payment by Guid id, or lists
 * filtered by an integer project id or a Guid budget position id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using System.Net.Security;
using Prime.DataObjects;

// ReSharper disable once CheckNamespace

namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IBudgetPaymentBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPaymentData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPaymentData> GetByProjectId(int projectId);

    /// <summary>
    /// budgetPositionId is a Guid, the same key type that GetById on IBudgetPositionBaseService
    /// takes.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPaymentData> GetByBudgetPositionId(Guid budgetPositionId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BudgetPaymentData GetById(Guid id);
  }
}
