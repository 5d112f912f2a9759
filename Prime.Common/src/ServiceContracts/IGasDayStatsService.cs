/*
 * Adds to IGasDayStatsBaseService per-day gas statistics for an employee: reading one day,
 * inserting and updating a record, and reading a sum over a date range. Insert and Update both
 * return a GasDayStatsData, so the caller gets a record back rather than a flag.
 */
using System;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.ServiceContracts.Base;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IGasDayStatsService : IGasDayStatsBaseService
    {
        [OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
        GasDayStatsData GetByDateAndEmployeeId(DateTime workDate, int employeeId);

        [OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
        GasDayStatsData Update(GasDayStatsData data);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GasDayStatsData Insert(GasDayStatsData data);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GasDayStatsData GetSumByDateRangeEmployeeId(DateTime dateFrom, DateTime dateTo, int i);
    }
}
