using Prime.Client.WebService;
using Prime.Common;
using Prime.ListObjects;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Loads the recorded changes to time entries since a date and undoes the chosen ones on the
    /// server. The form fills the two ToBeUndone lists in the same order; UnDoResult then holds one
    /// result per undone change, in that order.
    /// </summary>
    public class ControllerUndoTimeEntries
    {
        public ControllerUndoTimeEntries()
        {
            TimeRecordAssignmentList = new List<TimeRecordAssignmentListData>();
            ToBeUndoneTimeEntryAssignments = new List<Guid>();
            ToBeUndoneTimeEntryAssignmentDescriptions = new List<string>();
            UnDoResult = new List<TimeRecordsUpdateResult>();
        }

        public List<TimeRecordAssignmentListData> TimeRecordAssignmentList { get; set; }

        public List<Guid> ToBeUndoneTimeEntryAssignments { get; set; }

        public List<string> ToBeUndoneTimeEntryAssignmentDescriptions { get; set; }

        public List<TimeRecordsUpdateResult> UnDoResult { get; set; }

        /// <summary>
        /// Newest changes first, so the latest change of an entry is the first one offered.
        /// </summary>
        public void Load(DateTime dateFrom)
        {
            var list = WebServiceCache.ListService.GetAlTimeRecordAssignmentFromDate(dateFrom.Date);
            TimeRecordAssignmentList = list ?? new List<TimeRecordAssignmentListData>();
            TimeRecordAssignmentList.Sort((a, b) => b.Date.CompareTo(a.Date));
        }

        /// <summary>
        /// Nothing is sent when nothing is chosen; the results are kept until the form has shown
        /// them and resets the list.
        /// </summary>
        public void Undo()
        {
            if (ToBeUndoneTimeEntryAssignments.Count == 0)
            {
                UnDoResult = new List<TimeRecordsUpdateResult>();
                return;
            }
            BinarySerializableListBase<Guid> guids = new List<Guid>(ToBeUndoneTimeEntryAssignments);
            UnDoResult = WebServiceCache.TimeRecordEditService.TimeRecordsUndoUpdate(guids) ?? new List<TimeRecordsUpdateResult>();
        }
    }
}
