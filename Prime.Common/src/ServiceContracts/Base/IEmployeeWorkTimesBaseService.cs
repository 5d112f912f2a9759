/*
 * Declares the WCF contract for reading EmployeeWorkTimesData. GetAll returns a list, and
 * GetByEmployeeId returns one item.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeeWorkTimesBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeWorkTimesData> GetAll();

    /// <summary>
    /// Returns a single EmployeeWorkTimesData for an employee id rather than a list.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeWorkTimesData GetByEmployeeId(System.Int32 employeeId);

  }
}
