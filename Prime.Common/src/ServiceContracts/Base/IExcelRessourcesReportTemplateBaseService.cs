/*
 * Declares the WCF contract for reading ExcelRessourcesReportTemplateData. GetAll returns all rows
 * as a list, GetByTemplateGuid returns the rows for one TemplateGuid as a list, and GetById
 * returns one row by its Guid Id.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IExcelRessourcesReportTemplateBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ExcelRessourcesReportTemplateData> GetAll();

    /// <summary>
    /// Each operation in this contract declares PrimeServiceFault, so clients can catch
    /// FaultException&lt;PrimeServiceFault&gt; from this call.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ExcelRessourcesReportTemplateData> GetByTemplateGuid(System.Guid templateGuid);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    ExcelRessourcesReportTemplateData GetById(System.Guid id);

  }
}
