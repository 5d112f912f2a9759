/*
 * Travel country lookups: both methods pass the inherited Invoke a lambda that calls the
 * ITravelCountryService operation and return its result unchanged, and DebuggerStepThrough makes
 * the debugger skip them.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    [DebuggerStepThrough()]
    public class TravelCountryBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.ITravelCountryService>, global::Prime.ServiceContracts.Base.ITravelCountryBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCountryData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCountryData>>(service => service.GetAll());
        }
        /// <summary>
        /// Takes an int id, the same type the country filters of the travel and constraint proxies
        /// take.
        /// </summary>
        public virtual TravelCountryData GetById(int id)
        {
            return this.Invoke<TravelCountryData>(service => service.GetById(id));
        }
    }
}
