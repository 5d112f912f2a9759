#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

#endregion

namespace Prime.Controller
{

    public class ProjectTaskControllerBase : SortedTree<Guid, ProjectTask>
    {
        #region Delegates

        public delegate void ProjectTaskDelegate(object sender, ProjectTask task);

        public delegate bool ProjectTaskAskDelegate(object sender, ProjectTask task);

        public delegate string ProjectTaskQueryDelegate(object sender, ProjectTask task);

        public delegate void ProjectTaskChangedDelegate(object sender, ProjectTask task, string propertyName);

        #endregion

        #region Fields

        private int cpmCount;

        private bool hasChanges;

        /// <summary>
        ///     Globale Programm Einstellungen
        /// </summary>
        protected PrimeSettingsData primeSettings;

        /// <summary>
        ///     Cache für Preislisten
        /// </summary>
        protected ICacheManager CacheManager;

        #endregion

        #region Properties

        public decimal HoursPerDay { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initialisiert eine instanz der Project Task Controller Base class
        /// </summary>
        /// <param name="projectTaskService">Eine service Referenz</param>
        /// <param name="priceListBaseService">eine Preisliste</param>
        /// <param name="priceListItemBaseService">eine Preislisten element</param>
        /// <param name="priceListItemAssignmentBaseService">eine Preisliste element Zuweisung</param>
        public ProjectTaskControllerBase(
            IProjectTaskService projectTaskService,
            IPriceListBaseService priceListBaseService,
            IPriceListItemBaseService priceListItemBaseService,
            IPriceListItemAssignmentBaseService priceListItemAssignmentBaseService)
            : base()
        {
            this.ProjectTaskService = projectTaskService;
            this.PriceListBaseService = priceListBaseService;
            this.PriceListItemBaseService = priceListItemBaseService;
            this.PriceListItemAssignmentBaseService = priceListItemAssignmentBaseService;
            this.PriceLists = new SortedList<Guid, PriceList>();
            // A placeholder link controller with no links. Initialize replaces it with one built
            // from the loaded data.
            this.LinkController = new ProjectTaskLinkController(this, new List<Entities.ProjectControlling.ProjectTaskLink>());
            this.LinkController.LinkChanged += this.LinkControllerLinkChanged;
            this.ProjectTaskDescriptionList = new Dictionary<Guid, ProjectTaskDescription>();
        }

        #endregion

        #region Public Events

        /// <summary>
        /// outgoing event that the task Assignments changing on item
        /// </summary>
        public event ProjectTaskDelegate BeforeTaskAssignmentsChanging;

        /// <summary>
        /// outgoing event that the task Assignments are changed on item
        /// </summary>
        public event ProjectTaskDelegate AfterTaskAssignmentsChanged;

        /// <summary>
        /// outgoing event that the data has changed
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// outgoing event that the assignment is changed on task
        /// </summary>
        public event ProjectTaskDelegate TaskAssigmentsChanged;

        /// <summary>
        /// outgoing event that the task is changed
        /// </summary>
        public event ProjectTaskChangedDelegate TaskChanged;

        /// <summary>
        /// outgoing event that the task is created
        /// </summary>
        public event ProjectTaskDelegate TaskCreated;

        /// <summary>
        /// outgoing event that the task is moved
        /// </summary>
        public event ProjectTaskDelegate TaskMoved;

        /// <summary>
        /// outgoing event that the task is removed
        /// </summary>
        public event ProjectTaskDelegate TaskRemoved;

        /// <summary>
        /// outgoing event asking whether the task may be changed
        /// </summary>
        public event ProjectTaskAskDelegate AskForChange;

        /// <summary>
        /// outgoing event querying a message before the task is removed
        /// </summary>
        public event ProjectTaskQueryDelegate BeforeTaskRemovedMessage;

        /// <summary>
        /// outgoing event querying a message before the task is changed
        /// </summary>
        public event ProjectTaskQueryDelegate BeforeTaskChangedMessage;

        #endregion

        #region Public Properties

        /// <summary>
        ///     aktueller kunde
        /// </summary>
        public Customer Customer { get; protected set; }

        /// <summary>
        ///     a boolean indicating whether there have been any changes to the base object
        /// </summary>
        public bool HasChanges { get => this.hasChanges; set => this.hasChanges = value; }

        /// <summary>
        /// Prozesse Kontroller der Vorgänge
        /// </summary>
        public ProjectTaskLinkController LinkController { get; set; }

        /// <summary>
        /// aktueller projekt
        /// </summary>
        public Project Project { get; protected set; }

        /// <summary>
        /// Kontroller für die Zuweisungen der Projektmitarbeitern
        /// </summary>
        public ProjectAssignmentsController ProjectAssignmentsController
        {
            get
            {
                return  this.AssignmentController;
            }

            protected set
            {
                // The old controller is unhooked before the swap, so its UpdateControls no longer
                // marks this controller dirty.
                if (this.AssignmentController != null)
                {
                    this.AssignmentController.UpdateControls -= this.AssignmentController_UpdateControls;
                }
                this.AssignmentController = value;
                if (this.AssignmentController != null)
                {
                    this.AssignmentController.UpdateControls += this.AssignmentController_UpdateControls;
                }
            }
        }

        /// <summary>
        /// The setCheck argument is ignored. Any update from the assignment controller counts as a
        /// change.
        /// </summary>
        private void AssignmentController_UpdateControls(bool setCheck)
        {
            this.RaiseChangedEvent();
        }

        /// <summary>
        /// Gets a value indicating whether the project pricelist has changed.
        /// </summary>
        public bool ProjectPriceListChanged { get; protected set; }

        /// <summary>
        /// Gets The root task in project
        /// </summary>
        public ProjectTask RootTask
        {
            get
            {
                // RootTask is null for an empty tree. Members that index RootNodes[0] directly
                // throw in that case.
                if (this.RootNodes.Count > 0)
                {
                    return this.RootNodes[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Empfang oder sendet ein Flag das Tasks Berechungen anhalten
        /// </summary>
        public bool StopRecalculation { get; set; }

        /// <summary>
        /// Empfang oder sendet ein Flag für den Standard Modus von Tasks
        /// </summary>
        public bool TasksAutoCalcDefault { get; set; }

        /// <summary>
        /// Projektpreisliste
        /// </summary>
        internal PriceList ProjectPriceList { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Die Zuweisung Kontroller
        /// </summary>
        protected ProjectAssignmentsController AssignmentController { get; set; }

        /// <summary>
        /// Alte project preisliste
        /// </summary>
        protected Guid? OldProjectPriceListGuid { get; set; }

        protected SortedList<Guid, PriceList> PriceLists { get; set; }

        /// <summary>
        /// Gets a reference to the list of the project task descriptions
        /// </summary>
        protected Dictionary<Guid, ProjectTaskDescription> ProjectTaskDescriptionList { get; private set; }

        /// <summary>
        /// Gets or sets a reference to a ProjectTask service
        /// </summary>
        protected IProjectTaskService ProjectTaskService { get; set; }

        /// <summary>
        /// Gets or sets a reference to the service contract of the PriceList baseservice
        /// </summary>
        protected IPriceListBaseService PriceListBaseService { get; set; }

        /// <summary>
        /// Gets or sets a reference to the service contract of the PriceListItem baseservice
        /// </summary>
        protected IPriceListItemBaseService PriceListItemBaseService { get; set; }

        /// <summary>
        /// Gets or sets a reference to the service contract of the PriceListItemAssignment baseservice
        /// </summary>
        protected IPriceListItemAssignmentBaseService PriceListItemAssignmentBaseService { get; set; }

        /// <summary>
        /// Gets or sets a reference to a service interface
        /// </summary>
        protected IListService ListService { get; set; }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Clones the task, the new task will be appended to the supplied <paramref name="parentTask"/>
        /// </summary>
        /// <param name="parentTask">the parent task for insert</param>
        /// <param name="task">a reference to the task in clone</param>
        /// <returns>a new task obj</returns>
        public ProjectTask AddClone(ProjectTask parentTask, ProjectTask task)
        {
            // Staff on the source task are first added to the project assignments. Without that,
            // the cloned employee assignments would refer to people who are not on the project.
            foreach (ProjectTaskEmployeeAssigment tea in task.Assignments.EmployeeAssignments)
            {
                if (!AssignmentController.IsEmployeeAssigned(Project.Id, tea.EmployeeId))
                {
                    AssignmentController.AddEmployee(Project.Id, tea.EmployeeId);
                }
            }

            // CreateClone and CreateCopy are both used with this controller as owner. A clone
            // keeps the assignments checked above, while the copy methods do not go through that
            // step.
            ProjectTask newTask = task.CreateClone(this);

            parentTask.ChildNodes.Add(newTask);
            // The price list guid is set after the task is in the tree. AddClone and
            // CopyTaskAddAsChild do not run CPM, unlike the insert-after and insert-before
            // variants.
            newTask.PriceListGuid = task.PriceListGuid;

            // Renumbering starts at the parent, so the new last child and its siblings get
            // consecutive PSP codes.
            parentTask.RecalcPspCode(true);

            OnTaskCreated(newTask);
            return newTask;
        }

        /// <summary>
        /// Applies the current Level property to all Tasks
        /// </summary>
        public void ApplyLevel()
        {
            this.RootNodes[0].ApplyLevel();
        }

        /// <summary>
        /// Berechnet CPM
        /// </summary>
        /// <returns><b>true</b> wenn die Berechnung erfolgreich war</returns>
        public bool CalculateCpm()
        {
            // While recalculation is stopped this reports success without touching any dates.
            // Callers cannot tell a skipped run from a real one.
            if (this.StopRecalculation)
            {
                return true;
            }

            Stopwatch sw = Stopwatch.StartNew();
            // Each CPM run takes a fresh revision number. The post-increment in GetCpmRevision
            // makes the first run use 0, the next 1, and so on, so the tasks can tell which values
            // came from this pass.
            int revision = this.GetCpmRevision();
            if (this.Project.CalculateForward)
            {
                // Only the calendar date is used, so any time of day is dropped. A project without
                // a start date is scheduled from today, for example 14:30 on a given day becomes
                // 00:00 of that day.
                DateTime startDateTime = (this.Project.StartAt ?? DateTime.Now).Date;
                this.RootTask.CalculateForward(startDateTime, true, revision);
                // The backward pass is anchored on the earliest finish that the forward pass just
                // set on the root, so the forward pass must run first. EarliestFinishDate.Value
                // throws if the forward pass left it null.
                this.RootTask.CalculateBackward(this.RootTask.EarliestFinishDate.Value, true, revision);
                // ApplyEarliestValues and CalculateCriticalPath take the revision by ref, so they
                // may advance it. They get the value as it stands after the two passes.
                this.RootTask.ApplyEarliestValues(true, ref revision);
                this.RootTask.CalculateCriticalPath(true, ref revision, true);
            }
            else
            {
                // Backward mode anchors on the project finish date, or today when none is set,
                // again without the time part.
                DateTime endDateTime = (this.Project.FinishDate ?? DateTime.Now).Date;
                this.RootTask.CalculateBackward(endDateTime, true, revision);
                // Mirror of the forward mode: the forward pass starts at the latest start found by
                // the backward pass, so the order cannot be swapped. LatestStartDate.Value throws
                // if it is still null.
                this.RootTask.CalculateForward(this.RootTask.LatestStartDate.Value, true, revision);
                this.RootTask.ApplyLatestValues(true, ref revision);
                this.RootTask.CalculateCriticalPath(true, ref revision, false);
            }
            sw.Stop();

            return true;
        }

        /// <summary>
        /// Clones an existing task and insert after specified <paramref name="previousTask"/> task
        /// The existing task will not be altered, instead a new task with the settings of the existing task will be created
        /// </summary>
        /// <param name="projectTask">the task to be cloned</param>
        /// <param name="previousTask">the task to be infront of the new task</param>
        /// <returns>the cloned task</returns>
        public ProjectTask CloneTaskInsertAfter(ProjectTask projectTask, ProjectTask previousTask)
        {
            ProjectTask newTask = projectTask.CreateClone(this);

            previousTask.Parent.ChildNodes.Insert(previousTask.Index + 1, newTask);
            previousTask.Parent.RecalcPspCode(true);
            this.CalculateCpm();

            this.OnTaskCreated(newTask);
            return newTask;
        }

        /// <summary>
        /// Copyies an existing task and appends it to the supplied parent task
        /// </summary>
        /// <param name="parentTask">the parent task for insert</param>
        /// <param name="task">the task to be copyied</param>
        /// <returns>the copied task</returns>
        public ProjectTask CopyTaskAddAsChild(ProjectTask parentTask, ProjectTask task)
        {
            ProjectTask newTask = task.CreateCopy(this);

            parentTask.ChildNodes.Add(newTask);
            newTask.PriceListGuid = task.PriceListGuid;

            parentTask.RecalcPspCode(true);

            OnTaskCreated(newTask);
            return newTask;
        }

        /// <summary>
        /// Copyies an existing task and inserts it after the specified task
        /// </summary>
        /// <param name="projectTask">the task to be copyied</param>
        /// <param name="previousTask">the task to be infront of the new task</param>
        /// <returns>the copied task</returns>
        public ProjectTask CopyTaskInsertAfter(ProjectTask projectTask, ProjectTask previousTask)
        {
            ProjectTask newTask = projectTask.CreateCopy(this);

            previousTask.Parent.ChildNodes.Insert(previousTask.Index + 1, newTask);
            previousTask.Parent.RecalcPspCode(true);
            this.CalculateCpm();

            this.OnTaskCreated(newTask);
            return newTask;
        }

        /// <summary>
        /// kopiert neu Web.Entities.ProjectTask vor den anderen Task
        /// </summary>
        /// <param name='projectTask'>Auszulesenden Verkörperung der Vorgang</param>
        /// <param name="nextTask">vorhergehende Vorgang</param>
        /// <param name="copyNotice">Gibt an ob auch der Notizblock kopiert werden soll</param>
        /// <returns><a ref="Gli_ProjectTask"/> new Task</returns>
        public ProjectTask CopyTaskInsertBefore(ProjectTask projectTask, ProjectTask nextTask, bool copyNotice)
        {
            // copyNotice decides whether the notice text is copied too. The other copy methods use
            // the overload without this flag.
            ProjectTask newTask = projectTask.CreateCopy(this, copyNotice);

            // Inserting at nextTask's own index pushes nextTask one place down.
            nextTask.Parent.ChildNodes.Insert(nextTask.Index, newTask);
            nextTask.Parent.RecalcPspCode(true);
            this.CalculateCpm();

            this.OnTaskCreated(newTask);
            return newTask;
        }

        /// <summary>
        /// fügt einen Vorgang nach <paramref name="parentTask">dem parent task</paramref> ein
        /// </summary>
        /// <param name="parentTask">den übergeordneten Vorgang</param>
        /// <param name="append">Gibt an, wenn true dann wird der neue Task am Ende drangehängt,
        /// ansonsten wird der Task an der ersten stelle eingefügt</param>
        /// <returns>der neu erstellte Task</returns>
        public ProjectTask CreateNewChildTask(ProjectTask parentTask, bool append)
        {
            ProjectTask newTask;
            // A parent that already has children gets a blank task with the project defaults. A
            // leaf parent is copied instead, so its first child inherits its values.
            if (parentTask.ChildNodes.Count > 0)
            {
                newTask = new ProjectTask(this);
                // The start defaults to the parent's start, or to the current date and time when
                // the parent has none.
                newTask.StartDate = parentTask.StartDate ?? DateTime.Now;
                newTask.Constraint = this.Project.DefaultConstraint;
                newTask.SetWarnOverBooked(this.Project.WarnTaskOverBookedDefault);
                newTask.SetDisableOverBooked(this.Project.DisableOverBookedDefault);
                newTask.SetIsAccountableDefault(this.Project.IsAccountableDefault);
                // The project flag is inverted, because the task stores the opposite meaning
                // (e-mails inactive).
                newTask.SetEMailsInactive(!this.Project.EmailInActiveDefault);
                newTask.SetAutoCalc(this.TasksAutoCalcDefault);
                newTask.PriceListGuid = parentTask.PriceListGuid;
            }
            else
            {
                newTask = parentTask.CreateCopy(this);
                // The copy keeps the parent's settings but gets a placeholder name.
                newTask.Name = "<Neuer Vorgang>";
                // Only children of the root get the project defaults on top of the copy, plus a
                // duration of at least 1 when the copied duration is 0. Deeper leaf parents pass
                // on their own settings.
                if (parentTask.IsRoot)
                {
                    if (newTask.Duration == 0)
                    {
                       newTask.Duration = 1;
                    }

                    newTask.Constraint = this.Project.DefaultConstraint;
                    newTask.SetWarnOverBooked(this.Project.WarnTaskOverBookedDefault);
                    newTask.SetDisableOverBooked(this.Project.DisableOverBookedDefault);
                    newTask.SetIsAccountableDefault(this.Project.IsAccountableDefault);
                    newTask.SetEMailsInactive(!this.Project.EmailInActiveDefault);
                    newTask.SetAutoCalc(this.TasksAutoCalcDefault);
                }
            }

            if (append)
            {
                parentTask.ChildNodes.Add(newTask);
            }
            else
            {
                parentTask.ChildNodes.Insert(0, newTask);
            }
            // Renumbering starts at the new task itself, not at its parent.
            newTask.RecalcPspCode(false);
            this.CalculateCpm();

            this.OnTaskCreated(newTask);
            return newTask;
        }

        /// <summary>
        /// erstellt ein neuen Web.Entities.ProjectTask
        /// </summary>
        /// <returns><a ref="Gli_ProjectTask"/> new Task</returns>
        public ProjectTask CreateNewTask()
        {
            ProjectTask newTask = new ProjectTask(this);
            // New top-level tasks always go under the first root. This throws if the tree has no
            // root.
            newTask.StartDate = (this.RootTask.StartDate ?? DateTime.Now);
            this.RootNodes[0].ChildNodes.Add(newTask);

            newTask.Parent.RecalcPspCode(true);
            this.CalculateCpm();

            OnTaskCreated(newTask);
            return newTask;
        }

        /// <summary>
        /// erstellt ein neuen Web.Entities.ProjectTask nach <paramref name='previousTask'>einer angegebenen Vorgang</paramref>
        /// </summary>
        /// <returns><a ref="Gli_ProjectTask"/>neuen Vorgang</returns>
        public ProjectTask CreateNewTaskInsertAfter(ProjectTask previousTask)
        {
            // Both checks throw before the tree is changed. The new task can only be a sibling of
            // a non-root task.
            if (previousTask == null)
            {
                throw new ArgumentNullException("previousTask");
            }

            if (previousTask.Parent == null)
            {
                throw new ArgumentException("Tasks cannot be createt at root level", "previousTask");
            }

            ProjectTask parentTask = previousTask.Parent;
            ProjectTask newTask = new ProjectTask(this);
            newTask.StartDate = parentTask == null ? (previousTask.StartDate ?? DateTime.Now) : (parentTask.StartDate ?? (DateTime.Now));
            newTask.Constraint = this.Project.DefaultConstraint;
            newTask.SetWarnOverBooked(this.Project.WarnTaskOverBookedDefault);
            newTask.SetIsAccountableDefault(this.Project.IsAccountableDefault);
            newTask.SetDisableOverBooked(this.Project.DisableOverBookedDefault);
            newTask.SetEMailsInactive(!this.Project.EmailInActiveDefault);
            newTask.SetAutoCalc(this.TasksAutoCalcDefault);
            // The task is inserted directly after previousTask, and the parent renumbers all of
            // its children.
            parentTask.ChildNodes.Insert(previousTask.Index + 1, newTask);

            newTask.Parent.RecalcPspCode(true);
            this.CalculateCpm();

            OnTaskCreated(newTask);
            return newTask;
        }

        /// <summary>
        /// Gets the next CPM revision count
        /// </summary>
        /// <returns>Returns the next CPM revision count</returns>
        public int GetCpmRevision()
        {
            // Post-increment returns the current count and then advances it. If cpmCount is 5, the
            // caller gets 5 and the field becomes 6.
            return this.cpmCount++;
        }

        /// <summary>
        /// Retrieves the project-task by guid, if any
        /// </summary>
        /// <param name="projectTasksGuid">the guid of the project</param>
        /// <returns>a project task, or null</returns>
        public ProjectTask GetTaskByGuid(Guid projectTasksGuid)
        {
            ProjectTask task;
            this.List.TryGetValue(projectTasksGuid, out task);
            return task;
        }

        /// <summary>
        /// Retrieves the project-task by name, if any
        /// </summary>
        /// <param name="name">the name of the project-task</param>
        /// <returns>a project tasks, or null</returns>
        public ProjectTask GetTaskByName(string name)
        {
            foreach (KeyValuePair<Guid, ProjectTask> kvp in this.List)
            {
                // Names need not be unique. The first match in guid order is returned, and a full
                // scan is done on every call.
                if (kvp.Value.Name == name)
                {
                    return kvp.Value;
                }
            }

            return null;
        }

        /// <summary>
        ///     ermittelt der Solltag eines bestehenden Vorgang anhand seiner Nummer
        /// </summary>
        /// <param name="number">eindeutige Nummer</param>
        /// <param name="ignoreCase">Groß/Kleinschreibung beachten</param>
        /// <returns>
        ///     bei Erfolg der Web.Entities.ProjectTask Objekt,
        ///     ansonsten <b>null</b>
        /// </returns>
        public ProjectTask GetTaskByNumber(string number, bool ignoreCase)
        {
            for (int i = 0; i < this.List.Count; i++)
            {
                // string.Compare treats two nulls as equal, so passing null finds the first task
                // without a number.
                if (string.Compare(this.List.Values[i].Number, number, ignoreCase) == 0)
                {
                    return this.List.Values[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the project task by position.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <returns>Returns project task</returns>
        public ProjectTask GetTaskByPosition(int position)
        {
            for (int i = 0; i < this.List.Count; i++)
            {
                // Linear scan. The first task with that position wins, and positions are current
                // only after RecalcPositions.
                if (this.List.Values[i].Position == position)
                {
                    return this.List.Values[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the project task from the list be Id.
        /// </summary>
        /// <param name="projectTasksId">The Id.</param>
        /// <returns>Returns project task</returns>
        public ProjectTask GetTaskById(int projectTasksId)
        {
            foreach (KeyValuePair<Guid, ProjectTask> kvp in this.List)
            {
                if (kvp.Value.Id == projectTasksId)
                {
                    return kvp.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Retrieves the project task by PspCode
        /// </summary>
        /// <param name="pspCode">the psp code</param>
        /// <param name="ignoreCase">a boolean indicating whether to ignore case or not</param>
        /// <returns></returns>
        public ProjectTask GetTaskByPspCode(string pspCode, bool ignoreCase)
        {
            for (int i = 0; i < this.List.Count; i++)
            {
                if (string.Compare(this.List.Values[i].PspCode, pspCode, ignoreCase) == 0)
                {
                    return this.List.Values[i];
                }
            }

            return null;
        }


        /// <summary>
        /// Returns the task description for the supplied project-task object, if any
        /// </summary>
        /// <param name="projectTask">a reference to the project-tasks object</param>
        /// <returns>a ref to the project-task-description or null</returns>
        public ProjectTaskDescription GetTaskDescription(ProjectTask projectTask)
        {
            ProjectTaskDescription result;
            // Descriptions are cached per task guid. Each task is loaded or created at most once
            // per controller.
            if (!this.ProjectTaskDescriptionList.TryGetValue(projectTask.Guid, out result))
            {
                // we don't have a project-task-description in the list, let's
                //  load'em or create'em
                if (projectTask.State == EntityState.New || this.ProjectTaskService == null)
                {
                    // the object is pretty new, or we haven't got a service,
                    // so just create the beast
                    result = new ProjectTaskDescription(projectTask.Guid);
                }
                else if (projectTask.NoticeLength > 0 || projectTask.BrowserInfoLength > 0)
                {
                    // we have a valid project-task and have a service, so
                    //  let's retrieve the object from the service.
                    TupleStringString information = this.ProjectTaskService.GetProjectTaskDescriptions(projectTask.ProjectId, projectTask.Guid);
                    result = new ProjectTaskDescription(projectTask.Guid, information);
                }
                else
                {
                    // we know there's no data, so we must not talk to the service
                    //  and initialize an empty one
                    result = new ProjectTaskDescription(projectTask.Guid);
                }

                // add it
                this.ProjectTaskDescriptionList.Add(projectTask.Guid, result);
            }

            // return the stuff
            return result;
        }

        /// <summary>
        /// Returns the whole Task-Tree
        /// </summary>
        /// <returns>Return the ProjectTaskUpdateRequest</returns>
        public ProjectTaskUpdateRequest GetUpdateRequest()
        {
            // Levels and positions are applied to the tasks before the request is built, so the
            // InternalData sent out carries current values.
            this.ApplyLevel();
            this.RecalcPositions();

            ProjectTaskUpdateRequest updateRequest = new ProjectTaskUpdateRequest();
            updateRequest.ProjectId = this.Project.Id;

            if (this.Project.Id > 0)
            {
                // The casts on the nullable lock fields throw InvalidOperationException when they
                // are null. A saved project (Id > 0) must hold a lock before an update request is
                // built.
                updateRequest.UserId = (int)this.Project.LockId;
                updateRequest.LockGuid = (Guid)this.Project.LockGuid;
            }

            // Project data is sent only when the project itself carries a change state other than
            // None.
            if (this.Project.State != EntityState.Unchanged)
            {
                updateRequest.Project = this.Project.InternalData;
            }

            if (this.ProjectPriceListChanged)
            {
                // The new price list is sent only when it differs from the one held before the
                // first change in this session. Switching back to the original sends nothing.
                // .Value throws if the guid was cleared.
                if (this.Project.PriceListGuid != this.OldProjectPriceListGuid)
                {
                    updateRequest.NewProjectPriceList = this.Project.PriceListGuid.Value;
                }
            }

            // AssignmentController must be set before this call. Only the second item of its
            // update tuple goes into the request.
            if (this.AssignmentController.HasChanges)
            {
                updateRequest.ProjectAssignments = this.AssignmentController.GetUpdateRequest().Item2;
            }

            // Walks each root recursively, collecting new and modified tasks and their
            // assignments.
            for (int i = 0; i < this.RootNodes.Count; i++)
            {
                GetUpdateRequestAddItem(updateRequest, this.RootNodes[i]);
            }

            // Deleted tasks come from DeletedNodes and are not found by the tree walk, so they are
            // added separately.
            foreach (ProjectTask task in this.DeletedNodes)
            {
                updateRequest.ProjectTasks.DeletedObjects.Add(task.InternalData);
            }

            // Links are always attached. The link controller decides which of them count as
            // changed.
            updateRequest.ProjectTaskLinks = this.LinkController.GetBatchUpdate();

            return updateRequest;
        }

        /// <summary>
        /// Initializes the controller.
        /// </summary>
        /// <param name="projectData">The project data.</param>
        /// <param name="customerData">The customer data</param>
        /// <param name="projectTasksData">The project tasks data.</param>
        /// <param name="employeeAssigmentData">The task ref emp data.</param>
        /// <param name="activityAssignmentData">The task ref ati data.</param>
        /// <param name="taskActivityRefEmployeeData">The task  ref emp data per activity</param>
        /// <param name="taskLinksData">The project task link data.</param>
        /// <param name="settings">The global customer settings</param>
        /// <param name="projectPriceList">The current projects price list (can be null)</param>
        public void Initialize(ProjectData projectData, CustomerData customerData, List<ProjectTaskData> projectTasksData, List<TaskRefEmployeeData> employeeAssigmentData, List<TaskRefActivityTypeData> activityAssignmentData, List<TaskActivityTypeRefEmployeeData> taskActivityRefEmployeeData, List<ProjectTaskLinkData> taskLinksData, PrimeSettingsData settings, PriceList projectPriceList)
        {
            this.primeSettings = settings;
            this.HoursPerDay = settings.HoursPerDay;

            this.Project = new Project(projectData, settings);
            // Any change to a project property marks the controller dirty and raises Changed.
            this.Project.PropertyChanged += this.OnpProjectPropertyChanged;
            this.Customer = new Customer(customerData);
            this.ProjectPriceList = projectPriceList;

            List<ProjectTask> tasksList = new List<ProjectTask>(projectTasksData.Count);
            foreach (ProjectTaskData projectTaskData in projectTasksData)
            {
                tasksList.Add(new ProjectTask(projectTaskData, this));
            }
            this.InitTree(tasksList, true);

            ProjectTask task;
            for (int i = 0; i < employeeAssigmentData.Count; i++)
            {
                // The tree must be built before assignments are attached. The dictionary indexer
                // throws KeyNotFoundException if an assignment names a task guid that is not in
                // the task data.
                task = this.List[employeeAssigmentData[i].TaskGuid];
                task.Assignments.AddEmployeeAssignmentInternal(employeeAssigmentData[i]);
            }

            for (int i = 0; i < activityAssignmentData.Count; i++)
            {
                task = this.List[activityAssignmentData[i].TaskGuid];
                task.Assignments.AddActivityTypeAssignmentInternal(activityAssignmentData[i]);
            }

            // Activity-type assignments must be loaded in the loop above first. Each
            // employee-per-activity record is attached to the activity assignment that already
            // exists on its task.
            foreach (Prime.DataObjects.TaskActivityTypeRefEmployeeData aa in taskActivityRefEmployeeData)
            {
                // find task and activity typ
                task = this.List[aa.TaskGuid];
                // The result is used without a check, so every record needs a matching
                // activity-type assignment on that task.
                ProjectTaskActivityTypeAssigment ata = task.Assignments.GetActivityTypeAssigment(aa.ActivityTypeGuid);
                // add employee
                ata.AddEmployeeAssignment(aa);
            }

            if (this.RootTask != null)
            {
                // Booked values are rolled up only after all employee and activity assignments are
                // attached, so the totals include them.
                this.RootTask.RecalcBooked(true);
            }

            // This replaces the empty link controller from the constructor with one filled from
            // the loaded links. The -= before += keeps the handler from being attached twice.
            this.LinkController = new ProjectTaskLinkController(this, taskLinksData);
            this.LinkController.LinkChanged -= this.LinkControllerLinkChanged;
            this.LinkController.LinkChanged += this.LinkControllerLinkChanged;
        }

        /// <summary>
        /// Moves an existing task to a differnt Position, the task is after the previousTask
        /// </summary>
        /// <param name="projectTask">Task to be moved</param>
        /// <param name="previousTask">the task to be infront of the new task</param>
        /// <returns>True on success</returns>
        public bool MoveTaskInsertAfter(ProjectTask projectTask, ProjectTask previousTask)
        {
            // Root-level tasks have no parent and cannot be moved or used as an anchor. The method
            // returns false and makes no change.
            if (projectTask.Parent == null || previousTask.Parent == null)
            {
                return false;   
            }

            // A task that may not leave its parent can still be reordered under that same parent.
            // Only a change of parent is refused. Every refusal returns false before the tree is
            // touched.
            if (!projectTask.CanRemoveFromParent && projectTask.Parent.Key != previousTask.Parent.Key)
            {
                return false;
            }

            if (!previousTask.Parent.CanAddChild(projectTask))
            {
                return false;
            }

            // Remove the task first and roll the old parent's totals up without it. Only then
            // insert it. Index is read before removal, while it still matches the old child list.
            ProjectTask oldParent = projectTask.Parent;
            projectTask.Parent.ChildNodes.RemoveAtInternal(projectTask.Index);
            projectTask.Parent.RecalculateAllFromChilds(false);

            // previousTask.Index is read after the removal. When both tasks share a parent, it
            // already reflects the shortened list, so the task lands right after previousTask.
            previousTask.Parent.ChildNodes.InsertInternal(previousTask.Index + 1, projectTask);
            // The new parent's totals and PSP codes are recalculated after the insert, and CPM
            // runs last so it sees the final tree.
            previousTask.Parent.RecalcAll(true, false);
            previousTask.Parent.RecalcPspCode(true);
            oldParent.RecalcPspCode(true);
            this.CalculateCpm();

            // Only TaskMoved is raised here. Changed is not raised by the move methods.
            if (this.TaskMoved != null)
            {
                this.TaskMoved(this, projectTask);
            }

            return true;
        }

        /// <summary>
        /// Moves an existing task to a differnt Position, the task will be appended to the supplied parentTask
        /// </summary>
        /// <param name="projectTask">Task to be moved</param>
        /// <param name="newParentTask">The new parent task</param>
        /// <returns>True on success</returns>
        public bool MoveTaskInsertAsChild(ProjectTask projectTask, ProjectTask newParentTask)
        {
            if (projectTask.Parent == null || newParentTask == null)
            {
                return false;
            }

            if (!projectTask.CanRemoveFromParent && projectTask.Parent.Key != newParentTask.Key)
            {
                return false;
            }

            if (!newParentTask.CanAddChild(projectTask))
            {
                return false;
            }
            // Keep the old parent now. After AddInternal, projectTask.Parent points to the new
            // parent, and the old one still needs its PSP codes renumbered.
            ProjectTask dummy = projectTask.Parent;

            projectTask.Parent.ChildNodes.RemoveAtInternal(projectTask.Index);
            projectTask.Parent.RecalculateAllFromChilds(false);

            newParentTask.ChildNodes.AddInternal(projectTask);
            newParentTask.RecalcAll(true, false);

            newParentTask.RecalcPspCode(true);
            dummy.RecalcPspCode(true);

            this.CalculateCpm();

            if (this.TaskMoved != null)
            {
                this.TaskMoved(this, projectTask);
            }

            return true;
        }

        /// <summary>
        /// Moves an existing task to a differnt Position, the task will be appended to the task before the supplied nextTask
        /// </summary>
        /// <param name="projectTask">Task to be moved</param>
        /// <param name="nextTask">the next task of the task to be moved</param>
        /// <returns>True on success</returns>
        public bool MoveTaskInsertBefore(ProjectTask projectTask, ProjectTask nextTask)
        {
            if (projectTask.Parent == null || nextTask.Parent == null)
            {
                return false;
            }

            if (!projectTask.CanRemoveFromParent && projectTask.Parent.Key != nextTask.Parent.Key)
            {
                return false;
            }

            if (!nextTask.Parent.CanAddChild(projectTask))
            {
                return false;
            }

            ProjectTask oldParent = projectTask.Parent;
            projectTask.Parent.ChildNodes.RemoveAtInternal(projectTask.Index);
            projectTask.Parent.RecalculateAllFromChilds(false);

            // nextTask.Index is taken after the removal, so the task ends up directly before
            // nextTask even when both share the old parent.
            nextTask.Parent.ChildNodes.InsertInternal(nextTask.Index, projectTask);
            nextTask.Parent.RecalcAll(true, false);
            nextTask.Parent.RecalcPspCode(true);
            oldParent.RecalcPspCode(true);

            this.CalculateCpm();

            if (this.TaskMoved != null)
            {
                this.TaskMoved(this, projectTask);
            }

            return true;
        }

        /// <summary>
        /// Recalculates all values of the Tasks
        /// </summary>
        public void RecalcAll()
        {
            this.CalculateCpm();
            // CPM runs before the full value recalculation of the tree.
            this.RootNodes[0].RecalcAll(false, true);
        }

        /// <summary>
        /// recalculates PSP-Codes of all Child nodes of root
        /// </summary>
        public void RecalcPspCodes()
        {
            // Each top-level branch renumbers itself. The root's own code is not recalculated
            // here.
            for (int i = 0; i < this.RootNodes[0].ChildNodes.Count; i++)
            {
                this.RootNodes[0].ChildNodes[i].RecalcPspCode(false);
            }
        }

        /// <summary>
        /// sets a new price list for the entire project tree.
        /// </summary>
        /// <param name="priceList">the new pricelist</param>
        public void SetNewProjectPriceList(PriceList priceList)
        {
            // The original guid is kept only on the first change. Later changes in the same
            // session still compare against it.
            if (!this.ProjectPriceListChanged)
            {
                this.OldProjectPriceListGuid = this.Project.PriceListGuid;
            }

            // Selecting the current list again changes nothing in the tree, but still marks the
            // controller dirty.
            if (priceList.PriceListGuid != this.Project.PriceListGuid)
            {
                this.ProjectPriceListChanged = this.OldProjectPriceListGuid != priceList.PriceListGuid;
                this.Project.PriceListGuid = priceList.PriceListGuid;
                this.ProjectPriceList = priceList;
                this.ProjectPriceListChanged = true;

                // finally, remove any activityTypes in the root-node that is not in the
                // supplied pricelist
                this.RootNodes[0].Assignments.RemoveActivityTypesNotInProjectPricelist();
            }

            this.hasChanges = true;
            this.RaiseChangedEvent();
        }

        /// <summary>
        /// Berechnet den Projektstrukturplan
        /// </summary>
        /// <param name="fstCode">der Wert von den man anfängt</param>
        /// <param name="prefix">der Prefix für jeden Eintrag</param>
        public void SetPspCode(int fstCode, string prefix)
        {
            // No-op when both start and prefix are unchanged, so no renumbering event fires.
            // Otherwise the whole tree is renumbered from the root.
            if (fstCode == this.Project.PspCodeStart && prefix == this.Project.PspCodePrefix)
            {
                return;
            }

            this.Project.PspCodeStart = fstCode;
            this.Project.PspCodePrefix = prefix;
            this.RootNodes[0].RecalcPspCode(true);
        }
        #endregion

        #region Methods

        /// <summary>
        /// gets the sucessor list for the supplied project task
        /// </summary>
        /// <param name="taskGuid">the task to query</param>
        /// <returns>a list with links or empty list</returns>
        internal IList<ProjectTaskLink> GetSuccesorList(Guid taskGuid)
        {
            return this.LinkController.GetSuccessorsByProjectTask(taskGuid);
        }

        /// <summary>
        /// gets the predecessor list for the supplied project task
        /// </summary>
        /// <param name="taskGuid">the task to query</param>
        /// <returns>a list with links or empty list</returns>
        internal IList<ProjectTaskLink> GetPredecessorList(Guid taskGuid)
        {
            return this.LinkController.GetPredecessorsByProjectTask(taskGuid);
        }

        protected internal void ApplyProject(ProjectTaskData rootTaskData)
        {
            // After the first save the root takes the server guid, and its direct children must
            // point to it as their parent guid.
            this.RootNodes[0].SetGuid(rootTaskData.Guid);
            for (int i = 0; i < this.RootNodes[0].ChildNodes.Count; i++)
            {
                this.RootNodes[0].ChildNodes[i].SetParentGuid(rootTaskData.Guid);
            }
            for (int i = 0; i < this.List.Count; i++)
            {
                // Every task, not only the root's children, takes the project from the saved data.
                this.List.Values[i].ApplyProject();
            }

            // Employee assignments are moved to the saved project id as well.
            this.AssignmentController.ApplyProject(rootTaskData.ProjectId);
        }

        protected internal PriceList GetPriceList(Guid priceListGuid)
        {
            PriceList result;
            // Returns null when the list was never loaded into PriceLists.
            PriceLists.TryGetValue(priceListGuid, out result);
            return result;
        }

        protected internal void InitPriceLists()
        {
            // The price list map is rebuilt from scratch on each call.
            PriceLists = new SortedList<Guid, PriceList>();

            if (Project.PriceListGuid.HasValue && ProjectPriceList != null)
            {
                ProjectPriceList = GetPriceListFromCacheOrService(Project.PriceListGuid.Value);
            }

            this.LoadTaskPriceList(RootNodes[0]);
        }

        protected internal PriceList GetPriceListFromCacheOrService(Guid value)
        {
            // With a cache present its answer is returned as is, and the services are not called.
            if (CacheManager != null)
            {
                return CacheManager.GetPriceListFromCache(value);
            }

            // cache nicht vorhanden, also a) dumm gelaufen,
            // oder b) befinden wir uns nicht im end-client kontext.
            // In diesem Fall laden wir die daten direkt vom service und erstellen
            // ein pricelist object daraus
            PriceListData data = PriceListBaseService.GetByGuid(value);
            // Without a cache, items and their assignments are loaded one service call per item,
            // so a list with 20 items costs 22 calls. An unknown guid yields null.
            if (data != null)
            {
                BinarySerializableList<PriceListItemData> items = PriceListItemBaseService.GetByPriceListGuid(value);
                List<PriceListItemAssignmentData> assignments = new List<PriceListItemAssignmentData>();
                foreach (PriceListItemData priceListItemData in items)
                {
                    assignments.AddRange((List<PriceListItemAssignmentData>)PriceListItemAssignmentBaseService.GetByPriceListItemGuid(priceListItemData.Guid));
                }

                return new PriceList(data, items, assignments);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Raises the <see cref="TaskAssigmentsChanged">TaskAssigmentsChanged</see> Event
        /// </summary>
        protected internal void OnTaskAssignmentsChanged(ProjectTask projectTask)
        {
            this.RaiseTaskAssigmentsChangedEvent(projectTask);
            this.RaiseChangedEvent();
        }

        /// <summary>
        /// Raises the <see cref="TaskChanged">TaskChanged</see> Event
        /// </summary>
        protected internal void OnTaskChanged(ProjectTask task, string propertyName, bool dataChanged)
        {
            this.RaiseTaskChangedEvent(task, propertyName);
            if (dataChanged)
            {
                this.RaiseChangedEvent();
            }
        }

        /// <summary>
        /// Raises the <see cref="TaskCreated">TaskCreated</see> Event
        /// </summary>
        protected internal void OnTaskCreated(ProjectTask task)
        {
            RaiseTaskCreatedEvent(task);
            this.RaiseChangedEvent();
        }

        /// <summary>
        /// Raises the <see cref="TaskMoved">TaskMoved</see> Event
        /// </summary>
        protected internal void OnTaskMoved(ProjectTask task)
        {
            RaiseTaskMovedEvent(task);
            this.RaiseChangedEvent();
        }

        /// <summary>
        /// Raises the <see cref="TaskRemoved">TaskRemoved</see> Event
        /// </summary>
        protected internal void OnTaskRemoved(ProjectTask task)
        {
            RaiseTaskRemovedEvent(task);
            this.RaiseChangedEvent();
        }

        /// <summary>
        /// Raises the <see cref="BeforeTaskRemovedMessage">BeforeTaskRemovedMessage</see> Event
        /// </summary>
        protected internal void OnBeforeTaskRemoved(ProjectTask task)
        {
            // The message returned by the event is discarded here.
            RaiseBeforeTaskRemovedEvent(task);
        }

        /// <summary>
        /// Raises the <see cref="Changed">Changed</see> Event
        /// </summary>
        public void RaiseChangedEvent()
        {
            // Every Changed raise marks the controller dirty, even with no subscribers.
            this.hasChanges = true;

            if (this.Changed != null)
            {
                this.Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the <see cref="BeforeTaskAssignmentsChanging">BeforeTaskAssignmentsChanging</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        protected internal void RaiseBeforeTaskAssigmentsChangingEvent(ProjectTask projectTask)
        {
            if (BeforeTaskAssignmentsChanging != null)
            {
                BeforeTaskAssignmentsChanging(this, projectTask);
            }
        }

        /// <summary>
        /// Raises the <see cref="AfterTaskAssignmentsChanged">AfterTaskAssignmentsChanged</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        protected internal void RaiseAfterTaskAssigmentsChangedEvent(ProjectTask projectTask)
        {
            if (AfterTaskAssignmentsChanged != null)
            {
                AfterTaskAssignmentsChanged(this, projectTask);
            }
        }

        /// <summary>
        /// Raises the <see cref="TaskAssigmentsChanged">TaskAssigmentsChanged</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        protected internal void RaiseTaskAssigmentsChangedEvent(ProjectTask projectTask)
        {
            // Costs and price are recalculated before subscribers run, so handlers see current
            // totals.
            projectTask.CalcCosts(true);
            projectTask.CalcPrice(true);

            if (TaskAssigmentsChanged != null)
            {
                TaskAssigmentsChanged(this, projectTask);
            }
        }

        /// <summary>
        /// Raises the <see cref="TaskChanged">TaskChanged</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        protected internal void RaiseTaskChangedEvent(ProjectTask projectTask, string propertyName)
        {
            if (TaskChanged != null)
            {
                TaskChanged(this, projectTask, propertyName);
            }
        }

        /// <summary>
        /// Raise the <see cref="TaskCreated">TaskCreated</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        protected internal void RaiseTaskCreatedEvent(ProjectTask projectTask)
        {
            if (TaskCreated != null)
            {
                TaskCreated(this, projectTask);
            }
        }

        /// <summary>
        /// Raises the <see cref="TaskMoved">TaskMoved</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        protected internal void RaiseTaskMovedEvent(ProjectTask projectTask)
        {
            if (TaskMoved != null)
            {
                TaskMoved(this, projectTask);
            }
        }

        /// <summary>
        /// Raises the <see cref="TaskRemoved">TaskRemoved</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        protected internal void RaiseTaskRemovedEvent(ProjectTask projectTask)
        {
            if (TaskRemoved != null)
            {
                TaskRemoved(this, projectTask);
            }
        }

        /// <summary>
        /// Raises the <see cref="AskForChange">AskForChange</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        public bool RaiseAskForChangeEvent(ProjectTask projectTask)
        {
            // With no subscriber a change is always allowed. With several subscribers, only the
            // last handler's answer is returned.
            if (AskForChange != null)
            {
                return AskForChange(this, projectTask);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Raises the <see cref="BeforeTaskRemovedMessage">BeforeTaskRemovedMessage</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        /// <returns>string message</returns>
        protected internal string RaiseBeforeTaskRemovedEvent(ProjectTask projectTask)
        {
            // With no subscriber the message is empty. With several subscribers, only the last
            // result counts.
            if (BeforeTaskRemovedMessage != null)
            {
                return BeforeTaskRemovedMessage(this, projectTask);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Raises the <see cref="BeforeTaskChangedMessage">BeforeTaskChangedMessage</see> Event
        /// </summary>
        /// <param name="projectTask">the task for event</param>
        /// <returns>string message</returns>
        protected internal string RaiseBeforeTaskChangedEvent(ProjectTask projectTask)
        {
            if (BeforeTaskChangedMessage != null)
            {
                return BeforeTaskChangedMessage(this, projectTask);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Setzt das Accept-Flag
        /// </summary>
        protected void AcceptChanges()
        {
            // Resets the change tracking: deleted nodes are forgotten, every task and link is
            // marked accepted, and both dirty flags are cleared. It should run only after the
            // update request has been stored.
            DeletedNodes.Clear();
            this.RootNodes[0].AcceptChanges(true);
            this.ProjectPriceListChanged = false;
            this.LinkController.AcceptChanges();
            this.hasChanges = false;
        }

        /// <summary>
        /// Adds an Items to the updateRequest
        /// </summary>
        /// <param name="updateRequest">List where the Items are pushed</param>
        /// <param name="task">the Task to process</param>
        private static void GetUpdateRequestAddItem(ProjectTaskUpdateRequest updateRequest, ProjectTask task)
        {
            // Tasks in any other state are not sent, but their assignments and children are still
            // walked. A task with no own change can still carry changed assignments.
            switch (task.State)
            {
                case EntityState.New:
                    updateRequest.ProjectTasks.NewObjects.Add(task.InternalData);
                    break;
                case EntityState.Modifed:
                    updateRequest.ProjectTasks.ChangedObjects.Add(task.InternalData);
                    break;
            }

            IList<ProjectTaskEmployeeAssigment> assigments = task.Assignments.EmployeeAssignments;
            foreach (ProjectTaskEmployeeAssigment employeeTask in assigments)
            {
                switch (employeeTask.State)
                {
                    case EntityState.New:
                        updateRequest.TaskRefEmployees.NewObjects.Add(employeeTask.InternalData);
                        break;
                    case EntityState.Modifed:
                        updateRequest.TaskRefEmployees.ChangedObjects.Add(employeeTask.InternalData);
                        break;
                }
            }

            // Deleted assignments are kept in separate lists, because removed items no longer show
            // up in EmployeeAssignments.
            foreach (ProjectTaskEmployeeAssigment employeeTask in task.Assignments.DeletedEmployeeAssignments)
            {
                updateRequest.TaskRefEmployees.DeletedObjects.Add(employeeTask.InternalData);
            }

            foreach (ProjectTaskActivityTypeAssigment atTask in task.Assignments.DeletedActivityTypeAssigment)
            {
                updateRequest.TaskRefActivityTypes.DeletedObjects.Add(atTask.InternalData);
            }

            IList<ProjectTaskActivityTypeAssigment> atAssigments = task.Assignments.ActivityTypeAssignments;
            foreach (ProjectTaskActivityTypeAssigment atTask in atAssigments)
            {
                switch (atTask.State)
                {
                    case EntityState.New:
                        updateRequest.TaskRefActivityTypes.NewObjects.Add(atTask.InternalData);
                        break;
                    case EntityState.Modifed:
                        updateRequest.TaskRefActivityTypes.ChangedObjects.Add(atTask.InternalData);
                        break;
                }

                // Employee-per-activity records are only reached through their activity
                // assignment. Records under a deleted activity assignment are not walked here.
                IList<ProjectTaskEmployeeActivityTypeAssigment> atEmps = atTask.EmployeeAssignments;
                for (int i = 0; i < atEmps.Count; i++)
                {
                    switch (atEmps[i].State)
                    {
                        case EntityState.New:
                            updateRequest.TaskActivityTypeRefEmployees.NewObjects.Add(atEmps[i].InternalData);
                            break;
                        case EntityState.Modifed:
                            updateRequest.TaskActivityTypeRefEmployees.ChangedObjects.Add(atEmps[i].InternalData);
                            break;
                    }
                }

                for (int i = 0; i < atTask.DeletedEmployeeAssignments.Count; i++)
                {
                    updateRequest.TaskActivityTypeRefEmployees.DeletedObjects.Add(
                        atTask.DeletedEmployeeAssignments[i].InternalData);
                }
            }


            // Depth-first, parent before children. A new parent therefore appears in NewObjects
            // ahead of its new children.
            for (int i = 0; i < task.ChildNodes.Count; i++)
            {
                GetUpdateRequestAddItem(updateRequest, task.ChildNodes[i]);
            }
        }

        private void LinkControllerLinkChanged(ProjectTaskLink task)
        {
            RaiseChangedEvent();
        }

        private void LoadPriceList(Guid priceListGuid)
        {
            // The indexer overwrites any entry, and a null result is stored as well.
            this.PriceLists[priceListGuid] = this.GetPriceListFromCacheOrService(priceListGuid);
        }

        private void LoadTaskPriceList(ProjectTask task)
        {
            // Tasks without their own price list are skipped, and their children are searched
            // instead.
            if (task.PriceListGuid != null)
            {
                if (!PriceLists.ContainsKey((Guid)task.PriceListGuid))
                {
                    this.LoadPriceList((Guid)task.PriceListGuid);
                }
            }

            for (int i = 0; i < task.ChildNodes.Count; i++)
            {
                LoadTaskPriceList(task.ChildNodes[i]);
            }
        }

        private void OnAssignmentControllerEmployeeAssignmentsChanged(object sender, ProjectEmployeeAssignment assignment)
        {
            RaiseChangedEvent();
        }

        private void OnpProjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.hasChanges = true;
            RaiseChangedEvent();
        }
    }
}
