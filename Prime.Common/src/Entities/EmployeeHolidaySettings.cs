// Written from this repository's callers, in the shape of EmployeeContractSettings: the first
// commit defines no EmployeeHolidaySettings.
using System;
using System.ComponentModel;
using Prime.DataObjects;

namespace Prime.Entities
{
    /// <summary>
    /// Holiday entitlement of one employee for one year, with display-only validation flags.
    /// </summary>
    [Serializable]
    public class EmployeeHolidaySettings : EntityBase, INotifyPropertyChanged
    {
        private EmployeeHolidaySettingsData data;
        private bool isCurrent;
        private bool yearNotValid;

        /// <summary>
        /// Note is set after MarkAsNew, so it is empty rather than null from the start.
        /// </summary>
        public EmployeeHolidaySettings()
        {
            data = new EmployeeHolidaySettingsData();
            MarkAsNew();
            Note = string.Empty;
        }

        /// <summary>
        /// Takes the data object as loaded; its Note may still be null until it is set.
        /// </summary>
        public EmployeeHolidaySettings(EmployeeHolidaySettingsData dataObject)
        {
            data = dataObject;
        }

        public Guid Id
        {
            get { return data.Id; }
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

        public decimal Holidays
        {
            get { return data.Holidays; }
            set
            {
                if (data.Holidays != value)
                {
                    data.Holidays = value;
                    SetPropertyChanged("Holidays");
                }
            }
        }

        public int Year
        {
            get { return data.Year; }
            set
            {
                if (data.Year != value)
                {
                    data.Year = value;
                    SetPropertyChanged("Year");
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
                if (data.Note != value)
                {
                    data.Note = value;
                    SetPropertyChanged("Note");
                }
            }
        }

        /// <summary>
        /// View-only flag kept outside the data object; it is not persisted.
        /// </summary>
        public bool IsCurrent
        {
            get { return isCurrent; }
            set
            {
                if (isCurrent != value)
                {
                    isCurrent = value;
                    SetPropertyChanged("IsCurrent");
                }
            }
        }

        public EmployeeHolidaySettingsData InternalData
        {
            get { return data; }
        }

        /// <summary>
        /// Set by the controller's validation. Raises a notification on every set, even when the
        /// value is unchanged.
        /// </summary>
        public bool YearNotValid
        {
            get { return yearNotValid; }
            set
            {
                yearNotValid = value;
                SetPropertyChanged("YearNotValid");
            }
        }

        /// <summary>
        /// IsCurrent and YearNotValid are view state only, so changing them must not mark the
        /// entity as changed; every other property does.
        /// </summary>
        protected override void SetPropertyChanged(string propertyName)
        {
            if (propertyName != "YearNotValid" && propertyName != "IsCurrent")
                MarkAsChanged();

            RaisePropertyChangedEvent(propertyName);
        }
    }
}
