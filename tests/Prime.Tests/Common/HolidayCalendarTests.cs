using System;
using System.Linq;
using Prime.Common.Calendars;
using Xunit;

namespace Prime.Tests.Common
{
	public class HolidayCalendarTests
	{
		[Fact]
		public void HolidayCalendar_HoldsTheHolidaysOfBavariaForTheYear()
		{
			// As the resource view builds it for a branch of its federal state.
			var calendar = new HolidayCalendar(Bundesland.Bayern, 2024, 2024);

			Assert.Equal(15, calendar.GetHolidays(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)).Count());
			foreach (var day in new[] { "01-06", "03-29", "04-01", "05-09", "05-20", "05-30", "08-15", "11-01", "12-26" })
			{
				Assert.True(calendar.IsHoliday(DateTime.Parse("2024-" + day)), day);
			}
			Assert.False(calendar.IsHoliday(new DateTime(2024, 10, 31)));
			Assert.True(calendar.TryGetHoliday(new DateTime(2024, 5, 30), out CalendarItem holiday));
			Assert.Equal("Fronleichnam", holiday.Name);
		}

		[Theory]
		[InlineData(2024, "2024-03-31")]
		[InlineData(2025, "2025-04-20")]
		[InlineData(2008, "2008-03-23")]
		[InlineData(1981, "1981-04-19")] // the rule's exception that would give 26 April
		[InlineData(1954, "1954-04-18")] // the rule's exception that would give 25 April
		public void GetEasterSunday_FollowsTheGregorianRule(int year, string easter)
		{
			Assert.Equal(DateTime.Parse(easter), HolidayCalculator.GetEasterSunday(year));
		}

		[Theory]
		[InlineData(2023, "2023-11-22")]
		[InlineData(2024, "2024-11-20")]
		[InlineData(2025, "2025-11-19")]
		public void Saxony_HasBussUndBettagOnTheWednesdayBeforeNovember23(int year, string date)
		{
			Assert.Contains(HolidayCalculator.GetGermanHolidays(Bundesland.Sachsen, year), h => h.Name == "Buß und Bettag" && h.Date == DateTime.Parse(date));
		}

		[Fact]
		public void SameDateTwice_IsKeptOnce()
		{
			// 2008: Ascension Day falls on 1 May; the eleven nationwide holidays give ten dates.
			Assert.Equal(10, new HolidayCalendar(Bundesland.Berlin, 2008, 2008).GetHolidays(new DateTime(2008, 1, 1), new DateTime(2008, 12, 31)).Count());
		}
	}
}
