// Stand-in for the Prime application server, written from this repository's callers (Prime.Common's EmployeeController and
// PrimeSettingsController, the client's employee, privilege, contract and settings dialogs, the main window's (de)activation,
// Prime.GenericReporting's organisation report): the employee's settings, privilege templates, travel cost approvers, web settings.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common.TravelCosts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        // --- settings of one employee, kept as rows with EmployeeId (saved with the employee's update request)

        public BinarySerializableList<EmployeeContractSettingsData> EmployeeService_GetEmployeeContractSettings(int id)
        {
            return store.All<EmployeeContractSettingsData>().Where(s => s.EmployeeId == id).ToList();
        }

        public BinarySerializableList<EmployeeHolidaySettingsData> EmployeeService_GetEmployeeHolidaySettings(int employeeId)
        {
            return store.All<EmployeeHolidaySettingsData>().Where(s => s.EmployeeId == employeeId).ToList();
        }

        public BinarySerializableList<EmployeeWorkTimeSettingsData> EmployeeService_GetEmployeeWorkTimeSettings(int id)
        {
            return store.All<EmployeeWorkTimeSettingsData>().Where(s => s.EmployeeId == id).ToList();
        }

        /// <summary>The privileges the employee holds over other employees (DestinationEmployeeId).</summary>
        public BinarySerializableList<EmployeePrivilegeAssignmentData> EmployeeService_GetEmployeePrivilegeAssignments(int employeeId)
        {
            return store.All<EmployeePrivilegeAssignmentData>().Where(a => a.EmployeeId == employeeId).ToList();
        }

        public EmployeeWorkTimesData EmployeeService_GetEmployeeWorkTimesByEmployeeId(int id)
        {
            return store.All<EmployeeWorkTimesData>().FirstOrDefault(w => w.EmployeeId == id);
        }

        // --- the settings in force: contract and work time by the latest ValidFrom up to the date, holidays by year

        public BinarySerializableList<EmployeeContractSettingsData> EmployeeService_GetAllCurrentEmployeeContractSettingsByList(BinarySerializableListBase<int> employees, DateTime from)
        {
            return Current(store.All<EmployeeContractSettingsData>(), employees, s => s.EmployeeId, s => s.ValidFrom <= from, s => s.ValidFrom);
        }

        public BinarySerializableList<EmployeeWorkTimeSettingsData> EmployeeService_GetAllCurrentEmployeeWorkTimeSettingsByList(BinarySerializableListBase<int> employees, DateTime from)
        {
            return Current(store.All<EmployeeWorkTimeSettingsData>(), employees, s => s.EmployeeId, s => s.ValidFrom <= from, s => s.ValidFrom);
        }

        public BinarySerializableList<EmployeeHolidaySettingsData> EmployeeService_GetAllCurrentEmployeeHolidaySettingsByList(BinarySerializableListBase<int> employees, int year)
        {
            return Current(store.All<EmployeeHolidaySettingsData>(), employees, s => s.EmployeeId, s => s.Year == year, s => DateTime.MinValue);
        }

        /// <summary>One row per listed employee: of the rows that apply, the one with the latest date.</summary>
        static List<T> Current<T>(List<T> rows, BinarySerializableListBase<int> employees, Func<T, int> employee, Func<T, bool> applies, Func<T, DateTime> date)
        {
            var wanted = new HashSet<int>(employees == null ? new List<int>() : (List<int>)employees);
            return rows.Where(r => wanted.Contains(employee(r)) && applies(r)).GroupBy(employee).Select(g => g.OrderByDescending(date).First()).ToList();
        }

        /// <summary>Assignments of activity types to the employees, those of active and/or inactive activity types.</summary>
        public BinarySerializableList<EmployeeActivityTypeAssignmentData> EmployeeService_GetAssignmentsByList(BinarySerializableListBase<int> toLoadEmployees, bool active, bool inactive)
        {
            var wanted = new HashSet<int>(toLoadEmployees == null ? new List<int>() : (List<int>)toLoadEmployees);
            var activityTypes = store.All<ActivityTypeData>().GroupBy(a => a.Guid).ToDictionary(g => g.Key, g => g.First().Active);
            return store.All<EmployeeActivityTypeAssignmentData>().Where(a => wanted.Contains(a.EmployeeId)
                && (activityTypes.TryGetValue(a.ActivityTypeGuid, out var isActive) && isActive ? active : inactive)).ToList();
        }

        /// <summary>True when another employee has the same first and last name (FormEmployee warns then).</summary>
        public bool EmployeeService_CheckName(int id, string firstName, string lastName)
        {
            return store.All<EmployeeData>().Any(e => e.Id != id && string.Equals(e.Vorname ?? "", firstName ?? "", StringComparison.OrdinalIgnoreCase)
                && string.Equals(e.Nachname ?? "", lastName ?? "", StringComparison.OrdinalIgnoreCase));
        }

        // --- privilege templates: global (MitarbeiterId null) or private to one employee

        public BinarySerializableList<EmployeePrivilegeTemplateData> EmployeeService_GetPrivilegeTemplates(int userid)
        {
            return store.All<EmployeePrivilegeTemplateData>().Where(t => t.MitarbeiterId == null || t.MitarbeiterId == userid).ToList();
        }

        public void EmployeeService_DeletePrivilegeTemplate(int templateId)
        {
            store.Delete(typeof(EmployeePrivilegeTemplateData), templateId);
        }

        // --- prices and costs of the employee's project assignments (FormEmployeeContractSetting: "alle Projektzuweisungen")

        public void EmployeeService_UpdatePrice1(int employeeId, decimal price2) { SetAssignments(employeeId, a => a.StundensatzIntern = price2); }

        public void EmployeeService_UpdatePrice2(int employeeId, decimal price2) { SetAssignments(employeeId, a => a.StundensatzExtern = price2); }

        public void EmployeeService_UpdateCost1(int employeeId, decimal price2) { SetAssignments(employeeId, a => a.Steuerselbstkosten = price2); }

        public void EmployeeService_UpdateCost2(int employeeId, decimal price2) { SetAssignments(employeeId, a => a.KumulierteKosten = price2); }

        void SetAssignments(int employeeId, Action<ProjectRefEmployeeData> set)
        {
            foreach (var assignment in store.All<ProjectRefEmployeeData>().Where(a => a.MitarbeiterId == employeeId)) set(assignment);
        }

        // --- travel costs: who confirms and who regulates the employee's travels, from the employees allowed to

        public TravelCostDetailsMessage EmployeeService_GetTravelCostsDetails(int id)
        {
            var active = store.All<EmployeeData>().Where(e => e.IsAktiv).ToList();
            return new TravelCostDetailsMessage(id)
            {
                TravelcostsCheckEmployeeData = store.All<TravelConfirmersData>().Where(t => t.EmployeeId == id).ToList(),
                TravelCostsRegulationEmployeeData = store.All<TravelRegulatorsData>().Where(t => t.EmployeeId == id).ToList(),
                ValidCheckEmployees = active.Where(e => e.CanConfirmTravels).ToList(),
                ValidRegulateEmployees = active.Where(e => e.CanRegulateTravels).ToList()
            };
        }

        /// <summary>The message holds the employee's whole lists: they replace the stored ones.</summary>
        public bool EmployeeService_UpdateTravelCostDetails(TravelCostDetailsMessage travelCostDetailsMessage)
        {
            var id = travelCostDetailsMessage.EmployeeId;
            foreach (var row in store.All<TravelConfirmersData>().Where(t => t.EmployeeId == id)) store.Remove(row);
            foreach (var row in store.All<TravelRegulatorsData>().Where(t => t.EmployeeId == id)) store.Remove(row);
            foreach (var row in travelCostDetailsMessage.TravelcostsCheckEmployeeData ?? new List<TravelConfirmersData>()) store.Insert(new TravelConfirmersData { EmployeeId = id, ConfirmerEmployeeId = row.ConfirmerEmployeeId });
            foreach (var row in travelCostDetailsMessage.TravelCostsRegulationEmployeeData ?? new List<TravelRegulatorsData>()) store.Insert(new TravelRegulatorsData { EmployeeId = id, RegulatorEmployeeId = row.RegulatorEmployeeId });
            return true;
        }

        /// <summary>
        /// Before a branch, department or employee is (de)activated: (employees concerned whose active state differs,
        /// they are assigned to projects in the state the change affects (active ones when deactivating), they are
        /// assigned to automatically calculated tasks of those projects), as FormDisableEmployee and
        /// DisableEmployeeController read them.
        /// </summary>
        public Tuple<bool, bool, bool> EmployeeService_MustUpdateEmployees(bool active, int? branchId, int? departmentId, int? employeeId)
        {
            var departments = new HashSet<int>(store.All<DepartmentData>().Where(d => d.Id == departmentId || (departmentId == null && d.FilialeId == branchId)).Select(d => d.Id));
            var employees = store.All<EmployeeData>().Where(e => employeeId != null ? e.Id == employeeId : departments.Contains(e.AbteilungId)).ToList();
            var ids = new HashSet<int>(employees.Select(e => e.Id));
            var projects = new HashSet<int>(store.All<ProjectRefEmployeeData>().Where(a => ids.Contains(a.MitarbeiterId)).Select(a => a.ProjektId)
                .Where(p => store.Find<ProjectData>(p) is ProjectData project && !project.IsHidden && project.IsActive != active));
            var tasks = store.All<ProjectTaskData>().Where(t => t.AutoCalc == 1 && projects.Contains(t.ProjectId)).Select(t => t.Guid).ToList();
            var autoCalc = store.All<TaskRefEmployeeData>().Any(a => ids.Contains(a.EmployeeId) && tasks.Contains(a.TaskGuid));
            return new Tuple<bool, bool, bool>(employees.Any(e => e.IsAktiv != active), projects.Count > 0, autoCalc);
        }

        // --- rest holidays: one row per employee and year

        public BinarySerializableList<EmployeeRestHolidaysData> EmployeeRestHolidaysService_GetAllByEmployeeIdList(BinarySerializableListBase<int> employeeId)
        {
            var wanted = new HashSet<int>(employeeId == null ? new List<int>() : (List<int>)employeeId);
            return store.All<EmployeeRestHolidaysData>().Where(r => wanted.Contains(r.EmployeeId)).ToList();
        }

        public void AbsenceService_SetRest(int employeeId, int year, decimal rest, string note)
        {
            var row = store.All<EmployeeRestHolidaysData>().FirstOrDefault(r => r.EmployeeId == employeeId && r.Year == year)
                ?? (EmployeeRestHolidaysData)store.Insert(new EmployeeRestHolidaysData { EmployeeId = employeeId, Year = year });
            row.Holiday = rest;
            row.Note = note;
        }

        // --- web settings: one row per employee, the default row without EmployeeId

        public WebSettingsData PrimeSettingsService_GetWebSettingsDefault()
        {
            return store.All<WebSettingsData>().FirstOrDefault(w => w.EmployeeId == null)
                ?? (WebSettingsData)store.Insert(new WebSettingsData());
        }

        /// <summary>An employee without own web settings gets a copy of the default (stored when saved).</summary>
        public WebSettingsData PrimeSettingsService_GetWebSettingsByEmployeeId(int employeeId)
        {
            var settings = store.All<WebSettingsData>().FirstOrDefault(w => w.EmployeeId == employeeId);
            if (settings != null) return settings;
            settings = (WebSettingsData)PrimeSettingsService_GetWebSettingsDefault().Clone();
            settings.Id = Guid.NewGuid();
            settings.EmployeeId = employeeId;
            return settings;
        }

        /// <summary>Stored by EmployeeId: a new employee's settings start as a copy of the default and must not replace it.</summary>
        public void PrimeSettingsService_UpdateWebSettings(WebSettingsData webSettings)
        {
            webSettings.Id = store.All<WebSettingsData>().FirstOrDefault(w => w.EmployeeId == webSettings.EmployeeId)?.Id ?? Guid.NewGuid();
            store.Update(webSettings);
        }

        public void PrimeSettingsService_ApplyDefaultsToAllEmployyes()
        {
            var defaults = PrimeSettingsService_GetWebSettingsDefault();
            foreach (var employee in store.All<EmployeeData>())
            {
                var settings = (WebSettingsData)defaults.Clone();
                settings.EmployeeId = employee.Id;
                PrimeSettingsService_UpdateWebSettings(settings);
            }
        }
    }
}
