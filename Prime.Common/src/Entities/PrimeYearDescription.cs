/*
 * Describes a year summary on top of the day description. It keeps the possible holidays passed
 * in, takes the remaining holiday amount and note from the rest-holiday data, falling back to 0
 * and an empty note when that data is null, and flags itself as a summary.
 */
using System;
using Prime.DataObjects;

namespace Prime.Entities
{
    public class PrimeYearDescription : PrimeDayDescription
    {
        public decimal PossibleHolidays { get; set; }
        /// <summary>
        /// Menge EmployeeRestHolidays.Holiday
        /// </summary>
        public decimal PossibleRestHolidays { get; set; }
        /// <summary>
        /// EmployeeRestHolidays.Note
        /// </summary>
        public string RestHolidayNote { get; set; }

        public PrimeYearDescription(EmployeeRestHolidaysData restHolidays, decimal possibleHolidays) : base(true)
        {
            this.PossibleHolidays = possibleHolidays;

            this.PossibleRestHolidays = restHolidays != null ? restHolidays.Holiday : 0M;
            this.RestHolidayNote = restHolidays != null ? restHolidays.Note : String.Empty;

            this.IsSummary = true;
        }

        public override void Apply(PrimeDayDescription dt)
        {
            base.Apply(dt);
        }
    }
}
