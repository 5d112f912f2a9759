/*
 * Travel vehicle lookups: GetAll and GetById are forwarded to the ITravelVehicleService contract
 * through the inherited Invoke, with each call wrapped in a lambda.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these forwarding methods.
    /// </summary>
    [DebuggerStepThrough()]
    public class TravelVehicleBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.ITravelVehicleService>, global::Prime.ServiceContracts.Base.ITravelVehicleBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelVehicleData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelVehicleData>>(service => service.GetAll());
        }
        public virtual TravelVehicleData GetById(int id)
        {
            return this.Invoke<TravelVehicleData>(service => service.GetById(id));
        }
    }
}
