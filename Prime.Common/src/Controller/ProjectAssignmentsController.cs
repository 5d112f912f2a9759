/*
 * Keeps an editable, in-memory copy of which employees and activity types are assigned to which
 * projects, and turns edits into an update request for the project service. Init supplies
 * employees, settings and contract data; LoadProjects or the task-data Init overload then fills
 * the per-project collections through ApplyData, which also records a cloned baseline. Edit
 * methods change the live collections, set HasChanges and, for employee adds and removals, raise
 * UpdateControls. GetUpdateRequest compares the live collections with the baseline, and
 * AcceptChanges makes the current state the new baseline. Clone and UpdateByNewController copy
 * this state between controller instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Exceptions;
using Prime.Messaging;
using Prime.ServiceContracts;
using Prime.DataContracts;

namespace Prime.Controller
{
    public class ProjectAssignmentsController
    {
        /// <summary>
        /// Number of projects found locked by another employee during the latest LoadProjects call;
        /// InvalidLocks keeps growing across calls.
        /// </summary>
        public int NewInvalidCount { get; set; }
        public List<int> InvalidLocks { get; set; }
        public string InvalidLocksMessage { get; set; }
        public string InvalidLockMessage { get; set; }
        public List<int> SelectedEmployees { get; set; }
        public List<int> SelectedProjectIds { get; set; }
        public Dictionary<int, EmployeeData> Employees { get; set; }
        public Dictionary<int, Project> Projects { get; set; }
        private readonly IProjectService projectService;
        public ProjectTaskController ProjectTaskController { get; set; }
        public BindingList<ProjectAssignmentProperties> DataSource { get; set; }
        public bool IsUpdating { get; set; }
        public Dictionary<int, List<int>> TaskAssignments { get; set; }
        public Dictionary<int, ProjectLockResult> LockResult { get; set; }
        /// <summary>
        /// Live employee assignments per project id, each SortedList keyed by employee id, so
        /// iteration runs in ascending employee order.
        /// </summary>
        public Dictionary<int, SortedList<int, ProjectEmployeeAssignment>> EmployeeAssignments { get; set; }
        /// <summary>
        /// Live activity type assignments per project id, keyed by the entry's
        /// GetProjectAssignmentKey string, which is how duplicates are detected.
        /// </summary>
        public Dictionary<int, Dictionary<string, ProjectEmployeeActivityTypeData>> ActivityTypeAssigments { get; set; }
        public bool HasChanges { get; set; }

        /// <summary>
        /// Returns the cache handed to Init, so it is null until Init has run.
        /// </summary>
        public Dictionary<int, EmployeeContractSettingsData> EmployeeContracts
        {
            get
            {
                return employeeContracts;
            }
        }

        /// <summary>
        /// Baseline snapshots used by GetUpdateRequest; they hold clones, so later edits to the
        /// live entries do not alter them. They stay null until ApplyData or UpdateOriginals runs.
        /// </summary>
        private Dictionary<int, SortedList<int, ProjectEmployeeAssignment>> originalEmployeeAssignments;
        private Dictionary<int, Dictionary<string, ProjectEmployeeActivityTypeData>> originalActivityTypeAssigments;
        private PrimeSettingsData primeSettings;
        private Dictionary<int, EmployeeContractSettingsData> employeeContracts;
        /// <summary>
        /// Only the dictionaries the loading code adds to are created here; Employees,
        /// SelectedProjectIds and SelectedEmployees must be assigned by the caller before
        /// LoadProjects or AddEmployee use them.
        /// </summary>
        public ProjectAssignmentsController(ProjectTaskController taskController, IProjectService initializedProjectService)
        {
            projectService = initializedProjectService;
            ProjectTaskController = taskController;
            InvalidLocks = new List<int>();
            Projects = new Dictionary<int, Project>();
            TaskAssignments = new Dictionary<int, List<int>>();
            LockResult = new Dictionary<int, ProjectLockResult>();
            EmployeeAssignments = new Dictionary<int, SortedList<int, ProjectEmployeeAssignment>>();
            ActivityTypeAssigments = new Dictionary<int, Dictionary<string, ProjectEmployeeActivityTypeData>>();
        }

        public delegate void VoidDelegate(bool setCheck);

        public delegate void ProjectEmployeeAssignmentDelegate(object sender, ProjectEmployeeAssignment assignment);

        public event VoidDelegate UpdateControls;

        /// <summary>
        /// Must run before AddEmployee, because that method reads both Employees and the contract
        /// cache.
        /// </summary>
        public void Init(Dictionary<int, EmployeeData> employeeList, PrimeSettingsData currentPrimeSettings, Dictionary<int, EmployeeContractSettingsData> employeeContractCache)
        {
            primeSettings = currentPrimeSettings;
            employeeContracts = employeeContractCache;
            Employees = employeeList;
        }

        /// <summary>
        /// Projects.Add throws if this project id is already loaded. On a fresh controller the
        /// baseline is still null, so ApplyData snapshots everything loaded here.
        /// </summary>
        public void Init(Dictionary<int, EmployeeData> employeeList, ProjectTaskControllerData data, PrimeSettingsData currentPrimeSettings, Dictionary<int, EmployeeContractSettingsData> employeeContractList)
        {
            Init(employeeList, currentPrimeSettings, employeeContractList);
            Projects.Add(data.Project.Id, new Project(data.Project, primeSettings));
            ApplyData(new List<int> { data.Project.Id }, data.ProjectAssigments);
        }

        /// <summary>
        /// Loads only the selected projects that are not yet in Projects and not already known as
        /// locked; e.g. selected {1,2,3}, Projects holding 1 and InvalidLocks holding 3 gives a
        /// request for {2}.
        /// </summary>
        public void LoadProjects(int callingEmployee)
        {
            var sel = new List<int>();

            foreach (var element in SelectedProjectIds)
            {
                if (!Projects.ContainsKey(element))
                {
                    sel.Add(element);
                }
            }

            foreach (var element in InvalidLocks)
            {
                sel.Remove(element);
            }

            // Data is fetched only when no task controller is attached; otherwise the call does
            // nothing.
            if (ProjectTaskController == null)
            {
                var data = projectService.GetProjectAssignments(sel, callingEmployee);
                foreach (EmployeLockListItem element in data.Locks)
                {
                    // LockResult.Add throws if a project id returned here already has a lock
                    // entry.
                    LockResult.Add(element.Item1, element.Item2);
                }
                foreach (ProjectData element in data.Projects)
                {
                    Projects.Add(element.Id, new Project(element, primeSettings));
                }
                NewInvalidCount = 0;
                InvalidLocksMessage = "Die Zuweisungen können nicht berabeitet werden, da folgende Projekte durch andere Mitarbeiter gesperrt sind" + Environment.NewLine;
                InvalidLockMessage = "Die Zuweisungen des Projekts '{0}' können nicht berabeitet werden, da das Projekt durch den Mitarbeiter '{1}' gesperrt ist";
                // Every selected project whose lock belongs to a different employee is marked
                // invalid. The lock owner's id must be present in Employees for the message lookup
                // to succeed.
                foreach (var element in SelectedProjectIds)
                {
                    if (LockResult.ContainsKey(element))
                    {
                        if (LockResult[element].UserId != callingEmployee)
                        {
                            InvalidLocks.Add(element);
                            EmployeeData empl = Employees[LockResult[element].UserId.Value];
                            InvalidLocksMessage += Projects[element].Name + " gesperrt durch " + empl + Environment.NewLine;
                            // InvalidLockMessage is filled in with the project name and the lock
                            // owner.
                            InvalidLockMessage = String.Format(InvalidLockMessage, Projects[element].Name, empl);
                            NewInvalidCount++;
                        }
                    }
                }

                // Make sure we don't apply data on a project that is not editable
                foreach (var element in InvalidLocks)
                {
                    // Removing the invalid ids from all three collections keeps ApplyData and
                    // later loads from touching those projects.
                    LockResult.Remove(element);
                    SelectedProjectIds.Remove(element);
                    sel.Remove(element);
                }
                ApplyData(sel, data);
            }
        }

        /// <summary>
        /// Creates empty buckets for each id in filtered; Dictionary.Add throws if any of them
        /// already exists. Every employee, activity type and task entry in data must belong to one
        /// of those projects, otherwise the indexer throws KeyNotFoundException.
        /// </summary>
        public void ApplyData(List<int> filtered, ProjectAssignmentData data)
        {
            foreach (var element in filtered)
            {
                TaskAssignments.Add(element, new List<int>());
                EmployeeAssignments.Add(element, new SortedList<int, ProjectEmployeeAssignment>());
                ActivityTypeAssigments.Add(element, new Dictionary<string, ProjectEmployeeActivityTypeData>());
            }

            foreach (ProjectRefEmployeeData element in data.EmployeeAssignments)
            {
                // Each assignment is built with this controller passed in as an argument.
                var pea = new ProjectEmployeeAssignment(this, element);
                EmployeeAssignments[pea.ProjektId].Add(pea.EmployeeId, pea);
            }
            foreach(var element in data.ActivityTypeAssigments)
            {
                ActivityTypeAssigments[element.ProjectId].Add(element.GetProjectAssignmentKey(), element);
            }

            foreach (TaskEmployeeAssignmentListData element in data.Tasks)
            {
                TaskAssignments[element.ProjectId].Add(element.EmployeeId);
            }

            // On the first load the whole state becomes the baseline. On later loads only the
            // newly added projects are snapshotted, so unsaved edits on projects loaded earlier
            // still show up as differences in GetUpdateRequest.
            if (originalEmployeeAssignments == null || originalActivityTypeAssigments == null)
            {
                UpdateOriginals();
            }
            else
            {
                foreach (var element in filtered)
                {
                    originalEmployeeAssignments[element] = new SortedList<int, ProjectEmployeeAssignment>();
                    foreach (var ea in EmployeeAssignments[element])
                    {
                        originalEmployeeAssignments[element].Add(ea.Key, ea.Value.Clone(this));
                    }
                    originalActivityTypeAssigments[element] = new Dictionary<string, ProjectEmployeeActivityTypeData>();
                    foreach (var ea in ActivityTypeAssigments[element])
                    {
                        originalActivityTypeAssigments[element].Add(ea.Key, (ProjectEmployeeActivityTypeData)ea.Value.Clone());
                    }
                }
            }
        }

        /// <summary>
        /// Always passes false as setCheck; does nothing when no handler is subscribed.
        /// </summary>
        public void RaiseUpdateControls()
        {
            if (UpdateControls != null)
            {
                UpdateControls(false);
            }
        }

        public bool IsEmployeeAssigned(int projectId, int employeeId)
        {
            return EmployeeAssignments.ContainsKey(projectId) && 
                   EmployeeAssignments[projectId].ContainsKey(employeeId);
        }

        public ProjectEmployeeAssignment GetEmployeeAssignment(int projectId, int employeeId)
        {
            if (EmployeeAssignments.ContainsKey(projectId) && 
                EmployeeAssignments[projectId].ContainsKey(employeeId))
            {
                return EmployeeAssignments[projectId][employeeId];
            }
            return null;
        }

        /// <summary>
        /// Scans every entry of the project linearly and returns an empty list when the project is
        /// unknown.
        /// </summary>
        public IList<Guid> GetEmployeeActivityTypeAssigments(int projectId, int employeeId)
        {
            var ret = new List<Guid>();
            if(ActivityTypeAssigments.ContainsKey(projectId))
            {
                foreach(var kvp in ActivityTypeAssigments[projectId])
                {
                    if (kvp.Value.EmployeeId == employeeId)
                        ret.Add(kvp.Value.ActivityTypeGuid);
                }
            }
            return ret;
        }

        /// <summary>
        /// Idempotent: an existing assignment is returned unchanged, without setting HasChanges or
        /// raising UpdateControls.
        /// </summary>
        public ProjectEmployeeAssignment AddEmployee(int projectId, int employeeId)
        {
            ProjectEmployeeAssignment ret = GetEmployeeAssignment(projectId, employeeId);

            if (ret != null)
            {
                return ret;
            }

            EmployeeData emp = null;
            if (!Employees.TryGetValue(employeeId, out emp))
            {
                // Employees must hold the id, so only employees supplied through Init can be
                // assigned.
                throw new EntityNotFoundException(string.Format("Employee with id {0} could not be found.", employeeId));
            }
            if (!EmployeeAssignments.ContainsKey(projectId))
            {
                EmployeeAssignments.Add(projectId, new SortedList<int, ProjectEmployeeAssignment>());
            }

            // Employees without an entry in the contract cache get a null contract.
            ret = new ProjectEmployeeAssignment(this, emp, projectId, employeeContracts.ContainsKey(employeeId) ? employeeContracts[employeeId] : null);

            EmployeeAssignments[projectId].Add(ret.EmployeeId, ret);

            HasChanges = true;

            RaiseUpdateControls();

            return ret;
        }

        /// <summary>
        /// Allowed only when the employee is already assigned to the project, the project is
        /// Bookable, and either the assignment can book the project or the project is hidden.
        /// Projects[projectId] is read only once the assignment exists, and it throws if the
        /// project is not in Projects. Returns false for a duplicate key.
        /// </summary>
        public bool AddActivityTypeAssigment(int projectId, int employeeId, Guid activityTypeGuid)
        {
            if(EmployeeAssignments.ContainsKey(projectId) &&
                EmployeeAssignments[projectId].ContainsKey(employeeId) &&
                (EmployeeAssignments[projectId][employeeId].CanBookProject || Projects[projectId].IsHidden) &&
                Projects[projectId].Bookable)
            {
                var aa = new ProjectEmployeeActivityTypeData { EmployeeId = employeeId, ActivityTypeGuid = activityTypeGuid, ProjectId = projectId };
                if (!ActivityTypeAssigments.ContainsKey(projectId))
                    ActivityTypeAssigments.Add(projectId, new Dictionary<string, ProjectEmployeeActivityTypeData>());
                if (!ActivityTypeAssigments[projectId].ContainsKey(aa.GetProjectAssignmentKey()))
                {
                    ActivityTypeAssigments[projectId].Add(aa.GetProjectAssignmentKey(), aa);
                    HasChanges = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same preconditions as AddActivityTypeAssigment; returns false when the key is not
        /// present, and HasChanges is left untouched in that case.
        /// </summary>
        public bool RemoveActivityTypeAssigment(int projectId, int employeeId, Guid activityTypeGuid)
        {
            if (EmployeeAssignments.ContainsKey(projectId) &&
                EmployeeAssignments[projectId].ContainsKey(employeeId) &&
                (EmployeeAssignments[projectId][employeeId].CanBookProject || Projects[projectId].IsHidden) &&
                Projects[projectId].Bookable)
            {
                var aa = new ProjectEmployeeActivityTypeData { EmployeeId = employeeId, ActivityTypeGuid = activityTypeGuid, ProjectId = projectId };
                if (ActivityTypeAssigments.ContainsKey(projectId) &&
                    ActivityTypeAssigments[projectId].ContainsKey(aa.GetProjectAssignmentKey()))
                {
                    ActivityTypeAssigments[projectId].Remove(aa.GetProjectAssignmentKey());
                    HasChanges = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes all of the employee's activity types on the project and returns true only if at
        /// least one entry was removed.
        /// </summary>
        public bool RemoveActivityTypeAssigments(int projectId, int employeeId)
        {
            if (EmployeeAssignments.ContainsKey(projectId) &&
                EmployeeAssignments[projectId].ContainsKey(employeeId) &&
                (EmployeeAssignments[projectId][employeeId].CanBookProject || Projects[projectId].IsHidden) &&
                Projects[projectId].Bookable)
            {
                if (ActivityTypeAssigments.ContainsKey(projectId))
                {
                    // Keys are collected first because removing from a Dictionary while
                    // enumerating it throws InvalidOperationException.
                    var remove = new List<string>();
                    foreach (var kvp in ActivityTypeAssigments[projectId])
                    {
                        if (kvp.Value.EmployeeId == employeeId)
                            remove.Add(kvp.Key);
                    }
                    if(remove.Count > 0)
                    {
                        foreach (var it in remove)
                            ActivityTypeAssigments[projectId].Remove(it);
                        HasChanges = true;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removes only the employee assignment; the employee's activity type entries for the
        /// project stay until RemoveActivityTypeAssigments is called.
        /// </summary>
        public bool RemoveEmployee(int projectId, int employeeId)
        {
            ProjectEmployeeAssignment ret = GetEmployeeAssignment(projectId, employeeId);

            if (ret == null)
            {
                return false;
            }

            EmployeeAssignments[projectId].Remove(employeeId);

            HasChanges = true;

            EmployeeData emp = Employees[ret.EmployeeId];

            RaiseUpdateControls();

            return true;
        }

        /// <summary>
        /// Each assignment accepts its own changes first, then the whole state is re-snapshotted as
        /// the baseline, so an immediately following GetUpdateRequest reports no change.
        /// </summary>
        public void AcceptChanges()
        {
            foreach (var employee in EmployeeAssignments)
            {
                foreach (var element in employee.Value)
                {
                    element.Value.AcceptChanges();
                }
            }

            UpdateOriginals();
            HasChanges = false;
        }

        /// <summary>
        /// Requires a baseline, which exists once ApplyData or UpdateOriginals has run. Example:
        /// baseline for project 5 holds employees {10, 11} and the live state holds {11, 12}; 10 is
        /// deleted, 12 is new, and 11 is changed only if Equals reports a difference. The bool is
        /// true when any list received an entry.
        /// </summary>
        public Tuple<bool, ProjectAssignmentsUpdateRequest> GetUpdateRequest()
        {
            bool hasChange = false;
            var req = new ProjectAssignmentsUpdateRequest();

            // deleted
            foreach (var element in originalEmployeeAssignments)
            {
                foreach (var it in element.Value)
                {
                    if (!EmployeeAssignments.ContainsKey(element.Key) || !EmployeeAssignments[element.Key].ContainsKey(it.Key))
                    {
                        req.Employees.DeletedObjects.Add(it.Value.InternalData);
                        hasChange = true;
                    }
                }
            }
            // added
            foreach (var element in EmployeeAssignments)
            {
                foreach (var it in element.Value)
                {
                    if (!originalEmployeeAssignments.ContainsKey(element.Key) || !originalEmployeeAssignments[element.Key].ContainsKey(it.Key))
                    {
                        req.Employees.NewObjects.Add(it.Value.InternalData);
                        hasChange = true;
                    }
                }
            }
            // changed
            foreach (var element in EmployeeAssignments)
            {
                foreach (var it in element.Value)
                {
                    if (originalEmployeeAssignments.ContainsKey(element.Key) && originalEmployeeAssignments[element.Key].ContainsKey(it.Key) && !originalEmployeeAssignments[element.Key][it.Key].Equals(it.Value))
                    {
                        req.Employees.ChangedObjects.Add(it.Value.InternalData);
                        hasChange = true;
                    }
                }
            }
            // Activity types are compared by key only, so they produce deleted and new entries but
            // never changed ones.
            foreach (var element in originalActivityTypeAssigments)
            {
                foreach (var it in element.Value)
                {
                    if (!ActivityTypeAssigments.ContainsKey(element.Key) || !ActivityTypeAssigments[element.Key].ContainsKey(it.Key))
                    {
                        req.ActivityTypeAssignments.DeletedObjects.Add(it.Value);
                        hasChange = true;
                    }
                }
            }
            // added
            foreach (var element in ActivityTypeAssigments)
            {
                foreach (var it in element.Value)
                {
                    if (!originalActivityTypeAssigments.ContainsKey(element.Key) || !originalActivityTypeAssigments[element.Key].ContainsKey(it.Key))
                    {
                        req.ActivityTypeAssignments.NewObjects.Add(it.Value);
                        hasChange = true;
                    }
                }
            }

            return new Tuple<bool, ProjectAssignmentsUpdateRequest>(hasChange, req);
        }

        /// <summary>
        /// Marks the controller dirty and notifies listeners in the same way that adding or
        /// removing an employee does.
        /// </summary>
        public void OnEmployeeAssignmentChanged(ProjectEmployeeAssignment assignment)
        {
            HasChanges = true;
            RaiseUpdateControls();
        }

        /// <summary>
        /// Rewrites the project id inside every employee and activity type entry across all
        /// projects; the outer dictionary keys are left as they are.
        /// </summary>
        public void ApplyProject(int projectId)
        {
            foreach (var employee in EmployeeAssignments)
            {
                foreach (var element in employee.Value)
                {
                    element.Value.ApplyProject(projectId);
                }
            }
            foreach(var employee in ActivityTypeAssigments)
            {
                foreach(var element in employee.Value)
                {
                    element.Value.ProjectId = projectId;
                }
            }
        }

        /// <summary>
        /// Copies the state of another controller into this one. Projects and Employees get new
        /// dictionaries but hold the same entries, the settings and contracts are shared, while
        /// assignments are cloned and re-owned by this controller.
        /// </summary>
        public void UpdateByNewController(ProjectAssignmentsController newController)
        {
            ProjectTaskController = newController.ProjectTaskController;
            primeSettings = newController.primeSettings;
            employeeContracts = newController.employeeContracts;
            Projects = new Dictionary<int, Project>();
            foreach (KeyValuePair<int, Project> element in newController.Projects)
            {
                Projects.Add(element.Key, element.Value);
            }
            Employees = new Dictionary<int, EmployeeData>();
            foreach (KeyValuePair<int, EmployeeData> element in newController.Employees)
            {
                Employees.Add(element.Key, element.Value);
            }
            // Before the live assignments are replaced, every assignment present here but missing
            // from the other controller is removed from the first root node of the task
            // controller, which must have at least one root node.
            if (ProjectTaskController != null)
            {
                foreach (var es in EmployeeAssignments)
                {
                    foreach (var ea in es.Value)
                    {
                        if (!newController.EmployeeAssignments.ContainsKey(es.Key) || !newController.EmployeeAssignments[es.Key].ContainsKey(ea.Key))
                        {
                            ProjectTaskController.RootNodes[0].Assignments.RemoveEmployeeAssignment(ea.Key);
                        }
                    }
                }
            }
            // Entries are cloned with this controller passed in, so the copied assignments refer
            // to this instance rather than to the source. HasChanges, lock data, selections and
            // baselines are not copied.
            EmployeeAssignments = new Dictionary<int, SortedList<int, ProjectEmployeeAssignment>>();
            foreach (var es in newController.EmployeeAssignments)
            {
                if (!EmployeeAssignments.ContainsKey(es.Key))
                {
                    EmployeeAssignments.Add(es.Key, new SortedList<int, ProjectEmployeeAssignment>());
                }
                foreach (var ea in es.Value)
                {
                    EmployeeAssignments[es.Key].Add(ea.Key, ea.Value.Clone(this));
                }
            }
            ActivityTypeAssigments = new Dictionary<int, Dictionary<string, ProjectEmployeeActivityTypeData>>();
            foreach (var es in newController.ActivityTypeAssigments)
            {
                if (!ActivityTypeAssigments.ContainsKey(es.Key))
                {
                    ActivityTypeAssigments.Add(es.Key, new Dictionary<string, ProjectEmployeeActivityTypeData>());
                }
                foreach (var ea in es.Value)
                {
                    ActivityTypeAssigments[es.Key].Add(ea.Key, (ProjectEmployeeActivityTypeData)ea.Value.Clone());
                }
            }
        }

        /// <summary>
        /// The copy gets this controller's task controller through UpdateByNewController. Because
        /// the copy starts with no assignments, the removal step there has nothing to remove.
        /// </summary>
        public ProjectAssignmentsController Clone()
        {
            var tmp = new ProjectAssignmentsController(null, projectService);
            tmp.UpdateByNewController(this);
            // Also resets this controller's own baseline to its current state, so GetUpdateRequest
            // on this instance shows only edits made after cloning.
            UpdateOriginals();
            return tmp;
        }

        /// <summary>
        /// A project gets a bucket in a baseline only when it has at least one entry;
        /// GetUpdateRequest treats a missing bucket the same as an empty one.
        /// </summary>
        public void UpdateOriginals()
        {
            originalActivityTypeAssigments = new Dictionary<int, Dictionary<string, ProjectEmployeeActivityTypeData>>();
            foreach (var es in ActivityTypeAssigments)
            {
                foreach (var ea in es.Value)
                {
                    if (!originalActivityTypeAssigments.ContainsKey(es.Key))
                    {
                        originalActivityTypeAssigments.Add(es.Key, new Dictionary<string, ProjectEmployeeActivityTypeData>());
                    }
                    originalActivityTypeAssigments[es.Key].Add(ea.Key, (ProjectEmployeeActivityTypeData)ea.Value.Clone());
                }
            }
            originalEmployeeAssignments = new Dictionary<int, SortedList<int, ProjectEmployeeAssignment>>();
            foreach (var es in EmployeeAssignments)
            {
                foreach (var ea in es.Value)
                {
                    if (!originalEmployeeAssignments.ContainsKey(es.Key))
                    {
                        originalEmployeeAssignments.Add(es.Key, new SortedList<int, ProjectEmployeeAssignment>());
                    }
                    originalEmployeeAssignments[es.Key].Add(ea.Key, ea.Value.Clone(this));
                }
            }
        }
    }
}
