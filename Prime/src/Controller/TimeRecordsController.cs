/*
 * Loads time records for the filter held in its properties and tracks which of them the user has
 * checked. GetList chooses the service query by filter priority, rebuilds the record list, clears
 * the selection and hooks each record's CheckedChanged. That handler adds or removes the record in
 * a SortedList keyed by record id. The Get helpers derive activity types, projects and changed
 * records from the selection. ListLoaded and SelectedRecordsChanged tell listeners when the list
 * or the selection changes. The filter lists are exposed as read-only references, so callers
 * change them in place.
 */
using Prime.Client.Entities;
using Prime.Client.WebService;
using Prime.Data.Reference;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Prime.Client.Controller
{

  public class TimeRecordsController
  {
    private readonly List<Guid> activityTypes;

    private readonly List<int> employees;

    private readonly List<int> projectTasks;

    /// <summary>
    /// Keyed by TimeRecord.Id, so SelectedRecords comes out in ascending id order with each id at
    /// most once.
    /// </summary>
    private readonly SortedList<int, TimeRecord> selectedTimeRecords;

    private readonly List<TimeRecord> timeRecordList;

    private bool listLoaded;

    public TimeRecordsController()
    {
      timeRecordList = new List<TimeRecord>();
      selectedTimeRecords = new SortedList<int, TimeRecord>();
      employees = new List<int>();
      projectTasks = new List<int>();
      activityTypes = new List<Guid>();

      // The default range runs from one month before today up to today; AddMonths clamps the day,
      // so from 31 March MinDate becomes the last day of February.
      Calendar calendar = new GregorianCalendar();
      MaxDate = DateTime.Now.Date;
      MinDate = calendar.AddMonths(MaxDate, -1);
    }

    public event EventHandler ListLoaded;

    public event EventHandler SelectedRecordsChanged;

    public List<Guid> ActivityTypes
    {
      get { return activityTypes; }
    }

    public int? CustomerId { get; set; }

    public List<int> Employees
    {
      get { return employees; }
    }

    public bool IsListLoaded
    {
      get { return listLoaded; }
    }

    public DateTime MaxDate { get; set; }

    public DateTime MinDate { get; set; }

    public int? ProjectId { get; set; }

    public List<int> ProjectTasks
    {
      get { return projectTasks; }
    }

    public IList<TimeRecord> SelectedRecords
    {
      get { return selectedTimeRecords.Values; }
    }

    public List<TimeRecord> TimeRecords
    {
      get { return timeRecordList; }
    }

    public void GetList()
    {
      TimeRecord tr;
      List<TimeRecordReferenceData> items = new List<TimeRecordReferenceData>();

      // ProjectId takes precedence over CustomerId, and only the project query uses ProjectTasks;
      // when neither is set, records are fetched by employees alone.
      if (ProjectId.HasValue)
      {
        // The casts require the service to return a List; any other IList type throws
        // InvalidCastException here.
        items =
          (List<TimeRecordReferenceData>)WebServiceCache.TimeRecordEditService.GetTimeRecordsByProject(MinDate, MaxDate, ProjectId.Value, projectTasks, employees, activityTypes);
      }
      else if (CustomerId.HasValue)
      {
        items =
         (List<TimeRecordReferenceData>)WebServiceCache.TimeRecordEditService.GetTimeRecordsByCustomer(MinDate, MaxDate, CustomerId.Value, employees, activityTypes);
      }
      else
      {
        items =
          (List<TimeRecordReferenceData>)WebServiceCache.TimeRecordEditService.GetTimeRecordsbyEmployees(MinDate, MaxDate, employees, activityTypes);
      }

      timeRecordList.Clear();
      timeRecordList.Capacity = items.Count;
      selectedTimeRecords.Clear();
      // SelectedRecordsChanged is raised for the cleared selection before the new records are
      // added.
      RaiseSelectedRecordsChanged();
      for (int i = 0; i < items.Count; i++)
      {
        tr = new TimeRecord(items[i]);
        timeRecordList.Add(tr);
        tr.CheckedChanged += OnTimeRecord_CheckedChanged;
      }

      listLoaded = true;
      RaiseListLoaded();
    }

    public IList<Guid> GetSelectedActivityTypes()
    {
      // A SortedList serves as a set here: duplicate activity types collapse into one key, and the
      // values come back in Guid order.
      SortedList<Guid, Guid> al = new SortedList<Guid, Guid>();

      IList<TimeRecord> selectedEntries = SelectedRecords;
      for (int i = 0; i < selectedEntries.Count; i++)
      {
        if (selectedEntries[i].ActivityTypeGuid.HasValue)
        {
          al[selectedEntries[i].ActivityTypeGuid.Value] = selectedEntries[i].ActivityTypeGuid.Value;
        }
      }

      return al.Values;
    }

    /// <summary>
    /// Returns only the records that are both checked and report Changed, in id order.
    /// </summary>
    public List<TimeRecord> GetSelectedChangedRecords()
    {
      List<TimeRecord> result = new List<TimeRecord>();

      for (int i = 0; i < selectedTimeRecords.Count; i++)
      {
        if (selectedTimeRecords.Values[i].Changed)
        {
          result.Add(selectedTimeRecords.Values[i]);
        }
      }

      return result;
    }

    /// <summary>
    /// Copied into an array, so callers get a snapshot in the set's enumeration order.
    /// </summary>
    public IList<int> GetSelectedProjects()
    {
      HashSet<int> projects = GetSelectedProjectsSet();
      int[] pl = new int[projects.Count];
      projects.CopyTo(pl);
      return pl;
    }

    public int GetSelectedProjectsCount()
    {
      HashSet<int> projects = GetSelectedProjectsSet();
      return projects.Count;
    }

    /// <summary>
    /// Projects repeated across selected records count once; three records on projects 4, 4 and 7
    /// give {4, 7} and a count of 2.
    /// </summary>
    public HashSet<int> GetSelectedProjectsSet()
    {
      HashSet<int> projects = new HashSet<int>();

      for (int i = 0; i < SelectedRecords.Count; i++)
      {
        projects.Add(SelectedRecords[i].ProjectId);
      }

      return projects;
    }

    /// <summary>
    /// Only clears the flag; the records and the selection stay until the next GetList.
    /// </summary>
    public void ResetList()
    {
      listLoaded = false;
    }

    private void OnTimeRecord_CheckedChanged(object sender, EventArgs e)
    {
      TimeRecord tr = (TimeRecord)sender;

      if (tr.Checked)
      {
        // The ContainsKey check ignores a repeated checked event for a record that is already
        // selected; on unchecking, Remove on an absent id does nothing.
        if (!selectedTimeRecords.ContainsKey(tr.Id))
        {
          selectedTimeRecords.Add(tr.Id, tr);
        }
      }
      else
      {
        selectedTimeRecords.Remove(tr.Id);
      }

      // Raised on every checked change, even when the selection did not actually change.
      RaiseSelectedRecordsChanged();
    }

    private void RaiseListLoaded()
    {
      if (ListLoaded != null)
      {
        ListLoaded(this, EventArgs.Empty);
      }
    }

    private void RaiseSelectedRecordsChanged()
    {
      if (SelectedRecordsChanged != null)
      {
        SelectedRecordsChanged(this, EventArgs.Empty);
      }
    }
  }
}
