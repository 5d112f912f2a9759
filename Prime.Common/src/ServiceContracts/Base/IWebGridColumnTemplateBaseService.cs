/*
 * Declares a WCF contract for reading web grid column template records: all of them, the columns
 * for one template Guid, or one column by template Guid and column key.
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
    public interface IWebGridColumnTemplateBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WebGridColumnTemplateData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WebGridColumnTemplateData> GetByTemplateId( Guid templateId);

        /// <summary>
        /// A single column is looked up by template Guid plus a string column key.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WebGridColumnTemplateData GetByTemplateIdColumnKey( Guid templateId,  string columnKey);
    }
}
