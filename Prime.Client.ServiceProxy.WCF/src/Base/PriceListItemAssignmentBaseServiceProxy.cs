/*
 * Client-side proxy for price list item assignments. Each read forwards to
 * IPriceListItemAssignmentService through the inherited Invoke helper, and assignments can be
 * listed from either side, by price list item or by activity type.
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
	public class PriceListItemAssignmentBaseServiceProxy : ClientProxyBase<IPriceListItemAssignmentService>, IPriceListItemAssignmentBaseService
	{
        public virtual BinarySerializableList<PriceListItemAssignmentData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PriceListItemAssignmentData> GetByPriceListItemGuid(Guid priceListItemGuid)
        {
            return Invoke(service => service.GetByPriceListItemGuid(priceListItemGuid));
        }

        public virtual BinarySerializableList<PriceListItemAssignmentData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            return Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
        }

        /// <summary>
        /// Supplying both Guids, in this order, returns one assignment instead of a list. Because
        /// both parameters are Guid, swapping the arguments would still compile.
        /// </summary>
        public virtual PriceListItemAssignmentData GetByPriceListItemGuidActivityTypeGuid(Guid priceListItemGuid, Guid activityTypeGuid)
        {
            return Invoke(service => service.GetByPriceListItemGuidActivityTypeGuid(priceListItemGuid, activityTypeGuid));
        }
	}
}
