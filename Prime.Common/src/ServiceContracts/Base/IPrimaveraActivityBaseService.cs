using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for PrimaveraActivityBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IPrimaveraActivityBaseService
    {
        /// <summary>
        /// Gets all PrimaveraActivity objects.
        /// </summary>
        /// <returns>List of PrimaveraActivityData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PrimaveraActivityData> GetAll();
        /// <summary>
        /// Gets all PrimaveraActivity objects of one changeSet.
        /// </summary>
        /// <param name="changeSetGuid">ChangeSetGuid of PrimaveraActivity.</param>
        /// <returns>List of PrimaveraActivityData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PrimaveraActivityData> GetByChangeSetGuid(Guid changeSetGuid);
        /// <summary>
        /// Gets all PrimaveraActivity objects of a changeSet and a projectId.
        /// </summary>
        /// <param name="changeSetGuid">ChangeSetGuid of PrimaveraActivity.</param>
        /// <param name="projectId">ProjectId of PrimaveraActivity.</param>
        /// <returns>List of PrimaveraActivityData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PrimaveraActivityData> GetByChangeSetGuidProjectId(Guid changeSetGuid, int projectId);
        /// <summary>
        /// Gets a PrimaveraActivity with the given Guid from the database.
        /// </summary>
        /// <param name="guid">Guid of PrimaveraActivity.</param>
        /// <returns>PrimaveraActivityData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PrimaveraActivityData GetByGuid(Guid guid);
    }
}
