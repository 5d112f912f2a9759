/*
 * Declares the contract for valid booking days: lists for one employee or for a list of employee
 * ids, and a single DateTime from GetFirstValidDay.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using System.Net.Security;
using Prime.DataObjects;

// ReSharper disable once CheckNamespace

namespace Prime.ServiceContracts
{

  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IValidDayService
  {

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ValidBookingDaysData> GetByEmployeeId(int id);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    DateTime GetFirstValidDay();

    /// <summary>
    /// The parameter is named id but holds a list of integers, sent as one
    /// BinarySerializableListBase&lt;int&gt;.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<ValidBookingDaysData> GetByEmployeeList(BinarySerializableListBase<int> id);

  }

}
