/*
 * Declares the WCF contract for reading EmployeePrivilegeAssignmentData, with lookups keyed by an
 * Int32 EmployeeId, an Int32 DestinationEmployeeId, or both. The single-key lookups return lists,
 * and the pair returns one record.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeePrivilegeAssignmentBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeePrivilegeAssignmentData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeePrivilegeAssignmentData> GetByEmployeeId(System.Int32 employeeId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeePrivilegeAssignmentData> GetByDestinationEmployeeId(System.Int32 destinationEmployeeId);

    /// <summary>
    /// Both arguments are Int32, so swapping EmployeeId and DestinationEmployeeId still compiles
    /// but asks for a different pair.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeePrivilegeAssignmentData GetByEmployeeIdDestinationEmployeeId(System.Int32 employeeId, System.Int32 destinationEmployeeId);

  }
}
