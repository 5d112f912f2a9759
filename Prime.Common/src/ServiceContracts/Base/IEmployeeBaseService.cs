/*
 * Declares the WCF contract for reading EmployeeData. Most operations take one Int32 or Guid key
 * and return a binary-serialized list; these keys include AbteilungId, ChefId, a FinishResponsible
 * id, StellvertreterId, and the ChangedBy and CreatedBy values. GetById and GetByUserName return a
 * single EmployeeData. Every operation can fault with PrimeServiceFault.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IEmployeeBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByAbteilungId(System.Int32 abteilungId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByDefaultActivityType(System.Guid defaultActivityType);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByCompanyDivisionId(System.Guid companyDivisionId);

    /// <summary>
    /// Although it takes an Id, this operation returns a list rather than a single EmployeeData.
    /// The Id is paired here with a DefaultActivityType Guid.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByIdDefaultActivityType(System.Int32 id, System.Guid defaultActivityType);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByChefId(System.Int32 chefId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByFinishResponsible1Id(System.Int32 finishResponsible1Id);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByFinishResponsible2Id(System.Int32 finishResponsible2Id);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByStellvertreterId(System.Int32 stellvertreterId);

    /// <summary>
    /// ChangedBy and CreatedBy are Int32 values, the same type as the Id that GetById takes.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByChangedBy(System.Int32 changedBy);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<EmployeeData> GetByCreatedBy(System.Int32 createdBy);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeData GetById(System.Int32 id);

    /// <summary>
    /// Takes a plain string user name, the only String key in this contract, and returns one
    /// EmployeeData.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    EmployeeData GetByUserName(string userName);

  }
}
