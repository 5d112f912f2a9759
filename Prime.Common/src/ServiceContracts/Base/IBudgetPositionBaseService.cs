/*
 * Declares the read contract for budget positions: the full list, one position by Guid id, or
 * lists filtered by a single related key, namely budget class, cost account, cost centre, cost
 * type, cost unit, task or project. Each filter takes one key, so a caller needing several
 * conditions at once must combine the returned lists itself.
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
  /// <summary> BudgetPositionen</summary>
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IBudgetPositionBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPositionData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPositionData> GetByBudgetClassId(Guid budgetClassId);

    /// <summary>
    /// The cost account, cost centre, cost type and cost unit filters take Guids, the same key type
    /// as GetById on their own contracts.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPositionData> GetByCostAccountId(Guid costAccountId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPositionData> GetByCostCentreId(Guid costCentreId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPositionData> GetByCostTypeId(Guid costTypeId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPositionData> GetByCostUnitId(Guid costUnitId);

    /// <summary>
    /// Only the project filter takes an int; every other filter in this interface takes a Guid.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPositionData> GetByProjectId(int projectId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetPositionData> GetByTaskId(Guid taskId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BudgetPositionData GetById(Guid id);
  }
}
