/*
 * Travel record queries for the client: each method hands the inherited Invoke a lambda that calls
 * the matching ITravelService operation, and returns its result as is. The list lookups return
 * TravelData filtered by customer, employee, project, project task or country, and a single record
 * is fetched by its Guid.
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
    /// DebuggerStepThrough keeps the debugger from stepping into these one-line forwarders.
    /// </summary>
    [DebuggerStepThrough()]
    public class TravelBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.ITravelService>, global::Prime.ServiceContracts.Base.ITravelBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelData>>(service => service.GetAll());
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelData> GetByCustomerId(int customerId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelData>>(service => service.GetByCustomerId(customerId));
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelData>>(service => service.GetByEmployeeId(employeeId));
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelData> GetByProjectId(int projectId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelData>>(service => service.GetByProjectId(projectId));
        }
        /// <summary>
        /// Project tasks are keyed by Guid rather than int, so this method and GetById are the two
        /// members here whose argument is a System.Guid.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelData> GetByProjectTaskGuid(System.Guid projectTaskGuid)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelData>>(service => service.GetByProjectTaskGuid(projectTaskGuid));
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelData> GetByCountryId(int countryId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelData>>(service => service.GetByCountryId(countryId));
        }
        /// <summary>
        /// Returns one TravelData rather than a list, and this proxy adds no handling of its own
        /// for an id that matches nothing.
        /// </summary>
        public virtual TravelData GetById(System.Guid id)
        {
            return this.Invoke<TravelData>(service => service.GetById(id));
        }
    }
}
