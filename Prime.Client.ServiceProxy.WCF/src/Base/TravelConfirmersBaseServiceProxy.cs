/*
 * Travel confirmer entries for the client: each method hands the inherited Invoke a lambda that
 * calls the same-named ITravelConfirmersService operation. Lists can be filtered by the
 * confirmer's employee id or by the employee id, and one record is fetched by both ids together.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    [DebuggerStepThrough()]
    public class TravelConfirmersBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.ITravelConfirmersService>, global::Prime.ServiceContracts.Base.ITravelConfirmersBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelConfirmersData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelConfirmersData>>(service => service.GetAll());
        }
        /// <summary>
        /// Filters on the confirmer's id, whereas GetByEmployeeId filters on the other id; both are
        /// plain ints passed through unchanged.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelConfirmersData> GetByConfirmerEmployeeId(int confirmerEmployeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelConfirmersData>>(service => service.GetByConfirmerEmployeeId(confirmerEmployeeId));
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelConfirmersData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelConfirmersData>>(service => service.GetByEmployeeId(employeeId));
        }
        /// <summary>
        /// The ids go to the contract in this order, employeeId first; because both are int,
        /// swapping them at a call site still compiles.
        /// </summary>
        public virtual TravelConfirmersData GetByEmployeeIdConfirmerEmployeeId(int employeeId, int confirmerEmployeeId)
        {
            return this.Invoke<TravelConfirmersData>(service => service.GetByEmployeeIdConfirmerEmployeeId(employeeId, confirmerEmployeeId));
        }
    }
}
