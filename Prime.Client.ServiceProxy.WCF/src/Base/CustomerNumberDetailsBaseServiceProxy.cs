/*
 * Forwards the only query here, GetAll for customer number details, through the inherited Invoke,
 * casting the service instance to ICustomerNumberDetailsBaseService and returning its list
 * unchanged.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [System.Diagnostics.DebuggerStepThrough()]
    public class CustomerNumberDetailsBaseServiceProxy : ClientProxyBase<ICustomerNumberDetailsService>, ICustomerNumberDetailsBaseService
    {
        public virtual BinarySerializableList<CustomerNumberDetailsData> GetAll()
        {
            return this.Invoke<BinarySerializableList<CustomerNumberDetailsData>>(service => ((ICustomerNumberDetailsBaseService)service).GetAll());
        }
    }
}
