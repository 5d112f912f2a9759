/*
 * Declares a read-only service contract for absence records: callers get every record, one record
 * by integer id, or lists filtered by type, workflow id, mitarbeiterId, or mitarbeiterId between
 * the von and bis DateTime values.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using System.Net.Security;
using Prime.DataObjects;

// ReSharper disable once CheckNamespace

namespace Prime.ServiceContracts.Base
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IAbsenceBaseService
  {
    /// <summary>
    /// The fault contract lets the service send PrimeServiceFault as a typed fault that clients can
    /// catch; each operation in this interface carries the same attribute.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceData> GetByType(int type);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceData> GetByAbsenceWorkflowId(int absenceWorkflowId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceData> GetByMitarbeiterId(int mitarbeiterId);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceData> GetByMitarbeiterIdVonBis(int mitarbeiterId, DateTime von, DateTime bis);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    AbsenceData GetById(int id);
  }
}
