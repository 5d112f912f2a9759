namespace Prime.ServiceContracts
{
    using System;
    using System.ServiceModel;
    using Prime.Common;
    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;

    /// <summary>
    /// DataContractFormat pins this contract to the data contract serializer. Update returns
    /// Tuple&lt;int, ProjectInsertResult&gt;, whose wire shape comes from the serializer and not
    /// from a data contract, so replacing it with a custom type changes the reply existing clients
    /// expect. GetProjectTaskDescriptions returns the same TupleStringString that
    /// UpdateProjectTaskDescriptions accepts, so a value read can be sent back unchanged. Reading
    /// needs the project id, but writing needs only the task guid.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    [DataContractFormat]
    public interface IProjectTaskService : IProjectTaskBaseService
    {
        /// <summary>
        /// Gets the minimum and maximum dates of employee assignments by project identifier.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>Returns BinarySerializableList&lt;TaskEmployeeAssignmentDetail&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TaskEmployeeAssignmentDetail> GetMinMaxDatesOfEmployeeAssignmentsByProjectId(int projectId);

        /// <summary>
        /// Gets the project task controller data .
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>Returns ProjectTaskControllerData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ProjectTaskControllerData GetProjectTaskControllerData(int projectId);

        /// <summary>
        /// Gets the project task descriptions.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="projectTaskGuid">The project task unique identifier.</param>
        /// <returns> TupleStringString.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TupleStringString GetProjectTaskDescriptions(int projectId, Guid projectTaskGuid);

        /// <summary>
        /// Updates the specified update request.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns>System.Tuple&lt;System.Int32, ProjectInsertResult&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Tuple<int, ProjectInsertResult> Update(ProjectTaskUpdateRequest updateRequest);

        /// <summary>
        /// Updates the project task descriptions.
        /// </summary>
        /// <param name="projectTaskGuid">The project task unique identifier.</param>
        /// <param name="data">TupleStringString Data.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateProjectTaskDescriptions(System.Guid projectTaskGuid, TupleStringString data);
    }
}
