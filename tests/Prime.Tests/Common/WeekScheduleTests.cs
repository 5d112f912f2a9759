using System;
using Prime.Common.Calendars;
using Prime.DataObjects;
using Xunit;

namespace Prime.Tests.Common
{
	/// <summary>
	/// The week schedule as the resource view builds it from an employee's stored work times.
	/// </summary>
	public class WeekScheduleTests
	{
		[Fact]
		public void ScheduleFromTheStoredWorkTimesSumsRangesAndSkipsHolidays()
		{
			var schedule = new WeekSchedule(new EmployeeWorkTimesData { HoursMonday = 8, HoursTuesday = 8, HoursWednesday = 8, HoursThursday = 8, HoursFriday = 8 });

			Assert.Equal(40, schedule.TotalTime);
			Assert.Equal(24, schedule.GetWorkTime(new DateTime(2025, 4, 14), new DateTime(2025, 4, 16)));
			// Thursday to Tuesday over Easter: Good Friday and Easter Monday are holidays.
			Assert.Equal(16, new HolidayCalendar(Bundesland.Bayern, 2025, 2025).GetWorktime(new DateTime(2025, 4, 17), new DateTime(2025, 4, 22), schedule));
		}

		[Fact]
		public void RangeStartingAndEndingOnTheSameWeekdayCountsThatDay()
		{
			var schedule = new WeekSchedule(new EmployeeWorkTimesData { HoursMonday = 8, HoursTuesday = 8, HoursWednesday = 8, HoursThursday = 8, HoursFriday = 8 });

			Assert.Equal(8, schedule.GetWorkTime(new DateTime(2025, 4, 14), new DateTime(2025, 4, 14)));
		}

		[Fact]
		public void RangeOfWholeWeeksCountsEachWeekOnce()
		{
			var schedule = new WeekSchedule(new EmployeeWorkTimesData { HoursMonday = 8, HoursTuesday = 8, HoursWednesday = 8, HoursThursday = 8, HoursFriday = 8 });

			Assert.Equal(40, schedule.GetWorkTime(new DateTime(2025, 4, 14), new DateTime(2025, 4, 20)));
		}
	}
}
