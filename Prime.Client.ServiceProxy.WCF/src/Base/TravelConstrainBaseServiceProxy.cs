/*
 * Travel constraint lookups: all three methods forward through the inherited Invoke by handing it
 * a lambda that calls the matching ITravelConstrainService operation, and they return its result
 * unchanged.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    [DebuggerStepThrough()]
    public class TravelConstrainBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.ITravelConstrainService>, global::Prime.ServiceContracts.Base.ITravelConstrainBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelConstrainData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelConstrainData>>(service => service.GetAll());
        }
        /// <summary>
        /// Returns a list for a country id, while GetById returns a single TravelConstrainData.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelConstrainData> GetByCountryId(int countryId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelConstrainData>>(service => service.GetByCountryId(countryId));
        }
        public virtual TravelConstrainData GetById(int id)
        {
            return this.Invoke<TravelConstrainData>(service => service.GetById(id));
        }
    }
}
