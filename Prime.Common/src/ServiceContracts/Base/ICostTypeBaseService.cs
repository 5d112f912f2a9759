/*
 * Declares the read contract for cost types, returning all of them or one by Guid, the key type
 * budget positions take in GetByCostTypeId.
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
  public interface ICostTypeBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CostTypeData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    CostTypeData GetById(Guid id);
  }
}
