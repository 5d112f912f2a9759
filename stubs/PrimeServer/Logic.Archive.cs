// Stand-in for the Prime application server, written from this repository's callers (ArchiveSettingsController,
// DayController, TravelCostSettingsController, TravelCostsExportControl): the archive of time records and the travel
// cost reference data and export.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Prime.Common.TravelCosts;
using Prime.DataObjects;
using Prime.Messaging;

namespace PrimeServer
{
    public partial class Logic
    {
        // --- archive: records before ArchiveSettingsData.Current (DayController: "days before this date are archived")
        // are kept as ZeitEintragArchivData. The client moves the limit one day per call: archiving or restoring a day
        // makes it the limit and moves the records before it into the archive, those from it on back. A moved record
        // keeps its id unless another has taken it meanwhile. Planned and ScheduleDate are the saved schedule.

        ArchiveSettingsData Archive
        {
            get { return store.Single<ArchiveSettingsData>() ?? (ArchiveSettingsData)store.Insert(new ArchiveSettingsData()); }
        }

        public ArchiveSettingsData ArchiveSettingsService_ArchiveSettingsGet()
        {
            return Archive;
        }

        public int ArchiveSettingsService_ArchiveSettingsUpdate(DateTime newArchiveDate, DateTime scheduleDate)
        {
            Archive.Planned = newArchiveDate;
            Archive.ScheduleDate = scheduleDate;
            return ArchiveSettingsService_ArchiveSettingsGetAffectedRecords(newArchiveDate);
        }

        public void ArchiveSettingsService_ArchiveSettingsDeleteSchedule()
        {
            Archive.Planned = null;
            Archive.ScheduleDate = null;
        }

        /// <summary>How many records a move of the limit to the date would archive or restore.</summary>
        public int ArchiveSettingsService_ArchiveSettingsGetAffectedRecords(DateTime newArchiveDate)
        {
            var current = Archive.Current;
            return current == null || newArchiveDate.Date > current.Value.Date
                ? store.All<ZeitEintragData>().Count(z => z.Datum.Date < newArchiveDate.Date)
                : store.All<ZeitEintragArchivData>().Count(z => z.Datum.Date >= newArchiveDate.Date);
        }

        public DateTime ArchiveSettingsService_ArchiveGetMinTimeRecordDate()
        {
            var records = store.All<ZeitEintragData>();
            return records.Count == 0 ? DateTime.Today : records.Min(z => z.Datum).Date;
        }

        /// <summary>False for a day that is not past: only past days are archived.</summary>
        public bool ArchiveSettingsService_ArchiveArchiveTimeRecords(DateTime newArchiveDate)
        {
            if (newArchiveDate.Date >= DateTime.Today) return false;
            foreach (var record in store.All<ZeitEintragData>().Where(z => z.Datum.Date < newArchiveDate.Date))
            {
                var archived = new ZeitEintragArchivData();
                CopyValues(record, archived);
                if (store.Find<ZeitEintragArchivData>(archived.Id) != null) archived.Id = 0;
                store.Remove(record);
                store.Insert(archived);
            }
            if (Archive.Current == null || Archive.Current.Value.Date < newArchiveDate.Date) Archive.Current = newArchiveDate.Date;
            return true;
        }

        public bool ArchiveSettingsService_ArchiveRestoreTimeRecords(DateTime newArchiveDate)
        {
            foreach (var archived in store.All<ZeitEintragArchivData>().Where(z => z.Datum.Date >= newArchiveDate.Date))
            {
                var record = new ZeitEintragData();
                CopyValues(archived, record);
                if (store.Find<ZeitEintragData>(record.Id) != null) record.Id = 0;
                store.Remove(archived);
                store.Insert(record);
            }
            if (Archive.Current != null && Archive.Current.Value.Date > newArchiveDate.Date) Archive.Current = newArchiveDate.Date;
            return true;
        }

        // --- travel costs

