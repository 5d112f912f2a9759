using System;
using Prime.DataObjects;

namespace Prime.Entities
{
	/// <summary>
	/// Entity wrapping the web settings data of a user.
	/// </summary>
	[Serializable]
	public class WebSettings : EntityBase
	{
		#region Member Fields

		private readonly WebSettingsData data;

		#endregion Member Fields

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the WebSettings class.
		/// </summary>
		public WebSettings()
		{
			// This gives a fresh data object, so a new entity never shares state with another one.
			// It must come before MarkAsNew so the entity is complete when flagged.
			this.data = new WebSettingsData();
			// Only this constructor marks the entity as new. An entity built from an existing data
			// object keeps the base class's default state.
			MarkAsNew();
		}

		/// <summary>
		/// Initializes a new instance of the WebSettings class.
		/// </summary>
		/// <param name="dataObject">the data object of the WebSettings</param>
		public WebSettings(WebSettingsData dataObject)
		{
			// The given object is wrapped by reference, not copied. Every setter writes straight
			// into it, so the caller's object and this entity always show the same values. The
			// instance is not marked as new here: an object passed in is treated as already
			// existing. A null argument is accepted, and any later property access then throws
			// NullReferenceException.
			this.data = dataObject;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the Id of this WebSettings instance
		/// </summary>
		public Guid Id
		{
			get
			{
				return this.data.Id;
			}
			set
			{
				// Every setter in this class follows the same rule: assigning the value already
				// held does nothing. It raises no change and does not mark the entity as modified,
				// so repeated equal assignments never make it dirty.
				if (this.data.Id != value)
				{
					this.data.Id = value;
					// The string passed here must match the property name exactly. Listeners and
					// change tracking identify the changed setting only by this text.
					SetPropertyChanged("Id");
				}
			}
		}

		#region EmployeeId

		/// <summary>
		/// Gets or sets the EmployeeId of this User instance
		/// </summary>
		public int? EmployeeId
		{
			get
			{
				return this.data.EmployeeId;
			}
			set
			{
				// The comparison is lifted over int?. Null to null counts as equal and raises
				// nothing, while null to 5 or 5 to null counts as a change.
				if (this.data.EmployeeId != value)
				{
					this.data.EmployeeId = value;
					SetPropertyChanged("EmployeeId");
				}
			}
		}

		#endregion

		#region UseTimer

		/// <summary>
		/// Gets or sets the Use Timer of this Employee instance
		/// </summary>
		public bool UseTimer
		{
			get
			{
				return this.data.UseTimer;
			}
			set
			{
				// The value is compared before writing, so toggling to the current state produces
				// no notification.
				if (this.data.UseTimer != value)
				{
					this.data.UseTimer = value;
					SetPropertyChanged("UseTimer");
				}
			}
		}

		#endregion

		#region BookingKeepTimerRunningAnswer

		/// <summary>
		/// Gets or sets the Booking Keep Timer Running Answer of this User instance
		/// </summary>
		public bool BookingKeepTimerRunningAnswer
		{
			get
			{
				return this.data.BookingKeepTimerRunningAnswer;
			}
			set
			{
				// This stored answer is independent of ShowBookingKeepTimerRunningQuestion.
				// Nothing here links the two, so each is changed and reported on its own.
				if (this.data.BookingKeepTimerRunningAnswer != value)
				{
					this.data.BookingKeepTimerRunningAnswer = value;
					SetPropertyChanged("BookingKeepTimerRunningAnswer");
				}
			}
		}

		#endregion

		#region BookingSplitOldRunningTimerAnswer

		/// <summary>
		/// Gets or sets the Booking Split Old Running Timer Answer of this User instance
		/// </summary>
		public bool BookingSplitOldRunningTimerAnswer
		{
			get
			{
				return this.data.BookingSplitOldRunningTimerAnswer;
			}
			set
			{
				// This stored answer is independent of ShowBookingSplitOldRunningTimerQuestion.
				// Setting one never changes the other.
				if (this.data.BookingSplitOldRunningTimerAnswer != value)
				{
					this.data.BookingSplitOldRunningTimerAnswer = value;
					SetPropertyChanged("BookingSplitOldRunningTimerAnswer");
				}
			}
		}

		#endregion

		#region BookingCreateForTodayAnswer

		/// <summary>
		/// Gets or sets the Booking Create For Today Answer of this User instance
		/// </summary>
		public bool BookingCreateForTodayAnswer
		{
			get
			{
				return this.data.BookingCreateForTodayAnswer;
			}
			set
			{
				// This stored answer is independent of ShowBookingCreateForTodayQuestion. Setting
				// one never changes the other.
				if (this.data.BookingCreateForTodayAnswer != value)
				{
					this.data.BookingCreateForTodayAnswer = value;
					SetPropertyChanged("BookingCreateForTodayAnswer");
				}
			}
		}

		#endregion

		#region StartTimerForNewBookingWithAssignment

		/// <summary>
		/// Gets or sets the start timer for new booking with assignment of this User instance
		/// </summary>
		public bool StartTimerForNewBookingWithAssignment
		{
			get
			{
				return this.data.StartTimerForNewBookingWithAssignment;
			}
			set
			{
				if (this.data.StartTimerForNewBookingWithAssignment != value)
				{
					this.data.StartTimerForNewBookingWithAssignment = value;
					SetPropertyChanged("StartTimerForNewBookingWithAssignment");
				}
			}
		}

		#endregion

		#region StartTimerForNewBooking

		/// <summary>
		/// Gets or sets the start timer for new booking of this User instance
		/// </summary>
		public bool StartTimerForNewBooking
		{
			get
			{
				return this.data.StartTimerForNewBooking;
			}
			set
			{
				if (this.data.StartTimerForNewBooking != value)
				{
					this.data.StartTimerForNewBooking = value;
					SetPropertyChanged("StartTimerForNewBooking");
				}
			}
		}

		#endregion

		
		#region StartTimerForNewSplitBooking

		/// <summary>
		/// Gets or sets the start timer for new split booking of this User instance
		/// </summary>
		public bool StartTimerForNewSplitBooking
		{
			get
			{
				return this.data.StartTimerForNewSplitBooking;
			}
			set
			{
				if (this.data.StartTimerForNewSplitBooking != value)
				{
					this.data.StartTimerForNewSplitBooking = value;
					SetPropertyChanged("StartTimerForNewSplitBooking");
				}
			}
		}

		#endregion

		#region ForceFromTo

		/// <summary>
		/// Gets or sets the force from to of this User instance
		/// </summary>
		public bool ForceFromTo
		{
			get
			{
				return this.data.ForceFromTo;
			}
			set
			{
				// ForceFromTo and UseFromTo are stored separately. No rule here keeps them
				// consistent, and the same holds for CanUseFromTo.
				if (this.data.ForceFromTo != value)
				{
					this.data.ForceFromTo = value;
					SetPropertyChanged("ForceFromTo");
				}
			}
		}

		#endregion

		#region UseFromTo

		/// <summary>
		/// Gets or sets the UseFromTo from to of this User instance
		/// </summary>
		public bool UseFromTo
		{
			get
			{
				return this.data.UseFromTo;
			}
			set
			{
				// The entity accepts true even when CanUseFromTo is false. The entity enforces no
				// permission check.
				if (this.data.UseFromTo != value)
				{
					this.data.UseFromTo = value;
					SetPropertyChanged("UseFromTo");
				}
			}
		}

		#endregion

		
		#region JumpOverFromTo

		/// <summary>
		/// Gets or sets the jump over from to of this User instance
		/// </summary>
		public bool JumpOverFromTo
		{
			get
			{
				return this.data.JumpOverFromTo;
			}
			set
			{
				if (this.data.JumpOverFromTo != value)
				{
					this.data.JumpOverFromTo = value;
					SetPropertyChanged("JumpOverFromTo");
				}
			}
		}

		#endregion

		#region UseBreak

		/// <summary>
		/// Gets or sets the use break of this User instance
		/// </summary>
		public bool UseBreak
		{
			get
			{
				return this.data.UseBreak;
			}
			set
			{
				if (this.data.UseBreak != value)
				{
					this.data.UseBreak = value;
					SetPropertyChanged("UseBreak");
				}
			}
		}

		#endregion

		#region Language

		/// <summary>
		/// Gets or sets the Language of this User instance
		/// </summary>
		public int Language
		{
			get
			{
				return this.data.Language;
			}
			set
			{
				// This is a plain int with no range check, so any value, including zero or a
				// negative one, is stored and reported.
				if (this.data.Language != value)
				{
					this.data.Language = value;
					SetPropertyChanged("Language");
				}
			}
		}

		#endregion

		#region ShowToolTips

		/// <summary>
		/// Gets or sets the show tool tips of this User instance
		/// </summary>
		public bool ShowToolTips
		{
			get
			{
				return this.data.ShowToolTips;
			}
			set
			{
				// This setting does not cascade to ShowValueToolTips, ShowHelpToolTips or the
				// other tip flags. Each keeps its own value.
				if (this.data.ShowToolTips != value)
				{
					this.data.ShowToolTips = value;
					SetPropertyChanged("ShowToolTips");
				}
			}
		}

		#endregion

		#region ForceComeLeave

		/// <summary>
		/// Gets or sets the ForceComeLeave of this User instance
		/// </summary>
		public bool ForceComeLeave
		{
			get
			{
				return this.data.ForceComeLeave;
			}
			set
			{
				// ForceComeLeave, UseComeLeave and UseComeLeaveAutoSettings are three independent
				// flags. Setting one never adjusts the others.
				if (this.data.ForceComeLeave != value)
				{
					this.data.ForceComeLeave = value;
					SetPropertyChanged("ForceComeLeave");
				}
			}
		}

		#endregion

		#region UseComeLeave

		/// <summary>
		/// Gets or sets the UseComeLeave of this User instance
		/// </summary>
		public bool UseComeLeave
		{
			get 
			{
				return this.data.UseComeLeave;
			}
			set
			{
				if(this.data.UseComeLeave != value)
				{
					this.data.UseComeLeave = value;
					SetPropertyChanged("UseComeLeave");
				}
			}
		}

		#endregion

		#region UseComeLeaveAutoSettings

		/// <summary>
		/// Gets or sets the UseComeLeaveAutoSettings of this User instance
		/// </summary>
		public bool UseComeLeaveAutoSettings
		{
			get
			{
				return this.data.UseComeLeaveAutoSettings;
			}
			set
			{
				if (this.data.UseComeLeaveAutoSettings != value)
				{
					this.data.UseComeLeaveAutoSettings = value;
					SetPropertyChanged("UseComeLeaveAutoSettings");
				}
			}
		}

		#endregion

		#region LeaveDefaultMax

		/// <summary>
		/// Gets or sets the LeaveDefaultMax of this User instance
		/// </summary>
		public int LeaveDefaultMax
		{
			get
			{
				return this.data.LeaveDefaultMax;
			}
			set
			{
				// No bounds are checked. A value lower than ComeDefaultMax or a negative one is
				// stored as given.
				if (this.data.LeaveDefaultMax != value)
				{
					this.data.LeaveDefaultMax = value;
					SetPropertyChanged("LeaveDefaultMax");
				}
			}
		}

		#endregion
		
		#region ComeDefaultMax

		/// <summary>
		/// Gets or sets the ComeDefaultMax of this User instance
		/// </summary>
		public int ComeDefaultMax
		{
			get
			{
				return this.data.ComeDefaultMax;
			}
			set
			{
				// No bounds are checked. Zero and negative values are stored and reported like any
				// other change.
				if (this.data.ComeDefaultMax != value)
				{
					this.data.ComeDefaultMax = value;
					SetPropertyChanged("ComeDefaultMax");
				}
			}
		}

		#endregion

		#region FirstCreatedBookingCreatesCome

		/// <summary>
		/// Gets or sets the FirstCreatedBookingCreatesComeDelay of this User instance
		/// </summary>
		public int FirstCreatedBookingCreatesComeDelay
		{
			get 
			{
				return this.data.FirstCreatedBookingCreatesComeDelay;
			}
			set
			{
				// The delay is stored unvalidated. Zero and negative numbers pass through to
				// whatever reads it.
				if (this.data.FirstCreatedBookingCreatesComeDelay != value)
				{
					this.data.FirstCreatedBookingCreatesComeDelay = value;
					SetPropertyChanged("FirstCreatedBookingCreatesComeDelay");
				}
			}
		}

		#endregion

		#region FinishDayCreatesLeave

		/// <summary>
		/// Gets or sets the FinishDayCreatesLeaveDelay of this User instance
		/// </summary>
		public int FinishDayCreatesLeaveDelay
		{
			get
			{
				return this.data.FinishDayCreatesLeaveDelay;
			}
			set
			{
				// The delay is stored unvalidated. Zero and negative numbers pass through to
				// whatever reads it.
				if (this.data.FinishDayCreatesLeaveDelay != value)
				{
					this.data.FinishDayCreatesLeaveDelay = value;
					SetPropertyChanged("FinishDayCreatesLeaveDelay");
				}
			}
		}

		

		#endregion


		#region ShowBookingKeepTimerRunningQuestion

		/// <summary>
		/// Gets or sets the show booking keep timer running question of this User instance
		/// </summary>
		public bool ShowBookingKeepTimerRunningQuestion
		{
			get
			{
				return this.data.ShowBookingKeepTimerRunningQuestion;
			}
			set
			{
				if (this.data.ShowBookingKeepTimerRunningQuestion != value)
				{
					this.data.ShowBookingKeepTimerRunningQuestion = value;
					SetPropertyChanged("ShowBookingKeepTimerRunningQuestion");
				}
			}
		}

		#endregion

		#region ShowBookingSplitOldRunningTimerQuestion

		/// <summary>
		/// Gets or sets the show booking split old running timer question of this User instance
		/// </summary>
		public bool ShowBookingSplitOldRunningTimerQuestion
		{
			get
			{
				return this.data.ShowBookingSplitOldRunningTimerQuestion;
			}
			set
			{
				if (this.data.ShowBookingSplitOldRunningTimerQuestion != value)
				{
					this.data.ShowBookingSplitOldRunningTimerQuestion = value;
					SetPropertyChanged("ShowBookingSplitOldRunningTimerQuestion");
				}
			}
		}

		#endregion

		#region ShowBookingCreateForTodayQuestion

		/// <summary>
		/// Gets or sets the show booking create for today question of this User instance
		/// </summary>
		public bool ShowBookingCreateForTodayQuestion
		{
			get
			{
				return this.data.ShowBookingCreateForTodayQuestion;
			}
			set
			{
				if (this.data.ShowBookingCreateForTodayQuestion != value)
				{
					this.data.ShowBookingCreateForTodayQuestion = value;
					SetPropertyChanged("ShowBookingCreateForTodayQuestion");
				}
			}
		}

		#endregion

		#region ShowNoNodeSelectedWarning

		/// <summary>
		/// Gets or sets the show no node selected warning of this User instance
		/// </summary>
		public bool ShowNoNodeSelectedWarning
		{
			get
			{
				return this.data.ShowNoNodeSelectedWarning;
			}
			set
			{
				if (this.data.ShowNoNodeSelectedWarning != value)
				{
					this.data.ShowNoNodeSelectedWarning = value;
					SetPropertyChanged("ShowNoNodeSelectedWarning");
				}
			}
		}

		#endregion

		#region ShowNoTimeForSplitWarning

		/// <summary>
		/// Gets or sets the show no time for split warning of this User instance
		/// </summary>
		public bool ShowNoTimeForSplitWarning
		{
			get
			{
				return this.data.ShowNoTimeForSplitWarning;
			}
			set
			{
				if (this.data.ShowNoTimeForSplitWarning != value)
				{
					this.data.ShowNoTimeForSplitWarning = value;
					SetPropertyChanged("ShowNoTimeForSplitWarning");
				}
			}
		}

		#endregion

		#region ShowBookingDeleteQuestion

		/// <summary>
		/// Gets or sets the show booking delete question of this User instance
		/// </summary>
		public bool ShowBookingDeleteQuestion
		{
			get
			{
				return this.data.ShowBookingDeleteQuestion;
			}
			set
			{
				if (this.data.ShowBookingDeleteQuestion != value)
				{
					this.data.ShowBookingDeleteQuestion = value;
					SetPropertyChanged("ShowBookingDeleteQuestion");
				}
			}
		}

		#endregion

		#region ShowDayFinishQuestion

		/// <summary>
		/// Gets or sets the show day finish question of this User instance
		/// </summary>
		public bool ShowDayFinishQuestion
		{
			get
			{
				return this.data.ShowDayFinishQuestion;
			}
			set
			{
				if (this.data.ShowDayFinishQuestion != value)
				{
					this.data.ShowDayFinishQuestion = value;
					SetPropertyChanged("ShowDayFinishQuestion");
				}
			}
		}

		#endregion

		#region ShowNoAssignmentsWarning

		/// <summary>
		/// Gets or sets the show no assignments warning of this User instance
		/// </summary>
		public bool ShowNoAssignmentsWarning
		{
			get
			{
				return this.data.ShowNoAssignmentsWarning;
			}
			set
			{
				if (this.data.ShowNoAssignmentsWarning != value)
				{
					this.data.ShowNoAssignmentsWarning = value;
					SetPropertyChanged("ShowNoAssignmentsWarning");
				}
			}
		}

		#endregion

		#region ShowNotBookableWarning

		/// <summary>
		/// Gets or sets the show not bookable warning of this User instance
		/// </summary>
		public bool ShowNotBookableWarning
		{
			get
			{
				return this.data.ShowNotBookableWarning;
			}
			set
			{
				if (this.data.ShowNotBookableWarning != value)
				{
					this.data.ShowNotBookableWarning = value;
					SetPropertyChanged("ShowNotBookableWarning");
				}
			}
		}

		#endregion

		#region ShowBookingFullPercentWarning

		/// <summary>
		/// Gets or sets the show booking full percent warning of this User instance
		/// </summary>
		public bool ShowBookingFullPercentWarning
		{
			get
			{
				return this.data.ShowBookingFullPercentWarning;
			}
			set
			{
				if (this.data.ShowBookingFullPercentWarning != value)
				{
					this.data.ShowBookingFullPercentWarning = value;
					SetPropertyChanged("ShowBookingFullPercentWarning");
				}
			}
		}

		#endregion

		#region ShowBookingCannotSaveWarning

		/// <summary>
		/// Gets or sets the show booking cannot save warning of this User instance
		/// </summary>
		public bool ShowBookingCannotSaveWarning
		{
			get
			{
				return this.data.ShowBookingCannotSaveWarning;
			}
			set
			{
				if (this.data.ShowBookingCannotSaveWarning != value)
				{
					this.data.ShowBookingCannotSaveWarning = value;
					SetPropertyChanged("ShowBookingCannotSaveWarning");
				}
			}
		}

		#endregion

		#region ShowBookingOverBookedWarning

		/// <summary>
		/// Gets or sets the show booking over booked warning of this User instance
		/// </summary>
		public bool ShowBookingOverBookedWarning
		{
			get
			{
				return this.data.ShowBookingOverBookedWarning;
			}
			set
			{
				if (this.data.ShowBookingOverBookedWarning != value)
				{
					this.data.ShowBookingOverBookedWarning = value;
					SetPropertyChanged("ShowBookingOverBookedWarning");
				}
			}
		}

		#endregion

		#region ShowAbsenceDeleteQuestion

		/// <summary>
		/// Gets or sets the show absence delete question of this User instance
		/// </summary>
		public bool ShowAbsenceDeleteQuestion
		{
			get
			{
				return this.data.ShowAbsenceDeleteQuestion;
			}
			set
			{
				if (this.data.ShowAbsenceDeleteQuestion != value)
				{
					this.data.ShowAbsenceDeleteQuestion = value;
					SetPropertyChanged("ShowAbsenceDeleteQuestion");
				}
			}
		}

		#endregion

		#region ShowAbsenceSendQuestion

		/// <summary>
		/// Gets or sets the show absence send question of this User instance
		/// </summary>
		public bool ShowAbsenceSendQuestion
		{
			get
			{
				return this.data.ShowAbsenceSendQuestion;
			}
			set
			{
				if (this.data.ShowAbsenceSendQuestion != value)
				{
					this.data.ShowAbsenceSendQuestion = value;
					SetPropertyChanged("ShowAbsenceSendQuestion");
				}
			}
		}

		#endregion

		#region ShowAbsenceRemindQuestion

		/// <summary>
		/// Gets or sets the show absence remind question of this User instance
		/// </summary>
		public bool ShowAbsenceRemindQuestion
		{
			get
			{
				return this.data.ShowAbsenceRemindQuestion;
			}
			set
			{
				if (this.data.ShowAbsenceRemindQuestion != value)
				{
					this.data.ShowAbsenceRemindQuestion = value;
					SetPropertyChanged("ShowAbsenceRemindQuestion");
				}
			}
		}

		#endregion

		#region ShowAbsenceAnswerQuestion

		/// <summary>
		/// Gets or sets the show absence answer question of this User instance
		/// </summary>
		public bool ShowAbsenceAnswerQuestion
		{
			get
			{
				return this.data.ShowAbsenceAnswerQuestion;
			}
			set
			{
				if (this.data.ShowAbsenceAnswerQuestion != value)
				{
					this.data.ShowAbsenceAnswerQuestion = value;
					SetPropertyChanged("ShowAbsenceAnswerQuestion");
				}
			}
		}

		#endregion

		#region ShowFinishDayRequestDeleteQuestion

		/// <summary>
		/// Gets or sets the show finish day request delete question of this User instance
		/// </summary>
		public bool ShowFinishDayRequestDeleteQuestion
		{
			get
			{
				return this.data.ShowFinishDayRequestDeleteQuestion;
			}
			set
			{
				if (this.data.ShowFinishDayRequestDeleteQuestion != value)
				{
					this.data.ShowFinishDayRequestDeleteQuestion = value;
					SetPropertyChanged("ShowFinishDayRequestDeleteQuestion");
				}
			}
		}

		#endregion

		#region ShowFinishDayRequestSendQuestion

		/// <summary>
		/// Gets or sets the show finish day request send question of this User instance
		/// </summary>
		public bool ShowFinishDayRequestSendQuestion
		{
			get
			{
				return this.data.ShowFinishDayRequestSendQuestion;
			}
			set
			{
				if (this.data.ShowFinishDayRequestSendQuestion != value)
				{
					this.data.ShowFinishDayRequestSendQuestion = value;
					SetPropertyChanged("ShowFinishDayRequestSendQuestion");
				}
			}
		}

		#endregion

		#region ShowFinishDayRequestRemindQuestion

		/// <summary>
		/// Gets or sets the show finish day request remind question of this User instance
		/// </summary>
		public bool ShowFinishDayRequestRemindQuestion
		{
			get
			{
				return this.data.ShowFinishDayRequestRemindQuestion;
			}
			set
			{
				if (this.data.ShowFinishDayRequestRemindQuestion != value)
				{
					this.data.ShowFinishDayRequestRemindQuestion = value;
					SetPropertyChanged("ShowFinishDayRequestRemindQuestion");
				}
			}
		}

		#endregion

		#region ShowFinishDayRequestAnswerQuestion

		/// <summary>
		/// Gets or sets the show finish day request answer question of this User instance
		/// </summary>
		public bool ShowFinishDayRequestAnswerQuestion
		{
			get
			{
				return this.data.ShowFinishDayRequestAnswerQuestion;
			}
			set
			{
				if (this.data.ShowFinishDayRequestAnswerQuestion != value)
				{
					this.data.ShowFinishDayRequestAnswerQuestion = value;
					SetPropertyChanged("ShowFinishDayRequestAnswerQuestion");
				}
			}
		}

		#endregion

		#region ShowFinishDayRequestDeletedInfo

		/// <summary>
		/// Gets or sets the show finish day request deleted info of this User instance
		/// </summary>
		public bool ShowFinishDayRequestDeletedInfo
		{
			get
			{
				return this.data.ShowFinishDayRequestDeletedInfo;
			}
			set
			{
				if (this.data.ShowFinishDayRequestDeletedInfo != value)
				{
					this.data.ShowFinishDayRequestDeletedInfo = value;
					SetPropertyChanged("ShowFinishDayRequestDeletedInfo");
				}
			}
		}

		#endregion

		#region ShowFinishDayRequestSentInfo

		/// <summary>
		/// Gets or sets the show finish day request sent info of this User instance
		/// </summary>
		public bool ShowFinishDayRequestSentInfo
		{
			get
			{
				return this.data.ShowFinishDayRequestSentInfo;
			}
			set
			{
				if (this.data.ShowFinishDayRequestSentInfo != value)
				{
					this.data.ShowFinishDayRequestSentInfo = value;
					SetPropertyChanged("ShowFinishDayRequestSentInfo");
				}
			}
		}

		#endregion

		#region ShowFinishDayRequestRemindedInfo

		/// <summary>
		/// Gets or sets the show finish day request reminded info of this User instance
		/// </summary>
		public bool ShowFinishDayRequestRemindedInfo
		{
			get
			{
				return this.data.ShowFinishDayRequestRemindedInfo;
			}
			set
			{
				if (this.data.ShowFinishDayRequestRemindedInfo != value)
				{
					this.data.ShowFinishDayRequestRemindedInfo = value;
					SetPropertyChanged("ShowFinishDayRequestRemindedInfo");
				}
			}
		}

		#endregion

		#region ShowFinishDayRequestAnsweredInfo

		/// <summary>
		/// Gets or sets the show finish day request answered info of this User instance
		/// </summary>
		public bool ShowFinishDayRequestAnsweredInfo
		{
			get
			{
				return this.data.ShowFinishDayRequestAnsweredInfo;
			}
			set
			{
				if (this.data.ShowFinishDayRequestAnsweredInfo != value)
				{
					this.data.ShowFinishDayRequestAnsweredInfo = value;
					SetPropertyChanged("ShowFinishDayRequestAnsweredInfo");
				}
			}
		}

		#endregion

		#region ShowAbsenceDeletedInfo

		/// <summary>
		/// Gets or sets the show absence deleted info of this User instance
		/// </summary>
		public bool ShowAbsenceDeletedInfo
		{
			get
			{
				return this.data.ShowAbsenceDeletedInfo;
			}
			set
			{
				if (this.data.ShowAbsenceDeletedInfo != value)
				{
					this.data.ShowAbsenceDeletedInfo = value;
					SetPropertyChanged("ShowAbsenceDeletedInfo");
				}
			}
		}

		#endregion

		#region ShowAbsenceSentInfo

		/// <summary>
		/// Gets or sets the show absence sent info of this User instance
		/// </summary>
		public bool ShowAbsenceSentInfo
		{
			get
			{
				return this.data.ShowAbsenceSentInfo;
			}
			set
			{
				if (this.data.ShowAbsenceSentInfo != value)
				{
					this.data.ShowAbsenceSentInfo = value;
					SetPropertyChanged("ShowAbsenceSentInfo");
				}
			}
		}

		#endregion

		#region ShowAbsenceRemindedInfo

		/// <summary>
		/// Gets or sets the show absence reminded info of this User instance
		/// </summary>
		public bool ShowAbsenceRemindedInfo
		{
			get
			{
				return this.data.ShowAbsenceRemindedInfo;
			}
			set
			{
				if (this.data.ShowAbsenceRemindedInfo != value)
				{
					this.data.ShowAbsenceRemindedInfo = value;
					SetPropertyChanged("ShowAbsenceRemindedInfo");
				}
			}
		}

		#endregion

		#region ShowAbsenceAnsweredInfo

		/// <summary>
		/// Gets or sets the show absence answered info of this User instance
		/// </summary>
		public bool ShowAbsenceAnsweredInfo
		{
			get
			{
				return this.data.ShowAbsenceAnsweredInfo;
			}
			set
			{
				if (this.data.ShowAbsenceAnsweredInfo != value)
				{
					this.data.ShowAbsenceAnsweredInfo = value;
					SetPropertyChanged("ShowAbsenceAnsweredInfo");
				}
			}
		}

		#endregion

		#region ShowBookingSaveQuestion

		/// <summary>
		/// Gets or sets the show booking save question of this User instance
		/// </summary>
		public bool ShowBookingSaveQuestion
		{
			get
			{
				return this.data.ShowBookingSaveQuestion;
			}
			set
			{
				if (this.data.ShowBookingSaveQuestion != value)
				{
					this.data.ShowBookingSaveQuestion = value;
					SetPropertyChanged("ShowBookingSaveQuestion");
				}
			}
		}

		#endregion

		#region ShowAbsenceCreateRestQuestion

		/// <summary>
		/// Gets or sets the show absence create rest question of this User instance
		/// </summary>
		public bool ShowAbsenceCreateRestQuestion
		{
			get
			{
				return this.data.ShowAbsenceCreateRestQuestion;
			}
			set
			{
				if (this.data.ShowAbsenceCreateRestQuestion != value)
				{
					this.data.ShowAbsenceCreateRestQuestion = value;
					SetPropertyChanged("ShowAbsenceCreateRestQuestion");
				}
			}
		}

		#endregion

		#region AbsenceCreateRestAnswer

		/// <summary>
		/// Gets or sets the absence create rest answer of this User instance
		/// </summary>
		public bool AbsenceCreateRestAnswer
		{
			get
			{
				return this.data.AbsenceCreateRestAnswer;
			}
			set
			{
				// This stored answer is independent of ShowAbsenceCreateRestQuestion. Setting one
				// never changes the other.
				if (this.data.AbsenceCreateRestAnswer != value)
				{
					this.data.AbsenceCreateRestAnswer = value;
					SetPropertyChanged("AbsenceCreateRestAnswer");
				}
			}
		}

		#endregion

		#region ShowDayFinishWithoutBookingQuestion

		/// <summary>
		/// Gets or sets the show day finish without booking question of this User instance
		/// </summary>
		public bool ShowDayFinishWithoutBookingQuestion
		{
			get
			{
				return this.data.ShowDayFinishWithoutBookingQuestion;
			}
			set
			{
				if (this.data.ShowDayFinishWithoutBookingQuestion != value)
				{
					this.data.ShowDayFinishWithoutBookingQuestion = value;
					SetPropertyChanged("ShowDayFinishWithoutBookingQuestion");
				}
			}
		}

		#endregion

		#region DayFinishWithoutBookingAnswer

		/// <summary>
		/// Gets or sets the day finish without booking answer of this User instance
		/// </summary>
		public bool DayFinishWithoutBookingAnswer
		{
			get
			{
				return this.data.DayFinishWithoutBookingAnswer;
			}
			set
			{
				// This stored answer is independent of ShowDayFinishWithoutBookingQuestion.
				// Setting one never changes the other.
				if (this.data.DayFinishWithoutBookingAnswer != value)
				{
					this.data.DayFinishWithoutBookingAnswer = value;
					SetPropertyChanged("DayFinishWithoutBookingAnswer");
				}
			}
		}

		#endregion

		#region CanFinishDaysWithoutBookings

		/// <summary>
		/// Gets or sets the can finish days without bookings of this User instance
		/// </summary>
		public bool CanFinishDaysWithoutBookings
		{
			get
			{
				return this.data.CanFinishDaysWithoutBookings;
			}
			set
			{
				if (this.data.CanFinishDaysWithoutBookings != value)
				{
					this.data.CanFinishDaysWithoutBookings = value;
					SetPropertyChanged("CanFinishDaysWithoutBookings");
				}
			}
		}

		#endregion


		#region ShowValueToolTips

		/// <summary>
		/// Gets and sets the boolean value if we are should show
		/// the value tool tip when we don't want to show the value.
		/// </summary>
		public bool ShowValueToolTips
		{
			get
			{
                return this.data.ShowValueToolTips;
			}
			set
			{
                // Like the other tip flags, this is stored independently of ShowToolTips. Turning
                // ShowToolTips off does not clear it.
                if (this.data.ShowValueToolTips != value)
                {
                    this.data.ShowValueToolTips = value;
                    SetPropertyChanged("ShowValueToolTips");
                }
			}
		}

		#endregion

		#region ShowHelpToolTips

		/// <summary>
		/// Gets and sets the boolean value if we are should show
		/// the help tool tips.
		/// </summary>
		public bool ShowHelpToolTips
		{
			get
			{
                return this.data.ShowHelpToolTips;
			}
			set
			{
                if (this.data.ShowHelpToolTips != value)
                {
                    this.data.ShowHelpToolTips = value;
                    SetPropertyChanged("ShowHelpToolTips");
                }
			}
		}

		#endregion

		#region ShowTimeToComplete

		/// <summary>
		/// Gets and sets the boolean value if we are should show
		/// the time to complete tool tips.
		/// </summary>
		public bool ShowTimeToComplete
		{
			get
			{
                return this.data.ShowTimeToComplete;
			}
			set
			{
                if (this.data.ShowTimeToComplete != value)
                {
                    this.data.ShowTimeToComplete = value;
                    SetPropertyChanged("ShowTimeToComplete");
                }
			}
		}

		#endregion

		#region ShowTaskInfoIfPossible

		/// <summary>
		/// Gets and sets the boolean value if we are should show
		/// the task info tool tips if possible.
		/// </summary>
		public bool ShowTaskInfoIfPossible
		{
			get
			{
                return this.data.ShowTaskInfoIfPossible;
			}
			set
			{
                if (this.data.ShowTaskInfoIfPossible != value)
                {
                    this.data.ShowTaskInfoIfPossible = value;
                    SetPropertyChanged("ShowTaskInfoIfPossible");
                }
			}
		}

		#endregion

		#region ShowHoverOnMouseOver

		/// <summary>
		/// Gets and sets the boolean value if we are should show
		/// the hover on mouse over tool tips.
		/// </summary>
		public bool ShowHoverOnMouseOver
		{
			get
			{
                return this.data.ShowHoverOnMouseOver;
			}
			set
			{
                if (this.data.ShowHoverOnMouseOver != value)
                {
                    this.data.ShowHoverOnMouseOver = value;
                    SetPropertyChanged("ShowHoverOnMouseOver");
                }
			}
		}

		#endregion

		#region ShowHoverOnActive

		/// <summary>
		/// Gets and sets the boolean value if we are should show
		/// the hover on active tool tips.
		/// </summary>
		public bool ShowHoverOnActive
		{
			get
			{
                return this.data.ShowHoverOnActive;
			}
			set
			{
                if (this.data.ShowHoverOnActive != value)
                {
                    this.data.ShowHoverOnActive = value;
                    SetPropertyChanged("ShowHoverOnActive");
                }
			}
		}

		#endregion

		#region ShowErrorToolTips

		/// <summary>
		/// Gets and sets the boolean value if we are should show
		/// the error tool tips.
		/// </summary>
		public bool ShowErrorToolTips
		{
			get
			{
                return this.data.ShowErrorToolTips;
			}
			set
			{
                if (this.data.ShowErrorToolTips != value)
                {
                    this.data.ShowErrorToolTips = value;
                    SetPropertyChanged("ShowErrorToolTips");
                }
			}
		}

		#endregion

		#region ShowBookingUndoQuestion

		/// <summary>
		/// Gets or sets the show booking undo question of this User instance
		/// </summary>
		public bool ShowBookingUndoQuestion
		{
			get
			{
                return this.data.ShowBookingUndoQuestion;
			}
			set
			{
                if (this.data.ShowBookingUndoQuestion != value)
                {
                    this.data.ShowBookingUndoQuestion = value;
                    SetPropertyChanged("ShowBookingUndoQuestion");
                }
			}
		}

		#endregion

		#region ShowExistingSessionWarning

		/// <summary>
		/// Gets or sets the show existing session warning of this User instance
		/// </summary>
		public bool ShowExistingSessionWarning
		{
			get
			{
				return this.data.ShowExistingSessionWarning;
			}
			set
			{
				if (this.data.ShowExistingSessionWarning != value)
				{
					this.data.ShowExistingSessionWarning = value;
					SetPropertyChanged("ShowExistingSessionWarning");
				}
			}
		}

		#endregion

		#region ShowLogoffInfo

		/// <summary>
		/// Gets or sets the show logoff info of this User instance
		/// </summary>
		public bool ShowLogoffInfo
		{
			get
			{
				return this.data.ShowLogoffInfo;
			}
			set
			{
				if (this.data.ShowLogoffInfo != value)
				{
					this.data.ShowLogoffInfo = value;
					SetPropertyChanged("ShowLogoffInfo");
				}
			}
		}

		#endregion

		#region ShowLoginMergeLanguageQuestion

		/// <summary>
		/// Gets or sets the show login merge language question of this User instance
		/// </summary>
		public bool ShowLoginMergeLanguageQuestion
		{
			get
			{
				return this.data.ShowLoginMergeLanguageQuestion;
			}
			set
			{
				if (this.data.ShowLoginMergeLanguageQuestion != value)
				{
					this.data.ShowLoginMergeLanguageQuestion = value;
					SetPropertyChanged("ShowLoginMergeLanguageQuestion");
				}
			}
		}

		#endregion

		#region MergeLanguageAnswer

		/// <summary>
		/// Gets or sets the merge language answer of this User instance
		/// </summary>
		public bool MergeLanguageAnswer
		{
			get
			{
				return this.data.MergeLanguageAnswer;
			}
			set
			{
				// This stored answer is independent of ShowLoginMergeLanguageQuestion and
				// ShowMergeLanguageQuestion. Setting it does not touch either.
				if (this.data.MergeLanguageAnswer != value)
				{
					this.data.MergeLanguageAnswer = value;
					SetPropertyChanged("MergeLanguageAnswer");
				}
			}
		}

		#endregion

		#region ShowDayCannotFinishWarning

		/// <summary>
		/// Gets or sets the show day cannot finish warning of this User instance
		/// </summary>
		public bool ShowDayCannotFinishWarning
		{
			get
			{
				return this.data.ShowDayCannotFinishWarning;
			}
			set
			{
				if (this.data.ShowDayCannotFinishWarning != value)
				{
					this.data.ShowDayCannotFinishWarning = value;
					SetPropertyChanged("ShowDayCannotFinishWarning");
				}
			}
		}

		#endregion

		#region CanHideOverBookedWarning

		/// <summary>
		/// Gets or sets wether we shil hide the overbooked warning or not of this User instance
		/// </summary>
		public bool CanHideOverBookedWarning
		{
			get
			{
				return this.data.CanHideOverBookedWarning;
			}
			set
			{
				// This permission flag does not change ShowBookingOverBookedWarning. The two are
				// set and reported separately.
				if (this.data.CanHideOverBookedWarning != value)
				{
					this.data.CanHideOverBookedWarning = value;
					SetPropertyChanged("CanHideOverBookedWarning");
				}
			}
		}

		#endregion

		#region CanHideSplitOldRunningTimerQuestion

		/// <summary>
		/// Gets or sets wether we shil hide the split old runing time question or not  of this User instance
		/// </summary>
		public bool CanHideSplitOldRunningTimerQuestion
		{
			get
			{
				return this.data.CanHideSplitOldRunningTimerQuestion;
			}
			set
			{
				// This permission flag does not change ShowBookingSplitOldRunningTimerQuestion.
				// The two are set and reported separately.
				if (this.data.CanHideSplitOldRunningTimerQuestion != value)
				{
					this.data.CanHideSplitOldRunningTimerQuestion = value;
					SetPropertyChanged("CanHideSplitOldRunningTimerQuestion");
				}
			}
		}

		#endregion

		#region CanHideHadRunningTimerWarning

		/// <summary>
		/// Gets or sets wether we shil hide the had runing timer warning or not  of this User instance
		/// </summary>
		public bool CanHideHadRunningTimerWarning
		{
			get
			{
				return this.data.CanHideHadRunningTimerWarning;
			}
			set
			{
				// This permission flag does not change ShowHadRunningTimerWarning. The two are set
				// and reported separately.
				if (this.data.CanHideHadRunningTimerWarning != value)
				{
					this.data.CanHideHadRunningTimerWarning = value;
					SetPropertyChanged("CanHideHadRunningTimerWarning");
				}
			}
		}

		#endregion


		#region ShowHadRunningTimerWarning

		/// <summary>
		/// Gets or sets wether we shil show the had runing timer warning or not  of this User instance
		/// </summary>
		public bool ShowHadRunningTimerWarning
		{
			get
			{
				return this.data.ShowHadRunningTimerWarning;
			}
			set
			{
				if (this.data.ShowHadRunningTimerWarning != value)
				{
					this.data.ShowHadRunningTimerWarning = value;
					SetPropertyChanged("ShowHadRunningTimerWarning");
				}
			}
		}

		#endregion

		#region CanHideFullPercentWarning

		/// <summary>
		/// Gets or sets wether we shil hide the full percent warning or not  of this User instance
		/// </summary>
		public bool CanHideFullPercentWarning
		{
			get
			{
				return this.data.CanHideFullPercentWarning;
			}
			set
			{
				// This permission flag does not change ShowBookingFullPercentWarning. The two are
				// set and reported separately.
				if (this.data.CanHideFullPercentWarning != value)
				{
					this.data.CanHideFullPercentWarning = value;
					SetPropertyChanged("CanHideFullPercentWarning");
				}
			}
		}

		#endregion


		#region ShowTodoPasteQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// todo paste.
		/// </summary>
		public bool ShowTodoPasteQuestion
		{
			get
			{
				return this.data.ShowTodoPasteQuestion;
			}
			set
			{
				if (this.data.ShowTodoPasteQuestion != value)
				{
					this.data.ShowTodoPasteQuestion = value;
					SetPropertyChanged("ShowTodoPasteQuestion");
				}
			}
		}

		#endregion

		#region ShowTodoAssignQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// todo assign.
		/// </summary>
		public bool ShowTodoAssignQuestion
		{
			get
			{
				return this.data.ShowTodoAssignQuestion;
			}
			set
			{
				if (this.data.ShowTodoAssignQuestion != value)
				{
					this.data.ShowTodoAssignQuestion = value;
					SetPropertyChanged("ShowTodoAssignQuestion");
				}
			}
		}

		#endregion

		#region ShowTodoDeleteQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// todo delete.
		/// </summary>
		public bool ShowTodoDeleteQuestion
		{
			get
			{
				return this.data.ShowTodoDeleteQuestion;
			}
			set
			{
				if (this.data.ShowTodoDeleteQuestion != value)
				{
					this.data.ShowTodoDeleteQuestion = value;
					SetPropertyChanged("ShowTodoDeleteQuestion");
				}
			}
		}

		#endregion

		#region ShowMergeLanguageQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// merge languages.
		/// </summary>
		public bool ShowMergeLanguageQuestion
		{
			get
			{
				return this.data.ShowMergeLanguageQuestion;
			}
			set
			{
				// This is a separate stored flag from ShowLoginMergeLanguageQuestion. Each has its
				// own change name.
				if (this.data.ShowMergeLanguageQuestion != value)
				{
					this.data.ShowMergeLanguageQuestion = value;
					SetPropertyChanged("ShowMergeLanguageQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostPasteQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// travel cost paste.
		/// </summary>
		public bool ShowTravelCostPasteQuestion
		{
			get
			{
				return this.data.ShowTravelCostPasteQuestion;
			}
			set
			{
				if (this.data.ShowTravelCostPasteQuestion != value)
				{
					this.data.ShowTravelCostPasteQuestion = value;
					SetPropertyChanged("ShowTravelCostPasteQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostAssignQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// travel cost assign.
		/// </summary>
		public bool ShowTravelCostAssignQuestion
		{
			get
			{
				return this.data.ShowTravelCostAssignQuestion;
			}
			set
			{
				if (this.data.ShowTravelCostAssignQuestion != value)
				{
					this.data.ShowTravelCostAssignQuestion = value;
					SetPropertyChanged("ShowTravelCostAssignQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostCancelQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// travel cost cancel.
		/// </summary>
		public bool ShowTravelCostCancelQuestion
		{
			get
			{
				return this.data.ShowTravelCostCancelQuestion;
			}
			set
			{
				if (this.data.ShowTravelCostCancelQuestion != value)
				{
					this.data.ShowTravelCostCancelQuestion = value;
					SetPropertyChanged("ShowTravelCostCancelQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostPublishQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// travel cost publish.
		/// </summary>
		public bool ShowTravelCostPublishQuestion
		{
			get
			{
				return this.data.ShowTravelCostPublishQuestion;
			}
			set
			{
				if (this.data.ShowTravelCostPublishQuestion != value)
				{
					this.data.ShowTravelCostPublishQuestion = value;
					SetPropertyChanged("ShowTravelCostPublishQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostAcceptQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// travel cost accept.
		/// </summary>
		public bool ShowTravelCostAcceptQuestion
		{
			get
			{
				return this.data.ShowTravelCostAcceptQuestion;
			}
			set
			{
				if (this.data.ShowTravelCostAcceptQuestion != value)
				{
					this.data.ShowTravelCostAcceptQuestion = value;
					SetPropertyChanged("ShowTravelCostAcceptQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostDenyQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// travel cost deny.
		/// </summary>
		public bool ShowTravelCostDenyQuestion
		{
			get
			{
				return this.data.ShowTravelCostDenyQuestion;
			}
			set
			{
				if (this.data.ShowTravelCostDenyQuestion != value)
				{
					this.data.ShowTravelCostDenyQuestion = value;
					SetPropertyChanged("ShowTravelCostDenyQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostRegulateQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// travel cost regulate.
		/// </summary>
		public bool ShowTravelCostRegulateQuestion
		{
			get
			{
				return this.data.ShowTravelCostRegulateQuestion;
			}
			set
			{
				if (this.data.ShowTravelCostRegulateQuestion != value)
				{
					this.data.ShowTravelCostRegulateQuestion = value;
					SetPropertyChanged("ShowTravelCostRegulateQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostDeleteQuestion

		/// <summary>
		/// Gets or sets whether we should show the
		/// travel cost delete.
		/// </summary>
		public bool ShowTravelCostDeleteQuestion
		{
			get
			{
				return this.data.ShowTravelCostDeleteQuestion;
			}
			set
			{
				if (this.data.ShowTravelCostDeleteQuestion != value)
				{
					this.data.ShowTravelCostDeleteQuestion = value;
					SetPropertyChanged("ShowTravelCostDeleteQuestion");
				}
			}
		}

		#endregion

		#region ShowTravelCostPasteAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// travel cost paste Yes(true) or No(false).
		/// </summary>
		public bool ShowTravelCostPasteAnswer
		{
			get
			{
				return this.data.ShowTravelCostPasteAnswer;
			}
			set
			{
				// Despite the Show prefix, the summary describes this setting as the stored answer
				// to the travel cost paste question, not whether the question is shown.
				if (this.data.ShowTravelCostPasteAnswer != value)
				{
					this.data.ShowTravelCostPasteAnswer = value;
					SetPropertyChanged("ShowTravelCostPasteAnswer");
				}
			}
		}

		#endregion

		#region ShowTravelCostAssignAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// travel cost assign Yes(true) or No(false).
		/// </summary>
		public bool ShowTravelCostAssignAnswer
		{
			get
			{
				return this.data.ShowTravelCostAssignAnswer;
			}
			set
			{
				// This setting holds the travel cost assign answer. Its visibility counterpart is
				// ShowTravelCostAssignQuestion.
				if (this.data.ShowTravelCostAssignAnswer != value)
				{
					this.data.ShowTravelCostAssignAnswer = value;
					SetPropertyChanged("ShowTravelCostAssignAnswer");
				}
			}
		}

		#endregion

		#region ShowTravelCostCancelAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// travel cost cancel Yes(true) or No(false).
		/// </summary>
		public bool ShowTravelCostCancelAnswer
		{
			get
			{
				return this.data.ShowTravelCostCancelAnswer;
			}
			set
			{
				// This setting holds the travel cost cancel answer. Its visibility counterpart is
				// ShowTravelCostCancelQuestion.
				if (this.data.ShowTravelCostCancelAnswer != value)
				{
					this.data.ShowTravelCostCancelAnswer = value;
					SetPropertyChanged("ShowTravelCostCancelAnswer");
				}
			}
		}

		#endregion

		#region ShowTravelCostPublishAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// travel cost publish Yes(true) or No(false).
		/// </summary>
		public bool ShowTravelCostPublishAnswer
		{
			get
			{
				return this.data.ShowTravelCostPublishAnswer;
			}
			set
			{
				// This setting holds the travel cost publish answer. Its visibility counterpart is
				// ShowTravelCostPublishQuestion.
				if (this.data.ShowTravelCostPublishAnswer != value)
				{
					this.data.ShowTravelCostPublishAnswer = value;
					SetPropertyChanged("ShowTravelCostPublishAnswer");
				}
			}
		}

		#endregion

		#region ShowTravelCostAcceptAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// travel cost accept Yes(true) or No(false).
		/// </summary>
		public bool ShowTravelCostAcceptAnswer
		{
			get
			{
				return this.data.ShowTravelCostAcceptAnswer;
			}
			set
			{
				// This setting holds the travel cost accept answer. Its visibility counterpart is
				// ShowTravelCostAcceptQuestion.
				if (this.data.ShowTravelCostAcceptAnswer != value)
				{
					this.data.ShowTravelCostAcceptAnswer = value;
					SetPropertyChanged("ShowTravelCostAcceptAnswer");
				}
			}
		}

		#endregion

		#region ShowTravelCostDenyAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// travel cost deny Yes(true) or No(false).
		/// </summary>
		public bool ShowTravelCostDenyAnswer
		{
			get
			{
				return this.data.ShowTravelCostDenyAnswer;
			}
			set
			{
				// This setting holds the travel cost deny answer. Its visibility counterpart is
				// ShowTravelCostDenyQuestion.
				if (this.data.ShowTravelCostDenyAnswer != value)
				{
					this.data.ShowTravelCostDenyAnswer = value;
					SetPropertyChanged("ShowTravelCostDenyAnswer");
				}
			}
		}

		#endregion

		#region ShowTravelCostRegulateAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// travel cost regulate Yes(true) or No(false).
		/// </summary>
		public bool ShowTravelCostRegulateAnswer
		{
			get
			{
				return this.data.ShowTravelCostRegulateAnswer;
			}
			set
			{
				// This setting holds the travel cost regulate answer. Its visibility counterpart
				// is ShowTravelCostRegulateQuestion.
				if (this.data.ShowTravelCostRegulateAnswer != value)
				{
					this.data.ShowTravelCostRegulateAnswer = value;
					SetPropertyChanged("ShowTravelCostRegulateAnswer");
				}
			}
		}

		#endregion

		#region ShowTravelCostDeleteAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// travel cost delete Yes(true) or No(false).
		/// </summary>
		public bool ShowTravelCostDeleteAnswer
		{
			get
			{
				return this.data.ShowTravelCostDeleteAnswer;
			}
			set
			{
				// This setting holds the travel cost delete answer. Its visibility counterpart is
				// ShowTravelCostDeleteQuestion.
				if (this.data.ShowTravelCostDeleteAnswer != value)
				{
					this.data.ShowTravelCostDeleteAnswer = value;
					SetPropertyChanged("ShowTravelCostDeleteAnswer");
				}
			}
		}

		#endregion

		#region ShowTodoDeleteAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// todo delete Yes(true) or No(false).
		/// </summary>
		public bool ShowTodoDeleteAnswer
		{
			get
			{
				return this.data.ShowTodoDeleteAnswer;
			}
			set
			{
				if (this.data.ShowTodoDeleteAnswer != value)
				{
					this.data.ShowTodoDeleteAnswer = value;
					SetPropertyChanged("ShowTodoDeleteAnswer");
				}
			}
		}

		#endregion

		#region ShowTodoAssignAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// todo assign Yes(true) or No(false).
		/// </summary>
		public bool ShowTodoAssignAnswer
		{
			get
			{
				return this.data.ShowTodoAssignAnswer;
			}
			set
			{
				if (this.data.ShowTodoAssignAnswer != value)
				{
					this.data.ShowTodoAssignAnswer = value;
					SetPropertyChanged("ShowTodoAssignAnswer");
				}
			}
		}

		#endregion

		#region ShowTodoPasteAnswer

		/// <summary>
		/// Gets or sets whether we should answer
		/// todo paste Yes(true) or No(false).
		/// </summary>
		public bool ShowTodoPasteAnswer
		{
			get
			{
				return this.data.ShowTodoPasteAnswer;
			}
			set
			{
				if (this.data.ShowTodoPasteAnswer != value)
				{
					this.data.ShowTodoPasteAnswer = value;
					SetPropertyChanged("ShowTodoPasteAnswer");
				}
			}
		}

		#endregion

		#region CanUseTimer

		/// <summary>
		/// Gets or sets whether we can use timer
		/// true or false.
		/// </summary>
		public bool CanUseTimer
		{
			get
			{
				return this.data.CanUseTimer;
			}
			set
			{
				// This permission flag is stored apart from UseTimer. The entity does not clear
				// UseTimer when this becomes false.
				if (this.data.CanUseTimer != value)
				{
					this.data.CanUseTimer = value;
					SetPropertyChanged("CanUseTimer");
				}
			}
		}

		#endregion

		#region CanUseFromTo

		/// <summary>
		/// Gets or sets whether we can use from to
		/// true or false.
		/// </summary>
		public bool CanUseFromTo
		{
			get
			{
				return this.data.CanUseFromTo;
			}
			set
			{
				// This permission flag is stored apart from UseFromTo and ForceFromTo. The entity
				// does not adjust them.
				if (this.data.CanUseFromTo != value)
				{
					this.data.CanUseFromTo = value;
					SetPropertyChanged("CanUseFromTo");
				}
			}
		}

		#endregion

		#region ForceDescription

		/// <summary>
		/// Gets or sets whether we should force the 
		/// description before saving the booking or not.
		/// </summary>
		public bool ForceDescription
		{
			get
			{
				return this.data.ForceDescription;
			}
			set
			{
				// Only the flag is stored here. The entity itself does not check descriptions.
				if (this.data.ForceDescription != value)
				{
					this.data.ForceDescription = value;
					SetPropertyChanged("ForceDescription");
				}
			}
		}

		#endregion

		#region ShowObjectInfo

		/// <summary>
		/// Gets or sets whether we should show the 
		/// object info or not.
		/// </summary>
		public bool ShowObjectInfo
		{
			get
			{
				return this.data.ShowObjectInfo;
			}
			set
			{
				if (this.data.ShowObjectInfo != value)
				{
					this.data.ShowObjectInfo = value;
					SetPropertyChanged("ShowObjectInfo");
				}
			}
		}

		#endregion

		#region ShowFromToBreak

		/// <summary>
		/// Gets or sets whether we should show the 
		/// from to break or not.
		/// </summary>
		public bool ShowFromToBreak
		{
			get
			{
				return this.data.ShowFromToBreak;
			}
			set
			{
				if (this.data.ShowFromToBreak != value)
				{
					this.data.ShowFromToBreak = value;
					SetPropertyChanged("ShowFromToBreak");
				}
			}
		}

		#endregion

		#region ShowCustomerInformations

		/// <summary>
		/// Gets or sets whether we should show the 
		/// customer informations.
		/// </summary>
		public bool ShowCustomerInformations
		{
			get
			{
				return this.data.ShowCustomerInformations;
			}
			set
			{
				if (this.data.ShowCustomerInformations != value)
				{
					this.data.ShowCustomerInformations = value;
					SetPropertyChanged("ShowCustomerInformations");
				}
			}
		}

		#endregion

		#region ShowProjectInformations

		/// <summary>
		/// Gets or sets whether we should show the 
		/// project informations.
		/// </summary>
		public bool ShowProjectInformations
		{
			get
			{
				return this.data.ShowProjectInformations;
			}
			set
			{
				if (this.data.ShowProjectInformations != value)
				{
					this.data.ShowProjectInformations = value;
					SetPropertyChanged("ShowProjectInformations");
				}
			}
		}

		#endregion

		#region ShowProjectTaskInformations

		/// <summary>
		/// Gets or sets whether we should show the 
		/// project task informations.
		/// </summary>
		public bool ShowProjectTaskInformations
		{
			get
			{
				return this.data.ShowProjectTaskInformations;
			}
			set
			{
				if (this.data.ShowProjectTaskInformations != value)
				{
					this.data.ShowProjectTaskInformations = value;
					SetPropertyChanged("ShowProjectTaskInformations");
				}
			}
		}

		#endregion

		#region ShowMoveSecondsQuestion

		/// <summary>
		/// Gets or sets wether we shil show the move seconds question or not  of this User instance
		/// </summary>
		public bool ShowMoveSecondsQuestion
		{
			get
			{
				return this.data.ShowMoveSecondsQuestion;
			}
			set
			{
				if (this.data.ShowMoveSecondsQuestion != value)
				{
					this.data.ShowMoveSecondsQuestion = value;
					SetPropertyChanged("ShowMoveSecondsQuestion");
				}
			}
		}

		#endregion

		#region ComeLeaveDefaultBreak

		/// <summary>
		/// Gets or sets the ComeLeaveDefaultBreak of this User instance
		/// </summary>
		public int ComeLeaveDefaultBreak
		{
			get
			{
				return this.data.ComeLeaveDefaultBreak;
			}
			set
			{
				// No range check is made. Any int, including a negative one, becomes the stored
				// value.
				if (this.data.ComeLeaveDefaultBreak != value)
				{
					this.data.ComeLeaveDefaultBreak = value;
					SetPropertyChanged("ComeLeaveDefaultBreak");
				}
			}
		}

		#endregion

		#region ShowDayPopUp

		/// <summary>
		/// Gets or sets whether we should show the 
		/// pop up with day details.
		/// </summary>
		public bool ShowDayPopUp
		{
			get
			{
				return this.data.ShowDayPopUp;
			}
			set
			{
				if (this.data.ShowDayPopUp != value)
				{
					this.data.ShowDayPopUp = value;
					SetPropertyChanged("ShowDayPopUp");
				}
			}
		}

		#endregion

		#region ShowUnlockPopUp

		/// <summary>
		/// Gets or sets wether we should show the 
		/// pop up under the unlock button.
		/// </summary>
		public bool ShowUnlockPopUp
		{
			get
			{
				return this.data.ShowUnlockPopUp;
			}
			set
			{
				if (this.data.ShowUnlockPopUp != value)
				{
					this.data.ShowUnlockPopUp = value;
					SetPropertyChanged("ShowUnlockPopUp");
				}
			}
		}

		#endregion

		#region ShowBookingHolidays

		/// <summary>
		/// Gets or sets wether we should show the 
		/// booking holidays.
		/// </summary>
		public bool ShowBookingHolidays
		{
			get
			{
				return this.data.ShowBookingHolidays;
			}
			set
			{
				if (this.data.ShowBookingHolidays != value)
				{
					this.data.ShowBookingHolidays = value;
					SetPropertyChanged("ShowBookingHolidays");
				}
			}
		}

		#endregion

		#region ShowBookingFinished

		/// <summary>
		/// Gets or sets wether we should show the 
		/// booking not yet finished message .
		/// </summary>
		public bool ShowBookingFinished
		{
			get
			{
				return this.data.ShowBookingFinished;
			}
			set
			{
				if (this.data.ShowBookingFinished != value)
				{
					this.data.ShowBookingFinished = value;
					SetPropertyChanged("ShowBookingFinished");
				}
			}
		}

		#endregion

		#region ShowRecentList

		/// <summary>
		/// Gets or sets wether we should show the 
		/// Recent items list .
		/// </summary>
		public bool ShowRecentList
		{
			get
			{
				return this.data.ShowRecentList;
			}
			set
			{
				if (this.data.ShowRecentList != value)
				{
					this.data.ShowRecentList = value;
					SetPropertyChanged("ShowRecentList");
				}
			}
		}

		#endregion

		#region CanEditIsService

		/// <summary>
		/// Gets or sets wether we can edit the Is Service
		/// </summary>
		public bool CanEditIsService
		{
			get
			{
				return this.data.CanEditIsService;
			}
			set
			{
				// This flag is independent of CanSeeIsService, which reads and writes
				// ShowIsService.
				if (this.data.CanEditIsService != value)
				{
					this.data.CanEditIsService = value;
					SetPropertyChanged("CanEditIsService");
				}
			}
		}

		#endregion

		#region CanSeeIsService

		/// <summary>
		/// Gets or sets wether we can see the Is Service (true) or hide it (false)
		/// </summary>
		public bool CanSeeIsService
		{
			get
			{
				return this.data.ShowIsService;
			}
			set
			{
				// The value is stored in ShowIsService and the change is reported under the name
				// "ShowIsService", not "CanSeeIsService". Listeners and any tracking keyed by
				// property name must use that name for this setting.
				if (this.data.ShowIsService != value)
				{
					this.data.ShowIsService = value;
					// This is the one setter whose reported name differs from its property name.
					// Renaming either side changes what listeners receive.
					SetPropertyChanged("ShowIsService");
				}
			}
		}

		#endregion

		

		#region CanCustomPrint

		/// <summary>
		/// Gets or sets wether we can use custom print thing
		/// </summary>
		public bool CanCustomPrint
		{
			get
			{
				return this.data.CanCustomPrint;
			}
			set
			{
				// This flag is stored separately from CanPrint. Either can be true while the other
				// is false.
				if (this.data.CanCustomPrint != value)
				{
					this.data.CanCustomPrint = value;
					SetPropertyChanged("CanCustomPrint");
				}
			}
		}

		#endregion

		#region CanSeeSharePoint

		/// <summary>
		/// Gets or sets wether we can access SharePoint Calendar or not
		/// </summary>
		public bool CanSeeSharePoint
		{
			get
			{
				return this.data.CanSeeSharePoint;
			}
			set
			{
				if (this.data.CanSeeSharePoint != value)
				{
					this.data.CanSeeSharePoint = value;
					SetPropertyChanged("CanSeeSharePoint");
				}
			}
		}

		#endregion


		#region AllwaysJumpToDescription

		/// <summary>
		/// Gets or sets whether we should always jump to
		/// description or not.
		/// </summary>
		public bool AllwaysJumpToDescription
		{
			get
			{
				return this.data.AllwaysJumpToDescription;
			}
			set
			{
				// The property name and its change string both use the spelling
				// AllwaysJumpToDescription. Listeners must match it exactly.
				if (this.data.AllwaysJumpToDescription != value)
				{
					this.data.AllwaysJumpToDescription = value;
					SetPropertyChanged("AllwaysJumpToDescription");
				}
			}
		}

		#endregion


		#region CanPrint

		/// <summary>
		/// Gets or sets whether the print and custom
		/// print buttons are visible or not.
		/// </summary>
		public bool CanPrint
		{
			get
			{
				return this.data.CanPrint;
			}
			set
			{
				// This flag is stored separately from CanCustomPrint. Clearing it here leaves
				// CanCustomPrint unchanged.
				if (this.data.CanPrint != value)
				{
					this.data.CanPrint = value;
					SetPropertyChanged("CanPrint");
				}
			}
		}

		#endregion


		/// <summary>
		/// Gets the data object of this WebSettings instance
		/// </summary>
		public WebSettingsData Data
		{
			get
			{
				// This returns the same instance the entity wraps. Writing to it directly skips
				// the equality checks and SetPropertyChanged, so such edits are neither tracked
				// for saving nor reported to listeners.
				return this.data;
			}
		}


		#endregion
	}
}
