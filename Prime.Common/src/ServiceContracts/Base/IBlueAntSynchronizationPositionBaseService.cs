/*
 * Declares the read contract for synchronization position records, returning every position, one
 * by integer id, or the positions belonging to one synchronizationId.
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
  public interface IBlueAntSynchronizationPositionBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntSynchronizationPositionData> GetAll();

    /// <summary>
    /// synchronizationId is an int, the same key type that GetById on the synchronization contract
    /// takes.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntSynchronizationPositionData> GetBySynchronizationId(int synchronizationId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BlueAntSynchronizationPositionData GetById(int id);
  }
}
