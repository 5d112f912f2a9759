/*
 * Client proxy for the activity type contract. Each method builds a lambda that calls the
 * same-named service operation with its own arguments. It passes that lambda to the inherited
 * Invoke and returns the result unchanged. The class keeps no state and checks no argument.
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
    public class ActivityTypeServiceProxy : Prime.Client.ServiceProxy.WCF.Base.ActivityTypeBaseServiceProxy, Prime.ServiceContracts.IActivityTypeService, Prime.ServiceContracts.Base.IActivityTypeBaseService
    {
        
        public BatchUpdateResult<ActivityTypeData> BatchUpdate(BatchUpdateRequestBinarySerializable<ActivityTypeData> updateData)
        {
            return base.Invoke<BatchUpdateResult<ActivityTypeData>>((service) => service.BatchUpdate(updateData));
        }
        
        public ChangeInformation CanDelete(Guid activityTypeGuid)
        {
            return base.Invoke<ChangeInformation>((service) => service.CanDelete(activityTypeGuid));
        }
    }
}
