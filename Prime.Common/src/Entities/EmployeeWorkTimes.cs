// Written from this repository's callers: the first commit defines no EmployeeWorkTimes.
using System;
using Prime.DataObjects;

namespace Prime.Entities
{
	/// <summary>
	/// The weekly working hours of one employee. The controller hands the data object on to the
	/// service through GetInternalData and follows State and PropertyChanged.
	/// </summary>
	[Serializable]
	public class EmployeeWorkTimes : EntityBase
	{
		private readonly EmployeeWorkTimesData data;

		/// <summary>
		/// A new record, marked as new.
		/// </summary>
		public EmployeeWorkTimes()
		{
			data = new EmployeeWorkTimesData();
			MarkAsNew();
		}

		/// <summary>
		/// Wraps the loaded record itself, not a copy.
		/// </summary>
		public EmployeeWorkTimes(EmployeeWorkTimesData dataObject)
		{
			data = dataObject;
		}

		public EmployeeWorkTimesData GetInternalData()
		{
			return data;
		}
	}
}
