/*
 * Declares the read contract for budget classes, returning all of them or one by its Guid; budget
 * positions filter by the same Guid key type through GetByBudgetClassId.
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
  public interface IBudgetClassBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BudgetClassData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BudgetClassData GetByGuid(Guid guid);
  }
}
