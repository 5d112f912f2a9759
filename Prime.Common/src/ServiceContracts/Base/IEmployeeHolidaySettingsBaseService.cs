/*
 * Declares the WCF contract for reading EmployeeHolidaySettingsData. Callers can get all records,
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
  public interface IEmployeeHolidaySettingsBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeHolidaySettingsData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeHolidaySettingsData> GetByEmployeeId(System.Int32 employeeId);

    /// <summary>
    /// The record key is a Guid while the employee key is an Int32, so the two cannot be used in
    /// place of each other.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeHolidaySettingsData GetById(System.Guid id);

  }
}
