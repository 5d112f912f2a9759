/*
 * Forwards task template activity type queries to a remote service; each method gives the
 * inherited Invoke a lambda that calls the contract operation of the same name and returns what it
 * yields. Lookups by one key return lists, while the lookup by template, task and activity type
 * together returns one record.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;

    /// <summary>
    /// Debugger step-through keeps these one-line forwarders out of the way while debugging
    /// callers.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public class TaskTemplatesActivityTypeBaseServiceProxy : ClientProxyBase<ITaskTemplatesActivityTypeService>, ITaskTemplatesActivityTypeBaseService
    {
        public virtual BinarySerializableList<TaskTemplatesActivityTypeData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<TaskTemplatesActivityTypeData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            return this.Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
        }
        
        public virtual BinarySerializableList<TaskTemplatesActivityTypeData> GetByTemplateGuid(Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }
        
        public virtual BinarySerializableList<TaskTemplatesActivityTypeData> GetByTaskGuid(Guid taskGuid)
        {
            return this.Invoke(service => service.GetByTaskGuid(taskGuid));
        }
        
        public virtual TaskTemplatesActivityTypeData GetByTemplateGuidTaskGuidActivityTypeGuid(Guid templateGuid, Guid taskGuid, Guid activityTypeGuid)
        {
            // The three Guids are passed in template, task, activity type order, matching the
            // method name.
            return this.Invoke(service => service.GetByTemplateGuidTaskGuidActivityTypeGuid(templateGuid, taskGuid, activityTypeGuid));
        }
    }
}
