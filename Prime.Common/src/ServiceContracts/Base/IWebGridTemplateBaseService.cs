/*
 * Declares a WCF contract for reading web grid template records, either all of them or one by
 * template Guid.
 */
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
    public interface IWebGridTemplateBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WebGridTemplateData> GetAll();

        /// <summary>
        /// The column template contract lists many columns per template Guid, but this one returns
        /// a single record.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WebGridTemplateData GetByTemplateId( Guid templateId);
    }
}
