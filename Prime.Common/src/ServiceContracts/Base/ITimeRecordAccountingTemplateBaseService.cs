/*
 * Declares a WCF contract that reads time record accounting template records: every record, those
 * linked to one template Guid, or one record by its own Guid.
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
    public interface ITimeRecordAccountingTemplateBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordAccountingTemplateData> GetAll();

        /// <summary>
        /// Filters by a template Guid and returns a list, unlike GetById, which returns one item.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordAccountingTemplateData> GetByTemplateGuid( Guid templateGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TimeRecordAccountingTemplateData GetById( Guid id);
    }
}
