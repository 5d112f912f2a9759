using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for NavisionPositionBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface INavisionPositionBaseService
    {
        /// <summary>
        /// Gets all NavisionPosition objects.
        /// </summary>
        /// <returns>List of NavisionPositionData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NavisionPositionData> GetAll();
        /// <summary>
        /// Gets all NavisionPosition objects of one mandator.
        /// </summary>
        /// <param name="mandatorGuid">MandatorGuid of NavisionPosition.</param>
        /// <returns>List of NavisionPositionData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NavisionPositionData> GetByMandatorGuid(Guid mandatorGuid);
        /// <summary>
        /// Gets a NavisionPosition with the given NavisionId and MandatorGuid from the database.
        /// </summary>
        /// <param name="navisionId">NavisionId of NavisionPosition.</param>
        /// <param name="mandatorGuid">MandatorGuid of NavisionPosition.</param>
        /// <returns>NavisionPositionData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        NavisionPositionData GetByNavisionIdMandatorGuid(int navisionId, Guid mandatorGuid);
        /// <summary>
        /// Gets a NavisionPosition with the given Guid from the database.
        /// </summary>
        /// <param name="guid">Guid of NavisionPosition.</param>
        /// <returns>NavisionPositionData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        NavisionPositionData GetByGuid(Guid guid);
    }
}
