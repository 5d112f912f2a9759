namespace Prime.ServiceContracts
{
    using System;
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;

    /// <summary>
    /// Price list operations on top of IPriceListBaseService. BatchUpdate sends the price list, its
    /// item changes and its assignment changes in one request rather than three calls, and
    /// isDefault and isNew travel as separate flags beside PriceListData. Its result is typed on
    /// PriceListItemAssignmentData only. Delete answers with a bool while CanDelete returns
    /// ChangeInformation, so the reason a deletion is refused is only available from CanDelete.
    /// GetAssignableActivitiesByProjectId returns guids only, not activity data.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IPriceListService : IPriceListBaseService
    {
        /// <summary>
        /// Gets the assignable activities by project identifier.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>BinarySerializableListBase&lt;Guid&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<System.Guid> GetAssignableActivitiesByProjectId(int projectId);

        /// <summary>
        /// Gets the price list item assignments by project task.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="taskGuid">The task unique identifier.</param>
        /// <returns>BinarySerializableList&lt;PriceListItemAssignmentData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PriceListItemAssignmentData> GetPriceListItemAssignmentsByProjectTask(int projectId, Guid taskGuid);

        /// <summary>
        /// Determines whether this instance [can delete] the specified price list unique identifier.
        /// </summary>
        /// <param name="priceListGuid">The price list unique identifier.</param>
        /// <returns>ChangeInformation.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(Guid priceListGuid);

        /// <summary>
        /// Deletes the specified price list unique identifier.
        /// </summary>
        /// <param name="priceListGuid">The price list unique identifier.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool Delete(Guid priceListGuid);

        /// <summary>
        /// batch update as an additional method (not from base yet) for price list item assignments
        /// </summary>
        /// <param name="priceList">PriceListData.</param>
        /// <param name="priceListItems">BatchUpdateRequestBinarySerializable&lt;PriceListItemData&gt;.</param>
        /// <param name="priceListItemAssignments">BatchUpdateRequestBinarySerializable&lt;PriceListItemAssignmentData&gt;.</param>
        /// <param name="isDefault">bool isDefault</param>
        /// <param name="isNew">bool isNew</param>
        /// <returns>BatchUpdateResult&lt;PriceListItemAssignmentData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<PriceListItemAssignmentData> BatchUpdate(
            PriceListData priceList,
            BatchUpdateRequestBinarySerializable<PriceListItemData> priceListItems,
            BatchUpdateRequestBinarySerializable<PriceListItemAssignmentData> priceListItemAssignments,
            bool isDefault,
            bool isNew);
    }
}
