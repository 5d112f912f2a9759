/*
 * Declares a contract with one operation that returns every activation history record as a list;
 * it offers no filtering or single-record lookup.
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
  public interface IActivationHistoryBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ActivationHistoryData> GetAll();
  }
}
