using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for PriceListItemAssignmentBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IPriceListItemAssignmentBaseService
    {
        /// <summary>
        /// Gets all PriceListItemAssignment objects.
        /// </summary>
        /// <returns>List of PriceListItemAssignmentData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PriceListItemAssignmentData> GetAll();
        /// <summary>
        /// Gets all priceListItemAssignments of one priceListItem.
        /// </summary>
        /// <param name="priceListItemGuid">PriceListItemGuid of PriceListItemAssignment.</param>
        /// <returns>List of PriceListItemAssignmentData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PriceListItemAssignmentData> GetByPriceListItemGuid(Guid priceListItemGuid);
        /// <summary>
        /// Gets all priceListItemAssignments of one activityType.
        /// </summary>
        /// <param name="activityTypeGuid">ActivityTypeGuid of PriceListItemAssignment.</param>
        /// <returns>List of PriceListItemAssignmentData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PriceListItemAssignmentData> GetByActivityTypeGuid(Guid activityTypeGuid);
        /// <summary>
        /// Gets a PriceListItemAssignment of one priceListItem and one activityType.
        /// </summary>
        /// <param name="priceListItemGuid">PriceListItemGuid of PriceListItemAssignment.</param>
        /// <param name="activityTypeGuid">ActivityTypeGuid of PriceListItemAssignment.</param>
        /// <returns>PriceListItemAssignmentData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PriceListItemAssignmentData GetByPriceListItemGuidActivityTypeGuid(Guid priceListItemGuid, Guid activityTypeGuid);
    }
}
