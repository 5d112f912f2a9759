using System;

namespace Prime.Common
{
    /// <summary>
    /// Fiscal quarters counted from BaseDate: its month and day mark the start of quarter 1, and
    /// every later quarter starts three months after the one before.
    /// </summary>
    public class QuarterDay
    {
        #region Constructors

        public QuarterDay()
        {
            // Without a base date the fiscal year matches the calendar year, starting on 1
            // January.
            BaseDate = new System.DateTime(2000, 1, 1);
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="baseDate">Bezugsdatum</param>
        public QuarterDay(DateTime baseDate)
        {
            BaseDate = baseDate;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Bezugsdatum
        /// </summary>
        public DateTime BaseDate { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gibt den ersten Tag im Quartal des angegebenen Geschäftsjahres zurück.
        /// </summary>
        /// <param name="quarterYear">
        /// Geschäftsjahr
        /// </param>
        public DateTime FirstDayinQuater(int quarterYear, int quarter)
        {
            DateTime result;
            // When the quarter start shifted from BaseDate lands in the next calendar year, the
            // fiscal year is raised by one. Example: BaseDate 1 October, quarter 2 is 1 January,
            // so fiscal year 2020 gives 1 January 2021.
            if (BaseDate.AddMonths(3 * (quarter - 1)).Year > BaseDate.Year)
                result =
                    new DateTime(quarterYear + 1, BaseDate.AddMonths(3 * (quarter - 1)).Month,
                                 BaseDate.AddMonths(3 * (quarter - 1)).Day);
            else
                result =
                    new DateTime(quarterYear, BaseDate.AddMonths(3 * (quarter - 1)).Month,
                                 BaseDate.AddMonths(3 * (quarter - 1)).Day);
            return result;
        }

        /// <summary>
        /// Gibt die Quartalsnummer anhand des angegebenen Datums zurück.
        /// </summary>
        public int GetQuarter(DateTime theDate)
        {
            // Stays -1 when no quarter window contains the date.
            int result = -1;
            // Start of the fiscal year that contains theDate; the four windows below are measured
            // from here.
            DateTime aDate = new DateTime(GetQuarterYear(theDate), BaseDate.Month, BaseDate.Day);
            if (aDate > theDate)
                aDate = aDate.AddYears(-1);

            for (int i = 1; i <= 4; i++)
            {
                // Each window runs up to the last millisecond before the next quarter begins, so a
                // time of day on the final day still falls inside it.
                if (theDate >= aDate.AddMonths((i - 1) * 3) && theDate <= aDate.AddMonths(i * 3).AddMilliseconds(-1))
                    result = i;
            }
            return result;
        }

        /// <summary>
        /// Gibt die Quartalsbeschreibung anhand der Quartalsnummer zurück.
        /// </summary>
        /// <param name="theQuarter">Quartalsnummer</param>
        /// <returns>Quartalsbeschreibung</returns>
        public string GetQuarterDesc(int theQuarter)
        {
            switch (theQuarter)
            {
                case 1: return "I";
                case 2: return "II";
                case 3: return "III";
                // Any number other than 1 to 3, including 0 or -1, is shown as "IV".
                default: return "IV";
            }

        }

        /// <summary>
        /// Gibt die Quartalsnummer anhand der Quartalsbeschreibung zurück.
        /// </summary>
        /// <param name="theQuarter">Quartalsbeschreibung</param>
        /// <returns>Quartalsnummer</returns>
        public int GetQuarterFromQuarterDesc(string theQuarter)
        {
            // Case-insensitive; a null string throws here, and any unknown text returns -1.
            switch (theQuarter.ToLower())
            {
                case "i": return 1;
                case "ii": return 2;
                case "iii": return 3;
                case "iv": return 4;
                default: return -1;
            }
        }

        /// <summary>
        /// Gibt das Geschäftsjahr zu einem angegebenen Datum zurück.
        /// </summary>
        public int GetQuarterYear(DateTime theDate)
        {
            // Only the month is compared, not the day, so a BaseDate falling mid-month moves the
            // whole month into the new fiscal year.
            return (theDate.Month >= BaseDate.Month) ? theDate.Year : theDate.Year - 1;
        }

        /// <summary>
        /// Gibt das Jahr zu einem angegebenen Datum zurück.
        /// </summary>
        public int GetRealYearFromQuarterYear(DateTime theDate)
        {
            // Same month test as GetQuarterYear, but moves forward by one year where that method
            // moves back.
            return (theDate.Month >= BaseDate.Month) ? theDate.Year : theDate.Year + 1;
        }

        #endregion
    }
}
