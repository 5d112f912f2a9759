/*
 * Declares the WCF contract for reading time records filtered by projects, employees and a date
 * range, and for writing accounting changes back. It extends IServiceContractBase. Its two write
 * operations each take the list as first read and as edited, both of the same element type, and
 * return a list of ints.
 */
using System;
using System.Net.Security;
using System.ServiceModel;

using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.Data.Reference;
using Prime.DataContracts;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface ITimeEntryAccountingService : IServiceContractBase
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordReferenceData> GetFiltered(BinarySerializableListBase<int> projectFilter, BinarySerializableListBase<int> employeeFilter, DateTime dateFrom, DateTime dateTo, bool onlyFinished);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<int> Update(BinarySerializableList<TimeRecordReferenceData> originalData, BinarySerializableList<TimeRecordReferenceData> data);

        /// <summary>
        /// Takes the same two lists as Update, plus a checkState flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<int> CheckForChanges(BinarySerializableList<TimeRecordReferenceData> originalData, BinarySerializableList<TimeRecordReferenceData> data, Boolean checkState);
    }
}
