/*
 * Serializable pair of an employee id and a date.
 */
using System;

namespace Prime.Messaging
{
	[Serializable]
	public class FinishedDescription
	{
		public DateTime Date { get; set; }
		public int EmployeeId { get; set;}
	}
}
