namespace Prime.ServiceContracts
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.ListObjects;
    using Prime.Messaging.Binary;

    /// <summary>
    /// GetRedMineTimeEntries returns a plain List, not a BinarySerializableList like most list
    /// operations here. ManualSynchronization returns nothing, so this contract follows its
    /// progress only by polling GetCurrentSyncState, which reports the state as an int id.
    /// UpdateIgnorePositions sends ignore changes as one batch of RedMineTimeEntryData.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IRedMineSyncService
    {
        /// <summary>
        /// Retrieves the red mine time entries.
        /// </summary>
        /// <param name="includeSuccessfull">
        /// The include successfull.
        /// </param>
        /// <returns>
        /// list of redmine time entries <see cref="List{RedMineTimeEntryListData}"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<RedMineTimeEntryListData> GetRedMineTimeEntries(bool includeSuccessfull);

        /// <summary>
        /// Performs a manual synchronization between PRIME and RedMine
        /// </summary>
        /// <param name="userId">The user id who triggered the manual update.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ManualSynchronization(int userId);

        /// <summary>
        /// Gives back the ID of the current sync state.
        /// </summary>
        /// <returns>The <see cref="int"/>.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int GetCurrentSyncState();

        /// <summary>
        /// ignore redmine positions
        /// </summary>
        /// <param name="updateMessage">
        /// The update message
        /// </param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateIgnorePositions(BatchUpdateRequestBinarySerializable<RedMineTimeEntryData> updateMessage);
    }
}
