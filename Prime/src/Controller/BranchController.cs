using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using System.Collections.Generic;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Holds the branch FormBranch edits: a clone of the cached branch, or a new one when no id is
    /// given, and the federal states to choose from. Save inserts or updates it on the server and
    /// puts the result into the cache.
    /// </summary>
    public class BranchController
    {
        public BranchController(int? branchId)
        {
            BranchId = branchId;
            Branch = new Branch(DataObjectExtensions.CreateNewBranch());
            States = new List<FederalStateData>();
        }

        public Branch Branch { get; private set; }

        /// <summary>
        /// Null until a new branch has been saved; then the id the server gave it.
        /// </summary>
        public int? BranchId { get; private set; }

        public List<FederalStateData> States { get; private set; }

        /// <summary>
        /// Edits go into a clone, so the cached branch changes only through a successful save.
        /// </summary>
        public void LoadData()
        {
            States = CacheManager.Instance.FederalStateCache.GetAll();
            BranchData data = BranchId.HasValue ? CacheManager.Instance.BranchCache.Get(BranchId.Value) : null;
            if (data != null)
            {
                Branch = new Branch((BranchData)data.Clone());
            }
            else
            {
                // A new branch starts in the first federal state, so the combo shows a value.
                Branch = new Branch(DataObjectExtensions.CreateNewBranch());
                if (States.Count > 0)
                    Branch.FederalStateId = States[0].Id;
                Branch.MarkAsNew();
            }
        }

        /// <summary>
        /// A new branch goes through CanInsert and Insert, an existing one through CanUpdate and
        /// Update; the first step that does not succeed gives the result.
        /// </summary>
        public InsertResultType Save()
        {
            if (Branch.State == EntityState.New)
            {
                InsertResultType check = WebServiceCache.BranchService.CanInsert(Branch.InternalData);
                if (check != InsertResultType.Success)
                    return check;
                BranchInsertResponse response = WebServiceCache.BranchService.Insert(Branch.InternalData);
                if (response.InsertionResult == InsertResultType.Success && response.NewBranch != null)
                {
                    CacheManager.Instance.UpdateBranch(new BranchUpdateResponse { UpdatedBranch = response.NewBranch });
                    if (response.DepartmentInsertData != null && response.DepartmentInsertData.NewDepartment != null)
                        CacheManager.Instance.UpdateDepartment(new DepartmentUpdateResult { UpdatedDepartment = response.DepartmentInsertData.NewDepartment });
                    BranchId = response.NewBranch.Id;
                    LoadData();
                }
                return response.InsertionResult;
            }

            UpdateInformation canUpdate = WebServiceCache.BranchService.CanUpdate(Branch.InternalData, true);
            if (canUpdate.CanBeUpdated != InsertResultType.Success)
                return canUpdate.CanBeUpdated;
            // The dialog never changes the active state, so it passes what the main window passes
            // when no employee needs updating: no removal, no recalculation, assignments active.
            BranchUpdateResponse update = WebServiceCache.BranchService.Update(Branch.InternalData, false, false, true);
            if (update.UpdateResult.CanBeUpdated == InsertResultType.Success)
            {
                CacheManager.Instance.UpdateBranch(update);
                LoadData();
            }
            return update.UpdateResult.CanBeUpdated;
        }
    }
}
