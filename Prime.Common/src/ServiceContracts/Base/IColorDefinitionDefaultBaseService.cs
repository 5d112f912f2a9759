/*
 * Declares the read contract for default color definitions, shaped like the color definition
 * contract with GetAll and a Guid GetById but returning ColorDefinitionDefaultData.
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
  public interface IColorDefinitionDefaultBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ColorDefinitionDefaultData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    ColorDefinitionDefaultData GetById(Guid id);
  }
}
