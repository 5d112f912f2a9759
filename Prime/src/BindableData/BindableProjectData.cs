/*
 * Wraps project data with a HoursPerDay divisor chosen at construction: the configured hours per
 * day in the working-days view, otherwise 1. The derived values divide or multiply the stored
 * figures by it. Equals and Update carry HoursPerDay along with the base data.
 */
using Prime.Client.MainSettings;
using Prime.Common;
using Prime.DataObjects;
using System;
using System.Collections.Generic;

namespace Prime.Client.BindableData
{
    public class BindableProjectData : ProjectData, IEquatable<BindableProjectData>, IUpdatable<BindableProjectData>
    {

        public decimal HoursPerDay { get; set; }
       

        public BindableProjectData() : base() {

        }

        public BindableProjectData(ProjectData data) : base()
        {
            HoursPerDay = UserInterfaceSettings.Instance.DurationView == DurationView.WorkingDays ? PrimeClientSettings.Instance.HoursPerDay : 1;
            this.Update(data);
        }

        public decimal EffortValue {
            get {
                // Divides by HoursPerDay and by 60, so 960 gives 2 with 8 hours per day, or 16
                // with 1.
                return (decimal)Aufwand.GetValueOrDefault() / HoursPerDay / 60;
            }
        }

        public decimal? DailyWageRate {
            get {
                // Null when Stundensatz is unset. Otherwise it is multiplied, so 50 with 8 hours
                // per day gives 400.
                return Stundensatz.HasValue ? (decimal?)Stundensatz.Value * HoursPerDay : null;
            }
        }

        public decimal BookedEffort {
            get
            {
                return (decimal)BookedTime.GetValueOrDefault() / HoursPerDay / 60;
            }
        }

        public decimal BookedPercent {
            get
            {
                // BookedTime 30 against Effort 120 gives 25. A missing or non-positive Effort
                // gives 100.
                return Effort.HasValue && Effort.Value > 0 ? (decimal)BookedTime.GetValueOrDefault() / (decimal)Effort.Value * 100 : 100;
            }
        }

        public bool Equals(BindableProjectData other)
        {
            return base.Equals(other) && this.HoursPerDay == other.HoursPerDay;
        }

        public void Update(BindableProjectData item)
        {
            this.HoursPerDay = item.HoursPerDay;
            base.Update(item);
        }


    }

}
