/*
 * Builds per-employee lookups of absence days and work-free days, then totals, for each employee,
 * how much of their scheduled working time in a date range was absent. Initialize stores the
 * services. LoadData then fills EmployeeHolidays, EmployeeFreeDays and AbsenceTypes, and it must
 * run before EmployeeMustBeOverridden or CreateDictionaries, because both read those lookups.
 * CreateDictionaries replaces AbsentDays and WorkDays on every call, so they hold only the results
 * for the most recent range.
 */
using System;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ServiceContracts;

namespace Prime.Controller
{
	public class CreateAbsenceController
	{
		private PrimeSettings primeSettings;
		private IAbsenceService absenceService;
		private IWorkFreeDayService workFreeDayService;
		private ICacheManager cacheManager;
		private IEmployeeService employeeService;
		public Dictionary<int, AbsenceTypeData> AbsenceTypes { get; set; }
		public Dictionary<int, Dictionary<DateTime, List<Vacation>>> EmployeeHolidays { get; set; }
		public Dictionary<int, Dictionary<DateTime, WorkFreeDay>> EmployeeFreeDays { get; set; }

		public Dictionary<int, decimal> AbsentDays { get; set; }
		public Dictionary<int, decimal> WorkDays { get; set; }

		public void Initialize(IAbsenceService initializedAbsenceService,
			IWorkFreeDayService initializedWorkFreeDayService, ICacheManager initializedCacheManager,
			PrimeSettings intializedPrimeSettings, IEmployeeService employeeService)
		{
			this.employeeService = employeeService;
			primeSettings = intializedPrimeSettings;
			absenceService = initializedAbsenceService;
			cacheManager = initializedCacheManager;
			workFreeDayService = initializedWorkFreeDayService;
		}

		/// <summary>
		/// Returns true as soon as any date from dateFrom through dateTo, inclusive, has a
		/// work-free day or at least one absence for the employee; if dateFrom is after dateTo, no
		/// date is checked and the result is false.
		/// </summary>
		public bool EmployeeMustBeOverridden(int employeeId, DateTime dateFrom, DateTime dateTo)
		{
			for (DateTime date = dateFrom; date.Date <= dateTo; date = date.AddDays(1))
			{
				if (EmployeeFreeDays.ContainsKey(employeeId) && EmployeeFreeDays[employeeId].ContainsKey(date.Date))
				{
					return true;
				}

				if (EmployeeHolidays.ContainsKey(employeeId) && EmployeeHolidays[employeeId].ContainsKey(date.Date))
				{
					return true;
				}
			}

			return false;
		}

		public void LoadData()
		{
			LoadData(absenceService.GetAll(), cacheManager.AbsenceTypeCache.GetAll());
		}

		/// <summary>
		/// Rebuilds all three lookups from scratch, so repeated calls do not pile up entries.
		/// Absence types are keyed by Id, and a duplicate Id makes Dictionary.Add throw.
		/// </summary>
		public void LoadData(List<AbsenceData> list, List<AbsenceTypeData> absenceTypes)
		{
			EmployeeHolidays = new Dictionary<int, Dictionary<DateTime, List<Vacation>>>();

			foreach (AbsenceData absenceData in list)
			{
				if (!EmployeeHolidays.ContainsKey(absenceData.MitarbeiterId))
				{
					EmployeeHolidays.Add(absenceData.MitarbeiterId, new Dictionary<DateTime, List<Vacation>>());
				}

				// Each absence is spread over every calendar date from Von to Bis inclusive,
				// ignoring time of day; overlapping absences on one date collect in the same list,
				// which CreateDictionaries later sums.
				for (DateTime i = absenceData.Von.Date; i <= absenceData.Bis.Date; i = i.AddDays(1))
				{
					if (!EmployeeHolidays[absenceData.MitarbeiterId].ContainsKey(i))
					{
						EmployeeHolidays[absenceData.MitarbeiterId].Add(i, new List<Vacation>());
					}

					EmployeeHolidays[absenceData.MitarbeiterId][i].Add(new Vacation(absenceData));
				}
			}

			EmployeeFreeDays = new Dictionary<int, Dictionary<DateTime, WorkFreeDay>>();

			var allCustom = workFreeDayService.GetAll();
			foreach (var freeDayData in allCustom)
			{
				if (!EmployeeFreeDays.ContainsKey(freeDayData.MitarbeiterId))
				{
					EmployeeFreeDays.Add(freeDayData.MitarbeiterId, new Dictionary<DateTime, WorkFreeDay>());
				}

				// The loop starts and ends at Datum, so each record fills exactly one date; when
				// two records share a date, only the first is kept.
				for (DateTime i = freeDayData.Datum.Date; i <= freeDayData.Datum.Date; i = i.AddDays(1))
				{
					if (!EmployeeFreeDays[freeDayData.MitarbeiterId].ContainsKey(i))
					{
						EmployeeFreeDays[freeDayData.MitarbeiterId].Add(i, new WorkFreeDay(freeDayData));
					}
				}
			}

			AbsenceTypes = new Dictionary<int, AbsenceTypeData>();
			foreach (AbsenceTypeData absenceType in absenceTypes)
			{
				AbsenceTypes.Add(absenceType.Id, absenceType);
			}
		}

