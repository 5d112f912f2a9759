/*
 * Declares the WCF contract for bulk editing of time records. It offers filtered reads by
 * employee, customer, project, task and activity type, and lookups of ids within a date span. It
 * also has operations that change, move, delete, split, undo or insert records. Five edits come in
 * pairs: an Init form that takes userId, name, description and the payload and returns a Guid, and
 * a form that takes a Guid first plus the same payload. Every operation declares
 * PrimeServiceFault.
 */
using Prime.ServiceContracts;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Prime.Common;
using Prime.DataContracts;
using System.Net.Security;
using Prime.Data.Reference;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// ProtectionLevel.None on the contract means no operation here is signed or encrypted at
    /// message level, since none overrides it.
    /// </summary>
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface ITimeRecordEditService
    {
        /// <summary>
        /// The leading Guid is named assignmentGuid here and in MoveTimeRecords but zuordnungGuid
        /// in the other Guid-first pair members. WCF uses parameter names as message element names,
        /// so renaming one changes the wire format.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ChangeTimeRecords(Guid assignmentGuid, List<TimeRecordReferenceData> timerecords);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ChangeTimeRecordsActivityType(Guid zuordnungGuid, List<TimeRecordReferenceData> timeRecords, bool applyChanges, Guid newActivityTypeGuid);

        /// <summary>
        /// After the leading userId, name and description, its arguments match
        /// ChangeTimeRecordsActivityType: records, applyChanges, then the new activity type Guid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Guid ChangeTimeRecordsActivityTypeInit(int userId, string name, string description, List<TimeRecordReferenceData> timeRecords, bool applyChanges, Guid newActivityTypeGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordReferenceData> GetTempTimeRecordsbyEmployees(DateTime dateStart, DateTime dateEnd, BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Guid ChangeTimeRecordsInit(int userId, string name, string description, List<TimeRecordReferenceData> timerecords);

        /// <summary>
        /// Unlike the change and move pairs, delete takes only record ids as a
        /// BinarySerializableListBase&lt;int&gt;, not full TimeRecordReferenceData items.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void DeleteTimeRecords(Guid zuordnungGuid, BinarySerializableListBase<int> timeRecordIds);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Guid DeleteTimeRecordsInit(int userId, string name, string description, BinarySerializableListBase<int> timeRecordIds);

        /// <summary>
        /// The nullable customer and project ids let a caller leave either unset, while employees
        /// are always passed as a list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<Guid> GetActivityTypesInTimeSpan(DateTime minDate, DateTime maxDate, int? customerId, int? projectId, BinarySerializableListBase<int> employees);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<int> GetEmployeeIdsInTimeSpan(DateTime minDate, DateTime maxDate, int? customerId, int? projectid, int? projectTaskId);

        /// <summary>
        /// These three operations differ only in how employees are given: none, one id, or a list.
        /// WCF requires distinct operation names within a contract, so they cannot share one
        /// overloaded name without setting Name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<int> GetProjectIdsInTimeSpan(DateTime minDate, DateTime maxDate);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<int> GetProjectIdsInTimeSpanByEmployee(DateTime minDate, DateTime maxDate, int employeeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<int> GetProjectIdsInTimeSpanByEmployeeList(DateTime minDate, DateTime maxDate, BinarySerializableListBase<int> employeeIds);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordReferenceData> GetTimeRecords();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordReferenceData> GetTimeRecordsByCustomer(DateTime dateStart, DateTime dateEnd, int customerId, BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordReferenceData> GetTimeRecordsByProject(DateTime dateStart, DateTime dateEnd, int projectId, BinarySerializableListBase<int> projectTasks, BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordReferenceData> GetTimeRecordsSpan(DateTime startDate, DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordReferenceData> GetTimeRecordsbyEmployees(DateTime dateStart, DateTime dateEnd, BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes);

        /// <summary>
        /// Each element of the returned List&lt;DateTime?&gt; may be null, so callers must check
        /// every entry.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<DateTime?> GetTimeSpan(int? customerId, int? projectId, BinarySerializableListBase<int> employeeIds, BinarySerializableListBase<Guid> activityTypes);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void MoveTimeRecords(Guid assignmentGuid, List<TimeRecordReferenceData> timerecords, int? newCustomerId, int? newProjectId, int? newTaskId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Guid MoveTimeRecordsInit(int userId, string name, string description, List<TimeRecordReferenceData> timerecords, int? newCustomerId, int? newProjectId, int? newTaskId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void TimeRecordEditChange(Guid zuordnungGuid, List<TimeRecordReferenceData> timeRecords, int? newCustomerId, int? newProjectId, int? newProjectTaskId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Guid TimeRecordEditChangeInit(int userId, string name, string description, List<TimeRecordReferenceData> timeRecords, int? newCustomerId, int? newProjectId, int? newProjectTaskId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TimeRecordReferenceData> TimeRecordEditGetFiltered(DateTime minDate, DateTime maxDate, int? customerId, int? projectId, BinarySerializableListBase<int> projectTasks, BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes);

        /// <summary>
        /// This is the only operation that takes a list of Guids rather than record ids or record
        /// data, and it returns a List of TimeRecordsUpdateResult rather than void.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<TimeRecordsUpdateResult> TimeRecordsUndoUpdate(BinarySerializableListBase<Guid> toBeUndoneGuids);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool ChangeProjectTask(BinarySerializableListBase<int> moveTaskList, Guid guid);

        /// <summary>
        /// Same as ChangeTimeRecordDetails below, plus newFreeField1; newIsBillable and
        /// newFreeField1 are nullable, so a caller may pass null for either.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ChangeTimeRecordDetailsWithFreeField(BinarySerializableListBase<int> timerecordIds, string newDescription, bool? newIsBillable, int? newFreeField1);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ChangeTimeRecordDetails(BinarySerializableListBase<int> timerecordIds, string newDescription, bool? newIsBillable);

        /// <summary>
        /// Acts on one record id rather than a list, and newIsBillable is a plain bool here, so a
        /// value must always be given.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool ChangeTimeRecordDetailsAndTask(int timerecordId, string newDescription, bool newIsBillable, Guid newProjectTaskGuid, int? newFreeField1);

        /// <summary>
        /// newTaskTimeMinutes is an int, whereas InsertRaw below takes its duration as Int16.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int SplitTimeRecord(int timeRecordId, Guid newProjectTaskGuid, int newTaskTimeMinutes, string newDescription, int? freeField1, bool newIsBillable);

        /// <summary>
        /// duration is Int16, so it ranges from -32768 to 32767. A caller holding an int must cast
        /// it, and an unchecked cast of 40000 wraps to -25536.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void InsertRaw(Guid projectTaskId, Guid activityTypeId, int employeeId, DateTime day, Int16 duration, string description);
    }
}
