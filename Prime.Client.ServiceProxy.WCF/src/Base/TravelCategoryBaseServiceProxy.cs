/*
 * Travel category lookups: both methods pass the inherited Invoke a lambda that calls the
 * ITravelCategoryService operation, and DebuggerStepThrough makes the debugger skip over them.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    [DebuggerStepThrough()]
    public class TravelCategoryBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.ITravelCategoryService>, global::Prime.ServiceContracts.Base.ITravelCategoryBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<TravelCategoryData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<TravelCategoryData>>(service => service.GetAll());
        }
        /// <summary>
        /// The lambda captures the int id and sends it unchanged.
        /// </summary>
        public virtual TravelCategoryData GetById(int id)
        {
            return this.Invoke<TravelCategoryData>(service => service.GetById(id));
        }
    }
}
