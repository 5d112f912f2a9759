/*
 * Keeps an editable, bindable copy of one project's budget positions and payments, tracks edits to
 * them and sends them back as one batch update. InitializeData must run before anything else. It
 * can lock the project, then loads tasks, positions and payments from the cache manager into keyed
 * dictionaries and matching observable collections, and attaches change handlers only after that.
 * From then on, edits reach the controller as collection and property change events. These set
 * HasChanges, keep each position's PaymentSum and its task's income and expense totals current,
 * and keep payments, positions and milestones in line when tasks change. Save builds the update
 * from entity states and a diff against the cache, commits it and accepts the changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prime.Entities.ProjectControlling;
using System.ComponentModel;
using Prime.ServiceContracts;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Common;
using Prime.Messaging;
using Prime.Common.Collections;
using Prime.CacheInterfaces;
using System.Collections.ObjectModel;
using Prime.BindableData;

namespace Prime.Controller
{
    public class BudgetController : INotifyPropertyChanged
    {
        /// <summary>
        /// Used with ProjectId when locking and unlocking the project.
        /// </summary>
        int EmployeeId { get; set; }
        int ProjectId { get; set; }
        /// <summary>
        /// Passed to each cache Refresh1 call in InitializeData.
        /// </summary>
        bool ForceReload { get; set; }

        public int CustomerId { get; set; }

        IBudgetService BudgetService { get; set; }
        IProjectService ProjectService { get; set; }

        public delegate void VoidDelegate();
        public event VoidDelegate CurrentTaskChanged;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Keyed by project id and then by the entity Guid. It holds the same
        /// BindableBudgetPosition objects as BindableBudgetPositions, stored through their
        /// BudgetPosition base type.
        /// </summary>
        DictionaryEx<int, Guid, BudgetPosition> BudgetPositions { get; set; }
        DictionaryEx<int, Guid, BudgetPayment> BudgetPayments { get; set; }
        Dictionary<Guid, ProjectTask> ProjectTasks { get; set; }

        CustomerData CustomerData { get; set; }

        /// <summary>
        /// Filled in place by UpdateMilestoneList, so the list reference handed out by
        /// GetAvailableMilestones keeps showing the current milestones.
        /// </summary>
        List<ProjectTask> AvailableMilestones { get; set; }
        /// <summary>
        /// Project ids that have at least one loaded position; AddPosition, AddPayment and the
        /// update and remove methods ignore data for any other project.
        /// </summary>
        List<int> HandledProjectIds { get; set; }

        ProjectTask currentProjectTask;
        public ProjectTask CurrentProjectTask
        {
            get { return this.currentProjectTask; }
            set
            {
                // Setting the property always raises CurrentTaskChanged, even when the same task
                // is assigned again.
                this.currentProjectTask = value;
                InvokeCurrentTaskChanged();
            }
        }

        public ProjectLockResult ProjectLockResult { get; set; }

        public ObservableCollection<BindableBudgetPosition> BindableBudgetPositions { get; set; }
        public ObservableCollection<BindableBudgetPayment> BindableBudgetPayments { get; set; }

        ICacheManager CacheManager { get; set; }
        /// <summary>
        /// Maps a project id to its root task; CurrentProjectTask falls back to a new root task
        /// when ProjectId has no entry.
        /// </summary>
        Dictionary<int, ProjectTask> RootTasks { get; set; }

        /// <summary>
        /// True only while InitializeData runs; RecalcBugetPaymentSum then sets PaymentSum but
        /// skips rewriting task totals.
        /// </summary>
        bool isInitializing;

        /// <summary>
        /// Set by any collection or tracked property change, and cleared only by a successful Save.
        /// </summary>
        public bool HasChanges { get; set; }

        public BudgetController(int employeeId, int projectId, bool forceReload, ICacheManager cacheManager, IBudgetService budgetService, IProjectService projectService, int customerId)
        {
            this.EmployeeId = employeeId;
            this.ProjectService = projectService;
            this.CacheManager = cacheManager;
            this.ProjectId = projectId;
            this.ForceReload = forceReload;
            this.BudgetService = budgetService;
            this.CustomerId = customerId;
        }

        /// <summary>
        /// Initializes all data needed.
        /// </summary>
        public void InitializeData(Dictionary<Guid, ProjectTask> projectTasks, bool doLock)
        {
            // The lock is requested first, so ProjectLockResult is set before any data loads;
            // Unlock depends on it.
            this.isInitializing = true;
            if (doLock)
                this.ProjectLockResult = this.ProjectService.LockProject(this.ProjectId, this.EmployeeId);

            // With tasks passed in, only one root task is recorded, under ProjectId; with null,
            // every root task from the cache is recorded under its own project id.
            this.ProjectTasks = projectTasks;
            HandledProjectIds = new List<int>();
            AvailableMilestones = new List<ProjectTask>();
            this.CustomerData = CacheManager.CustomerCache.Get(CustomerId);
            this.RootTasks = new Dictionary<int, ProjectTask>();

            // Both caches are refreshed before Get1 reads them below, so ForceReload decides
            // whether stale cache data is reused.
            this.CacheManager.BudgetPaymentCache.Refresh1(this.ProjectId, ForceReload);
            this.CacheManager.BudgetPositionCache.Refresh1(this.ProjectId, ForceReload);

            if (projectTasks == null)
            {
                this.CacheManager.ProjectTaskCache.Refresh1(this.ProjectId, ForceReload);
                // Dictionary.Add throws if the cached tasks hold two roots for one project or a
                // repeated Guid.
                InitializeTasks(this.CacheManager.ProjectTaskCache.Get1(this.ProjectId));
            }
            else
                this.RootTasks.Add(this.ProjectId, GetRootTaskFromProjectTaskList());

            var budgetPositions = CacheManager.BudgetPositionCache.Get1(this.ProjectId);
            var budgetPayments = CacheManager.BudgetPaymentCache.Get1(this.ProjectId);

            // Milestones are built before payments are loaded, so payments created here can
            // already ask for them through PaymentNeedsMilestones.
            UpdateMilestoneList();

            BudgetPositions = new DictionaryEx<int, Guid, BudgetPosition>();
            BindableBudgetPositions = new ObservableCollection<BindableBudgetPosition>();

            // The handler is detached while loading so the initial adds don't set HasChanges or
            // raise ListChange.
            BindableBudgetPositions.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.BindableListChanged);

            foreach (var budgetPosition in budgetPositions)
            {
                // The project id is recorded before AddPosition, because AddPosition drops any
                // position whose project is not in HandledProjectIds.
                HandledProjectIds.Add(budgetPosition.ProjectId);
                // register is false here; positions are registered only after all payments are
                // attached below, so position notices raised while payment sums are computed, if
                // any, do not reach BudgetPositionPropertyChanged.
                AddPosition(budgetPosition, register: false);
            }

            BindableBudgetPositions.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.BindableListChanged);

            BudgetPayments = new DictionaryEx<int, Guid, BudgetPayment>();
            BindableBudgetPayments = new ObservableCollection<BindableBudgetPayment>();

            BindableBudgetPayments.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.BindableListChanged);

            // AddPayment skips payments of projects with no loaded position, links each payment to
            // its position by Guid and recalculates that position's PaymentSum.
            foreach (var budgetPayment in budgetPayments)
                AddPayment(budgetPayment);

            foreach (BudgetPosition budgetPosition in this.BudgetPositions.GetAll())
                RegisterBudgetPosition(budgetPosition);

            BindableBudgetPayments.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.BindableListChanged);

            // With no root task for ProjectId, a new empty root task is used so that
            // CurrentProjectTask is never null after initialization.
            this.CurrentProjectTask = RootTasks.ContainsKey(this.ProjectId) ? RootTasks[this.ProjectId] : new ProjectTask(new ProjectTaskData() { IsRoot = true }, null);

            this.isInitializing = false;
        }

        public List<ProjectTask> GetAvailableMilestones()
        {
            return this.AvailableMilestones;
        }

        /// <summary>
        /// Only a TaskType change matters: a payment tied to the task as a milestone gets
        /// TimeRelation "FD", and the milestone list is rebuilt because the task may have stopped
        /// or started being a milestone.
        /// </summary>
        public void TaskChanged(string propertyName, ProjectTask projectTask)
        {
            if (propertyName == "TaskType")
            {
                var payment = GetBindableBudgetPaymentByTaskGuid(projectTask.Guid, projectTask.ProjectId);
                if (payment != null)
                    payment.TimeRelation = "FD";

                UpdateMilestoneList();
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is linked to the task. A linked payment sets the
        /// first text, and linked positions append the second text with no separator.
        /// </summary>
        public string BeforeTaskRemoved(ProjectTask projectTask)
        {
            string deletionString = string.Empty;
            var payment = GetBindableBudgetPaymentByTaskGuid(projectTask.Guid, projectTask.ProjectId);
            if (payment != null)
                deletionString = GetMileStoneDeletionString();

            List<BindableBudgetPosition> positions = GetBindableBudgetPositionByTaskGuid(projectTask.Guid, projectTask.ProjectId);
            if (positions != null && positions.Count > 0)
                deletionString += GetPositionDeletionString();

            return deletionString;
        }


        public string BeforeTaskChanged(ProjectTask projectTask)
        {
            string changeString = string.Empty;
            var payment = GetBindableBudgetPaymentByTaskGuid(projectTask.Guid, projectTask.ProjectId);
            if (payment != null)
                changeString = GetMileStoneChangeString();

            return changeString;
        }
        /// <summary>
        /// Dictionary.Add throws if a task with the same Guid is already held.
        /// </summary>
        public void AddTask(ProjectTask projectTask)
        {
            ProjectTasks.Add(projectTask.Guid, projectTask);
            UpdateMilestoneList();
        }

        /// <summary>
        /// Removes every position on the task together with its payments, and resets a payment that
        /// used the task as milestone to TimeRelation "FD" instead of removing it.
        /// </summary>
        public void RemoveTask(ProjectTask projectTask)
        {
            List<BindableBudgetPosition> positions = GetBindableBudgetPositionByTaskGuid(projectTask.Guid, projectTask.ProjectId);

            // Looping over the separate list returned by GetBindableBudgetPositionByTaskGuid is
            // needed, because RemovePosition changes BindableBudgetPositions.
            foreach (var position in positions)
                RemovePosition(position.InternalData);

            var payment = GetBindableBudgetPaymentByTaskGuid(projectTask.Guid, projectTask.ProjectId);
            if (payment != null)
                payment.TimeRelation = "FD";
            ProjectTasks.Remove(projectTask.Guid);
            UpdateMilestoneList();
        }

        /// <summary>
        /// Builds a throwaway payment on the position only to read Rest; a new payment is allowed
        /// only while some amount of the position is still unpaid.
        /// </summary>
        public bool CanCreateBudgetPayment(Guid key)
        {
            var newPayment = new BindableBudgetPayment(GetBindableBudgetPositionByGuid(key), new BudgetPayment(), null);

            return (newPayment.Rest > 0);
        }

        /// <summary>
        /// Creates a payment for the position with Guid key but does not store it; the caller
        /// passes it to AddNewPayment. Delay settings come from the customer record, and the
        /// percentage defaults to whatever is still open, for example 40 when 60 percent is already
        /// paid.
        /// </summary>
        public BindableBudgetPayment CreateNewBudgetPayment(Guid key)
        {
            var newPayment = new BudgetPayment();
            newPayment.Id = Guid.NewGuid();
            newPayment.BudgetPositionId = key;
            newPayment.ProjectId = ProjectId;
            newPayment.TimeRelation = "FD";
            newPayment.InvoiceDate = DateTime.Now;
            var newBindableBudgetPayment = new BindableBudgetPayment(GetBindableBudgetPositionByGuid(key), newPayment, null);

            newBindableBudgetPayment.DelayAmount = CustomerData.ZahlungLagWert;
            newBindableBudgetPayment.DelayRelationPoint = CustomerData.ZahlungLagBezug;
            newBindableBudgetPayment.DelayUnit = CustomerData.ZahlungLagEinheit;
            newBindableBudgetPayment.PaymentPercent = newBindableBudgetPayment.RestPercent;

            // Removing the handler before adding it keeps a single subscription even if the same
            // delegate was attached earlier.
            newBindableBudgetPayment.PaymentNeedsMilestones -= new BindableBudgetPayment.MilestoneRetrievalDelegate(this.GetAvailableMilestones);
            newBindableBudgetPayment.PaymentNeedsMilestones += new BindableBudgetPayment.MilestoneRetrievalDelegate(this.GetAvailableMilestones);

            return newBindableBudgetPayment;
        }
        /// <summary>
        /// Order matters: the payment is stored and its property handler attached before it enters
        /// the bindable list, whose change event sets HasChanges. The sum is recalculated before
        /// the payment's own events are registered.
        /// </summary>
        public void AddNewPayment(BindableBudgetPayment newBindableBudgetPayment)
        {
            BudgetPayments.Add(newBindableBudgetPayment.ProjectId, newBindableBudgetPayment.Id, newBindableBudgetPayment);
            RegisterBudgetPayment(newBindableBudgetPayment);
            BindableBudgetPayments.Add(newBindableBudgetPayment);
            RecalcBugetPaymentSum(newBindableBudgetPayment.BindableBudgetPosition.Id, newBindableBudgetPayment.BindableBudgetPosition.ProjectId);
            newBindableBudgetPayment.Registerevents();
        }

        /// <summary>
        /// The new order number is one above the highest order number among positions of this
        /// project or of project -1, and at least 2. Positions without an order number are ignored.
        /// For orders 2, 5 and 3 the loop gives 3, then 6, and 6 stays.
        /// </summary>
        public BindableBudgetPosition CreateBindableBudgetPosition()
        {
            BudgetPosition newBudgetPosition = new BudgetPosition();
            int lastSequenceID = 2;  // positions of customer have 1
            foreach (var pos in BudgetPositions.GetAll())
                if (!(pos.ProjectId != -1 && pos.ProjectId != this.ProjectId))
                    lastSequenceID = pos.OrderNumber.HasValue && lastSequenceID <= pos.OrderNumber.Value ? pos.OrderNumber.Value + 1 : lastSequenceID;

            //set defaults
            newBudgetPosition.FixAmount = 0;
            newBudgetPosition.OrderNumber = lastSequenceID;

            // The position is attached to CurrentProjectTask, which InitializeData always sets.
            newBudgetPosition.TaskId = this.CurrentProjectTask.Guid;
            newBudgetPosition.ProjectId = this.ProjectId;
            newBudgetPosition.ProjectId = this.ProjectId;

            return new BindableBudgetPosition(newBudgetPosition, CurrentProjectTask);
        }

        /// <summary>
        /// Adding to BindableBudgetPositions raises BindableListChanged once the handler is
        /// attached; the register flag controls only the property change subscription.
        /// </summary>
        public void AddNewPosition(BindableBudgetPosition newBindableBudgetPosition, bool register = true)
        {
            BudgetPositions.Add(newBindableBudgetPosition.ProjectId, newBindableBudgetPosition.Id, newBindableBudgetPosition);
            BindableBudgetPositions.Add(newBindableBudgetPosition);

            if (register)
                RegisterBudgetPosition(newBindableBudgetPosition);
        }

        /// <summary>
        /// Only changes the id later used by UpdateMilestoneList, CreateBindableBudgetPosition,
        /// GetUpdateMessage and Unlock; loaded data is not reloaded.
        /// </summary>
        public void SetProjectId(int id)
        {
            this.ProjectId = id;
        }

        /// <summary>
        /// Returns the first payment that uses the task as milestone in that project, or null.
        /// </summary>
        public BindableBudgetPayment GetBindableBudgetPaymentByTaskGuid(Guid taskGuid, int projectId)
        {
            foreach (BindableBudgetPayment bPayment in BindableBudgetPayments)
                if (bPayment.MilestoneId == taskGuid && bPayment.ProjectId == projectId)
                    return bPayment;

            return null;
        }

        /// <summary>
        /// Always returns a list, which is empty when no position matches.
        /// </summary>
        public List<BindableBudgetPosition> GetBindableBudgetPositionByTaskGuid(Guid taskGuid, int projectId)
        {
            List<BindableBudgetPosition> positions = new List<BindableBudgetPosition>();

            foreach (var position in BindableBudgetPositions)
                if (position.TaskId == taskGuid && position.ProjectId == projectId)
                    positions.Add(position);

            return positions;
        }

        /// <summary>
        /// Matches on task Guid alone, across all projects; an empty list gives false.
        /// </summary>
        public bool HasBudged(List<Guid> taskGuid)
        {
            foreach (var position in BindableBudgetPositions)
            {
                if (taskGuid.Contains(position.TaskId))
                    return true;
            }

          
	            return false;
        }

        /// <summary>
        /// Matches on the Guid only, not the project id; returns null when nothing matches.
        /// </summary>
        public BindableBudgetPosition GetBindableBudgetPositionByGuid(Guid budgetPositionGuid)
        {
            foreach (BindableBudgetPosition position in BindableBudgetPositions)
                if (position.Id == budgetPositionGuid)
                    return position;

            return null;
        }

        public BindableBudgetPayment GetBindableBudgetPaymentByGuid(Guid budgetPaymentId)
        {
            foreach (BindableBudgetPayment payment in BindableBudgetPayments)
                if (payment.Id == budgetPaymentId)
                    return payment;

            return null;
        }

        /// <summary>
        /// Positions and payments in state New or Modifed go to NewObjects and ChangedObjects, and
        /// other states are left out. A cached item for ProjectId that has no held entry with the
        /// same Id and ProjectId is treated as deleted.
        /// </summary>
        public BudgetUpdateMessage GetUpdateMessage()
        {
            BudgetUpdateMessage message = new BudgetUpdateMessage();

            message.BudgetPositions = new Prime.Messaging.Binary.BatchUpdateRequestBinarySerializable<BudgetPositionData>();
            message.BudgetPayments = new Prime.Messaging.Binary.BatchUpdateRequestBinarySerializable<BudgetPaymentData>();

            foreach (var bp in this.BudgetPositions.GetAll())
                switch (bp.State)
                {
                    case EntityState.New:
                        message.BudgetPositions.NewObjects.Add(bp.InternalData);
                        break;
                    case EntityState.Modifed:
                        message.BudgetPositions.ChangedObjects.Add(bp.InternalData);
                        break;
                }

            foreach (var bp in this.BudgetPayments.GetAll())
                switch (bp.State)
                {
                    case EntityState.New:
                        message.BudgetPayments.NewObjects.Add(bp.InternalData);
                        break;
                    case EntityState.Modifed:
                        message.BudgetPayments.ChangedObjects.Add(bp.InternalData);
                        break;
                }

            // Deletions are found by diffing the cache for ProjectId only, so removed entries of
            // other projects are not listed here.
            foreach (var bp in CacheManager.BudgetPositionCache.Get1(ProjectId))
            {
                bool matchFound = false;
                foreach (var bpNew in this.BudgetPositions.GetAll())
                {
                    if (bp.Id == bpNew.Id && bp.ProjectId == bpNew.ProjectId)
                    {
                        matchFound = true;
                        break;
                    }
                }

                if (!matchFound)
                    message.BudgetPositions.DeletedObjects.Add(bp);
            }

            foreach (var bp in CacheManager.BudgetPaymentCache.Get1(ProjectId))
            {
                bool matchFound = false;
                foreach (var bpNew in this.BudgetPayments.GetAll())
                {
                    if (bp.Id == bpNew.Id && bp.ProjectId == bpNew.ProjectId)
                    {
                        matchFound = true;
                        break;
                    }
                }
                if (!matchFound)
                    message.BudgetPayments.DeletedObjects.Add(bp);
            }

            return message;
        }

        public bool Save(bool commitToWebservice, int? projectId, bool updateTasks)
        {
            // A given projectId replaces ProjectId before the message is built, so the deletion
            // diff and the cache update use that project.
            ProjectId = projectId.HasValue ? projectId.Value : ProjectId;

            var message = GetUpdateMessage();

            // With commitToWebservice false the service is skipped and only the cache is updated;
            // a false result from the service returns false and leaves states and HasChanges as
            // they were.
            if (!commitToWebservice || BudgetService.BatchUpdateBudget(message, updateTasks))
                CacheManager.BatchUpdateBudget(message, ProjectId);
            else
                return false;

            // GetUpdateMessage has already read each State, so changes are accepted only after it.
            // These steps and the true result follow only when the update was not rejected.
            foreach (var bp in this.BudgetPositions.GetAll())
                bp.AcceptChanges();

            foreach (var bp in this.BudgetPayments.GetAll())
                bp.AcceptChanges();

            this.HasChanges = false;
            // Listeners get the property name "saved".
            this.InvokePropertyChanged(this, new PropertyChangedEventArgs("saved"));

            return true;
        }
        public void InvokeCurrentTaskChanged()
        {
            VoidDelegate handler = this.CurrentTaskChanged;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Fixed message text returned by BeforeTaskRemoved when positions are linked to the task.
        /// </summary>
        public string GetPositionDeletionString()
        {
            return "Mit diesem Vorgang sind Zahlungen verknüpft, wenn Sie Ihn jetzt löschen werden diese gelöscht!";
        }

        /// <summary>
        /// Fixed message text for a task that a payment uses as milestone.
        /// </summary>
        public string GetMileStoneDeletionString()
        {
            return "Mit diesem Vorgang sind Zahlungen verknüpft, wenn Sie Ihn jetzt löschen wird diese Verknüpfung aufgelöst!";
        }

        public string GetMileStoneChangeString()
        {
            return "Mit diesem Vorgang sind Zahlungen verknüpft, wenn Sie Ihn jetzt löschen wird diese Verknüpfung aufgelöst!";
        }

        /// <summary>
        /// The sender argument is not used: listeners always receive this controller as sender.
        /// </summary>
        public void InvokePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// If there is no more need for the project to be in lock state, call this function.
        /// </summary>
        public bool Unlock()
        {
            // Without a lock taken in InitializeData, nothing is sent and the result is false;
            // otherwise the service's CanBeChanged flag is returned.
            if (this.ProjectLockResult != null)
                if (this.ProjectLockResult.LockGuid != null)
                    return this.ProjectService.UnlockProject(this.ProjectId, this.EmployeeId).CanBeChanged;
            return false;
        }

        #region private methods
        /// <summary>
        /// The position is looked up by Guid alone and may be null. The milestone task is searched
        /// by Guid and project id, and the last match wins.
        /// </summary>
        private void AddPayment(BudgetPaymentData payment)
        {
            if (!this.HandledProjectIds.Contains(payment.ProjectId))
                return;

            BindableBudgetPosition position = GetBindableBudgetPositionByGuid(payment.BudgetPositionId);
            BudgetPayment data = new BudgetPayment(payment);

            ProjectTask tmpProjectTask = null;

            if (data.MilestoneId != null)
            {
                foreach (var task in this.ProjectTasks)
                {
                    if (task.Value.Guid == data.MilestoneId && task.Value.ProjectId == data.ProjectId)
                        tmpProjectTask = task.Value;
                }
            }

            var newBindableBudgetPayment = new BindableBudgetPayment(position, data, tmpProjectTask);
            newBindableBudgetPayment.PaymentNeedsMilestones -= new BindableBudgetPayment.MilestoneRetrievalDelegate(this.GetAvailableMilestones);
            newBindableBudgetPayment.PaymentNeedsMilestones += new BindableBudgetPayment.MilestoneRetrievalDelegate(this.GetAvailableMilestones);

            AddNewPayment(newBindableBudgetPayment);
        }

        void UpdateMilestoneList()
        {
            // Rebuilds the list inside a lock on the list itself, keeping only milestone tasks of
            // the current ProjectId.
            lock (AvailableMilestones)
            {
                this.AvailableMilestones.Clear();
                foreach (var projectTask in ProjectTasks)
                    if (projectTask.Value.ProjectId == ProjectId && projectTask.Value.TaskType == ProjectTaskType.Milestone)
                        AvailableMilestones.Add(projectTask.Value);
            }
        }

        void RegisterBudgetPayment(BudgetPayment budgetPayment)
        {
            budgetPayment.PropertyChanged += new PropertyChangedEventHandler(BudgetPaymentPropertyChanged);
        }

        /// <summary>
        /// Updates a held payment in place, or adds it through AddPayment when it is not yet held;
        /// the position's PaymentSum is then recalculated.
        /// </summary>
        void UpdatePayment(BudgetPaymentData payment)
        {
            if (!this.HandledProjectIds.Contains(payment.ProjectId))
                return;

            if (!BudgetPayments.ContainsKey(payment.ProjectId, payment.Id))
            {
                AddPayment(payment);
                return;
            }

            BudgetPayments[payment.ProjectId, payment.Id].ApplyChangesRaisingChanges(new BudgetPayment(payment));
            RecalcBugetPaymentSum(payment.BudgetPositionId, payment.ProjectId);
        }
        void RemovePayment(BudgetPaymentData item)
        {

            if (!this.HandledProjectIds.Contains(item.ProjectId))
                return;

            // With the collection handler attached, this Remove raises BindableListChanged, which
            // calls RemovePayment again for the same item before this call goes on.
            BindableBudgetPayment bindablePayment = GetBindableBudgetPaymentByGuid(item.Id);
            if (bindablePayment != null)
                this.BindableBudgetPayments.Remove(bindablePayment);

            this.BudgetPayments.Remove(item.ProjectId, item.Id);
            RecalcBugetPaymentSum(item.BudgetPositionId, item.ProjectId);
        }
        /// <summary>
        /// ProjectTasks must contain the position's TaskId, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        void AddPosition(BudgetPositionData position, bool register = true)
        {
            if (!this.HandledProjectIds.Contains(position.ProjectId))
                return;

            BudgetPosition data = new BudgetPosition(position);
            ProjectTask projecTask = this.ProjectTasks[position.TaskId];

            BindableBudgetPosition budgetPosition = new BindableBudgetPosition(data, projecTask);

            AddNewPosition(budgetPosition, register);

            // The first root task found in ProjectTasks is recorded, whichever project it belongs
            // to, and only if this project has no root yet.
            if (!this.RootTasks.ContainsKey(position.ProjectId))
            {
                ProjectTask rootTask = this.GetRootTaskFromProjectTaskList();

                this.RootTasks.Add(position.ProjectId, rootTask);
            }
        }
        void RegisterBudgetPosition(BudgetPosition budgetPosition)
        {
            budgetPosition.PropertyChanged += new PropertyChangedEventHandler(BudgetPositionPropertyChanged);
        }
        void UpdatePosition(BudgetPositionData position)
        {
            if (!this.HandledProjectIds.Contains(position.ProjectId))
                return;

            if (!BudgetPositions.ContainsKey(position.ProjectId, position.Id))
            {
                AddPosition(position, true);
                return;
            }

            BudgetPositions[position.ProjectId, position.Id].ApplyChangesRaisingChanges(new BudgetPosition(position));
            RecalcBugetPaymentSum(position.Id, position.ProjectId);
        }
        /// <summary>
        /// Payments are collected into a separate list first, because RemovePayment changes
        /// BindableBudgetPayments during the loop.
        /// </summary>
        void RemovePosition(BudgetPositionData item)
        {
            if (!this.HandledProjectIds.Contains(item.ProjectId))
                return;

            List<BindableBudgetPayment> tmpBudgetPayments = new List<BindableBudgetPayment>();
            foreach (BindableBudgetPayment payment in BindableBudgetPayments)
                if (payment.BindableBudgetPosition.ProjectId == item.ProjectId && payment.BindableBudgetPosition.Id == item.Id)
                    tmpBudgetPayments.Add(payment);

            foreach (BindableBudgetPayment payment in tmpBudgetPayments)
            {
                RemovePayment(payment.InternalData);
            }

            // Removing the position raises BindableListChanged, which subtracts its sum from the
            // task and calls RemovePosition again. That inner call removes the dictionary entry,
            // so the ContainsKey check keeps this call from removing it twice.
            BindableBudgetPositions.Remove(BindableBudgetPositions.FirstOrDefault(p => p.Id == item.Id && p.ProjectId == item.ProjectId));
            if (BudgetPositions.ContainsKey(item.ProjectId, item.Id))
                BudgetPositions.Remove(item.ProjectId, item.Id);
        }
        /// <summary>
        /// Every change to either bindable list marks unsaved changes; removals also update
        /// dependent data.
        /// </summary>
        void BindableListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.HasChanges = true;
            this.InvokePropertyChanged(this, new PropertyChangedEventArgs("ListChange"));

            // Handles one removed position at a time. Its PaymentSum is taken off the task's
            // income or expense total, depending on IsIncome, before its payments and entry are
            // dropped.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && sender is ObservableCollection<BindableBudgetPosition>)
            {
                if (e.OldItems.Count > 0)
                {
                    BindableBudgetPosition budget = (BindableBudgetPosition)e.OldItems[0];

                    if (budget == null || e.OldItems.Count > 1)
                        throw new Exception("this should not happen?");

                    var projectTask = budget.ProjectTask;

                    projectTask.BudgetExpense -= budget.IsIncome ? 0 : budget.PaymentSum;
                    projectTask.BudgetIncome -= budget.IsIncome ? budget.PaymentSum : 0;

                    RemovePosition(budget.InternalData);
                }
            }

            // A removed payment is dropped from the dictionary and its position's sum recalculated
            // through RemovePayment.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && sender is ObservableCollection<BindableBudgetPayment>)
            {
                if (e.OldItems.Count > 0)
                {
                    BindableBudgetPayment payment = (BindableBudgetPayment)e.OldItems[0];

                    if (payment == null || e.OldItems.Count > 1)
                        throw new Exception("this should not happen?");

                    RemovePayment(payment.InternalData);
                }
            }
        }
        /// <summary>
        /// Only Expense and Income changes need a new sum; every other property just marks changes
        /// and is forwarded to listeners.
        /// </summary>
        void BudgetPaymentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BudgetPayment budgetPayment = (BudgetPayment)sender;

            switch (e.PropertyName)
            {
                case "Expense":
                case "Income":
                    RecalcBugetPaymentSum(budgetPayment.BudgetPositionId, budgetPayment.ProjectId);
                    break;
            }

            this.HasChanges = true;
            this.InvokePropertyChanged(this, e);
        }
        void BudgetPositionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BudgetPosition budgetPosition = (BudgetPosition)sender;

            switch (e.PropertyName)
            {
                // Each percentage payment of the position is rescaled to the new fix amount:
                // FixAmount 2000 and PartialPaymentAmount 25 give 500. The value goes into Income
                // or Expense to match the position, and that change triggers the payment's own
                // recalculation.
                case "FixAmount":
                    foreach (BindableBudgetPayment bPayment in BindableBudgetPayments)
                        if (bPayment.BindableBudgetPosition.Id == budgetPosition.Id && !bPayment.IsPartialPaymentAbsolute && bPayment.ProjectId == budgetPosition.ProjectId)
                        {
                            decimal? fromUpdate = (budgetPosition.FixAmount * (bPayment.PartialPaymentAmount / 100));

                            if (budgetPosition.IsIncome)
                                bPayment.Income = fromUpdate;
                            if (!budgetPosition.IsIncome)
                                bPayment.Expense = fromUpdate;
                        }

                    break;
                // When the position switches between income and expense, each of its payments
                // moves its amount to the other field.
                case "IsIncome":
                    foreach (BudgetPayment budgetPayment in BudgetPayments.GetAll())
                    {
                        if (budgetPayment.BudgetPositionId == budgetPosition.Id && budgetPayment.ProjectId == budgetPosition.ProjectId)
                        {
                            // The handler is detached while the amount is copied, so the copy
                            // causes no recalculation. It is reattached before the old field is
                            // cleared, so that clearing causes a single recalculation.
                            budgetPayment.PropertyChanged -= new PropertyChangedEventHandler(BudgetPaymentPropertyChanged);
                            if (budgetPosition.IsIncome)
                            {
                                budgetPayment.Income = budgetPayment.Expense;

                                budgetPayment.PropertyChanged += new PropertyChangedEventHandler(BudgetPaymentPropertyChanged);
                                budgetPayment.Expense = null;
                            }
                            else
                            {
                                budgetPayment.Expense = budgetPayment.Income;

                                budgetPayment.PropertyChanged += new PropertyChangedEventHandler(BudgetPaymentPropertyChanged);
                                budgetPayment.Income = null;
                            }
                        }

                    }
                    break;
            }

            this.HasChanges = true;
            this.InvokePropertyChanged(this, e);
        }

        /// <summary>
        /// Rebuilds tasks and root tasks from the cache for ProjectId. Positions and payments keep
        /// their existing task references.
        /// </summary>
        private void ProjectTaskCacheManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.ProjectTasks = new Dictionary<Guid, ProjectTask>();
            this.RootTasks = new Dictionary<int, ProjectTask>();
            InitializeTasks(this.CacheManager.ProjectTaskCache.Get1(this.ProjectId));
        }

        ProjectTask GetRootTaskFromProjectTaskList()
        {
            // Returns the first root task in dictionary order regardless of project, or null when
            // there is none.
            foreach (var task in this.ProjectTasks.Values)
                if (task.IsRoot)
                    return task;

            return null;
        }

        /// <summary>
        /// Each task data is cloned separately for RootTasks and for ProjectTasks, so a root task
        /// is held as two different ProjectTask objects.
        /// </summary>
        void InitializeTasks(IEnumerable<ProjectTaskData> projectTasks)
        {
            this.ProjectTasks = new Dictionary<Guid, ProjectTask>();
            foreach (ProjectTaskData task in projectTasks)
            {
                if (task.IsRoot)
                    this.RootTasks.Add(task.ProjectId, new ProjectTask(((ProjectTaskData)task.Clone()), null));

                this.ProjectTasks.Add(task.Guid, new ProjectTask(((ProjectTaskData)task.Clone()), null));
            }
        }

        /// <summary>
        /// PaymentSum is the sum of each matching payment's Income, or its Expense when Income is
        /// null, or 0. Payments with income 300 and 200 give 500.
        /// </summary>
        void RecalcBugetPaymentSum(Guid budgetPositionId, int projectId)
        {
            decimal resultSum = 0;
            decimal positiveSum = 0, negativeSum = 0;
            foreach (BindableBudgetPayment bPayment in this.BindableBudgetPayments)
            {
                if (bPayment.BudgetPositionId == budgetPositionId && bPayment.ProjectId == projectId)
                {
                    decimal paymentAmount = bPayment.Income ?? (bPayment.Expense + 0) ?? 0;
                    resultSum += paymentAmount;
                    bPayment.OriginalPaymentAmount = paymentAmount;
                }
            }

            // The position is found by Guid alone, so a Guid shared across projects resolves to
            // the first one in the list.
            BindableBudgetPosition bindableBudgetPosition = GetBindableBudgetPositionByGuid(budgetPositionId);

            if (bindableBudgetPosition != null)
            {
                bindableBudgetPosition.PaymentSum = resultSum;

                if (isInitializing)
                    return;

                // Task totals are rebuilt from all positions of the same project and task. Income
                // positions of 500 and an expense position of 120 set BudgetIncome 500 and
                // BudgetExpense 120.
                foreach (BindableBudgetPosition bPo in this.BindableBudgetPositions)
                {
                    if (bPo.ProjectId == projectId && bPo.ProjectTask.Guid == bindableBudgetPosition.ProjectTask.Guid)
                    {
                        positiveSum += bPo.IsIncome ? bPo.PaymentSum : 0;
                        negativeSum += bPo.IsIncome ? 0 : bPo.PaymentSum;
                    }
                }

                bindableBudgetPosition.ProjectTask.BudgetIncome = positiveSum;
                bindableBudgetPosition.ProjectTask.BudgetExpense = negativeSum;
            }
        }

        #endregion
    }
}
