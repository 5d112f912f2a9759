/*
 * Declares the WCF contract for reading EmployeePrivilegeTemplateData. Callers can get all
 * templates, a list for one MitarbeiterId, or one template by its Int32 Id.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeePrivilegeTemplateBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeePrivilegeTemplateData> GetAll();

    /// <summary>
    /// MitarbeiterId and Id are both Int32, so passing one in place of the other compiles but
    /// queries a different key.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeePrivilegeTemplateData> GetByMitarbeiterId(System.Int32 mitarbeiterId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeePrivilegeTemplateData GetById(System.Int32 id);

  }
}
