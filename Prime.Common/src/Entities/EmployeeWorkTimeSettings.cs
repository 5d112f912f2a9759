// Written from this repository's callers, in the shape of EmployeeContractSettings: the first
// commit defines no EmployeeWorkTimeSettings.
using System;
using System.ComponentModel;
using Prime.DataObjects;

namespace Prime.Entities
{
    /// <summary>
    /// Daily working hours of one employee from ValidFrom onward, with display-only validation flags.
    /// </summary>
    [Serializable]
    public class EmployeeWorkTimeSettings : EntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// The record every property reads and writes. With the second constructor it is the
        /// caller's own object, so edits show up there at once.
        /// </summary>
        private EmployeeWorkTimeSettingsData data;
        /// <summary>
        /// View state held on the wrapper only, not in the record.
        /// </summary>
        private bool isCurrent;
        private bool validFromNotValid;

        /// <summary>
        /// Note is set after MarkAsNew, so it is empty rather than null from the start.
        /// </summary>
        public EmployeeWorkTimeSettings()
        {
            // A fresh record for a row the user adds. MarkAsNew follows, so the row counts as new.
            data = new EmployeeWorkTimeSettingsData();
            MarkAsNew();
            // This goes through the Note setter, so it also raises a Note notification and calls
            // MarkAsChanged through the override below.
            Note = string.Empty;
        }

        /// <summary>
        /// Wraps a loaded record without marking it new or changed. Note keeps whatever the record
        /// holds, which may be null.
        /// </summary>
        public EmployeeWorkTimeSettings(EmployeeWorkTimeSettingsData dataObject)
        {
            data = dataObject;
        }

        public Guid Id
        {
            get { return data.Id; }
            // Each setter here writes and notifies only when the value differs. Setting the
            // current value raises nothing and leaves the change state alone.
            set
            {
                if (data.Id != value)
                {
                    data.Id = value;
                    SetPropertyChanged("Id");
                }
            }
        }

        public int EmployeeId
        {
            get { return data.EmployeeId; }
            set
            {
                if (data.EmployeeId != value)
                {
                    data.EmployeeId = value;
                    SetPropertyChanged("EmployeeId");
                }
            }
        }

        public DateTime ValidFrom
        {
            get { return data.ValidFrom; }
            set
            {
                // DateTime equality compares ticks, so the same day at a different time of day
                // still counts as a change.
                if (data.ValidFrom != value)
                {
                    data.ValidFrom = value;
                    SetPropertyChanged("ValidFrom");
                }
            }
        }

        public decimal? Monday
        {
            get { return data.Monday; }
            set
            {
                // Lifted comparison on nullable decimals: null and 0 differ. Setting Monday from 8
                // to null, or from null to 0, writes the value and marks the entity changed.
                if (data.Monday != value)
                {
                    data.Monday = value;
                    SetPropertyChanged("Monday");
                }
            }
        }

        public decimal? Tuesday
        {
            get { return data.Tuesday; }
            set
            {
                if (data.Tuesday != value)
                {
                    data.Tuesday = value;
                    SetPropertyChanged("Tuesday");
                }
            }
        }

        public decimal? Wednesday
        {
            get { return data.Wednesday; }
            set
            {
                if (data.Wednesday != value)
                {
                    data.Wednesday = value;
                    SetPropertyChanged("Wednesday");
                }
            }
        }

        public decimal? Thursday
        {
            get { return data.Thursday; }
            set
            {
                if (data.Thursday != value)
                {
                    data.Thursday = value;
                    SetPropertyChanged("Thursday");
                }
            }
        }

        public decimal? Friday
        {
            get { return data.Friday; }
            set
            {
                if (data.Friday != value)
                {
                    data.Friday = value;
                    SetPropertyChanged("Friday");
                }
            }
        }

        public decimal? Saturday
        {
            get { return data.Saturday; }
            set
            {
                if (data.Saturday != value)
                {
                    data.Saturday = value;
                    SetPropertyChanged("Saturday");
                }
            }
        }

        public decimal? Sunday
        {
            get { return data.Sunday; }
            set
            {
                if (data.Sunday != value)
                {
                    data.Sunday = value;
                    SetPropertyChanged("Sunday");
                }
            }
        }

        public bool ShowFreedaysInCalender
        {
            get { return data.ShowFreedaysInCalender; }
            set
            {
                if (data.ShowFreedaysInCalender != value)
                {
                    data.ShowFreedaysInCalender = value;
                    SetPropertyChanged("ShowFreedaysInCalender");
                }
            }
        }

        public string Note
        {
            get { return data.Note; }
            set
            {
                // Null is stored as an empty string.
                value = value ?? "";
                // Compared after null becomes "". So setting null over "" is no change. Setting ""
                // over a null loaded from the record does mark the entity changed.
                if (data.Note != value)
                {
                    data.Note = value;
                    SetPropertyChanged("Note");
                }
            }
        }

        public bool IsCurrent
        {
            get { return isCurrent; }
            set
            {
                // Goes through SetPropertyChanged like the stored fields, but the override skips
                // MarkAsChanged for this name.
                if (isCurrent != value)
                {
                    isCurrent = value;
                    SetPropertyChanged("IsCurrent");
                }
            }
        }

        public EmployeeWorkTimeSettingsData InternalData
        {
            get { return data; }
        }

        /// <summary>
        /// Set by the controller's validation. Raises a notification on every set, even when the
        /// value is unchanged.
        /// </summary>
        public bool ValidFromNotValid
        {
            get { return validFromNotValid; }
            set
            {
                // No equality check, so the validation can re-raise the flag to refresh a bound
                // view.
                validFromNotValid = value;
                SetPropertyChanged("ValidFromNotValid");
            }
        }

        protected override void SetPropertyChanged(string propertyName)
        {
            // The skip matches the exact strings passed by the two view-state setters. A renamed
            // string in either setter would start marking the entity changed.
            if (propertyName != "ValidFromNotValid" && propertyName != "IsCurrent")
                MarkAsChanged();

            // Every property name, the view flags included, raises the event, so bound controls
            // update for all of them.
            RaisePropertyChangedEvent(propertyName);
        }
    }
}
