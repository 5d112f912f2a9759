/*
 * Serializable record of one employee's come, leave and break times for a date; each time may be
 * absent.
 */
using System;

namespace Prime.Messaging
{
	[Serializable]
	public class ComeLeaveDescription
	{
		public DateTime Date { get; set; }
		public int EmployeeId { get; set; }
		public DateTime? Come { get; set; }
		public DateTime? Leave { get; set; }
		public DateTime? Break { get; set; }
	}
}
