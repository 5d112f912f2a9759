/*
 * Declares the read contract for branches, returning every branch as a list or one branch by its
 * integer id.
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
  /// With only read operations, this contract exposes no way to change branches.
  /// </summary>
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IBranchBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<BranchData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BranchData GetById(int id);
  }
}
