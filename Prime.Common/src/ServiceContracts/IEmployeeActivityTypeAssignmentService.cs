/*
 * Extends IEmployeeActivityTypeAssignmentBaseService with batch saving of activity type
 * assignments and a delete check. As CanDelete shows, an assignment is identified by an employee
 * id together with an activity type Guid.
 */
using System;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IEmployeeActivityTypeAssignmentService : IEmployeeActivityTypeAssignmentBaseService
    {
        /// <summary>
        /// Besides the batch, this takes an employee id and an optional Guid that may be sent as
        /// null.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<EmployeeActivityTypeAssignmentData> BatchUpdate(BatchUpdateRequestBinarySerializable<EmployeeActivityTypeAssignmentData> data, int employeeId, Guid? defaultGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int employeeId, Guid activityTypeGuid);
    }
}
