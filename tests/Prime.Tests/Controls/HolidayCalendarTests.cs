using System;
using Prime.Client.Controls;
using Prime.Common;
using Xunit;

namespace Prime.Tests.Controls
{
	/// <summary>
	/// The client's month calendar control (not the holiday calendar of Prime.Common).
	/// </summary>
	public class HolidayCalendarTests
	{
		[Fact]
		public void GetDayOfWeekNamesTheWeekendDaysAsTheyAre()
		{
			using (var calendar = new HolidayCalendar())
			{
				Assert.Equal(Days.Friday, calendar.GetDayOfWeek(new DateTime(2024, 6, 7)));
				Assert.Equal(Days.Saturday, calendar.GetDayOfWeek(new DateTime(2024, 6, 8)));
				Assert.Equal(Days.Sunday, calendar.GetDayOfWeek(new DateTime(2024, 6, 9)));
			}
		}
	}
}
