using System.Collections.Generic;
using System.Linq;

using System.ServiceModel;
using Prime.DataContracts;

using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.Common;
using Prime.ServiceContracts.Base;
using Prime.ListObjects;


namespace Prime.ServiceContracts
{
    /// <summary>
    /// Definiert die Verfügbaren Schnittstellen
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IAbsenceService : IAbsenceBaseService
    {
        /// <summary>
        /// Updates and/or deletes all absence  entries.
        /// </summary>
        /// <param name="vacationRequest">The absence messages for valiation.</param>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<AbsenceData> BatchUpdateVacations(BatchUpdateRequestBinarySerializable<AbsenceData> vacationRequest, bool couldNeedUpdate);


        /// <summary>
        /// Sets the rest of holidays of an employee
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="year"></param>
        /// <param name="rest"></param>
        /// <param name="note"></param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void SetRest(int employeeId, int year, decimal rest, string note);


        /// <summary>
        /// Updates validdays and warningdays and workfreedays in single batch update request.
        /// </summary>
        /// <param name="workFreeDayRequest"></param>
        /// <param name="validDaysRequest"></param>
        /// <param name="noWarningDaysRequest"></param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void BatchUpdateValidWarningWorkfree(BatchUpdateRequestBinarySerializable<TupleDateTimeInt> workFreeDayRequest,
            BatchUpdateRequestBinarySerializable<TupleDateTimeInt> validDaysRequest,
            BatchUpdateRequestBinarySerializable<TupleDateTimeInt> noWarningDaysRequest);


        /// <summary>
        /// Inserts or Updates a Global Vacation in DB.
        /// </summary>
        /// <param name="callingEmployee">ID of the user who did the change.</param>
        /// <param name="vacationIsAbsence">True if vacation was created by absence module also.</param>
        /// <param name="vacation1">First global vacation data.</param>
        /// <param name="vacation2">Second global vacation data.</param>
        /// <param name="employeeList">List of employee ids gathered from privileges.</param>
        /// <param name="listOfEmployeesToOverride">List of employee ids not setting the rest for. None for new persons.</param>
        /// <param name="delete">True if we should delete instead of update.</param>
        /// <param name="setRest">True if rest is to set.</param>
        /// <returns>Information about status of insert and employee infos.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GlobalVacationInsertResult ChangeGlobalVacation(int callingEmployee, bool vacationIsAbsence,
            AbsenceData vacation1, AbsenceData vacation2, BinarySerializableListBase<int> employeeList, BinarySerializableListBase<int> listOfEmployeesToOverride,
            bool delete, bool setRest);

    }

}
