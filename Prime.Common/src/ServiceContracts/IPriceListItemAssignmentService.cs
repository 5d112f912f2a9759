namespace Prime.ServiceContracts
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging;
    using Prime.ServiceContracts.Base;

    /// <summary>
    /// An assignment is addressed by two guids, the price list item and the activity type, so
    /// CanDelete needs both. CanDeleteList answers for the whole list with a single
    /// ChangeInformation, not one per entry.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IPriceListItemAssignmentService : IPriceListItemAssignmentBaseService
    {
        /// <summary>
        /// Determines whether this instance [can delete] the specified unique identifier.
        /// </summary>
        /// <param name="priceListItemGuid">The price list item unique identifier.</param>
        /// <param name="activityTypeGuid">The activity type unique identifier.</param>
        /// <returns>ChangeInformation.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(System.Guid priceListItemGuid, System.Guid activityTypeGuid);

        /// <summary>
        /// Determines whether this instance [can delete] the specified unique identifier.
        /// </summary>
        /// <param name="data">list of PriceListItemAssignmentData.</param>
        /// <returns>ChangeInformation.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDeleteList(List<PriceListItemAssignmentData> data);
    }
}
