/*
 * Associates an employee id with a list of dates; the list starts empty.
 */
using System;
using System.Collections.Generic;
namespace Prime.Messaging
{
	[Serializable]
	public class EmployeeDays
	{
		public EmployeeDays()
		{
			Days = new List<DateTime>(); 
		}
		public int EmployeeId{ get; set; }
		public List<DateTime> Days{ get; set; }
	}
}
