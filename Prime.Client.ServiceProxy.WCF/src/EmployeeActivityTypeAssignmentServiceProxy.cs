/*
 * Client proxy for employee activity type assignments, inheriting the base assignment proxy. Its
 * two operations forward their arguments through Invoke and return the service reply.
 */
namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using Prime.DataObjects;
    using Prime.Common;
    using Prime.Messaging.Binary;
    using Prime.Messaging;
    using System;
    
    
    [DebuggerStepThrough()]
    public class EmployeeActivityTypeAssignmentServiceProxy : Prime.Client.ServiceProxy.WCF.Base.EmployeeActivityTypeAssignmentBaseServiceProxy, Prime.ServiceContracts.IEmployeeActivityTypeAssignmentService, Prime.ServiceContracts.Base.IEmployeeActivityTypeAssignmentBaseService
    {
        
        /// <summary>
        /// defaultGuid is nullable and is forwarded as is, so a null value reaches the service
        /// without being replaced. employeeId travels beside the batch rather than inside it.
        /// </summary>
        public BatchUpdateResult<EmployeeActivityTypeAssignmentData> BatchUpdate(BatchUpdateRequestBinarySerializable<EmployeeActivityTypeAssignmentData> data, int employeeId, Guid? defaultGuid)
        {
            return base.Invoke<BatchUpdateResult<EmployeeActivityTypeAssignmentData>>((service) => service.BatchUpdate(data, employeeId, defaultGuid));
        }
        
        public ChangeInformation CanDelete(int id, Guid activityTypeGuid)
        {
            return base.Invoke<ChangeInformation>((service) => service.CanDelete(id, activityTypeGuid));
        }
    }
}