        public TravelReferenceMessage TravelCostsService_GetReferenceData()
        {
            return new TravelReferenceMessage { Catgories = store.All<TravelCategoryData>(), Countries = store.All<TravelCountryData>(), Vehicles = store.All<TravelVehicleData>() };
        }

        /// <summary>The categories, countries and vehicles that stored travels and their costs refer to (these can't be
        /// deleted in the settings).</summary>
        public UsedTravelReferenceMessage TravelCostsService_GetUsedReferenceData()
        {
            var costs = store.All<TravelCostData>();
            return new UsedTravelReferenceMessage
            {
                UsedCatgories = costs.Select(c => c.CategoryId).Distinct().ToList(),
                UsedCountries = store.All<TravelData>().Select(t => t.CountryId).Distinct().ToList(),
                UsedVehicles = costs.Where(c => c.VehicleId != null).Select(c => c.VehicleId.Value).Distinct().ToList()
            };
        }

        /// <summary>The export file's text (the client appends it to the chosen file): a header and one line per cost of
        /// each travel overlapping the period, separated by semicolons. Cancelled travels only withReiseStorno, cancelled
        /// costs only withBuchungsStorno, inactive or deleted employees only withDeletedEmployees; statusId -1 or null
        /// is any state.</summary>
        public string TravelCostsService_ExportTravels(DateTime fromDate, DateTime tillDate, bool withReiseStorno, bool withBuchungsStorno, bool withDeletedEmployees,
            int? statusId, int? branchId, int? departmentId, int? employeeId)
        {
            var culture = CultureInfo.GetCultureInfo("de-DE");
            var text = new StringBuilder("Reise;Personalnummer;Mitarbeiter;Von;Bis;Land;Status;Projekt;Buchungsdatum;Kategorie;Betrag;Steuer;Beschreibung\r\n");
            foreach (var travel in store.All<TravelData>().Where(t => t.DateFrom.Date <= tillDate.Date && t.DateTo.Date >= fromDate.Date
                && (statusId == null || statusId < 0 || t.StateId == statusId) && (withReiseStorno || t.StateId != (int)TravelCostStates.Canceled)).OrderBy(t => t.Number))
            {
                var employee = travel.EmployeeId == null ? null : store.Find<EmployeeData>(travel.EmployeeId.Value);
                var department = employee == null ? null : store.Find<DepartmentData>(employee.AbteilungId);
                if ((!withDeletedEmployees && (employee == null || !employee.IsAktiv)) || (employeeId != null && travel.EmployeeId != employeeId)
                    || (departmentId != null && employee?.AbteilungId != departmentId) || (branchId != null && department?.FilialeId != branchId))
                    continue;
                var country = store.Find<TravelCountryData>(travel.CountryId);
                var project = travel.ProjectId == null ? null : store.Find<ProjectData>(travel.ProjectId.Value);
                foreach (var cost in store.All<TravelCostData>().Where(c => c.TravelId == travel.Id
                    && (withBuchungsStorno || (c.CanceledId == null && c.StateId != (int)TravelCostStates.Canceled))).OrderBy(c => c.BookingDate))
                {
                    var category = store.Find<TravelCategoryData>(cost.CategoryId);
                    text.Append(string.Join(";", new[]
                    {
                        travel.Number.ToString(culture), employee?.TravelMaterialNumber ?? employee?.Number, employee == null ? string.Empty : employee.Nachname + ", " + employee.Vorname,
                        travel.DateFrom.ToString("d", culture), travel.DateTo.ToString("d", culture), country?.Name, ((TravelCostStates)travel.StateId).ToString(),
                        project?.TravelProjectNumber ?? project?.Number, cost.BookingDate.ToString("d", culture), category?.Name,
                        cost.Amount.ToString("0.00", culture), cost.Tax.ToString("0.00", culture), (cost.Description ?? string.Empty).Replace(';', ',').Replace("\r", " ").Replace("\n", " ")
                    })).Append("\r\n");
                }
            }
            return text.ToString();
        }
    }
}
