/*
 * Keeps one activity type's assignment on a project task: a task-level data record plus
 * per-employee assignments keyed and sorted by employee id. Adding or removing an employee goes
 * through the owning ProjectTaskAssignments, which can veto an add beforehand and is notified
 * afterwards. Employee assignments that were removed after being loaded are held in a deleted list
 * until AcceptChanges empties it. Changing Active first walks down the child tasks, then updates
 * this record and can have the parent task's matching assignment recalculated.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Common;
using Prime.Exceptions;
using System.Collections;

namespace Prime.Entities.ProjectControlling
{
    /// <summary>
    /// Assignment of an activity type to a project task.
    /// </summary>
	public class ProjectTaskActivityTypeAssigment:EntityBase
	{
        /// <summary>
        /// Owning collection, used for add and remove notifications, for reaching the project task
        /// and its children, and for recalculating the parent's assignment.
        /// </summary>
        private readonly ProjectTaskAssignments projectTaskAssigments;
        /// <summary>
        /// Keyed by employee id, so each employee appears at most once and EmployeeAssignments
        /// lists them in ascending id order.
        /// </summary>
        private readonly SortedList<int, ProjectTaskEmployeeActivityTypeAssigment> employeeAssignments = new SortedList<int, ProjectTaskEmployeeActivityTypeAssigment>();
		
        private readonly TaskRefActivityTypeData data=new TaskRefActivityTypeData();

        /// <summary>
        /// Holds removed employee assignments whose state was not New; emptied by
        /// AcceptChanges(bool).
        /// </summary>
        internal List<ProjectTaskEmployeeActivityTypeAssigment> DeletedEmployeeAssignments { get; private set; }

		#region Constructor	

		/// <summary>
		/// Wraps an existing data record and leaves State as EntityBase sets it; CreateCopy marks
		/// its result as new afterwards.
		/// </summary>
		internal ProjectTaskActivityTypeAssigment(TaskRefActivityTypeData data, ProjectTaskAssignments projectTaskAssigments)
		{
			this.data = data;
			this.projectTaskAssigments = projectTaskAssigments;
		    this.employeeAssignments = new SortedList<int, ProjectTaskEmployeeActivityTypeAssigment>();
            this.DeletedEmployeeAssignments = new List<ProjectTaskEmployeeActivityTypeAssigment>();
		}

		internal ProjectTaskActivityTypeAssigment(ProjectTaskAssignments projectTaskAssigments, Guid taskGuid, Guid activityTypeGuid, decimal effort, DefaultableBooleans active)
		{
			this.projectTaskAssigments = projectTaskAssigments;
			data.TaskGuid = taskGuid;
			data.ActivityTypeGuid = activityTypeGuid;
			data.Effort = effort;
			// The enum is stored as a byte and cast back in the getter.
			data.Active = (byte)active;
            employeeAssignments = new SortedList<int, ProjectTaskEmployeeActivityTypeAssigment>();
            this.DeletedEmployeeAssignments = new List<ProjectTaskEmployeeActivityTypeAssigment>();
            State = EntityState.New;
		}

        #endregion

	    #region Properties

        public DefaultableBooleans Active
		{
			get
			{
				return (DefaultableBooleans)data.Active;
			}
			set
			{
				// Equal values are ignored; a real change cascades to child tasks and recalculates
				// the parent through SetActive.
				if ((byte)value != data.Active)
				{
                    SetActive(value, true, true);
				}
			}
		}

		public Guid ActivityTypeGuid
		{
			get
			{
				return data.ActivityTypeGuid;
			}
		}

		public decimal Effort
		{
			get
			{
				return data.Effort;
			}
			protected internal set
			{
				if (value != data.Effort)
				{
					data.Effort = value;
					SetPropertyChanged("Effort");
				}
			}
		}
	    
        public IList<ProjectTaskEmployeeActivityTypeAssigment> EmployeeAssignments
		{
			get
			{
                // Returns the sorted list's live value collection, not a snapshot, in ascending
                // employee id order.
                return employeeAssignments.Values;
			}
		}

		public Guid TaskGuid
		{
			get
			{
				return data.TaskGuid;
			}
		}

		internal TaskRefActivityTypeData InternalData
		{
			get
			{
				return data;
			}
		}

		#endregion

        #region Methods

        public ProjectTaskEmployeeActivityTypeAssigment GetEmployeeAssignment(int employeeId)
        {
            ProjectTaskEmployeeActivityTypeAssigment assignment;
            // TryGetValue leaves the out value null when the id is missing, so unknown employees
            // yield null.
            employeeAssignments.TryGetValue(employeeId, out assignment);
            return assignment;
        }

        public bool IsEmployeeAssigned(int employeeId)
        {
            return employeeAssignments.ContainsKey(employeeId);
        }
        
        /// <summary>
        /// Returns the existing assignment if the employee is already assigned, and null if the
        /// owner vetoes the add; a newly created assignment starts active.
        /// </summary>
        public ProjectTaskEmployeeActivityTypeAssigment AddEmployeeAssignment(int employeeId, bool updateParent)
        {
            ProjectTaskEmployeeActivityTypeAssigment empAssignment = GetEmployeeAssignment(employeeId);
            if (empAssignment != null)
            {
                return empAssignment;
            }
            empAssignment = new ProjectTaskEmployeeActivityTypeAssigment(projectTaskAssigments,
                employeeId, data.ActivityTypeGuid, DefaultableBooleans.True);
            if (!projectTaskAssigments.BeforeActivityTypeEmployeeAssignmentAdded(empAssignment, updateParent))
            {
                return null;
            }
            // The list is checked again because the before-add handler may already have added this
            // employee.
            ProjectTaskEmployeeActivityTypeAssigment eta = GetEmployeeAssignment(employeeId);
            if (eta != null)
            {
                // In the time of call of eventhandler ProjectTaskAssigments.BeforeActivityTypeEmployeeAssignmentAdded somebody (eg. plugin) inserted employeeAssignment to projectTaskAssigments
                // In this case the method AddEmployeeAssignment returns the already existing instance of employeeAssignment
                return eta;
            }

            employeeAssignments.Add(employeeId, empAssignment);
            projectTaskAssigments.OnActivityTypeEmployeeAssignmentAdded(empAssignment, updateParent);
            return empAssignment;
        }

        public void RemoveEmployeeAssignment(int employeeId)
        {
            ProjectTaskEmployeeActivityTypeAssigment empAssignment = this.GetEmployeeAssignment(employeeId);
            if (empAssignment == null)
            {
                return;
            }
            // An assignment still in state New was never stored, so it is dropped without being
            // tracked for deletion.
            if (empAssignment.State != EntityState.New)
            {
                DeletedEmployeeAssignments.Add(empAssignment);
            }
            employeeAssignments.Remove(employeeId);
            projectTaskAssigments.OnActivityTypeEmployeeAssignmentRemoved(empAssignment);
        }

        /// <summary>
        /// When includeEmployeeAssignments is false, the employee assignments keep their pending
        /// changes.
        /// </summary>
        internal void AcceptChanges(bool includeEmployeeAssignments)
        {
            base.AcceptChanges();
            this.DeletedEmployeeAssignments.Clear();
            if (includeEmployeeAssignments)
            {
                foreach (ProjectTaskEmployeeActivityTypeAssigment empAsignment in this.EmployeeAssignments)
                {
                    empAsignment.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Loading path: no veto or notification, and SortedList.Add throws ArgumentException if
        /// the employee id is already present.
        /// </summary>
        internal void AddEmployeeAssignment(TaskActivityTypeRefEmployeeData assignmentData)
        {
            this.employeeAssignments.Add(assignmentData.EmployeeId, new ProjectTaskEmployeeActivityTypeAssigment(assignmentData, this.projectTaskAssigments));
        }

        /// <summary>
        /// Realigns TaskGuid with the owner's task and passes the change to every employee
        /// assignment.
        /// </summary>
        internal void ApplyProject()
        {
            data.TaskGuid = this.projectTaskAssigments.ProjectTask.Guid;
            foreach (ProjectTaskEmployeeActivityTypeAssigment empAssignment in this.EmployeeAssignments)
            {
                empAssignment.ApplyProject();
            }
        }

        /// <summary>
        /// The copy gets cloned data pointing at newTask, belongs to newTask.Assignments, is marked
        /// new, and receives copies of all employee assignments without raising add events; its
        /// deleted list starts empty.
        /// </summary>
        internal ProjectTaskActivityTypeAssigment CreateCopy(ProjectTask newTask)
        {
            TaskRefActivityTypeData newData = (TaskRefActivityTypeData)data.Clone();
            newData.TaskGuid = newTask.Guid;
            ProjectTaskActivityTypeAssigment result = new ProjectTaskActivityTypeAssigment(newData, newTask.Assignments);
            result.MarkAsNew();
            for (int i = 0; i < employeeAssignments.Count; i++)
            {
                ProjectTaskEmployeeActivityTypeAssigment empAssignment = employeeAssignments.Values[i].CreateCopy(newTask);
                result.employeeAssignments.Add(empAssignment.EmployeeId, empAssignment);
            }
            return result;
        }

        /// <summary>
        /// Children are updated first with updateParent false, so only the outermost call
        /// recalculates a parent. Example: a task whose two child tasks hold this activity type
        /// updates both children and their descendants, then itself, then, if updateParent is set,
        /// the parent.
        /// </summary>
        internal void SetActive(DefaultableBooleans value, bool updateParent, bool updateChilds)
        {
            if (updateChilds)
            {
                // Child tasks are visited even when this record already has the value, because the
                // comparison happens after the loop.
                for (int i = 0; i < projectTaskAssigments.ProjectTask.ChildNodes.Count; i++)
                {
                    ProjectTask childTask = projectTaskAssigments.ProjectTask.ChildNodes[i];
                    ProjectTaskActivityTypeAssigment ataChild = childTask.Assignments.GetActivityTypeAssigment(data.ActivityTypeGuid);
                    if (ataChild != null)
                    {
                        ataChild.SetActive(value, false, true);
                    }
                }
            }

            // Only a real change notifies the controller, raises the property change and
            // recalculates the parent.
            if ((byte)value != data.Active)
            {
                data.Active = (byte)value;
                projectTaskAssigments.ProjectTask.Controller.OnTaskAssignmentsChanged(projectTaskAssigments.ProjectTask);
                SetPropertyChanged("Active");
                if (updateParent)
                {
                    projectTaskAssigments.RecalcParentActivityTypeAssigment(data.ActivityTypeGuid);
                }
            }
        }

        #endregion  
    }
} // End of namespace
