/*
 * Declares the read contract for cost centres, returning all of them or one by Guid, the key that
 * budget positions take in GetByCostCentreId.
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
  public interface ICostCentreBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CostCentreData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    CostCentreData GetById(Guid id);
  }
}
