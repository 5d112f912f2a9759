namespace Prime.ServiceContracts
{
    using System;
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging;
    using Prime.Messaging.Binary;

    /// <summary>
    /// Service to handle all Navision Operations.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface INavisionService
    {
        /// <summary>
        /// Gets the latest NavisionSync
        /// </summary>
        /// <returns>
        /// The <see cref="NavisionSyncData"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        NavisionSyncData GetLatest();

        /// <summary>
        /// Gets the Positions ready for Validation.
        /// </summary>
        /// <returns>
        /// The <see cref="BinarySerializableList{NavisionPositionData}"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NavisionPositionData> GetReadyForValidList();

        /// <summary>
        /// Triggers a manual Navision synchronization
        /// </summary>
        /// <param name="user">
        /// The user Id initiating the sync
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool StartManualSync(int user);

        /// <summary>
        /// Adds a synchronization info.
        /// </summary>
        /// <param name="data">
        /// The sync info
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool AddNavisionSync(NavisionSyncData data);

        /// <summary>
        /// Adds a synchronization log info.
        /// </summary>
        /// <param name="data">
        /// The log info
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool AddNavisionSyncLog(NavisionSyncLogData data);

        /// <summary>
        /// Gets the max navision id.
        /// </summary>
        /// <param name="nameForRequest">The name for request.</param>
        /// <returns>
        /// The <see cref="int" />.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int GetMaxNavisionId(string nameForRequest);

        /// <summary>
        /// Revalidates all navision positions
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void NavisionPositionRevalidateAll();

        /// <summary>
        /// Gets the mandator guid.
        /// </summary>
        /// <param name="nameForRequest">The name for request</param>
        /// <returns>
        /// The <see cref="Guid"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Guid? GetMandatorGuid(string nameForRequest);

        /// <summary>
        /// Recalculates an Invoice list by a list of guids
        /// </summary>
        /// <param name="invoiceGuidList">The guid list</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void RecalculateInvoiceList(BinarySerializableListBase<Guid> invoiceGuidList);

        /// <summary>
        /// Gets all invalid navision postions.
        /// </summary>
        /// <param name="includeIgnored">
        /// Indicates wheter or not ignored positions should be included
        /// </param>
        /// <returns>
        /// The <see cref="BinarySerializableList{NavisionPositionData}"/>.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NavisionPositionData> GetInvalidNavisionPositions(bool includeIgnored);

        /// <summary>
        /// Batch updates a list of invalid navision positions.
        /// </summary>
        /// <param name="navisionPositionUpdateMessage">The navision position update message.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void BatchUpdateInvalidNavisionPositions(BatchUpdateRequestBinarySerializable<NavisionPositionData> navisionPositionUpdateMessage);
    }
}
