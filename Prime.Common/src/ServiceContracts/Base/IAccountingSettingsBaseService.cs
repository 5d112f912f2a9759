/*
 * Declares the read contract for accounting settings, which offers only list results: every
 * record, or those tied to one default time rounding id.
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
  public interface IAccountingSettingsBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AccountingSettingsData> GetAll();

    /// <summary>
    /// No single-record lookup exists here, so callers pick the wanted entry from the returned
    /// list.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AccountingSettingsData> GetByDefaultTimeRoundingId(int defaultTimeRoundingId);
  }
}
