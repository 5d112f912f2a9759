/*
 * Declares a WCF contract for reading global absences report grid template records, either all of
 * them or one by template Guid.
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
    public interface IWebGridReportGlobalAbsencesTemplateBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WebGridReportGlobalAbsencesTemplateData> GetAll();

        /// <summary>
        /// Keyed by template Guid like the other report grid template contracts, and returns one
        /// item.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WebGridReportGlobalAbsencesTemplateData GetByTemplateId( Guid templateId);
    }
}
