/*
 * Client proxy for task, activity type and employee link records; every query is forwarded through
 * the inherited Invoke as a lambda naming the matching contract operation, and the reply is
 * returned as is. The queries widen from single keys to pairs to the full task, employee and
 * activity type triple. The employee key is an int, while the task and activity type keys are
 * Guids.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;

    [System.Diagnostics.DebuggerStepThrough()]
    public class TaskActivityTypeRefEmployeeBaseServiceProxy : ClientProxyBase<ITaskActivityTypeRefEmployeeService>, ITaskActivityTypeRefEmployeeBaseService
    {
        public virtual BinarySerializableList<TaskActivityTypeRefEmployeeData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            return this.Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
        }
        
        public virtual BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }
        
        public virtual BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByTaskGuid(Guid taskGuid)
        {
            return this.Invoke(service => service.GetByTaskGuid(taskGuid));
        }
        
        public virtual BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByTaskGuidActivityTypeGuid(Guid taskGuid, Guid activityTypeGuid)
        {
            // Arguments reach the contract in the order they arrive, task first, then activity
            // type.
            return this.Invoke(service => service.GetByTaskGuidActivityTypeGuid(taskGuid, activityTypeGuid));
        }
        
        public virtual BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByTaskGuidEmployeeId(Guid taskGuid, int employeeId)
        {
            return this.Invoke(service => service.GetByTaskGuidEmployeeId(taskGuid, employeeId));
        }
        
        /// <summary>
        /// Only this query, keyed by all three values, returns a single record instead of a list.
        /// </summary>
        public virtual TaskActivityTypeRefEmployeeData GetByTaskGuidEmployeeIdActivityTypeGuid(Guid taskGuid, int employeeId, Guid activityTypeGuid)
        {
            return this.Invoke(service => service.GetByTaskGuidEmployeeIdActivityTypeGuid(taskGuid, employeeId, activityTypeGuid));
        }
    }
}
