/*
 * Declares the read contract for absence types, returning all of them or one by its integer key.
 */
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using System.Net.Security;
using Prime.DataObjects;

// ReSharper disable once CheckNamespace

namespace Prime.ServiceContracts.Base
{
  /// <summary>
  /// ProtectionLevel.None asks for no message signing or encryption, and SessionMode.Allowed lets
  /// bindings with or without sessions host the contract.
  /// </summary>
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IAbsenceTypeBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceTypeData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    AbsenceTypeData GetById(int id);
  }
}
