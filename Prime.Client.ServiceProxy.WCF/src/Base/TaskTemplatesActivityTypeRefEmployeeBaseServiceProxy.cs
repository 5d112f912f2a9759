/*
 * Client proxy for task template activity type employee records, passing each query through the
 * inherited Invoke as a lambda over the contract and returning the reply unchanged. Four
 * single-key lookups return lists; one lookup by all four keys returns a single record. Only the
 * employee key is an int; the rest are Guids.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;

    [System.Diagnostics.DebuggerStepThrough()]
    public class TaskTemplatesActivityTypeRefEmployeeBaseServiceProxy : ClientProxyBase<ITaskTemplatesActivityTypeRefEmployeeService>, ITaskTemplatesActivityTypeRefEmployeeBaseService
    {
        public virtual BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            return this.Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
        }
        
        /// <summary>
        /// Filters on the int employee id, unlike the other single-key lookups here, which take
        /// Guids.
        /// </summary>
        public virtual BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }
        
        public virtual BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetByTemplateGuid(Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }
        
        public virtual BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetByTaskGuid(Guid taskGuid)
        {
            return this.Invoke(service => service.GetByTaskGuid(taskGuid));
        }
        
        public virtual TaskTemplatesActivityTypeRefEmployeeData GetByTemplateGuidTaskGuidEmployeeIdActivityTypeGuid(Guid templateGuid, Guid taskGuid, int employeeId, Guid activityTypeGuid)
        {
            // The argument order (template, task, employee, activity type) mirrors the method name
            // and must match the contract's parameters.
            return this.Invoke(service => service.GetByTemplateGuidTaskGuidEmployeeIdActivityTypeGuid(templateGuid, taskGuid, employeeId, activityTypeGuid));
        }
    }
}
