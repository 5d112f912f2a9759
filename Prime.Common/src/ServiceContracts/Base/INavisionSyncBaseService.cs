using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for NavisionSyncBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface INavisionSyncBaseService
    {
        /// <summary>
        /// Gets all NavisionSync objects.
        /// </summary>
        /// <returns>List of NavisionSyncData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NavisionSyncData> GetAll();
        /// <summary>
        /// Gets all NavisionSync objects of one creator.
        /// </summary>
        /// <param name="createdBy">CreatedBy of NavisionSync.</param>
        /// <returns>List of NavisionSyncData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NavisionSyncData> GetByCreatedBy(int createdBy);
        /// <summary>
        /// Gets a NavisionSync with the given Guid from the database.
        /// </summary>
        /// <param name="guid">Guid of NavisionSync.</param>
        /// <returns>NavisionSyncData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        NavisionSyncData GetByGuid(Guid guid);
    }
}
