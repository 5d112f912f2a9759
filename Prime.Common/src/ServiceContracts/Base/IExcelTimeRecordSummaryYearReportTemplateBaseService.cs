using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for ExcelTimeRecordSummaryYearReportTemplateBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IExcelTimeRecordSummaryYearReportTemplateBaseService
    {
        /// <summary>
        /// Gets all ExcelTimeRecordSummaryYearReportTemplate objects.
        /// </summary>
        /// <returns>List of ExcelTimeRecordSummaryYearReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ExcelTimeRecordSummaryYearReportTemplateData> GetAll();
        /// <summary>
        /// Gets all ExcelTimeRecordSummaryYearReportTemplate objects of one template.
        /// </summary>
        /// <param name="templateGuid">TemplateGuid of ExcelTimeRecordSummaryYearReportTemplate.</param>
        /// <returns>List of ExcelTimeRecordSummaryYearReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ExcelTimeRecordSummaryYearReportTemplateData> GetByTemplateGuid(Guid templateGuid);
        /// <summary>
        /// Gets a ExcelTimeRecordSummaryYearReportTemplate with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of ExcelTimeRecordSummaryYearReportTemplate.</param>
        /// <returns>ExcelTimeRecordSummaryYearReportTemplateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ExcelTimeRecordSummaryYearReportTemplateData GetById(Guid id);
    }
}
