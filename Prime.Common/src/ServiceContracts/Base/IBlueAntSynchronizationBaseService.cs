/*
 * Declares the read contract for synchronization records: all of them, one by integer id, or those
 * matching a createdBy value.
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
  public interface IBlueAntSynchronizationBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntSynchronizationData> GetAll();

    /// <summary>
    /// The result type is a list, since one createdBy value can match several synchronization
    /// records.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntSynchronizationData> GetByCreatedBy(int createdBy);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BlueAntSynchronizationData GetById(int id);
  }
}
