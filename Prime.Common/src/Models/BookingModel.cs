/*
 * Turns one stored time record into a form-ready booking model, with times as strings and
 * per-field error codes. The main constructor fills in missing times from the duration, break and
 * creation time. It keeps the booking inside its own day and formats times through FormatTime. It
 * reads task and project assignments through the supplied callbacks to decide whether the employee
 * reports completion. It then sets each error field from the resulting values, using the codes
 * listed on TimeError, where "0" means no error. TreeKey and Key are derived afterwards from the
 * ids and BookingType that the constructor stores.
 */
using System;
using System.Globalization;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Exceptions;
using Prime.ListObjects;

namespace Prime.Models
{
    public class BookingModel
    {

        public bool IsFromToBooking { get; set; }
        public string BookingOriginalTime { get; set; }

        public string CustomerId { get; set; }
        public string ProjectId { get; set; }
        public string ProjectTaskGuid { get; set; }

        public bool IsExternalBookingValue { get; set; }
        public bool IsMileStoneBookingValue { get; set; }
        public bool IsPercentageBookingValue { get; set; }
        public bool MilestoneState { get; set; }
        public bool ExternalState { get; set; }

        public string ProjectTaskEffortValue { get; set; }
        public string Key { get; set; }
        public string ProjectTaskBookedEffortValue { get; set; }

        public string BookingTime { get; set; }
        public string TimeBreak { get; set; }
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public string Description { get; set; }

        public string BookingFreeText { get; set; }
        public bool BookingIsService { get; set; }

        public string TimeToCompleteValue { get; set; }
        public string PercentOfCompletionValue { get; set; }

        public bool IsRunning { get; set; }

        public bool IsResponsibleForCompletionValue { get; set; }

        public string RecordDescription { get; set; }
        public string Customer { get; set; }

        public string Project { get; set; }

        public string ProjectTask { get; set; }
        public string CustomerType { get; set; }

        /// <summary>
        /// error for timediff or overflow
        /// 0 -> no error
        /// 1 -> time diff error or overflow, too big or too small
        /// 2 -> missing description
        /// 3 -> missing activity Guid
        /// 4 -> cc1, project, paccid has to be set
        /// 5 -> end time is in the past
        /// 6 -> no valid percent of completion time for inputTimeToComplete
        /// 7 -> VonZeit is greater than BisZeit
        /// 8 -> BreakTime is greater than total Time
        /// 9 -> Need a PozentOfCompletionValue
        /// </summary>
        public string TimeError { get; set; }
        public string TimeFromError { get; set; }
        public string TimeToError { get; set; }

        public string PercentOfCompletionError { get; set; }
        public string CustomerError { get; set; }
        public string ProjectError { get; set; }
        public string ProjectTaskError { get; set; }
        public string ActivityError { get; set; }
        public string FreeTextError { get; set; }
        public string IsServiceError { get; set; }
        public string DescriptionError { get; set; }
        public string TimeBreakError { get; set; }
        public bool DisableOverBookedValue { get; set; }
        public bool WarnOverBookedValue { get; set; }

        /// <summary>
        /// hidden field for TreeKey, Store Types: "T" for ProjectTask, "P" for Project, "C" for Customer
        /// </summary>
        public string BookingType { get; set; }

        public int? ValidationError { get; set; }

        public int BookingOriginalId { get; set; }

        public bool IsTemp { get; set; }
        public int LastSeconds { get; set; }
        public Guid? ActivityTypeGuid { get; set; }

        /// <summary>
        /// Duration in minutes, taken from the time of day of the computed duration, so a value of
        /// 1440 or more wraps into a single day.
        /// </summary>
        public int ZeitDauer { get; set; }

        /// <summary>
        /// Key for each ProjectTask-Booking and for each booking to a "EmptyBooking" or a Project.
        /// Definition: If CustomerId is "-1" -> "EmptyBooking", if BookingType is "CustomerBooking" -> KEY = CustomerId
        /// if BookingType is "ProjectBooking" -> KEY = Project-number, "ProjectTaskBooking" -> KEY = TaskGuid
        /// </summary>
        public string TreeKey
        {
            get
            {
                // CustomerId holds the record's integer id as a string, so the empty-booking check
                // compares against "-1". Otherwise the key is a one-letter prefix plus an id, for
                // example "C5", "P12" or "T" followed by the task Guid.
                if (CustomerId == "-1")
                    return "EmptyBooking";

                if (BookingType == "CustomerBooking")
                    return "C" + CustomerId;

                if (BookingType == "ProjectBooking")
                    return "P" + ProjectId;

                return "T" + ProjectTaskGuid;
            }
        }

        public BookingModel()
        {
            // A blank model starts with TimeError "1", the time error, until it is given real
            // values.
            TimeError = "1";
        }

