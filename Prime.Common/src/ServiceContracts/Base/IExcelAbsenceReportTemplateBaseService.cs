/*
 * Declares the WCF contract for reading ExcelAbsenceReportTemplateData. Callers can get all rows,
 * a list for one TemplateGuid, or one row by its own Guid Id.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IExcelAbsenceReportTemplateBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ExcelAbsenceReportTemplateData> GetAll();

    /// <summary>
    /// TemplateGuid and Id are both Guid, so passing one for the other still compiles. This call
    /// returns a list, while GetById returns a single row.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ExcelAbsenceReportTemplateData> GetByTemplateGuid(System.Guid templateGuid);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    ExcelAbsenceReportTemplateData GetById(System.Guid id);

  }
}
