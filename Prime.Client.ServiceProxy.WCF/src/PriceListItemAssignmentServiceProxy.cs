/*
 * Client proxy for price list item assignments, built on the base assignment proxy. Both checks
 * forward to the service through Invoke and return its ChangeInformation.
 */
namespace Prime.Client.ServiceProxy.WCF
{
    using System.Diagnostics;
    using System.Collections.Generic;
    using Prime.DataObjects;
    using Prime.Common;
    using Prime.Messaging.Binary;
    using Prime.Messaging;
    using System;
    
    
    [DebuggerStepThrough()]
    public class PriceListItemAssignmentServiceProxy : Prime.Client.ServiceProxy.WCF.Base.PriceListItemAssignmentBaseServiceProxy, Prime.ServiceContracts.IPriceListItemAssignmentService, Prime.ServiceContracts.Base.IPriceListItemAssignmentBaseService
    {        
        
        public ChangeInformation CanDelete(Guid priceListItemGuid, Guid activityTypeGuid)
        {
            return base.Invoke<ChangeInformation>((service) => service.CanDelete(priceListItemGuid, activityTypeGuid));
        }
        
        /// <summary>
        /// The list is forwarded whole as a plain List, not a binary serializable list. It is not
        /// copied here and not checked for null or emptiness.
        /// </summary>
        public ChangeInformation CanDeleteList(List<PriceListItemAssignmentData> data)
        {
            return base.Invoke<ChangeInformation>((service) => service.CanDeleteList(data));
        }
    }
}
