/*
 * Edits a project task's priority, probability and number: it fills the controls from the task and
 * writes each value back when its control loses focus. Setting ProjectTask moves the
 * PropertyChanged subscription to the new task and refills the controls. Fills are skipped while
 * the control is hidden and redone when it becomes visible, with isFilling set so the loaded
 * values are not written back. A root task, or no task at all, leaves all three inputs disabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
  public partial class ProjectTaskOtherPropertiesControl : UserControl,IProjectTaskControl
  {
    #region Felder
    private bool isFilling;
    private ProjectTask projectTask;
    #endregion Felder

    #region Konstruktoren
    public ProjectTaskOtherPropertiesControl()
    {
      InitializeComponent();
      SetControlsEnabledState();
      // Values are written on Leave, not on every change, so partly typed input is not sent to the
      // task.
      cbxPrio.Leave+=ComboBoxPrio_Leave;
      nudProb.Leave+=NudProb_Leave;
      txtNo.Leave+=TxtNo_Leave;
      VisibleChanged+=ProjectTaskOtherPropertiesControl_VisibleChanged;
    }
    #endregion Konstruktoren

    #region Eigenschaften
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ProjectTask ProjectTask
    {
      get { return projectTask; }
      set
      {
        if(projectTask!=value)
        {
          UnregisterTaskEventHandler();
          projectTask=value;
          RegisterTaskEventHandler();
          ApplyCurrentProjectTask();
        }
      }
    }
    /// <summary>
    /// Writes happen only when a task is set and no fill is in progress.
    /// </summary>
    private bool HandleControlEvents { get { return !isFilling&&projectTask!=null; } }
    #endregion Eigenschaften

    #region Methoden
    #region private
    private void ApplyCurrentProjectTask()
    {
      if(!Visible)
        return;

      try
      {
        isFilling=true;
        if(projectTask==null)
          Clear();
        else
        {
          cbxPrio.Text=projectTask.Priority.ToString();
          nudProb.Value=projectTask.Probability;
          txtNo.Text=projectTask.Number;
        }
        SetControlsEnabledState();
      }
      finally
      {
        isFilling=false;
      }
    }

    private void Clear()
    {
      // Defaults shown with no task: priority 1, probability 100 and an empty number.
      cbxPrio.Text="1";
      nudProb.Value=100;
      txtNo.Text=string.Empty;
    }

    private void ComboBoxPrio_Leave(object sender,EventArgs e)
    {
      if(HandleControlEvents)
        projectTask.Priority=byte.Parse(cbxPrio.Text);
    }

    private void NudProb_Leave(object sender,EventArgs e)
    {
      // The up-down keeps its default range of 0 to 100 with no decimals, so the value fits in a
      // byte.
      if(HandleControlEvents)
        projectTask.Probability=(byte)nudProb.Value;
    }

    private void ProjectTaskOtherPropertiesControl_VisibleChanged(object sender,EventArgs e)
    {
      if(Visible)
        ApplyCurrentProjectTask();
    }

    /// <summary>
    /// Any property change on the task refills all three controls.
    /// </summary>
    private void ProjectTask_PropertyChanged(object sender,PropertyChangedEventArgs e)
    {
      ApplyCurrentProjectTask();
    }

    private void RegisterTaskEventHandler()
    {
      if(projectTask!=null)
        projectTask.PropertyChanged+=ProjectTask_PropertyChanged;
    }

    private void SetControlsEnabledState()
    {
      if(projectTask!=null)
      {
        // A root task is shown but cannot be edited.
        bool enabled=!projectTask.IsRoot;
        cbxPrio.Enabled=enabled;
        nudProb.Enabled=enabled;
        txtNo.Enabled=enabled;
      }
      else
      {
        cbxPrio.Enabled=false;
        nudProb.Enabled=false;
        txtNo.Enabled=false;
      }
    }

    private void TxtNo_Leave(object sender,EventArgs e)
    {
      if(HandleControlEvents)
        projectTask.Number=txtNo.Text;
    }

    private void UnregisterTaskEventHandler()
    {
      if(projectTask!=null)
        projectTask.PropertyChanged-=ProjectTask_PropertyChanged;
    }
    #endregion private
    #endregion Methoden
  }
}
