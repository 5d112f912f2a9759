using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using System.Collections.Generic;
using System.Linq;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Holds the department FormDepartment edits, like BranchController does for a branch: a clone
    /// of the cached department, or a new one in the given branch, with the branches and the
    /// department's employees to choose from. Save inserts or updates it and updates the cache.
    /// </summary>
    public class DepartmentController
    {
        private readonly int? branchId;

        public DepartmentController(int? departmentId, int? branchId)
        {
            DepartmentId = departmentId;
            this.branchId = branchId;
            Department = new Department();
            Branches = new List<BranchData>();
            Employees = new List<EmployeeData>();
        }

        public Department Department { get; private set; }

        /// <summary>
        /// Null until a new department has been saved; then the id the server gave it.
        /// </summary>
        public int? DepartmentId { get; private set; }

        public List<BranchData> Branches { get; private set; }

        /// <summary>
        /// The active employees of the department, by name: the choice for head, deputy and the
        /// two who finish its booking days. A new department has none yet.
        /// </summary>
        public List<EmployeeData> Employees { get; private set; }

        public void LoadData()
        {
            Branches = CacheManager.Instance.BranchCache.GetAll().Where(b => !b.IsHidden).OrderBy(b => b.Bezeichnung).ToList();
            DepartmentData data = DepartmentId.HasValue ? CacheManager.Instance.DepartmentCache.Get(DepartmentId.Value) : null;
            if (data != null)
            {
                Department = new Department((DepartmentData)data.Clone());
                Employees = CacheManager.Instance.EmployeeCache.GetAll()
                    .Where(e => e.DepartmentId == data.Id && e.IsAktiv)
                    .OrderBy(e => e.Nachname).ThenBy(e => e.Vorname).ToList();
            }
            else
            {
                Department = new Department();
                Department.IsAktiv = true;
                Department.Bezeichnung = string.Empty;
                if (branchId.HasValue)
                    Department.FilialeId = branchId.Value;
                else if (Branches.Count > 0)
                    Department.FilialeId = Branches[0].Id;
                Employees = new List<EmployeeData>();
                Department.MarkAsNew();
            }
        }

        /// <summary>
        /// The same steps as BranchController.Save: CanInsert and Insert for a new department,
        /// CanUpdate and Update for an existing one.
        /// </summary>
        public InsertResultType Save()
        {
            if (Department.State == EntityState.New)
            {
                InsertResultType check = WebServiceCache.DepartmentService.CanInsert(Department.InternalData);
                if (check != InsertResultType.Success)
                    return check;
                DepartmentInsertResult response = WebServiceCache.DepartmentService.Insert(Department.InternalData);
                if (response.InsertionResult == InsertResultType.Success && response.NewDepartment != null)
                {
                    CacheManager.Instance.UpdateDepartment(new DepartmentUpdateResult { UpdatedDepartment = response.NewDepartment });
                    if (response.NewProject != null)
                        CacheManager.Instance.InsertProject(response.NewProject);
                    DepartmentId = response.NewDepartment.Id;
                    LoadData();
                }
                return response.InsertionResult;
            }

            UpdateInformation canUpdate = WebServiceCache.DepartmentService.CanUpdate(Department.InternalData, true);
            if (canUpdate.CanBeUpdated != InsertResultType.Success)
                return canUpdate.CanBeUpdated;
            DepartmentUpdateResult update = WebServiceCache.DepartmentService.Update(Department.InternalData, false, false, true);
            if (update.UpdateResult.CanBeUpdated == InsertResultType.Success)
            {
                CacheManager.Instance.UpdateDepartment(update);
                LoadData();
            }
            return update.UpdateResult.CanBeUpdated;
        }
    }
}
