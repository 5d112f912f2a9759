/*
 * Builds an Excel organisation report with up to four sheets: branches, departments, employees and
 * activity-type assignments. Initialize must run first, since it stores the cache manager and
 * employee service and loads activity types and the current user. LoadCommonData then sets the
 * report's employee, settings and privileges from those. CreateReport records which sheets to
 * show, refreshes the branch, department and employee caches, builds the columns and sheets, loads
 * only the employee settings and privileges the visible columns need, and hands id lists to the
 * sheets. During generation GetExcelRowValue turns each row id back into cell values from the
 * loaded dictionaries, writing "K.A." where a lookup finds nothing.
 */
namespace Prime.GenericReporting.Controller
{
	using System;
	using System.Collections.Generic;

	using Prime.CacheInterfaces;
	using Prime.Common;
	using Prime.DataObjects;
	using Prime.Entities;
	using Prime.GenericReporting.SpreadsheetGenerator;
	using Prime.Messaging.Binary;
	using Prime.ServiceContracts;

	using Employee = Prime.Entities.Employee;

	public class OrganisationReportController : BaseReportController
	{
		#region Fields

		private Dictionary<int, BranchData> branches;

		private Dictionary<int, DepartmentData> departments;

		private Dictionary<int, string> accountStates;

		private Dictionary<int, EmployeeData> employees;

		/// <summary>
		/// Web settings per employee id; filled only when a visible column belongs to the
		/// WebPrivilegeGroup option, otherwise left empty.
		/// </summary>
		private Dictionary<int, WebSettings> primeWebSettings;

		private Dictionary<int, List<EmployeePrivilegeAssignmentData>> employeePrivileges;

		/// <summary>
		/// Distinct (id, activity type guid) pairs for the assignment sheet; the id is an employee,
		/// department or branch id depending on which assignment column is visible.
		/// </summary>
		private List<KeyValuePair<int, Guid>> assignments;

		private Dictionary<int, EmployeeContractSettingsData> employeeContracts;

		private Dictionary<int, EmployeeHolidaySettingsData> employeeHolidays;

		private Dictionary<int, EmployeeWorkTimeSettingsData> employeeWorktimes;

		private IEmployeeService employeeService;

		private ICacheManager cacheManager;

		private Employee user;

		private bool showBranch;

		private bool showDepartment;

		private bool showEmployee;

		private Dictionary<int, FederalStateData> federalStates;

		private bool showAssignments;

		private Dictionary<Guid, ActivityTypeData> activityType;

		#endregion Fields

		#region Methods

