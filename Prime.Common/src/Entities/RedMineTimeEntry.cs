/*
 * Business object for one time entry with hours, description, dates, external ids, cost unit and
 * sync status, all read and written through a RedMineTimeEntryData object. It can start empty and
 * marked new, wrap an existing data object, or be filled from a list row. A list row also supplies
 * display strings for customer, project, activity, employee and sync state, which are kept only on
 * this object. Setters change the data object and call SetPropertyChanged only when the value
 * actually differs.
 */
using System;
using Prime.DataObjects;
using Prime.ListObjects;

namespace Prime.Entities
{
    [Serializable]
    public class RedMineTimeEntry : EntityBase
    {
        /// <summary>
        /// Backing store for every data-backed property; being readonly, the object set by a
        /// constructor is the same one InternalData returns for the entity's whole life.
        /// </summary>
        readonly RedMineTimeEntryData data;

        /// <summary>
        /// New entries get an empty data object and are marked new; neither of the other two
        /// constructors calls MarkAsNew.
        /// </summary>
        public RedMineTimeEntry()
        {
            data = new RedMineTimeEntryData();
            MarkAsNew();
        }

        /// <summary>
        /// Gets or sets the internal data object associated with this business object.
        /// Primarily for internal use only.
        /// </summary>
        /// <param name="dataObject"></param>
        public RedMineTimeEntry(RedMineTimeEntryData dataObject)
        {
            // Keeps the caller's data object itself rather than a copy, so setter changes show up
            // in the caller's instance and edits there show up here.
            data = dataObject;
        }

        /// <summary>
        /// Copies each field from a list row into a fresh data object. Fields are written to data
        /// directly, bypassing the setters, so no change notifications fire during construction.
        /// </summary>
        public RedMineTimeEntry(RedMineTimeEntryListData dataObject)
        {
            data = new RedMineTimeEntryData();

            data.RedMineId = dataObject.RedMineId;
            data.RedMineHours = dataObject.RedMineHours;
            data.RedMineDescription = dataObject.RedMineDescription;
            data.CreatedAt = dataObject.CreatedAt;
            data.EditedAt = dataObject.EditedAt;
            data.Date = dataObject.Date;

            data.RedMineEmployeeId = dataObject.RedMineEmployeeId;
            data.RedMineProjectId = dataObject.RedMineProjectId;
            data.RedMineActivityId = dataObject.RedMineActivityId;
            data.RedMineIssueId = dataObject.RedMineIssueId;

            data.CostUnitId = dataObject.CostUnitId;
            // The list row's flag goes straight into the stored field, so this entity's IsService
            // property reports the opposite of the list row's IsService value.
            data.IsService = dataObject.IsService;
            data.ZeiteintragId = dataObject.ZeiteintragId;

            // These display strings live only on this object, outside the data object, so they
            // raise no change notification and never reach InternalData.
            this.PrimeCustomer = dataObject.PrimeCustomer;
            this.PrimeProject = dataObject.PrimeProject;
            this.PrimeActivity = dataObject.PrimeActivity;
            this.PrimeEmployee = dataObject.PrimeEmployee;
            // Only the sync state's description text is taken from the row; the numeric SyncState
            // keeps whatever value a newly created data object holds.
            this.SyncStateDescription = dataObject.SyncState;

            data.Ignore = dataObject.Ignore;
            data.SyncError = dataObject.SyncError;
            data.LastSyncDate = dataObject.LastSyncDate;
        }

