using System;
using System.Collections.Generic;

namespace Prime.Messaging
{
	/// <summary>
	/// Employee days found while finishing a day; both lists may be null.
	/// </summary>
	[Serializable]
	/// <summary>
	/// Contains data concerning the finishing the day of employees
	/// </summary>
	public class FinishDayResponse
	{
		/// <summary>
		/// Days where already base timerecords are existing and should be deleted and recalculated
		/// </summary>
		public List<EmployeeDays> ErrorDays
		{
			get;
			set;
		}

		/// <summary>
		/// Days where task timerecords are existing and should be overwritten with base timerecords
		/// </summary>
		public List<EmployeeDays> OverrideDays
		{
			get;
			set;
		}
	}
}
