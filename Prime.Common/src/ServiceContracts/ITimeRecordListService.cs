/*
 * Declares the WCF contract for time record summaries and report data. GetMonthlyData takes a date
 * range, an employee list and nine Boolean load flags. The two report operations share one filter
 * list and differ only in result element type. Each operation declares PrimeServiceFault.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ListObjects;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface ITimeRecordListService
    {
        /// <summary>
        /// The nine flags are positional values of the same type, so swapping two at a call site
        /// compiles silently. WCF sends each flag under its parameter name, so renaming one changes
        /// the message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TimeRecordSummaryDescription GetMonthlyData(DateTime dateFrom, DateTime dateTo, BinarySerializableListBase<int> employees,
                                                                         Boolean loadTimeRecords,
                                                                         Boolean loadAbsences,
                                                                         Boolean loadHoliday,
                                                                         Boolean loadWorkFree,
                                                                         Boolean loadFinished,
                                                                         Boolean loadValid,
                                                                         Boolean loadNoWarning,
                                                                         Boolean loadWorkTime);
        /// <summary>
        /// Takes no parameters, so callers cannot narrow what it returns.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GlobalTimeRecordSummaryDescription TimeTempData();

        /// <summary>
        /// Same parameters as GetGarritixReportData but a different result type; keep both lists in
        /// step when adding filters.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<GarritixReportMessageData> GetGarritixReport4Data(
            DateTime dateFrom,
            DateTime dateTo,
            BinarySerializableListBase<int> employees,
            BinarySerializableListBase<int> projects,
            BinarySerializableListBase<int> accountStates,
            BinarySerializableListBase<int> accountProcesses,
            bool billed,
            bool unBilled,
            bool onlyFinished);


        /// <summary>
        /// billed and unBilled are separate flags, so a caller may ask for either, both or neither;
        /// onlyFinished is a third, independent flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<GarritixReport2MessageData> GetGarritixReportData(
            DateTime dateFrom,
            DateTime dateTo,
            BinarySerializableListBase<int> employees,
            BinarySerializableListBase<int> projects,
            BinarySerializableListBase<int> accountStates,
            BinarySerializableListBase<int> accountProcesses,
            bool billed,
            bool unBilled,
            bool onlyFinished);
    }
}
