namespace Prime.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Prime.Entities;
    using Prime.DataObjects;
    using Prime.Common;
    using Prime.ListObjects;
    using Prime.CacheInterfaces;
    using Prime.ServiceContracts;
    using Prime.Messaging;
    using Prime.Entities.ProjectControlling;
    using Prime.DataContracts;
    using Prime.ServiceContracts.Base;

    using ServiceContracts;



    /// <summary>
    /// Controlls tasks and assignments in a project.
    /// </summary>
    /// <remarks>
    /// Inherits all attributes, methods and events from the base implementation ProjectTaskControllerBase.
    /// Extends the controller with functionalities to handle budget informations as well.
    /// </remarks>

    public class ProjectTaskController : ProjectTaskControllerBase
    {
        public ProjectTaskController()
            : base(null, null, null, null)
        { }


        /// <summary>
        /// Administers budget information.
        /// </summary>
        public BudgetController BudgetController
        {
            get;
            set;
        }

        /// <summary>
        /// Gets all the tasks below and including the given task recursively.
        /// </summary>
        /// <param name="task">The current task element.</param>
        /// <param name="list">An in/out parameter, containing the tasks at last.</param>
        /// <returns>A list containing all tasks below and including the given task recursively.</returns>
        public List<ProjectTask> GetAllTasks(ProjectTask task, ref List<ProjectTask> list)
        {
            // The given task is added before its children, giving pre-order. Children without
            // children are added directly, and children with children are added by the recursive
            // call. The same list instance is filled and returned.
            list.Add(task);
            for (int i = 0; i < task.ChildNodes.Count; i++)
            {
                if (task.ChildNodes[i].HasChilds)
                {
                    list = GetAllTasks(task.ChildNodes[i], ref list);
                }
                else
                {
                    list.Add(task.ChildNodes[i]);
                }
            }

            return list;
        }


        /// <summary>
        /// Gets a list with all modified project task descriptions.
        /// </summary>
        /// <returns>A list with all modified project task descriptions.</returns>
        public List<ProjectTaskDescription> GetChangedTaskDescriptions()
        {
            List<ProjectTaskDescription> list = new List<ProjectTaskDescription>();

            foreach (ProjectTaskDescription pd in ProjectTaskDescriptionList.Values)
            {
                // Only new or modified descriptions are returned. Unchanged and any other states
                // are left out. With no changes the list is empty, never null.
                if (pd.State == EntityState.New || pd.State == EntityState.Modifed)
                {
                    list.Add(pd);
                }
            }

            return list;
        }


        /// <summary>
        /// Gets the maximum count of levels.
        /// </summary>
        /// <param name="task">The current task element.</param>
        /// <param name="level">The current level.</param>
        /// <returns>The maximum count of levels.</returns>
        public int GetMaxLevelCount(ProjectTask task, int level)
        {
            // The result is never below the level passed in. For example, a start level of 0, a
            // root at level 0 and a deepest child at level 3 give 3, while a start level of 5
            // gives 5.
            if (level < task.Level)
            {
                level = task.Level;
            }

            for (int i = 0; i < task.ChildNodes.Count; i++)
            {
                level = GetMaxLevelCount(task.ChildNodes[i], level);
            }

            return level;
        }

        /// <summary>
        /// Gets the count of tasks below and including the given task recursively.
        /// </summary>
        /// <param name="task">The current task element.</param>
        /// <param name="count">The current count.</param>
        /// <param name="toBeCountedGuids">Guids to count when found.</param>
        /// <returns>The count of tasks below and including the given task recursively.</returns>
        public int GetTaskCount(ProjectTask task, int count, List<Guid> toBeCountedGuids)
        {
            // Only tasks whose Guid is in toBeCountedGuids are counted, not every task in the
            // subtree. Each task counts at most once, however often its Guid appears in the list.
            // An empty list gives back the start count.
            if (toBeCountedGuids.Contains(task.Guid))
            {
                count++;
            }

            for (int i = 0; i < task.ChildNodes.Count; i++)
            {
                count = GetTaskCount(task.ChildNodes[i], count, toBeCountedGuids);
            }
            return count;
        }



        /// <summary>
        /// Loads the presentation controller with project data from DB.
        /// </summary>
        /// <param name="projectId">Identifier of the project to be loaded from DB.</param>
        /// <param name="tasksAutoCalcDefault">Whether tasks auto calculation is to be turned on.</param>
        /// <param name="settings">Prime settings to use in calculations.</param>
        /// <param name="employeeList">Cached list containing all the employees in the system.</param>
        /// <param name="employeeContractList">Cached list containing all the employee contract settings in system.</param>
        /// <param name="cacheManager">Cache control per session.</param>
        /// <param name="projectService">Service to be used.</param>
        /// <param name="initializedProjectTaskService">Service to be used.</param>
        /// <param name="budgetService">Service to be used.</param>
        /// <param name="listService">Service to be used.</param>
        /// <param name="priceListBaseService">Service to be used.</param>
        /// <param name="priceListItemBaseService">Service to be used.</param>
        /// <param name="priceListItemAssignmentBaseService">Service to be used.</param>
        public void Load(int projectId, bool tasksAutoCalcDefault, PrimeSettingsData settings, Dictionary<int, EmployeeData> employeeList, Dictionary<int, EmployeeContractSettingsData> employeeContractList, ICacheManager cacheManager, IProjectService projectService, IProjectTaskService initializedProjectTaskService, IBudgetService budgetService, IListService listService, IPriceListBaseService priceListBaseService, IPriceListItemBaseService priceListItemBaseService, IPriceListItemAssignmentBaseService priceListItemAssignmentBaseService)
        {
            this.ListService = listService;
            this.CacheManager = cacheManager;

            this.ProjectTaskService = initializedProjectTaskService;
            this.PriceListBaseService = priceListBaseService;
            this.PriceListItemBaseService = priceListItemBaseService;
            this.PriceListItemAssignmentBaseService = priceListItemAssignmentBaseService;

            this.TasksAutoCalcDefault = tasksAutoCalcDefault;

            ProjectTaskControllerData projectTaskControllerData = this.ProjectTaskService.GetProjectTaskControllerData(projectId);

            // No price list is loaded when the project has none assigned. Initialize then receives
            // null.
            PriceList pricelist = projectTaskControllerData.Project.PriceListGuid.HasValue ? GetPriceListFromCacheOrService(projectTaskControllerData.Project.PriceListGuid.Value) : null;

            this.Initialize(projectTaskControllerData.Project, projectTaskControllerData.Customer, projectTaskControllerData.ProjectTasks,
                projectTaskControllerData.TaskEmployeeAssigments, projectTaskControllerData.TaskActivityTypeAssignments,
                projectTaskControllerData.EmployeeActivityTypeAssignments, projectTaskControllerData.ProjectTaskLinks, settings, pricelist);

            this.ProjectAssignmentsController = new ProjectAssignmentsController(this, projectService);
            this.ProjectAssignmentsController.Init(employeeList, projectTaskControllerData, settings, employeeContractList);

            // The budget controller and all task event handlers are wired only when a cache
            // manager is given. The handlers call BudgetController without a null check, so they
            // must never be attached without it.
            if (cacheManager != null)
            {
                this.BudgetController = new BudgetController(-1, projectTaskControllerData.Project.Id, true, cacheManager,
                    budgetService, projectService, projectTaskControllerData.Project.CustomerId);

                // The task cache for this project is refreshed before the budget data is
                // initialised from the tree.
                cacheManager.ProjectTaskCache.Refresh1(projectTaskControllerData.Project.Id, true);

                List<ProjectTask> tasks = new List<ProjectTask>();

                // GetAllTasks walks the tree in pre-order starting with the root, so the root task
                // is part of the dictionary too.
                tasks = this.GetAllTasks(this.RootTask, ref tasks);

                Dictionary<Guid, ProjectTask> taskDict = new Dictionary<Guid, ProjectTask>();

                foreach (ProjectTask t in tasks)
                {
                    // Dictionary.Add throws on a repeated Guid, so every task in the tree must
                    // have a distinct Guid for loading to succeed.
                    taskDict.Add(t.Guid, t);
                }

                this.BudgetController.InitializeData(taskDict, false);

                this.TaskCreated += new ProjectTaskControllerBase.ProjectTaskDelegate(this.ProjectTaskControllerTaskCreated);
                this.TaskRemoved += new ProjectTaskControllerBase.ProjectTaskDelegate(this.ProjectTaskControllerTaskRemoved);
                this.TaskChanged += new ProjectTaskControllerBase.ProjectTaskChangedDelegate(this.ProjectTaskControllerTaskChanged);
                this.BeforeTaskRemovedMessage += new ProjectTaskControllerBase.ProjectTaskQueryDelegate(ProjectTaskControllerBeforeTaskRemoved);
                this.BeforeTaskChangedMessage += new ProjectTaskControllerBase.ProjectTaskQueryDelegate(ProjectTaskControllerBeforeTaskChanged);

                // Budget property changes are forwarded as a change of this controller, so
                // listeners see budget edits as unsaved changes too.
                this.BudgetController.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(RaiseChangedEvent);
            }
            // Price lists are initialised before RecalcAll, so the recalculation can use them.
            this.InitPriceLists();
            this.RecalcAll();
        }


        /// <summary>
        /// Initializes/loads the instance of ProjectTaskController with a new project.
        /// Project and customer are passed to the method.
        /// </summary>
        /// <param name="project">Project entity data.</param>
        /// <param name="settings">Prime settings entity.</param>
        /// <param name="employeeList">Cached list containing all the employees in the system.</param>
        /// <param name="employeeContractList">Cached list containing all the employee contract settings in system.</param>
        /// <param name="initializedProjectTaskService">Service to be used.</param>
        /// <param name="priceListBaseService">Service to be used.</param>
        /// <param name="priceListItemBaseService">Service to be used.</param>
        /// <param name="priceListItemAssignmentBaseService">Service to be used.</param>
        /// <remarks><paramref name="settings"/> is converted to internal data structure, since it is no longer of use in the library.</remarks>
        public void LoadWithNewProject(Project project, PrimeSettings settings, Dictionary<int, EmployeeData> employeeList, Dictionary<int, EmployeeContractSettingsData> employeeContractList, IProjectTaskService initializedProjectTaskService,
            IPriceListBaseService priceListBaseService, IPriceListItemBaseService priceListItemBaseService, IPriceListItemAssignmentBaseService priceListItemAssignmentBaseService)
        {
            this.primeSettings = settings.GetInternalData();

            this.ProjectTaskService = initializedProjectTaskService;
            this.PriceListBaseService = priceListBaseService;
            this.PriceListItemBaseService = priceListItemBaseService;
            this.PriceListItemAssignmentBaseService = priceListItemAssignmentBaseService;
            this.Project = project;

            // This reads this.CacheManager, which this method does not set, so the property must
            // already hold a cache manager when it is called.
            CustomerData cd = this.CacheManager.CustomerCache.TryGetByKey(project.CustomerId, true, true);

            if (cd == null)
            {
                // A missing customer stops loading before any root task or assignment controller
                // is created.
                throw new Prime.Exceptions.EntityNotFoundException(string.Format("Customer with id {0} could not be found.", project.CustomerId));
            }
            else
            {
                Customer = new Customer(cd);
            }

            ProjectTaskData root = DataObjectExtensions.CreateDefaultProjectTaskData();
            root.IsRoot = true;
            root.ProjectId = this.Project.Id;
            root.IsHidden = true;
            // The hidden root is named after the project in angle brackets, e.g. project "Alpha"
            // gives "<Alpha>".
            root.Name = string.Format("<{0}>", project.Name);
            this.HoursPerDay = settings.HoursPerDay;

            // The hidden root is the only task of a new project. PrepareNewProjectForSave relies
            // on the stored project holding just this one task.
            this.RootNodes.Add(new Prime.Entities.ProjectControlling.ProjectTask(root, this));

            this.AssignmentController = new ProjectAssignmentsController(this, null);
            this.AssignmentController.Init(employeeList, settings.GetInternalData(), employeeContractList);
            this.AssignmentController.Projects.Add(this.Project.Id, this.Project);

            // The current assignments are recorded as originals, so only changes made after this
            // point count as modifications.
            this.AssignmentController.UpdateOriginals();

            // A new project starts with an empty link list.
            this.LinkController = new ProjectTaskLinkController(this, new List<ProjectTaskLink>());
        }


        /// <summary>
        /// Prepares the already initialized controller to save a new project to the system.
        /// </summary>
        /// <param name="cacheManager">Cache control per session.</param>
        /// <param name="projectService">Service to be used.</param>
        /// <param name="customerService">Service to be used.</param>
        /// <param name="initializedProjectTaskService">Service to be used.</param>
        /// <param name="settings">Prime settings data instance to be used.</param>
        /// <param name="newProjectId">The project id to use as the controllers initialization data.</param>
        /// <param name="userId">Id of the user doing the modifications.</param>
        /// <returns>Returns true if the preparations are done or false if nothing is being done.</returns>
        public bool PrepareNewProjectForSave(ICacheManager cacheManager, IProjectService projectService, ICustomerService customerService, IProjectTaskService initializedProjectTaskService, PrimeSettingsData settings, int newProjectId, int userId)
        {
            // A negative id marks a project built by LoadWithNewProject that has not been stored
            // yet. Any other id returns false without touching services or caches.
            if (this.Project.Id < 0)
            {
                // The new project is locked for the user before its data is read back, so the
                // following cache reads and the later save work on a locked project.
                projectService.LockProject(newProjectId, userId);
                ProjectData projectData = cacheManager.ProjectCache.TryGetByKey(newProjectId, true, true);
                if (projectData == null)
                {
                    throw new Prime.Exceptions.EntityNotFoundException(string.Format("Project with id {0} could not be found.", newProjectId));
                }
                else
                {
                    this.Project = new Project(projectData, settings);

                    CustomerData cd = cacheManager.CustomerCache.TryGetByKey(projectData.CustomerId, true, true);
                    if (cd == null)
                    {
                        throw new Prime.Exceptions.EntityNotFoundException(string.Format("Customer with id {0} could not be found.", projectData.CustomerId));
                    }
                    else
                    {
                        this.Customer = new Customer(cd);
                    }
                    // The task cache is refreshed first so that Get1 reflects the tasks the
                    // service created with the project, not an earlier empty state.
                    cacheManager.ProjectTaskCache.Refresh1(this.Project.Id, true);

                    List<ProjectTaskData> tasks = cacheManager.ProjectTaskCache.Get1(this.Project.Id);

                    // A new project is expected to hold exactly its root task. More than one task
                    // means the id belongs to a project with content, and applying it would
                    // overwrite that tree. An empty list is not guarded and fails at tasks[0].
                    if (tasks.Count > 1)
                    {
                        throw new InvalidOperationException("Not a new project.");
                    }

                    // The stored root task is applied so the in-memory tree takes over the real
                    // ids of the saved project before Save builds its request.
                    this.ApplyProject(tasks[0]);
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Saves the current instance of the controller.
        /// </summary>
        /// <param name="cacheManager">Cache control per session.</param>
        /// <param name="projectService">Service to be used.</param>
        /// <param name="initializedProjectTaskService">Service to be used.</param>
        /// <param name="customerService">Service to be used.</param>
        /// <param name="settings">Prime settings data instance to be used.</param>
        /// <param name="newProjectId">The project id to use as the controllers initialization data.</param>
        /// <param name="userId">Id of the user doing the modifications.</param>
        /// <returns>The id of the project of the related update request and any reservation id currring from the update request as a tuple.</returns>
        public Tuple<int, ProjectInsertResult> Save(ICacheManager cacheManager, IProjectService projectService, IProjectTaskService initializedProjectTaskService, ICustomerService customerService, PrimeSettingsData settings, int newProjectId, int userId)
        {
            // Only a project that is still unsaved (negative id) is saved here. For an existing
            // project the caller gets (-1, null) and nothing is written, so call the parameterless
            // Save for those.
            if (PrepareNewProjectForSave(cacheManager, projectService, customerService, initializedProjectTaskService, settings, newProjectId, userId))
            {
                return Save();
            }
            else
            {
                return new Tuple<int, ProjectInsertResult>(-1, null);
            }
        }

        /// <summary>
        /// Saves the current instance of the controller.
        /// </summary>
        /// <returns>The id of the project of the related update request and any reservation id currring from the update request as a tuple.</returns>
        public Tuple<int, ProjectInsertResult> Save()
        {
            // Positions are recalculated before the totals, and both are recalculated before the
            // request is built, so the request carries current order and values.
            this.RecalcPositions();
            this.RecalcAll();

            ProjectTaskUpdateRequest request = this.GetUpdateRequest(); ;

            if (this.BudgetController != null)
            {
                // The budget changes travel inside the same update request as the tasks, so both
                // are sent in one service call.
                request.BudgetUpdateMessage = this.BudgetController.GetUpdateMessage();
            }

            // If Update throws, AcceptChanges below is never reached, so the pending changes stay
            // marked and a later Save can send them again.
            Tuple<int, ProjectInsertResult> response = this.ProjectTaskService.Update(request);

            // 1 means the service refused the request and stored nothing, the budget changes in
            // it included, so nothing is reset and a later Save sends the changes again.
            if (response.Item1 == 1)
            {
                return response;
            }

            if (this.BudgetController != null)
            {
                // The budget controller is told about the save only after the service update has
                // returned.
                this.BudgetController.Save(false, this.Project.Id, false);
            }

            // Change states are reset only after the service accepted the request. Resetting
            // earlier would lose the record of what still needs saving.
            this.AcceptChanges();

            if (this.AssignmentController != null)
            {
                this.AssignmentController.AcceptChanges();
            }

            if (this.CacheManager != null)
            {
                // The task cache is reloaded from the service so other readers see the saved tree,
                // including ids assigned during the update.
                this.CacheManager.ProjectTaskCache.Refresh1(request.ProjectId, true);

                if (request.ProjectAssignments != null)
                {
                    this.CacheManager.UpdateProjectAssignments(request.ProjectAssignments);
                }
            }
            return response;
        }


        /// <summary>
        /// Calls tasks to ask, whether it may be deleted or not.
        /// </summary>
        /// <param name="selectedTask">The current project task.</param>
        /// <returns>A string containing the message of the callback.</returns>
        public string BeforeDelete(ProjectTask selectedTask)
        {
            return this.RaiseBeforeTaskRemovedEvent(selectedTask);
        }

        /// <summary>
        /// Calls tasks to ask, whether it may be changed or not.
        /// </summary>
        /// <param name="selectedTask">The current project task.</param>
        /// <returns>A string containing the message of the callback.</returns>
        public string GetChangeMessage(ProjectTask selectedTask)
        {
            return this.RaiseBeforeTaskChangedEvent(selectedTask);
        }

        /// <summary>
        /// Calls tasks to ask, whether it may be changed or not.
        /// </summary>
        /// <param name="selectedTask">The current project task.</param>
        /// <returns>True, if changed otherwise false.</returns>
        public bool InvokeAskForChange(ProjectTask selectedTask)
        {
            return this.RaiseAskForChangeEvent(selectedTask);
        }

        /// <summary>
        /// Just to give an entry point for outer as well.
        /// </summary>
        /// <param name="sender">Project Task sender.</param>
        /// <param name="e">Event arguments.</param>
        private void RaiseChangedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.RaiseChangedEvent();
        }


        /// <summary>
        /// Calls the budget controllers callback when a task is about to be removed.
        /// </summary>
        /// <param name="sender">Project Task controller sender.</param>
        /// <param name="task">The affected project task.</param>
        /// <returns>A string containing the message of the callback..</returns>
        string ProjectTaskControllerBeforeTaskRemoved(object sender, ProjectTask task)
        {
            // This is attached only in Load when a cache manager exists, so BudgetController is
            // set whenever it runs. The budget controller's message decides whether removal is
            // allowed.
            return this.BudgetController.BeforeTaskRemoved(task);
        }

        /// <summary>
        /// Calls the budget controllers callback when a task is about to be changed.
        /// </summary>
        /// <param name="sender">Project Task controller sender.</param>
        /// <param name="task">The affected project task.</param>
        /// <returns>A string containing the message of the callback..</returns>
        string ProjectTaskControllerBeforeTaskChanged(object sender, ProjectTask task)
        {
            return this.BudgetController.BeforeTaskChanged(task);
        }


        /// <summary>
        /// Calls the budget controllers callback when a task is changed.
        /// </summary>
        /// <param name="sender">Project Task controller sender.</param>
        /// <param name="task">The affected project task.</param>
        private void ProjectTaskControllerTaskChanged(object sender, ProjectTask task, string propertyName)
        {
            // The property name is passed on so the budget controller can react only to the
            // properties that affect budget data.
            this.BudgetController.TaskChanged(propertyName, task);
        }

        /// <summary>
        /// Calls the budget controllers callback when a task is created.
        /// </summary>
        /// <param name="sender">Project Task controller sender.</param>
        /// <param name="task">The affected project task.</param>
        private void ProjectTaskControllerTaskCreated(object sender, ProjectTask task)
        {
            this.BudgetController.AddTask(task);
        }

        /// <summary>
        /// Calls the budget controllers callback when a task is removed.
        /// </summary>
        /// <param name="sender">Project Task controller sender.</param>
        /// <param name="task">The affected project task.</param>
        private void ProjectTaskControllerTaskRemoved(object sender, ProjectTask task)
        {
            this.BudgetController.RemoveTask(task);
        }


        /// <summary>
        /// Loads the time records of the project.
        /// </summary>
        /// <param name="withCosts">With or without costs</param>
        /// <returns>A list of time entry extended items.</returns>
        public List<TimeEntryListExtendedData> LoadTimeRecords(bool withCosts)
        {
            // Uses the list service set in Load. A controller set up only by LoadWithNewProject
            // has no list service set here.
            return this.ListService.GetTimeEntryListExtendedByProjectId(this.Project.Id, withCosts);
        }
    }
}
