// Stand-in for the Prime application server, written from this repository's callers (FormEditTimeRecords,
// FormProjectTaskEditTimeRecords, ProjectTasksTimeEntriesControl, ControllerUndoTimeEntries, TimeEntryAccountingControl):
// time record edits, splits and their undo, and the accounting view of the time records.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.Data.Reference;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        /// <summary>Records an assignment (an edit opened by an ...Init call) deleted, put back by its undo.</summary>
        readonly Dictionary<Guid, List<ZeitEintragData>> deletedByAssignment = new Dictionary<Guid, List<ZeitEintragData>>();

        /// <summary>Copies the values of the properties both objects have, where the target's type takes the value
        /// (a null only into a nullable property).</summary>
        static void CopyValues(object source, object target)
        {
            foreach (var p in target.GetType().GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var s = source.GetType().GetProperty(p.Name);
                if (s == null || !s.CanRead || s.GetIndexParameters().Length > 0) continue;
                var value = s.GetValue(source);
                var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (value == null ? !p.PropertyType.IsValueType || type != p.PropertyType : type.IsInstanceOfType(value)) p.SetValue(target, value);
            }
        }

        /// <summary>A time record (regular, archived or temporary) as the client lists it; FreeField1 is its pay scale
        /// (TarifId), as FormProjectTaskEditTimeRecords reads it.</summary>
        static TimeRecordReferenceData Reference(object record)
        {
            var reference = new TimeRecordReferenceData();
            CopyValues(record, reference);
            reference.FreeField1 = (int?)record.GetType().GetProperty("TarifId").GetValue(record);
            return reference;
        }

        static bool In<T>(BinarySerializableListBase<T> list, T value)
        {
            return list == null || list.Count == 0 || list.Contains(value);
        }

        static bool HasType(BinarySerializableListBase<Guid> activityTypes, Guid? activityType)
        {
            return activityTypes == null || activityTypes.Count == 0 || (activityType != null && activityTypes.Contains(activityType.Value));
        }

        IEnumerable<ZeitEintragData> Records(DateTime from, DateTime to, BinarySerializableListBase<int> employees)
        {
            return store.All<ZeitEintragData>().Where(z => z.Datum.Date >= from.Date && z.Datum.Date <= to.Date && In(employees, z.MitarbeiterId));
        }

        ProjectTaskData TaskByGuid(Guid guid)
        {
            return store.All<ProjectTaskData>().FirstOrDefault(t => t.Guid == guid);
        }

        /// <summary>0 when a record may be booked on the task, else the code FormProjectTaskEditTimeRecords reads: -2 no such
        /// task, -3 a summary task ("Sammelvorgang": it has sub tasks).</summary>
        int TaskCode(Guid guid, out ProjectTaskData task)
        {
            task = TaskByGuid(guid);
            if (task == null) return -2;
            var g = task.Guid;
            return task.ChildCount > 0 || store.All<ProjectTaskData>().Any(t => t.ParentGuid == g) ? -3 : 0;
        }

        void SetTask(ZeitEintragData record, ProjectTaskData task)
        {
            record.VorgangId = task.Id;
            record.ProjektId = task.ProjectId;
            var project = store.Find<ProjectData>(task.ProjectId);
            if (project != null) record.KundeId = project.CustomerId;
        }

        /// <summary>Moves records as FormEditTimeRecords asks: onto a task, a project (its root task) or a customer (its
        /// hidden project, which stands for the customer); customer and project follow the target.</summary>
        void MoveTo(ZeitEintragData record, int? customerId, int? projectId, int? taskId)
        {
            if (customerId != null) projectId = store.All<ProjectData>().FirstOrDefault(p => p.CustomerId == customerId && p.IsHidden)?.Id;
            var task = taskId != null ? store.Find<ProjectTaskData>(taskId.Value)
                : store.All<ProjectTaskData>().FirstOrDefault(t => t.ProjectId == projectId && t.IsRoot);
            if (task != null) SetTask(record, task);
            else if (customerId != null) record.KundeId = customerId.Value;
        }

        /// <summary>A direct edit (not through an assignment): afterwards, undoing an earlier assignment of the record
        /// answers HasAllReadyChanges.</summary>
        static void ChangeDetails(ZeitEintragData record, string description, bool? isBillable, int? payScale)
        {
            if (description != null) record.Bezeichnung = description;
            if (isBillable != null) record.IsService = isBillable.Value;
            if (payScale != null) record.TarifId = payScale;
            record.ZuordnungsId = null;
        }

        /// <summary>Description and duration as edited in FormEditTimeRecords, where "-1"/-1 say "keep"; a mapped
        /// activity type replaces the old one.</summary>
        static void ChangeEdited(ZeitEintragData record, TimeRecordReferenceData edited)
        {
            if (edited.Bezeichnung != "-1") record.Bezeichnung = edited.Bezeichnung;
            if (edited.ZeitDauer != -1) record.ZeitDauer = edited.ZeitDauer;
            if (edited.ActivityTypeGuid != null) record.ActivityTypeGuid = edited.ActivityTypeGuid;
        }

        // --- assignments: an ...Init call stores the change (ZuordnungenData: name, description, user, time), applies it
        // to the records it carries, and returns its Guid; the follow-up calls apply it to further records. Before a
        // record is first changed by an assignment, its state is kept (ZeiteintragsZuordnungenData); its ZuordnungsId
        // names the assignment that changed it last.

        Guid Assignment(int userId, string name, string description)
        {
            var assignment = new ZuordnungenData { ZuordnungsId = Guid.NewGuid(), Datum = DateTime.Now, KurzBez = name, LangBez = description, CreatedBy = userId };
            store.Insert(assignment);
            return assignment.ZuordnungsId;
        }

        ZeitEintragData Keep(Guid assignment, int id)
        {
            var record = store.Find<ZeitEintragData>(id) ?? throw new ArgumentException("No time record " + id);
            if (!store.All<ZeiteintragsZuordnungenData>().Any(k => k.AktuelleZuordnungsId == assignment && k.EintragId == id))
            {
                var kept = new ZeiteintragsZuordnungenData { Minuten = record.ZeitDauer, Prozent = record.Prozent, Mittag = record.MittagMin };
                CopyValues(record, kept);
                kept.AktuelleZuordnungsId = assignment;
                kept.EintragId = id;
                kept.LetzteZuordnungsId = record.ZuordnungsId;
                store.Insert(kept);
            }
            record.ZuordnungsId = assignment;
            return record;
        }

        void DeleteKept(Guid assignment, int id)
        {
            var record = Keep(assignment, id);
            if (!deletedByAssignment.ContainsKey(assignment)) deletedByAssignment[assignment] = new List<ZeitEintragData>();
            deletedByAssignment[assignment].Add(record);
            store.Remove(record);
        }

        public Guid TimeRecordEditService_ChangeTimeRecordsInit(int userId, string name, string description, List<TimeRecordReferenceData> timerecords)
        {
            var guid = Assignment(userId, name, description);
            TimeRecordEditService_ChangeTimeRecords(guid, timerecords);
            return guid;
        }

        public void TimeRecordEditService_ChangeTimeRecords(Guid assignmentGuid, List<TimeRecordReferenceData> timerecords)
        {
            foreach (var record in timerecords ?? new List<TimeRecordReferenceData>()) ChangeEdited(Keep(assignmentGuid, record.Id), record);
        }

        public Guid TimeRecordEditService_ChangeTimeRecordsActivityTypeInit(int userId, string name, string description, List<TimeRecordReferenceData> timeRecords, bool applyChanges,
            Guid newActivityTypeGuid)
        {
            var guid = Assignment(userId, name, description);
            TimeRecordEditService_ChangeTimeRecordsActivityType(guid, timeRecords, applyChanges, newActivityTypeGuid);
            return guid;
        }

        public void TimeRecordEditService_ChangeTimeRecordsActivityType(Guid zuordnungGuid, List<TimeRecordReferenceData> timeRecords, bool applyChanges, Guid newActivityTypeGuid)
        {
            foreach (var record in timeRecords ?? new List<TimeRecordReferenceData>())
            {
                var stored = Keep(zuordnungGuid, record.Id);
                if (applyChanges) ChangeEdited(stored, record);
                stored.ActivityTypeGuid = newActivityTypeGuid;
            }
        }

        /// <summary>One result per assignment, in the order given (newest first, as FormUndoTimeEntries lists them). An
        /// assignment is undone whole or not at all: not when a record was changed or deleted after it, lies within the
        /// archive, or its former customer, project, task, department, branch, employee or activity type is gone.</summary>
        public List<TimeRecordsUpdateResult> TimeRecordEditService_TimeRecordsUndoUpdate(BinarySerializableListBase<Guid> toBeUndoneGuids)
        {
            return ((List<Guid>)toBeUndoneGuids).Select(Undo).ToList();
        }

        TimeRecordsUpdateResult Undo(Guid guid)
        {
            var assignment = store.All<ZuordnungenData>().FirstOrDefault(a => a.ZuordnungsId == guid && !a.Deleted);
            if (assignment == null) return TimeRecordsUpdateResult.HasAllReadyChanges;
            var kept = store.All<ZeiteintragsZuordnungenData>().Where(k => k.AktuelleZuordnungsId == guid).ToList();
            var deleted = deletedByAssignment.TryGetValue(guid, out var d) ? d : new List<ZeitEintragData>();
            var limit = store.Single<ArchiveSettingsData>()?.Current;
            if (limit != null && kept.Any(k => k.Datum.Date < limit.Value.Date)) return TimeRecordsUpdateResult.BeyondArchiveLimit;
            foreach (var k in kept)
            {
                var record = store.Find<ZeitEintragData>(k.EintragId);
                if (record == null ? deleted.All(r => r.Id != k.EintragId) : record.ZuordnungsId != guid) return TimeRecordsUpdateResult.HasAllReadyChanges;
                if (store.Find<EmployeeData>(k.MitarbeiterId) == null || store.Find<CustomerData>(k.KundeId) == null || store.Find<ProjectData>(k.ProjektId) == null
                    || (k.VorgangId != 0 && store.Find<ProjectTaskData>(k.VorgangId) == null)
                    || (k.AbteilungId != 0 && store.Find<DepartmentData>(k.AbteilungId) == null) || (k.FilialeId != 0 && store.Find<BranchData>(k.FilialeId) == null))
                    return TimeRecordsUpdateResult.OtherDataDoesNotExist;
                if (k.ActivityTypeGuid != null && store.All<ActivityTypeData>().All(a => a.Guid != k.ActivityTypeGuid)) return TimeRecordsUpdateResult.ActivityDoesNotExistAnyMore;
            }
            foreach (var k in kept)
            {
                var record = store.Find<ZeitEintragData>(k.EintragId) ?? (ZeitEintragData)store.Insert(deleted.First(r => r.Id == k.EintragId));
                CopyValues(k, record);
                record.ZeitDauer = (short)k.Minuten;
                record.Prozent = (byte?)k.Prozent;
                record.MittagMin = k.Mittag;
                // The record is again as the assignment found it: last changed by the one before.
                record.ZuordnungsId = k.LetzteZuordnungsId;
            }
            assignment.Deleted = true;
            deletedByAssignment.Remove(guid);
            return TimeRecordsUpdateResult.Success;
        }

        // --- direct edits from the project's task view (ProjectTasksTimeEntriesControl, FormProjectTaskEditTimeRecords)

        public bool TimeRecordEditService_ChangeProjectTask(BinarySerializableListBase<int> moveTaskList, Guid guid)
        {
            if (TaskCode(guid, out var task) != 0) return false;
            foreach (var id in (List<int>)moveTaskList)
            {
                var record = store.Find<ZeitEintragData>(id) ?? throw new ArgumentException("No time record " + id);
                SetTask(record, task);
                record.ZuordnungsId = null;
            }
            return true;
        }

        public void TimeRecordEditService_ChangeTimeRecordDetails(BinarySerializableListBase<int> timerecordIds, string newDescription, bool? newIsBillable)
        {
            TimeRecordEditService_ChangeTimeRecordDetailsWithFreeField(timerecordIds, newDescription, newIsBillable, null);
        }

        public void TimeRecordEditService_ChangeTimeRecordDetailsWithFreeField(BinarySerializableListBase<int> timerecordIds, string newDescription, bool? newIsBillable, int? newFreeField1)
        {
            foreach (var id in (List<int>)timerecordIds)
                ChangeDetails(store.Find<ZeitEintragData>(id) ?? throw new ArgumentException("No time record " + id), newDescription, newIsBillable, newFreeField1);
        }

        /// <summary>False (nothing changed) when the record is gone, the task does not exist or is a summary task.</summary>
        public bool TimeRecordEditService_ChangeTimeRecordDetailsAndTask(int timerecordId, string newDescription, bool newIsBillable, Guid newProjectTaskGuid, int? newFreeField1)
        {
            var record = store.Find<ZeitEintragData>(timerecordId);
            if (record == null || TaskCode(newProjectTaskGuid, out var task) != 0) return false;
            ChangeDetails(record, newDescription, newIsBillable, newFreeField1);
            SetTask(record, task);
            return true;
        }

        /// <summary>The new record's id, or the code FormProjectTaskEditTimeRecords reads: -1 the record was deleted, -2 the
        /// task does not exist, -3 it is a summary task. The new record takes newTaskTimeMinutes from the old one.</summary>
        public int TimeRecordEditService_SplitTimeRecord(int timeRecordId, Guid newProjectTaskGuid, int newTaskTimeMinutes, string newDescription, int? freeField1, bool newIsBillable)
        {
            var record = store.Find<ZeitEintragData>(timeRecordId);
            if (record == null) return -1;
            var code = TaskCode(newProjectTaskGuid, out var task);
            if (code != 0) return code;
            if (newTaskTimeMinutes < 0 || newTaskTimeMinutes > record.ZeitDauer)
                throw new ArgumentException("Cannot split " + newTaskTimeMinutes + " of " + record.ZeitDauer + " minutes");
            var part = (ZeitEintragData)record.Clone();
            part.Id = 0;
            part.ZeitDauer = (short)newTaskTimeMinutes;
            part.Bezeichnung = newDescription;
            part.IsService = newIsBillable;
            part.TarifId = freeField1;
            part.ZuordnungsId = null;
            part.Erstelldatum = DateTime.Now;
            SetTask(part, task);
            record.ZeitDauer -= (short)newTaskTimeMinutes;
            record.ZuordnungsId = null;
            return ((ZeitEintragData)store.Insert(part)).Id;
        }

        // --- what FormEditTimeRecords offers for its filters

        public BinarySerializableListBase<Guid> TimeRecordEditService_GetActivityTypesInTimeSpan(DateTime minDate, DateTime maxDate, int? customerId, int? projectId,
            BinarySerializableListBase<int> employees)
        {
            return Records(minDate, maxDate, employees).Where(z => (customerId == null || z.KundeId == customerId) && (projectId == null || z.ProjektId == projectId)
                && z.ActivityTypeGuid != null)
                .Select(z => z.ActivityTypeGuid.Value).Distinct().ToList();
        }

        public BinarySerializableListBase<int> TimeRecordEditService_GetEmployeeIdsInTimeSpan(DateTime minDate, DateTime maxDate, int? customerId, int? projectid, int? projectTaskId)
        {
            return Records(minDate, maxDate, null).Where(z => (customerId == null || z.KundeId == customerId) && (projectid == null || z.ProjektId == projectid)
                && (projectTaskId == null || z.VorgangId == projectTaskId)).Select(z => z.MitarbeiterId).Distinct().OrderBy(i => i).ToList();
        }

        public BinarySerializableListBase<int> TimeRecordEditService_GetProjectIdsInTimeSpan(DateTime minDate, DateTime maxDate)
        {
            return TimeRecordEditService_GetProjectIdsInTimeSpanByEmployeeList(minDate, maxDate, null);
        }

        public BinarySerializableListBase<int> TimeRecordEditService_GetProjectIdsInTimeSpanByEmployeeList(DateTime minDate, DateTime maxDate, BinarySerializableListBase<int> employeeIds)
        {
            return Records(minDate, maxDate, employeeIds).Select(z => z.ProjektId).Distinct().OrderBy(i => i).ToList();
        }

        /// <summary>First and last day booked under the filters (null when none).</summary>
        public List<DateTime?> TimeRecordEditService_GetTimeSpan(int? customerId, int? projectId, BinarySerializableListBase<int> employeeIds, BinarySerializableListBase<Guid> activityTypes)
        {
            var dates = Records(DateTime.MinValue, DateTime.MaxValue, employeeIds).Where(z => (customerId == null || z.KundeId == customerId) && (projectId == null || z.ProjektId == projectId)
                && HasType(activityTypes, z.ActivityTypeGuid)).Select(z => (DateTime?)z.Datum.Date).ToList();
            return new List<DateTime?> { dates.Min(), dates.Max() };
        }

        public BinarySerializableList<TimeRecordReferenceData> TimeRecordEditService_GetTempTimeRecordsbyEmployees(DateTime dateStart, DateTime dateEnd, BinarySerializableListBase<int> employees,
            BinarySerializableListBase<Guid> activityTypes)
        {
            return store.All<TempZeiteintragData>().Where(z => z.Datum.Date >= dateStart.Date && z.Datum.Date <= dateEnd.Date && In(employees, z.MitarbeiterId)
                && HasType(activityTypes, z.ActivityTypeGuid)).Select(Reference).ToList();
        }

        // --- accounting (TimeEntryAccountingControl): the records as loaded come back with the edited ones; a record that
        // was changed since it was loaded is a conflict and is not written.

        public BinarySerializableList<TimeRecordReferenceData> TimeEntryAccountingService_GetFiltered(BinarySerializableListBase<int> projectFilter,
            BinarySerializableListBase<int> employeeFilter, DateTime dateFrom, DateTime dateTo, bool onlyFinished)
        {
            var finished = store.All<FinishedBookingDaysData>();
            return Records(dateFrom, dateTo, employeeFilter).Where(z => In(projectFilter, z.ProjektId)
                && (!onlyFinished || finished.Any(f => f.EmployeeId == z.MitarbeiterId && f.Day.Date == z.Datum.Date))).Select(Reference).ToList();
        }

        /// <summary>Ids of the edited records whose stored booking (date, time, description, project, task, activity type,
        /// and with checkState the accounting state) differs from the loaded one, or that are gone.</summary>
        List<int> Conflicts(BinarySerializableList<TimeRecordReferenceData> originalData, BinarySerializableList<TimeRecordReferenceData> data, bool checkState)
        {
            List<TimeRecordReferenceData> originals = originalData;
            return ((List<TimeRecordReferenceData>)data).Where(edited =>
            {
                var stored = store.Find<ZeitEintragData>(edited.Id);
                var original = originals.FirstOrDefault(o => o.Id == edited.Id);
                return stored == null || (original != null && (stored.Datum != original.Datum || stored.ZeitDauer != original.ZeitDauer || stored.Bezeichnung != original.Bezeichnung
                    || stored.ProjektId != original.ProjektId || stored.VorgangId != original.VorgangId || stored.ActivityTypeGuid != original.ActivityTypeGuid
                    || (checkState && stored.AccountingStatusId != original.AccountingStatusId)));
            }).Select(edited => edited.Id).ToList();
        }

        public BinarySerializableListBase<int> TimeEntryAccountingService_CheckForChanges(BinarySerializableList<TimeRecordReferenceData> originalData,
            BinarySerializableList<TimeRecordReferenceData> data, bool checkState)
        {
            return Conflicts(originalData, data, checkState);
        }

        /// <summary>Writes state, process, accounting time and billable flag of the edited records without conflict.</summary>
        public BinarySerializableListBase<int> TimeEntryAccountingService_Update(BinarySerializableList<TimeRecordReferenceData> originalData,
            BinarySerializableList<TimeRecordReferenceData> data)
        {
            var conflicts = Conflicts(originalData, data, true);
            foreach (var edited in ((List<TimeRecordReferenceData>)data).Where(e => !conflicts.Contains(e.Id)))
            {
                var stored = store.Find<ZeitEintragData>(edited.Id);
                stored.AccountingStatusId = edited.AccountingStatusId;
                stored.AccountingProcessId = edited.AccountingProcessId;
                stored.AccountingTime = edited.AccountingTime;
                stored.IsService = edited.IsService;
            }
            return conflicts;
        }
    }
}
