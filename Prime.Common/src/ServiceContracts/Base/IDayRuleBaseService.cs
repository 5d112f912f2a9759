/*
 * Declares the WCF contract for reading DayRuleData. GetAll returns a binary-serialized list and
 * GetById returns one item for an Int32 key. Both operations can fault with PrimeServiceFault.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IDayRuleBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<DayRuleData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    DayRuleData GetById(System.Int32 id);

  }
}
