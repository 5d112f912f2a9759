using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Client.Caching.BaseCaches;
using Prime.Client.WebService;
using Prime.Data.Reference;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Caching
{
	/// <summary>
	/// The structures of what the logged-in user may see and edit, built from the caches and the
	/// user's rights on first use and built again after anything they depend on changed.
	/// </summary>
	public partial class CacheManager
	{
		private readonly object structureLock = new object();
		private TreeStructureDescriptionData adminStructure;
		private TreeStructureDescriptionData reportStructure;

		/// <summary>
		/// The report types with the setting that decides which employees the user sees in them
		/// (0 by privilege, 1 all, 2 own branch, 3 own department, 4 only himself).
		/// </summary>
		private static readonly Dictionary<string, Func<Employee, int>> ReportVisibleEmployees = new Dictionary<string, Func<Employee, int>>
		{
			{ "EmployeeReport", e => e.EmployeeReportVisibleEmployees },
			{ "TimeRecordSummary", e => e.BookingOverViewVisibleEmployees },
			{ "TimeRecordReport", e => e.BookingReportVisibleEmployees },
			{ "TimeRecordAccounting", e => e.AccountingVisibleEmployees },
			{ "AbsenceReport", e => e.AbsenceReportVisibleEmployees },
			{ "ResourceReport", e => e.RessourceOverviewReportVisibleEmployees },
			{ "OrganisationReport", e => e.OrganisationReportVisibleEmployees },
			{ "PlanReport", e => e.PlanReportVisibleEmployees },
			{ "Assignments", e => e.AssignmentsVisibleEmployees }
		};

		/// <summary>
		/// Categories, customers and projects the user may create or edit in (the project tree of
		/// the main window): all where he has the create right, else those he is responsible for.
		/// </summary>
		public TreeStructureDescriptionData AdminStructure
		{
			get
			{
				lock (structureLock)
				{
					return adminStructure ?? (adminStructure = BuildAdminStructure());
				}
			}
		}

		/// <summary>
		/// What the reports show: the full project structure (responsible = true) beside the part
		/// the user is responsible for (false), and per report type the branches, departments and
		/// employees he may see; the empty report type holds the whole organisation.
		/// </summary>
		public TreeStructureDescriptionData ReportStructure
		{
			get
			{
				lock (structureLock)
				{
					return reportStructure ?? (reportStructure = BuildReportStructure());
				}
			}
		}

		/// <summary>
		/// Forgets both structures after a change of the project structure settings; with
		/// rebuildNow they are built again at once instead of on their next use.
		/// </summary>
		public void UpdateStructureDescriptions(bool rebuildNow)
		{
			ResetStructures();
			if (rebuildNow)
			{
				lock (structureLock)
				{
					adminStructure = BuildAdminStructure();
					reportStructure = BuildReportStructure();
				}
			}
		}

		private void ResetStructures()
		{
			lock (structureLock)
			{
				adminStructure = null;
				reportStructure = null;
			}
		}

		private TreeStructureDescriptionData BuildAdminStructure()
		{
			var structure = new TreeStructureDescriptionData();
			var projects = ProjectCache.GetAll();
			List<int> responsibleProjects;
			List<int> responsibleCustomers;
			GetResponsibilities(projects, out responsibleProjects, out responsibleCustomers);

			var privileges = UserInfo.Privileges;
			structure.UpdateAdminStructure(CategoryCache.GetAll(), CustomerCache.GetAll(), projects,
				privileges.CreateCustomers, privileges.CreateProjects, privileges.EditCustomers, privileges.EditProjects,
				responsibleProjects, responsibleCustomers);
			return structure;
		}

		private TreeStructureDescriptionData BuildReportStructure()
		{
			var structure = new TreeStructureDescriptionData();
			var categories = CategoryCache.GetAll();
			var customers = CustomerCache.GetAll();
			var projects = ProjectCache.GetAll();
			List<int> responsibleProjects;
			List<int> responsibleCustomers;
			GetResponsibilities(projects, out responsibleProjects, out responsibleCustomers);
			structure.ApplyProjectStructure(true, categories, customers, projects, responsibleCustomers, responsibleProjects);
			structure.ApplyProjectStructure(false, categories, customers, projects, responsibleCustomers, responsibleProjects);

			var branches = BranchCache.GetAll();
			var departments = DepartmentCache.GetAll();
			var employees = EmployeeCache.GetAll();
			EmployeeData user = UserInfo.IsAdmin ? null : EmployeeCache.Get(UserInfo.Id);
			DepartmentData department = user != null ? DepartmentCache.Get(user.DepartmentId) : null;
			BranchData branch = department != null ? BranchCache.Get(department.BranchId) : null;
			var privileges = UserInfo.IsAdmin ? new List<EmployeePrivilegeAssignmentData>() : EmployeePrivilegeAssignmentBaseCache.Instance.Get1(UserInfo.Id);

			foreach (var report in ReportVisibleEmployees)
			{
				int state = UserInfo.IsAdmin ? 1 : report.Value(UserInfo);
				// A state that needs the user's own branch, department or employee record falls
				// back to the privilege list when that record is missing.
				if ((state == 2 && branch == null) || (state == 3 && department == null) || (state == 4 && user == null))
				{
					state = 0;
				}
				structure.ApplyOrgaStructure(report.Key, state, branches, departments, employees, user, department, branch, privileges);
			}
			structure.ApplyOrgaStructure(string.Empty, 1, branches, departments, employees, user, department, branch, privileges);
			return structure;
		}

		/// <summary>
		/// Whether the employee is one of the project's responsible employees.
		/// </summary>
		public bool IsEmployeeResponsibleForProject(int employeeId, int? projectId)
		{
			return projectId.HasValue && IsResponsible(GetResponsibleEmployees(), employeeId, projectId.Value);
		}

		/// <summary>
		/// Whether the employee is responsible for the customer's hidden project, which stands for
		/// the customer itself.
		/// </summary>
		public bool IsEmployeeResponsibleForCustomer(int employeeId, int? customerId)
		{
			if (!customerId.HasValue)
			{
				return false;
			}
			var responsibles = GetResponsibleEmployees();
			return ProjectCache.GetAll().Any(p => p.IsHidden && p.CustomerId == customerId.Value && IsResponsible(responsibles, employeeId, p.Id));
		}

		/// <summary>
		/// Each project's responsible employees, as the server holds them.
		/// </summary>
		private static Dictionary<int, List<int>> GetResponsibleEmployees()
		{
			return WebServiceCache.ProjectService.GetAllResponsibleEmployees() ?? new Dictionary<int, List<int>>();
		}

		private static bool IsResponsible(Dictionary<int, List<int>> responsibles, int employeeId, int projectId)
		{
			List<int> employees;
			return responsibles.TryGetValue(projectId, out employees) && employees != null && employees.Contains(employeeId);
		}

		/// <summary>
		/// The projects the user is responsible for (ProjectService.GetAllResponsibleEmployees maps
		/// each project to its responsible employees), and the customers whose hidden project -
		/// which stands for the customer itself - is among them.
		/// </summary>
		private void GetResponsibilities(List<ProjectData> projects, out List<int> responsibleProjects, out List<int> responsibleCustomers)
		{
			responsibleProjects = new List<int>();
			responsibleCustomers = new List<int>();
			var responsibles = GetResponsibleEmployees();
			foreach (var project in projects)
			{
				if (!IsResponsible(responsibles, UserInfo.Id, project.Id))
				{
					continue;
				}
				responsibleProjects.Add(project.Id);
				if (project.IsHidden && !responsibleCustomers.Contains(project.CustomerId))
				{
					responsibleCustomers.Add(project.CustomerId);
				}
			}
		}
	}
}
