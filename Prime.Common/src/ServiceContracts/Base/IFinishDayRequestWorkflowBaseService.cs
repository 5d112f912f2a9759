using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for FinishDayRequestWorkflowBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IFinishDayRequestWorkflowBaseService
    {
        /// <summary>
        /// Gets all FinishDayRequestWorkflow objects.
        /// </summary>
        /// <returns>List of FinishDayRequestWorkflowData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FinishDayRequestWorkflowData> GetAll();
        /// <summary>
        /// Gets all FinishDayRequestWorkflow objects of one proposalBy.
        /// </summary>
        /// <param name="proposalById">ProposalById of FinishDayRequestWorkflow.</param>
        /// <returns>List of FinishDayRequestWorkflowData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FinishDayRequestWorkflowData> GetByProposalById(int proposalById);
        /// <summary>
        /// Gets all FinishDayRequestWorkflow objects of one answeredBy.
        /// </summary>
        /// <param name="answeredBy">AnsweredBy of FinishDayRequestWorkflow.</param>
        /// <returns>List of FinishDayRequestWorkflowData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FinishDayRequestWorkflowData> GetByAnsweredBy(int answeredBy);
        /// <summary>
        /// Gets a FinishDayRequestWorkflow with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of FinishDayRequestWorkflow.</param>
        /// <returns>FinishDayRequestWorkflowData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        FinishDayRequestWorkflowData GetById(int id);
    }
}
