/*
 * Edits a project task's long name and its two notice texts, the description and the browser
 * information, and keeps them in step with the task. Setting ProjectTask moves the PropertyChanged
 * subscription from the old task to the new one, loads the task's description object through its
 * controller, and fills the controls. The fill is skipped while the control is hidden and repeated
 * when it becomes visible. isFilling is raised during each fill so the change handlers do not
 * write the loaded values back. User edits flow into the description and the task, the text
 * handlers raise NoticeChanged, and the arrow buttons and auto checkbox copy text between the two
 * boxes, asking before they overwrite text that is non-empty and different.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Properties;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
  public partial class ProjectTaskNoticesControl : UserControl
  {
    #region Ereignisbehandler
    /// <summary>
    /// Signature of NoticeChanged; it carries no arguments, so listeners must read the task or
    /// description themselves.
    /// </summary>
    public delegate void ChangedEventDelegate();

    #endregion Ereignisbehandlung

    #region Felder
    /// <summary>
    /// Description loaded for projectTask, or null when no task is set or the controller returns
    /// none; it decides whether the notice controls are enabled.
    /// </summary>
    private ProjectTaskDescription description;
    /// <summary>
    /// True only while ApplyCurrentProjectTask fills the controls, so the handlers ignore the
    /// change events that filling causes.
    /// </summary>
    private bool isFilling;
    private ProjectTask projectTask;

    #region Steuerelemente
    private System.Windows.Forms.Panel panLabeling;
    private System.Windows.Forms.TextBox txtLabeling;
    private System.Windows.Forms.Panel panLabel1;
    private System.Windows.Forms.Label lblLabeling;

    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.TextBox txtDescription;
    private System.Windows.Forms.Panel panLabel2;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.TextBox txtInformation;
    private System.Windows.Forms.Panel panLabel3;
    private System.Windows.Forms.Label lblInformation;
    private System.Windows.Forms.Button btnDown;
    private System.Windows.Forms.CheckBox chkboxAuto;
    private System.Windows.Forms.Button btnUp;
    #endregion Steuerelemente
    #endregion Felder

    #region Konstruktoren
    public ProjectTaskNoticesControl()
    {
      InitializeComponent();
      btnUp.Image=Resources.ResourceHelper.ResourceHelper.GetImage("MoveUp16");
      btnDown.Image=Resources.ResourceHelper.ResourceHelper.GetImage("MoveDown16");
      // Runs before any task is set, so every input starts disabled.
      SetControlsEnabledState();
      txtLabeling.TextChanged+=TxtLabelingTextChanged;
      txtDescription.TextChanged+=TxtDescriptionTextChanged;
      txtInformation.TextChanged+=TxtInformationTextChanged;
      btnDown.Click+=BtnDownClick;
      btnUp.Click+=BtnUpClick;
      chkboxAuto.CheckedChanged+=ChkboxAutoCheckedChanged;
      VisibleChanged+=ProjectTaskNoticesControl_VisibleChanged;
    }
    #endregion Konstruktoren

    #region Ereignisse
    /// <summary>
    /// Raised after each edit of either notice text, but not for changes to the long name.
    /// </summary>
    public event ChangedEventDelegate NoticeChanged;

    #endregion Ereignisse

    #region Eigenschaften
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ProjectTask ProjectTask
    {
      get { return projectTask; }
      set
      {
        // Assigning the same task again does nothing, so the description is not reloaded.
        if(projectTask!=value)
        {
          // The old task's subscription is removed before the field is replaced; otherwise changes
          // on the old task would keep refilling this control.
          UnregisterTaskEventHandler();
          projectTask=value;
          description=(value!=null) ? projectTask.Controller.GetTaskDescription(projectTask) : null;
          RegisterTaskEventHandler();
          ApplyCurrentProjectTask();
        }
      }
    }

    /// <summary>
    /// The user-driven handlers act only when a task is set and no fill is in progress.
    /// </summary>
    private bool HandleControlEvents { get { return !isFilling&&projectTask!=null; } }
    #endregion Eigenschaften

    #region Methoden
    #region private
    private void ApplyCurrentProjectTask()
    {
      // While hidden, the controls are left as they are; the VisibleChanged handler refills them
      // when the control is shown.
      if(!Visible)
        return;
      try
      {
        isFilling=true;
        if(projectTask==null)
        {
          txtLabeling.Text=string.Empty;
          txtDescription.Text=string.Empty;
          txtInformation.Text=string.Empty;
        }
        else
        {
          txtLabeling.Text=projectTask.LongName;
          if(description==null)
          {
            txtDescription.Text=string.Empty;
            txtInformation.Text=string.Empty;
          }
          else
          {
            txtDescription.Text=description.Notice;
            txtInformation.Text=description.BrowserNotice;
            // The auto checkbox comes from the saved user setting, not from the task, and is left
            // unchanged when there is no description.
            chkboxAuto.Checked=UserSettings.Default.ProjectTaskAutoApplyBrowserInformation;
          }
        }
        SetControlsEnabledState();
      }
      finally
      {
        isFilling=false;
      }
    }

    private void BtnDownClick(object sender,EventArgs e)
    {
      if(!HandleControlEvents)
        return;
      // Asks only when the browser text is non-empty and differs from the description, and No is
      // the default button. For example, description "A" with browser "B" prompts, while an empty
      // browser text is overwritten at once.
      if(txtInformation.Text!=txtDescription.Text&&txtInformation.Text!=string.Empty
        &&MessageBox.Show(this,"Die aktuelle Browser-Information geht verloren!\r\n\r\nMöchten Sie dennoch fortfahren?","Text übernehmen",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.No)
        return;
      // Assigning the text fires TxtInformationTextChanged, which stores it in the description and
      // raises NoticeChanged.
      txtInformation.Text=txtDescription.Text;
    }

    private void BtnUpClick(object sender,EventArgs e)
    {
      if(!HandleControlEvents)
        return;
      if(txtDescription.Text!=txtInformation.Text&&txtDescription.Text!=string.Empty
        &&MessageBox.Show(this,"Die aktuelle Beschreibung geht verloren!\r\n\r\nMöchten Sie dennoch fortfahren?","Text übernehmen",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.No)
        return;
      txtDescription.Text=txtInformation.Text;
    }

    private void ChkboxAutoCheckedChanged(object sender,EventArgs e)
    {
      if(!HandleControlEvents)
        return;
      // Turning auto on copies the description over the browser text at once, with the same
      // confirmation; if the user declines, the method returns before the copy and before the
      // setting is saved.
      if(chkboxAuto.Checked)
      {
        if(txtInformation.Text!=txtDescription.Text&&txtInformation.Text!=string.Empty
          &&MessageBox.Show(this,"Wenn Sie die Automatische Übernahme aktivieren,\n\rgehen die aktuellen Browser-Informationen verloren!\r\n\r\nMöchten Sie dennoch fortfahren?","Automatische Übernahme",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.No)
          return;
        txtInformation.Text=txtDescription.Text;
      }

      // Saved per user, so ApplyCurrentProjectTask applies the same choice to the next task that
      // has a description.
      UserSettings.Default.ProjectTaskAutoApplyBrowserInformation=chkboxAuto.Checked;
      UserSettings.Default.Save();
    }

    private void ProjectTaskNoticesControl_VisibleChanged(object sender,EventArgs e)
    {
      if(Visible)
        ApplyCurrentProjectTask();
    }

    /// <summary>
    /// Any property change on the task refills every control from the task and the cached
    /// description.
    /// </summary>
    private void ProjectTask_PropertyChanged(object sender,PropertyChangedEventArgs e)
    {
      ApplyCurrentProjectTask();
    }

    private void RaiseChanged()
    {
      if(NoticeChanged!=null)
        NoticeChanged();
    }

    private void RegisterTaskEventHandler()
    {
      if(projectTask!=null)
        projectTask.PropertyChanged+=ProjectTask_PropertyChanged;
    }

    private void SetControlsEnabledState()
    {
      // The long name needs only a task; the notice boxes, the arrows and the checkbox also need a
      // loaded description.
      txtLabeling.Enabled=(projectTask!=null);
      txtDescription.Enabled=(description!=null);
      txtInformation.Enabled=(description!=null);
      btnDown.Enabled=(description!=null);
      btnUp.Enabled=(description!=null);
      chkboxAuto.Enabled=(description!=null);
    }

    private void TxtDescriptionTextChanged(object sender,EventArgs e)
    {
      if(!HandleControlEvents)
        return;
      description.Notice=txtDescription.Text;
      // With auto on, the browser text mirrors the description. That assignment re-enters
      // TxtInformationTextChanged, which stores BrowserNotice and raises NoticeChanged, so one
      // edit raises the event twice.
      if(chkboxAuto.Checked)
      {
        txtInformation.Text=txtDescription.Text;
      }
      // Both lengths are recomputed from the boxes on every change, so they match the texts just
      // stored in the description.
      projectTask.NoticeLength=txtDescription.Text.Length;
      projectTask.BrowserInfoLength=txtInformation.Text.Length;
      RaiseChanged();
    }

    private void TxtInformationTextChanged(object sender,EventArgs e)
    {
      if(!HandleControlEvents)
        return;
      description.BrowserNotice=txtInformation.Text;
      // A manual edit that makes the browser text differ from the description turns auto off, and
      // through ChkboxAutoCheckedChanged this also saves the setting as off.
      if(chkboxAuto.Checked&&txtInformation.Text!=txtDescription.Text)
        chkboxAuto.Checked=false;
      projectTask.NoticeLength=txtDescription.Text.Length;
      projectTask.BrowserInfoLength=txtInformation.Text.Length;
      RaiseChanged();
    }

    private void TxtLabelingTextChanged(object sender,EventArgs e)
    {
      if(!HandleControlEvents)
        return;
      projectTask.LongName=txtLabeling.Text;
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
