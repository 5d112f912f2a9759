/*
 * Proxies task to employee link queries to the remote contract through the inherited Invoke, one
 * lambda per operation, keeping no state between calls.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;

    [System.Diagnostics.DebuggerStepThrough()]
    public class TaskRefEmployeeBaseServiceProxy : ClientProxyBase<ITaskRefEmployeeService>, ITaskRefEmployeeBaseService
    {
        public virtual BinarySerializableList<TaskRefEmployeeData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
        
        /// <summary>
        /// Employees are keyed by int here, while tasks use Guids.
        /// </summary>
        public virtual BinarySerializableList<TaskRefEmployeeData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }
        
        public virtual BinarySerializableList<TaskRefEmployeeData> GetByTaskGuid(Guid taskGuid)
        {
            return this.Invoke(service => service.GetByTaskGuid(taskGuid));
        }
        
        /// <summary>
        /// The task Guid and employee id together select a single record, so this is the one method
        /// here that does not return a list.
        /// </summary>
        public virtual TaskRefEmployeeData GetByTaskGuidEmployeeId(Guid taskGuid, int employeeId)
        {
            return this.Invoke(service => service.GetByTaskGuidEmployeeId(taskGuid, employeeId));
        }
    }
}
