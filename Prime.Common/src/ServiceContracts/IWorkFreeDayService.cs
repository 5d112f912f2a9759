/*
 * Extends the base work-free day contract with a per-employee list read and a batch update whose
 * items are TupleDateTimeInt values; clients of this contract also reach the inherited base
 * operations on the same endpoint.
 */
using System.ServiceModel;
using Prime.Common;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using System.Net.Security;
using Prime.ServiceContracts.Base;
using Prime.DataObjects;

// ReSharper disable once CheckNamespace

namespace Prime.ServiceContracts
{

  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IWorkFreeDayService : IWorkFreeDayBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<WorkFreeDayData> GetByEmployeeId(int employeeId);

    /// <summary>
    /// Reports the batch outcome as a bool rather than returning the updated records.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    bool BatchUpdate(BatchUpdateRequestBinarySerializable<TupleDateTimeInt> request);

  }

}
