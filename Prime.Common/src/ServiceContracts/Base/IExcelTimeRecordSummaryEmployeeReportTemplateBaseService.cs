using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for ExcelTimeRecordSummaryEmployeeReportTemplateBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IExcelTimeRecordSummaryEmployeeReportTemplateBaseService
    {
        /// <summary>
        /// Gets all ExcelTimeRecordSummaryEmployeeReportTemplate objects.
        /// </summary>
        /// <returns>List of ExcelTimeRecordSummaryEmployeeReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ExcelTimeRecordSummaryEmployeeReportTemplateData> GetAll();
        /// <summary>
        /// Gets all ExcelTimeRecordSummaryEmployeeReportTemplate objects of one template.
        /// </summary>
        /// <param name="templateGuid">TemplateGuid of ExcelTimeRecordSummaryEmployeeReportTemplate.</param>
        /// <returns>List of ExcelTimeRecordSummaryEmployeeReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ExcelTimeRecordSummaryEmployeeReportTemplateData> GetByTemplateGuid(Guid templateGuid);
        /// <summary>
        /// Gets a ExcelTimeRecordSummaryEmployeeReportTemplate with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of ExcelTimeRecordSummaryEmployeeReportTemplate.</param>
        /// <returns>ExcelTimeRecordSummaryEmployeeReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ExcelTimeRecordSummaryEmployeeReportTemplateData GetById(Guid id);
    }
}
