/*
 * Holds a record's date and minute count; Date is assigned through the base class's SetValue,
 * while TimeMinutes is a plain auto-property.
 */
using System;
using Prime.Common;

namespace Prime.Client.Controls.TimeRecords
{
	public class TimeRecordModel : NotifyPropertyChangedBase
	{
		#region Public Properties

		#region Date

		private DateTime date;
		public DateTime Date
		{
			get { return date; }
			set { SetValue(ref date, value, () => Date); }
		}
		#endregion

		#region TimeMinutes

		public int TimeMinutes { get; set; }
		#endregion
		#endregion

	}
}
