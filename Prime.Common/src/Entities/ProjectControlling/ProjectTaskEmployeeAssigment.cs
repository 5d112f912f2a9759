/*
 * Wraps the stored record of one employee's assignment to a project task: Active, responsibility
 * and completion flags, plus an effort and its share of the task's effort in percent. Flag changes
 * cascade down to the same employee's assignment on every child task, then mark the record
 * changed, raise the assignment-changed event on the owning collection and ask the parent task to
 * recalculate this employee's assignment. SetValues keeps effort and percent in step by deriving
 * Percent from Effort, while RecalcEffort works the other way when the task's own effort changes.
 * Effort and Percent can be set directly only on tasks without children.
 */
using System;
using System.Collections.Generic;

using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities.ProjectControlling
{
  /// <summary>
  /// Represents the assignment of an employee to a specific task.
  /// </summary>
  public class ProjectTaskEmployeeAssigment : EntityBase
  {
    /// <summary>
    /// The owning task's assignment collection; every rule below reads the task's children, parent
    /// and Effort through it.
    /// </summary>
    readonly ProjectTaskAssignments taskAssigments;

    /// <summary>
    /// The internal constructor fills this default record, while the loading constructor replaces
    /// it with the record passed in.
    /// </summary>
    readonly TaskRefEmployeeData data = new TaskRefEmployeeData();

    #region constructors
    public ProjectTaskEmployeeAssigment(TaskRefEmployeeData data, 
                                        ProjectTaskAssignments projectTaskAssigments)
    {
            this.data = data;
            this.taskAssigments = projectTaskAssigments;
      this.State = EntityState.Unchanged;
    }

    /// <summary>
    /// TaskGuid comes from the owning task; if every argument equals the fresh record's values,
    /// SetValues writes nothing and only EmployeeId and TaskGuid are set, and MarkAsNew runs last,
    /// after any marking SetValues does.
    /// </summary>
    internal ProjectTaskEmployeeAssigment(ProjectTaskAssignments projectTaskAssigments,
                                                    int employeeId,
                                                    DefaultableBooleans active,
                                                    DefaultableBooleans resposible,
                                                    DefaultableBooleans completion,
                                                    decimal effort, 
                                                    bool updateParent)
    {
      this.taskAssigments = projectTaskAssigments;
      data.EmployeeId = employeeId;
      data.TaskGuid = projectTaskAssigments.ProjectTask.Guid;
      SetValues(active, resposible, completion, effort, updateParent);
      MarkAsNew(); 
    }
    #endregion

    #region properties
    public Guid TaskGuid { get { return data.TaskGuid; } }


    /// <summary> Gets the employee that is assigned to a task. </summary>

    public int EmployeeId { get { return data.EmployeeId; } }




    public DefaultableBooleans Active
    {
      get
      {
        return (DefaultableBooleans)data.Active;
      }
      set
      {
        this.SetActive(value, true, true);
      }
    }

    public const string PropertyEffort = "Effort";

    /// <summary>
    /// Gets or sets the Effort value.
    /// </summary>
    public decimal Effort
    {
      get
      {
        return this.data.Effort;
      }
      set
      {
        // A task with child nodes counts as a summary task, for which this setter refuses direct
        // input.
        if (this.taskAssigments.ProjectTask.ChildNodes.Count > 0)
        {
          throw new InvalidOperationException("Effort cannot be set for summary tasks.");
        }

        // updateParent is true so the parent task recalculates; updateChilds is passed as false,
        // and SetEffort does not read it.
        this.SetEffort(value, true, false);
      }
    }


    /// <summary>
    /// Gets a value indicating whether the task has child tasks.
    /// </summary>
    public bool TaskHasChildren { get { return this.taskAssigments.ProjectTask.ChildNodes.Count > 0; } }


    /// <summary>
    /// Gets or sets the percentage value.
    /// </summary>
    public decimal Percent
    {
      get
      {
        return this.data.Percent;
      }
      set
      {
        if (this.TaskHasChildren)
        {
          throw new InvalidOperationException("Percent cannot be set for summary tasks.");
        }

        this.SetPercent(value, true, false);
      }
    }


    public DefaultableBooleans TaskResponsible
    {
      get
      {
        // TaskResponsible is stored as a nullable byte; a null value reads as the enum value whose
        // underlying number is 0, and TaskCompletion below does the same.
        return (DefaultableBooleans)this.data.TaskResponsible.GetValueOrDefault();
      }
      set
      {
        this.SetResponsible(value, true, true);
      }
    }

    public DefaultableBooleans TaskCompletion
    {
      get
      {
        return (DefaultableBooleans)this.data.TaskCompletion.GetValueOrDefault();
      }
      set
      {
        this.SetCompletion(value, true, true);
      }
    }




    /// <summary> Gets the internal Dataobjects. </summary>

    internal TaskRefEmployeeData InternalData { get { return this.data; } }
    #endregion


    internal void SetActive(DefaultableBooleans value, bool updateParent, bool updateChilds)
    {
      if (updateChilds)
      {
        for (int n = 0; n < taskAssigments.ProjectTask.ChildNodes.Count; n++)
        {
          ProjectTask task = taskAssigments.ProjectTask.ChildNodes[n];

          ProjectTaskEmployeeAssigment assigment = task.Assignments.GetEmployeeAssigment(data.EmployeeId);
          // Children are updated first with updateParent false, so the parent is not recalculated
          // once per child, and with updateChilds true so the whole subtree follows.
          if (assigment != null)
          {
            assigment.SetActive(value, false, true);
          }
        }
      }

      // Only a real change is written, marked, announced and passed up to the parent; the children
      // above are visited even when this level is unchanged.
      if (value != this.Active)
      {
        data.Active = (byte)value;
        this.MarkAsChanged(true, updateParent);
      }
    }


    internal void SetResponsible(DefaultableBooleans value, bool updateParent, bool updateChilds)
    {
      if (updateChilds)
      {
        for (int n = 0; n < taskAssigments.ProjectTask.ChildNodes.Count; n++)
        {
          ProjectTask task = taskAssigments.ProjectTask.ChildNodes[n];

          ProjectTaskEmployeeAssigment assigment = task.Assignments.GetEmployeeAssigment(data.EmployeeId);
          if (assigment != null)
          {
            assigment.SetResponsible(value, false, true);
          }
        }
      }

      // Same cascade as SetActive, applied to the responsibility flag.
      if (value != this.TaskResponsible)
      {
        data.TaskResponsible = (byte)value;
        this.MarkAsChanged(true, updateParent);
      }
    }


    internal void SetCompletion(DefaultableBooleans value, bool updateParent, bool updateChilds)
    {
      if (updateChilds)
      {
        for (int n = 0; n < taskAssigments.ProjectTask.ChildNodes.Count; n++)
        {
          ProjectTask task = taskAssigments.ProjectTask.ChildNodes[n];

          ProjectTaskEmployeeAssigment assigment = task.Assignments.GetEmployeeAssigment(data.EmployeeId);
          if (assigment != null)
          {
            assigment.SetCompletion(value, false, true);
          }
        }
      }

      // Same cascade as SetActive, applied to the completion flag.
      if (value != this.TaskCompletion)
      {
        data.TaskCompletion = (byte)value;
        this.MarkAsChanged(true, updateParent);
      }
    }


    internal void SetEffort(decimal value, bool updateParent, bool updateChilds)
    {
      if (value != this.data.Effort)
      {
        // The three flags are passed back unchanged, so only Effort and the Percent derived from
        // it can change.
        SetValues(this.Active, this.TaskResponsible, this.TaskCompletion, value, updateParent);
      }
    }
    internal void SetPercent(decimal value, bool updateParent, bool updateChilds)
    {
      if (value != this.data.Percent)
      {
        // Percent is stored first and Effort is derived from it: a task effort of 40 and a value
        // of 25 give 40 × 25 × 0.01 = 10, and SetValues then recomputes Percent as 100 × 10 / 40 =
        // 25. If the task's effort is 0, e is 0; when Effort was already 0 SetValues writes
        // nothing and the new Percent stays, otherwise SetValues resets Percent to 0.
        this.data.Percent = value;
        decimal e = this.taskAssigments.ProjectTask.Effort * value * 0.01M;
        SetValues(this.Active, this.TaskResponsible, this.TaskCompletion, e, updateParent);
      }
    }

    internal void RecalcEffort()
    {
      // Keeps Percent and rescales Effort, so 25 percent of a task effort raised from 40 to 80
      // becomes 20; this raises the change event and PropertyChanged but does not call
      // MarkAsChanged or recalculate the parent.
      decimal e = this.taskAssigments.ProjectTask.Effort * data.Percent * 0.01M;
      if (e != this.data.Effort)
      {
        data.Effort = e;
        this.taskAssigments.RaiseEmployeeAssignmentChanged(this);

        this.SetPropertyChanged(PropertyEffort);
      }
    }

    internal void SetValues(DefaultableBooleans active, 
                            DefaultableBooleans resposible, 
                            DefaultableBooleans completion, 
                            decimal effort,
                            bool updateParent)
    {
      // Nothing is written unless at least one of the four values differs from the stored one.
      if (active != this.Active || resposible != this.TaskResponsible || completion != this.TaskCompletion || effort != this.Effort)
      {
        data.Active = (byte)active;
        data.TaskResponsible = (byte)resposible;
        data.TaskCompletion = (byte)completion;
        data.Effort = effort;
        // Percent = 100 × effort / task effort, so 10 of 40 gives 25; the guard avoids a division
        // by zero, and a task effort of 0 or less gives Percent 0.
        if (this.taskAssigments.ProjectTask.Effort > 0)
        {
          data.Percent = 100M * effort / this.taskAssigments.ProjectTask.Effort;
        }
        else
        {
          data.Percent = 0;
        }

        this.MarkAsChanged();
        this.taskAssigments.RaiseEmployeeAssignmentChanged(this);

        // The parent recalculates the same employee's assignment; a root task has no parent, so
        // the chain ends there.
        if (updateParent && this.taskAssigments.ProjectTask.Parent != null)
        {
          this.taskAssigments.ProjectTask.Parent.Assignments.RecalcEmployeeAssigment(data.EmployeeId, true);
        }
      }
    }

    internal ProjectTaskEmployeeAssigment CreateCopy(ProjectTask newTask)
    {
      // The cloned record is retargeted to the new task; the loading constructor sets the state to
      // Unchanged, and MarkAsNew is called on the copy afterwards.
      TaskRefEmployeeData data = (TaskRefEmployeeData)this.data.Clone();
      data.TaskGuid = newTask.Guid;

            var assignment = new ProjectTaskEmployeeAssigment(data, newTask.Assignments);
            assignment.MarkAsNew();
            return assignment;
    }

    internal void ApplyProject()
    {
      // Re-reads the owning task's Guid so TaskGuid matches the task this assignment now belongs
      // to.
      data.TaskGuid = taskAssigments.ProjectTask.Guid;
    }

    private void MarkAsChanged(bool raiseChangeEvent, bool updateParent)
    {
      // Shared by the three flag setters: raiseChangeEvent notifies listeners on the owning
      // collection, and updateParent triggers RecalcParent.
      this.MarkAsChanged();

      if (raiseChangeEvent)
      {
        this.taskAssigments.RaiseEmployeeAssignmentChanged(this);
      }

      if (updateParent)
      {
        this.RecalcParent();
      }
    }

    private void RecalcParent()
    {
      // A root task has no parent, so the recalculation chain stops here.
      if (this.taskAssigments.ProjectTask.Parent != null)
      {
        this.taskAssigments.ProjectTask.Parent.Assignments.RecalcEmployeeAssigment(data.EmployeeId, true);
      }
    }
  }
}
