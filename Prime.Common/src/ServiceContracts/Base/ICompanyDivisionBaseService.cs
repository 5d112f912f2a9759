/*
 * Declares the read contract for company divisions, returning every division as a list or a single
 * division by its Guid id, with the same fault contract as the other base services.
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
  public interface ICompanyDivisionBaseService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<CompanyDivisionData> GetAll();

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    CompanyDivisionData GetById(Guid id);
  }
}
