using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.Entities;

namespace Prime.DataObjects
{
    /// <summary>
    /// Reads values of an employee: the work time setting in force on a day, and a field of the
    /// employee's data by its name.
    /// </summary>
    public static class EmployeeDataRetriever
    {
        /// <summary>
        /// Looks up the setting with the latest ValidFrom on or before the date. Item1 is true
        /// when no setting is in force yet, Item2 when the weekday has no work time, Item3 holds
        /// the hours of that day.
        /// </summary>
        public static Tuple<bool, bool, decimal> GetCurrentWorkTimeSettings(List<EmployeeWorkTimeSettingsData> settings, DateTime date)
        {
            EmployeeWorkTimeSettingsData current = settings.Where(s => s.ValidFrom.Date <= date.Date).OrderBy(s => s.ValidFrom).LastOrDefault();
            if (current == null)
            {
                return new Tuple<bool, bool, decimal>(true, false, 0);
            }

            decimal? hours;
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday: hours = current.Monday; break;
                case DayOfWeek.Tuesday: hours = current.Tuesday; break;
                case DayOfWeek.Wednesday: hours = current.Wednesday; break;
                case DayOfWeek.Thursday: hours = current.Thursday; break;
                case DayOfWeek.Friday: hours = current.Friday; break;
                case DayOfWeek.Saturday: hours = current.Saturday; break;
                default: hours = current.Sunday; break;
            }

            return new Tuple<bool, bool, decimal>(false, hours.GetValueOrDefault() == 0, hours.GetValueOrDefault());
        }

        /// <summary>
        /// The value of the employee's field named by key: the employee's description for the
        /// description key, else the property of that name (null where there is none).
        /// </summary>
        public static object GetDataByString(string key, string descriptionKey, PrimeSettings primeSettings, UserReferenceData user, EmployeeData employee,
            WebSettings webSettings, Dictionary<int, EmployeeData> employees, Func<int, string> getEmployeeDescription,
            List<EmployeePrivilegeAssignmentData> privileges, Dictionary<Guid, ActivityTypeData> activityTypes, Dictionary<int, string> names, bool getValue,
            Dictionary<int, EmployeeContractSettingsData> contractSettings, Dictionary<int, EmployeeHolidaySettingsData> holidaySettings,
            Dictionary<int, EmployeeWorkTimeSettingsData> workTimeSettings)
        {
            if (key == descriptionKey)
            {
                return employees.ContainsKey(employee.Id) ? getEmployeeDescription(employee.Id) : employee.GetDisplayName();
            }

            var property = typeof(EmployeeData).GetProperty(key);
            return property == null ? null : property.GetValue(employee, null);
        }

        public static string GetDataByStringAsString(string key, string descriptionKey, PrimeSettings primeSettings, UserReferenceData user, EmployeeData employee,
            WebSettings webSettings, Dictionary<int, EmployeeData> employees, List<EmployeePrivilegeAssignmentData> privileges,
            Dictionary<Guid, ActivityTypeData> activityTypes, Dictionary<int, string> names, bool getValue,
            Dictionary<int, EmployeeContractSettingsData> contractSettings, Dictionary<int, EmployeeHolidaySettingsData> holidaySettings,
            Dictionary<int, EmployeeWorkTimeSettingsData> workTimeSettings, Func<int, string> getEmployeeDescription)
        {
            object value = GetDataByString(key, descriptionKey, primeSettings, user, employee, webSettings, employees, getEmployeeDescription,
                privileges, activityTypes, names, getValue, contractSettings, holidaySettings, workTimeSettings);
            return value == null ? string.Empty : value.ToString();
        }
    }
}
