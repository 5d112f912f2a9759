/*
 * Wraps the stored record linking one employee and one activity type to a project task, and keeps
 * its Active value consistent across the task tree. Changing Active cascades down to the matching
 * assignments on child tasks, notifies the task's controller and asks the parent task's
 * assignments to recalculate. A record passed in from storage starts Unchanged, one built from
 * values starts New, and CreateCopy produces a copy bound to another task.
 */
using System;

using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;

namespace Prime.Entities.ProjectControlling
{

  /// <summary>
  /// Represents the assignment of an employee to a specific task for an activity type.
  /// </summary>
  public class ProjectTaskEmployeeActivityTypeAssigment : EntityBase
  {
    /// <summary>
    /// The owning task's assignment collection; it supplies the task whose Guid, children, parent
    /// and controller the cascade uses.
    /// </summary>
    readonly ProjectTaskAssignments projectTaskAssignments;
    readonly TaskActivityTypeRefEmployeeData data;

    #region constructors
    public ProjectTaskEmployeeActivityTypeAssigment(TaskActivityTypeRefEmployeeData data, 
                                                    ProjectTaskAssignments projectTaskAssigments)
    {
            this.projectTaskAssignments = projectTaskAssigments;
            this.data                   = data;
            this.State                  = EntityState.Unchanged;
    }

    /// <summary>
    /// Builds a fresh record for the owning task; its TaskGuid is taken from the task at this
    /// moment, and ApplyProject can refresh it later.
    /// </summary>
    public ProjectTaskEmployeeActivityTypeAssigment(ProjectTaskAssignments projectTaskAssigments,
                                                    int employeeId,
                                                    Guid activityTypeGuid,
                                                    DefaultableBooleans active)
    {
            this.projectTaskAssignments = projectTaskAssigments;
      data = new TaskActivityTypeRefEmployeeData();
      data.TaskGuid = projectTaskAssigments.ProjectTask.Guid;
      data.EmployeeId = employeeId;
      data.ActivityTypeGuid = activityTypeGuid;
      data.Active = (byte)active;

      this.projectTaskAssignments = projectTaskAssigments;
      this.State = EntityState.New; 
    }
    #endregion

    #region properties
    public int EmployeeId { get { return data.EmployeeId; } }

    public Guid ActivityTypeGuid { get { return data.ActivityTypeGuid; } }

    public DefaultableBooleans Active
    {
      get
      {
        return (DefaultableBooleans)data.Active;
      }
      set
      {
        // The setter starts the cascade only when this level's value differs, so when this level
        // already holds the value its children are left as they are.
        if ((byte)value != this.data.Active)
        {
          this.SetActive(value, true, true);
        }

      }
    }




    /// <summary> Gets the internal Dataobjects. </summary>

    internal TaskActivityTypeRefEmployeeData InternalData { get { return this.data; } }
    #endregion

    internal void SetActive(DefaultableBooleans value, bool updateParent, bool updateChilds)
    {
      if (updateChilds)
      {
      // Children are updated first, each with updateParent false so the change does not climb back
      // up once per child, but with updateChilds true so it reaches the whole subtree.
      for (int n = 0; n < projectTaskAssignments.ProjectTask.ChildNodes.Count; n++)
        {
          ProjectTask task = projectTaskAssignments.ProjectTask.ChildNodes[n];

          ProjectTaskEmployeeActivityTypeAssigment assigment = task.Assignments.GetActivityTypeEmployeeAssignment(data.ActivityTypeGuid, data.EmployeeId);
          if (assigment != null)
          {
            assigment.SetActive(value, false, true);
          }
        }
      }

      if ((byte)value != this.data.Active)
      {
        this.data.Active = (byte) value;
        this.SetPropertyChanged("Active");

        // Only a real change notifies the controller and, when asked, makes the parent recompute
        // its assignment for the same activity type and employee.
        projectTaskAssignments.ProjectTask.Controller.OnTaskAssignmentsChanged(projectTaskAssignments.ProjectTask);

        if (updateParent && projectTaskAssignments.ProjectTask.Parent != null)
        {
          projectTaskAssignments.ProjectTask.Parent.Assignments.RecalcActivityTypeEmployeeAssignment(data.ActivityTypeGuid, data.EmployeeId);
        }
      }
    }

    internal ProjectTaskEmployeeActivityTypeAssigment CreateCopy(ProjectTask newTask)
    {
      // The cloned record is retargeted to the new task; the constructor sets the state to
      // Unchanged, and MarkAsNew is called on the copy afterwards.
      TaskActivityTypeRefEmployeeData data = (TaskActivityTypeRefEmployeeData)this.data.Clone();
      data.TaskGuid = newTask.Guid;

            var assignment = new ProjectTaskEmployeeActivityTypeAssigment(data, newTask.Assignments);
            assignment.MarkAsNew();
            return assignment;
    }

    internal void ApplyProject()
    {
      // Re-reads the owning task's Guid into the record so TaskGuid matches the task it currently
      // belongs to.
      data.TaskGuid = projectTaskAssignments.ProjectTask.Guid;
    }
  }
}
