// Stand-in for the Prime application server, written from this repository's callers: the operations whose answer
// needs more than the generic store operations (login user, project locks, numbering, root tasks, passwords).
// A method named "<ServiceName>_<Operation>" with the operation's parameter types answers that operation.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.Data.Reference;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        readonly DataStore store;
        readonly GenericOperations generic;
        /// <summary>The employee who sent the request being answered.</summary>
        public EmployeeData CurrentUser;

        public Logic(DataStore store, GenericOperations generic)
        {
            this.store = store;
            this.generic = generic;
        }

        PrimeSettingsData Settings { get { return store.Single<PrimeSettingsData>() ?? new PrimeSettingsData(); } }

        // --- user

        public EmployeeData UserService_GetUserInfo(string userName)
        {
            return store.All<EmployeeData>().FirstOrDefault(e => string.Equals(e.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>FormLoginChange sends the new password as typed; it is stored as the hash the client logs in with.</summary>
        public void EmployeeService_ChangePassword(int userId, string newPassword)
        {
            var employee = store.Find<EmployeeData>(userId) ?? throw new ArgumentException("No employee " + userId);
            employee.Passwort = HashProvider.HashString(newPassword);
            employee.PasswordChanged = DateTime.Now;
        }

        // --- project locks: ProjectData.LockId is the employee holding the lock, LockGuid the lock itself

        public ProjectLockResult ProjectService_LockProject(int projectId, int userId)
        {
            var project = store.Find<ProjectData>(projectId) ?? throw new ArgumentException("No project " + projectId);
            if (project.LockId == null)
            {
                project.LockId = userId;
                project.LockGuid = Guid.NewGuid();
            }
            return new ProjectLockResult(project.LockId, project.LockGuid);
        }

        public ChangeInformation ProjectService_UnlockProject(int projectId, int userId)
        {
            var project = store.Find<ProjectData>(projectId);
            var info = new ChangeInformation(PrimeSelectionType.Project, projectId.ToString(), ChangeTypes.Deletable);
            if (project == null || project.LockId == null) return info;
            if (project.LockId != userId) info.ChangeType = ChangeTypes.Undeletable;
            else Unlock(project);
            return info;
        }

        public BinarySerializableList<ProjectData> ProjectService_GetLockedProjects()
        {
            return store.All<ProjectData>().Where(p => p.LockId != null).ToList();
        }

        public void ProjectService_UnlockAssigned(int employeeId)
        {
            foreach (var project in store.All<ProjectData>().Where(p => p.LockId == employeeId)) Unlock(project);
        }

        public ChangeInformation ProjectService_UnLockEmployeeProjects()
        {
            ProjectService_UnlockAssigned(CurrentUser.Id);
            return new ChangeInformation(PrimeSelectionType.Employee, CurrentUser.Id.ToString(), ChangeTypes.Deletable);
        }

        static void Unlock(ProjectData project)
        {
            project.LockId = null;
            project.LockGuid = null;
        }

        /// <summary>A new project gets its root task, the node its task tree hangs from.</summary>
        public ProjectInsertResult ProjectService_Insert(ProjectData projectData, List<ProjectStatusDatesData> dates, BudgetUpdateMessage budgetUpdateMessage,
            ProjectNumberDetailsData projectNumberDetailsData, bool setIsHidden, bool isHidden, bool sendMail)
        {
            if (setIsHidden) projectData.IsHidden = isHidden;
            projectData.CreatedBy = projectData.ChangedBy = CurrentUser.Id;
            var result = (ProjectInsertResult)generic.Save(typeof(ProjectInsertResult), typeof(ProjectData), new object[] { projectData, dates, budgetUpdateMessage, projectNumberDetailsData }, true);
            var root = new ProjectTaskData { ProjectId = projectData.Id, Name = projectData.Name, IsRoot = true, StartDate = projectData.StartDate, FinishDate = projectData.FinishDate };
            result.RootTask = (ProjectTaskData)store.Insert(root);
            projectData.HasProjectTasks = true;
            return result;
        }

        /// <summary>The lock is the server's: the client's copy of LockId/LockGuid does not overwrite it. With checkLocks a
        /// project locked by someone else is not saved; with doLock the caller takes the lock.</summary>
        public ProjectUpdateResult ProjectService_Update(ProjectData updateRequest, List<ProjectStatusDatesData> dates, BudgetUpdateMessage budgetUpdateMessage,
            ProjectNumberDetailsData projectNumberDetailsData, bool checkLocks, bool doLock)
        {
            var stored = store.Find<ProjectData>(updateRequest.Id);
            if (checkLocks && stored?.LockId != null && stored.LockId != CurrentUser.Id)
                return new ProjectUpdateResult { UpdateResult = InsertResultType.Error, UpdatedProject = stored };
            updateRequest.LockId = doLock ? CurrentUser.Id : stored?.LockId;
            updateRequest.LockGuid = doLock ? (stored?.LockId == CurrentUser.Id ? stored.LockGuid : Guid.NewGuid()) : stored?.LockGuid;
            updateRequest.ChangedBy = CurrentUser.Id;
            return (ProjectUpdateResult)generic.Save(typeof(ProjectUpdateResult), typeof(ProjectData), new object[] { updateRequest, dates, budgetUpdateMessage, projectNumberDetailsData }, false);
        }

        public CategoryData CategoryService_GetDefaultInternalCategory()
        {
            return store.All<CategoryData>().OrderBy(c => c.Id).FirstOrDefault(c => c.IsInternal);
        }

        public BinarySerializableList<BudgetPositionData> BudgetService_GetBudgetPositionsByProjectId(int id)
        {
            return store.All<BudgetPositionData>().Where(b => b.ProjectId == id).ToList();
        }

        public BinarySerializableList<BudgetPaymentData> BudgetService_GetBudgetPaymentsByProjectId(int id)
        {
            return store.All<BudgetPaymentData>().Where(b => b.ProjectId == id).ToList();
        }

        // --- time records (ZeitEintragData), listed and edited as TimeRecordReferenceData. An edit comes in batches:
        // ...Init names the change, applies it to the first batch and returns its Guid, the later calls with that Guid
        // apply it to the next batches.

        BinarySerializableList<TimeRecordReferenceData> TimeRecords(DateTime from, DateTime to, Func<ZeitEintragData, bool> where,
            BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes)
        {
            return store.All<ZeitEintragData>()
                .Where(z => z.Datum.Date >= from.Date && z.Datum.Date <= to.Date && where(z)
                    && (employees == null || employees.Count == 0 || employees.Contains(z.MitarbeiterId))
                    && (activityTypes == null || activityTypes.Count == 0 || (z.ActivityTypeGuid != null && activityTypes.Contains(z.ActivityTypeGuid.Value))))
                .Select(Reference).ToList();
        }

        public BinarySerializableList<TimeRecordReferenceData> TimeRecordEditService_GetTimeRecordsbyEmployees(DateTime dateStart, DateTime dateEnd,
            BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes)
        {
            return TimeRecords(dateStart, dateEnd, z => true, employees, activityTypes);
        }

        public BinarySerializableList<TimeRecordReferenceData> TimeRecordEditService_GetTimeRecordsByCustomer(DateTime dateStart, DateTime dateEnd, int customerId,
            BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes)
        {
            return TimeRecords(dateStart, dateEnd, z => z.KundeId == customerId, employees, activityTypes);
        }

        public BinarySerializableList<TimeRecordReferenceData> TimeRecordEditService_GetTimeRecordsByProject(DateTime dateStart, DateTime dateEnd, int projectId,
            BinarySerializableListBase<int> projectTasks, BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes)
        {
            return TimeRecords(dateStart, dateEnd, z => z.ProjektId == projectId && (projectTasks == null || projectTasks.Count == 0 || projectTasks.Contains(z.VorgangId)), employees, activityTypes);
        }

        public BinarySerializableList<TimeRecordReferenceData> TimeRecordEditService_TimeRecordEditGetFiltered(DateTime minDate, DateTime maxDate, int? customerId, int? projectId,
            BinarySerializableListBase<int> projectTasks, BinarySerializableListBase<int> employees, BinarySerializableListBase<Guid> activityTypes)
        {
            return TimeRecords(minDate, maxDate, z => (customerId == null || z.KundeId == customerId) && (projectId == null || z.ProjektId == projectId)
                && (projectTasks == null || projectTasks.Count == 0 || projectTasks.Contains(z.VorgangId)), employees, activityTypes);
        }

        // The assignment an Init call opens is kept for the undo (Logic.TimeRecords.cs).

        public Guid TimeRecordEditService_DeleteTimeRecordsInit(int userId, string name, string description, BinarySerializableListBase<int> timeRecordIds)
        {
            var guid = Assignment(userId, name, description);
            TimeRecordEditService_DeleteTimeRecords(guid, timeRecordIds);
            return guid;
        }

        public void TimeRecordEditService_DeleteTimeRecords(Guid zuordnungGuid, BinarySerializableListBase<int> timeRecordIds)
        {
            foreach (var id in (List<int>)timeRecordIds) DeleteKept(zuordnungGuid, id);
        }

        public Guid TimeRecordEditService_MoveTimeRecordsInit(int userId, string name, string description, List<TimeRecordReferenceData> timerecords, int? newCustomerId, int? newProjectId, int? newTaskId)
        {
            var guid = Assignment(userId, name, description);
            TimeRecordEditService_MoveTimeRecords(guid, timerecords, newCustomerId, newProjectId, newTaskId);
            return guid;
        }

        public void TimeRecordEditService_MoveTimeRecords(Guid assignmentGuid, List<TimeRecordReferenceData> timerecords, int? newCustomerId, int? newProjectId, int? newTaskId)
        {
            foreach (var record in timerecords ?? new List<TimeRecordReferenceData>())
            {
                var stored = Keep(assignmentGuid, record.Id);
                ChangeEdited(stored, record);
                MoveTo(stored, newCustomerId, newProjectId, newTaskId);
            }
        }

        public Guid TimeRecordEditService_TimeRecordEditChangeInit(int userId, string name, string description, List<TimeRecordReferenceData> timeRecords, int? newCustomerId, int? newProjectId, int? newProjectTaskId)
        {
            var guid = Assignment(userId, name, description);
            TimeRecordEditService_TimeRecordEditChange(guid, timeRecords, newCustomerId, newProjectId, newProjectTaskId);
            return guid;
        }

        public void TimeRecordEditService_TimeRecordEditChange(Guid zuordnungGuid, List<TimeRecordReferenceData> timeRecords, int? newCustomerId, int? newProjectId, int? newProjectTaskId)
        {
            TimeRecordEditService_MoveTimeRecords(zuordnungGuid, timeRecords, newCustomerId, newProjectId, newProjectTaskId);
        }

        // --- numbering: the client counts CurrentIndex up and sends the number details with each insert; renumbering
        // runs over all rows in key order, from StartIndex (override) or from CurrentIndex for rows without number.

        // FormCustomer takes CanUpdate's refusals for name conflicts and reads NewNumber from Insert/Update, which then
        // refuse a number another customer took meanwhile.

        public UpdateInformation CustomerService_CanUpdate(CustomerData customerData, CustomerNumberDetailsData customerNumberDetailsData)
        {
            return (UpdateInformation)generic.CanSave(typeof(UpdateInformation), customerData, null);
        }

        public CustomerInserResult CustomerService_Insert(CustomerData customerData, CustomerNumberDetailsData customerNumberDetailsData)
        {
            if (generic.NumberTaken(customerNumberDetailsData)) return new CustomerInserResult { InsertionResult = InsertResultType.NewNumber };
            return (CustomerInserResult)generic.Save(typeof(CustomerInserResult), typeof(CustomerData), new object[] { customerData, customerNumberDetailsData }, true);
        }

        public CustomerUpdateResult CustomerService_Update(CustomerData customerData, CustomerNumberDetailsData customerNumberDetailsData, bool checkLocks)
        {
            if (generic.NumberTaken(customerNumberDetailsData)) return new CustomerUpdateResult { UpdateResult = InsertResultType.NewNumber };
            return (CustomerUpdateResult)generic.Save(typeof(CustomerUpdateResult), typeof(CustomerData), new object[] { customerData, customerNumberDetailsData }, false);
        }

        public BatchUpdateNumbersResult CustomerService_BatchUpdateCustomerNumbers(bool overrideExistingCustomers)
        {
            var details = store.Single<CustomerNumberDetailsData>() ?? new CustomerNumberDetailsData { StartIndex = 1, CurrentIndex = 1 };
            if (overrideExistingCustomers) details.CurrentIndex = details.StartIndex;
            foreach (var customer in store.All<CustomerData>().OrderBy(c => c.Id).Where(c => overrideExistingCustomers || string.IsNullOrEmpty(c.Number)))
            {
                customer.Number = customer.GetMyNumber(details, Settings);
                details.CurrentIndex++;
            }
            store.Update(details);
            return new BatchUpdateNumbersResult { Success = true, NewIndex = (int)details.CurrentIndex };
        }

        public BatchUpdateNumbersResult EmployeeService_BatchUpdateEmployeeNumbers(bool overrideExistingEmployees)
        {
            var details = store.Single<EmployeeNumberDetailsData>() ?? new EmployeeNumberDetailsData { StartIndex = 1, CurrentIndex = 1 };
            if (overrideExistingEmployees) details.CurrentIndex = details.StartIndex;
            foreach (var employee in store.All<EmployeeData>().OrderBy(e => e.Id).Where(e => overrideExistingEmployees || string.IsNullOrEmpty(e.Number)))
            {
                employee.Number = employee.GetMyNumber(details, Settings);
                details.CurrentIndex++;
            }
            store.Update(details);
            return new BatchUpdateNumbersResult { Success = true, NewIndex = (int)details.CurrentIndex };
        }

        public BatchUpdateNumbersResult ProjectService_BatchUpdateProjectNumbers(bool b)
        {
            var details = store.Single<ProjectNumberDetailsData>() ?? new ProjectNumberDetailsData { StartIndex = 1, CurrentIndex = 1 };
            var customerDetails = store.Single<CustomerNumberDetailsData>() ?? new CustomerNumberDetailsData();
            if (b) details.CurrentIndex = details.StartIndex;
            foreach (var project in store.All<ProjectData>().OrderBy(p => p.Id).Where(p => b || string.IsNullOrEmpty(p.Number)))
            {
                project.Number = project.GetMyNumber(customerDetails, details, Settings, store.Find<CustomerData>(project.CustomerId));
                details.CurrentIndex++;
            }
            store.Update(details);
            return new BatchUpdateNumbersResult { Success = true, NewIndex = (int)details.CurrentIndex };
        }
    }
}
