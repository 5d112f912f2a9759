/*
 * Proxy for time-entry accounting, where each contract method forwards to the service through the
 * inherited Invoke. Project and employee filters and the lists being edited are passed as
 * binary-serializable list types. The returned int lists and reference-data lists come back
 * exactly as the service produced them.
 */
namespace Prime.Client.ServiceProxy.WCF
{
    using Prime.Messaging.Binary;
    using Prime.Data.Reference;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using Prime.ServiceContracts;

    public class TimeEntryAccountingServiceProxy : ClientProxyBase<ITimeEntryAccountingService>, ITimeEntryAccountingService
    {
        /// <summary>
        /// Only a parameterless constructor is declared, so C# implicitly chains to the base
        /// class's parameterless constructor.
        /// </summary>
        public TimeEntryAccountingServiceProxy()
        {
        }

        /// <summary>
        /// The filters, the dateFrom-to-dateTo range and onlyFinished are all passed through
        /// without checks, even if dateFrom is later than dateTo.
        /// </summary>
        public BinarySerializableList<TimeRecordReferenceData> GetFiltered(BinarySerializableListBase<int> projectFilter,
            BinarySerializableListBase<int> employeeFilter, DateTime dateFrom, DateTime dateTo, bool onlyFinished) 
        {
            return Invoke(service =>
                service.GetFiltered(projectFilter, employeeFilter, dateFrom, dateTo, onlyFinished));
        }

        /// <summary>
        /// originalData and data are forwarded in that order, which matches the contract's
        /// parameter order.
        /// </summary>
        public BinarySerializableListBase<int> Update(BinarySerializableList<TimeRecordReferenceData> originalData,
            BinarySerializableList<TimeRecordReferenceData> data) 
        {
            return Invoke(service => service.Update(originalData, data));
        }

        /// <summary>
        /// checkState is passed through unchanged, as the extra flag that separates this call from
        /// Update.
        /// </summary>
        public BinarySerializableListBase<int> CheckForChanges(BinarySerializableList<TimeRecordReferenceData> originalData,
            BinarySerializableList<TimeRecordReferenceData> data, bool checkState) 
        {
            return Invoke(service => service.CheckForChanges(originalData, data, checkState));
        }
    }
}
