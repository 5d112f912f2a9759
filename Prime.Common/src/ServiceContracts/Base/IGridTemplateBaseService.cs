using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for GridTemplateBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IGridTemplateBaseService
    {
        /// <summary>
        /// Gets all GridTemplate objects.
        /// </summary>
        /// <returns>List of GridTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GridTemplateData> GetAll();
        /// <summary>
        /// Gets all GridTemplate objects of one template.
        /// </summary>
        /// <param name="templateGuid">TemplateGuid of GridTemplate.</param>
        /// <returns>List of GridTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GridTemplateData> GetByTemplateGuid(Guid templateGuid);
        /// <summary>
        /// Gets a GridTemplate with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of GridTemplate.</param>
        /// <returns>GridTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GridTemplateData GetById(Guid id);
    }
}
