/*
 * Declares the WCF contract for reading EmployeeActivityTypeAssignmentData, with lookups that take
 * an Int32 employee id, a Guid activity type, or both. The single-key lookups return lists, and
 * the pair together returns one assignment.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeeActivityTypeAssignmentBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeActivityTypeAssignmentData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeActivityTypeAssignmentData> GetByActivityTypeGuid(System.Guid activityTypeGuid);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeActivityTypeAssignmentData> GetByEmployeeId(System.Int32 employeeId);

    /// <summary>
    /// The employee id comes first and the Guid second. WCF builds the message parts from these
    /// parameter names, so renaming them changes the message.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeActivityTypeAssignmentData GetByEmployeeIdActivityTypeGuid(System.Int32 employeeId, System.Guid activityTypeGuid);

  }
}
