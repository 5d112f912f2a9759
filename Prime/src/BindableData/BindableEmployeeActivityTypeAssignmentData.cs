/*
 * Joins an employee's activity-type assignment with copies of the employee and the activity type,
 * so a bound view can show name, code, order, cost, price and default state. The constructor picks
 * HoursPerDay from the duration view: the configured hours per day in the working-days view,
 * otherwise 1. CostValue and PriceValue scale the activity type's rates by HoursPerDay. Both the
 * constructor and Update go through UpdateExecution, which fills the employee, the activity type
 * and then the base data.
 */
using Prime.Client.MainSettings;
using Prime.Common;
using Prime.DataObjects;
using System;

namespace Prime.Client.BindableData
{
    public class BindableEmployeeActivityTypeAssignmentData : EmployeeActivityTypeAssignmentData, IEquatable<BindableEmployeeActivityTypeAssignmentData>, IUpdatable<BindableEmployeeActivityTypeAssignmentData>
    {
        public ActivityTypeData ActivityType { get; set; }
        public EmployeeData Employee { get; set; }

        public decimal HoursPerDay { get; set; }

        
        public BindableEmployeeActivityTypeAssignmentData() : base() {

        }

        public BindableEmployeeActivityTypeAssignmentData(EmployeeActivityTypeAssignmentData data, EmployeeData employee,  ActivityTypeData activityType) : base() {
            
            // With 8 hours per day in the working-days view, an activity cost of 50 gives a
            // CostValue of 400. Any other view keeps it at 50.
            decimal hoursPerDay = UserInterfaceSettings.Instance.DurationView == DurationView.WorkingDays ? PrimeClientSettings.Instance.HoursPerDay : 1;
          
            UpdateExecution(data, activityType, employee, hoursPerDay);
          
        }

        public bool Active {
            get {
                return ActivityType.Active;
            }
        }

        public string Name {
            get {
                return ActivityType != null ? ActivityType.Name : string.Empty;
            }
        }

        public int? RedMineId
        {
            get
            {
                return ActivityType != null ? ActivityType.RedMineId : null;
            }
        }

        public string Code
        {
            get
            {
                return ActivityType != null ? ActivityType.Code : string.Empty;
            }
        }

        public int OrderNumber {
            get {
                return ActivityType != null ? ActivityType.OrderNumber : 0;
            }
        }

        public decimal CostValue {
            get {
                return ActivityType != null ? ActivityType.Cost * HoursPerDay : 0;
            }
        }

        public decimal PriceValue {
            get {
                return ActivityType != null ? ActivityType.Price * HoursPerDay : 0;
            }
        }

        public bool IsDefault {
            get {
                // False when Employee is null or has no default activity type. Otherwise it is
                // true only when that default equals this assignment's ActivityTypeGuid.
                return Employee != null && Employee.DefaultActivityType.HasValue && Employee.DefaultActivityType.Value == this.ActivityTypeGuid ;
            }
        }

        /// <summary>
        /// Equal only when the base data, the employee, the activity type and HoursPerDay all
        /// match.
        /// </summary>
        public bool Equals(BindableEmployeeActivityTypeAssignmentData other) {
            return base.Equals(other)
                && other != null
                && Employee.Equals(other.Employee)
                && ActivityType.Equals(other.ActivityType)
                && HoursPerDay == other.HoursPerDay
                ;
        }

        public void Update(BindableEmployeeActivityTypeAssignmentData item)
        {

            UpdateExecution(item, item.ActivityType, item.Employee, item.HoursPerDay);

        }

        /// <summary>
        /// Employee and ActivityType are created on first use and then refreshed through their own
        /// Update methods, so later updates reuse the same instances. The base assignment data is
        /// applied last.
        /// </summary>
        void UpdateExecution(EmployeeActivityTypeAssignmentData item, ActivityTypeData activityType, EmployeeData employee, decimal hoursPerDay)
        {

            HoursPerDay = hoursPerDay;

            if (this.Employee == null)
            {
                this.Employee = new EmployeeData();
            }

            this.Employee.Update(employee);

            if (ActivityType == null) {
                this.ActivityType = new ActivityTypeData();
            }

            this.ActivityType.Update(activityType);

            base.Update(item);

        }

    }
}