		/// <summary>
		/// Order matters: the show flags are set before the sheets are built, and the sheets must
		/// exist before their Entities are assigned. Each id list becomes the row set of its sheet.
		/// </summary>
		public void CreateReport(
			bool showAssignments,
			bool doShowBranch,
			bool doShowDepartment,
			bool doShowEmployee,
			List<int> toLoadBranches,
			List<int> toLoadDepartments,
			List<int> toLoadEmployees,
			Dictionary<int, string> initializedAccountStates)
		{
			this.showBranch = doShowBranch;
			this.showDepartment = doShowDepartment;
			this.showEmployee = doShowEmployee;
			this.showAssignments = showAssignments;

			// Caches are refreshed before their dictionaries are taken, so the report reads
			// current data.
			this.cacheManager.BranchCache.Refresh();
			this.cacheManager.DepartmentCache.Refresh();
			this.cacheManager.EmployeeCache.Refresh();

			this.branches = this.cacheManager.BranchCache.GetDictionary();
			this.departments = this.cacheManager.DepartmentCache.GetDictionary();
			// The employee sheet and the assignment grouping both read the employees.
			this.employees = this.cacheManager.EmployeeCache.GetDictionary();
			this.accountStates = initializedAccountStates;

			// Builds Columns and Sheets from the flags just set; the column checks below read
			// Columns, so this call must come first.
			this.CreateExcelOrganisationReportColumnsByTemplate(false);

			if (this.showEmployee)
			{
				var needsPrimeWebSettings = false;
				// Web settings are fetched only if at least one visible column has the
				// WebPrivilegeGroup parent, which spares the service call otherwise.
				foreach (var reportColumnTemplateView in Columns)
				{
					if (reportColumnTemplateView.Value.ExcelVisible && reportColumnTemplateView.Value.OptionParent == "WebPrivilegeGroup")
					{
						needsPrimeWebSettings = true;
						break;
					}
				}

				this.primeWebSettings = new Dictionary<int, WebSettings>();
				if (needsPrimeWebSettings)
				{
					var webSettings = this.employeeService.GetWebSettingsByList(toLoadEmployees);
					foreach (var webSetting in webSettings)
					{
						// A setting without an employee id is stored under -1; Add throws if two
						// settings share a key.
						this.primeWebSettings.Add(webSetting.EmployeeId ?? -1, new WebSettings(webSetting));
					}
				}

				// Holiday settings are loaded for the current calendar year, contracts and work
				// times for the current moment. Each list becomes a dictionary by employee id, so
				// it may hold at most one entry per employee, as Add throws on a repeated key.
				var employeeHolidaySettingsList = (List<EmployeeHolidaySettingsData>)this.employeeService.GetAllCurrentEmployeeHolidaySettingsByList(toLoadEmployees, DateTime.Now.Year);
				this.employeeHolidays = new Dictionary<int, EmployeeHolidaySettingsData>();
				foreach (var tmp in employeeHolidaySettingsList)
				{
					this.employeeHolidays.Add(tmp.EmployeeId, tmp);
				}

				var employeeContractSettingsList = (List<EmployeeContractSettingsData>)this.employeeService.GetAllCurrentEmployeeContractSettingsByList(toLoadEmployees, DateTime.Now);
				this.employeeContracts = new Dictionary<int, EmployeeContractSettingsData>();
				foreach (var tmp in employeeContractSettingsList)
				{
					this.employeeContracts.Add(tmp.EmployeeId, tmp);
				}

				var employeeWorkTimeSettingsList = (List<EmployeeWorkTimeSettingsData>)this.employeeService.GetAllCurrentEmployeeWorkTimeSettingsByList(toLoadEmployees, DateTime.Now);
				this.employeeWorktimes = new Dictionary<int, EmployeeWorkTimeSettingsData>();
				foreach (var tmp in employeeWorkTimeSettingsList)
				{
					this.employeeWorktimes.Add(tmp.EmployeeId, tmp);
				}

				// Privileges are loaded only when a column listing visible or impersonable
				// employees is shown; otherwise GetEmployeeValue gives every employee an empty
				// list.
				this.employeePrivileges = new Dictionary<int, List<EmployeePrivilegeAssignmentData>>();
				if (Columns["EmployeePlanReportVisibleEmployees"].ExcelVisible
					|| Columns["EmployeeOrganisationReportVisibleEmployees"].ExcelVisible
					|| Columns["EmployeeRessourceOverviewReportVisibleEmployees"].ExcelVisible
					|| Columns["EmployeeAbsenceReportVisibleEmployees"].ExcelVisible
					|| Columns["EmployeeBookingOverViewVisibleEmployees"].ExcelVisible
					|| Columns["ImpersonateUsers"].ExcelVisible
					|| Columns["WebGlobalAbsenceUsers"].ExcelVisible
					|| Columns["BookingReportVisibleEmployees"].ExcelVisible
					|| Columns["AccoutingVisibleEmployees"].ExcelVisible)
				{
					var employeePrivilegeAssignments = this.employeeService.GetPrivilegesByList(toLoadEmployees);
					// Groups the flat assignment list by employee id, creating the list on the
					// first sight of an id.
					foreach (var employeePrivilege in employeePrivilegeAssignments)
					{
						if (!this.employeePrivileges.ContainsKey(employeePrivilege.EmployeeId))
						{
							this.employeePrivileges.Add(employeePrivilege.EmployeeId, new List<EmployeePrivilegeAssignmentData>());
						}

						this.employeePrivileges[employeePrivilege.EmployeeId].Add(employeePrivilege);
					}
				}
			}

			if (showAssignments)
			{
				var incomingAssignmentData = this.employeeService.GetAssignmentsByList(toLoadEmployees, this.OptionActive("ShowActiveActivity"), this.OptionActive("ShowInActiveActivity"));

				this.assignments = new List<KeyValuePair<int, Guid>>();
				foreach (var data in incomingAssignmentData)
				{
					// The grouping level follows the most detailed visible assignment column:
					// employee, else department, else branch via the employee's department.
					// Example: two employees of department 7 both assigned activity type A, with
					// the employee column hidden and the department column shown, give the single
					// pair (7, A).
					int getId;
					if (this.Columns["AssignmentEmployee"].ExcelVisible)
					{
						getId = data.EmployeeId;
					}
					else if (this.Columns["AssignmentDepartment"].ExcelVisible)
					{
						getId = this.employees[data.EmployeeId].DepartmentId;
					}
					else
					{
						getId = this.departments[this.employees[data.EmployeeId].DepartmentId].FilialeId;
					}

					// List.Contains compares pairs by value, so repeated pairs are dropped; each
					// check scans the whole list.
					if (!this.assignments.Contains(new KeyValuePair<int, Guid>(getId, data.ActivityTypeGuid)))
					{
						this.assignments.Add(new KeyValuePair<int, Guid>(getId, data.ActivityTypeGuid));
					}
				}

				this.Sheets["Assignments"].Entities = this.assignments;
			}

			if (doShowBranch)
			{
				this.Sheets["Branches"].Entities = toLoadBranches;
			}

			if (doShowDepartment)
			{
				this.Sheets["Departments"].Entities = toLoadDepartments;
			}

			if (doShowEmployee)
			{
				this.Sheets["Employees"].Entities = toLoadEmployees;
			}

			// Picks the first shown sheet whose initial-sheet option is active, in the order
			// branches, departments, employees, assignments; if none matches, the first shown
			// sheet in that order. Example: branches and departments hidden, employees shown with
			// InitialSheetEmployee active gives the Mitarbeiter sheet.
			this.ToBeActivatedSheet = showBranch && this.OptionActive("InitialSheetBranch")
				? this.Sheets["Branches"].Title
				: showDepartment && this.OptionActive("InitialSheetDepartment")
					? this.Sheets["Departments"].Title
					: showEmployee && this.OptionActive("InitialSheetEmployee")
						? this.Sheets["Employees"].Title
						: this.showAssignments && this.OptionActive("InitialSheetAssignment")
							? this.Sheets["Assignments"].Title
							: showBranch
								? this.Sheets["Branches"].Title
								: showDepartment ? this.Sheets["Departments"].Title : showEmployee ? this.Sheets["Employees"].Title : this.Sheets["Assignments"].Title;
			this.CreateReport(true);
			this.FinalizeAndShow();
		}

