/*
 * Wraps the stored record of a dependency between two project tasks, identified by the Guids of
 * the predecessor and successor, with a reference type and a lag given as a value, a unit and a
 * point of origin. Every property change goes through the overridden SetPropertyChanged, which
 * also reports the link to the controller's LinkController when there is one. Changing the
 * reference type, or calling SetValue, reruns the controller's CalculateCpm; changing the lag
 * through its setters does not. GetString renders the link as text built from the predecessor's
 * position.
 */
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Controller;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Prime.Entities.ProjectControlling
{
  public class ProjectTaskLink : EntityBase, INotifyPropertyChanged
  {
    readonly Prime.DataObjects.ProjectTaskLinkData data;
    #region constructors

    /// <summary>
    /// Wraps a loaded record without setting State, unlike the value-based constructor, which sets
    /// New.
    /// </summary>
    public ProjectTaskLink(Prime.DataObjects.ProjectTaskLinkData data, ProjectTaskControllerBase controller)
    {
      this.data = data;
      Controller = controller;
    }

    /// <summary>
    /// A link built from two Guids defaults to StartToFinish with a lag of 0 working days.
    /// </summary>
    public ProjectTaskLink(Guid predecessorGuid, Guid successorGuid, ProjectTaskControllerBase controller) :
      this(controller, predecessorGuid, successorGuid, ReferenceType.StartToFinish, 0, DurationUnit.WorkingDay) { }

    public ProjectTaskLink(ProjectTaskControllerBase controller,
                           Guid predecessorGuid,
                           Guid successorGuid,
                           ReferenceType referenceType,
                           int lagValue,
                           DurationUnit lagUnit)
    {
      Controller = controller;

      data = new Prime.DataObjects.ProjectTaskLinkData();
      // ProjectId is taken from the controller's project, so the controller and its Project must
      // be non-null here.
      data.ProjectId = controller.Project.Id;
      data.PredecessorGuid = predecessorGuid;
      data.SuccessorGuid = successorGuid;
      data.LinkType = (byte)referenceType;
      data.LagValue = lagValue;
      data.LagUnit = (int)lagUnit;

      this.State = EntityState.New;
    }

    #endregion

    public ProjectTaskControllerBase Controller { get; private set; }

    public  Prime.DataObjects.ProjectTaskLinkData InternalData { get { return data; } }
    
    public DurationUnit LagPointOfOrigin
    {
      // LagStartOrigin is stored as an int and exposed as a DurationUnit.
      get { return (DurationUnit)data.LagStartOrigin; }
      set
      {
        if (LagPointOfOrigin != value)
        {
          data.LagStartOrigin = (int)value;
          SetPropertyChanged("LagPointOfOrigin");
        }
      }
    }

    public DurationUnit LagUnit
    {
      get { return (DurationUnit)data.LagUnit; }
      set
      {
        if (value != this.LagUnit)
        {
          data.LagUnit = (int)value;
          SetPropertyChanged("LagUnit");
        }
      }
    }


    public int LagValue
    {
      get
      {
        return this.data.LagValue;
      }
      set
      {
        if (this.data.LagValue != value)
        {
          this.data.LagValue = value;
          this.SetPropertyChanged("LagValue");
        }
      }
    }

    public Guid PredecessorGuid
    {
      [DebuggerStepThrough]
      get 
      {
        return this.data.PredecessorGuid; 
      }
      [DebuggerStepThrough]
      set 
      {
        if (this.data.PredecessorGuid != value)
        {
          this.data.PredecessorGuid = value; 
          this.SetPropertyChanged("PredecessorGuid"); 
        }
      }
    }

    /// <summary>
    /// Unlike the other setters, ProjectId writes without comparing and raises no change
    /// notification.
    /// </summary>
    public int ProjectId
    {
      [DebuggerStepThrough]
      get
      { 
        return data.ProjectId; 
      }
      [DebuggerStepThrough]
      set { data.ProjectId = value; }
    }
    

    public ReferenceType ReferenceType
    {
      get
      {
        return (ReferenceType)this.data.LinkType;
      }
      set
      {
        if (value != this.ReferenceType)
        {
          this.data.LinkType = (byte)value;
          this.SetPropertyChanged("ReferenceType");
          // Only a real change of reference type reruns CalculateCpm, and only when a controller
          // is attached.
          if (Controller != null)
          {
            Controller.CalculateCpm();
          }
        }
      }
    }
    


    public Guid SuccessorGuid
    {
      [DebuggerStepThrough]
      get { return this.data.SuccessorGuid; }
      [DebuggerStepThrough]
      set
      {
        if (this.data.SuccessorGuid != value)
        {
          this.data.SuccessorGuid = value;
          this.SetPropertyChanged("SuccessorGuid");
        }

      }
    }
   


    public string GetString()
    {
      // An unknown predecessor Guid yields an empty string.
      ProjectTask predecessor = this.Controller.GetTaskByGuid(this.PredecessorGuid);
      if (predecessor == null)
      {
        return string.Empty;
      }
      else
      {
        // With a lag, the text is the position, the reference-type text, the lag value and the
        // short unit text run together; without a lag, the type text is added only for types other
        // than StartToFinish, so a plain StartToFinish link to the task at position 3 renders as
        // just "3".
        if (this.LagValue != 0)
        {
          return string.Format("{0}{1}{2}{3}", predecessor.Position, ReferenceTypeConverter.ReferenceTypeToString(this.ReferenceType), this.LagValue, DurationFormatConverter.GetShortString(this.LagUnit));
        }
        else
        {
          if (this.ReferenceType != ReferenceType.StartToFinish)
          {
            return string.Format("{0}{1}", predecessor.Position, ReferenceTypeConverter.ReferenceTypeToString(this.ReferenceType));
          }
          else
          {
            return predecessor.Position.ToString();
          }
        }
      }
    }

    public bool SetValue(ReferenceType referenceType, int lagValue, DurationUnit lagUnit)
    {
      // The three values are written without change checks and all three notifications are raised,
      // each also reaching OnLinkChanged; unlike the ReferenceType setter this needs a non-null
      // Controller, and it returns the result of CalculateCpm.
      this.data.LinkType = (byte)referenceType;
      this.data.LagValue = lagValue;
      this.data.LagUnit = (int)lagUnit;

      SetPropertyChanged("LagValue");
      SetPropertyChanged("LagUnit");
      SetPropertyChanged("ReferenceType"); 

      return Controller.CalculateCpm();
    }

    protected override void SetPropertyChanged(string propertyName)
    {
      // The base notification runs first; the controller's LinkController is then told about the
      // link, and this step is skipped when either is null.
      base.SetPropertyChanged(propertyName);
      if (Controller != null && Controller.LinkController != null)
      {
        Controller.LinkController.OnLinkChanged(this);
      }
    }
  }
}
