using Prime.Client.Caching;
using Prime.Client.Caching.BaseCaches;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Finds what deactivating (or activating) a branch, department or employee touches, for
    /// FormDisableEmployee: the projects the employees concerned are assigned to, and those among
    /// them with an automatically calculated task the employees are assigned to.
    /// </summary>
    public class DisableEmployeeController
    {
        private readonly bool activate;
        private readonly int? branchId;
        private readonly int? departmentId;
        private readonly int? employeeId;

        public DisableEmployeeController(bool activate, int? branchId, int? departmentId, int? employeeId)
        {
            this.activate = activate;
            this.branchId = branchId;
            this.departmentId = departmentId;
            this.employeeId = employeeId;
            Projects = new List<Project>();
            ProjectsWithAutoCalc = new List<Project>();
        }

        public List<Project> Projects { get; private set; }

        public List<Project> ProjectsWithAutoCalc { get; private set; }

        /// <summary>
        /// The employee, or all employees of the department, or of every department of the branch.
        /// </summary>
        public List<int> EmployeeIds
        {
            get
            {
                if (employeeId.HasValue)
                    return new List<int> { employeeId.Value };
                var departmentIds = departmentId.HasValue ? new List<int> { departmentId.Value }
                    : branchId.HasValue ? CacheManager.Instance.DepartmentCache.GetDictionary1(branchId.Value).Keys.ToList() : new List<int>();
                return departmentIds.SelectMany(id => CacheManager.Instance.EmployeeCache.GetDictionary1(id).Keys).Distinct().ToList();
            }
        }

        /// <summary>
        /// Only projects in the state the change affects count: active ones when deactivating,
        /// inactive ones when activating.
        /// </summary>
        public void LoadData()
        {
            var projectIds = new HashSet<int>();
            var autoCalcProjectIds = new HashSet<int>();
            foreach (int id in EmployeeIds)
            {
                foreach (ProjectRefEmployeeData assignment in CacheManager.Instance.ProjectRefEmployeeCache.GetDictionary2(id).Values)
                    projectIds.Add(assignment.ProjektId);
                foreach (TaskRefEmployeeData taskAssignment in TaskRefEmployeeBaseCache.Instance.GetDictionary2(id).Values)
                {
                    ProjectTaskData task = CacheManager.Instance.ProjectTaskCache.Get(taskAssignment.TaskGuid);
                    if (task != null && task.AutoCalc == (short)DefaultableBooleans.True)
                        autoCalcProjectIds.Add(task.ProjectId);
                }
            }
            Projects = ToProjects(projectIds);
            ProjectsWithAutoCalc = ToProjects(autoCalcProjectIds);
        }

        private List<Project> ToProjects(IEnumerable<int> projectIds)
        {
            var settings = CacheManager.Instance.PrimeSettings.GetInternalData();
            return projectIds.Select(id => CacheManager.Instance.ProjectCache.Get(id))
                .Where(p => p != null && !p.IsHidden && p.IsActive != activate)
                .OrderBy(p => p.Name)
                .Select(p => new Project(p, settings)).ToList();
        }
    }
}
