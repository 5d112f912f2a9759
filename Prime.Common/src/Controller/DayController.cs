using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Controller
{
	/// <summary>
	/// Computes one PrimeDayDescription per employee and day from what the server hands over
	/// (bookings, absences, public holidays, work-free days, finished, released and warning-free
	/// days, come and leave times, temporary bookings) together with the employee's work-time,
	/// contract, holiday and rest-holiday settings, and sums the days into month and year
	/// summaries.
	/// All times are minutes. Raw server data is cached per employee and day; the computed days
	/// are answered by TryGetDay, and UpdateDataStores fills DayDataStore, MonthDataStore and
	/// YearDataStore for one range. Edits (absences, work-free, release, warning, finishing) are
	/// sent to the server, applied to the cache and reported through UpdateCallBack.
	/// </summary>
	public class DayController
	{
		#region Constants

		/// <summary>
		/// An absence type is shown as a colour definition of Type AbsenceTypeId + 20.
		/// </summary>
		public const int AbsenceColorTypeOffset = 20;

		/// <summary>
		/// Marker definition added after the absences of a day with a half-day absence.
		/// </summary>
		public const int HalfAbsenceColorType = 99;

		// Colour definitions are identified by the number in their Guid
		// (00000000-0000-0000-0000-0000000000NN). These are the day states this controller colours.
		public const int ColorIdWeekEnd = 1;
		public const int ColorIdHoliday = 2;
		public const int ColorIdNormalDay = 3;
		public const int ColorIdWorkFree = 4;
		public const int ColorIdFinished = 5;
		public const int ColorIdTooLowMustIs = 6;
		public const int ColorIdTooHighMustIs = 7;
		public const int ColorIdNotFinished = 8;
		public const int ColorIdValid = 9;
		public const int ColorIdNoWarning = 10;
		public const int ColorIdTemp = 11;
		public const int ColorIdBeforeIgnoreLimit = 12;
		public const int ColorIdToday = 13;
		public const int ColorIdFuture = 14;
		public const int ColorIdArchived = 15;

		/// <summary>
		/// Built-in absence type ids for holiday and rest holiday, used when no day rule says
		/// otherwise.
		/// </summary>
		private const int DefaultHolidayAbsenceTypeId = 1;
		private const int DefaultRestAbsenceTypeId = 4;

		private const int ColorWorkFreePosition = 4;

		#endregion

		#region Delegates and events

		public delegate void UpdateCallBackDelegate(DateTime currentDate, int employee, PrimeDayDescription currentDesc);

		public delegate void DeleteCallBackDelegate(DateTime currentDate, int employee);

		/// <summary>
		/// Raised for every day that is recomputed after an edit or a refresh.
		/// </summary>
		public event UpdateCallBackDelegate UpdateCallBack;

		/// <summary>
		/// Raised for every computed day that leaves the cache (Reset, ClearCacheForCurrentYear).
		/// </summary>
		public event DeleteCallBackDelegate DeleteCallBack;

		#endregion

		#region Cache types

		/// <summary>
		/// What the server reported for one employee and day.
		/// </summary>
		private class CachedDay
		{
			public decimal WorkedTime;
			public int RecordCount;
			public string Holiday;
			public bool IsWorkFree;
			public bool IsFinished;
			public bool IsValid;
			public bool IsNoWarning;
			public DateTime? Come;
			public DateTime? Leave;
			public DateTime? Break;

			public bool HasRecords
			{
				get { return RecordCount > 0 || WorkedTime != 0 || IsWorkFree || IsFinished || IsValid || IsNoWarning || Come.HasValue || Leave.HasValue; }
			}
		}

		/// <summary>
		/// Temporary bookings of one employee and day: new ones, and originals replaced by
		/// temporary ones.
		/// </summary>
		private class TempDay
		{
			public decimal Worked;
			public int Count;
			public decimal OriginalDuration;
			public int OriginalCount;
			public decimal OverrideDuration;
			public int OverrideCount;
		}

		#endregion

		#region Fields

		private ICacheManager cacheManager;
		private IArchiveSettingsService archiveSettingsService;
		private IAbsenceService absenceService;
		private IFinishedDayService finishedDayService;
		private IEmployeeService employeeService;
		private ITimeRecordListService timeRecordListService;
		private IEmployeeRestHolidaysService employeeRestHolidaysService;

		private bool loadTimeRecords;
		private bool loadAbsences;
		private bool loadHolidays;
		private bool loadWorkFree;
		private bool loadFinished;
		private bool loadValid;
		private bool loadNoWarning;
		private bool loadComeLeave;
		private bool loadWorkTimeSettings;
		private bool loadArchiveSettings;
		private bool loadTempData;
		private bool loadHolidaySettings;
		private bool loadRestHolidays;
		private bool loadContractSettings;

		private readonly Dictionary<int, Dictionary<DateTime, CachedDay>> cachedDays = new Dictionary<int, Dictionary<DateTime, CachedDay>>();
		private readonly Dictionary<int, HashSet<DateTime>> loadedDays = new Dictionary<int, HashSet<DateTime>>();
		private readonly Dictionary<int, HashSet<DateTime>> loadedVacationDays = new Dictionary<int, HashSet<DateTime>>();
		private readonly Dictionary<int, Dictionary<int, AbsenceData>> absences = new Dictionary<int, Dictionary<int, AbsenceData>>();
		private readonly Dictionary<int, Dictionary<DateTime, PrimeDayDescription>> days = new Dictionary<int, Dictionary<DateTime, PrimeDayDescription>>();
		private readonly Dictionary<int, Dictionary<DateTime, TempDay>> tempDays = new Dictionary<int, Dictionary<DateTime, TempDay>>();

		private readonly HashSet<int> loadedEmployees = new HashSet<int>();
		private readonly Dictionary<int, List<EmployeeWorkTimeSettingsData>> workTimeSettings = new Dictionary<int, List<EmployeeWorkTimeSettingsData>>();
		private readonly Dictionary<int, List<EmployeeContractSettingsData>> contractSettings = new Dictionary<int, List<EmployeeContractSettingsData>>();
		private readonly Dictionary<int, List<EmployeeHolidaySettingsData>> holidaySettings = new Dictionary<int, List<EmployeeHolidaySettingsData>>();
		private readonly Dictionary<int, Dictionary<int, EmployeeRestHolidaysData>> restHolidays = new Dictionary<int, Dictionary<int, EmployeeRestHolidaysData>>();

		// Ignore and finish limit per employee, valid for the date in limitsDate.
		private readonly Dictionary<int, Tuple<DateTime, DateTime>> limits = new Dictionary<int, Tuple<DateTime, DateTime>>();
		private DateTime limitsDate;

		private bool tempDataLoaded;
		private ArchiveSettingsData archiveSettings;
		private bool archiveSettingsLoaded;

		// Target times are counted up to and including this day.
		private DateTime mustDateTo = DateTime.Now.Date.AddDays(-1);

		private List<int> lastCacheEmployees = new List<int>();
		private DateTime lastCacheFrom;
		private DateTime lastCacheTo;

		// Absences that the server created without returning an id keep a negative key.
		private int nextTemporaryAbsenceId = -1;

		#endregion

		#region Constructor

		public DayController()
		{
			AbsenceTypes = new Dictionary<int, AbsenceTypeData>();
			DayRules = new Dictionary<int, DayRuleData>();
			Colors = new SortedDictionary<int, ColorDefinition>();
			InValidColors = new List<int>();
			Employees = new Dictionary<int, Employee>();
			LowestRecordFound = new Dictionary<int, DateTime?>();
			HighesdRecordFound = new Dictionary<int, DateTime?>();
			DayDataStore = new Dictionary<DateTime, Dictionary<int, PrimeDayDescription>>();
			MonthDataStore = new Dictionary<DateTime, Dictionary<int, PrimeDayDescription>>();
			YearDataStore = new Dictionary<DateTime, Dictionary<int, PrimeYearDescription>>();
		}

		#endregion

		#region Properties

		public Employee LoggedInEmployee { get; private set; }

		/// <summary>
		/// The first employee of the last UpdateCache or UpdateDataStores call.
		/// </summary>
		public Employee LoadedEmployee { get; private set; }

		public PrimeSettings PrimeSettings { get; private set; }

		public Dictionary<int, AbsenceTypeData> AbsenceTypes { get; set; }

		/// <summary>
		/// Keyed by day rule id; an absence type uses the rule AbsenceClassId + 1.
		/// </summary>
		public Dictionary<int, DayRuleData> DayRules { get; set; }

		/// <summary>
		/// The configured colour definitions, keyed by Type.
		/// </summary>
		public SortedDictionary<int, ColorDefinition> Colors { get; set; }

		/// <summary>
		/// Colour types that GetDefinition leaves out.
		/// </summary>
		public List<int> InValidColors { get; set; }

		/// <summary>
		/// In legacy mode a day belongs to the employment when it lies inside the contract in force;
		/// otherwise when it is not before the employee's first time-record or vacation date.
		/// </summary>
		public bool LegacyMode { get; set; }

		public Dictionary<int, Employee> Employees { get; private set; }

		/// <summary>
		/// Earliest day with an employee-specific record in the cache (null when none).
		/// </summary>
		public Dictionary<int, DateTime?> LowestRecordFound { get; private set; }

		/// <summary>
		/// Latest day with an employee-specific record in the cache (null when none).
		/// </summary>
		public Dictionary<int, DateTime?> HighesdRecordFound { get; private set; }

		/// <summary>
		/// Day -> employee -> day description, for the range of the last UpdateDataStores.
		/// </summary>
		public Dictionary<DateTime, Dictionary<int, PrimeDayDescription>> DayDataStore { get; private set; }

		/// <summary>
		/// First of month -> employee -> sum of the month's days inside the last range.
		/// </summary>
		public Dictionary<DateTime, Dictionary<int, PrimeDayDescription>> MonthDataStore { get; private set; }

		/// <summary>
		/// First of January -> employee -> sum of the year's days inside the last range, with the
		/// holiday entitlement and the rest holidays of that year.
		/// </summary>
		public Dictionary<DateTime, Dictionary<int, PrimeYearDescription>> YearDataStore { get; private set; }

		/// <summary>
		/// Days before this date are archived; DateTime.MinValue when nothing is archived.
		/// </summary>
		public DateTime ArchiveLimit
		{
			get
			{
				EnsureArchiveSettings();
				return archiveSettings != null && archiveSettings.Current.HasValue ? archiveSettings.Current.Value.Date : DateTime.MinValue;
			}
		}

		public bool CanEditAbsences
		{
			get { return LoggedInEmployee != null && (LoggedInEmployee.IsAdmin || LoggedInEmployee.EditAbsences); }
		}

		public bool CanSeeDetails
		{
			get { return LoggedInEmployee != null && (LoggedInEmployee.IsAdmin || LoggedInEmployee.CanSeeBookingOverView); }
		}

		public bool CanSeeFinishDays
		{
			get { return LoggedInEmployee != null && (LoggedInEmployee.IsAdmin || LoggedInEmployee.ShowFinishDays); }
		}

		public bool CanEditFinishDays
		{
			get { return LoggedInEmployee != null && (LoggedInEmployee.IsAdmin || LoggedInEmployee.EditFinishDays); }
		}

		public bool CanEditColors
		{
			get { return LoggedInEmployee != null && (LoggedInEmployee.IsAdmin || LoggedInEmployee.CanEditColors); }
		}

		public bool CanEditAbsenceTypes
		{
			get { return LoggedInEmployee != null && (LoggedInEmployee.IsAdmin || LoggedInEmployee.EditAbsenceTypes); }
		}

		/// <summary>
		/// The absence type booked as holiday: the built-in type 1, else the first type whose day
		/// rule is a holiday but not a rest holiday.
		/// </summary>
		public AbsenceTypeData HolidayAbsenceType
		{
			get { return FindAbsenceType(DefaultHolidayAbsenceTypeId, rule => rule.IsHoliday && !rule.IsRestHoliday); }
		}

		/// <summary>
		/// The absence type booked as rest holiday: the built-in type 4, else the first type whose
		/// day rule is a rest holiday.
		/// </summary>
		public AbsenceTypeData RestAbsenceType
		{
			get { return FindAbsenceType(DefaultRestAbsenceTypeId, rule => rule.IsRestHoliday); }
		}

		#endregion

		#region Initialization

		public void Initialize(Employee userInfo, ICacheManager cacheManager, IArchiveSettingsService initializedArchiveSettingsService,
			IAbsenceService initializedVacationService, IFinishedDayService initializedFinishedDayService,
			IEmployeeService initializedEmployeeService, ITimeRecordListService initializedTimeRecordListService,
			IEmployeeRestHolidaysService initializedEmployeeRestHolidaysService)
		{
			LoggedInEmployee = userInfo;
			this.cacheManager = cacheManager;
			archiveSettingsService = initializedArchiveSettingsService;
			absenceService = initializedVacationService;
			finishedDayService = initializedFinishedDayService;
			employeeService = initializedEmployeeService;
			timeRecordListService = initializedTimeRecordListService;
			employeeRestHolidaysService = initializedEmployeeRestHolidaysService;
			Reset();
		}

		/// <summary>
		/// Takes the settings, lookups and colours and decides which data is loaded; the flags
		/// follow GetMonthlyData (bookings, absences, public holidays, work-free, finished, released,
		/// warning-free, come/leave) and then the employee data (work-time settings, archive
		/// limit, temporary bookings, holiday entitlement, rest holidays, contracts). Starts with an
		/// empty cache.
		/// </summary>
		public void BaseLoad(PrimeSettings primeSettings, Dictionary<int, AbsenceTypeData> absenceTypes, Dictionary<int, DayRuleData> dayRules,
			bool loadTimeRecords, bool loadAbsences, bool loadHolidays, bool loadWorkFree,
			bool loadFinished, bool loadValid, bool loadNoWarning, bool loadComeLeave,
			bool loadWorkTimeSettings, bool loadArchiveSettings, bool loadTempData, bool loadHolidaySettings,
			bool loadRestHolidays, bool loadContractSettings, SortedDictionary<int, ColorDefinition> colorDefinitions)
		{
			PrimeSettings = primeSettings;
			AbsenceTypes = absenceTypes ?? new Dictionary<int, AbsenceTypeData>();
			DayRules = dayRules ?? new Dictionary<int, DayRuleData>();
			Colors = colorDefinitions ?? new SortedDictionary<int, ColorDefinition>();

			this.loadTimeRecords = loadTimeRecords;
			this.loadAbsences = loadAbsences;
			this.loadHolidays = loadHolidays;
			this.loadWorkFree = loadWorkFree;
			this.loadFinished = loadFinished;
			this.loadValid = loadValid;
			this.loadNoWarning = loadNoWarning;
			this.loadComeLeave = loadComeLeave;
			this.loadWorkTimeSettings = loadWorkTimeSettings;
			this.loadArchiveSettings = loadArchiveSettings;
			this.loadTempData = loadTempData;
			this.loadHolidaySettings = loadHolidaySettings;
			this.loadRestHolidays = loadRestHolidays;
			this.loadContractSettings = loadContractSettings;

			Reset();
		}

		/// <summary>
		/// Forgets every cached and computed value, so the next call loads from the server again.
		/// </summary>
		public void Reset()
		{
			foreach (var employeeDays in days)
			{
				foreach (var date in employeeDays.Value.Keys)
				{
					DeleteCallBack?.Invoke(date, employeeDays.Key);
				}
			}

			cachedDays.Clear();
			loadedDays.Clear();
			loadedVacationDays.Clear();
			absences.Clear();
			days.Clear();
			tempDays.Clear();
			loadedEmployees.Clear();
			workTimeSettings.Clear();
			contractSettings.Clear();
			holidaySettings.Clear();
			restHolidays.Clear();
			limits.Clear();
			tempDataLoaded = false;
			archiveSettings = null;
			archiveSettingsLoaded = false;
			lastCacheEmployees = new List<int>();

			Employees = new Dictionary<int, Employee>();
			LowestRecordFound = new Dictionary<int, DateTime?>();
			HighesdRecordFound = new Dictionary<int, DateTime?>();
			DayDataStore = new Dictionary<DateTime, Dictionary<int, PrimeDayDescription>>();
			MonthDataStore = new Dictionary<DateTime, Dictionary<int, PrimeDayDescription>>();
			YearDataStore = new Dictionary<DateTime, Dictionary<int, PrimeYearDescription>>();
		}

		#endregion

		#region Loading

		/// <summary>
		/// Loads the range for the employees from the server (absences only when includeVacations
		/// is set), records each employee's record range in LowestRecordFound and
		/// HighesdRecordFound and computes the days, with target times up to mustDateTo.
		/// </summary>
		public void UpdateCache(List<int> employees, DateTime dateFrom, DateTime dateTo, bool includeVacations, DateTime mustDateTo)
		{
			DateTime from = dateFrom.Date;
			DateTime to = dateTo.Date;
			this.mustDateTo = mustDateTo.Date;

			EnsureEmployees(employees);
			EnsureArchiveSettings();
			if (loadTempData)
			{
				LoadTempData();
			}

			if (employees.Count > 0 && from <= to)
			{
				LoadRange(employees, from, to, includeVacations);
			}

			lastCacheEmployees = new List<int>(employees);
			lastCacheFrom = from;
			lastCacheTo = to;

			foreach (int employeeId in employees)
			{
				UpdateRecordRange(employeeId);
			}

			SetLoadedEmployee(employees);
			CalculateDays(employees, from, to, false);
		}

		/// <summary>
		/// Loads whatever of the range is not cached yet, recomputes its days with target times up
		/// to mustDateTo and rebuilds DayDataStore, MonthDataStore and YearDataStore for exactly this
		/// range and these employees. Every employee gets an entry in every month and year touched.
		/// </summary>
		public void UpdateDataStores(DateTime dateFrom, DateTime dateTo, List<int> employees, DateTime mustDateTo)
		{
			DateTime from = dateFrom.Date;
			DateTime to = dateTo.Date;
			this.mustDateTo = mustDateTo.Date;

			EnsureEmployees(employees);
			EnsureArchiveSettings();
			if (loadTempData && !tempDataLoaded)
			{
				LoadTempData();
			}

			EnsureLoaded(employees, from, to);
			CalculateDays(employees, from, to, false);

			DayDataStore = new Dictionary<DateTime, Dictionary<int, PrimeDayDescription>>();
			MonthDataStore = new Dictionary<DateTime, Dictionary<int, PrimeDayDescription>>();
			YearDataStore = new Dictionary<DateTime, Dictionary<int, PrimeYearDescription>>();

			foreach (int employeeId in employees)
			{
				for (DateTime date = from; date <= to; date = date.AddDays(1))
				{
					PrimeDayDescription day = days[employeeId][date];

					if (!DayDataStore.ContainsKey(date))
					{
						DayDataStore.Add(date, new Dictionary<int, PrimeDayDescription>());
					}
					DayDataStore[date][employeeId] = day;

					GetMonthSummary(employeeId, date, from, to).Apply(day);
					GetYearSummary(employeeId, date, from, to).Apply(day);
				}
			}

			SetLoadedEmployee(employees);
		}

		/// <summary>
		/// Data of the current year changes while bookings are made, so every cached day of the
		/// current year outside the range of the last UpdateCache call is dropped and loaded again
		/// when it is next needed.
		/// </summary>
		public void ClearCacheForCurrentYear()
		{
			DateTime yearStart = new DateTime(DateTime.Now.Year, 1, 1);
			DateTime yearEnd = yearStart.AddYears(1).AddDays(-1);

			foreach (int employeeId in cachedDays.Keys.ToList())
			{
				bool keepLastRange = lastCacheEmployees.Contains(employeeId);
				for (DateTime date = yearStart; date <= yearEnd; date = date.AddDays(1))
				{
					if (keepLastRange && date >= lastCacheFrom && date <= lastCacheTo)
					{
						continue;
					}

					cachedDays[employeeId].Remove(date);
					if (loadedDays.ContainsKey(employeeId))
					{
						loadedDays[employeeId].Remove(date);
					}
					if (loadedVacationDays.ContainsKey(employeeId))
					{
						loadedVacationDays[employeeId].Remove(date);
					}
					if (days.ContainsKey(employeeId) && days[employeeId].Remove(date))
					{
						DeleteCallBack?.Invoke(date, employeeId);
					}
				}
			}
		}

		/// <summary>
		/// Loads the days of the selection again from the server (per employee from its first to
		/// its last selected day), recomputes them and keeps the stores in step.
		/// </summary>
		public void RefreshCache(List<EmployeeDays> selection)
		{
			foreach (EmployeeDays employeeDays in selection)
			{
				if (employeeDays.Days == null || employeeDays.Days.Count == 0)
				{
					continue;
				}

				DateTime from = employeeDays.Days.Min().Date;
				DateTime to = employeeDays.Days.Max().Date;
				List<int> employee = new List<int> { employeeDays.EmployeeId };
				EnsureEmployees(employee);
				LoadRange(employee, from, to, true);
				UpdateRecordRange(employeeDays.EmployeeId);
				CalculateDays(employee, from, to, true);
			}
		}

		private void SetLoadedEmployee(List<int> employees)
		{
			if (employees.Count > 0 && Employees.ContainsKey(employees[0]))
			{
				LoadedEmployee = Employees[employees[0]];
			}
		}

		/// <summary>
		/// Loads employee records and settings once per employee.
		/// </summary>
		private void EnsureEmployees(List<int> employees)
		{
			List<int> newEmployees = employees.Where(e => !loadedEmployees.Contains(e)).Distinct().ToList();
			if (newEmployees.Count == 0)
			{
				return;
			}

			BinarySerializableListBase<int> ids = new BinarySerializableListBase<int>(newEmployees);

			foreach (EmployeeData employeeData in employeeService.GetByList(ids))
			{
				Employees[employeeData.Id] = new Employee(employeeData);
			}

			foreach (int employeeId in newEmployees)
			{
				if (!Employees.ContainsKey(employeeId) && cacheManager != null)
				{
					EmployeeData employeeData = cacheManager.EmployeeCache.Get(employeeId);
					if (employeeData != null)
					{
						Employees[employeeId] = new Employee(employeeData);
					}
				}

				workTimeSettings[employeeId] = new List<EmployeeWorkTimeSettingsData>();
				contractSettings[employeeId] = new List<EmployeeContractSettingsData>();
				holidaySettings[employeeId] = new List<EmployeeHolidaySettingsData>();
				restHolidays[employeeId] = new Dictionary<int, EmployeeRestHolidaysData>();
				loadedEmployees.Add(employeeId);
			}

			if (loadWorkTimeSettings)
			{
				foreach (EmployeeWorkTimeSettingsData setting in employeeService.GetByEmployeeListeWorkTimeSettingsByList(ids))
				{
					if (workTimeSettings.ContainsKey(setting.EmployeeId))
					{
						workTimeSettings[setting.EmployeeId].Add(setting);
					}
				}
			}

			if (loadContractSettings)
			{
				foreach (EmployeeContractSettingsData setting in employeeService.GetAllEmployeeContractSettingsByList(ids))
				{
					if (contractSettings.ContainsKey(setting.EmployeeId))
					{
						contractSettings[setting.EmployeeId].Add(setting);
					}
				}
			}

			if (loadHolidaySettings)
			{
				foreach (EmployeeHolidaySettingsData setting in employeeService.GetEmployeeHolidaySettingsByList(ids))
				{
					if (holidaySettings.ContainsKey(setting.EmployeeId))
					{
						holidaySettings[setting.EmployeeId].Add(setting);
					}
				}
			}

			if (loadRestHolidays)
			{
				foreach (EmployeeRestHolidaysData rest in employeeRestHolidaysService.GetAllByEmployeeIdList(ids))
				{
					if (restHolidays.ContainsKey(rest.EmployeeId))
					{
						restHolidays[rest.EmployeeId][rest.Year] = rest;
					}
				}
			}

			limits.Clear();
		}

		private void EnsureArchiveSettings()
		{
			if (loadArchiveSettings && !archiveSettingsLoaded && archiveSettingsService != null)
			{
				archiveSettings = archiveSettingsService.ArchiveSettingsGet();
				archiveSettingsLoaded = true;
			}
		}

		/// <summary>
		/// Reads the temporary bookings of all employees; they replace the previous ones.
		/// </summary>
		private void LoadTempData()
		{
			tempDays.Clear();
			GlobalTimeRecordSummaryDescription temp = timeRecordListService.TimeTempData();
			tempDataLoaded = true;
			if (temp == null)
			{
				return;
			}

			if (temp.TempTimeRecords != null)
			{
				foreach (TimeRecordDayDescription record in temp.TempTimeRecords)
				{
					TempDay tempDay = GetTempDay(record.EmployeeId, record.Date.Date);
					tempDay.Worked += record.WorkedTime;
					tempDay.Count += record.RecordCount;
				}
			}

			if (temp.TimeRecordsOverriden != null)
			{
				foreach (TimeRecordDifferenceDescription difference in temp.TimeRecordsOverriden)
				{
					TempDay original = GetTempDay(difference.EmployeeId, difference.OriginalDate.Date);
					original.OriginalDuration += difference.Duration;
					original.OriginalCount += difference.RecordCount;

					TempDay replacement = GetTempDay(difference.EmployeeId, difference.TempDate.Date);
					replacement.OverrideDuration += difference.TempDuration;
					replacement.OverrideCount += difference.RecordCountTemp;
				}
			}
		}

		private TempDay GetTempDay(int employeeId, DateTime date)
		{
			if (!tempDays.ContainsKey(employeeId))
			{
				tempDays.Add(employeeId, new Dictionary<DateTime, TempDay>());
			}
			if (!tempDays[employeeId].ContainsKey(date))
			{
				tempDays[employeeId].Add(date, new TempDay());
			}
			return tempDays[employeeId][date];
		}

		/// <summary>
		/// Loads, in one call, the span from the first to the last day that any of the employees
		/// is missing (absences included when they are loaded at all).
		/// </summary>
		private void EnsureLoaded(List<int> employees, DateTime from, DateTime to)
		{
			List<int> missingEmployees = new List<int>();
			DateTime missingFrom = DateTime.MaxValue;
			DateTime missingTo = DateTime.MinValue;

			foreach (int employeeId in employees.Distinct())
			{
				HashSet<DateTime> loaded = loadedDays.ContainsKey(employeeId) ? loadedDays[employeeId] : new HashSet<DateTime>();
				HashSet<DateTime> loadedVacations = loadedVacationDays.ContainsKey(employeeId) ? loadedVacationDays[employeeId] : new HashSet<DateTime>();
				bool missing = false;
				for (DateTime date = from; date <= to; date = date.AddDays(1))
				{
					if (!loaded.Contains(date) || (loadAbsences && !loadedVacations.Contains(date)))
					{
						missing = true;
						if (date < missingFrom)
						{
							missingFrom = date;
						}
						if (date > missingTo)
						{
							missingTo = date;
						}
					}
				}

				if (missing)
				{
					missingEmployees.Add(employeeId);
				}
			}

			if (missingEmployees.Count > 0)
			{
				LoadRange(missingEmployees, missingFrom, missingTo, true);
				foreach (int employeeId in missingEmployees)
				{
					UpdateRecordRange(employeeId);
				}
			}
		}

		/// <summary>
		/// Replaces the cached days of the range with what the server reports now. Absences
		/// overlapping the range are replaced only when includeVacations is set.
		/// </summary>
		private void LoadRange(List<int> employees, DateTime from, DateTime to, bool includeVacations)
		{
			bool withVacations = includeVacations && loadAbsences;
			TimeRecordSummaryDescription result = timeRecordListService.GetMonthlyData(from, to, new BinarySerializableListBase<int>(employees),
				loadTimeRecords, withVacations, loadHolidays, loadWorkFree, loadFinished, loadValid, loadNoWarning, loadComeLeave);

			foreach (int employeeId in employees)
			{
				if (!cachedDays.ContainsKey(employeeId))
				{
					cachedDays.Add(employeeId, new Dictionary<DateTime, CachedDay>());
					loadedDays.Add(employeeId, new HashSet<DateTime>());
					loadedVacationDays.Add(employeeId, new HashSet<DateTime>());
					absences.Add(employeeId, new Dictionary<int, AbsenceData>());
				}

				for (DateTime date = from; date <= to; date = date.AddDays(1))
				{
					cachedDays[employeeId][date] = new CachedDay();
					loadedDays[employeeId].Add(date);
					if (withVacations)
					{
						loadedVacationDays[employeeId].Add(date);
					}
				}

				if (withVacations)
				{
					foreach (AbsenceData absence in absences[employeeId].Values.Where(a => a.Von.Date <= to && a.Bis.Date >= from).ToList())
					{
						absences[employeeId].Remove(absence.Id);
					}
				}
			}

			if (result == null)
			{
				return;
			}

			if (result.TimeRecords != null)
			{
				foreach (TimeRecordDayDescription record in result.TimeRecords)
				{
					CachedDay day = TryGetCachedDay(record.EmployeeId, record.Date.Date, from, to);
					if (day != null)
					{
						day.WorkedTime += record.WorkedTime;
						day.RecordCount += record.RecordCount;
						day.IsFinished |= record.IsFinished;
					}
				}
			}

			if (result.Holidays != null)
			{
				foreach (EmployeeHoliDays holidays in result.Holidays)
				{
					if (holidays.Days == null)
					{
						continue;
					}

					for (int i = 0; i < holidays.Days.Count; i++)
					{
						CachedDay day = TryGetCachedDay(holidays.EmployeeId, holidays.Days[i].Date, from, to);
						if (day != null)
						{
							string name = holidays.Descriptions != null && i < holidays.Descriptions.Count ? holidays.Descriptions[i] : null;
							day.Holiday = string.IsNullOrEmpty(name) ? "Feiertag" : name;
						}
					}
				}
			}

			if (result.WorkFreeDays != null)
			{
				foreach (EmployeeDays workFree in result.WorkFreeDays)
				{
					foreach (DateTime date in workFree.Days ?? new List<DateTime>())
					{
						CachedDay day = TryGetCachedDay(workFree.EmployeeId, date.Date, from, to);
						if (day != null)
						{
							day.IsWorkFree = true;
						}
					}
				}
			}

			ApplyDayFlags(result.Finished, from, to, day => day.IsFinished = true);
			ApplyDayFlags(result.ValidDays, from, to, day => day.IsValid = true);
			ApplyDayFlags(result.NoWarningDays, from, to, day => day.IsNoWarning = true);

			if (result.WorkTime != null)
			{
				foreach (ComeLeaveDescription comeLeave in result.WorkTime)
				{
					CachedDay day = TryGetCachedDay(comeLeave.EmployeeId, comeLeave.Date.Date, from, to);
					if (day != null)
					{
						day.Come = comeLeave.Come;
						day.Leave = comeLeave.Leave;
						day.Break = comeLeave.Break;
					}
				}
			}

			if (withVacations && result.Absences != null)
			{
				foreach (AbsenceData absence in result.Absences)
				{
					if (absences.ContainsKey(absence.MitarbeiterId))
					{
						absences[absence.MitarbeiterId][absence.Id] = absence;
					}
				}
			}
		}

		private void ApplyDayFlags(List<FinishedDescription> list, DateTime from, DateTime to, Action<CachedDay> apply)
		{
			if (list == null)
			{
				return;
			}

			foreach (FinishedDescription description in list)
			{
				CachedDay day = TryGetCachedDay(description.EmployeeId, description.Date.Date, from, to);
				if (day != null)
				{
					apply(day);
				}
			}
		}

		private CachedDay TryGetCachedDay(int employeeId, DateTime date, DateTime from, DateTime to)
		{
			if (date < from || date > to || !cachedDays.ContainsKey(employeeId))
			{
				return null;
			}
			CachedDay day;
			return cachedDays[employeeId].TryGetValue(date, out day) ? day : null;
		}

		private CachedDay GetOrCreateCachedDay(int employeeId, DateTime date)
		{
			if (!cachedDays.ContainsKey(employeeId))
			{
				cachedDays.Add(employeeId, new Dictionary<DateTime, CachedDay>());
				loadedDays.Add(employeeId, new HashSet<DateTime>());
				loadedVacationDays.Add(employeeId, new HashSet<DateTime>());
				absences.Add(employeeId, new Dictionary<int, AbsenceData>());
			}
			if (!cachedDays[employeeId].ContainsKey(date))
			{
				cachedDays[employeeId].Add(date, new CachedDay());
			}
			return cachedDays[employeeId][date];
		}

		/// <summary>
		/// The first and last day with an employee-specific record or absence in the cache.
		/// </summary>
		private void UpdateRecordRange(int employeeId)
		{
			DateTime? lowest = null;
			DateTime? highest = null;

			if (cachedDays.ContainsKey(employeeId))
			{
				foreach (var pair in cachedDays[employeeId])
				{
					if (pair.Value.HasRecords)
					{
						lowest = !lowest.HasValue || pair.Key < lowest.Value ? pair.Key : lowest;
						highest = !highest.HasValue || pair.Key > highest.Value ? pair.Key : highest;
					}
				}
			}

			if (absences.ContainsKey(employeeId))
			{
				foreach (AbsenceData absence in absences[employeeId].Values)
				{
					lowest = !lowest.HasValue || absence.Von.Date < lowest.Value ? absence.Von.Date : lowest;
					highest = !highest.HasValue || absence.Bis.Date > highest.Value ? absence.Bis.Date : highest;
				}
			}

			LowestRecordFound[employeeId] = lowest;
			HighesdRecordFound[employeeId] = highest;
		}

		#endregion

		#region Day calculation

		private void CalculateDays(List<int> employees, DateTime from, DateTime to, bool notify)
		{
			if (from > to)
			{
				return;
			}

			foreach (int employeeId in employees.Distinct())
			{
				if (!days.ContainsKey(employeeId))
				{
					days.Add(employeeId, new Dictionary<DateTime, PrimeDayDescription>());
				}

				Dictionary<DateTime, List<AbsenceData>> absenceIndex = BuildAbsenceIndex(employeeId, from, to);
				for (DateTime date = from; date <= to; date = date.AddDays(1))
				{
					List<AbsenceData> dayAbsences;
					PrimeDayDescription day = CalculateDay(employeeId, date,
						absenceIndex.TryGetValue(date, out dayAbsences) ? dayAbsences : new List<AbsenceData>());

					if (notify)
					{
						ReplaceDay(employeeId, date, day);
					}
					else
					{
						days[employeeId][date] = day;
					}
				}
			}
		}

		/// <summary>
		/// Puts a recomputed day in place of the old one, in the cache, in DayDataStore and in the
		/// month and year sums that hold it, and reports it through UpdateCallBack.
		/// </summary>
		private void ReplaceDay(int employeeId, DateTime date, PrimeDayDescription day)
		{
			PrimeDayDescription old;
			days[employeeId].TryGetValue(date, out old);
			days[employeeId][date] = day;

			if (DayDataStore.ContainsKey(date) && DayDataStore[date].ContainsKey(employeeId))
			{
				DayDataStore[date][employeeId] = day;

				DateTime month = new DateTime(date.Year, date.Month, 1);
				if (old != null && MonthDataStore.ContainsKey(month) && MonthDataStore[month].ContainsKey(employeeId))
				{
					MonthDataStore[month][employeeId].Remove(old);
					MonthDataStore[month][employeeId].Apply(day);
				}

				DateTime year = new DateTime(date.Year, 1, 1);
				if (old != null && YearDataStore.ContainsKey(year) && YearDataStore[year].ContainsKey(employeeId))
				{
					YearDataStore[year][employeeId].Remove(old);
					YearDataStore[year][employeeId].Apply(day);
				}
			}

			UpdateCallBack?.Invoke(date, employeeId, day);
		}

		private void RecalculateDays(int employeeId, IEnumerable<DateTime> dates)
		{
			if (!days.ContainsKey(employeeId))
			{
				days.Add(employeeId, new Dictionary<DateTime, PrimeDayDescription>());
			}

			foreach (DateTime date in dates.Select(d => d.Date).Distinct())
			{
				ReplaceDay(employeeId, date, CalculateDay(employeeId, date, GetAbsencesOnDay(employeeId, date)));
			}
		}

		private Dictionary<DateTime, List<AbsenceData>> BuildAbsenceIndex(int employeeId, DateTime from, DateTime to)
		{
			var index = new Dictionary<DateTime, List<AbsenceData>>();
			if (!absences.ContainsKey(employeeId))
			{
				return index;
			}

			foreach (AbsenceData absence in absences[employeeId].Values)
			{
				DateTime start = absence.Von.Date < from ? from : absence.Von.Date;
				DateTime end = absence.Bis.Date > to ? to : absence.Bis.Date;
				for (DateTime date = start; date <= end; date = date.AddDays(1))
				{
					if (!index.ContainsKey(date))
					{
						index.Add(date, new List<AbsenceData>());
					}
					index[date].Add(absence);
				}
			}

			return index;
		}

		private List<AbsenceData> GetAbsencesOnDay(int employeeId, DateTime date)
		{
			if (!absences.ContainsKey(employeeId))
			{
				return new List<AbsenceData>();
			}
			return absences[employeeId].Values.Where(a => a.Von.Date <= date && a.Bis.Date >= date).ToList();
		}

		/// <summary>
		/// Computes one day of one employee.
		/// A possible work day is a scheduled day of the work-time setting in force (Monday to the
		/// settings' days per week when the employee has none), inside the employment, not a public
		/// holiday and not work-free. Each absence counts 1, or 0.5 for a half day, on possible work
		/// days only, sorted by its day rule (AbsenceClassId + 1). The target time is the scheduled
		/// time reduced by the absences; the NoFlex, NoExternal and NoMissing variants leave that
		/// kind of absence out of the reduction. Target times exist up to the must date only.
		/// </summary>
		private PrimeDayDescription CalculateDay(int employeeId, DateTime date, List<AbsenceData> dayAbsences)
		{
			DateTime today = DateTime.Now.Date;
			CachedDay raw = cachedDays.ContainsKey(employeeId) && cachedDays[employeeId].ContainsKey(date) ? cachedDays[employeeId][date] : new CachedDay();

			PrimeDayDescription day = new PrimeDayDescription(false);
			day.EmployeeId = employeeId;
			day.Date = date;
			day.DateTo = date;
			day.DayCount = 1;
			day.IsWeekEnd = date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;

			// Public holiday
			day.Holiday = raw.Holiday;
			day.HolidayCount = string.IsNullOrEmpty(raw.Holiday) ? 0 : 1;
			bool isPublicHoliday = !string.IsNullOrEmpty(raw.Holiday);

			// Schedule and work-free
			bool employed = IsEmployed(employeeId, date);
			EmployeeWorkTimeSettingsData setting = GetWorkTimeSetting(employeeId, date);
			decimal? scheduledHours = setting != null ? GetHours(setting, date.DayOfWeek) : (IsDefaultWorkDay(date) ? GetHoursPerDay() : (decimal?)null);
			bool scheduled = scheduledHours.HasValue && scheduledHours.Value > 0;
			bool rosterFree = setting != null && setting.ShowFreedaysInCalender && !scheduled;

			day.IsWorkFree = raw.IsWorkFree || rosterFree;
			day.IsWorkFreeCount = day.IsWorkFree ? 1 : 0;
			day.IsPossibleWorkDayNoWorkFree = employed && scheduled && !isPublicHoliday;
			day.PossibleWorkDayNoWorkFreeCount = day.IsPossibleWorkDayNoWorkFree ? 1 : 0;
			day.IsPossibleWorkDay = day.IsPossibleWorkDayNoWorkFree && !raw.IsWorkFree;
			day.PossibleWorkDayCount = day.IsPossibleWorkDay ? 1 : 0;

			// Absences
			decimal total = 0, counted = 0, flex = 0, external = 0, missing = 0, holiday = 0, rest = 0;
			decimal notWorkDay = 0, noFinish = 0;
			int holidayTypeId = HolidayAbsenceType.Id;
			int restTypeId = RestAbsenceType.Id;
			foreach (AbsenceData absence in dayAbsences.OrderBy(a => a.Von).ThenBy(a => a.Id))
			{
				day.Vacations[absence.Id] = absence;
				decimal fraction = absence.IsHalfDay ? 0.5M : 1M;
				total += fraction;
				if (!day.IsPossibleWorkDay)
				{
					continue;
				}

				DayRuleData rule = GetDayRule(absence.Type);
				counted += fraction;
				if (!day.AbsencesByTypeCount.ContainsKey(absence.Type))
				{
					day.AbsencesByTypeCount.Add(absence.Type, 0);
				}
				day.AbsencesByTypeCount[absence.Type] += fraction;

				if (rule != null && rule.IsFlexTime)
				{
					flex += fraction;
				}
				if (rule != null && rule.IsExternal)
				{
					external += fraction;
				}
				if (rule != null && rule.IsMissing)
				{
					missing += fraction;
				}
				if (absence.Type == restTypeId || (rule != null && rule.IsRestHoliday))
				{
					rest += fraction;
				}
				else if (absence.Type == holidayTypeId || (rule != null && rule.IsHoliday))
				{
					holiday += fraction;
				}
				if (rule == null || !rule.IsWorkDay)
				{
					notWorkDay += fraction;
				}
				if (rule == null || !rule.MustBeFinished)
				{
					noFinish += fraction;
				}
			}

			day.TotalAbsencesCount = Math.Min(1M, total);
			day.AbsencesCount = Math.Min(1M, counted);
			day.AbsencesCountFlexTime = Math.Min(1M, flex);
			day.AbsencesCountExternalTime = Math.Min(1M, external);
			day.AbsencesCountMissedTime = Math.Min(1M, missing);
			day.AbsencesCountHoliday = Math.Min(1M, holiday);
			day.ActualHolidays = day.AbsencesCountHoliday;
			day.IsHoliday = day.ActualHolidays > 0;
			day.ActualRestHolidays = Math.Min(1M, rest);
			day.IsRestHoliday = day.ActualRestHolidays > 0;
			day.ActualWorkDayCount = day.IsPossibleWorkDay ? Math.Max(0M, 1M - notWorkDay) : 0M;
			day.IsActualWorkDay = day.ActualWorkDayCount > 0;

			// Booked times
			TempDay temp = tempDays.ContainsKey(employeeId) && tempDays[employeeId].ContainsKey(date) ? tempDays[employeeId][date] : null;
			day.TimeRecordCount = raw.RecordCount;
			day.WorkTime = raw.RecordCount > 0 || raw.WorkedTime != 0 ? raw.WorkedTime : (decimal?)null;
			day.TimeRecordTempCount = raw.RecordCount + (temp != null ? temp.Count : 0);
			day.WorkTimeTemp = day.WorkTime.HasValue || (temp != null && temp.Count > 0) ? (day.WorkTime ?? 0) + (temp != null ? temp.Worked : 0) : (decimal?)null;
			day.TimeRecordTempOverrideCount = day.TimeRecordTempCount + (temp != null ? temp.OverrideCount - temp.OriginalCount : 0);
			day.WorkTimeTempOverride = day.WorkTimeTemp.HasValue || (temp != null && temp.OverrideCount > 0)
				? (day.WorkTimeTemp ?? 0) + (temp != null ? temp.OverrideDuration - temp.OriginalDuration : 0)
				: (decimal?)null;

			// Come, leave and break as minutes of the day
			if (raw.Come.HasValue)
			{
				day.Come = (decimal)raw.Come.Value.TimeOfDay.TotalMinutes;
				day.ComeStore = day.Come;
				day.ComeLeaveDayCount = 1;
			}
			if (raw.Leave.HasValue)
			{
				day.Leave = (decimal)raw.Leave.Value.TimeOfDay.TotalMinutes;
				day.LeaveStore = day.Leave;
			}
			if (raw.Break.HasValue)
			{
				day.Break = (decimal)raw.Break.Value.TimeOfDay.TotalMinutes;
				day.BreakStore = day.Break;
			}
			if (day.Come.HasValue && day.Leave.HasValue)
			{
				// A leave time before the come time lies on the next day.
				decimal leave = day.Leave.Value < day.Come.Value ? day.Leave.Value + 1440 : day.Leave.Value;
				day.WorkDuration = leave - day.Come.Value - (day.Break ?? 0);
			}
			day.TimeDurationDiff = Difference(day.WorkDuration, day.WorkTime);
			day.TimeDurationDiffTemp = Difference(day.WorkDuration, day.WorkTimeTemp);
			day.TimeDurationDiffTempOverride = Difference(day.WorkDuration, day.WorkTimeTempOverride);

			// Target times
			if (employed && date <= mustDateTo)
			{
				decimal gross = day.IsPossibleWorkDay ? scheduledHours.Value * 60 : 0;
				day.MustTimeGross = gross;
				day.MustTime = gross * (1 - day.AbsencesCount);
				day.MustTimeNoFlex = gross * (1 - Math.Max(0, day.AbsencesCount - day.AbsencesCountFlexTime));
				day.MustTimeNoExternal = gross * (1 - Math.Max(0, day.AbsencesCount - day.AbsencesCountExternalTime));
				day.MustTimeNoMissing = gross * (1 - Math.Max(0, day.AbsencesCount - day.AbsencesCountMissedTime));
				day.DiffTime = gross - day.MustTime;
				day.DiffTimeNoFlex = gross - day.MustTimeNoFlex;
				day.DiffTimeNoExternal = gross - day.MustTimeNoExternal;
				day.DiffTimeNoMissing = gross - day.MustTimeNoMissing;

				// Legacy count of missed time: a work day without bookings and without absences.
				day.AbsenceLegacyCountMissedTime = day.IsPossibleWorkDay && raw.RecordCount == 0 && total == 0 ? 1 : 0;
			}

			day.WorkTimeDiff = TargetDifference(day.WorkTime, day.MustTime);
			day.WorkTimeDiffNoFlex = TargetDifference(day.WorkTime, day.MustTimeNoFlex);
			day.WorkTimeDiffNoExternal = TargetDifference(day.WorkTime, day.MustTimeNoExternal);
			day.WorkTimeDiffNoMissing = TargetDifference(day.WorkTime, day.MustTimeNoMissing);
			day.WorkTimeDiffTemp = TargetDifference(day.WorkTimeTemp, day.MustTime);
			day.WorkTimeDiffNoFlexTemp = TargetDifference(day.WorkTimeTemp, day.MustTimeNoFlex);
			day.WorkTimeDiffNoExternalTemp = TargetDifference(day.WorkTimeTemp, day.MustTimeNoExternal);
			day.WorkTimeDiffNoMissingTemp = TargetDifference(day.WorkTimeTemp, day.MustTimeNoMissing);
			day.WorkTimeDiffTempOverride = TargetDifference(day.WorkTimeTempOverride, day.MustTime);
			day.WorkTimeDiffNoFlexTempOverride = TargetDifference(day.WorkTimeTempOverride, day.MustTimeNoFlex);
			day.WorkTimeDiffNoExternalTempOverride = TargetDifference(day.WorkTimeTempOverride, day.MustTimeNoExternal);
			day.WorkTimeDiffNoMissingTempOverride = TargetDifference(day.WorkTimeTempOverride, day.MustTimeNoMissing);

			// Limits and states
			Tuple<DateTime, DateTime> employeeLimits = GetLimits(employeeId);
			day.IsAfterIgnore = date >= employeeLimits.Item1;
			day.IsBevoreEdit = date < employeeLimits.Item2;
			day.IsWithinArchiveLimit = date < ArchiveLimit;

			day.IsFinished = raw.IsFinished;
			day.IsFinishedCount = raw.IsFinished ? 1 : 0;
			day.IsValid = raw.IsValid;
			day.IsValidCount = raw.IsValid ? 1 : 0;
			day.IsNoWarning = raw.IsNoWarning;
			day.IsNoWarningCount = raw.IsNoWarning ? 1 : 0;
			day.ValidByRules = (!day.IsBevoreEdit || day.IsValid) && !day.IsWithinArchiveLimit;

			// A day with bookings must be finished; a work day as far as its absences leave it open.
			decimal open = day.IsPossibleWorkDay ? Math.Max(0M, 1M - noFinish) : 0M;
			day.MustBeFinishedCount = employed && raw.RecordCount > 0 ? 1M : (employed ? open : 0M);
			day.MustBeFinished = day.MustBeFinishedCount > 0;

			bool finishRelevant = day.MustBeFinished && date < today && day.IsAfterIgnore && !day.IsNoWarning && !day.IsWithinArchiveLimit;
			day.ShouldBeFinishedWithoutFinished = finishRelevant;
			day.ShouldBeFinishedWithoutFinishedCount = finishRelevant ? 1 : 0;
			day.ShouldBeFinished = finishRelevant && !day.IsFinished;
			day.ShouldBeFinishedCount = day.ShouldBeFinished ? 1 : 0;
			day.CouldBeFinished = !day.IsFinished && date <= today && !day.IsWithinArchiveLimit;
			day.CouldBeFinishedCount = day.CouldBeFinished ? 1 : 0;

			return day;
		}

		private static decimal? Difference(decimal? value, decimal? subtract)
		{
			return value.HasValue ? value.Value - (subtract ?? 0) : (decimal?)null;
		}

		/// <summary>
		/// Booked minus target time; null when there is neither a booking nor a target.
		/// </summary>
		private static decimal? TargetDifference(decimal? work, decimal? must)
		{
			if (!work.HasValue && (must ?? 0) == 0)
			{
				return null;
			}
			return (work ?? 0) - (must ?? 0);
		}

		private DayRuleData GetDayRule(int absenceTypeId)
		{
			AbsenceTypeData absenceType;
			DayRuleData rule;
			if (AbsenceTypes != null && AbsenceTypes.TryGetValue(absenceTypeId, out absenceType)
				&& DayRules != null && DayRules.TryGetValue(absenceType.AbsenceClassId + 1, out rule))
			{
				return rule;
			}
			return null;
		}

		private AbsenceTypeData FindAbsenceType(int defaultId, Func<DayRuleData, bool> match)
		{
			if (AbsenceTypes.ContainsKey(defaultId))
			{
				return AbsenceTypes[defaultId];
			}

			foreach (AbsenceTypeData absenceType in AbsenceTypes.Values.OrderBy(a => a.Id))
			{
				DayRuleData rule = GetDayRule(absenceType.Id);
				if (rule != null && match(rule))
				{
					return absenceType;
				}
			}

			// No such type is configured: an empty type that matches no absence.
			return new AbsenceTypeData { Id = -1, Description = string.Empty, ShortCode = string.Empty, BackColor = Color.White.ToArgb() };
		}

		private bool IsEmployed(int employeeId, DateTime date)
		{
			if (LegacyMode)
			{
				EmployeeContractSettingsData contract = GetEmployeeContractSettings(employeeId, date);
				return contract == null
					|| ((!contract.ContractFrom.HasValue || date >= contract.ContractFrom.Value.Date)
						&& (!contract.ContractTo.HasValue || date <= contract.ContractTo.Value.Date));
			}

			DateTime? start = GetRecordsStart(employeeId);
			return !start.HasValue || date >= start.Value.Date;
		}

		/// <summary>
		/// The earlier of the employee's time-record start and vacation start.
		/// </summary>
		private DateTime? GetRecordsStart(int employeeId)
		{
			Employee employee;
			if (!Employees.TryGetValue(employeeId, out employee))
			{
				return null;
			}
			if (employee.TimeRecordsStart.HasValue && (!employee.VacationStart.HasValue || employee.VacationStart >= employee.TimeRecordsStart))
			{
				return employee.TimeRecordsStart;
			}
			return employee.VacationStart;
		}

		private EmployeeWorkTimeSettingsData GetWorkTimeSetting(int employeeId, DateTime date)
		{
			List<EmployeeWorkTimeSettingsData> settings;
			if (!workTimeSettings.TryGetValue(employeeId, out settings))
			{
				return null;
			}
			return settings.Where(s => s.ValidFrom.Date <= date.Date).OrderBy(s => s.ValidFrom).LastOrDefault();
		}

		private static decimal? GetHours(EmployeeWorkTimeSettingsData setting, DayOfWeek dayOfWeek)
		{
			switch (dayOfWeek)
			{
				case DayOfWeek.Monday:
					return setting.Monday;
				case DayOfWeek.Tuesday:
					return setting.Tuesday;
				case DayOfWeek.Wednesday:
					return setting.Wednesday;
				case DayOfWeek.Thursday:
					return setting.Thursday;
				case DayOfWeek.Friday:
					return setting.Friday;
				case DayOfWeek.Saturday:
					return setting.Saturday;
				default:
					return setting.Sunday;
			}
		}

		/// <summary>
		/// Without a work-time setting the week starts on Monday and has the settings' days per
		/// week (five when none are set).
		/// </summary>
		private bool IsDefaultWorkDay(DateTime date)
		{
			decimal daysPerWeek = PrimeSettings != null && PrimeSettings.DaysPerWeek > 0 ? PrimeSettings.DaysPerWeek : 5;
			int dayNumber = date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)date.DayOfWeek;
			return dayNumber <= daysPerWeek;
		}

		private decimal GetHoursPerDay()
		{
			return PrimeSettings != null && PrimeSettings.HoursPerDay > 0 ? PrimeSettings.HoursPerDay : 8;
		}

		/// <summary>
		/// Ignore limit and finish limit of the employee, computed once per day.
		/// </summary>
		private Tuple<DateTime, DateTime> GetLimits(int employeeId)
		{
			if (limitsDate != DateTime.Now.Date)
			{
				limits.Clear();
				limitsDate = DateTime.Now.Date;
			}

			Tuple<DateTime, DateTime> result;
			if (!limits.TryGetValue(employeeId, out result))
			{
				if (PrimeSettings == null)
				{
					result = new Tuple<DateTime, DateTime>(DateTime.MinValue, DateTime.MinValue);
				}
				else
				{
					Employee employee;
					DateTime? timeRecordsStart = Employees.TryGetValue(employeeId, out employee) ? employee.TimeRecordsStart : null;
					DateTime edit = PrimeSettings.EditDateFrom(timeRecordsStart);
					DateTime finish = PrimeSettings.FinishDateFrom(timeRecordsStart);
					result = new Tuple<DateTime, DateTime>(PrimeSettings.IgnoreMissingBookingsSince(timeRecordsStart).Date, (edit < finish ? edit : finish).Date);
				}
				limits.Add(employeeId, result);
			}
			return result;
		}

		private PrimeDayDescription GetMonthSummary(int employeeId, DateTime date, DateTime from, DateTime to)
		{
			DateTime month = new DateTime(date.Year, date.Month, 1);
			if (!MonthDataStore.ContainsKey(month))
			{
				MonthDataStore.Add(month, new Dictionary<int, PrimeDayDescription>());
			}
			if (!MonthDataStore[month].ContainsKey(employeeId))
			{
				DateTime monthEnd = month.AddMonths(1).AddDays(-1);
				PrimeDayDescription summary = new PrimeDayDescription(true);
				summary.EmployeeId = employeeId;
				summary.Date = month < from ? from : month;
				summary.DateTo = monthEnd > to ? to : monthEnd;
				// An empty name lets Apply add up HolidayCount.
				summary.Holiday = string.Empty;
				MonthDataStore[month].Add(employeeId, summary);
			}
			return MonthDataStore[month][employeeId];
		}

		private PrimeYearDescription GetYearSummary(int employeeId, DateTime date, DateTime from, DateTime to)
		{
			DateTime year = new DateTime(date.Year, 1, 1);
			if (!YearDataStore.ContainsKey(year))
			{
				YearDataStore.Add(year, new Dictionary<int, PrimeYearDescription>());
			}
			if (!YearDataStore[year].ContainsKey(employeeId))
			{
				DateTime yearEnd = year.AddYears(1).AddDays(-1);
				PrimeYearDescription summary = new PrimeYearDescription(GetRestHolidays(employeeId, year.Year), GetAvailableHoliday(employeeId, year.Year) ?? 0M);
				summary.EmployeeId = employeeId;
				summary.Date = year < from ? from : year;
				summary.DateTo = yearEnd > to ? to : yearEnd;
				summary.Holiday = string.Empty;
				YearDataStore[year].Add(employeeId, summary);
			}
			return YearDataStore[year][employeeId];
		}

		private EmployeeRestHolidaysData GetRestHolidays(int employeeId, int year)
		{
			Dictionary<int, EmployeeRestHolidaysData> years;
			EmployeeRestHolidaysData rest;
			return restHolidays.TryGetValue(employeeId, out years) && years.TryGetValue(year, out rest) ? rest : null;
		}

		#endregion

		#region Queries

		/// <summary>
		/// The computed day, or null when it was never loaded.
		/// </summary>
		public PrimeDayDescription TryGetDay(int employeeId, DateTime date)
		{
			Dictionary<DateTime, PrimeDayDescription> employeeDays;
			PrimeDayDescription day;
			return days.TryGetValue(employeeId, out employeeDays) && employeeDays.TryGetValue(date.Date, out day) ? day : null;
		}

		/// <summary>
		/// The year summary of YearDataStore, or null when the year is not in the store.
		/// </summary>
		public PrimeYearDescription TryGetYear(int employeeId, DateTime year)
		{
			DateTime key = new DateTime(year.Year, 1, 1);
			Dictionary<int, PrimeYearDescription> employees;
			PrimeYearDescription summary;
			return YearDataStore.TryGetValue(key, out employees) && employees.TryGetValue(employeeId, out summary) ? summary : null;
		}

		/// <summary>
		/// Sums the loaded days of the selection. The limit flags hold for all days: IsAfterIgnore
		/// and IsBevoreEdit only when every day has them, IsWithinArchiveLimit when any day has it.
		/// </summary>
		public PrimeDayDescription GetDayState(List<EmployeeDays> selection)
		{
			PrimeDayDescription state = new PrimeDayDescription(false);
			bool first = true;

			foreach (EmployeeDays employeeDays in selection)
			{
				foreach (DateTime date in employeeDays.Days ?? new List<DateTime>())
				{
					PrimeDayDescription day = TryGetDay(employeeDays.EmployeeId, date);
					if (day == null)
					{
						continue;
					}

					state.Apply(day);
					state.IsAfterIgnore = state.IsAfterIgnore && day.IsAfterIgnore;
					state.IsBevoreEdit = state.IsBevoreEdit && day.IsBevoreEdit;
					state.IsWithinArchiveLimit = state.IsWithinArchiveLimit || day.IsWithinArchiveLimit;
					state.IsWeekEnd = (first || state.IsWeekEnd) && day.IsWeekEnd;
					state.Date = first || day.Date < state.Date ? day.Date : state.Date;
					state.DateTo = first || day.Date > state.DateTo ? day.Date : state.DateTo;
					first = false;
				}
			}

			return state;
		}

		/// <summary>
		/// Scheduled minutes of the employee's weekday: from the work-time setting in force, or the
		/// settings' hours per day on default work days.
		/// </summary>
		public decimal GetEmployeeWorkTime(int employeeId, DateTime date)
		{
			EmployeeWorkTimeSettingsData setting = GetWorkTimeSetting(employeeId, date);
			if (setting != null)
			{
				return (GetHours(setting, date.DayOfWeek) ?? 0) * 60;
			}
			return IsDefaultWorkDay(date) ? GetHoursPerDay() * 60 : 0;
		}

		/// <summary>
		/// The contract setting in force on the date (latest ValidFrom not after it), or null.
		/// </summary>
		public EmployeeContractSettingsData GetEmployeeContractSettings(int employeeId, DateTime date)
		{
			List<EmployeeContractSettingsData> settings;
			if (!contractSettings.TryGetValue(employeeId, out settings))
			{
				return null;
			}
			return settings.Where(s => s.ValidFrom.Date <= date.Date).OrderBy(s => s.ValidFrom).LastOrDefault();
		}

		/// <summary>
		/// The holiday entitlement of the year in days, or null without a holiday setting for it.
		/// </summary>
		public decimal? GetAvailableHoliday(int employeeId, int year)
		{
			List<EmployeeHolidaySettingsData> settings;
			if (!holidaySettings.TryGetValue(employeeId, out settings))
			{
				return null;
			}
			EmployeeHolidaySettingsData setting = settings.LastOrDefault(s => s.Year == year);
			return setting != null ? setting.Holidays : (decimal?)null;
		}

		/// <summary>
		/// The rest holidays carried into the year, or null without a record for it.
		/// </summary>
		public decimal? GetAvailableRestHoliday(int employeeId, int year)
		{
			EmployeeRestHolidaysData rest = GetRestHolidays(employeeId, year);
			return rest != null ? rest.Holiday : (decimal?)null;
		}

		/// <summary>
		/// Days before this date are not warned about when unfinished.
		/// </summary>
		public DateTime GetIgnoreLimit(int employeeId)
		{
			return GetLimits(employeeId).Item1;
		}

		/// <summary>
		/// First day of the regular editing period; earlier days need a booking release.
		/// </summary>
		public DateTime GetFinishLimit(int employeeId)
		{
			return GetLimits(employeeId).Item2;
		}

		public Days GetDayOfWeek(DateTime date)
		{
			switch (date.DayOfWeek)
			{
				case DayOfWeek.Monday:
					return Days.Monday;
				case DayOfWeek.Tuesday:
					return Days.Tuesday;
				case DayOfWeek.Wednesday:
					return Days.Wednesday;
				case DayOfWeek.Thursday:
					return Days.Thursday;
				case DayOfWeek.Friday:
					return Days.Friday;
				case DayOfWeek.Saturday:
					return Days.Saturday;
				default:
					return Days.Sunday;
			}
		}

		#endregion

		#region Changes

		/// <summary>
		/// Sets or removes ("remove") work-free days, booking releases ("Valid") or switched-off
		/// warnings ("NoWarning") on the selected days. Days already in the wanted state are left
		/// alone, finished days only with includeFinished.
		/// </summary>
		public void ChangeData(List<EmployeeDays> selection, string changeType, bool remove, bool includeFinished)
		{
			var workFreeRequest = new BatchUpdateRequestBinarySerializable<TupleDateTimeInt>();
			var validRequest = new BatchUpdateRequestBinarySerializable<TupleDateTimeInt>();
			var noWarningRequest = new BatchUpdateRequestBinarySerializable<TupleDateTimeInt>();
			BatchUpdateRequestBinarySerializable<TupleDateTimeInt> request;
			Func<CachedDay, bool> getState;
			Action<CachedDay, bool> setState;

			switch (changeType)
			{
				case "WorkFree":
					request = workFreeRequest;
					getState = day => day.IsWorkFree;
					setState = (day, value) => day.IsWorkFree = value;
					break;
				case "Valid":
					request = validRequest;
					getState = day => day.IsValid;
					setState = (day, value) => day.IsValid = value;
					break;
				case "NoWarning":
					request = noWarningRequest;
					getState = day => day.IsNoWarning;
					setState = (day, value) => day.IsNoWarning = value;
					break;
				default:
					throw new ArgumentException("Unknown change type " + changeType, "changeType");
			}

			var changed = new Dictionary<int, List<DateTime>>();
			foreach (EmployeeDays employeeDays in selection)
			{
				foreach (DateTime date in (employeeDays.Days ?? new List<DateTime>()).Select(d => d.Date).Distinct())
				{
					CachedDay day = GetOrCreateCachedDay(employeeDays.EmployeeId, date);
					if ((day.IsFinished && !includeFinished) || getState(day) != remove)
					{
						continue;
					}

					(remove ? request.DeletedObjects : request.NewObjects).Add(new TupleDateTimeInt(date, employeeDays.EmployeeId));
					if (!changed.ContainsKey(employeeDays.EmployeeId))
					{
						changed.Add(employeeDays.EmployeeId, new List<DateTime>());
					}
					changed[employeeDays.EmployeeId].Add(date);
				}
			}

			if (changed.Count == 0)
			{
				return;
			}

			absenceService.BatchUpdateValidWarningWorkfree(workFreeRequest, validRequest, noWarningRequest);

			foreach (var employee in changed)
			{
				foreach (DateTime date in employee.Value)
				{
					setState(GetOrCreateCachedDay(employee.Key, date), !remove);
				}
				UpdateRecordRange(employee.Key);
				RecalculateDays(employee.Key, employee.Value);
			}
		}

		/// <summary>
		/// Books vacation1 (and with a half day vacation2 as the other half) on the selected days,
		/// as one absence per run of consecutive days. With overwrite, existing absences are cut
		/// out of the selected days first; without it, days that cannot take the new absence are
		/// skipped. With useRest, holiday is booked as rest holiday as long as the employee has rest
		/// holiday left in that year.
		/// </summary>
		public void AddAbsences(List<EmployeeDays> selection, AbsenceData vacation1, AbsenceData vacation2, bool overwrite, bool useRest)
		{
			var request = new BatchUpdateRequestBinarySerializable<AbsenceData>();
			var affected = new Dictionary<int, HashSet<DateTime>>();
			List<AbsenceData> templates = new List<AbsenceData> { vacation1 };
			if (vacation2 != null)
			{
				templates.Add(vacation2);
			}
			decimal newFraction = templates.Sum(t => t.IsHalfDay ? 0.5M : 1M);
			int holidayTypeId = HolidayAbsenceType.Id;
			int restTypeId = RestAbsenceType.Id;

			foreach (var employee in GroupByEmployee(selection))
			{
				int employeeId = employee.Key;
				List<DateTime> dates = employee.Value;
				if (overwrite)
				{
					CutAbsences(employeeId, new HashSet<DateTime>(dates), request, affected);
				}

				Dictionary<int, decimal> restLeft = useRest ? GetRestLeft(employeeId, dates) : new Dictionary<int, decimal>();

				// Day -> absence type of each template on that day
				var planned = new List<Tuple<DateTime, int[]>>();
				int[] previousTypes = null;
				foreach (DateTime date in dates)
				{
					decimal existing = overwrite ? 0 : GetAbsencesOnDay(employeeId, date).Sum(a => a.IsHalfDay ? 0.5M : 1M);
					if (existing + newFraction > 1M)
					{
						previousTypes = null;
						continue;
					}

					PrimeDayDescription day = TryGetDay(employeeId, date);
					bool workDay = day == null || day.IsPossibleWorkDay;
					int[] types = new int[templates.Count];
					for (int i = 0; i < templates.Count; i++)
					{
						types[i] = templates[i].Type;
						if (useRest && templates[i].Type == holidayTypeId && restTypeId != -1)
						{
							decimal fraction = templates[i].IsHalfDay ? 0.5M : 1M;
							if (!workDay)
							{
								// Free days keep the type of the day before, so runs stay whole.
								types[i] = previousTypes != null ? previousTypes[i] : types[i];
							}
							else if (restLeft.ContainsKey(date.Year) && restLeft[date.Year] >= fraction)
							{
								restLeft[date.Year] -= fraction;
								types[i] = restTypeId;
							}
						}
					}

					planned.Add(new Tuple<DateTime, int[]>(date, types));
					previousTypes = types;
				}

				// One absence per template and run of consecutive days with the same types
				int runStart = 0;
				for (int index = 1; index <= planned.Count; index++)
				{
					bool runEnds = index == planned.Count
						|| planned[index].Item1 != planned[index - 1].Item1.AddDays(1)
						|| !planned[index].Item2.SequenceEqual(planned[runStart].Item2);
					if (!runEnds)
					{
						continue;
					}

					for (int i = 0; i < templates.Count; i++)
					{
						AbsenceData absence = (AbsenceData)templates[i].Clone();
						absence.Id = 0;
						absence.MitarbeiterId = employeeId;
						absence.Type = planned[runStart].Item2[i];
						absence.Von = planned[runStart].Item1;
						absence.Bis = planned[index - 1].Item1;
						absence.Notiz = absence.Notiz ?? string.Empty;
						absence.DateCreated = DateTime.Now;
						request.NewObjects.Add(absence);
					}

					for (int dayIndex = runStart; dayIndex < index; dayIndex++)
					{
						AddAffected(affected, employeeId, planned[dayIndex].Item1);
					}
					runStart = index;
				}
			}

			SendAbsenceChanges(request, affected);
		}

		/// <summary>
		/// Removes the selected days from the employees' absences: absences inside the selection
		/// are deleted, others are shortened or split.
		/// </summary>
		public void DeleteSelecion(List<EmployeeDays> selection)
		{
			var request = new BatchUpdateRequestBinarySerializable<AbsenceData>();
			var affected = new Dictionary<int, HashSet<DateTime>>();

			foreach (var employee in GroupByEmployee(selection))
			{
				CutAbsences(employee.Key, new HashSet<DateTime>(employee.Value), request, affected);
			}

			SendAbsenceChanges(request, affected);
		}

		/// <summary>
		/// Finishes the days on the server. Days the server reports as error or override days stay
		/// unfinished; all others are finished in the cache. The lists of the answer are never null.
		/// </summary>
		public FinishDayResponse TryFinishDays(List<EmployeeDays> selection, bool force)
		{
			FinishDayResponse response = finishedDayService.FinishSelection(selection, force) ?? new FinishDayResponse();
			response.ErrorDays = response.ErrorDays ?? new List<EmployeeDays>();
			response.OverrideDays = response.OverrideDays ?? new List<EmployeeDays>();

			var notFinished = new HashSet<Tuple<int, DateTime>>();
			foreach (EmployeeDays employeeDays in response.ErrorDays.Concat(response.OverrideDays))
			{
				foreach (DateTime date in employeeDays.Days ?? new List<DateTime>())
				{
					notFinished.Add(new Tuple<int, DateTime>(employeeDays.EmployeeId, date.Date));
				}
			}

			foreach (var employee in GroupByEmployee(selection))
			{
				List<DateTime> finished = employee.Value.Where(d => !notFinished.Contains(new Tuple<int, DateTime>(employee.Key, d))).ToList();
				foreach (DateTime date in finished)
				{
					GetOrCreateCachedDay(employee.Key, date).IsFinished = true;
				}
				UpdateRecordRange(employee.Key);
				RecalculateDays(employee.Key, finished);
			}

			return response;
		}

		/// <summary>
		/// Stores the rest holidays of the employee's year on the server and in the cache.
		/// </summary>
		public void SetRest(int employeeId, int year, decimal rest, string note)
		{
			absenceService.SetRest(employeeId, year, rest, note);

			if (!restHolidays.ContainsKey(employeeId))
			{
				restHolidays.Add(employeeId, new Dictionary<int, EmployeeRestHolidaysData>());
			}
			if (!restHolidays[employeeId].ContainsKey(year))
			{
				restHolidays[employeeId].Add(year, new EmployeeRestHolidaysData { EmployeeId = employeeId, Year = year });
			}
			restHolidays[employeeId][year].Holiday = rest;
			restHolidays[employeeId][year].Note = note;

			PrimeYearDescription summary = TryGetYear(employeeId, new DateTime(year, 1, 1));
			if (summary != null)
			{
				summary.PossibleRestHolidays = rest;
				summary.RestHolidayNote = note ?? string.Empty;
			}
		}

		/// <summary>
		/// Fills, per employee and year of the selection, updatedCounts with the rest holiday still
		/// open (rest holidays of the year minus rest holiday booked in it) and updatedCountsNeeded
		/// with the part of it the new booking could use: the work days of the selection times the
		/// holiday share of vacation1 and vacation2. Other absence types need none.
		/// </summary>
		public void UpdateRestCounter(List<EmployeeDays> selection, Dictionary<int, Dictionary<int, decimal>> updatedCountsNeeded,
			Dictionary<int, Dictionary<int, decimal>> updatedCounts, AbsenceTypeData holidayAbsenceType, AbsenceData vacation1, AbsenceData vacation2)
		{
			int restTypeId = RestAbsenceType.Id;
			decimal fraction = 0;
			foreach (AbsenceData vacation in new[] { vacation1, vacation2 })
			{
				if (vacation != null && holidayAbsenceType != null && (vacation.Type == holidayAbsenceType.Id || vacation.Type == restTypeId))
				{
					fraction += vacation.IsHalfDay ? 0.5M : 1M;
				}
			}

			foreach (var employee in GroupByEmployee(selection))
			{
				Dictionary<int, decimal> open = GetRestLeft(employee.Key, employee.Value);
				if (!updatedCounts.ContainsKey(employee.Key))
				{
					updatedCounts.Add(employee.Key, new Dictionary<int, decimal>());
				}
				if (!updatedCountsNeeded.ContainsKey(employee.Key))
				{
					updatedCountsNeeded.Add(employee.Key, new Dictionary<int, decimal>());
				}

				foreach (var year in open)
				{
					decimal needed = 0;
					foreach (DateTime date in employee.Value.Where(d => d.Year == year.Key))
					{
						PrimeDayDescription day = TryGetDay(employee.Key, date);
						needed += (day == null || day.IsPossibleWorkDay ? 1 : 0) * fraction;
					}

					updatedCounts[employee.Key][year.Key] = year.Value;
					updatedCountsNeeded[employee.Key][year.Key] = Math.Max(0, Math.Min(year.Value, needed));
				}
			}
		}

		/// <summary>
		/// Rest holiday still open per year of the dates: the year's rest holidays minus the rest
		/// holiday booked in that year (from YearDataStore, else from the loaded days).
		/// </summary>
		private Dictionary<int, decimal> GetRestLeft(int employeeId, List<DateTime> dates)
		{
			var result = new Dictionary<int, decimal>();
			foreach (int year in dates.Select(d => d.Year).Distinct())
			{
				decimal used;
				PrimeYearDescription summary = TryGetYear(employeeId, new DateTime(year, 1, 1));
				if (summary != null && summary.Date.Month == 1 && summary.Date.Day == 1 && summary.DateTo.Month == 12 && summary.DateTo.Day == 31)
				{
					used = summary.ActualRestHolidays;
				}
				else
				{
					used = days.ContainsKey(employeeId) ? days[employeeId].Where(d => d.Key.Year == year).Sum(d => d.Value.ActualRestHolidays) : 0;
				}
				result.Add(year, (GetAvailableRestHoliday(employeeId, year) ?? 0) - used);
			}
			return result;
		}

		/// <summary>
		/// Cuts the dates out of the employee's cached absences into the request: deleted when
		/// nothing is left, changed to the first remaining run, and a new absence for each further
		/// run.
		/// </summary>
		private void CutAbsences(int employeeId, HashSet<DateTime> dates, BatchUpdateRequestBinarySerializable<AbsenceData> request,
			Dictionary<int, HashSet<DateTime>> affected)
		{
			if (!absences.ContainsKey(employeeId))
			{
				return;
			}

			foreach (AbsenceData absence in absences[employeeId].Values.ToList())
			{
				if (!dates.Any(d => d >= absence.Von.Date && d <= absence.Bis.Date))
				{
					continue;
				}

				var runs = new List<Tuple<DateTime, DateTime>>();
				DateTime? runStart = null;
				for (DateTime date = absence.Von.Date; date <= absence.Bis.Date; date = date.AddDays(1))
				{
					AddAffected(affected, employeeId, date);
					if (!dates.Contains(date))
					{
						runStart = runStart ?? date;
					}
					else if (runStart.HasValue)
					{
						runs.Add(new Tuple<DateTime, DateTime>(runStart.Value, date.AddDays(-1)));
						runStart = null;
					}
				}
				if (runStart.HasValue)
				{
					runs.Add(new Tuple<DateTime, DateTime>(runStart.Value, absence.Bis.Date));
				}

				if (runs.Count == 0)
				{
					request.DeletedObjects.Add(absence);
					continue;
				}

				for (int i = 0; i < runs.Count; i++)
				{
					AbsenceData part = (AbsenceData)absence.Clone();
					// Keep the original times where a run keeps the original start or end.
					part.Von = runs[i].Item1 == absence.Von.Date ? absence.Von : runs[i].Item1;
					part.Bis = runs[i].Item2 == absence.Bis.Date ? absence.Bis : runs[i].Item2;
					if (i == 0)
					{
						request.OriginalChangedObjects.Add(absence);
						request.ChangedObjects.Add(part);
					}
					else
					{
						part.Id = 0;
						request.NewObjects.Add(part);
					}
				}
			}
		}

		/// <summary>
		/// Sends the absence changes and, when the server accepts them, applies them to the cache
		/// and recomputes the affected days.
		/// </summary>
		private void SendAbsenceChanges(BatchUpdateRequestBinarySerializable<AbsenceData> request, Dictionary<int, HashSet<DateTime>> affected)
		{
			if (request.NewObjects.Count == 0 && request.ChangedObjects.Count == 0 && request.DeletedObjects.Count == 0)
			{
				return;
			}

			BatchUpdateResult<AbsenceData> result = absenceService.BatchUpdateVacations(request, true);
			if (result == null || !result.Result)
			{
				return;
			}

			foreach (AbsenceData absence in request.DeletedObjects)
			{
				absences[absence.MitarbeiterId].Remove(absence.Id);
			}

			foreach (AbsenceData absence in request.ChangedObjects)
			{
				absences[absence.MitarbeiterId][absence.Id] = absence;
			}

			for (int i = 0; i < request.NewObjects.Count; i++)
			{
				AbsenceData absence = request.NewObjects[i];
				absence.Id = result.CreatedIds != null && i < result.CreatedIds.Count ? result.CreatedIds[i] : nextTemporaryAbsenceId--;
				GetOrCreateCachedDay(absence.MitarbeiterId, absence.Von.Date);
				absences[absence.MitarbeiterId][absence.Id] = absence;
			}

			foreach (var employee in affected)
			{
				UpdateRecordRange(employee.Key);
				RecalculateDays(employee.Key, employee.Value.OrderBy(d => d));
			}
		}

		private static void AddAffected(Dictionary<int, HashSet<DateTime>> affected, int employeeId, DateTime date)
		{
			if (!affected.ContainsKey(employeeId))
			{
				affected.Add(employeeId, new HashSet<DateTime>());
			}
			affected[employeeId].Add(date.Date);
		}

		/// <summary>
		/// The selected dates per employee, sorted and without duplicates.
		/// </summary>
		private static Dictionary<int, List<DateTime>> GroupByEmployee(List<EmployeeDays> selection)
		{
			var result = new Dictionary<int, List<DateTime>>();
			foreach (EmployeeDays employeeDays in selection)
			{
				if (!result.ContainsKey(employeeDays.EmployeeId))
				{
					result.Add(employeeDays.EmployeeId, new List<DateTime>());
				}
				result[employeeDays.EmployeeId].AddRange((employeeDays.Days ?? new List<DateTime>()).Select(d => d.Date));
			}

			foreach (int employeeId in result.Keys.ToList())
			{
				result[employeeId] = result[employeeId].Distinct().OrderBy(d => d).ToList();
			}
			return result;
		}

		#endregion

		#region Colours and texts

		/// <summary>
		/// The colour definition with the Guid 00000000-0000-0000-0000-0000000000NN for id NN. When
		/// none is configured, a transparent definition of Type -id, which matches no day.
		/// </summary>
		public ColorDefinition GetColorById(int id)
		{
			Guid guid = ColorGuid(id);
			ColorDefinition definition = FindColor(guid);
			if (definition != null)
			{
				return definition;
			}

			int transparent = Color.Transparent.ToArgb();
			return new ColorDefinition(new ColorDefinitionData
			{
				Id = guid,
				Type = -id,
				TypeDescription = string.Empty,
				ShortCode = string.Empty,
				AdminBackColor = transparent,
				AdminForeColor = transparent,
				AdminBorderColor = transparent,
				AdminBookingBackColor = transparent,
				AdminBookingForeColor = transparent,
				AdminBookingBorderColor = transparent,
				AdminReportBackColor = transparent,
				AdminReportForeColor = transparent,
				AdminReportBorderColor = transparent,
				WebBackColor = transparent,
				WebForeColor = transparent,
				WebBorderColor = transparent
			}, ColorWorkFreePosition);
		}

		/// <summary>
		/// The colour definitions of a day, most important first: its absence types (Type = id +
		/// 20), with withHalfDay the half-day marker (Type 99) when an absence is a half day, then
		/// the day states (archived, before the warning limit, public holiday, work-free, weekend,
		/// not finished, too little or too much time, released, no warning, temporary bookings,
		/// finished, today or future, normal day). A summary only gets not finished and too
		/// little or too much time. Types in invalidColors (InValidColors when null) are left out.
		/// </summary>
		public List<ColorDefinition> GetDefinition(PrimeDayDescription day, int employeeId, List<int> invalidColors, bool withHalfDay, bool showTemp, bool tempOverride)
		{
			var result = new List<ColorDefinition>();
			if (day == null)
			{
				return result;
			}

			List<int> invalid = invalidColors ?? InValidColors ?? new List<int>();

			if (!day.IsSummary)
			{
				bool halfDay = false;
				foreach (AbsenceData absence in day.Vacations.Values.OrderBy(a => a.Von).ThenBy(a => a.Id))
				{
					AbsenceTypeData absenceType;
					if (AbsenceTypes == null || !AbsenceTypes.TryGetValue(absence.Type, out absenceType))
					{
						continue;
					}

					halfDay |= absence.IsHalfDay;
					int type = absence.Type + AbsenceColorTypeOffset;
					if (!invalid.Contains(type) && !result.Any(r => r.Type == type))
					{
						result.Add(new ColorDefinition(absenceType, ColorWorkFreePosition));
					}
				}

				if (withHalfDay && halfDay && !invalid.Contains(HalfAbsenceColorType))
				{
					result.Add(HalfAbsenceDefinition());
				}
			}

			foreach (int id in GetStateColorIds(day, showTemp, tempOverride))
			{
				ColorDefinition definition = FindColor(ColorGuid(id));
				if (definition != null && !invalid.Contains(definition.Type) && !result.Contains(definition))
				{
					result.Add(definition);
				}
			}

			return result;
		}

		/// <summary>
		/// Every colour definition used by a loaded day of the employees in the range, keyed by
		/// Type.
		/// </summary>
		public SortedDictionary<int, ColorDefinition> GetUsedDefinitions(DateTime dateFrom, DateTime dateTo, List<int> employees, List<int> invalidColors, bool showTemp, bool tempOverride)
		{
			var result = new SortedDictionary<int, ColorDefinition>();
			foreach (int employeeId in employees)
			{
				for (DateTime date = dateFrom.Date; date <= dateTo.Date; date = date.AddDays(1))
				{
					foreach (ColorDefinition definition in GetDefinition(TryGetDay(employeeId, date), employeeId, invalidColors, false, showTemp, tempOverride))
					{
						if (!result.ContainsKey(definition.Type))
						{
							result.Add(definition.Type, definition);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Describes a day or summary in lines: employee, date or range, public holiday, absences,
		/// work-free, target, booked time and difference, come, leave and break, finish state and
		/// with withDefinitions the names of its colour definitions.
		/// </summary>
		public string GetToolTip(PrimeDayDescription day, string employeeName, bool withHalfDay, bool showTemp, bool tempOverride, bool withDefinitions,
			bool timeDecimal, bool timeDecimalIndustrial, bool showDays, bool timeTime)
		{
			if (day == null)
			{
				return string.Empty;
			}

			var text = new StringBuilder();
			if (!string.IsNullOrEmpty(employeeName))
			{
				text.AppendLine(employeeName);
			}

			CultureInfo german = CultureInfo.GetCultureInfo("de-DE");
			if (day.IsSummary)
			{
				text.AppendLine(day.Date.ToString("dd.MM.yyyy", german) + " - " + day.DateTo.ToString("dd.MM.yyyy", german));
			}
			else
			{
				text.AppendLine(day.Date.ToString("dddd, dd.MM.yyyy", german));
				if (!string.IsNullOrEmpty(day.Holiday))
				{
					text.AppendLine("Feiertag: " + day.Holiday);
				}
				foreach (AbsenceData absence in day.Vacations.Values.OrderBy(a => a.Von))
				{
					string description = AbsenceTypes != null && AbsenceTypes.ContainsKey(absence.Type) ? AbsenceTypes[absence.Type].Description : absence.Type.ToString();
					text.AppendLine("Abwesenheit: " + description + (absence.IsHalfDay ? " (½)" : string.Empty)
						+ (string.IsNullOrEmpty(absence.Notiz) ? string.Empty : " - " + absence.Notiz));
				}
				if (day.IsWorkFree)
				{
					text.AppendLine("Arbeitsfrei");
				}
			}

			decimal? work = showTemp ? (tempOverride ? day.WorkTimeTempOverride : day.WorkTimeTemp) : day.WorkTime;
			decimal? difference = showTemp ? (tempOverride ? day.WorkTimeDiffTempOverride : day.WorkTimeDiffTemp) : day.WorkTimeDiff;
			text.AppendLine("Soll: " + GetDecimalString(day.MustTime, timeDecimal, timeDecimalIndustrial, showDays, timeTime)
				+ "  Ist: " + GetDecimalString(work, timeDecimal, timeDecimalIndustrial, showDays, timeTime)
				+ "  Differenz: " + GetDecimalString(difference, timeDecimal, timeDecimalIndustrial, showDays, timeTime));

			if (day.Come.HasValue || day.Leave.HasValue)
			{
				text.AppendLine("Kommen: " + GetDecimalString(day.Come, false, false, false, true)
					+ "  Gehen: " + GetDecimalString(day.Leave, false, false, false, true)
					+ "  Pause: " + GetDecimalString(day.Break, false, false, false, true));
			}

			if (day.IsSummary)
			{
				if (day.ShouldBeFinishedCount > 0)
				{
					text.AppendLine("Nicht abgeschlossen: " + day.ShouldBeFinishedCount);
				}
			}
			else
			{
				text.AppendLine(day.IsFinished ? "Abgeschlossen" : (day.ShouldBeFinished ? "Nicht abgeschlossen" : "Offen"));
				if (day.IsValid)
				{
					text.AppendLine("Zum Buchen freigegeben");
				}
				if (day.IsNoWarning)
				{
					text.AppendLine("Warnung deaktiviert");
				}
			}

			if (withDefinitions)
			{
				foreach (ColorDefinition definition in GetDefinition(day, day.EmployeeId, null, withHalfDay, showTemp, tempOverride))
				{
					if (!string.IsNullOrEmpty(definition.TypeDescription))
					{
						text.AppendLine("• " + definition.TypeDescription);
					}
				}
			}

			return text.ToString().TrimEnd();
		}

		/// <summary>
		/// Formats minutes: with showDays as person days ("0.00", hours per day from the settings),
		/// with timeTime as hours and minutes ("-1:30"), with timeDecimalIndustrial as industrial
		/// minutes (100 per hour), otherwise as decimal hours ("0.00"). Null gives an empty string.
		/// </summary>
		public string GetDecimalString(decimal? val, bool timeDecimal, bool timeDecimalIndustrial, bool showDays, bool timeTime)
		{
			if (!val.HasValue)
			{
				return string.Empty;
			}

			decimal minutes = val.Value;
			if (showDays)
			{
				return (minutes / 60 / GetHoursPerDay()).ToString("#0.00", CultureInfo.CurrentCulture);
			}

			if (timeTime)
			{
				decimal rounded = Math.Round(Math.Abs(minutes), MidpointRounding.AwayFromZero);
				int hours = (int)(rounded / 60);
				int rest = (int)(rounded % 60);
				return (minutes < 0 && rounded > 0 ? "-" : string.Empty) + hours + ":" + rest.ToString("00");
			}

			if (timeDecimalIndustrial)
			{
				return Math.Round(minutes / 60 * 100, MidpointRounding.AwayFromZero).ToString("#0", CultureInfo.CurrentCulture);
			}

			return (minutes / 60).ToString("#0.00", CultureInfo.CurrentCulture);
		}

		private IEnumerable<int> GetStateColorIds(PrimeDayDescription day, bool showTemp, bool tempOverride)
		{
			DateTime today = DateTime.Now.Date;
			decimal? work = showTemp ? (tempOverride ? day.WorkTimeTempOverride : day.WorkTimeTemp) : day.WorkTime;
			decimal? difference = TargetDifference(work, day.MustTime);

			if (day.IsSummary)
			{
				if (day.ShouldBeFinishedCount > 0)
				{
					yield return ColorIdNotFinished;
				}
				if (difference.HasValue && difference.Value < 0)
				{
					yield return ColorIdTooLowMustIs;
				}
				if (difference.HasValue && difference.Value > 0)
				{
					yield return ColorIdTooHighMustIs;
				}
				yield break;
			}

			if (day.IsWithinArchiveLimit)
			{
				yield return ColorIdArchived;
			}
			if (!day.IsAfterIgnore)
			{
				yield return ColorIdBeforeIgnoreLimit;
			}
			if (!string.IsNullOrEmpty(day.Holiday))
			{
				yield return ColorIdHoliday;
			}
			if (day.IsWorkFree)
			{
				yield return ColorIdWorkFree;
			}
			if (day.IsWeekEnd)
			{
				yield return ColorIdWeekEnd;
			}
			if (day.ShouldBeFinished)
			{
				yield return ColorIdNotFinished;
			}
			if (day.Date <= today && difference.HasValue && difference.Value < 0)
			{
				yield return ColorIdTooLowMustIs;
			}
			if (day.Date <= today && difference.HasValue && difference.Value > 0)
			{
				yield return ColorIdTooHighMustIs;
			}
			if (day.IsValid)
			{
				yield return ColorIdValid;
			}
			if (day.IsNoWarning)
			{
				yield return ColorIdNoWarning;
			}
			if (showTemp && (day.TimeRecordTempCount != day.TimeRecordCount || (tempOverride && day.TimeRecordTempOverrideCount != day.TimeRecordTempCount)))
			{
				yield return ColorIdTemp;
			}
			if (day.IsFinished)
			{
				yield return ColorIdFinished;
			}
			if (day.Date == today)
			{
				yield return ColorIdToday;
			}
			if (day.Date > today)
			{
				yield return ColorIdFuture;
			}
			yield return ColorIdNormalDay;
		}

		private ColorDefinition FindColor(Guid id)
		{
			if (Colors == null)
			{
				return null;
			}
			return Colors.Values.FirstOrDefault(c => c.Id == id);
		}

		private static Guid ColorGuid(int id)
		{
			return new Guid("00000000-0000-0000-0000-" + id.ToString().PadLeft(12, '0'));
		}

		private static ColorDefinition HalfAbsenceDefinition()
		{
			int transparent = Color.Transparent.ToArgb();
			return new ColorDefinition(new ColorDefinitionData
			{
				Id = ColorGuid(HalfAbsenceColorType),
				Type = HalfAbsenceColorType,
				TypeDescription = "Halber Tag",
				ShortCode = "½",
				AdminBackColor = Color.White.ToArgb(),
				AdminForeColor = transparent,
				AdminBorderColor = transparent,
				AdminBookingBackColor = Color.White.ToArgb(),
				AdminBookingForeColor = transparent,
				AdminBookingBorderColor = transparent,
				AdminReportBackColor = Color.White.ToArgb(),
				AdminReportForeColor = transparent,
				AdminReportBorderColor = transparent,
				WebBackColor = Color.White.ToArgb(),
				WebForeColor = transparent,
				WebBorderColor = transparent
			}, ColorWorkFreePosition);
		}

		#endregion
	}
}
