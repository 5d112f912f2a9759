/*
 * Declares the WCF contract for reading EuroFibuPositionData. GetAll returns a binary-serialized
 * list, and GetByGuid returns one item for a Guid key. Both operations can fault with
 * PrimeServiceFault.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEuroFibuPositionBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EuroFibuPositionData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EuroFibuPositionData GetByGuid(System.Guid guid);

  }
}
