/*
 * Declares the vacation service contract, which mixes reads of absence records with writes: one
 * batch update spanning five kinds of day records, and inserting or deleting a vacation across a
 * list of employees. Both global operations return a GlobalVacationInsertResult, and every write
 * operation takes a couldNeedUpdate flag.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Common;
using Prime.Messaging.Binary;
using System.Net.Security;
using Prime.DataObjects;

// ReSharper disable once CheckNamespace

namespace Prime.ServiceContracts
{
  [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
  public interface IVacationService
  {
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceData> GetAllByEmployeeIdInTimeRange(int employeeId, DateTime dateFrom, DateTime dateTo);

    /// <summary>
    /// Carries five separate batch requests in one call, for absences, work-free days, valid
    /// booking days, no-warning booking days and employee rest holidays, and reports the outcome as
    /// a single bool.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    bool BatchUpdateVacationsAndFreeWorkDays(BatchUpdateRequestBinarySerializable<AbsenceData> vacationRequest,
      BatchUpdateRequestBinarySerializable<WorkFreeDayData> workFreeDayRequest,
      BatchUpdateRequestBinarySerializable<ValidBookingDaysData> validDaysRequest,
      BatchUpdateRequestBinarySerializable<NoWarningBookingDaysData> noWarningDaysRequest,
      BatchUpdateRequestBinarySerializable<EmployeeRestHolidaysData> holidayRestRequest,
      bool couldNeedUpdate);

    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    BinarySerializableList<AbsenceData> GetAll();

    /// <summary>
    /// Four bool parameters sit side by side here, so a call that swaps two of them still compiles;
    /// passing them by name avoids silent mix-ups.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    GlobalVacationInsertResult InsertGlobalVacation(bool vacationIsAbsence, AbsenceData vacation1, AbsenceData vacation2,
      BinarySerializableListBase<int> employeeList, BinarySerializableListBase<int> listOfEmployeesToOverride, bool setRest, bool couldNeedUpdate,
      bool askForOverride);

    /// <summary>
    /// Takes the same vacation pair and employee lists as the insert but has no setRest or
    /// askForOverride flags.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(PrimeServiceFault))]
    GlobalVacationInsertResult DeleteGlobalVacation(bool absence, AbsenceData vacation1, AbsenceData vacation2,
      BinarySerializableListBase<int> employeeList, BinarySerializableListBase<int> listOfEmployeesToOverride, bool couldNeedUpdate);
  }
}
