/*
 * Declares the read contract for directory mapping records: the full list, or one record looked up
 * by its employeefieldName string.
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
  public interface IActiveDirectoryMappingBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ActiveDirectoryMappingData> GetAll();

    /// <summary>
    /// Renaming the employeefieldName parameter changes the message element clients send, so it
    /// must stay in step with every client proxy.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    ActiveDirectoryMappingData GetByEmployeefieldName(string employeefieldName);
  }
}
