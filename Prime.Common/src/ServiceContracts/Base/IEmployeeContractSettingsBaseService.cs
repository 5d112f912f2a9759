/*
 * Declares the WCF contract for reading EmployeeContractSettingsData. Callers can get all
 * settings, the list for one Int32 employee id, or one record by its Guid id.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeeContractSettingsBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeContractSettingsData> GetAll();

    /// <summary>
    /// Returns a list, so one employee id can yield several contract settings records.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeContractSettingsData> GetByEmployeeId(System.Int32 employeeId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeContractSettingsData GetById(System.Guid id);

  }
}
