/*
 * Declares the WCF contract for reading EmployeeWorkTimeSettingsData. Callers can get all records,
 * a list for one Int32 employee id, or one record by its Guid id.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeeWorkTimeSettingsBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeWorkTimeSettingsData> GetAll();

    /// <summary>
    /// Returns a list, so one employee id can map to several work-time settings records.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeWorkTimeSettingsData> GetByEmployeeId(System.Int32 employeeId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeWorkTimeSettingsData GetById(System.Guid id);

  }
}
