/*
 * Declares the WCF contract through which clients read and save resource scheduling data: employee
 * schedules by project or across all projects, booked times, vacations, reservations and totals.
 * Every operation is request-reply and declares PrimeServiceFault, so a client can catch server
 * failures as FaultException<PrimeServiceFault> rather than only as untyped faults. Each SOAP
 * action is built from the contract Namespace, the interface name and the method name, for example
 * Namespace/IResourceService/GetEmployeeData. Renaming any of the three therefore breaks clients
 * built against the old contract.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataContracts.ResourceSchedule;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// SessionMode.Allowed lets bindings with or without sessions host this contract, and
    /// ProtectionLevel.None requests no message signing or encryption for any operation here.
    /// </summary>
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface IResourceService
    {
        /// <summary>
        /// Arguments run employeeId then projectId here, but projectId then employeeId in several
        /// operations below; both are int, so a swapped call still compiles.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ResourceItemList GetEmployeeScheduleByProject(int employeeId, int projectId, DateTime minDate, DateTime maxDate);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ResourceItemList GetEmployeeScheduleAllProjects(int employeeId, DateTime minDate, DateTime maxDate);
        /// <summary>
        /// The result is DateTime?, so callers must handle null.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        DateTime? GetMaxRequestsDateByEmployeeAndProject(int employeeId, int projectId);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<EmployeeProjectScheduleDataDetail> GetProjectTaskDetails(int projectId, int employeeId);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ResourceEmployeeData GetEmployeeData(int employeeId);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ResourceScheduleTotalData GetEmployeeProjectTotalData(int employeeId, int projectid);
        /// <summary>
        /// Though it returns nothing, the operation is not one-way, so the caller waits for the
        /// reply and sees a PrimeServiceFault if the save fails.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void Save(DateTime dateFrom, DateTime dateTo, List<ResourceSaveData> list);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void SaveReservations(int requesterid, DateTime dateFrom, List<ResourceSaveData> list);
        [OperationContract]

        [FaultContract(typeof(PrimeServiceFault))]
        ResourceTaskItemList GetProjectTaskSchedule(int projectId, int employeeId);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ResourceItemList GetBookedTimes(int projectId, int employeeId, DateTime startDate, DateTime finishDate);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int GetBookedTimeSum(int projectId, int employeeId, DateTime date);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<ResourceItemList> GetRequestResources(int projectId, int employeeId, DateTime startDate, DateTime finishDate);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ResourceVacationDataList GetEmployeeVacations(int employeeId, DateTime dateFrom, DateTime dateTo);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<ResourceReservationData> GetResourceReservations(int employeeId, int projectid);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<ResourceItemList> GetEmployeeSchedulingTotalDetails(int employeeId, DateTime minDate, DateTime maxDate);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int GetEmployeeProjectScheduleSum(int projectid, int employeeId, DateTime dateTo);
    }
}
