/*
 * Checks DayController's target and booked minutes and HolidayController's count of working days
 * against one mocked week. The constructor fills the mocks through SetReturnsDefault, so any call
 * returning one of those types gets this week's data, whatever its arguments. Both controllers
 * share the settings, one absence type, and one day rule marked as both a holiday and an absence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Xunit;

namespace Prime.Tests.Common
{
	public class DayControllerTests
	{
		private const int EmployeeId = 7;
		private static readonly DateTime Monday = new DateTime(2024, 3, 4);

		private readonly Mock<IEmployeeService> employees = new Mock<IEmployeeService>();
		private readonly Mock<ITimeRecordListService> timeRecords = new Mock<ITimeRecordListService>();
		private readonly Mock<IEmployeeRestHolidaysService> restHolidays = new Mock<IEmployeeRestHolidaysService>();
		/// <summary>
		/// 8 hours a day and 5 days a week.
		/// </summary>
		private readonly PrimeSettings settings = new PrimeSettings(new PrimeSettingsData { HoursPerDay = 8, DaysPerWeek = 5 });
		private readonly Dictionary<int, AbsenceTypeData> absenceTypes = new Dictionary<int, AbsenceTypeData> { { 1, new AbsenceTypeData { Id = 1, AbsenceClassId = 0 } } };
		private readonly Dictionary<int, DayRuleData> dayRules = new Dictionary<int, DayRuleData> { { 1, new DayRuleData { Id = 1, IsHoliday = true, IsAbsence = true } } };

		/// <summary>
		/// Server data for one week: bookings on Monday (8 h) and Tuesday (5 h), a public holiday
		/// on Wednesday, a half day of holiday on Thursday; the work-time setting schedules 8 h
		/// Monday to Thursday and 6 h on Friday.
		/// </summary>
		public DayControllerTests()
		{
			var summary = new TimeRecordSummaryDescription();
			summary.TimeRecords.Add(new TimeRecordDayDescription { EmployeeId = EmployeeId, Date = Monday, WorkedTime = 480, RecordCount = 2 });
			summary.TimeRecords.Add(new TimeRecordDayDescription { EmployeeId = EmployeeId, Date = Monday.AddDays(1), WorkedTime = 300, RecordCount = 1 });
			summary.Holidays.Add(new EmployeeHoliDays { EmployeeId = EmployeeId, Days = new List<DateTime> { Monday.AddDays(2) }, Descriptions = new List<string> { "Feiertag" } });
			summary.Absences.Add(new AbsenceData { Id = 1, MitarbeiterId = EmployeeId, Von = Monday.AddDays(3), Bis = Monday.AddDays(3), Type = 1, IsHalfDay = true });
			// SetReturnsDefault is keyed by return type, so the three different
			// BinarySerializableList types set on the employee mock don't overwrite each other.
			timeRecords.SetReturnsDefault(summary);
			employees.SetReturnsDefault(new BinarySerializableList<EmployeeData>(new[] { new EmployeeData { Id = EmployeeId } }));
			// No holiday settings and no remaining holidays are returned, so only the week's own
			// absence affects the holiday figures.
			employees.SetReturnsDefault(new BinarySerializableList<EmployeeHolidaySettingsData>());
			employees.SetReturnsDefault(new BinarySerializableList<EmployeeWorkTimeSettingsData>(new[]
			{
				new EmployeeWorkTimeSettingsData { EmployeeId = EmployeeId, ValidFrom = Monday.AddYears(-1), Monday = 8, Tuesday = 8, Wednesday = 8, Thursday = 8, Friday = 6 }
			}));
			restHolidays.SetReturnsDefault(new BinarySerializableList<EmployeeRestHolidaysData>());
		}

		[Fact]
		public void UpdateDataStores_ComputesTargetAndBookedMinutesPerDayAndMonth()
		{
			var controller = new DayController();
			controller.Initialize(null, null, Mock.Of<IArchiveSettingsService>(), Mock.Of<IAbsenceService>(), Mock.Of<IFinishedDayService>(),
				employees.Object, timeRecords.Object, restHolidays.Object);
			// BaseLoad hands over the settings, absence types and day rules, and it must run
			// before UpdateDataStores.
			controller.BaseLoad(settings, absenceTypes, dayRules, true, true, true, true, true, true, true, true, true, true, true, true, true, false, null);

			// Computes Monday to Sunday for the single employee.
			controller.UpdateDataStores(Monday, Monday.AddDays(6), new List<int> { EmployeeId }, Monday.AddDays(6));

			var week = Enumerable.Range(0, 7).Select(i => controller.DayDataStore[Monday.AddDays(i)][EmployeeId]).ToList();
			// Monday and Tuesday get 8 h = 480; the Wednesday holiday gets 0; Thursday's half day
			// halves 480 to 240; Friday gets 6 h = 360; the weekend has no scheduled time.
			Assert.Equal(new decimal?[] { 480, 480, 0, 240, 360, 0, 0 }, week.Select(d => d.MustTime));
			// Booked time exists only on days that have records, and every other day stays null.
			Assert.Equal(new decimal?[] { 480, 300, null, null, null, null, null }, week.Select(d => d.WorkTime));
			PrimeDayDescription month = controller.MonthDataStore[new DateTime(2024, 3, 1)][EmployeeId];
			// The month sums the week: 480 + 480 + 0 + 240 + 360 = 1560 target minutes against 480
			// + 300 = 780 booked, so the difference is 780 - 1560 = -780; Thursday's half day
			// gives 0.5 holiday.
			Assert.Equal(1560, month.MustTime);
			Assert.Equal(780, month.WorkTime);
			Assert.Equal(-780, month.WorkTimeDiff);
			Assert.Equal(0.5M, month.ActualHolidays);
		}

		[Fact]
		public void HolidayController_CountsOnlyScheduledWorkDaysOfAnAbsence()
		{
			var controller = new HolidayController { CurrentEmployeeId = EmployeeId };
			controller.Initialize(null, Mock.Of<IArchiveSettingsService>(), Mock.Of<IAbsenceService>(), Mock.Of<IFinishedDayService>(),
				employees.Object, timeRecords.Object, restHolidays.Object, null);
			// Monday, Tuesday, Thursday and Friday are scheduled workdays that are not holidays,
			// giving 4; Thursday counts in full despite the half-day absence already stored on it.
			controller.Load(settings, dayRules, absenceTypes, null);

			// Monday to Sunday: the public holiday and the weekend cost no holiday.
			Assert.Equal(4M, controller.GetWorkingDays(new AbsenceData { MitarbeiterId = EmployeeId, Von = Monday, Bis = Monday.AddDays(6) }));
		}
	}
}
