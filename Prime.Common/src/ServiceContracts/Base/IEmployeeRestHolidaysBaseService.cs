/*
 * Declares the WCF contract for reading EmployeeRestHolidaysData. Callers can get all rows, a list
 * for one employee id, or one row for an employee id and year.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeeRestHolidaysBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeRestHolidaysData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeRestHolidaysData> GetByEmployeeId(System.Int32 employeeId);

    /// <summary>
    /// Returns one item for the employee id and year pair, whereas GetByEmployeeId returns a list
    /// for the same employee id.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeRestHolidaysData GetByEmployeeIdYear(System.Int32 employeeId, System.Int32 year);

  }
}