        /// <summary>
        /// For the nullable members below the same inequality check treats two nulls as equal and
        /// null versus a value as different, so clearing an already empty value stays silent.
        /// </summary>
        public int RedMineId
        {
            get { return data.RedMineId; }
            set { if (data.RedMineId != value) { data.RedMineId = value; SetPropertyChanged("RedMineId"); }; }
        }
        public decimal RedMineHours
        {
            get { return data.RedMineHours; }
            set { if (data.RedMineHours != value) { data.RedMineHours = value; SetPropertyChanged("RedMineHours"); }; }
        }
        public string RedMineDescription
        {
            get { return data.RedMineDescription; }
            set { if (data.RedMineDescription != value) { data.RedMineDescription = value; SetPropertyChanged("RedMineDescription"); }; }
        }
        public DateTime? CreatedAt
        {
            get { return data.CreatedAt; }
            set { if (data.CreatedAt != value) { data.CreatedAt = value; SetPropertyChanged("CreatedAt"); }; }
        }
        public DateTime? EditedAt
        {
            get { return data.EditedAt; }
            set { if (data.EditedAt != value) { data.EditedAt = value; SetPropertyChanged("EditedAt"); }; }
        }
        public DateTime? Date
        {
            get { return data.Date; }
            set { if (data.Date != value) { data.Date = value; SetPropertyChanged("Date"); }; }
        }

        public int? RedMineEmployeeId
        {
            get { return data.RedMineEmployeeId; }
            set { if (data.RedMineEmployeeId != value) { data.RedMineEmployeeId = value; SetPropertyChanged("RedMineEmployeeId"); }; }
        }
        public int? RedMineProjectId
        {
            get { return data.RedMineProjectId; }
            set { if (data.RedMineProjectId != value) { data.RedMineProjectId = value; SetPropertyChanged("RedMineProjectId"); }; }
        }
        public int? RedMineActivityId
        {
            get { return data.RedMineActivityId; }
            set { if (data.RedMineActivityId != value) { data.RedMineActivityId = value; SetPropertyChanged("RedMineActivityId"); }; }
        }
        public int? RedMineIssueId
        {
            get { return data.RedMineIssueId; }
            set { if (data.RedMineIssueId != value) { data.RedMineIssueId = value; SetPropertyChanged("RedMineIssueId"); }; }
        }

        public string CostUnitId
        {
            get { return data.CostUnitId; }
            set { if (data.CostUnitId != value) { data.CostUnitId = value; SetPropertyChanged("CostUnitId"); }; }
        }
        public bool IsService
        {
            // The stored flag holds the inverse of this property: setting IsService to true stores
            // false, and the getter negates it back to true. The change check compares against the
            // inverted value for the same reason.
            get { return !data.IsService; }
            set { if (data.IsService != !value) { data.IsService = !value; SetPropertyChanged("IsService"); }; }
        }
        public int? ZeiteintragId
        {
            get { return data.ZeiteintragId; }
            set { if (data.ZeiteintragId != value) { data.ZeiteintragId = value; SetPropertyChanged("ZeiteintragId"); }; }
        }


        public string PrimeCustomer { get; set; }
        public string PrimeProject { get; set; }
        public string PrimeActivity { get; set; }
        public string PrimeEmployee { get; set; }
        public string SyncStateDescription { get; set; }


        public int SyncState
        {
            get { return data.SyncState; }
            set { if (data.SyncState != value) { data.SyncState = value; SetPropertyChanged("SyncState"); }; }
        }

        public bool Ignore
        {
            get { return data.Ignore; }
            set { if (data.Ignore != value) { data.Ignore = value; SetPropertyChanged("Ignore"); }; }
        }

        public string SyncError
        {
            get { return data.SyncError; }
            set { if (data.SyncError != value) { data.SyncError = value; SetPropertyChanged("SyncError"); }; }
        }

        public DateTime? LastSyncDate
        {
            get { return data.LastSyncDate; }
            set { if (data.LastSyncDate != value) { data.LastSyncDate = value; SetPropertyChanged("LastSyncDate"); }; }
        }


        /// <summary>
        /// Returns the internal data object associated with this business object.
        /// </summary>
        /// <remarks>
        ///     Primarily for internal use by supporting classes that need to process the object data.
        /// </remarks>
        public RedMineTimeEntryData InternalData
        {
            // Returns the live data object, not a copy; editing it directly skips the change
            // notifications the setters raise.
            get
            {
                return data;
            }
        }
    }
}
