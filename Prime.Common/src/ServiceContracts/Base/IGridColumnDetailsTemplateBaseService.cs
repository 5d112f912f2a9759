using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for GridColumnDetailsTemplateBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IGridColumnDetailsTemplateBaseService
    {
        /// <summary>
        /// Gets all GridColumnDetailsTemplate objects.
        /// </summary>
        /// <returns>List of GridColumnDetailsTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GridColumnDetailsTemplateData> GetAll();
        /// <summary>
        /// Gets all GridColumnDetailsTemplate objects of one grid template.
        /// </summary>
        /// <param name="gridTemplateId">GridTemplateId of GridColumnDetailsTemplate.</param>
        /// <returns>List of GridColumnDetailsTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GridColumnDetailsTemplateData> GetByGridTemplateId(Guid gridTemplateId);
        /// <summary>
        /// Gets a GridColumnDetailsTemplate with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of GridColumnDetailsTemplate.</param>
        /// <returns>GridColumnDetailsTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GridColumnDetailsTemplateData GetById(Guid id);
    }
}
