/*
 * Declares the WCF contract for reading ExcelPlanningReportTemplateData. Callers can get every
 * row, the rows for one TemplateGuid, or one row for its Guid Id.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  /// <summary>
  /// Shares its Namespace with the other contracts here. WCF uses the Namespace, together with the
  /// operation names, to build the message actions.
  /// </summary>
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IExcelPlanningReportTemplateBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ExcelPlanningReportTemplateData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ExcelPlanningReportTemplateData> GetByTemplateGuid(System.Guid templateGuid);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    ExcelPlanningReportTemplateData GetById(System.Guid id);

  }
}
