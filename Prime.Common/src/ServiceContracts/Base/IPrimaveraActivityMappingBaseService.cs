using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for PrimaveraActivityMappingBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IPrimaveraActivityMappingBaseService
    {
        /// <summary>
        /// Gets all PrimaveraActivityMapping objects.
        /// </summary>
        /// <returns>List of PrimaveraActivityMappingData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PrimaveraActivityMappingData> GetAll();
        /// <summary>
        /// Gets all PrimaveraActivityMapping objects of one primeProjectTaskGuid.
        /// </summary>
        /// <param name="primeProjectTaskGuid">PrimeProjectTaskGuid of PrimaveraActivityMapping.</param>
        /// <returns>List of PrimaveraActivityMappingData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PrimaveraActivityMappingData> GetByPrimeProjectTaskGuid(Guid primeProjectTaskGuid);
        /// <summary>
        /// Gets all PrimaveraActivityMapping objects of one primeProjectId.
        /// </summary>
        /// <param name="primeProjectid">PrimeProjectId of PrimaveraActivityMapping.</param>
        /// <returns>List of PrimaveraActivityMappingData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PrimaveraActivityMappingData> GetByPrimeProjectid(int primeProjectid);
        /// <summary>
        /// Gets a PrimaveraActivityMapping with the given PrimaveraActivityId from the database.
        /// </summary>
        /// <param name="primaveraActivityId">PrimaveraActivityId of PrimaveraActivityMapping.</param>
        /// <returns>PrimaveraActivityMappingData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PrimaveraActivityMappingData GetByPrimaveraActivityId(int primaveraActivityId);
    }
}
