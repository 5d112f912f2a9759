using System;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    [ServiceContract(
        Namespace = "http://services.example",
        SessionMode = SessionMode.Allowed,
        ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IWebGridTodoTemplateBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WebGridTodoTemplateData> GetAll();

        /// <summary>
        /// Keyed by template Guid, and returns one item rather than a list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WebGridTodoTemplateData GetByTemplateId( Guid templateId);
    }
}
