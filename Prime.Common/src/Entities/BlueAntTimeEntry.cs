using System;
using Prime.DataObjects;
using Prime.ListObjects;

namespace Prime.Entities
{
    /// <summary>
    /// Business wrapper around a time entry from the BlueAnt sync, the sibling of RedMineTimeEntry:
    /// every setter writes into the data object and raises a change only when the value differs.
    /// </summary>
    [Serializable]
    public class BlueAntTimeEntry : EntityBase
    {
        readonly BlueAntTimeEntryData data;

        /// <summary>
        /// Copies the stored fields of a list row into a plain data object, so that only those are
        /// sent back; the display names live on this wrapper.
        /// </summary>
        public BlueAntTimeEntry(BlueAntTimeEntryListData dataObject)
        {
            data = new BlueAntTimeEntryData();
            data.Update(dataObject);
            PrimeCustomer = dataObject.PrimeCustomer;
            PrimeProject = dataObject.PrimeProject;
            PrimeActivity = dataObject.PrimeActivity;
            PrimeEmployee = dataObject.PrimeEmployee;
            SyncStateDescription = dataObject.SyncStateDescription;
        }

        public decimal BlueAntId { get { return data.BlueAntId; } }
        public decimal BlueAntHours { get { return data.BlueAntHours; } }
        public string BlueAntDescription { get { return data.BlueAntDescription; } }
        public DateTime? CreatedAt { get { return data.CreatedAt; } }
        public DateTime? EditedAt { get { return data.EditedAt; } }
        public DateTime? Date { get { return data.Date; } }
        public decimal? BlueAntEmployeeId { get { return data.BlueAntEmployeeId; } }
        public decimal? BlueAntProjectId { get { return data.BlueAntProjectId; } }
        public decimal? BlueAntProjectNumber { get { return data.BlueAntProjectNumber; } }
        public decimal? BlueAntActivityId { get { return data.BlueAntActivityId; } }
        public string BlueAntActivityName { get { return data.BlueAntActivityName; } }
        public bool IsService { get { return data.IsService; } }
        public int? ZeiteintragId { get { return data.ZeiteintragId; } }
        public string SyncError { get { return data.SyncError; } }
        public DateTime? LastSyncDate { get { return data.LastSyncDate; } }

        /// <summary>
        /// Plain display fields with no change notification.
        /// </summary>
        public string PrimeCustomer { get; set; }
        public string PrimeProject { get; set; }
        public string PrimeActivity { get; set; }
        public string PrimeEmployee { get; set; }
        public string SyncStateDescription { get; set; }

        /// <summary>
        /// The one field the user edits: an ignored entry is left out of the next import.
        /// </summary>
        public bool Ignore
        {
            get { return data.Ignore; }
            set { if (data.Ignore != value) { data.Ignore = value; SetPropertyChanged("Ignore"); } }
        }

        public BlueAntTimeEntryData InternalData
        {
            get { return data; }
        }
    }
}
