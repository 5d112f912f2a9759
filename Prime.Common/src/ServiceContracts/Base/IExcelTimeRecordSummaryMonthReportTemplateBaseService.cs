using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for ExcelTimeRecordSummaryMonthReportTemplateBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IExcelTimeRecordSummaryMonthReportTemplateBaseService
    {
        /// <summary>
        /// Gets all ExcelTimeRecordSummaryMonthReportTemplate objects.
        /// </summary>
        /// <returns>List of ExcelTimeRecordSummaryMonthReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ExcelTimeRecordSummaryMonthReportTemplateData> GetAll();
        /// <summary>
        /// Gets all ExcelTimeRecordSummaryMonthReportTemplate objects of one template.
        /// </summary>
        /// <param name="templateGuid">TemplateGuid of ExcelTimeRecordSummaryMonthReportTemplate.</param>
        /// <returns>List of ExcelTimeRecordSummaryMonthReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ExcelTimeRecordSummaryMonthReportTemplateData> GetByTemplateGuid(Guid templateGuid);
        /// <summary>
        /// Gets a ExcelTimeRecordSummaryMonthReportTemplate with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of ExcelTimeRecordSummaryMonthReportTemplate.</param>
        /// <returns>ExcelTimeRecordSummaryMonthReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ExcelTimeRecordSummaryMonthReportTemplateData GetById(Guid id);
    }
}
