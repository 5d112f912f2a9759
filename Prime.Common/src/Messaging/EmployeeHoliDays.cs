/*
 * Associates an employee id with dates and descriptions; both lists stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Prime.Messaging
{
	[Serializable]
	public class EmployeeHoliDays
	{
		/// <summary>
		/// Employee Id
		/// </summary>
		public int EmployeeId
		{ get; set; }

		public List<DateTime> Days { get; set; }

		public List<string> Descriptions { get; set; }
	}
}
