/*
 * Declares the WCF contract for reading ExcelOrganisationReportTemplateData. GetByTemplateGuid
 * returns a list and GetById returns one item. GetAll, GetByTemplateGuid and GetById can each
 * fault with PrimeServiceFault.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IExcelOrganisationReportTemplateBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ExcelOrganisationReportTemplateData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ExcelOrganisationReportTemplateData> GetByTemplateGuid(System.Guid templateGuid);

    /// <summary>
    /// Id is a Guid like TemplateGuid, but this lookup returns a single
    /// ExcelOrganisationReportTemplateData instead of a list.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    ExcelOrganisationReportTemplateData GetById(System.Guid id);

  }
}
