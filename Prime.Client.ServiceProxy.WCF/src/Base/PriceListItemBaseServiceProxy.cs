/*
 * Client-side proxy for price list items. It returns a full list, the items of one price list by
 * its Guid, or one item by its own Guid, each forwarded through the inherited Invoke helper to
 * IPriceListItemService.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class PriceListItemBaseServiceProxy : ClientProxyBase<IPriceListItemService>, IPriceListItemBaseService
	{
        public virtual BinarySerializableList<PriceListItemData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PriceListItemData> GetByPriceListGuid(Guid priceListGuid)
        {
            return Invoke(service => service.GetByPriceListGuid(priceListGuid));
        }

        public virtual PriceListItemData GetByGuid(Guid guid)
        {
            return Invoke(service => service.GetByGuid(guid));
        }
	}
}
