namespace Prime.ServiceContracts
{
    using System.ServiceModel;

    using Prime.Common.PrimaVera;
    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;

    /// <summary>
    /// Service to trigger a sync or load the synchronization status,
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IPrimaveraSyncService
    {
        /// <summary>
        /// Gets the latest change set.
        /// </summary>
        /// <param name="includeProjectUpdates">if set to <c>true</c> [include project updates].</param>
        /// <returns>PrimaveraChangeSetData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PrimaveraChangeSetData GetLatestChangeSet(bool includeProjectUpdates);

        /// <summary>
        /// Gets the latest change sets.
        /// </summary>
        /// <param name="count">The count.</param>
        /// <returns>BinarySerializableList&lt;PrimaveraChangeSetData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PrimaveraChangeSetData> GetLatestChangeSets(int count);

        /// <summary>
        /// Updates all.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="async">if set to <c>true</c> [asynchronou].</param>
        /// <returns>SynchronisationResult.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        SynchronisationResult UpdateAll(int userId, bool async);

        /// <summary>
        /// Updates the project.
        /// </summary>
        /// <param name="projectCode">The project code.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="async">if set to <c>true</c> [asynchronou].</param>
        /// <returns>SynchronisationResult.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        SynchronisationResult UpdateProject(string projectCode, int userId, bool async);

        /// <summary>
        /// Generates the log file.
        /// </summary>
        /// <param name="logList">The log list.</param>
        /// <returns>string.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string GenerateLogFile(System.Guid logList);

        /// <summary>
        /// Gets the project mappings.
        /// </summary>
        /// <returns>BinarySerializableList&lt;PrimaveraProjectMappingData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PrimaveraProjectMappingData> GetProjectMappings();
    }
}
