/*
 * Struct that combines system settings, web settings and an employee's time-record start into the
 * booking rules used for entry. The constructor takes the two earliest allowed dates from the
 * system settings and raises them to the employee's start date when that date is later. The flags
 * are copied straight from the two settings objects or combined from them.
 */
using Prime.DataObjects;
using Prime.Entities;
using System;
using System.Xml.Serialization;

namespace Prime.ListObjects
{
    public struct PrimeBookingSettings
    {
        /// <summary>
        /// :this() gives every auto-property its default, which the struct constructor needs before
        /// assigning properties.
        /// </summary>
        public PrimeBookingSettings(PrimeSettingsData primeSettings, WebSettingsData primeWebSettings, EmployeeData employee)
            :this()
        {      
            EntryTarif = primeSettings.EntryTariff;
            EditDateFrom = new PrimeSettings(primeSettings).EditDateFrom(employee.TimeRecordsStart);
            FinishDateFrom = new PrimeSettings(primeSettings).FinishDateFrom(employee.TimeRecordsStart);

            // Example: if EditDateFrom comes out as day 1 and TimeRecordsStart is day 15, both
            // dates become day 15; a start before day 1 leaves them unchanged.
            if (employee.TimeRecordsStart.HasValue)
            {
                if (employee.TimeRecordsStart.Value > EditDateFrom) EditDateFrom = employee.TimeRecordsStart.Value;
                if (employee.TimeRecordsStart.Value > FinishDateFrom) FinishDateFrom = employee.TimeRecordsStart.Value;
            }

            EntryService = primeSettings.EntryService;
            // From-to entry is on when UseFromTo or ForceFromTo is set, and duration entry is on
            // only while ForceFromTo is off; with ForceFromTo set, only from-to remains.
            TimeEntryFromTo = (primeWebSettings.UseFromTo || primeWebSettings.ForceFromTo);

            TimeEntryDuration = (!primeWebSettings.ForceFromTo);
            IsMaintenance = primeSettings.IsMaintenance;
            UseActivities = primeSettings.UseActivities;
            MustGiveDescription = primeWebSettings.ForceDescription;
            ClientPrefix = primeSettings.ClientPrefix;
        }

        public DateTime FinishDateFrom { get; set; }
        public DateTime EditDateFrom { get; set; }
        public bool EntryTarif { get; set; }
        public bool EntryService { get; set; }
        public bool TimeEntryFromTo { get; set; }
        public bool TimeEntryDuration { get; set; }
        public bool IsMaintenance { get; set; }
        public bool UseActivities { get; set; }

        public string ClientPrefix { get; set; }
        public bool MustGiveDescription { get; set; }
    }
}
