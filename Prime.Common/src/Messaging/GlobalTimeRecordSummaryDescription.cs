/*
 * Holds temporary day time records and the list of overridden time record differences; both lists
 * start empty.
 */
using System;
using System.Collections.Generic;

namespace Prime.Messaging
{
	[Serializable]
	public class GlobalTimeRecordSummaryDescription
	{
		public GlobalTimeRecordSummaryDescription()
		{
			TempTimeRecords = new List<TimeRecordDayDescription>();
			TimeRecordsOverriden = new List<TimeRecordDifferenceDescription>();
		}
		public List<TimeRecordDayDescription> TempTimeRecords { get; set; }

		public List<TimeRecordDifferenceDescription> TimeRecordsOverriden { get; set; }
	}
}
