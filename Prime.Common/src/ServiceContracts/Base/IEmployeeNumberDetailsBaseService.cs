/*
 * Declares a WCF contract with one operation that returns all EmployeeNumberDetailsData as a
 * binary-serialized list and reports failure as a PrimeServiceFault.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeeNumberDetailsBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeNumberDetailsData> GetAll();

  }
}
