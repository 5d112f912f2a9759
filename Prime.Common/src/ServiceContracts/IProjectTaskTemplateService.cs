/*
 * WCF contract for project task templates. Templates are created or updated from a
 * ProjectTaskTemplateData, and renamed, deleted or fetched by Guid. A template's tasks can be read
 * by the same Guid, and templates can be listed by user id. Every operation declares
 * PrimeServiceFault as its fault type.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IProjectTaskTemplateService
    {
        /// <summary>
        /// Create and update take the same data type and return nothing, so a caller learns of a
        /// failure only through a fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateTemplate(ProjectTaskTemplateData request);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void CreateTemplate(ProjectTaskTemplateData request);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ProjectTaskTemplateData GetTemplate(Guid templateGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void RenameTemplate(Guid templateGuid, string newName);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void DeleteTemplate(Guid templateGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TaskTemplatesTasksData> GetTemplateTasks(Guid templateGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TaskTemplatesData> GetByUserId(int userId);
    }
}
