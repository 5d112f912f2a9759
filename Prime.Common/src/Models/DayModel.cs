/*
 * Presents one day of bookings on top of DayData. The bookings are kept in a sorted dictionary
 * keyed by DateTime, and the day's date, flags and target time are set by the full constructor.
 * Display text is formatted with the culture the day holds. The total booked time is summed from
 * each booking's ZeitDauer. The record icon combines IsFinished with two scans over the bookings:
 * ChangesValid looks for a non-zero ValidationError, and HasChanges looks for a temporary booking.
 */
using System;
using Prime.Messaging;
using System.Collections.Generic;
using System.Globalization;
using Prime.Common;
using Prime.ListObjects;
using Prime.Models;

namespace Prime.Models
{
    public class DayModel : DayData
    {

        /// <summary>
        /// The parameterless constructor sets this to de-DE, and the full constructor takes it from
        /// the caller. Date strings depend on it, so it must not be null.
        /// </summary>
        private CultureInfo culture;

        public SortedDictionary<DateTime, BookingModel> Bookings { get; set; }

        public string DateString
        {
            get
            {
                return this.Date.ToString("dd.MM.yyyy",culture.DateTimeFormat);
            }
        }

        public string DateStartString
        {
            get
            {
                // Today's date gets the fixed label "Heute". Any other day gets its abbreviated
                // weekday name in the day's culture, followed by a space.
                if (this.Date.Date == DateTime.Now.Date)
                {
                    return "Heute";
                }
                
                return string.Empty + this.Date.ToString("ddd",culture) + " ";

            }
        }

        public string RecordIcon
        {
            get
            {
                // Unfinished days show an import icon, valid or invalid. Finished days with
                // temporary bookings show a finished icon, valid or invalid. Finished days without
                // them show "finishedSaved".
                if (!this.IsFinished)
                {
                    if (!this.ChangesValid)
                    {
                        return "importInValid";
                    }
                    else
                    {
                        return "importValid";
                    }
                }
                else if (this.HasChanges)
                {
                    if (!this.ChangesValid)
                    {
                        return "finishedInValid";
                    }
                    else
                    {
                        return "finishedValid";
                    }
                }
                else
                {
                    return "finishedSaved";
                }
            }
        }

        public string HolidayDescription { get; set; }

        public DateTime BookedTime
        {
            get
            {
                // The total is a DateTime starting at tick 0 that gains each booking's positive
                // ZeitDauer in minutes. For example, 90 and 45 give 02:15, and negative or zero
                // values are skipped.
                DateTime result = new DateTime(0);
                if (this.Bookings != null)
                {
                    foreach (var booking in this.Bookings)
                    {
                        result = result.AddMinutes(booking.Value.ZeitDauer > 0 ? booking.Value.ZeitDauer : 0);
                    }
                }
                return result;
            }
        }

        public bool ChangesValid
        {
            get
            {
                bool changesValid = true;

                // Unlike BookedTime, this property and HasChanges iterate Bookings without a null
                // check, so Bookings must be set before either is read. A null ValidationError
                // counts as valid.
                foreach (var booking in Bookings)
                {
                    if (booking.Value.ValidationError != null && booking.Value.ValidationError != 0)
                    {
                        changesValid = false;
                        break;
                    }
                }

                return changesValid;
            }
        }

        public bool HasChanges
        {
            get
            {
                bool hasChanges = false;
                foreach (var booking in this.Bookings)
                {
                    if (booking.Value.IsTemp)
                    {
                        hasChanges = true;
                        break;
                    }
                }

                return hasChanges;
            }
        }

        public bool IsValid { get; set; }
        public bool IsNoWokrByContract { get; set; }

        public DayModel()
        {
            culture = CultureInfo.GetCultureInfo("de-DE");
        }

        public DayModel(SortedDictionary<DateTime, BookingModel> sortedDictionary, DateTime date, bool isHoliday, int? absenceType, string holidayDescription, bool isWeekEnd, bool isFinished, bool isValid, bool isNoWokrByContract, System.Globalization.CultureInfo myCulture, bool isNoWarning, int mustTime)
        {
            culture = myCulture;
            // The caller's dictionary is stored by reference, so later changes to it are reflected
            // in every property here.
            Bookings = sortedDictionary;
            Date = date;
            IsHoliday = isHoliday;
            HolidayDescription = holidayDescription;
            AbsenceType = absenceType;
            IsNoWokrByContract = isNoWokrByContract;
            IsWeekEnd = isWeekEnd;
            IsFinished = isFinished;
            IsValid = isValid;
            IsNoWarning = isNoWarning;
            MustTime = mustTime;
        }

        public bool IsNoWarning { get; set; }

        public int MustTime { get; set; }
    }
}
