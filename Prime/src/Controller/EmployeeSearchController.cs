using Prime.Client.Caching;
using Prime.Common;
using Prime.DataObjects;
using System.Collections.Generic;
using System.Linq;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Searches the cached employees or departments for FormSearchDepartmentOrEmployee. Each call
    /// replaces EmployeeResults. In department mode the last name field holds the department name,
    /// and each hit is an employee record that only carries the department's id, so the form
    /// shows one row per department.
    /// </summary>
    public class EmployeeSearchController
    {
        public EmployeeSearchController()
        {
            EmployeeResults = new List<EmployeeData>();
        }

        public List<EmployeeData> EmployeeResults { get; private set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ShortCode { get; set; }
        public string UserName { get; set; }
        public SearchActive SearchActive { get; set; }
        public DepartmentOrEmployeeSearchType SearchType { get; set; }

        public void Search()
        {
            Search(CacheManager.Instance.EmployeeCache.GetAll(), CacheManager.Instance.DepartmentCache.GetAll());
        }

        /// <summary>
        /// Case-insensitive substring match; every field that is filled must match, empty fields
        /// match everything. Results are sorted by name.
        /// </summary>
        public void Search(IEnumerable<EmployeeData> employees, IEnumerable<DepartmentData> departments)
        {
            if (SearchType == DepartmentOrEmployeeSearchType.Employee)
            {
                EmployeeResults = employees
                    .Where(e => Matches(e.LastName, LastName) && Matches(e.FirstName, FirstName) && Matches(e.PositionCode, ShortCode) && Matches(e.UserName, UserName))
                    .Where(e => IsWanted(e.ItemActive))
                    .OrderBy(e => e.LastName).ThenBy(e => e.FirstName).ToList();
            }
            else
            {
                EmployeeResults = departments
                    .Where(d => !d.IsHidden && Matches(d.Name, LastName) && IsWanted(d.IsAktiv))
                    .OrderBy(d => d.Name)
                    .Select(d => new EmployeeData { DepartmentId = d.Id }).ToList();
            }
        }

        private bool IsWanted(bool active)
        {
            return SearchActive == SearchActive.Both || (active ? SearchActive == SearchActive.Active : SearchActive == SearchActive.Inactive);
        }

        private static bool Matches(string value, string criterion)
        {
            return string.IsNullOrEmpty(criterion) || (value ?? string.Empty).ToLower().Contains(criterion.ToLower());
        }
    }
}
