/*
 * Declares the read contract for cost accounts, returning all of them or one by Guid; budget
 * positions filter on this same Guid through GetByCostAccountId.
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
  public interface ICostAccountBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CostAccountData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    CostAccountData GetById(Guid id);
  }
}
