/*
 * Prepares one employee's day data for a holiday view. It loads the inherited day controller,
 * picks a date window from the employee's vacation start and from the earliest and latest records
 * found, and has the base class fill its data stores for that window. CurrentEmployeeId must be
 * set before Load or EnsureYearLoaded, because every record lookup is keyed by it.
 * EnsureYearLoaded widens the window to whole years on demand, and GetWorkingDays sums possible
 * work days from the loaded days.
 */
using System;
using Prime.ServiceContracts;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ListObjects;
using Prime.Messaging.Binary;

namespace Prime.Controller
{
	public class HolidayController : DayController
	{
		public int CurrentEmployeeId { get; set; }

		public DateTime CurrentDateFrom { get; set; }

		public bool ShowAbsences { get; set; }
		public bool ShowWorkFreeDays { get; set; }


		public void Initialize(Employee userInfo, IArchiveSettingsService initializedArchiveSettingsService,
			IAbsenceService initializedVacationService, IFinishedDayService initializedFinishedDayService,
			IEmployeeService initializedEmployeeService, ITimeRecordListService initializedTimeRecordListService,
			IEmployeeRestHolidaysService initializedEmployeeRestHolidaysService, ICacheManager cacheManager)
		{
			base.Initialize(userInfo, cacheManager, initializedArchiveSettingsService, initializedVacationService,
				initializedFinishedDayService, initializedEmployeeService, initializedTimeRecordListService,
				initializedEmployeeRestHolidaysService);
		}

		public void Load(PrimeSettings primeSettings, Dictionary<int, DayRuleData> dayRules,
			Dictionary<int, AbsenceTypeData> absenceTypes, SortedDictionary<int, ColorDefinition> colorDefinitions)
		{
			BaseLoad(primeSettings, absenceTypes, dayRules, true, true, true, true, true, true, true, false, true,
				true, false, true, true, false, colorDefinitions);

			List<int> empIds = new List<int>();
			empIds.Add(CurrentEmployeeId);
			// The cache is refreshed for a wide fixed span, from 1990 to the start of the year
			// five years ahead, before the narrower store window is worked out.
			DateTime dateFrom = new DateTime(1990, 1, 1);
			DateTime dateTo = new DateTime(DateTime.Now.Year + 5, 1, 1);
			bool includeVacations = false;
			UpdateCache(empIds, dateFrom, dateTo, includeVacations, DateTime.Now.Date.AddDays(-1));

			// The lower bound is the vacation start, or the start of the current year when none is
			// set. It moves back to the start of the earliest record's year when that record is
			// earlier.
			DateTime? lowestDateToLoad = LoadedEmployee.VacationStart;
			if (!lowestDateToLoad.HasValue)
			{
				lowestDateToLoad = new DateTime(DateTime.Now.Year, 1, 1).Date;
			}

			if (LowestRecordFound[CurrentEmployeeId].HasValue)
			{
				if (LowestRecordFound[CurrentEmployeeId].Value.Date < lowestDateToLoad.Value.Date)
				{
					if (LowestRecordFound[CurrentEmployeeId].HasValue)
					{
						lowestDateToLoad = new DateTime(LowestRecordFound[CurrentEmployeeId].Value.Year, 1, 1).Date;
					}
				}
			}

			// Subtracting a millisecond and taking Date gives the last day of the current year; if
			// the latest record falls in a later year, the bound becomes the last day of that year
			// instead.
			DateTime highestDate = new DateTime(DateTime.Now.Year + 1, 1, 1).Date;

			highestDate = highestDate.AddMilliseconds(-1);
			DateTime? highestDateToLoad = highestDate.Date;

			if (HighesdRecordFound[CurrentEmployeeId].HasValue)
			{
				if (HighesdRecordFound[CurrentEmployeeId].Value.Date > highestDateToLoad.Value.Date)
				{
					highestDate = new DateTime(HighesdRecordFound[CurrentEmployeeId].Value.Year + 1, 1, 1).Date;
					highestDate = highestDate.AddMilliseconds(-1);
					highestDateToLoad = highestDate.Date;
				}
			}
			
			UpdateDataStores(lowestDateToLoad.Value, highestDateToLoad.Value, new List<int>() {CurrentEmployeeId}, DateTime.Now.Date.AddDays(-1));
		}

		/// <summary>
		/// Returns false when year already lies between the lower and upper bound years; the long
		/// condition reduces to that check. Otherwise it widens the window to cover year, writes
		/// the new bounds back into LowestRecordFound and HighesdRecordFound so the next call sees
		/// them, reloads the stores and returns true.
		/// </summary>
		public bool EnsureYearLoaded(int year)
		{
			DateTime? from = LoadedEmployee.VacationStart;

			if (!from.HasValue || (LowestRecordFound[CurrentEmployeeId].HasValue &&
			                       LowestRecordFound[CurrentEmployeeId].Value.Date < from.Value.Date))
			{
				if (LowestRecordFound[CurrentEmployeeId].HasValue)
				{
					from = new DateTime(LowestRecordFound[CurrentEmployeeId].Value.Year, 1, 1).Date;
				}
			}

			if (!from.HasValue)
			{
				DateTime highestDate = new DateTime(DateTime.Now.Year, 1, 1).Date;
				from = highestDate.Date;
			}

			// Anfang nächstes Jahres
			DateTime to = new DateTime(DateTime.Now.Year + 1, 1, 1).Date;
			to = to.AddMilliseconds(-1);
			DateTime? toDate = to.Date;
			if (HighesdRecordFound[CurrentEmployeeId].HasValue)
			{
				if (HighesdRecordFound[CurrentEmployeeId].Value.Date > toDate.Value.Date)
				{
					to = new DateTime(HighesdRecordFound[CurrentEmployeeId].Value.Year + 1, 1, 1).Date;
					to = to.AddMilliseconds(-1);
					toDate = to.Date;
				}
			}

			if ((toDate.Value.Year >= year || from.Value.Year <= year) && toDate.Value.Year >= year &&
				from.Value.Year <= year)
			{
				return false;
			}

			// if year is greater, update the upper date
			if (toDate.Value.Year < year)
			{
				to = new DateTime(year, 1, 1);
				to = to.AddYears(1).AddMilliseconds(-1);
				toDate = to.Date;
			}

			if (from.Value.Year > year)
			{
				from = new DateTime(year, 1, 1);
			}

			HighesdRecordFound[CurrentEmployeeId] = toDate;
			LowestRecordFound[CurrentEmployeeId] = from;
			UpdateDataStores(from.Value, toDate.Value, new List<int>() {CurrentEmployeeId},
				DateTime.Now.Date.AddDays(-1));
			return true;
		}


		/// <summary>
		/// Visits each calendar date of the absence and adds the loaded day's PossibleWorkDayCount,
		/// counting a date with no loaded day as zero; a half-day absence halves the total, so
		/// three dates counting 1 each give 1.5.
		/// </summary>
		public decimal GetWorkingDays(AbsenceData absence)
		{
			TimeSpan span = absence.Bis.Date - absence.Von.Date;
			DateTime currentDate = absence.Von;
			decimal result = 0;
			// span counts whole dates, so Von 10:00 to Bis 09:00 the next day visits both
			// dates.
			for (int i = 0; i <= span.Days; i++)
			{
				var day = TryGetDay(absence.MitarbeiterId, currentDate.Date);
				result += day?.PossibleWorkDayCount ?? 0;
				currentDate = currentDate.AddDays(1);
			}

			return result * (absence.IsHalfDay ? 0.5M : 1M);
		}
	}
}
