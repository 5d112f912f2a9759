/*
 * Declares the read contract for directory item records, returning all of them or one by id.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using System.Net.Security;
using Prime.DataObjects;

// ReSharper disable once CheckNamespace

namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IActiveDirectoryItemBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ActiveDirectoryItemData> GetAll();

    /// <summary>
    /// Unlike the integer and Guid keys on most of these contracts, this id is a string.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    ActiveDirectoryItemData GetById(string id);
  }
}
