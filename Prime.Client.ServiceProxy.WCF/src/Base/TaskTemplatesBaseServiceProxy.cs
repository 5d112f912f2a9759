/*
 * Forwards task template queries to the remote service through the inherited Invoke, one lambda
 * per contract operation, with results returned unchanged.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;

    [System.Diagnostics.DebuggerStepThrough()]
    public class TaskTemplatesBaseServiceProxy : ClientProxyBase<ITaskTemplatesService>, ITaskTemplatesBaseService
    {
        public virtual BinarySerializableList<TaskTemplatesData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
        
        /// <summary>
        /// Filters templates by an int employee id and returns a list.
        /// </summary>
        public virtual BinarySerializableList<TaskTemplatesData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }
        
        /// <summary>
        /// Looks up one template by its Guid, whereas the other two queries return lists.
        /// </summary>
        public virtual TaskTemplatesData GetByGuid(Guid guid)
        {
            return this.Invoke(service => service.GetByGuid(guid));
        }
    }
}
