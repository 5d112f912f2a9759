/*
 * Client access to project records. Each of the twelve methods forwards to the same-named
 * IProjectService operation through base.Invoke, with its arguments captured by the lambda. Ten of
 * them return a BinarySerializableList of ProjectData filtered by one key. GetById and
 * GetByIdIsActiveBookingActive return a single ProjectData. The proxy keeps no fields, so its
 * methods share nothing beyond what ClientProxyBase provides.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using Prime.Messaging.Binary;
    using Prime.DataObjects;
    using Prime.ServiceContracts;
    using Prime.ServiceContracts.Base;


    /// <summary>
    /// Every method is virtual, so a derived proxy can override any single query without touching
    /// the rest.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    public class ProjectBaseServiceProxy : ClientProxyBase<IProjectService>, IProjectBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByCustomerId(Int32 customerId)
        {
            return base.Invoke(service => service.GetByCustomerId(customerId));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByCategoryId(Int32 categoryId)
        {
            return base.Invoke(service => service.GetByCategoryId(categoryId));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByPriceListGuid(Guid priceListGuid)
        {
            // The price list key is a Guid, while the other list filters in this class take Int32
            // values.
            return base.Invoke(service => service.GetByPriceListGuid(priceListGuid));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByModeId(Int32 modeId)
        {
            return base.Invoke(service => service.GetByModeId(modeId));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByTypeId(Int32 typeId)
        {
            return base.Invoke(service => service.GetByTypeId(typeId));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByStatus(Int32 status)
        {
            // The status is passed as a plain Int32. No conversion or range check happens here;
            // the value goes to the service as given.
            return base.Invoke(service => service.GetByStatus(status));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByChangedBy(Int32 changedBy)
        {
            // GetByChangedBy and GetByCreatedBy take integer user keys and pass them through
            // unchanged.
            return base.Invoke(service => service.GetByChangedBy(changedBy));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByCreatedBy(Int32 createdBy)
        {
            return base.Invoke(service => service.GetByCreatedBy(createdBy));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectData> GetByLockId(Int32 lockId)
        {
            // The lock id is treated like the other integer filters and returns a list.
            return base.Invoke(service => service.GetByLockId(lockId));
        }
        
        public virtual Prime.DataObjects.ProjectData GetById(Int32 id)
        {
            return base.Invoke(service => service.GetById(id));
        }
        
        public virtual Prime.DataObjects.ProjectData GetByIdIsActiveBookingActive(Int32 id, Boolean isActive, Boolean bookingActive)
        {
            // All three values (id, isActive, bookingActive) are captured by the lambda and sent
            // in one call. The service operation returns one ProjectData for that combination.
            return base.Invoke(service => service.GetByIdIsActiveBookingActive(id, isActive, bookingActive));
        }
    }
}