        public BookingModel(WebTimeRecordsListData data, PrimeSettings settings, WebSettings webSettings, 
            bool maySeeCustomers, 
            Action<Exception> errorHandler,
            DateTimeFormatInfo dateTimeFormat,
            Func<Guid, int, TaskRefEmployeeData> getTaskAssignment,
            Func<int, int, ProjectRefEmployeeData> getProjectAssignment, int employeeId)
        {
            // A record counts as running whenever IsRunningSince has a value. Running bookings
            // show seconds in their formatted times and add LastBreakSeconds to the break.
            IsRunning = data.IsRunningSince != null;
            LastSeconds = data.LastSeconds;

            // BreakTime is defaulted to 0 before it is cast to double below, and negative
            // durations are clamped to 0.
            if (data.BreakTime == null)
                data.BreakTime = 0;

            if (data.ZeitDauer < 0) data.ZeitDauer = 0;

            // Durations are held as DateTime offsets from the zero date, so a value of 90 minutes
            // becomes 01:30 on day one. The ticks are later added to or subtracted from real
            // times.
            DateTime breaktime = new DateTime().AddMinutes((double)data.BreakTime);
            DateTime bookingTime = new DateTime().AddMinutes((double)data.ZeitDauer);

            if (IsRunning)
                breaktime = breaktime.AddSeconds((double)data.LastBreakSeconds);

            BookingDate = data.Datum;

            // The fallback start time combines the booking date with the time of day of the
            // record's creation.
            DateTime fromTime = new DateTime(data.Datum.Year, data.Datum.Month, data.Datum.Day, data.Erstelldatum.Hour, data.Erstelldatum.Minute, data.Erstelldatum.Second);

            if (data.VonZeit == null) data.VonZeit = fromTime;

            // A missing end is computed as start plus duration plus break. For example, 08:00 plus
            // 90 minutes plus 15 minutes of break gives 09:45.
            if (data.BisZeit == null) 
                data.BisZeit = data.VonZeit.Value.AddTicks(bookingTime.Ticks).AddTicks(breaktime.Ticks);

            // If the end spills into the next day, it is clamped to 23:59 of the booking date and
            // the start is moved back by duration plus break. For example, a 120-minute booking
            // starting at 23:00 becomes 21:59 to 23:59.
            if (data.BisZeit.Value.Date > data.Datum.Date)
            {
                data.BisZeit = data.Datum.Date.AddDays(1).AddMinutes(-1);
                data.VonZeit = data.BisZeit.Value.AddTicks(bookingTime.Ticks * -1).AddTicks(breaktime.Ticks * -1);
            }

            long a;
            // With no stored duration, the span is end minus start minus break. A negative span is
            // reported by building a diagnostic message, throwing it and catching it at once, so
            // that errorHandler receives an Exception while construction carries on.
            if (bookingTime.Ticks == 0)
            {
                a = data.BisZeit.Value.Ticks - data.VonZeit.Value.Ticks - breaktime.Ticks;
                if (a < 0)
                {
                    try
                    {
                        string msg = "Es wurde ein Buchung (" + data.Id.ToString() + ") mit falscher zeit erzeugt!" + Environment.NewLine;
                        msg += "Zeitdauer: " + data.ZeitDauer.ToString() + Environment.NewLine;
                        msg += "Von: " + (data.VonZeit == null ? string.Empty : data.VonZeit.Value.ToShortDateString()
                                    + " " + data.VonZeit.Value.ToShortTimeString()) + Environment.NewLine;
                        msg += "Bis: " + (data.VonZeit == null ? string.Empty : data.BisZeit.Value.ToShortDateString()
                                    + " " + data.BisZeit.Value.ToShortTimeString()) + Environment.NewLine;
                        msg += "RunningSince: " + (data.IsRunningSince == null ? string.Empty : data.IsRunningSince.Value.ToShortDateString()
                                    + " " + data.IsRunningSince.Value.ToShortTimeString()) + Environment.NewLine;
                        msg += "LastSeconds: " + data.LastSeconds.ToString() + Environment.NewLine;
                        msg += "Break: " + (data.BreakTime == null ? string.Empty : data.BreakTime.Value.ToString()) + Environment.NewLine;
                        msg += "BreakSeconds: " + data.LastBreakSeconds.ToString() + Environment.NewLine;

                        throw new Exception(msg);
                    }
                    catch (Exception ex)
                    {
                        errorHandler(ex);
                    }
                }

                // Whatever the span was, the booking is then set to zero length: start equals end
                // and both break values are cleared. The equal start and end are what the check
                // further down flags with code "1".
                a = 0;
                data.VonZeit = data.BisZeit;
                data.BreakTime = 0;
                data.LastBreakSeconds = 0;

                bookingTime = new DateTime().AddTicks(a);
            }

            // The start time always uses culture-formatted "HH:mm". The end time, break and
            // duration go through FormatTime, which adds seconds only while the booking is
            // running.
            DateFrom = data.VonZeit.Value.ToString("HH:mm", dateTimeFormat);
            DateTo = FormatTime(data.BisZeit.Value, !IsRunning);
            TimeBreak = FormatTime(breaktime, !IsRunning);

            BookingTime = FormatTime(bookingTime, !IsRunning);
            ZeitDauer = (int)bookingTime.TimeOfDay.TotalMinutes;

            bool responsibleForCompletion = false;
            decimal projectTaskEffort = 0;
            int projectTaskBookedEffort = 0;
            bool isPercentageBooking = false;
            bool isMileStone = false;
            bool isExternal = false;

            ActivityTypeGuid = data.ActivityTypeGuid;


            ValidationError = data.ValidationError;
            IsTemp = data.IsTemp;
            BookingOriginalId = data.BookingOriginalId;

            // Hidden customers are replaced by a single space rather than an empty string, so they
            // do not trigger CustomerError "4". A name that is really empty stays empty.
            Customer = maySeeCustomers || data.CustomerName == string.Empty ? data.CustomerName : " ";
            Project = data.ProjectName;
            ProjectTask = data.ProjectTaskName;
            // Concatenating with "" turns a null id into an empty string, which TreeKey then uses
            // as is.
            ProjectTaskGuid = "" + data.ProjectTaskGuid;
            ProjectId = "" + data.ProjectId;
            CustomerId = "" + data.CustomerId;

            // Effort, booked effort and over-booking flags come only from task bookings; otherwise
            // they keep their defaults.
            if (data.ProjectTaskGuid != null)
            {
                projectTaskEffort = data.Effort;
                projectTaskBookedEffort = data.BookedEffort;
                WarnOverBookedValue = data.WarnOverBooked;
                DisableOverBookedValue = data.DisableOverBooked;

                if (!data.ProjectTaskIsHidden)
                {
                    isMileStone = data.IsMilestone;
                    // A task counts as external only when it is flagged external and has no
                    // planned effort.
                    isExternal = data.IsExtern && data.Effort == 0;

                    if (settings.EntryPercent)
                    {
                        TaskRefEmployeeData taskAssignment = getTaskAssignment(data.ProjectTaskGuid.Value, employeeId);

                        // The employee reports completion of the task only if an assignment
                        // exists, its TaskCompletion is at least 1 and it is active.
                        responsibleForCompletion = taskAssignment != null && taskAssignment.TaskCompletion >= 1 && taskAssignment.Active == 1;
                    }
                }
                else if (settings.EntryPercent && !data.ProjectIsHidden)
                {
                    // If the task is hidden but the project is visible, responsibility comes
                    // instead from the project assignment, which needs Rolle 1 and Aktiv.
                    ProjectRefEmployeeData projectAssignment = getProjectAssignment(data.ProjectId, employeeId);

                    responsibleForCompletion = projectAssignment != null && (projectAssignment.Rolle == 1 && projectAssignment.Aktiv);
                }
            }

            // The hidden flags choose BookingType, and BookingType picks TreeKey's prefix: a
            // hidden project gives "C", a hidden task gives "P", and otherwise "T".
            if (data.ProjectIsHidden)
                BookingType = "CustomerBooking";
            else
                BookingType = data.ProjectTaskIsHidden ? "ProjectBooking" : "ProjectTaskBooking";

            // Customer id -1 has no type. Products take priority over the firm-customer check.
            CustomerType = (data.CustomerId == -1 ? string.Empty : (data.IsProduct ? "IsProduct" : (data.CustomerId == CustomerData.FIRM_CUSTOMER ? "IsInternal" : "IsCustomer")));


            // A message is looked up only for a non-zero ValidationError; null and 0 both give an
            // empty description.
            RecordDescription = ValidationError == null ? string.Empty : (ValidationError != 0 ? BookingException.PrimeExceptionMessagestring((DalleNorReturnCodes)(int)ValidationError) : string.Empty);

            IsFromToBooking = data.IsFromToInput;

            BookingOriginalTime = data.OriginalTime.ToString();


            IsExternalBookingValue = isExternal;
            IsMileStoneBookingValue = isMileStone;
            // Temporary records take their state from the milestone or external flag combined with
            // MileStoneMailSent. Stored records count as done only at exactly 100 percent
            // completion.
            MilestoneState = IsTemp ? data.IsMilestone && data.MileStoneMailSent : data.BookingPercentOfCompletion != null && data.BookingPercentOfCompletion.Value == 100;
            ExternalState = IsTemp ? data.IsExtern && data.MileStoneMailSent : data.BookingPercentOfCompletion != null && data.BookingPercentOfCompletion.Value == 100;
            ProjectTaskEffortValue = projectTaskEffort.ToString();
            // The prefix tells temporary records apart from other records that share an id, for
            // example "T42" versus "O42".
            Key = (IsTemp ? "T" : "O") + data.Id.ToString();
            ProjectTaskBookedEffortValue = projectTaskBookedEffort.ToString();
            Description = data.Bezeichnung;
            BookingFreeText = data.FreeText == null ? string.Empty : data.FreeText.Value.ToString();
            BookingIsService = data.IsService;
            TimeToCompleteValue = string.Empty;
            if (data.BookingPercentOfCompletion != null && projectTaskEffort != 0)
            {

                // Remaining time is the effort, treated as minutes, scaled by the open percentage
                // and truncated. For example, an effort of 600 at 25 percent leaves 450, shown as
                // "07:30".
                int leftTime = (int)(projectTaskEffort * ((100m - data.BookingPercentOfCompletion.Value) / 100));

                int hours = leftTime / 60;
                int minutes = leftTime - leftTime / 60 * 60;
                TimeToCompleteValue = hours.ToString().PadLeft(2, '0') + ":" + minutes.ToString().PadLeft(2, '0');
            }
            IsResponsibleForCompletionValue = responsibleForCompletion;
            TimeBreakError = "0";
            TimeFromError = "0";
            TimeToError = "0";
            TimeError = "0";
            if (ZeitDauer <= 0 && (data.VonZeit == null || data.BisZeit == null || data.BreakTime == null))
                TimeError = "1";
            // Equal start and end times, including every zero-length booking created above, mark
            // both time fields with "1".
            if (TimeError != "1" && data.VonZeit != null && data.BisZeit != null && data.VonZeit.Value == data.BisZeit.Value)
            {
                TimeFromError = "1";
                TimeToError = "1";
            }
            // This check is skipped once "1" has been set, so a booking gets at most one of the
            // two start/end codes.
            if (TimeError != "1" && TimeFromError != "1" && data.VonZeit != null && data.BisZeit != null && data.VonZeit.Value > data.BisZeit.Value)
            {
                TimeFromError = "7";
                TimeToError = "7";
            }
            if (TimeFromError != "7" && data.BreakTime != null && data.BreakTime > 0 && bookingTime.Ticks <= 0)
            {
                TimeBreakError = "8";
            }

            // With ForceDescription on, a description that is empty or only whitespace gets code
            // "2". Description must be non-null for Trim to run.
            DescriptionError = webSettings.ForceDescription && Description.Trim() == string.Empty ? "2" : "0";

            IsServiceError = "0";
            FreeTextError = "0";
            ActivityError = ActivityTypeGuid == null ? "3" : "0";

            CustomerError = (Customer == string.Empty || Project == string.Empty || ProjectTask == string.Empty) ? "4" : "0";

            ProjectError = "0";
            ProjectTaskError = "0";

            // A percentage booking requires responsibility for completion and no activity type,
            // and must be neither a milestone nor external.
            if (responsibleForCompletion && ActivityTypeGuid == null && !isMileStone && !isExternal) {
                isPercentageBooking = true;
            }
            IsPercentageBookingValue = isPercentageBooking;

            PercentOfCompletionError = "0";
            PercentOfCompletionValue = data.BookingPercentOfCompletion == null ? string.Empty : data.BookingPercentOfCompletion.ToString();
            // Code "9" is set only when percent entry is enabled, WebFortschrittZwang is 0 and no
            // completion percent is stored.
            if (settings.EntryPercent && settings.GetInternalData().WebFortschrittZwang == 0 && PercentOfCompletionValue == string.Empty)
            {
                PercentOfCompletionError = "9";
            }

        }

        public DateTime BookingDate {
            get;
            set;
        }

        // Damit das ToTime auf der Site mit dem gleichen Format formatiert wird ...
        public static string FormatTime(DateTime time, bool hideSeconds, bool addays)
        {
            // With addays, every day past the first adds 24 hours, so day 2 at 03:15 prints as
            // "27:15". Day - 1 is used because offsets from the zero date start on day 1.
            return (((addays ? (time.Day - 1) * 24 : 0) + time.Hour).ToString().PadLeft(2, '0')) + ":" +
                time.Minute.ToString().PadLeft(2, '0') +
                (hideSeconds ? string.Empty : ":" + time.Second.ToString().PadLeft(2, '0'));
        }

        public static string FormatTime(DateTime time, bool hideSeconds)
        {
            // This overload never adds days, so a duration of 24 hours or more shows only its time
            // of day.
            return FormatTime(time, hideSeconds, false);
        }
    }
}
