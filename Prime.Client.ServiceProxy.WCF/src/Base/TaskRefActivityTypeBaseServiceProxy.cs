/*
 * Forwards task to activity type link queries to a remote service, wrapping each contract call in
 * a lambda for the inherited Invoke and returning its result directly.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;

    [System.Diagnostics.DebuggerStepThrough()]
    public class TaskRefActivityTypeBaseServiceProxy : ClientProxyBase<ITaskRefActivityTypeService>, ITaskRefActivityTypeBaseService
    {
        public virtual BinarySerializableList<TaskRefActivityTypeData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<TaskRefActivityTypeData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            return this.Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
        }
        
        /// <summary>
        /// Lists every link for one task, the counterpart of the activity type lookup above.
        /// </summary>
        public virtual BinarySerializableList<TaskRefActivityTypeData> GetByTaskGuid(Guid taskGuid)
        {
            return this.Invoke(service => service.GetByTaskGuid(taskGuid));
        }
        
        /// <summary>
        /// With both keys given, the contract returns one record rather than a list.
        /// </summary>
        public virtual TaskRefActivityTypeData GetByTaskGuidActivityTypeGuid(Guid taskGuid, Guid activityTypeGuid)
        {
            return this.Invoke(service => service.GetByTaskGuidActivityTypeGuid(taskGuid, activityTypeGuid));
        }
    }
}
