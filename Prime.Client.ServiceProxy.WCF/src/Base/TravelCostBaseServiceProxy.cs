/*
 * Travel cost entries for the client: each method wraps one ITravelCostService call in a lambda
 * for the inherited Invoke and returns its result unchanged. Costs can be listed in full or
 * filtered by customer, project, project task, travel, category or vehicle, and a single entry is
 * fetched by Guid.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    /// <summary>
    /// DebuggerStepThrough lets the debugger pass over these forwarders when stepping.
    /// </summary>
    [DebuggerStepThrough()]
    public class TravelCostBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.ITravelCostService>, global::Prime.ServiceContracts.Base.ITravelCostBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCostData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCostData>>(service => service.GetAll());
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCostData> GetByCustomerId(int customerId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCostData>>(service => service.GetByCustomerId(customerId));
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCostData> GetByProjectId(int projectId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCostData>>(service => service.GetByProjectId(projectId));
        }
        /// <summary>
        /// This method, GetByTravelId and GetById are the three members here that take a
        /// System.Guid; the rest take int.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCostData> GetByProjectTaskGuid(System.Guid projectTaskGuid)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCostData>>(service => service.GetByProjectTaskGuid(projectTaskGuid));
        }
        /// <summary>
        /// travelId is a Guid, the same key type that TravelBaseServiceProxy.GetById takes.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCostData> GetByTravelId(System.Guid travelId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCostData>>(service => service.GetByTravelId(travelId));
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCostData> GetByCategoryId(int categoryId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCostData>>(service => service.GetByCategoryId(categoryId));
        }
        /// <summary>
        /// Vehicle ids are int here, the same type that TravelVehicleBaseServiceProxy.GetById
        /// accepts.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCostData> GetByVehicleId(int vehicleId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCostData>>(service => service.GetByVehicleId(vehicleId));
        }
        public virtual TravelCostData GetById(System.Guid id)
        {
            return this.Invoke<TravelCostData>(service => service.GetById(id));
        }
    }
}
