/*
 * Client-side proxy for the price list service. It returns all lists, the lists for one Int32
 * customerId, or one list by Guid, each obtained by passing a lambda over IPriceListService to the
 * inherited Invoke helper.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class PriceListBaseServiceProxy : ClientProxyBase<IPriceListService>, IPriceListBaseService
	{
        public virtual BinarySerializableList<PriceListData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PriceListData> GetByCustomerId(Int32 customerId)
        {
            return Invoke(service => service.GetByCustomerId(customerId));
        }

        public virtual PriceListData GetByGuid(Guid guid)
        {
            return Invoke(service => service.GetByGuid(guid));
        }
	}
}
