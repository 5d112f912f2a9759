/*
 * Declares the read contract for absence workflow records, offering the full list, a lookup by
 * integer id, and lists filtered by absence type, by the proposalById value, or by the answeredBy
 * value.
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
  public interface IAbsenceWorkflowBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceWorkflowData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceWorkflowData> GetByAbsenceTypeId(int absenceTypeId);

    /// <summary>
    /// The operation name on the wire comes from the method name and the message element from the
    /// parameter name, so renaming either breaks existing clients.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceWorkflowData> GetByProposalById(int proposalById);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceWorkflowData> GetByAnsweredBy(int answeredBy);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    AbsenceWorkflowData GetById(int id);
  }
}
