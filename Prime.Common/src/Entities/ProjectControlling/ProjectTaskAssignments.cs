/*
 * Keeps a task's employee assignments, its activity type assignments and the
 * employee-per-activity-type pairs under them. Leaf tasks hold entries that are set directly. A
 * task with children derives each entry from the matching entries of its direct children, summing
 * effort and folding flag values through a bitmask. Changes are pushed down to leaves, and the
 * Recalc methods then climb through Parent.Assignments to rebuild each ancestor. Batch operations
 * clear the recalc flag on each instance they touch, so per-item parent updates are skipped and
 * EndUpdate rebuilds once per level. Removed entries whose state was not New stay in the Deleted
 * lists until AcceptChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prime.Common;

namespace Prime.Entities.ProjectControlling
{
    public class ProjectTaskAssignments
    {
        #region private fields

        /// <summary>
        /// Owning task. Its ChildNodes, Parent and Controller drive every recursion, upward rebuild
        /// and change notification in this class.
        /// </summary>
        private readonly ProjectTask projectTask;
        /// <summary>
        /// Keyed by activity type Guid. Because it is a SortedList, Keys and Values can be indexed
        /// by position, which the backward removal loops rely on. Add throws ArgumentException on a
        /// key that is already present.
        /// </summary>
        private readonly SortedList<Guid, ProjectTaskActivityTypeAssigment> activityTypeAssigments;
        /// <summary>
        /// Keyed by employee id, so a task holds at most one assignment per employee.
        /// </summary>
        private readonly SortedList<int, ProjectTaskEmployeeAssigment> employeeAssignments;
        /// <summary>
        /// Collects removed employee assignments whose state was not New. Entries created and
        /// removed before AcceptChanges are not kept. AcceptChanges empties the list.
        /// </summary>
        internal List<ProjectTaskEmployeeAssigment> DeletedEmployeeAssignments { get; set; }
        /// <summary>
        /// Same rule as DeletedEmployeeAssignments, but for removed activity type assignments.
        /// </summary>
        internal List<ProjectTaskActivityTypeAssigment> DeletedActivityTypeAssigment { get; set; }

        /// <summary>
        /// Cleared by BeginUpdate and set by EndUpdate. While it is false, the pair callbacks skip
        /// rebuilding the parent, and a child's EndUpdate skips this task's Recalc. In a batch over
        /// a subtree, each level is therefore rebuilt once, bottom up, by its own EndUpdate. It is
        /// a plain flag, not a counter, so EndUpdate turns it back on regardless of how many
        /// BeginUpdate calls came before.
        /// </summary>
        private bool recalc = true; // recalculovat automaticky rodice?

        #endregion private fields
        #region construktor

        /// <summary>
        /// Both maps and both deletion lists start empty. They are filled by the load methods, by
        /// CopyFrom or by the Add methods.
        /// </summary>
        public ProjectTaskAssignments(ProjectTask projectTask)
        {
            this.projectTask = projectTask;
            employeeAssignments= new SortedList<int, ProjectTaskEmployeeAssigment>();
            activityTypeAssigments = new SortedList<Guid, ProjectTaskActivityTypeAssigment>();
            DeletedActivityTypeAssigment=new List<ProjectTaskActivityTypeAssigment>();
            DeletedEmployeeAssignments=new List<ProjectTaskEmployeeAssigment>();
        }

        #endregion construktor
        #region public Methods
        /// <summary>
        /// Must be paired with EndUpdate on the same instance. Otherwise recalc stays false and the
        /// pair callbacks on this task stop updating the parent.
        /// </summary>
        private void BeginUpdate()
        {
            recalc = false;
        }

        private void EndUpdate()
        {
            recalc = true;
            // Rebuilds this task from its direct children without recursing into them
            // (updateChilds false) and without per-entry parent updates. The parent is then
            // rebuilt as a whole below.
            this.Recalc(false, false);
            // If the parent is itself inside a batch, its recalc is false and it is skipped here.
            // Its own EndUpdate later rebuilds it from all of its children at once.
            if (this.ProjectTask.Parent != null)
                if (this.ProjectTask.Parent.Assignments.recalc)
                    this.ProjectTask.Parent.Assignments.Recalc(false, true);
        }

        #endregion public Methods
        #region Events

        public event ProjectTaskEmployeeAssigmentDelegate EmployeeAssignmentAdded;
        /// <summary>
        /// Each Raise method invokes its event with this collection as sender. It then tells the
        /// task's controller that the task's assignments changed, and it does this even when no
        /// handler is attached.
        /// </summary>
        private void RaiseEmployeeAssignmentAdded(ProjectTaskEmployeeAssigment assignment)
        {
            if (EmployeeAssignmentAdded != null)
                EmployeeAssignmentAdded(this, assignment);
            projectTask.Controller.OnTaskAssignmentsChanged(projectTask);
        }

        public event ProjectTaskEmployeeAssigmentDelegate EmployeeAssignmentRemoved;
        private void RaiseEmployeeAssignmentRemoved(ProjectTaskEmployeeAssigment assignment)
        {
            if (EmployeeAssignmentRemoved != null)
                EmployeeAssignmentRemoved(this, assignment);
            projectTask.Controller.OnTaskAssignmentsChanged(projectTask);
        }

        public event ProjectTaskEmployeeAssigmentDelegate EmployeeAssignmentChanged;
        internal void RaiseEmployeeAssignmentChanged(ProjectTaskEmployeeAssigment assignment)
        {
            if (EmployeeAssignmentChanged != null)
                EmployeeAssignmentChanged(this, assignment);
            projectTask.Controller.OnTaskAssignmentsChanged(projectTask);
        }

        public event ActivityTypeAssignmentAddedDelegate ActivityTypeAssignmentAdded;
        private void RaiseActivityTypeAssignmentAdded(ProjectTaskActivityTypeAssigment assignment)
        {
            if (ActivityTypeAssignmentAdded != null)
                ActivityTypeAssignmentAdded(this, assignment);
            projectTask.Controller.OnTaskAssignmentsChanged(projectTask);
        }

        public event ActivityTypeAssignmentRemovedDelegate ActivityTypeAssignmentRemoved;
        private void RaiseActivityTypeAssignmentRemoved(ProjectTaskActivityTypeAssigment assignment)
        {
            if (ActivityTypeAssignmentRemoved != null)
                ActivityTypeAssignmentRemoved(this, assignment);
            projectTask.Controller.OnTaskAssignmentsChanged(projectTask);
        }

        public event ActivityTypeEmployeeAssigmentDelegate ActivityTypeEmployeeAssignmentAdded;
        private void RaiseActivityTypeEmployeeAssigmentAdded(ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
            if (ActivityTypeEmployeeAssignmentAdded != null)
                ActivityTypeEmployeeAssignmentAdded(this, assignment);
            projectTask.Controller.OnTaskAssignmentsChanged(projectTask);
        }

        public event ActivityTypeEmployeeAssigmentDelegate ActivityTypeEmployeeAssignmentRemoved;
        private void RaiseActivityTypeEmployeeAssignmentRemoved(ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
            if (ActivityTypeEmployeeAssignmentRemoved != null)
                ActivityTypeEmployeeAssignmentRemoved(this, assignment);
            projectTask.Controller.OnTaskAssignmentsChanged(projectTask);
        }

        #endregion Events
        #region public Properties

        public ProjectTask ProjectTask { get { return projectTask; } }

        #endregion public Properties
        #region public Methods

        /// <summary>
        /// The order matters. Employee assignments are rebuilt first, then activity types, then the
        /// employee-per-activity-type pairs, because the last step iterates the activity type
        /// entries that the second step has just rebuilt. On a leaf task all three steps do
        /// nothing.
        /// </summary>
        public void Recalc(bool updateChilds, bool updateParent)
        {
            //reccalcEmployeeAssiments
            RecalcEmployeeAssigments(updateParent, updateChilds);

            //recalcActivityTypeAssignments
            RecalcActivityTypeAssignments(updateChilds);

            RecalculateActivityTypeEmployeeAssignments();
        }

        #endregion public Methods

        #region Employee Assigments

        /// <summary>
        /// Live view of the SortedList values, ordered by employee id. It reflects later adds and
        /// removes. SortedList's value list is read-only, so it cannot be modified through this
        /// property.
        /// </summary>
        public IList<ProjectTaskEmployeeAssigment> EmployeeAssignments { get { return this.employeeAssignments.Values; } }

        public bool IsEmployeeAssigned(int employeeId)
        {
            return employeeAssignments.ContainsKey(employeeId);
        }

        /// <summary>
        /// Returns null when the employee is not assigned to this task.
        /// </summary>
        public ProjectTaskEmployeeAssigment GetEmployeeAssigment(int employeeId)
        {
            ProjectTaskEmployeeAssigment retVal;
            employeeAssignments.TryGetValue(employeeId, out retVal);
            return retVal;
        }

        /// <summary>
        /// Assigns the employee with Active True, TaskResponsible and TaskCompletion False and
        /// effort 0. On a summary task the assignment goes to all leaf descendants and ancestors
        /// are rebuilt. On a leaf that already has the employee, nothing changes.
        /// </summary>
        public void AddEmployeeAssignment(int employeeId)
        {
            AddEmployeeAssignmentInternal(employeeId, DefaultableBooleans.True, DefaultableBooleans.False, DefaultableBooleans.False, 0, true, true);
        }

        /// <summary>
        /// Removes the employee from this task and from all of its descendants, then rebuilds the
        /// parent.
        /// </summary>
        public void RemoveEmployeeAssignment(int employeeId)
        {
            RemoveEmployeeAssignmentInternal(employeeId, true);
        }

        /// <summary>
        /// Loads a stored entry. It raises no events, calls nothing on the controller and does not
        /// rebuild the parent. SortedList.Add throws if the employee is already present.
        /// </summary>
        public void AddEmployeeAssignmentInternal(Prime.DataObjects.TaskRefEmployeeData data)
        {
            this.employeeAssignments.Add(data.EmployeeId, new ProjectTaskEmployeeAssigment(data, this));
        }

        /// <summary>
        /// On a task with children, and only when updateChilds is set, the assignment is never
        /// stored on this task directly. It is pushed to every child with updateParent false. This
        /// task's entry is then derived from the children with updateParent true, so ancestors are
        /// rebuilt once from here and not once per leaf.
        /// </summary>
        protected internal void AddEmployeeAssignmentInternal(int employeeId, DefaultableBooleans active, DefaultableBooleans resposible, DefaultableBooleans completion, decimal effort, bool updateParent, bool updateChilds)
        {
            ProjectTaskEmployeeAssigment assignment;

            if (this.projectTask.HasChilds & updateChilds)
            {
                int count = this.projectTask.ChildNodes.Count;
                for (int i = 0; i < count; i++)
                    this.projectTask.ChildNodes[i].Assignments.AddEmployeeAssignmentInternal(employeeId, active, resposible, completion, effort, false, true);
                this.RecalcEmployeeAssigment(employeeId, true);
                return;
            }

            // If the employee is already assigned, the passed flags and effort are not applied to
            // the existing entry.
            assignment = GetEmployeeAssigment(employeeId);
            if (assignment == null)
            {
                // When the controller has a project assignments controller, the employee is first
                // registered at project level under this task's ProjectId.
                if (this.projectTask.Controller.ProjectAssignmentsController != null)
                    this.projectTask.Controller.ProjectAssignmentsController.AddEmployee(this.ProjectTask.ProjectId, employeeId);

                assignment = new ProjectTaskEmployeeAssigment(this, employeeId, active, resposible, completion, effort, updateParent);
                this.employeeAssignments.Add(employeeId, assignment);
                this.RaiseEmployeeAssignmentAdded(assignment);

                // updateParent is false on the downward push from a summary task, because that
                // task rebuilds itself afterward.
                if (updateParent && projectTask.Parent != null)
                    projectTask.Parent.Assignments.RecalcEmployeeAssigment(employeeId, true);
            }
        }

        /// <summary>
        /// Children are cleared first, with updateParent false. This task's own entry, if it has
        /// one, is removed afterward, and only then is the parent rebuilt, once.
        /// </summary>
        protected void RemoveEmployeeAssignmentInternal(int employeeId, bool updateParent)
        {
            ProjectTaskEmployeeAssigment assignment;

            if (this.projectTask.HasChilds)
            {
                var count = this.projectTask.ChildNodes.Count;
                for (var i = 0; i < count; i++)
                    this.projectTask.ChildNodes[i].Assignments.RemoveEmployeeAssignmentInternal(employeeId, false);
            }

            assignment = GetEmployeeAssigment(employeeId);
            if (assignment != null)
            {
                // The employee is removed from every activity type on this task before the
                // employee entry itself is removed.
                int count = activityTypeAssigments.Count;
                for (int i = 0; i < count; i++)
                    activityTypeAssigments.Values[i].RemoveEmployeeAssignment(employeeId);

                employeeAssignments.Remove(employeeId);
                // Entries still in state New are dropped without being recorded in
                // DeletedEmployeeAssignments.
                if (assignment.State != EntityState.New)
                    DeletedEmployeeAssignments.Add(assignment);
                RaiseEmployeeAssignmentRemoved(assignment);
                if (updateParent && projectTask.Parent != null)
                    projectTask.Parent.Assignments.RecalcEmployeeAssigment(employeeId, true);
            }
        }

        /// <summary>
        /// On a leaf, each employee assignment recalculates its own effort. On a summary task the
        /// entries are rebuilt from the direct children, which are not recalculated first, and the
        /// parent is updated.
        /// </summary>
        public void RecalcEmployeesEffort()
        {
            if (!projectTask.HasChilds)
            {
                // v listu mojich pracovníkù
                int count = employeeAssignments.Count;
                for (int i = 0; i < count; i++)
                {
                    employeeAssignments.Values[i].RecalcEffort();
                }
            }
            else
            {
                // ma podrizene pracovniky - rekuzivni prochazeni
                RecalcEmployeeAssigments(true, false);
            }
        }

        /// <summary>
        /// Derives this task's entry for one employee from its direct children. Each flag is folded
        /// into a bitmask, with each child contributing 1 &lt;&lt; (int)value. A mask of 1 maps
        /// back to 0, a mask of 2 maps to 1, and any larger mask maps to 2. Example: two children
        /// whose Active values cast to 1 give mask 2, so the result is 1; values 0 and 1 give mask
        /// 3, so the result is 2. Effort is summed, so efforts 3 and 5 give 8.
        /// </summary>
        public void RecalcEmployeeAssigment(int employeeId, bool updateParent)
        {
            int childsCount = 0;
            int anyStates = 0;
            int anyTaskResponsible = 0;
            int anyTaskCompletion = 0;
            decimal effort = 0;
            ProjectTaskEmployeeAssigment assigment;
            var count = projectTask.ChildNodes.Count;
            for (int i = 0; i < count; i++)
            {
                assigment = projectTask.ChildNodes[i].Assignments.GetEmployeeAssigment(employeeId);
                if (assigment != null)
                {
                    childsCount++;
                    //valid
                    anyStates |= 1 << (int)assigment.Active;
                    //taskresposible
                    anyTaskResponsible |= 1 << (int)assigment.TaskResponsible;
                    //taskeCompletion
                    anyTaskCompletion |= 1 << (int)assigment.TaskCompletion;
                    //effort
                    effort += assigment.Effort;
                }
            }
            var existingAssigment = GetEmployeeAssigment(employeeId);

            // A mask of 0 cannot occur here, because at least one child contributed a bit.
            if (childsCount > 0)
            {
                //valid
                var valid = (DefaultableBooleans)(anyStates > 2 ? 2 : anyStates >> 1);
                //responsible
                var responsible = (DefaultableBooleans)(anyTaskResponsible > 2 ? 2 : anyTaskResponsible >> 1);
                //completion
                var completion = (DefaultableBooleans)(anyTaskCompletion > 2 ? 2 : anyTaskCompletion >> 1);

                if (existingAssigment == null)
                {
                    // updateChilds is false, so the derived entry is stored on this task only and
                    // is not pushed back down to the children it came from.
                    AddEmployeeAssignmentInternal(employeeId, valid, responsible, completion, effort, updateParent, false);
                }
                else
                {
                    existingAssigment.SetValues(valid, responsible, completion, effort, updateParent);
                }
            }
            else
            {
                // No child has the employee, so this task drops it too. On a leaf this branch is
                // always taken, and every call in this class targets a task with children or a
                // Parent.
                if (existingAssigment != null)
                    RemoveEmployeeAssignmentInternal(employeeId, updateParent);
            }

        }

        /// <summary>
        /// Does nothing on a leaf, so a leaf's directly set entries are never overwritten.
        /// </summary>
        public void RecalcEmployeeAssigments(bool updateParent, bool recalcChilds)
        {
            if (projectTask.HasChilds)
                RecalcEmployeeAssigmentsFromChilds(updateParent, recalcChilds);
        }

        /// <summary>
        /// With recalcChilds set, each child rebuilds its own subtree first, without updating its
        /// parent. This task therefore aggregates children that are already up to date, working
        /// bottom up.
        /// </summary>
        public void RecalcEmployeeAssigmentsFromChilds(bool updateParent, bool recalcChilds)
        {
            // Union of employee ids across the direct children. The HashSet drops duplicates, so
            // each employee is recalculated once.
            var allAssigments = new HashSet<int>();

            int count = projectTask.ChildNodes.Count;

            for (int i = 0; i < count; i++)
            {
                if (recalcChilds)
                {
                    //recalc childs
                    projectTask.ChildNodes[i].Assignments.RecalcEmployeeAssigments(false, true);
                }

                IList<ProjectTaskEmployeeAssigment> childAssignments = projectTask.ChildNodes[i].Assignments.EmployeeAssignments;
                int childAssignmentsCount = childAssignments.Count;
                for (int j = 0; j < childAssignmentsCount; j++)
                    allAssigments.Add(childAssignments[j].EmployeeId);
            }

            //vsetky priradenia pre child tasky copíruj do rodièa
            foreach (int employeeId in allAssigments)
                RecalcEmployeeAssigment(employeeId, updateParent);

            // Walks backwards because removal shifts the positions of later keys in the
            // SortedList. It removes employees that no child has any more.
            for (int i = this.employeeAssignments.Count - 1; i >= 0; i--)
            {
                if (!allAssigments.Contains(employeeAssignments.Keys[i]))
                    RemoveEmployeeAssignmentInternal(employeeAssignments.Keys[i], updateParent);
            }
        }

#endregion Employee Assigments
        #region Activity Type assigments

        /// <summary>
        /// Live view ordered by activity type Guid. It is read-only, in the same way as
        /// EmployeeAssignments.
        /// </summary>
        public IList<ProjectTaskActivityTypeAssigment> ActivityTypeAssignments { get { return this.activityTypeAssigments.Values; } }

        public bool IsActivityTypeAssigned(Guid activityTypeGuid)
        {
            return activityTypeAssigments.ContainsKey(activityTypeGuid);
        }

        /// <summary>
        /// Returns null when the activity type is not assigned to this task.
        /// </summary>
        public ProjectTaskActivityTypeAssigment GetActivityTypeAssigment(Guid activityTypeGuid)
        {
            ProjectTaskActivityTypeAssigment retVal;
            activityTypeAssigments.TryGetValue(activityTypeGuid, out retVal);
            return retVal;
        }

        /// <summary>
        /// New entries start with effort 0 and Active True.
        /// </summary>
        protected ProjectTaskActivityTypeAssigment AddActivityTypeAssignment(Guid activityTypeGuid, bool updateParent)
        {
            return AddActivityTypeAssignment(activityTypeGuid, 0, DefaultableBooleans.True, updateParent);
        }

        /// <summary>
        /// SortedList.Add throws if the activity type is already assigned, so callers check first
        /// with GetActivityTypeAssigment. The parent is rebuilt before the added event fires.
        /// </summary>
        protected internal ProjectTaskActivityTypeAssigment AddActivityTypeAssignment(Guid activityTypeGuid, decimal effort, DefaultableBooleans active, bool updateParent)
        {
            ProjectTaskActivityTypeAssigment activityTypeAssignment = new ProjectTaskActivityTypeAssigment(this, projectTask.Guid, activityTypeGuid, effort, active);
            activityTypeAssigments.Add(activityTypeGuid, activityTypeAssignment);
            if (updateParent)
                RecalcParentActivityTypeAssigment(activityTypeGuid);
            RaiseActivityTypeAssignmentAdded(activityTypeAssignment);
            return activityTypeAssignment;
        }

        /// <summary>
        /// Loads a stored entry under the Guid the entry itself reports. It raises no events and
        /// does not rebuild the parent.
        /// </summary>
        internal void AddActivityTypeAssignmentInternal(Prime.DataObjects.TaskRefActivityTypeData data)
        {
            ProjectTaskActivityTypeAssigment activityTypeAssignment = new ProjectTaskActivityTypeAssigment(data, this);
            activityTypeAssigments.Add(activityTypeAssignment.ActivityTypeGuid, activityTypeAssignment);
        }

        /// <summary>
        /// Returns false when the activity type is absent. Unlike the employee variant, this always
        /// rebuilds the parent, whatever flags the caller used.
        /// </summary>
        protected bool RemoveActivityTypeAssignmentInternal(Guid activityTypeGuid)
        {
            ProjectTaskActivityTypeAssigment activityTypeAssignment = GetActivityTypeAssigment(activityTypeGuid);
            if (activityTypeAssignment == null)
                return false;
            activityTypeAssigments.Remove(activityTypeGuid);
            if (activityTypeAssignment.State != EntityState.New)
                DeletedActivityTypeAssigment.Add(activityTypeAssignment);

            // recalc parent
            RecalcParentActivityTypeAssigment(activityTypeGuid);
            RaiseActivityTypeAssignmentRemoved(activityTypeAssignment);
            return true;
        }

        /// <summary>
        /// A summary task always accepts. A leaf accepts only when its resolved price list exists
        /// and has the activity type active, so a leaf without a resolved price list accepts none.
        /// </summary>
        public bool CanAddActivityTypeAssignment(Guid activityTypeGuid)
        {
            if (projectTask.HasChilds)
                return true;
            //prida sa len ak je aktivny cennik 
            PriceList priceList = projectTask.PriceListResolved;
            //prida sa len ak je aktivny v danom cenniku alebo aktivnom cennku projektu(resolved)
            if (priceList != null)
                if (priceList.IsActivityTypeActive(activityTypeGuid))
                    return true;
            return false;
        }

        /// <summary>
        /// zavola rekalk na parenta pre danu aktivitu. Vypocita rozdiely v dátach
        /// </summary>
        /// <param name="activityTypeGuid"></param>
        public void RecalcParentActivityTypeAssigment(Guid activityTypeGuid)
        {
            // For a root task this does nothing.
            if (projectTask.Parent != null)
                projectTask.Parent.Assignments.RecalcActivityTypeAssigment(activityTypeGuid);
        }

        /// <summary>
        /// prepocita PriradenieRodica podla deti zaravno, ci je namapovane alebo nie  
        /// </summary>
        /// <param name="activityTypeGuid"></param>
        protected internal void RecalcActivityTypeAssigment(Guid activityTypeGuid, bool updateParent = true)
        {
            int childCount = 0;
            decimal effort = 0;
            int anyStates = 0;
            var count = projectTask.ChildNodes.Count;

            // Sums child efforts and folds Active into a mask, the same way as
            // RecalcEmployeeAssigment. Example: children with efforts 2 and 4, both with Active
            // cast to 1, give effort 6 and Active 1.
            for (int i = 0; i < count; i++)
            {
                var assignment = projectTask.ChildNodes[i].Assignments.GetActivityTypeAssigment(activityTypeGuid);
                if (assignment != null)
                {
                    childCount++;
                    effort += assignment.Effort;
                    anyStates |= 1 << (int)assignment.Active;
                }
            }

            var existingActvivityAssignment = GetActivityTypeAssigment(activityTypeGuid);

            if (childCount > 0)
            {
                //valid
                var valid = (DefaultableBooleans)(anyStates > 2 ? 2 : anyStates >> 1);

                // A new entry created with updateParent true makes the grandparent rebuild in
                // turn. An existing entry is updated in place.
                if (existingActvivityAssignment == null)
                    AddActivityTypeAssignment(activityTypeGuid, effort, valid, updateParent);
                else
                {
                    existingActvivityAssignment.Effort = effort;
                    existingActvivityAssignment.SetActive(valid, true, false);
                }
            }
            else
            {
                // No child has the activity type, so it is removed here, and the removal also
                // rebuilds the parent.
                if (existingActvivityAssignment != null)
                    RemoveActivityTypeAssignmentInternal(activityTypeGuid);
            }
        }

        /// <summary>
        /// Does nothing on a leaf.
        /// </summary>
        public void RecalcActivityTypeAssignments(bool recalcChilds)
        {
            if (projectTask.HasChilds)
                RecalculateActivityTypeAssigmentsFromChilds(recalcChilds);
        }

        public void RecalculateActivityTypeAssigmentsFromChilds(bool recalcChilds)
        {
            // When recalcChilds is set, children are rebuilt first, depth first, before this level
            // collects from them.
            if (recalcChilds)
            {
                var count = projectTask.ChildNodes.Count;
                for (int i = 0; i < count; i++)
                {
                    projectTask.ChildNodes[i].Assignments.RecalcActivityTypeAssignments(true);
                }
            }

            // Used as a set. The indexer overwrites rather than throwing on a duplicate key, so
            // each activity type is recalculated once, in Guid order.
            var allAssigments = new SortedList<Guid, Guid>();
            var childCount = projectTask.ChildNodes.Count;
            for (int i = 0; i < childCount; i++)
            {
                IList<ProjectTaskActivityTypeAssigment> childAssignments = projectTask.ChildNodes[i].Assignments.ActivityTypeAssignments;
                var childAssignmentCount = childAssignments.Count;
                for (int j = 0; j < childAssignmentCount; j++)
                    allAssigments[childAssignments[j].ActivityTypeGuid] = childAssignments[j].ActivityTypeGuid;
            }

            //vsetky priradenia pre child tasky copíruj do rodièa
            var assignmentCount = allAssigments.Values.Count;
            // Each call uses the default updateParent of true, so entries newly created here also
            // rebuild the parent.
            for (int i = 0; i < assignmentCount; i++)
                RecalcActivityTypeAssigment(allAssigments.Values[i]);

            // Walks backwards because removal shifts later positions. It drops activity types that
            // no child has any more.
            for (int i = this.activityTypeAssigments.Count - 1; i >= 0; i--)
            {
                if (!allAssigments.ContainsKey(activityTypeAssigments.Keys[i]))
                    RemoveActivityTypeAssignmentInternal(activityTypeAssigments.Keys[i]);
            }
        }

# endregion Activity Type assigments
        #region Platy prirazenie

        /// <summary>
        /// Returns null when either the activity type or the employee pair under it is missing.
        /// </summary>
        public ProjectTaskEmployeeActivityTypeAssigment GetActivityTypeEmployeeAssignment(Guid activityTypeGuid, int employeeId)
        {
            ProjectTaskActivityTypeAssigment projAssignment = GetActivityTypeAssigment(activityTypeGuid);
            if (projAssignment != null)
                return projAssignment.GetEmployeeAssignment(employeeId);
            return null;
        }

        /// <summary>
        /// Returns null, not an empty list, when the activity type is not assigned, so callers must
        /// check for null.
        /// </summary>
        public IList<ProjectTaskEmployeeActivityTypeAssigment> GetActivityTypeEmployeeAssignmentList(Guid activityTypeGuid)
        {
            ProjectTaskActivityTypeAssigment projAssignment = GetActivityTypeAssigment(activityTypeGuid);
            if (projAssignment == null)
                return null;
            return projAssignment.EmployeeAssignments;
        }

        /// <summary>
        /// Always returns a new list, which is empty when the employee has no pairs on this task.
        /// </summary>
        public IList<ProjectTaskEmployeeActivityTypeAssigment> GetActivityTypeEmployeeAssignmentList(int employeeId)
        {
            List<ProjectTaskEmployeeActivityTypeAssigment> retVal = new List<ProjectTaskEmployeeActivityTypeAssigment>();
            var count = activityTypeAssigments.Count;
            for (int i = 0; i < count; i++)
            {
                var employeeAssignment = activityTypeAssigments.Values[i].GetEmployeeAssignment(employeeId);
                if (employeeAssignment != null)
                    retVal.Add(employeeAssignment);
            }
            return retVal;
        }

        public bool EmployeeHasActivityTypeAssignments(int employeeId)
        {
            var count = activityTypeAssigments.Count;
            for (int i = 0; i < count; i++)
            {
                var employeeAssignment = activityTypeAssigments.Values[i].GetEmployeeAssignment(employeeId);
                if (employeeAssignment != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// pridanie EmployeeActivityTypeAssignment in recursion (for childs) 
        /// </summary>
        /// <param name="activityTypeGuid"></param>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public ProjectTaskEmployeeActivityTypeAssigment AddActivityTypeEmployeeAssignment(Guid activityTypeGuid, int employeeId)
        {
            return AddActivityTypeEmployeeAssignment(activityTypeGuid, employeeId, true, true);
        }

        /// <summary>
        /// In each list item, Key is the employee id and Value is the activity type Guid. The
        /// controller's before and after events bracket the whole batch once, however many tasks
        /// below change.
        /// </summary>
        public void AddActivityTypeEmployeeAssignments(IList<KeyValuePair<int, Guid>> list)
        {
            
            // Invoke before add ne rekurzii
            this.ProjectTask.Controller.RaiseBeforeTaskAssigmentsChangingEvent(this.ProjectTask);

            // While recalc is off, pairs added under this task do not rebuild the parent one by
            // one. EndUpdate below rebuilds once.
            this.BeginUpdate();
            
            if (!this.ProjectTask.HasChilds)
            {   
                var listCount = list.Count;
                // On a leaf, pairs are added with updateParent false. The parent is then rebuilt
                // in EndUpdate.
                for (int i = 0; i < listCount; i++)
                    AddActivityTypeEmployeeAssignment(list[i].Value, list[i].Key, true, false);
            }
            else
            {
                // Rekurze jede nad aktualnim summary taskem
                var projectTasks = projectTask.ChildNodes;
                var projectTasksCount = projectTasks.Count;
                for (int i = 0; i < projectTasksCount; i++)
                {
                    // Each child runs the protected batch with updateParent false. Because this
                    // instance's recalc is off, a summary child's own EndUpdate leaves this task
                    // alone and lets the EndUpdate below rebuild it.
                    projectTask.ChildNodes[i].Assignments.AddActivityTypeEmployeeAssignments(list, true, false);
                }
            }   
            this.EndUpdate();
            // Invoke after changed
            this.ProjectTask.Controller.RaiseAfterTaskAssigmentsChangedEvent(this.ProjectTask);
        }

        /// <summary>
        /// Returns the pair entry on this task, or null when nothing could be added. With
        /// updateChilds on a task with children, the pair is pushed to every child with
        /// updateParent false, and this task's pair is then derived from them. The result is null
        /// if no leaf accepted the activity type.
        /// </summary>
        protected ProjectTaskEmployeeActivityTypeAssigment AddActivityTypeEmployeeAssignment(Guid activityTypeGuid,
                                                                                             int employeeId,
                                                                                             bool updateChilds,
                                                                                             bool updateParent)
        {
            ProjectTaskActivityTypeAssigment projectTaskAssignment;
            var projectTaskChildsCount = projectTask.ChildNodes.Count;

            if (updateChilds && projectTaskChildsCount > 0)
            {
                for (int i = 0; i < projectTaskChildsCount; i++)
                {
                    var child = projectTask.ChildNodes[i];
                    child.Assignments.AddActivityTypeEmployeeAssignment(activityTypeGuid, employeeId, true, false);
                }
                RecalcActivityTypeEmployeeAssignment(activityTypeGuid, employeeId);
                return GetActivityTypeEmployeeAssignment(activityTypeGuid, employeeId);
            }

            projectTaskAssignment = GetActivityTypeAssigment(activityTypeGuid);
            // The activity type is already on this task, so only the employee pair is added.
            if (projectTaskAssignment != null)
                return projectTaskAssignment.AddEmployeeAssignment(employeeId, updateParent);
            else
            {
                //nemá ešte prideleneú aktivitu
                if (projectTask.HasChilds)
                // 1. ak je summary task = lebo sme volali branch za summary task (!updateChilds)-> create assigment for summary task + continue for this summary task
                {
                    // Reached on a summary task only when updateChilds is false, as in
                    // RecalcActivityTypeEmployeeAssignment. The new activity type entry starts at
                    // effort 0 and Active True until it is recalculated.
                    projectTaskAssignment = AddActivityTypeAssignment(activityTypeGuid, updateParent);
                    return projectTaskAssignment.AddEmployeeAssignment(employeeId, updateParent);
                }

                // 2. ak list task - priradi sa len ak je aktivita aktivna v cenniku
                if (CanAddActivityTypeAssignment(activityTypeGuid))
                {
                    projectTaskAssignment = AddActivityTypeAssignment(activityTypeGuid, updateParent);
                    return projectTaskAssignment.AddEmployeeAssignment(employeeId, updateParent);
                }
            }

            // A leaf whose price list does not allow the activity type gets nothing, and null is
            // returned.
            return null;
        }

        /// <summary>
        /// On a task with children and updateChilds set, the recursion is bracketed by BeginUpdate
        /// and EndUpdate, so this level is rebuilt once after all of its children. On a leaf, pairs
        /// are added in list order with the given flags.
        /// </summary>
        protected void AddActivityTypeEmployeeAssignments(IList<KeyValuePair<int, Guid>> list,
                                                          bool updateChilds,
                                                          bool updateParent)
        {
            var projectTaskChildsCount = projectTask.ChildNodes.Count;
            if (updateChilds && projectTaskChildsCount > 0)
            {
                BeginUpdate();
                for (int i = 0; i < projectTaskChildsCount; i++)
                {
                    var child = projectTask.ChildNodes[i];
                    child.Assignments.AddActivityTypeEmployeeAssignments(list, true, updateParent);
                }
                EndUpdate();
            }
            else
            {
                var listCount = list.Count;
                for (int i = 0; i < listCount; i++)
                    AddActivityTypeEmployeeAssignment(list[i].Value, list[i].Key, updateChilds, updateParent);
            }
        }

        /// <summary>
        /// Removes the pair from every descendant and from this task. With removeEmployee set, an
        /// employee left with no pairs loses their employee assignment too.
        /// </summary>
        public void RemoveActivityTypeEmployeeAssignment(Guid activityTypeGuid, int employeeId, bool removeEmployee)
        {
            RemoveActivityTypeEmployeeAssignment(activityTypeGuid, employeeId, removeEmployee, true);
        }

        protected void RemoveActivityTypeEmployeeAssignment(Guid activityTypeGuid,
                                                            int employeeId,
                                                            bool removeEmployee,
                                                            bool updateChilds)
        {
            var projectTaskChildsCount = projectTask.ChildNodes.Count;
            if (updateChilds && projectTaskChildsCount > 0)
            {
                for (int i = 0; i < projectTaskChildsCount; i++)
                {
                    var child = projectTask.ChildNodes[i];
                    // Each child goes through the public overload, so the whole subtree is covered
                    // before this task's own pair is removed with updateParent true.
                    child.Assignments.RemoveActivityTypeEmployeeAssignment(activityTypeGuid, employeeId, removeEmployee);
                }
            }

            RemoveActivityTypeEmployeeAssignmentInternal(activityTypeGuid, employeeId, removeEmployee, true);
        }

        /// <summary>
        /// The controller's before and after events fire once for the whole batch, around the
        /// recursive removal.
        /// </summary>
        public void RemoveActivityTypeEmployeeAssignments(IList<KeyValuePair<int, Guid>> list, bool removeEmployee)
        {
            //raise event for whole summary task
            this.ProjectTask.Controller.RaiseBeforeTaskAssigmentsChangingEvent(this.ProjectTask);
            //invoke remove on every children
            this.RemoveActivityTypeEmployeeAssignments(list, removeEmployee, true, true);
            //raise after event for whole summary task
            this.ProjectTask.Controller.RaiseAfterTaskAssigmentsChangedEvent(this.ProjectTask);
        }

        protected void RemoveActivityTypeEmployeeAssignments(IList<KeyValuePair<int, Guid>> list,
                                                             bool removeEmployee, bool updateChilds, bool updateParent)
        {
            this.BeginUpdate();
            // The finally block guarantees EndUpdate, which restores recalc and runs the rebuild,
            // on the early return below and on an exception.
            try
            {
                if (updateChilds && projectTask.ChildNodes.Count > 0)
                {
                    var count = projectTask.ChildNodes.Count;
                    for (int i = 0; i < count; i++)
                    {
                        var child = projectTask.ChildNodes[i];
                        // Children run with updateParent false. This task's entries are rebuilt by
                        // EndUpdate in the finally block, not by the recursion.
                        child.Assignments.RemoveActivityTypeEmployeeAssignments(list, removeEmployee, true, false);
                    }
                    return;
                }

                var listCount = list.Count;
                // On a leaf, pairs are removed one by one, each with the caller's updateParent.
                for (int i = 0; i < listCount; i++)
                    RemoveActivityTypeEmployeeAssignmentInternal(list[i].Value, list[i].Key, removeEmployee, updateParent);
            }
            finally
            {
                EndUpdate();   
            }
        }

        /// <summary>
        /// If the activity type is missing, there is nothing to do. An activity type left with no
        /// employees is dropped entirely, which also rebuilds the parent. With removeEmployee set,
        /// the employee assignment is removed as well once the employee has no pair with any
        /// activity type on this task, and updateParent then decides whether the parent's employee
        /// entry is rebuilt.
        /// </summary>
        private void RemoveActivityTypeEmployeeAssignmentInternal(Guid activityTypeGuid, int employeeId, bool removeEmployee, bool updateParent)
        {
            ProjectTaskActivityTypeAssigment projectTaskActivityTypeAssignment = GetActivityTypeAssigment(activityTypeGuid);
            if (projectTaskActivityTypeAssignment == null)
                return; //nemá aktivitu

            projectTaskActivityTypeAssignment.RemoveEmployeeAssignment(employeeId);
            if (projectTaskActivityTypeAssignment.EmployeeAssignments.Count == 0)
                RemoveActivityTypeAssignmentInternal(projectTaskActivityTypeAssignment.ActivityTypeGuid);
            if (removeEmployee && !EmployeeHasActivityTypeAssignments(employeeId))
                RemoveEmployeeAssignmentInternal(employeeId, updateParent);
        }

        /// <summary>
        /// Derives this task's pair for one activity type and employee from the direct children,
        /// folding Active through the same bitmask as the other recalculations. If no child has the
        /// pair, it is removed from this task only (updateChilds false), and the employee
        /// assignment is kept (removeEmployee false). Otherwise the pair is found or created,
        /// creating the activity type on this task if needed, and set to the folded value.
        /// </summary>
        internal void RecalcActivityTypeEmployeeAssignment(Guid activityTypeGuid, int employeeId)
        {
            int childsCount = 0;
            int anyStates = 0;
            for (int i = 0, count = projectTask.ChildNodes.Count; i < count; i++)
            {
                ProjectTaskEmployeeActivityTypeAssigment childAssigment = projectTask.ChildNodes[i].Assignments.GetActivityTypeEmployeeAssignment(activityTypeGuid, employeeId);
                if (childAssigment != null)
                {
                    childsCount++;
                    anyStates |= 1 << (int)childAssigment.Active;
                }
            }

            ////co delat v pripade ze nemam ani jedno dite
            if (childsCount == 0)
            {
                RemoveActivityTypeEmployeeAssignment(activityTypeGuid, employeeId, false, false);
                return;
            }

            var existingAssigment = GetActivityTypeEmployeeAssignment(activityTypeGuid, employeeId);

            if (existingAssigment == null)
                existingAssigment = AddActivityTypeEmployeeAssignment(activityTypeGuid, employeeId, false, true);

            //valid
            var valid = (DefaultableBooleans)(anyStates > 2 ? 2 : anyStates >> 1);
            existingAssigment.SetActive(valid, true, false);
        }

        /// <summary>
        /// Raises the removed event. While recalc is true, it also rebuilds the parent's pair for
        /// the same activity type and employee. Inside a batch, that rebuild waits for EndUpdate.
        /// </summary>
        internal void OnActivityTypeEmployeeAssignmentRemoved(ProjectTaskEmployeeActivityTypeAssigment assignment)
        {
            RaiseActivityTypeEmployeeAssignmentRemoved(assignment);
            if (recalc && projectTask.Parent != null)
                projectTask.Parent.Assignments.RecalcActivityTypeEmployeeAssignment(assignment.ActivityTypeGuid, assignment.EmployeeId);
        }

        /// <summary>
        /// Makes sure the employee is assigned to this task before a pair is added. A summary task
        /// derives the employee entry from its children, and a leaf adds it with Active True and
        /// effort 0. Always returns true.
        /// </summary>
        internal bool BeforeActivityTypeEmployeeAssignmentAdded(ProjectTaskEmployeeActivityTypeAssigment assignment,
                                                                bool updateParent)
        {
            // predtym ako budem pridavat aktivitu s platom musi existovat v ProjectEmployees
            if (!IsEmployeeAssigned(assignment.EmployeeId))
            {
                if (projectTask.HasChilds)
                {
                    RecalcEmployeeAssigment(assignment.EmployeeId, updateParent);
                }
                else
                {
                    AddEmployeeAssignmentInternal(assignment.EmployeeId, DefaultableBooleans.True, DefaultableBooleans.False, DefaultableBooleans.False, 0, updateParent, true);
                }
            }
            return true;
        }

        internal void OnActivityTypeEmployeeAssignmentAdded(ProjectTaskEmployeeActivityTypeAssigment assignment,
                                                            bool updateParent)
        {
            RaiseActivityTypeEmployeeAssigmentAdded(assignment);
            // The parent is rebuilt only when both recalc and updateParent are true. The operator
            // & evaluates both sides but gives the same result as && here.
            if (recalc & updateParent)
                if (projectTask.Parent != null)
                    projectTask.Parent.Assignments.RecalcActivityTypeEmployeeAssignment(assignment.ActivityTypeGuid, assignment.EmployeeId);
        }

        public void RecalculateActivityTypeEmployeeAssignments()
        {
            // Does nothing on a leaf.
            if (projectTask.HasChilds)
                RecalculateActivityTypeEmployeeAssignmentsFromChilds();
        }

        public void RecalculateActivityTypeEmployeeAssignmentsFromChilds()
        {
            // Count is read again on every pass, because recalculating a pair can add or remove
            // activity type entries on this task. For each activity type, only employees paired
            // with it on some child are recalculated.
            for (int i = 0; i < activityTypeAssigments.Count; i++)
            {
                var activityTypeGuid = activityTypeAssigments.Values[i].ActivityTypeGuid;
                var allAssignments = new HashSet<int>();

                for (int j = 0; j < projectTask.ChildNodes.Count; j++)
                {
                    IList<ProjectTaskEmployeeActivityTypeAssigment> childAssignments = projectTask.ChildNodes[j].Assignments.GetActivityTypeEmployeeAssignmentList(activityTypeGuid);
                    if (childAssignments != null)
                    {
                        for (int k = 0; k < childAssignments.Count; k++)
                            allAssignments.Add(childAssignments[k].EmployeeId);
                    }
                }

                //vsetky priradenia pre child tasky copíruj do rodièa
                foreach (int employeeId in allAssignments)
                    RecalcActivityTypeEmployeeAssignment(activityTypeGuid, employeeId);
            }
        }

        #endregion
        #region internal methods

        internal void CopyFrom(ProjectTaskAssignments projectTaskAssigments)
        {
            // This local shadows the field. Below, this.employeeAssignments is the target and the
            // local is the source.
            var employeeAssignments = projectTaskAssigments.EmployeeAssignments;
            int employeeAssigmentsCount = employeeAssignments.Count;
            for (int i = 0; i < employeeAssigmentsCount; i++)
            {
                // Each source entry's CreateCopy result for this task is added under its key. No
                // events fire, nothing is recorded for deletion and the parent is not rebuilt.
                // SortedList.Add throws if this instance already holds the key.
                ProjectTaskEmployeeAssigment newAssigment = employeeAssignments[i].CreateCopy(projectTask);
                this.employeeAssignments.Add(newAssigment.EmployeeId, newAssigment);
            }

            ProjectTaskActivityTypeAssigment newAssigmentAct;
            var activityTypeAssignments = projectTaskAssigments.ActivityTypeAssignments;
            int activityTypeAssignmentsCount = activityTypeAssignments.Count;
            for (int i = 0; i < activityTypeAssignmentsCount; i++)
            {
                newAssigmentAct = activityTypeAssignments[i].CreateCopy(projectTask);
                this.activityTypeAssigments.Add(newAssigmentAct.ActivityTypeGuid, newAssigmentAct);
            }
        }

        #endregion
        #region  PM Code.

        /// <summary>
        /// Accepts every employee and activity type entry, then clears the recorded deletions.
        /// After this, removed entries are no longer tracked.
        /// </summary>
        internal void AcceptChanges()
        {
            int count = employeeAssignments.Count;
            for (int i = 0; i < count; i++)
                employeeAssignments.Values[i].AcceptChanges();

            var activityTypeCount = activityTypeAssigments.Count;
            for (int i = 0; i < activityTypeCount; i++)
                activityTypeAssigments.Values[i].AcceptChanges(true);

            DeletedEmployeeAssignments.Clear();
            DeletedActivityTypeAssigment.Clear();
        }

        /// <summary>
        /// Forwards ApplyProject to every employee entry and then to every activity type entry,
        /// each in key order.
        /// </summary>
        internal void ApplyProject()
        {
            int count = employeeAssignments.Count;
            for (int i = 0; i < count; i++)
                employeeAssignments.Values[i].ApplyProject();

            var activityTypeCount = activityTypeAssigments.Count;
            for (int i = 0; i < activityTypeCount; i++)
                activityTypeAssigments.Values[i].ApplyProject();

        }

        /// <summary>
        /// Applies only where the task has no price list of its own, so a task with a PriceListGuid
        /// is left alone along with its whole subtree. Summary tasks recurse. Leaves drop every
        /// activity type that is not active in the controller's project price list, or all of them
        /// when that list is null. Removals at leaves rebuild the parents through
        /// RemoveActivityTypeAssignmentInternal.
        /// </summary>
        internal void RemoveActivityTypesNotInProjectPricelist()
        {
            if (!projectTask.PriceListGuid.HasValue)
            {
                if (projectTask.HasChilds)
                {
                    var count = projectTask.ChildNodes.Count;
                    for (int i = 0; i < count; i++)
                        projectTask.ChildNodes[i].Assignments.RemoveActivityTypesNotInProjectPricelist();
                }
                else
                {
                    if (!projectTask.PriceListGuid.HasValue)
                    {
                        // Walks backwards because each removal shifts later positions in the
                        // SortedList.
                        for (int i = activityTypeAssigments.Count - 1; i >= 0; i--)
                        {
                            if (projectTask.Controller.ProjectPriceList == null || !projectTask.Controller.ProjectPriceList.IsActivityTypeActive(activityTypeAssigments.Values[i].ActivityTypeGuid))
                                RemoveActivityTypeAssignmentInternal(activityTypeAssigments.Values[i].ActivityTypeGuid);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