		/// <summary>
		/// Must run before LoadCommonData and CreateReport, which read the cache manager, service
		/// and user stored here.
		/// </summary>
		public void Initialize(ICacheManager initializedCacheManager, IEmployeeService initializedEmployeeService)
		{
			this.cacheManager = initializedCacheManager;
			this.employeeService = initializedEmployeeService;

			this.activityType = this.cacheManager.ActivityTypeCache.GetDictionary();
			this.federalStates = this.cacheManager.FederalStateCache.GetDictionary();
			this.user = this.cacheManager.UserInfo;
		}

		public void LoadCommonData(Employee employee)
		{
			this.Employee = employee;
			this.PrimeSettings = this.cacheManager.PrimeSettings;
			this.EmployeePrivileges = this.user.Privileges;
			this.DeterminePrivileges();
		}

		/// <summary>
		/// Recreates Sheets from scratch with only the sheets whose show flag is set; the keys
		/// added here are the ones CreateReport indexes afterwards.
		/// </summary>
		public void CreateExcelOrganisationReportColumnsByTemplate(bool reapplyTemplate)
		{
			CreateColumnsFromTemplate(reapplyTemplate);

			Sheets = new Dictionary<string, BaseReportSheet>();
			if (showBranch)
			{
				Sheets.Add("Branches", new BaseReportSheet { Name = "Branches", Title = "Filialen", Description = "Filialen", FirstActiveSheet = OptionActive("InitialSheetBranch"), IsVisible = showBranch, CreatePivot = false, AddChart = false, ChartType = -1, ChartFontSize = -1 });
			}

			if (showDepartment)
			{
				Sheets.Add("Departments", new BaseReportSheet { Name = "Departments", Title = "Abteilungen", Description = "Abteilungen", FirstActiveSheet = OptionActive("InitialSheetDepartment"), IsVisible = showDepartment, CreatePivot = false, AddChart = false, ChartType = -1, ChartFontSize = -1 });
			}

			if (showEmployee)
			{
				Sheets.Add("Employees", new BaseReportSheet { Name = "Employees", Title = "Mitarbeiter", Description = "Mitarbeiter", FirstActiveSheet = OptionActive("InitialSheetEmployee"), IsVisible = showEmployee, CreatePivot = false, AddChart = false, ChartType = -1, ChartFontSize = -1 });
			}

			if (showAssignments)
			{
				Sheets.Add("Assignments", new BaseReportSheet { Name = "Assignments", Title = "Leistungsaartenzuweisungen", Description = "Leistungsaartenzuweisungen", FirstActiveSheet = OptionActive("InitialSheetBranch"), IsVisible = showAssignments, CreatePivot = false, AddChart = false, ChartType = -1, ChartFontSize = -1 });
			}
		}

