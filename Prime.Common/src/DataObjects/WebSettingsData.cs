/*
 * Holds one record of user-interface and booking behaviour settings as plain properties,
 * identified by a Guid Id. It also gives that record copying, field-by-field equality, in-place
 * overwrite and a compact binary format. Clone, Equals, Update, Deserialize and Serialize each
 * walk the same property list in the same order, so a new property must be added to all five, at
 * matching positions in the two binary methods. The binary form is 16 Id bytes, a presence byte,
 * four EmployeeId bytes when present, then every other value in turn, for 151 or 155 bytes. Change
 * notification fires only on explicit calls, never from the setters.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

using Prime.Common;
using Prime.Messaging.Binary;
using System.IO;

namespace Prime.DataObjects
{
    /// <summary>
    /// Carries the settings as 118 auto-properties: 110 bool flags, six int values, the Guid Id and
    /// the nullable EmployeeId. The Serializable attribute and the ISerializable members let
    /// formatter-based serialization go through the serialization constructor and GetObjectData.
    /// Serialize and Deserialize read and write the explicit binary stream. No setter validates or
    /// normalizes its value, so every field holds exactly what the last caller, Update, Clone or
    /// Deserialize put there.
    /// </summary>
    [Serializable]
    public class WebSettingsData : ICloneable, IEquatable<WebSettingsData>, IUpdatable<WebSettingsData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Same text as the start of the prefix used by Key. Key concatenates its own literal
        /// rather than reading this constant, so editing one leaves the other unchanged.
        /// </summary>
        public const string BaseKey = "WebSettings";

        #endregion

        #region Properties


        /// <summary>
        /// Always reports PrimeSelectionType.WebSettings, whatever the instance holds. It is not
        /// virtual, so a derived class cannot override the reported kind through this property.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.WebSettings;
            }
        }

        /// <summary>
        /// Boxes the Guid Id into an object. Guid is a value type, so the base getter never returns
        /// null. A derived class may override this getter and so change what Key is built from.
        /// </summary>
        public virtual object MyId
        {
            get
            {
                return this.Id;
            }
        }

        /// <summary>
        /// Builds the identifier text from a fixed prefix followed by MyId converted to text.
        /// </summary>
        public virtual string Key
        {
            get
            {
                // Guid.ToString() gives the hyphenated 36-character form, so with the base MyId
                // the result is the 12-character prefix plus 36 characters, 48 in all. If an
                // override of MyId returns null, the ?. yields null and string concatenation
                // treats it as empty. The result is then just the prefix, and nothing throws.
                return "WebSettings_" + this.MyId?.ToString();
            }
        }

        /// <summary>
        /// Returns the same fixed image name for every instance; nothing in the class varies it.
        /// </summary>
        public virtual string Image
        {
            get
            {
                return "WebSettings16";
            }
        }

        /// <summary>
        /// Returns a map with one entry, key New and value NewWebSettings. It is virtual, so a
        /// derived class can offer a different or larger set of commands.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            // A new Dictionary is built on every call. Callers may add or remove entries without
            // affecting other callers or later calls.
            Dictionary<string, string> commands = new Dictionary<string, string>();

            commands.Add("New", "NewWebSettings");

            return commands;
        }

        /// <summary>
        /// Identity of the record: MyId and Key derive from it, Equals checks it first, and the
        /// binary form stores it as the first 16 bytes. The property order from here to
        /// AllwaysJumpToDescription is the order that Clone, Equals, Update, Deserialize and
        /// Serialize use. The binary methods depend on it exactly, because the stream carries no
        /// field names or tags. Reordering or inserting a property in only one of them shifts every
        /// later read.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, so the binary form spends one presence byte on it and four more bytes only
        /// when it holds a value. Equals treats two nulls as equal and null against any number as
        /// different.
        /// </summary>
        public int? EmployeeId { get; set; }
        public bool UseTimer { get; set; }
        public bool BookingKeepTimerRunningAnswer { get; set; }
        public bool BookingSplitOldRunningTimerAnswer { get; set; }
        public bool BookingCreateForTodayAnswer { get; set; }
        public bool StartTimerForNewBookingWithAssignment { get; set; }
        public bool StartTimerForNewBooking { get; set; }
        public bool StartTimerForNewSplitBooking { get; set; }
        public bool ForceFromTo { get; set; }
        public bool UseFromTo { get; set; }
        public bool JumpOverFromTo { get; set; }
        public bool UseBreak { get; set; }
        /// <summary>
        /// Stored as a plain int with no range check; any value, including negative ones, survives
        /// Clone, Update and the binary round trip unchanged. In the binary stream it occupies
        /// bytes 28 to 31 when EmployeeId is null and 32 to 35 otherwise.
        /// </summary>
        public int Language { get; set; }
        public bool ShowToolTips { get; set; }
        public bool ForceComeLeave { get; set; }
        public bool UseComeLeave { get; set; }
        public bool UseComeLeaveAutoSettings { get; set; }
        /// <summary>
        /// This and the next three properties are int values that sit together in the binary stream
        /// as 16 consecutive bytes, at offsets 36 to 51 when EmployeeId is null. None of them is
        /// checked or clamped.
        /// </summary>
        public int LeaveDefaultMax { get; set; }
        public int ComeDefaultMax { get; set; }
        public int FirstCreatedBookingCreatesComeDelay { get; set; }
        public int FinishDayCreatesLeaveDelay { get; set; }
        /// <summary>
        /// First of a run of 84 bool flags ending at ShowMoveSecondsQuestion. Each flag takes one
        /// byte in the binary form, so the run fills offsets 52 to 135 when EmployeeId is null and
        /// 56 to 139 when it is set.
        /// </summary>
        public bool ShowBookingKeepTimerRunningQuestion { get; set; }
        public bool ShowBookingSplitOldRunningTimerQuestion { get; set; }
        public bool ShowBookingCreateForTodayQuestion { get; set; }
        public bool ShowNoNodeSelectedWarning { get; set; }
        public bool ShowNoTimeForSplitWarning { get; set; }
        public bool ShowBookingDeleteQuestion { get; set; }
        public bool ShowDayFinishQuestion { get; set; }
        public bool ShowNoAssignmentsWarning { get; set; }
        public bool ShowNotBookableWarning { get; set; }
        public bool ShowBookingFullPercentWarning { get; set; }
        public bool ShowBookingCannotSaveWarning { get; set; }
        public bool ShowBookingOverBookedWarning { get; set; }
        public bool ShowAbsenceDeleteQuestion { get; set; }
        public bool ShowAbsenceSendQuestion { get; set; }
        public bool ShowAbsenceRemindQuestion { get; set; }
        public bool ShowAbsenceAnswerQuestion { get; set; }
        public bool ShowFinishDayRequestDeleteQuestion { get; set; }
        public bool ShowFinishDayRequestSendQuestion { get; set; }
        public bool ShowFinishDayRequestRemindQuestion { get; set; }
        public bool ShowFinishDayRequestAnswerQuestion { get; set; }
        public bool ShowFinishDayRequestDeletedInfo { get; set; }
        public bool ShowFinishDayRequestSentInfo { get; set; }
        public bool ShowFinishDayRequestRemindedInfo { get; set; }
        public bool ShowFinishDayRequestAnsweredInfo { get; set; }
        public bool ShowAbsenceDeletedInfo { get; set; }
        public bool ShowAbsenceSentInfo { get; set; }
        public bool ShowAbsenceRemindedInfo { get; set; }
        public bool ShowAbsenceAnsweredInfo { get; set; }
        public bool ShowBookingSaveQuestion { get; set; }
        public bool ShowAbsenceCreateRestQuestion { get; set; }
        public bool AbsenceCreateRestAnswer { get; set; }
        public bool ShowDayFinishWithoutBookingQuestion { get; set; }
        public bool DayFinishWithoutBookingAnswer { get; set; }
        public bool CanFinishDaysWithoutBookings { get; set; }
        public bool ShowValueToolTips { get; set; }
        public bool ShowHelpToolTips { get; set; }
        public bool ShowTimeToComplete { get; set; }
        public bool ShowTaskInfoIfPossible { get; set; }
        public bool ShowHoverOnMouseOver { get; set; }
        public bool ShowHoverOnActive { get; set; }
        public bool ShowErrorToolTips { get; set; }
        public bool ShowBookingUndoQuestion { get; set; }
        public bool ShowExistingSessionWarning { get; set; }
        public bool ShowLogoffInfo { get; set; }
        public bool ShowLoginMergeLanguageQuestion { get; set; }
        public bool MergeLanguageAnswer { get; set; }
        public bool ShowDayCannotFinishWarning { get; set; }
        public bool CanHideOverBookedWarning { get; set; }
        public bool CanHideSplitOldRunningTimerQuestion { get; set; }
        public bool CanHideHadRunningTimerWarning { get; set; }
        public bool ShowHadRunningTimerWarning { get; set; }
        public bool CanHideFullPercentWarning { get; set; }
        public bool ShowTodoPasteQuestion { get; set; }
        public bool ShowTodoAssignQuestion { get; set; }
        public bool ShowTodoDeleteQuestion { get; set; }
        public bool ShowMergeLanguageQuestion { get; set; }
        public bool ShowTravelCostPasteQuestion { get; set; }
        public bool ShowTravelCostAssignQuestion { get; set; }
        public bool ShowTravelCostCancelQuestion { get; set; }
        public bool ShowTravelCostPublishQuestion { get; set; }
        public bool ShowTravelCostAcceptQuestion { get; set; }
        public bool ShowTravelCostDenyQuestion { get; set; }
        public bool ShowTravelCostRegulateQuestion { get; set; }
        public bool ShowTravelCostDeleteQuestion { get; set; }
        public bool ShowTravelCostPasteAnswer { get; set; }
        public bool ShowTravelCostAssignAnswer { get; set; }
        public bool ShowTravelCostCancelAnswer { get; set; }
        public bool ShowTravelCostPublishAnswer { get; set; }
        public bool ShowTravelCostAcceptAnswer { get; set; }
        public bool ShowTravelCostDenyAnswer { get; set; }
        public bool ShowTravelCostRegulateAnswer { get; set; }
        public bool ShowTravelCostDeleteAnswer { get; set; }
        public bool ShowTodoDeleteAnswer { get; set; }
        public bool ShowTodoAssignAnswer { get; set; }
        public bool ShowTodoPasteAnswer { get; set; }
        public bool CanUseTimer { get; set; }
        public bool CanUseFromTo { get; set; }
        public bool ForceDescription { get; set; }
        public bool ShowObjectInfo { get; set; }
        public bool ShowFromToBreak { get; set; }
        public bool ShowCustomerInformations { get; set; }
        public bool ShowProjectInformations { get; set; }
        public bool ShowProjectTaskInformations { get; set; }
        public bool ShowMoveSecondsQuestion { get; set; }
        /// <summary>
        /// The sixth and last int value. It sits between two runs of flags rather than with the
        /// other ints, so in the binary stream it occupies offsets 136 to 139, or 140 to 143 when
        /// EmployeeId is set.
        /// </summary>
        public int ComeLeaveDefaultBreak { get; set; }
        /// <summary>
        /// Start of the final run of 11 bool flags, at offsets 140 to 150 without an EmployeeId,
        /// which makes the whole record 151 bytes.
        /// </summary>
        public bool ShowDayPopUp { get; set; }
        public bool ShowUnlockPopUp { get; set; }
        public bool ShowBookingHolidays { get; set; }
        public bool ShowBookingFinished { get; set; }
        public bool ShowRecentList { get; set; }
        public bool CanEditIsService { get; set; }
        public bool ShowIsService { get; set; }
        public bool CanPrint { get; set; }
        public bool CanCustomPrint { get; set; }
        public bool CanSeeSharePoint { get; set; }
        /// <summary>
        /// Last property in every per-field list, with its name spelled as it stands in all five
        /// methods, so a rename must touch each of them. In the binary form it is the final byte,
        /// at offset 150 or 154.
        /// </summary>
        public bool AllwaysJumpToDescription { get; set; }

        #endregion

        #region Functions

        #region (public) Constructors

        /// <summary>
        /// Leaves every property at its type default: each flag false, each int 0, EmployeeId null
        /// and Id at default(Guid). Callers that need a real identity or other settings must assign
        /// them, or fill the instance through Update or Deserialize.
        /// </summary>
        public WebSettingsData()
        {

        }

        /// <summary>
        /// The runtime looks for this constructor signature on ISerializable types when it rebuilds
        /// an object from SerializationInfo. No property has an initializer, so the instance starts
        /// in the same default state as with the parameterless constructor. It is then passed, with
        /// info and context, to BinarySerializable.CreateObject.
        /// </summary>
        public WebSettingsData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        #endregion

        #region (public) Methods

        #region Clone

        /// <summary>
        /// Produces a copy by assigning every property from this instance to a new one, in
        /// declaration order. All members are value types (bool, int, int? and Guid), so the copy
        /// shares no mutable state with its source, and later edits on either side stay separate.
        /// PropertyChanged subscribers are not carried over, because the new object's event starts
        /// with no handlers.
        /// </summary>
        public virtual object Clone()
        {
            // Constructed as WebSettingsData itself rather than through GetType. On a derived
            // instance that does not override Clone, this yields a base-class object holding only
            // these fields.
            WebSettingsData result = new WebSettingsData();

            // The copy keeps the same Id, so it has the same Key, and a fresh clone compares equal
            // to its source through Equals.
            result.Id = this.Id;
            // Assigning the nullable keeps null as null; no default value is substituted.
            result.EmployeeId = this.EmployeeId;
            result.UseTimer = this.UseTimer;
            result.BookingKeepTimerRunningAnswer = this.BookingKeepTimerRunningAnswer;
            result.BookingSplitOldRunningTimerAnswer = this.BookingSplitOldRunningTimerAnswer;
            result.BookingCreateForTodayAnswer = this.BookingCreateForTodayAnswer;
            result.StartTimerForNewBookingWithAssignment = this.StartTimerForNewBookingWithAssignment;
            result.StartTimerForNewBooking = this.StartTimerForNewBooking;
            result.StartTimerForNewSplitBooking = this.StartTimerForNewSplitBooking;
            result.ForceFromTo = this.ForceFromTo;
            result.UseFromTo = this.UseFromTo;
            result.JumpOverFromTo = this.JumpOverFromTo;
            result.UseBreak = this.UseBreak;
            result.Language = this.Language;
            result.ShowToolTips = this.ShowToolTips;
            result.ForceComeLeave = this.ForceComeLeave;
            result.UseComeLeave = this.UseComeLeave;
            result.UseComeLeaveAutoSettings = this.UseComeLeaveAutoSettings;
            result.LeaveDefaultMax = this.LeaveDefaultMax;
            result.ComeDefaultMax = this.ComeDefaultMax;
            result.FirstCreatedBookingCreatesComeDelay = this.FirstCreatedBookingCreatesComeDelay;
            result.FinishDayCreatesLeaveDelay = this.FinishDayCreatesLeaveDelay;
            result.ShowBookingKeepTimerRunningQuestion = this.ShowBookingKeepTimerRunningQuestion;
            result.ShowBookingSplitOldRunningTimerQuestion = this.ShowBookingSplitOldRunningTimerQuestion;
            result.ShowBookingCreateForTodayQuestion = this.ShowBookingCreateForTodayQuestion;
            result.ShowNoNodeSelectedWarning = this.ShowNoNodeSelectedWarning;
            result.ShowNoTimeForSplitWarning = this.ShowNoTimeForSplitWarning;
            result.ShowBookingDeleteQuestion = this.ShowBookingDeleteQuestion;
            result.ShowDayFinishQuestion = this.ShowDayFinishQuestion;
            result.ShowNoAssignmentsWarning = this.ShowNoAssignmentsWarning;
            result.ShowNotBookableWarning = this.ShowNotBookableWarning;
            result.ShowBookingFullPercentWarning = this.ShowBookingFullPercentWarning;
            result.ShowBookingCannotSaveWarning = this.ShowBookingCannotSaveWarning;
            result.ShowBookingOverBookedWarning = this.ShowBookingOverBookedWarning;
            result.ShowAbsenceDeleteQuestion = this.ShowAbsenceDeleteQuestion;
            result.ShowAbsenceSendQuestion = this.ShowAbsenceSendQuestion;
            result.ShowAbsenceRemindQuestion = this.ShowAbsenceRemindQuestion;
            result.ShowAbsenceAnswerQuestion = this.ShowAbsenceAnswerQuestion;
            result.ShowFinishDayRequestDeleteQuestion = this.ShowFinishDayRequestDeleteQuestion;
            result.ShowFinishDayRequestSendQuestion = this.ShowFinishDayRequestSendQuestion;
            result.ShowFinishDayRequestRemindQuestion = this.ShowFinishDayRequestRemindQuestion;
            result.ShowFinishDayRequestAnswerQuestion = this.ShowFinishDayRequestAnswerQuestion;
            result.ShowFinishDayRequestDeletedInfo = this.ShowFinishDayRequestDeletedInfo;
            result.ShowFinishDayRequestSentInfo = this.ShowFinishDayRequestSentInfo;
            result.ShowFinishDayRequestRemindedInfo = this.ShowFinishDayRequestRemindedInfo;
            result.ShowFinishDayRequestAnsweredInfo = this.ShowFinishDayRequestAnsweredInfo;
            result.ShowAbsenceDeletedInfo = this.ShowAbsenceDeletedInfo;
            result.ShowAbsenceSentInfo = this.ShowAbsenceSentInfo;
            result.ShowAbsenceRemindedInfo = this.ShowAbsenceRemindedInfo;
            result.ShowAbsenceAnsweredInfo = this.ShowAbsenceAnsweredInfo;
            result.ShowBookingSaveQuestion = this.ShowBookingSaveQuestion;
            result.ShowAbsenceCreateRestQuestion = this.ShowAbsenceCreateRestQuestion;
            result.AbsenceCreateRestAnswer = this.AbsenceCreateRestAnswer;
            result.ShowDayFinishWithoutBookingQuestion = this.ShowDayFinishWithoutBookingQuestion;
            result.DayFinishWithoutBookingAnswer = this.DayFinishWithoutBookingAnswer;
            result.CanFinishDaysWithoutBookings = this.CanFinishDaysWithoutBookings;
            result.ShowValueToolTips = this.ShowValueToolTips;
            result.ShowHelpToolTips = this.ShowHelpToolTips;
            result.ShowTimeToComplete = this.ShowTimeToComplete;
            result.ShowTaskInfoIfPossible = this.ShowTaskInfoIfPossible;
            result.ShowHoverOnMouseOver = this.ShowHoverOnMouseOver;
            result.ShowHoverOnActive = this.ShowHoverOnActive;
            result.ShowErrorToolTips = this.ShowErrorToolTips;
            result.ShowBookingUndoQuestion = this.ShowBookingUndoQuestion;
            result.ShowExistingSessionWarning = this.ShowExistingSessionWarning;
            result.ShowLogoffInfo = this.ShowLogoffInfo;
            result.ShowLoginMergeLanguageQuestion = this.ShowLoginMergeLanguageQuestion;
            result.MergeLanguageAnswer = this.MergeLanguageAnswer;
            result.ShowDayCannotFinishWarning = this.ShowDayCannotFinishWarning;
            result.CanHideOverBookedWarning = this.CanHideOverBookedWarning;
            result.CanHideSplitOldRunningTimerQuestion = this.CanHideSplitOldRunningTimerQuestion;
            result.CanHideHadRunningTimerWarning = this.CanHideHadRunningTimerWarning;
            result.ShowHadRunningTimerWarning = this.ShowHadRunningTimerWarning;
            result.CanHideFullPercentWarning = this.CanHideFullPercentWarning;
            result.ShowTodoPasteQuestion = this.ShowTodoPasteQuestion;
            result.ShowTodoAssignQuestion = this.ShowTodoAssignQuestion;
            result.ShowTodoDeleteQuestion = this.ShowTodoDeleteQuestion;
            result.ShowMergeLanguageQuestion = this.ShowMergeLanguageQuestion;
            result.ShowTravelCostPasteQuestion = this.ShowTravelCostPasteQuestion;
            result.ShowTravelCostAssignQuestion = this.ShowTravelCostAssignQuestion;
            result.ShowTravelCostCancelQuestion = this.ShowTravelCostCancelQuestion;
            result.ShowTravelCostPublishQuestion = this.ShowTravelCostPublishQuestion;
            result.ShowTravelCostAcceptQuestion = this.ShowTravelCostAcceptQuestion;
            result.ShowTravelCostDenyQuestion = this.ShowTravelCostDenyQuestion;
            result.ShowTravelCostRegulateQuestion = this.ShowTravelCostRegulateQuestion;
            result.ShowTravelCostDeleteQuestion = this.ShowTravelCostDeleteQuestion;
            result.ShowTravelCostPasteAnswer = this.ShowTravelCostPasteAnswer;
            result.ShowTravelCostAssignAnswer = this.ShowTravelCostAssignAnswer;
            result.ShowTravelCostCancelAnswer = this.ShowTravelCostCancelAnswer;
            result.ShowTravelCostPublishAnswer = this.ShowTravelCostPublishAnswer;
            result.ShowTravelCostAcceptAnswer = this.ShowTravelCostAcceptAnswer;
            result.ShowTravelCostDenyAnswer = this.ShowTravelCostDenyAnswer;
            result.ShowTravelCostRegulateAnswer = this.ShowTravelCostRegulateAnswer;
            result.ShowTravelCostDeleteAnswer = this.ShowTravelCostDeleteAnswer;
            result.ShowTodoDeleteAnswer = this.ShowTodoDeleteAnswer;
            result.ShowTodoAssignAnswer = this.ShowTodoAssignAnswer;
            result.ShowTodoPasteAnswer = this.ShowTodoPasteAnswer;
            result.CanUseTimer = this.CanUseTimer;
            result.CanUseFromTo = this.CanUseFromTo;
            result.ForceDescription = this.ForceDescription;
            result.ShowObjectInfo = this.ShowObjectInfo;
            result.ShowFromToBreak = this.ShowFromToBreak;
            result.ShowCustomerInformations = this.ShowCustomerInformations;
            result.ShowProjectInformations = this.ShowProjectInformations;
            result.ShowProjectTaskInformations = this.ShowProjectTaskInformations;
            result.ShowMoveSecondsQuestion = this.ShowMoveSecondsQuestion;
            result.ComeLeaveDefaultBreak = this.ComeLeaveDefaultBreak;
            result.ShowDayPopUp = this.ShowDayPopUp;
            result.ShowUnlockPopUp = this.ShowUnlockPopUp;
            result.ShowBookingHolidays = this.ShowBookingHolidays;
            result.ShowBookingFinished = this.ShowBookingFinished;
            result.ShowRecentList = this.ShowRecentList;
            result.CanEditIsService = this.CanEditIsService;
            result.ShowIsService = this.ShowIsService;
            result.CanPrint = this.CanPrint;
            result.CanCustomPrint = this.CanCustomPrint;
            result.CanSeeSharePoint = this.CanSeeSharePoint;
            result.AllwaysJumpToDescription = this.AllwaysJumpToDescription;

            // Returned typed as object to satisfy ICloneable, so callers cast back to
            // WebSettingsData.
            return result;
        }

        #endregion

        #region Equals

        /// <summary>
        /// Compares this instance with another field by field, in declaration order, and returns
        /// false at the first property that differs. It returns true only when all 118 properties
        /// match. A mismatch on Id alone makes two records with identical settings unequal, so this
        /// is record equality including identity, not a comparison of settings alone. Event
        /// subscribers play no part.
        /// </summary>
        public virtual bool Equals(WebSettingsData other)
        {
            if (other == null)
            {
                // A null argument is never equal. This check also keeps the later reads of other's
                // properties from throwing.
                return false;
            }
            else if (this.Id != other.Id)
            {
                // Id is checked before any setting, so records with different identities stop here
                // after a single comparison.
                return false;
            }
            else if (this.EmployeeId != other.EmployeeId)
            {
                // Lifted comparison on int?: two nulls count as equal, null against a number is
                // unequal, and two values compare numerically. For example, null against 7 lands
                // here and returns false.
                return false;
            }
            else if (this.UseTimer != other.UseTimer)
            {
                return false;
            }
            else if (this.BookingKeepTimerRunningAnswer != other.BookingKeepTimerRunningAnswer)
            {
                return false;
            }
            else if (this.BookingSplitOldRunningTimerAnswer != other.BookingSplitOldRunningTimerAnswer)
            {
                return false;
            }
            else if (this.BookingCreateForTodayAnswer != other.BookingCreateForTodayAnswer)
            {
                return false;
            }
            else if (this.StartTimerForNewBookingWithAssignment != other.StartTimerForNewBookingWithAssignment)
            {
                return false;
            }
            else if (this.StartTimerForNewBooking != other.StartTimerForNewBooking)
            {
                return false;
            }
            else if (this.StartTimerForNewSplitBooking != other.StartTimerForNewSplitBooking)
            {
                return false;
            }
            else if (this.ForceFromTo != other.ForceFromTo)
            {
                return false;
            }
            else if (this.UseFromTo != other.UseFromTo)
            {
                return false;
            }
            else if (this.JumpOverFromTo != other.JumpOverFromTo)
            {
                return false;
            }
            else if (this.UseBreak != other.UseBreak)
            {
                return false;
            }
            else if (this.Language != other.Language)
            {
                return false;
            }
            else if (this.ShowToolTips != other.ShowToolTips)
            {
                return false;
            }
            else if (this.ForceComeLeave != other.ForceComeLeave)
            {
                return false;
            }
            else if (this.UseComeLeave != other.UseComeLeave)
            {
                return false;
            }
            else if (this.UseComeLeaveAutoSettings != other.UseComeLeaveAutoSettings)
            {
                return false;
            }
            else if (this.LeaveDefaultMax != other.LeaveDefaultMax)
            {
                // Int settings are compared exactly with !=, with no tolerance or normalization,
                // so a difference of 1 ends the comparison just as a large one does.
                return false;
            }
            else if (this.ComeDefaultMax != other.ComeDefaultMax)
            {
                return false;
            }
            else if (this.FirstCreatedBookingCreatesComeDelay != other.FirstCreatedBookingCreatesComeDelay)
            {
                return false;
            }
            else if (this.FinishDayCreatesLeaveDelay != other.FinishDayCreatesLeaveDelay)
            {
                return false;
            }
            else if (this.ShowBookingKeepTimerRunningQuestion != other.ShowBookingKeepTimerRunningQuestion)
            {
                return false;
            }
            else if (this.ShowBookingSplitOldRunningTimerQuestion != other.ShowBookingSplitOldRunningTimerQuestion)
            {
                return false;
            }
            else if (this.ShowBookingCreateForTodayQuestion != other.ShowBookingCreateForTodayQuestion)
            {
                return false;
            }
            else if (this.ShowNoNodeSelectedWarning != other.ShowNoNodeSelectedWarning)
            {
                return false;
            }
            else if (this.ShowNoTimeForSplitWarning != other.ShowNoTimeForSplitWarning)
            {
                return false;
            }
            else if (this.ShowBookingDeleteQuestion != other.ShowBookingDeleteQuestion)
            {
                return false;
            }
            else if (this.ShowDayFinishQuestion != other.ShowDayFinishQuestion)
            {
                return false;
            }
            else if (this.ShowNoAssignmentsWarning != other.ShowNoAssignmentsWarning)
            {
                return false;
            }
            else if (this.ShowNotBookableWarning != other.ShowNotBookableWarning)
            {
                return false;
            }
            else if (this.ShowBookingFullPercentWarning != other.ShowBookingFullPercentWarning)
            {
                return false;
            }
            else if (this.ShowBookingCannotSaveWarning != other.ShowBookingCannotSaveWarning)
            {
                return false;
            }
            else if (this.ShowBookingOverBookedWarning != other.ShowBookingOverBookedWarning)
            {
                return false;
            }
            else if (this.ShowAbsenceDeleteQuestion != other.ShowAbsenceDeleteQuestion)
            {
                return false;
            }
            else if (this.ShowAbsenceSendQuestion != other.ShowAbsenceSendQuestion)
            {
                return false;
            }
            else if (this.ShowAbsenceRemindQuestion != other.ShowAbsenceRemindQuestion)
            {
                return false;
            }
            else if (this.ShowAbsenceAnswerQuestion != other.ShowAbsenceAnswerQuestion)
            {
                return false;
            }
            else if (this.ShowFinishDayRequestDeleteQuestion != other.ShowFinishDayRequestDeleteQuestion)
            {
                return false;
            }
            else if (this.ShowFinishDayRequestSendQuestion != other.ShowFinishDayRequestSendQuestion)
            {
                return false;
            }
            else if (this.ShowFinishDayRequestRemindQuestion != other.ShowFinishDayRequestRemindQuestion)
            {
                return false;
            }
            else if (this.ShowFinishDayRequestAnswerQuestion != other.ShowFinishDayRequestAnswerQuestion)
            {
                return false;
            }
            else if (this.ShowFinishDayRequestDeletedInfo != other.ShowFinishDayRequestDeletedInfo)
            {
                return false;
            }
            else if (this.ShowFinishDayRequestSentInfo != other.ShowFinishDayRequestSentInfo)
            {
                return false;
            }
            else if (this.ShowFinishDayRequestRemindedInfo != other.ShowFinishDayRequestRemindedInfo)
            {
                return false;
            }
            else if (this.ShowFinishDayRequestAnsweredInfo != other.ShowFinishDayRequestAnsweredInfo)
            {
                return false;
            }
            else if (this.ShowAbsenceDeletedInfo != other.ShowAbsenceDeletedInfo)
            {
                return false;
            }
            else if (this.ShowAbsenceSentInfo != other.ShowAbsenceSentInfo)
            {
                return false;
            }
            else if (this.ShowAbsenceRemindedInfo != other.ShowAbsenceRemindedInfo)
            {
                return false;
            }
            else if (this.ShowAbsenceAnsweredInfo != other.ShowAbsenceAnsweredInfo)
            {
                return false;
            }
            else if (this.ShowBookingSaveQuestion != other.ShowBookingSaveQuestion)
            {
                return false;
            }
            else if (this.ShowAbsenceCreateRestQuestion != other.ShowAbsenceCreateRestQuestion)
            {
                return false;
            }
            else if (this.AbsenceCreateRestAnswer != other.AbsenceCreateRestAnswer)
            {
                return false;
            }
            else if (this.ShowDayFinishWithoutBookingQuestion != other.ShowDayFinishWithoutBookingQuestion)
            {
                return false;
            }
            else if (this.DayFinishWithoutBookingAnswer != other.DayFinishWithoutBookingAnswer)
            {
                return false;
            }
            else if (this.CanFinishDaysWithoutBookings != other.CanFinishDaysWithoutBookings)
            {
                return false;
            }
            else if (this.ShowValueToolTips != other.ShowValueToolTips)
            {
                return false;
            }
            else if (this.ShowHelpToolTips != other.ShowHelpToolTips)
            {
                return false;
            }
            else if (this.ShowTimeToComplete != other.ShowTimeToComplete)
            {
                return false;
            }
            else if (this.ShowTaskInfoIfPossible != other.ShowTaskInfoIfPossible)
            {
                return false;
            }
            else if (this.ShowHoverOnMouseOver != other.ShowHoverOnMouseOver)
            {
                return false;
            }
            else if (this.ShowHoverOnActive != other.ShowHoverOnActive)
            {
                return false;
            }
            else if (this.ShowErrorToolTips != other.ShowErrorToolTips)
            {
                return false;
            }
            else if (this.ShowBookingUndoQuestion != other.ShowBookingUndoQuestion)
            {
                return false;
            }
            else if (this.ShowExistingSessionWarning != other.ShowExistingSessionWarning)
            {
                return false;
            }
            else if (this.ShowLogoffInfo != other.ShowLogoffInfo)
            {
                return false;
            }
            else if (this.ShowLoginMergeLanguageQuestion != other.ShowLoginMergeLanguageQuestion)
            {
                return false;
            }
            else if (this.MergeLanguageAnswer != other.MergeLanguageAnswer)
            {
                return false;
            }
            else if (this.ShowDayCannotFinishWarning != other.ShowDayCannotFinishWarning)
            {
                return false;
            }
            else if (this.CanHideOverBookedWarning != other.CanHideOverBookedWarning)
            {
                return false;
            }
            else if (this.CanHideSplitOldRunningTimerQuestion != other.CanHideSplitOldRunningTimerQuestion)
            {
                return false;
            }
            else if (this.CanHideHadRunningTimerWarning != other.CanHideHadRunningTimerWarning)
            {
                return false;
            }
            else if (this.ShowHadRunningTimerWarning != other.ShowHadRunningTimerWarning)
            {
                return false;
            }
            else if (this.CanHideFullPercentWarning != other.CanHideFullPercentWarning)
            {
                return false;
            }
            else if (this.ShowTodoPasteQuestion != other.ShowTodoPasteQuestion)
            {
                return false;
            }
            else if (this.ShowTodoAssignQuestion != other.ShowTodoAssignQuestion)
            {
                return false;
            }
            else if (this.ShowTodoDeleteQuestion != other.ShowTodoDeleteQuestion)
            {
                return false;
            }
            else if (this.ShowMergeLanguageQuestion != other.ShowMergeLanguageQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostPasteQuestion != other.ShowTravelCostPasteQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostAssignQuestion != other.ShowTravelCostAssignQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostCancelQuestion != other.ShowTravelCostCancelQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostPublishQuestion != other.ShowTravelCostPublishQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostAcceptQuestion != other.ShowTravelCostAcceptQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostDenyQuestion != other.ShowTravelCostDenyQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostRegulateQuestion != other.ShowTravelCostRegulateQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostDeleteQuestion != other.ShowTravelCostDeleteQuestion)
            {
                return false;
            }
            else if (this.ShowTravelCostPasteAnswer != other.ShowTravelCostPasteAnswer)
            {
                return false;
            }
            else if (this.ShowTravelCostAssignAnswer != other.ShowTravelCostAssignAnswer)
            {
                return false;
            }
            else if (this.ShowTravelCostCancelAnswer != other.ShowTravelCostCancelAnswer)
            {
                return false;
            }
            else if (this.ShowTravelCostPublishAnswer != other.ShowTravelCostPublishAnswer)
            {
                return false;
            }
            else if (this.ShowTravelCostAcceptAnswer != other.ShowTravelCostAcceptAnswer)
            {
                return false;
            }
            else if (this.ShowTravelCostDenyAnswer != other.ShowTravelCostDenyAnswer)
            {
                return false;
            }
            else if (this.ShowTravelCostRegulateAnswer != other.ShowTravelCostRegulateAnswer)
            {
                return false;
            }
            else if (this.ShowTravelCostDeleteAnswer != other.ShowTravelCostDeleteAnswer)
            {
                return false;
            }
            else if (this.ShowTodoDeleteAnswer != other.ShowTodoDeleteAnswer)
            {
                return false;
            }
            else if (this.ShowTodoAssignAnswer != other.ShowTodoAssignAnswer)
            {
                return false;
            }
            else if (this.ShowTodoPasteAnswer != other.ShowTodoPasteAnswer)
            {
                return false;
            }
            else if (this.CanUseTimer != other.CanUseTimer)
            {
                return false;
            }
            else if (this.CanUseFromTo != other.CanUseFromTo)
            {
                return false;
            }
            else if (this.ForceDescription != other.ForceDescription)
            {
                return false;
            }
            else if (this.ShowObjectInfo != other.ShowObjectInfo)
            {
                return false;
            }
            else if (this.ShowFromToBreak != other.ShowFromToBreak)
            {
                return false;
            }
            else if (this.ShowCustomerInformations != other.ShowCustomerInformations)
            {
                return false;
            }
            else if (this.ShowProjectInformations != other.ShowProjectInformations)
            {
                return false;
            }
            else if (this.ShowProjectTaskInformations != other.ShowProjectTaskInformations)
            {
                return false;
            }
            else if (this.ShowMoveSecondsQuestion != other.ShowMoveSecondsQuestion)
            {
                return false;
            }
            else if (this.ComeLeaveDefaultBreak != other.ComeLeaveDefaultBreak)
            {
                // The last int comparison; every check after it compares flags.
                return false;
            }
            else if (this.ShowDayPopUp != other.ShowDayPopUp)
            {
                return false;
            }
            else if (this.ShowUnlockPopUp != other.ShowUnlockPopUp)
            {
                return false;
            }
            else if (this.ShowBookingHolidays != other.ShowBookingHolidays)
            {
                return false;
            }
            else if (this.ShowBookingFinished != other.ShowBookingFinished)
            {
                return false;
            }
            else if (this.ShowRecentList != other.ShowRecentList)
            {
                return false;
            }
            else if (this.CanEditIsService != other.CanEditIsService)
            {
                return false;
            }
            else if (this.ShowIsService != other.ShowIsService)
            {
                return false;
            }
            else if (this.CanPrint != other.CanPrint)
            {
                return false;
            }
            else if (this.CanCustomPrint != other.CanCustomPrint)
            {
                return false;
            }
            else if (this.CanSeeSharePoint != other.CanSeeSharePoint)
            {
                return false;
            }
            else if (this.AllwaysJumpToDescription != other.AllwaysJumpToDescription)
            {
                // Last property checked; a difference here alone still makes the whole result
                // false.
                return false;
            }

            // Reached only when none of the 118 checks found a difference.
            return true;

        }

        #endregion

        #region Update

        /// <summary>
        /// Overwrites every property of this instance with the matching value from item, in
        /// declaration order, and keeps this object's PropertyChanged subscribers. Afterward every
        /// compared field matches, so the base Equals with item returns true. A null item throws
        /// NullReferenceException on the first read, before anything is changed. No notification is
        /// raised, so listeners learn of the new values only if RaiseChanges or
        /// RaisePropertyChangedEvent is called afterward.
        /// </summary>
        public virtual void Update(WebSettingsData item)
        {
            // Id is copied too, so the target takes on the source's identity and Key. This
            // overwrites the whole record; it does not merge settings into an existing identity.
            this.Id = item.Id;
            this.EmployeeId = item.EmployeeId;
            this.UseTimer = item.UseTimer;
            this.BookingKeepTimerRunningAnswer = item.BookingKeepTimerRunningAnswer;
            this.BookingSplitOldRunningTimerAnswer = item.BookingSplitOldRunningTimerAnswer;
            this.BookingCreateForTodayAnswer = item.BookingCreateForTodayAnswer;
            this.StartTimerForNewBookingWithAssignment = item.StartTimerForNewBookingWithAssignment;
            this.StartTimerForNewBooking = item.StartTimerForNewBooking;
            this.StartTimerForNewSplitBooking = item.StartTimerForNewSplitBooking;
            this.ForceFromTo = item.ForceFromTo;
            this.UseFromTo = item.UseFromTo;
            this.JumpOverFromTo = item.JumpOverFromTo;
            this.UseBreak = item.UseBreak;
            this.Language = item.Language;
            this.ShowToolTips = item.ShowToolTips;
            this.ForceComeLeave = item.ForceComeLeave;
            this.UseComeLeave = item.UseComeLeave;
            this.UseComeLeaveAutoSettings = item.UseComeLeaveAutoSettings;
            this.LeaveDefaultMax = item.LeaveDefaultMax;
            this.ComeDefaultMax = item.ComeDefaultMax;
            this.FirstCreatedBookingCreatesComeDelay = item.FirstCreatedBookingCreatesComeDelay;
            this.FinishDayCreatesLeaveDelay = item.FinishDayCreatesLeaveDelay;
            this.ShowBookingKeepTimerRunningQuestion = item.ShowBookingKeepTimerRunningQuestion;
            this.ShowBookingSplitOldRunningTimerQuestion = item.ShowBookingSplitOldRunningTimerQuestion;
            this.ShowBookingCreateForTodayQuestion = item.ShowBookingCreateForTodayQuestion;
            this.ShowNoNodeSelectedWarning = item.ShowNoNodeSelectedWarning;
            this.ShowNoTimeForSplitWarning = item.ShowNoTimeForSplitWarning;
            this.ShowBookingDeleteQuestion = item.ShowBookingDeleteQuestion;
            this.ShowDayFinishQuestion = item.ShowDayFinishQuestion;
            this.ShowNoAssignmentsWarning = item.ShowNoAssignmentsWarning;
            this.ShowNotBookableWarning = item.ShowNotBookableWarning;
            this.ShowBookingFullPercentWarning = item.ShowBookingFullPercentWarning;
            this.ShowBookingCannotSaveWarning = item.ShowBookingCannotSaveWarning;
            this.ShowBookingOverBookedWarning = item.ShowBookingOverBookedWarning;
            this.ShowAbsenceDeleteQuestion = item.ShowAbsenceDeleteQuestion;
            this.ShowAbsenceSendQuestion = item.ShowAbsenceSendQuestion;
            this.ShowAbsenceRemindQuestion = item.ShowAbsenceRemindQuestion;
            this.ShowAbsenceAnswerQuestion = item.ShowAbsenceAnswerQuestion;
            this.ShowFinishDayRequestDeleteQuestion = item.ShowFinishDayRequestDeleteQuestion;
            this.ShowFinishDayRequestSendQuestion = item.ShowFinishDayRequestSendQuestion;
            this.ShowFinishDayRequestRemindQuestion = item.ShowFinishDayRequestRemindQuestion;
            this.ShowFinishDayRequestAnswerQuestion = item.ShowFinishDayRequestAnswerQuestion;
            this.ShowFinishDayRequestDeletedInfo = item.ShowFinishDayRequestDeletedInfo;
            this.ShowFinishDayRequestSentInfo = item.ShowFinishDayRequestSentInfo;
            this.ShowFinishDayRequestRemindedInfo = item.ShowFinishDayRequestRemindedInfo;
            this.ShowFinishDayRequestAnsweredInfo = item.ShowFinishDayRequestAnsweredInfo;
            this.ShowAbsenceDeletedInfo = item.ShowAbsenceDeletedInfo;
            this.ShowAbsenceSentInfo = item.ShowAbsenceSentInfo;
            this.ShowAbsenceRemindedInfo = item.ShowAbsenceRemindedInfo;
            this.ShowAbsenceAnsweredInfo = item.ShowAbsenceAnsweredInfo;
            this.ShowBookingSaveQuestion = item.ShowBookingSaveQuestion;
            this.ShowAbsenceCreateRestQuestion = item.ShowAbsenceCreateRestQuestion;
            this.AbsenceCreateRestAnswer = item.AbsenceCreateRestAnswer;
            this.ShowDayFinishWithoutBookingQuestion = item.ShowDayFinishWithoutBookingQuestion;
            this.DayFinishWithoutBookingAnswer = item.DayFinishWithoutBookingAnswer;
            this.CanFinishDaysWithoutBookings = item.CanFinishDaysWithoutBookings;
            this.ShowValueToolTips = item.ShowValueToolTips;
            this.ShowHelpToolTips = item.ShowHelpToolTips;
            this.ShowTimeToComplete = item.ShowTimeToComplete;
            this.ShowTaskInfoIfPossible = item.ShowTaskInfoIfPossible;
            this.ShowHoverOnMouseOver = item.ShowHoverOnMouseOver;
            this.ShowHoverOnActive = item.ShowHoverOnActive;
            this.ShowErrorToolTips = item.ShowErrorToolTips;
            this.ShowBookingUndoQuestion = item.ShowBookingUndoQuestion;
            this.ShowExistingSessionWarning = item.ShowExistingSessionWarning;
            this.ShowLogoffInfo = item.ShowLogoffInfo;
            this.ShowLoginMergeLanguageQuestion = item.ShowLoginMergeLanguageQuestion;
            this.MergeLanguageAnswer = item.MergeLanguageAnswer;
            this.ShowDayCannotFinishWarning = item.ShowDayCannotFinishWarning;
            this.CanHideOverBookedWarning = item.CanHideOverBookedWarning;
            this.CanHideSplitOldRunningTimerQuestion = item.CanHideSplitOldRunningTimerQuestion;
            this.CanHideHadRunningTimerWarning = item.CanHideHadRunningTimerWarning;
            this.ShowHadRunningTimerWarning = item.ShowHadRunningTimerWarning;
            this.CanHideFullPercentWarning = item.CanHideFullPercentWarning;
            this.ShowTodoPasteQuestion = item.ShowTodoPasteQuestion;
            this.ShowTodoAssignQuestion = item.ShowTodoAssignQuestion;
            this.ShowTodoDeleteQuestion = item.ShowTodoDeleteQuestion;
            this.ShowMergeLanguageQuestion = item.ShowMergeLanguageQuestion;
            this.ShowTravelCostPasteQuestion = item.ShowTravelCostPasteQuestion;
            this.ShowTravelCostAssignQuestion = item.ShowTravelCostAssignQuestion;
            this.ShowTravelCostCancelQuestion = item.ShowTravelCostCancelQuestion;
            this.ShowTravelCostPublishQuestion = item.ShowTravelCostPublishQuestion;
            this.ShowTravelCostAcceptQuestion = item.ShowTravelCostAcceptQuestion;
            this.ShowTravelCostDenyQuestion = item.ShowTravelCostDenyQuestion;
            this.ShowTravelCostRegulateQuestion = item.ShowTravelCostRegulateQuestion;
            this.ShowTravelCostDeleteQuestion = item.ShowTravelCostDeleteQuestion;
            this.ShowTravelCostPasteAnswer = item.ShowTravelCostPasteAnswer;
            this.ShowTravelCostAssignAnswer = item.ShowTravelCostAssignAnswer;
            this.ShowTravelCostCancelAnswer = item.ShowTravelCostCancelAnswer;
            this.ShowTravelCostPublishAnswer = item.ShowTravelCostPublishAnswer;
            this.ShowTravelCostAcceptAnswer = item.ShowTravelCostAcceptAnswer;
            this.ShowTravelCostDenyAnswer = item.ShowTravelCostDenyAnswer;
            this.ShowTravelCostRegulateAnswer = item.ShowTravelCostRegulateAnswer;
            this.ShowTravelCostDeleteAnswer = item.ShowTravelCostDeleteAnswer;
            this.ShowTodoDeleteAnswer = item.ShowTodoDeleteAnswer;
            this.ShowTodoAssignAnswer = item.ShowTodoAssignAnswer;
            this.ShowTodoPasteAnswer = item.ShowTodoPasteAnswer;
            this.CanUseTimer = item.CanUseTimer;
            this.CanUseFromTo = item.CanUseFromTo;
            this.ForceDescription = item.ForceDescription;
            this.ShowObjectInfo = item.ShowObjectInfo;
            this.ShowFromToBreak = item.ShowFromToBreak;
            this.ShowCustomerInformations = item.ShowCustomerInformations;
            this.ShowProjectInformations = item.ShowProjectInformations;
            this.ShowProjectTaskInformations = item.ShowProjectTaskInformations;
            this.ShowMoveSecondsQuestion = item.ShowMoveSecondsQuestion;
            this.ComeLeaveDefaultBreak = item.ComeLeaveDefaultBreak;
            this.ShowDayPopUp = item.ShowDayPopUp;
            this.ShowUnlockPopUp = item.ShowUnlockPopUp;
            this.ShowBookingHolidays = item.ShowBookingHolidays;
            this.ShowBookingFinished = item.ShowBookingFinished;
            this.ShowRecentList = item.ShowRecentList;
            this.CanEditIsService = item.CanEditIsService;
            this.ShowIsService = item.ShowIsService;
            this.CanPrint = item.CanPrint;
            this.CanCustomPrint = item.CanCustomPrint;
            this.CanSeeSharePoint = item.CanSeeSharePoint;
            // Last assignment; a property added to the class but not listed here keeps its old
            // value through Update.
            this.AllwaysJumpToDescription = item.AllwaysJumpToDescription;
        }

        #endregion

        #region Binary Serialization

        #region Deserialize

        /// <summary>
        /// Reads one record in exactly the layout Serialize writes: 16 Id bytes, then a presence
        /// flag and optional int for EmployeeId. Each remaining property follows in declaration
        /// order, one byte per bool and four little-endian bytes per int. Values are assigned as
        /// they are read, so if the stream ends partway the read throws. The properties read so far
        /// then already hold new values while the rest keep their old ones. The reader is left just
        /// after the record, so records can be read back to back.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Guid.ToByteArray on the writing side produces exactly 16 bytes, and this constructor
            // reverses it. If fewer than 16 bytes remain, ReadBytes returns a shorter array and
            // the Guid constructor throws ArgumentException rather than EndOfStreamException.
            this.Id = new Guid(reader.ReadBytes(16));
            // The presence byte decides whether an int follows. A 1 followed by four bytes gives a
            // number, while a 0 gives null and the very next byte is already UseTimer. Reading the
            // flag first is what keeps every later offset aligned.
            this.EmployeeId = reader.ReadBoolean() ? reader.ReadInt32() : default(int?);
            // First flag, at offset 17 when EmployeeId is null and 21 when it is present.
            // ReadBoolean treats any nonzero byte as true.
            this.UseTimer = reader.ReadBoolean();
            this.BookingKeepTimerRunningAnswer = reader.ReadBoolean();
            this.BookingSplitOldRunningTimerAnswer = reader.ReadBoolean();
            this.BookingCreateForTodayAnswer = reader.ReadBoolean();
            this.StartTimerForNewBookingWithAssignment = reader.ReadBoolean();
            this.StartTimerForNewBooking = reader.ReadBoolean();
            this.StartTimerForNewSplitBooking = reader.ReadBoolean();
            this.ForceFromTo = reader.ReadBoolean();
            this.UseFromTo = reader.ReadBoolean();
            this.JumpOverFromTo = reader.ReadBoolean();
            this.UseBreak = reader.ReadBoolean();
            // Four bytes, not one; reading this value with ReadBoolean would shift every following
            // field by three bytes.
            this.Language = reader.ReadInt32();
            this.ShowToolTips = reader.ReadBoolean();
            this.ForceComeLeave = reader.ReadBoolean();
            this.UseComeLeave = reader.ReadBoolean();
            this.UseComeLeaveAutoSettings = reader.ReadBoolean();
            // Four consecutive ints start here, 16 bytes in total.
            this.LeaveDefaultMax = reader.ReadInt32();
            this.ComeDefaultMax = reader.ReadInt32();
            this.FirstCreatedBookingCreatesComeDelay = reader.ReadInt32();
            this.FinishDayCreatesLeaveDelay = reader.ReadInt32();
            // Start of the 84-flag run, at offset 52 without an EmployeeId.
            this.ShowBookingKeepTimerRunningQuestion = reader.ReadBoolean();
            this.ShowBookingSplitOldRunningTimerQuestion = reader.ReadBoolean();
            this.ShowBookingCreateForTodayQuestion = reader.ReadBoolean();
            this.ShowNoNodeSelectedWarning = reader.ReadBoolean();
            this.ShowNoTimeForSplitWarning = reader.ReadBoolean();
            this.ShowBookingDeleteQuestion = reader.ReadBoolean();
            this.ShowDayFinishQuestion = reader.ReadBoolean();
            this.ShowNoAssignmentsWarning = reader.ReadBoolean();
            this.ShowNotBookableWarning = reader.ReadBoolean();
            this.ShowBookingFullPercentWarning = reader.ReadBoolean();
            this.ShowBookingCannotSaveWarning = reader.ReadBoolean();
            this.ShowBookingOverBookedWarning = reader.ReadBoolean();
            this.ShowAbsenceDeleteQuestion = reader.ReadBoolean();
            this.ShowAbsenceSendQuestion = reader.ReadBoolean();
            this.ShowAbsenceRemindQuestion = reader.ReadBoolean();
            this.ShowAbsenceAnswerQuestion = reader.ReadBoolean();
            this.ShowFinishDayRequestDeleteQuestion = reader.ReadBoolean();
            this.ShowFinishDayRequestSendQuestion = reader.ReadBoolean();
            this.ShowFinishDayRequestRemindQuestion = reader.ReadBoolean();
            this.ShowFinishDayRequestAnswerQuestion = reader.ReadBoolean();
            this.ShowFinishDayRequestDeletedInfo = reader.ReadBoolean();
            this.ShowFinishDayRequestSentInfo = reader.ReadBoolean();
            this.ShowFinishDayRequestRemindedInfo = reader.ReadBoolean();
            this.ShowFinishDayRequestAnsweredInfo = reader.ReadBoolean();
            this.ShowAbsenceDeletedInfo = reader.ReadBoolean();
            this.ShowAbsenceSentInfo = reader.ReadBoolean();
            this.ShowAbsenceRemindedInfo = reader.ReadBoolean();
            this.ShowAbsenceAnsweredInfo = reader.ReadBoolean();
            this.ShowBookingSaveQuestion = reader.ReadBoolean();
            this.ShowAbsenceCreateRestQuestion = reader.ReadBoolean();
            this.AbsenceCreateRestAnswer = reader.ReadBoolean();
            this.ShowDayFinishWithoutBookingQuestion = reader.ReadBoolean();
            this.DayFinishWithoutBookingAnswer = reader.ReadBoolean();
            this.CanFinishDaysWithoutBookings = reader.ReadBoolean();
            this.ShowValueToolTips = reader.ReadBoolean();
            this.ShowHelpToolTips = reader.ReadBoolean();
            this.ShowTimeToComplete = reader.ReadBoolean();
            this.ShowTaskInfoIfPossible = reader.ReadBoolean();
            this.ShowHoverOnMouseOver = reader.ReadBoolean();
            this.ShowHoverOnActive = reader.ReadBoolean();
            this.ShowErrorToolTips = reader.ReadBoolean();
            this.ShowBookingUndoQuestion = reader.ReadBoolean();
            this.ShowExistingSessionWarning = reader.ReadBoolean();
            this.ShowLogoffInfo = reader.ReadBoolean();
            this.ShowLoginMergeLanguageQuestion = reader.ReadBoolean();
            this.MergeLanguageAnswer = reader.ReadBoolean();
            this.ShowDayCannotFinishWarning = reader.ReadBoolean();
            this.CanHideOverBookedWarning = reader.ReadBoolean();
            this.CanHideSplitOldRunningTimerQuestion = reader.ReadBoolean();
            this.CanHideHadRunningTimerWarning = reader.ReadBoolean();
            this.ShowHadRunningTimerWarning = reader.ReadBoolean();
            this.CanHideFullPercentWarning = reader.ReadBoolean();
            this.ShowTodoPasteQuestion = reader.ReadBoolean();
            this.ShowTodoAssignQuestion = reader.ReadBoolean();
            this.ShowTodoDeleteQuestion = reader.ReadBoolean();
            this.ShowMergeLanguageQuestion = reader.ReadBoolean();
            this.ShowTravelCostPasteQuestion = reader.ReadBoolean();
            this.ShowTravelCostAssignQuestion = reader.ReadBoolean();
            this.ShowTravelCostCancelQuestion = reader.ReadBoolean();
            this.ShowTravelCostPublishQuestion = reader.ReadBoolean();
            this.ShowTravelCostAcceptQuestion = reader.ReadBoolean();
            this.ShowTravelCostDenyQuestion = reader.ReadBoolean();
            this.ShowTravelCostRegulateQuestion = reader.ReadBoolean();
            this.ShowTravelCostDeleteQuestion = reader.ReadBoolean();
            this.ShowTravelCostPasteAnswer = reader.ReadBoolean();
            this.ShowTravelCostAssignAnswer = reader.ReadBoolean();
            this.ShowTravelCostCancelAnswer = reader.ReadBoolean();
            this.ShowTravelCostPublishAnswer = reader.ReadBoolean();
            this.ShowTravelCostAcceptAnswer = reader.ReadBoolean();
            this.ShowTravelCostDenyAnswer = reader.ReadBoolean();
            this.ShowTravelCostRegulateAnswer = reader.ReadBoolean();
            this.ShowTravelCostDeleteAnswer = reader.ReadBoolean();
            this.ShowTodoDeleteAnswer = reader.ReadBoolean();
            this.ShowTodoAssignAnswer = reader.ReadBoolean();
            this.ShowTodoPasteAnswer = reader.ReadBoolean();
            this.CanUseTimer = reader.ReadBoolean();
            this.CanUseFromTo = reader.ReadBoolean();
            this.ForceDescription = reader.ReadBoolean();
            this.ShowObjectInfo = reader.ReadBoolean();
            this.ShowFromToBreak = reader.ReadBoolean();
            this.ShowCustomerInformations = reader.ReadBoolean();
            this.ShowProjectInformations = reader.ReadBoolean();
            this.ShowProjectTaskInformations = reader.ReadBoolean();
            this.ShowMoveSecondsQuestion = reader.ReadBoolean();
            // The one int between the two flag runs, read at offset 136, or 140 with an
            // EmployeeId. It must stay between ShowMoveSecondsQuestion and ShowDayPopUp in both
            // binary methods.
            this.ComeLeaveDefaultBreak = reader.ReadInt32();
            this.ShowDayPopUp = reader.ReadBoolean();
            this.ShowUnlockPopUp = reader.ReadBoolean();
            this.ShowBookingHolidays = reader.ReadBoolean();
            this.ShowBookingFinished = reader.ReadBoolean();
            this.ShowRecentList = reader.ReadBoolean();
            this.CanEditIsService = reader.ReadBoolean();
            this.ShowIsService = reader.ReadBoolean();
            this.CanPrint = reader.ReadBoolean();
            this.CanCustomPrint = reader.ReadBoolean();
            this.CanSeeSharePoint = reader.ReadBoolean();
            // Final byte of the record, at offset 150 or 154. Nothing in the stream marks the end,
            // so the caller has to know a record ends here.
            this.AllwaysJumpToDescription = reader.ReadBoolean();
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Writes the record with no header, version, length or field names. The only contract with
        /// Deserialize is the shared order and the width of each value, so any change here needs
        /// the matching change there, and bytes written in the older layout stop reading back
        /// correctly. For example, an instance with EmployeeId 42 gives 155 bytes: 16 for Id, 1
        /// presence byte, 4 for the number, 24 for six ints and 110 for flags.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // BinaryWriter.Write(byte[]) emits the raw bytes with no length prefix, which is why
            // Deserialize reads a fixed 16.
            writer.Write(this.Id.ToByteArray());
            // Presence byte: 1 when EmployeeId has a value and 0 when it is null. Deserialize
            // reads it first to decide whether four more bytes follow.
            writer.Write(this.EmployeeId != null);
            if (this.EmployeeId != null)
            {
                // Reached only when EmployeeId has a value, so the ?? fallback to 0 does not come
                // into play and the stored number is written as four bytes.
                writer.Write(this.EmployeeId ?? default(int));
            }
            // From here each bool is written as a single byte, 1 or 0.
            writer.Write(this.UseTimer);
            writer.Write(this.BookingKeepTimerRunningAnswer);
            writer.Write(this.BookingSplitOldRunningTimerAnswer);
            writer.Write(this.BookingCreateForTodayAnswer);
            writer.Write(this.StartTimerForNewBookingWithAssignment);
            writer.Write(this.StartTimerForNewBooking);
            writer.Write(this.StartTimerForNewSplitBooking);
            writer.Write(this.ForceFromTo);
            writer.Write(this.UseFromTo);
            writer.Write(this.JumpOverFromTo);
            writer.Write(this.UseBreak);
            // Write(int) overload: four little-endian bytes, matching ReadInt32 in Deserialize.
            writer.Write(this.Language);
            writer.Write(this.ShowToolTips);
            writer.Write(this.ForceComeLeave);
            writer.Write(this.UseComeLeave);
            writer.Write(this.UseComeLeaveAutoSettings);
            // The overload is chosen from the property's type. Changing one of these ints to
            // another numeric type silently changes the bytes written here, while Deserialize
            // keeps calling ReadInt32.
            writer.Write(this.LeaveDefaultMax);
            writer.Write(this.ComeDefaultMax);
            writer.Write(this.FirstCreatedBookingCreatesComeDelay);
            writer.Write(this.FinishDayCreatesLeaveDelay);
            writer.Write(this.ShowBookingKeepTimerRunningQuestion);
            writer.Write(this.ShowBookingSplitOldRunningTimerQuestion);
            writer.Write(this.ShowBookingCreateForTodayQuestion);
            writer.Write(this.ShowNoNodeSelectedWarning);
            writer.Write(this.ShowNoTimeForSplitWarning);
            writer.Write(this.ShowBookingDeleteQuestion);
            writer.Write(this.ShowDayFinishQuestion);
            writer.Write(this.ShowNoAssignmentsWarning);
            writer.Write(this.ShowNotBookableWarning);
            writer.Write(this.ShowBookingFullPercentWarning);
            writer.Write(this.ShowBookingCannotSaveWarning);
            writer.Write(this.ShowBookingOverBookedWarning);
            writer.Write(this.ShowAbsenceDeleteQuestion);
            writer.Write(this.ShowAbsenceSendQuestion);
            writer.Write(this.ShowAbsenceRemindQuestion);
            writer.Write(this.ShowAbsenceAnswerQuestion);
            writer.Write(this.ShowFinishDayRequestDeleteQuestion);
            writer.Write(this.ShowFinishDayRequestSendQuestion);
            writer.Write(this.ShowFinishDayRequestRemindQuestion);
            writer.Write(this.ShowFinishDayRequestAnswerQuestion);
            writer.Write(this.ShowFinishDayRequestDeletedInfo);
            writer.Write(this.ShowFinishDayRequestSentInfo);
            writer.Write(this.ShowFinishDayRequestRemindedInfo);
            writer.Write(this.ShowFinishDayRequestAnsweredInfo);
            writer.Write(this.ShowAbsenceDeletedInfo);
            writer.Write(this.ShowAbsenceSentInfo);
            writer.Write(this.ShowAbsenceRemindedInfo);
            writer.Write(this.ShowAbsenceAnsweredInfo);
            writer.Write(this.ShowBookingSaveQuestion);
            writer.Write(this.ShowAbsenceCreateRestQuestion);
            writer.Write(this.AbsenceCreateRestAnswer);
            writer.Write(this.ShowDayFinishWithoutBookingQuestion);
            writer.Write(this.DayFinishWithoutBookingAnswer);
            writer.Write(this.CanFinishDaysWithoutBookings);
            writer.Write(this.ShowValueToolTips);
            writer.Write(this.ShowHelpToolTips);
            writer.Write(this.ShowTimeToComplete);
            writer.Write(this.ShowTaskInfoIfPossible);
            writer.Write(this.ShowHoverOnMouseOver);
            writer.Write(this.ShowHoverOnActive);
            writer.Write(this.ShowErrorToolTips);
            writer.Write(this.ShowBookingUndoQuestion);
            writer.Write(this.ShowExistingSessionWarning);
            writer.Write(this.ShowLogoffInfo);
            writer.Write(this.ShowLoginMergeLanguageQuestion);
            writer.Write(this.MergeLanguageAnswer);
            writer.Write(this.ShowDayCannotFinishWarning);
            writer.Write(this.CanHideOverBookedWarning);
            writer.Write(this.CanHideSplitOldRunningTimerQuestion);
            writer.Write(this.CanHideHadRunningTimerWarning);
            writer.Write(this.ShowHadRunningTimerWarning);
            writer.Write(this.CanHideFullPercentWarning);
            writer.Write(this.ShowTodoPasteQuestion);
            writer.Write(this.ShowTodoAssignQuestion);
            writer.Write(this.ShowTodoDeleteQuestion);
            writer.Write(this.ShowMergeLanguageQuestion);
            writer.Write(this.ShowTravelCostPasteQuestion);
            writer.Write(this.ShowTravelCostAssignQuestion);
            writer.Write(this.ShowTravelCostCancelQuestion);
            writer.Write(this.ShowTravelCostPublishQuestion);
            writer.Write(this.ShowTravelCostAcceptQuestion);
            writer.Write(this.ShowTravelCostDenyQuestion);
            writer.Write(this.ShowTravelCostRegulateQuestion);
            writer.Write(this.ShowTravelCostDeleteQuestion);
            writer.Write(this.ShowTravelCostPasteAnswer);
            writer.Write(this.ShowTravelCostAssignAnswer);
            writer.Write(this.ShowTravelCostCancelAnswer);
            writer.Write(this.ShowTravelCostPublishAnswer);
            writer.Write(this.ShowTravelCostAcceptAnswer);
            writer.Write(this.ShowTravelCostDenyAnswer);
            writer.Write(this.ShowTravelCostRegulateAnswer);
            writer.Write(this.ShowTravelCostDeleteAnswer);
            writer.Write(this.ShowTodoDeleteAnswer);
            writer.Write(this.ShowTodoAssignAnswer);
            writer.Write(this.ShowTodoPasteAnswer);
            writer.Write(this.CanUseTimer);
            writer.Write(this.CanUseFromTo);
            writer.Write(this.ForceDescription);
            writer.Write(this.ShowObjectInfo);
            writer.Write(this.ShowFromToBreak);
            writer.Write(this.ShowCustomerInformations);
            writer.Write(this.ShowProjectInformations);
            writer.Write(this.ShowProjectTaskInformations);
            writer.Write(this.ShowMoveSecondsQuestion);
            // Written between the two flag runs to mirror the read order in Deserialize.
            writer.Write(this.ComeLeaveDefaultBreak);
            writer.Write(this.ShowDayPopUp);
            writer.Write(this.ShowUnlockPopUp);
            writer.Write(this.ShowBookingHolidays);
            writer.Write(this.ShowBookingFinished);
            writer.Write(this.ShowRecentList);
            writer.Write(this.CanEditIsService);
            writer.Write(this.ShowIsService);
            writer.Write(this.CanPrint);
            writer.Write(this.CanCustomPrint);
            writer.Write(this.CanSeeSharePoint);
            // Last byte written. The writer is neither flushed nor closed here, so the caller
            // keeps ownership of the writer and its stream.
            writer.Write(this.AllwaysJumpToDescription);
        }

        #endregion

        /// <summary>
        /// Called by the runtime when the object is serialized through ISerializable. It forwards
        /// this instance, info and context to BinarySerializable.GetObjectData, the counterpart of
        /// the CreateObject call in the serialization constructor, so both directions go through
        /// the same helper class.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion

        #endregion

        #region PropertyChanges

        /// <summary>
        /// Standard INotifyPropertyChanged event. None of the auto-property setters raise it, so
        /// listeners hear only about changes announced through the methods below.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this instance as sender and the given name; with no
        /// subscribers the call does nothing. The name is passed through unchecked, so a misspelt
        /// or unknown name still reaches listeners.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Null means no handler is attached; invoking a null delegate would throw
            // NullReferenceException.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Protected, overridable hook that forwards to RaisePropertyChangedEvent. A derived class
        /// can override it to add work around notifications while leaving the public raise method
        /// as it is.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Announces a change to the whole object in one event instead of one per property, for
        /// after bulk operations such as Update or Deserialize that set many values silently. It
        /// passes an empty name, which listeners following the INotifyPropertyChanged convention
        /// read as every property having changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }

        #endregion

        #endregion
    }


}
