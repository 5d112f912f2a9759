/*
 * Declares the WCF contract for reading DepartmentData. Lookups by FilialeId, ChefId, the two
 * FinishResponsible ids or StellvertreterId each take one Int32 and return a binary-serialized
 * list. The FilialeId plus Bezeichnung lookup and GetById each return one DepartmentData.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;


namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed,
 Namespace = "http://services.example")]
  public interface IDepartmentBaseService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<DepartmentData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<DepartmentData> GetByFilialeId(System.Int32 filialeId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<DepartmentData> GetByChefId(System.Int32 chefId);

    /// <summary>
    /// FinishResponsible1Id and FinishResponsible2Id have separate operations, so a caller who
    /// wants departments with an employee in either slot must call both.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<DepartmentData> GetByFinishResponsible1Id(System.Int32 finishResponsible1Id);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<DepartmentData> GetByFinishResponsible2Id(System.Int32 finishResponsible2Id);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<DepartmentData> GetByStellvertreterId(System.Int32 stellvertreterId);

    /// <summary>
    /// Takes a FilialeId and a String Bezeichnung together and returns a single DepartmentData
    /// rather than a list.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    DepartmentData GetByFilialeIdBezeichnung(System.Int32 filialeId, System.String bezeichnung);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    DepartmentData GetById(System.Int32 id);

  }
}