		/// <summary>
		/// Rows are ids: branch, department or employee ids on their sheets and (id, activity type)
		/// pairs on the assignment sheet, whose id is an employee, department or branch id as the
		/// assignments were grouped. Employee values come from EmployeeDataRetriever with the
		/// loaded settings, privileges and web settings; branch, department and activity type values
		/// are the data object's field named by the column.
		/// </summary>
		public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
		{
			if (data is int)
			{
				var id = (int)data;
				switch (column.ExcelSheetName)
				{
					case "Branches":
						// Ids missing from the cache render as "K.A." instead of throwing.
						return this.branches.ContainsKey(id) ? base.GetExcelRowValue(column, this.branches[id]) : "K.A.";
					case "Departments":
						return this.departments.ContainsKey(id) ? base.GetExcelRowValue(column, this.departments[id]) : "K.A.";
					case "Employees":
						// A column's SourceField, when set, names the employee value; otherwise
						// the column name does.
						return this.GetEmployeeValue(string.IsNullOrEmpty(column.SourceField) ? column.Name : column.SourceField, id);
				}
			}

			if (data is KeyValuePair<int, Guid>)
			{
				var assignment = (KeyValuePair<int, Guid>)data;
				switch (column.Name)
				{
					case "AssignmentEmployee":
						// The key is an employee id here, because the visible employee column
						// drove the grouping.
						return this.GetEmployeeValue(this.GetEmployeeNameKey(), assignment.Key);
					case "AssignmentDepartment":
						// The id is an employee id while employees are listed, else a department id.
						return this.Columns["AssignmentEmployee"].ExcelVisible
							? (this.departments.ContainsKey(this.employees[assignment.Key].DepartmentId) ? this.departments[this.employees[assignment.Key].DepartmentId].Name : "K.A.")
							: (this.departments.ContainsKey(assignment.Key) ? this.departments[assignment.Key].Name : "K.A.");
					case "AssignmentBranch":
						// Resolves the branch the same way the grouping in CreateReport chose the
						// id: through the employee's department, through the department, or the
						// key itself as a branch id. A missing department yields -1.
						var branchId = this.Columns["AssignmentEmployee"].ExcelVisible
							? (this.departments.ContainsKey(this.employees[assignment.Key].DepartmentId) ? this.departments[this.employees[assignment.Key].DepartmentId].FilialeId : -1)
							: this.Columns["AssignmentDepartment"].ExcelVisible
								? (this.departments.ContainsKey(assignment.Key) ? this.departments[assignment.Key].FilialeId : -1)
								: assignment.Key;
						return this.branches.ContainsKey(branchId) ? this.branches[branchId].Name : "K.A.";
					default:
						return this.activityType.ContainsKey(assignment.Value) ? base.GetExcelRowValue(column, this.activityType[assignment.Value]) : "K.A.";
				}
			}

			return base.GetExcelRowValue(column, data);
		}

		/// <summary>
		/// Returns "K.A." for unknown ids; otherwise passes the employee with the dictionaries
		/// loaded in CreateReport, substituting empty web settings and an empty privilege list for
		/// employees without entries.
		/// </summary>
		private object GetEmployeeValue(string key, int employeeId)
		{
			if (!this.employees.ContainsKey(employeeId))
			{
				return "K.A.";
			}

			return EmployeeDataRetriever.GetDataByString(
				key,
				this.GetEmployeeNameKey(),
				this.PrimeSettings,
				null,
				this.employees[employeeId],
				this.primeWebSettings.ContainsKey(employeeId) ? this.primeWebSettings[employeeId] : new WebSettings(),
				this.employees,
				this.cacheManager.GetEmployeeDescription,
				this.employeePrivileges.ContainsKey(employeeId) ? this.employeePrivileges[employeeId] : new List<EmployeePrivilegeAssignmentData>(),
				this.activityType,
				this.accountStates,
				true,
				this.employeeContracts,
				this.employeeHolidays,
				this.employeeWorktimes);
		}

		/// <summary>
		/// Returns the first active name format in the order name-surname, surname-name, short
		/// code, user name, and an empty string when none is active.
		/// </summary>
		public string GetEmployeeNameKey()
		{
			if (this.OptionActive("EmployeeNameSurname"))
			{
				return "EmployeeNameSurname";
			}

			if (this.OptionActive("EmployeeSurnameName"))
			{
				return "EmployeeSurnameName";
			}

			if (this.OptionActive("EmployeeShortCode"))
			{
				return "EmployeeShortCode";
			}

			if (this.OptionActive("EmployeeUserName"))
			{
				return "EmployeeUserName";
			}

			return string.Empty;
		}

		#endregion Methods
	}
}
