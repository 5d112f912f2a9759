using System;

namespace Prime.Messaging
{
	/// <summary>
	/// State of one calendar day for time recording, not part of the binary messages.
	/// </summary>
	public class DayData
	{
		public DayData()
		{
		}

		public DayData(DateTime date, bool isWeekend, bool isHoliday, bool isFinished)
		{
			this.Date = date;
			this.IsWeekEnd = isWeekend;
			this.IsHoliday = isHoliday;
			this.IsFinished = isFinished;
		}

		#region Properties
		/// <summary>
		/// Null when no absence is recorded.
		/// </summary>
		public int? AbsenceType { get; set; }
		public bool IsWeekEnd { get; set; }
		public bool IsHoliday { get; set; }
		public DateTime Date { get; set; }
		public bool IsFinished { get; set; }
		/// <summary>
		/// Indicates if the hours have been calculated after the last changes
		/// i.e. no need to recalc again in time record
		/// </summary>
		public bool HasChangesBase { get; set; }
		/// <summary>
		/// Indicates wheter the time record changes are valid.
		/// True if no problems occured in calculating time record.
		/// </summary>
		public bool ChangesValidBase { get; set; }
		#endregion
	}
}
