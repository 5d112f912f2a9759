/*
 * Collects the time entries for a date range, a set of employees and a set of activity types from
 * two service calls, regular records first and temporary records after. Each TimeEntryData is
 * flagged with whether it came from the temporary set.
 */
using Prime.Client.Entities;
using Prime.Client.WebService;
using Prime.Data.Reference;
using System;
using System.Collections.Generic;

namespace Prime.Client.Controller
{

  public class TimeEntriesController
  {
    public List<TimeEntryData> TimeEntries { get; set; }
    /// <summary>
    /// Each call replaces TimeEntries with a new list, so results from an earlier call are dropped
    /// rather than merged.
    /// </summary>
    public void LoadData(DateTime dateStart, DateTime dateEnd, List<int> employees, List<Guid> activityTypes)
    {
      TimeEntries = new List<TimeEntryData>();

      foreach (TimeRecordReferenceData data in WebServiceCache.TimeRecordEditService.GetTimeRecordsbyEmployees(dateStart, dateEnd, employees, activityTypes))
        TimeEntries.Add(new TimeEntryData(data, false));

      var dataTemp = WebServiceCache.TimeRecordEditService.GetTempTimeRecordsbyEmployees(dateStart, dateEnd, employees, activityTypes);

      foreach (TimeRecordReferenceData data in dataTemp)
        TimeEntries.Add(new TimeEntryData(data, true));
    }
  }
}
