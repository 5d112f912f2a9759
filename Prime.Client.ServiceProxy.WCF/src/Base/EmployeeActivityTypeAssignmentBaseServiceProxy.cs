/*
 * Proxy for employee-to-activity-type assignments that passes each query to the remote service
 * through the inherited Invoke helper. Each lambda casts the service instance to
 * IEmployeeActivityTypeAssignmentBaseService and calls the same-named operation with the captured
 * arguments. Lookups by one key, the employee id or the activity type Guid, return lists. The
 * combined lookup returns a single assignment.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;


using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [System.Diagnostics.DebuggerStepThrough()]
    public class EmployeeActivityTypeAssignmentBaseServiceProxy : ClientProxyBase<IEmployeeActivityTypeAssignmentService>, IEmployeeActivityTypeAssignmentBaseService
    {
        public virtual BinarySerializableList<EmployeeActivityTypeAssignmentData> GetAll()
        {
            return this.Invoke<BinarySerializableList<EmployeeActivityTypeAssignmentData>>(service => ((IEmployeeActivityTypeAssignmentBaseService)service).GetAll());
        }
        public virtual BinarySerializableList<EmployeeActivityTypeAssignmentData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            return this.Invoke<BinarySerializableList<EmployeeActivityTypeAssignmentData>>(service => ((IEmployeeActivityTypeAssignmentBaseService)service).GetByActivityTypeGuid(activityTypeGuid));
        }
        public virtual BinarySerializableList<EmployeeActivityTypeAssignmentData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<BinarySerializableList<EmployeeActivityTypeAssignmentData>>(service => ((IEmployeeActivityTypeAssignmentBaseService)service).GetByEmployeeId(employeeId));
        }
        /// <summary>
        /// Both keys are sent together and one EmployeeActivityTypeAssignmentData comes back, so
        /// this pair acts as the assignment's identity for the service.
        /// </summary>
        public virtual EmployeeActivityTypeAssignmentData GetByEmployeeIdActivityTypeGuid(int employeeId, Guid activityTypeGuid)
        {
            return this.Invoke<EmployeeActivityTypeAssignmentData>(service => ((IEmployeeActivityTypeAssignmentBaseService)service).GetByEmployeeIdActivityTypeGuid(employeeId, activityTypeGuid));
        }
    }
}
