/*
 * Declares the read contract for color definitions, returning every definition or one by its Guid
 * id.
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
  public interface IColorDefinitionBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ColorDefinitionData> GetAll();

    /// <summary>
    /// The key is a Guid, so callers cannot look a definition up by an integer or a name through
    /// this contract.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    ColorDefinitionData GetById(Guid id);
  }
}
