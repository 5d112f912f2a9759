/*
 * Declares the read contract for time entry records: callers get every entry, one entry by a
 * decimal key, or lists filtered by primeActivityId, primeCustomerId, primeEmployeeId or
 * primeProjectId.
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
  public interface IBlueAntTimeEntryBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntTimeEntryData> GetAll();

    /// <summary>
    /// The activity filter takes a Guid while the customer, employee and project filters take
    /// integers, so callers need the matching key type for each.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntTimeEntryData> GetByPrimeActivityId(Guid primeActivityId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntTimeEntryData> GetByPrimeCustomerId(int primeCustomerId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntTimeEntryData> GetByPrimeEmployeeId(int primeEmployeeId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BlueAntTimeEntryData> GetByPrimeProjectId(int primeProjectId);

    /// <summary>
    /// The single-entry lookup takes a decimal key rather than an int or Guid.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BlueAntTimeEntryData GetByBlueAntId(decimal blueAntId);
  }
}
