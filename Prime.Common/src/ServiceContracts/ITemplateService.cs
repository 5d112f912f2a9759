/*
 * Declares the WCF contract for checking names, creating, reading, updating and deleting templates
 * held as TemplateListData, adding these operations to those inherited from ITemplateBaseService.
 * Templates are looked up by user id together with a template name or type, and deleted by Guid.
 */
using System;
using System.Net.Security;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.ListObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface ITemplateService : ITemplateBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool CheckTemplateName(TemplateListData template);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool CreateTemplate(TemplateListData template);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool DeleteTemplate(Guid templateId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TemplateListData GetDefaultTemplate(Int32 userId, String templateName);

        /// <summary>
        /// Unlike GetDefaultTemplate, which takes a template name and returns one item, this takes
        /// a template type and returns a list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TemplateListData> GetTemplateByUserIdAndTemplateType(Int32 userId, String templateType);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool UpdateTemplate(TemplateListData template);
    }
}
