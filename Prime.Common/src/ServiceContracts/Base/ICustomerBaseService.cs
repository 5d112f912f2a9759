/*
 * Declares the WCF contract through which clients read CustomerData. Lookups by category, price
 * list, ChangedBy or CreatedBy return binary-serialized lists, and the Id-based lookups return a
 * single item. Every operation can report failure as a PrimeServiceFault.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  /// <summary>
  /// ProtectionLevel.None asks WCF for neither signing nor encryption. Namespace is part of the
  /// message names that clients are generated against, so changing it changes the wire contract.
  /// </summary>
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface ICustomerBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CustomerData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CustomerData> GetByKategorieIdKunde(System.Int32 kategorieIdKunde);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CustomerData> GetByKategorieIdProdukt(System.Int32 kategorieIdProdukt);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CustomerData> GetByDefaultPriceList(System.Guid defaultPriceList);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CustomerData> GetByChangedBy(System.Int32 changedBy);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CustomerData> GetByCreatedBy(System.Int32 createdBy);

    /// <summary>
    /// Takes an Id plus two Boolean flags and returns one CustomerData, not a list.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    CustomerData GetByIdIsAktivImBrowserAktiv(System.Int32 id, System.Boolean isAktiv, System.Boolean imBrowserAktiv);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CustomerData> GetByIsProduct(System.Boolean isProduct);

    /// <summary>
    /// WCF uses the method name as the operation name, so renaming this method changes the action
    /// that existing clients call.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    CustomerData GetById(System.Int32 id);

  }
}