		/// <summary>
		/// Requires LoadData to have run. For each date and employee, WorkDays grows by the day's
		/// scheduled amount and AbsentDays by the part of it covered by work-free days or absences;
		/// public holidays are left out of both totals.
		/// </summary>
		public void CreateDictionaries(DateTime startDate, DateTime endDate)
		{
			AbsentDays = new Dictionary<int, decimal>();
			WorkDays = new Dictionary<int, decimal>();
			DateTime currentDate = startDate;
			cacheManager.BranchCache.Refresh();

			Dictionary<int, BranchData> branchDatas = new Dictionary<int, BranchData>();
			// create federal states dict
			Dictionary<int, Dictionary<DateTime, List<HolidayData>>> federalStateHolidays =
				new Dictionary<int, Dictionary<DateTime, List<HolidayData>>>();
			// Groups the cached holidays by federal state and date, and indexes branches by Id, so
			// each employee's department can later be resolved to its branch's federal state; a
			// branch Id that appears twice would make branchDatas.Add throw.
			foreach (var branchData in cacheManager.BranchCache.GetAll())
			{
				var holidays = cacheManager.HolidayCache.Get1(branchData.FederalStateId);
				foreach (HolidayData holidayData in holidays)
				{
					if (!federalStateHolidays.ContainsKey(branchData.FederalStateId))
					{
						federalStateHolidays.Add(branchData.FederalStateId,
							new Dictionary<DateTime, List<HolidayData>>());
					}

					if (!federalStateHolidays[branchData.FederalStateId].ContainsKey(holidayData.Datum))
					{
						federalStateHolidays[branchData.FederalStateId].Add(holidayData.Datum, new List<HolidayData>());
					}

					federalStateHolidays[branchData.FederalStateId][holidayData.Datum].Add(holidayData);
				}

				branchDatas.Add(branchData.Id, branchData);
			}

			// Collects each employee id once, so the work time settings for all employees are
			// fetched in a single call.
			List<int> empIds = new List<int>();
			foreach (EmployeeData employeeData in cacheManager.EmployeeCache.GetAll())
			{
				if (!empIds.Contains(employeeData.Id))
				{
					empIds.Add(employeeData.Id);
				}
			}

			var workTimeSettingsList = employeeService.GetByEmployeeListeWorkTimeSettingsByList(empIds);

			var employeeWorkTimeSettingsDataDictionary = new Dictionary<int, List<EmployeeWorkTimeSettingsData>>();
			foreach (var workTimeSettingsData in workTimeSettingsList)
			{
				if (!employeeWorkTimeSettingsDataDictionary.ContainsKey(workTimeSettingsData.EmployeeId))
				{
					employeeWorkTimeSettingsDataDictionary.Add(workTimeSettingsData.EmployeeId,
						new List<EmployeeWorkTimeSettingsData>());
				}

				employeeWorkTimeSettingsDataDictionary[workTimeSettingsData.EmployeeId].Add(workTimeSettingsData);
			}

			while (currentDate <= endDate)
			{
				foreach (EmployeeData employeeData in cacheManager.EmployeeCache.GetAll())
				{
					int employeeId = employeeData.Id;
					Tuple<bool, bool, decimal> currentWorkTimeSettinfs =
						EmployeeDataRetriever.GetCurrentWorkTimeSettings(
							employeeWorkTimeSettingsDataDictionary.ContainsKey(employeeId)
								? employeeWorkTimeSettingsDataDictionary[employeeId]
								: new List<EmployeeWorkTimeSettingsData>(), currentDate);
					// Item3 is the employee's scheduled amount for this date and is what both
					// totals add; if either Item1 or Item2 is set, the date is left out of both
					// totals for this employee.
					if (currentWorkTimeSettinfs.Item1 || currentWorkTimeSettinfs.Item2)
					{
						continue;
					}

					// add days
					DepartmentData deptData = cacheManager.DepartmentCache.Get(employeeData.DepartmentId);
					// Throws KeyNotFoundException when the department's branch is not in the
					// branch cache.
					BranchData branchData = branchDatas[deptData.BranchId];

					if (!AbsentDays.ContainsKey(employeeId))
					{
						AbsentDays.Add(employeeId, 0);
					}

					if (!WorkDays.ContainsKey(employeeId))
					{
						WorkDays.Add(employeeId, 0);
					}

					decimal absence = 0;
					bool stop = false;

					// A work-free day counts as fully absent and bypasses the vacation and
					// public-holiday checks.
					if (EmployeeFreeDays.ContainsKey(employeeId) && EmployeeFreeDays[employeeId].ContainsKey(currentDate))
					{
						absence = currentWorkTimeSettinfs.Item3;
					}
					else
					{
						if (EmployeeHolidays.ContainsKey(employeeId) && EmployeeHolidays[employeeId].ContainsKey(currentDate))
						{
							foreach (Vacation vacation in EmployeeHolidays[employeeId][currentDate])
							{
								// Example with Item3 = 8: two half-day entries give 4 + 4 = 8; a
								// full entry and a half entry give 12, which the cap below reduces
								// to 8, so absence never exceeds the scheduled amount.
								absence += vacation.IsHalfDay
									? currentWorkTimeSettinfs.Item3 / new decimal(2)
									: currentWorkTimeSettinfs.Item3;
							}

							absence = Math.Min(absence, currentWorkTimeSettinfs.Item3);
						}

						// Public holidays are only checked when the day is not already fully
						// absent. If any holiday entry for the branch's federal state on this date
						// has IsFeiertag set, the date is dropped from both totals. A full-day
						// absence on a public holiday therefore still counts toward both totals.
						if (absence < currentWorkTimeSettinfs.Item3 &&
							federalStateHolidays.ContainsKey(branchData.FederalStateId) &&
							federalStateHolidays[branchData.FederalStateId].ContainsKey(currentDate))
						{
							foreach (HolidayData hd in federalStateHolidays[branchData.FederalStateId][currentDate])
							{
								if (hd.IsFeiertag)
								{
									stop = true;
									break;
								}
							}
						}
					}

					if (stop)
						continue;

					AbsentDays[employeeId] += absence;
					WorkDays[employeeId] += currentWorkTimeSettinfs.Item3;
				}

				currentDate = currentDate.AddDays(1);
			}
		}
	}
}
