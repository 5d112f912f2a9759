/*
 * Declares the read contract for categories: every category, one by integer id, or lists filtered
 * by an integer type or by the isInternal or isProduct flag.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using System.Net.Security;
using Prime.DataObjects;

// ReSharper disable once CheckNamespace

namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface ICategoryBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CategoryData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CategoryData> GetByType(int type);

    /// <summary>
    /// Each boolean filter tests one flag only; finding categories that match both isInternal and
    /// isProduct takes two calls combined by the caller.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CategoryData> GetByIsInternal(bool isInternal);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CategoryData> GetByIsProduct(bool isProduct);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    CategoryData GetById(int id);
  }
}
