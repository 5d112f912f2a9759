/*
 * Grid page that lists project-to-employee assignments for the node selected in navigation.
 * SetCurrentParent resolves the parent id and records the assignment type from the node's
 * reference data: project, customer, employee, or department for anything else. GetAll,
 * IntializeDataCache, FilterField, GetDeactivatedList and the column checks all branch on that
 * type. A customer node is redirected to its hidden customer project, so the customer and project
 * cases share the same cache lookups. Each assignment is wrapped together with its branch,
 * department and customer, and NodeCanBeMyChild checks that structure against the user's
 * responsibilities. DisplayType decides the default sorting, the template privileges and the row
 * icon.
 */
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Prime.Client.BindableData;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.MainForm.Base;
using Prime.Client.HelperClasses;
using Prime.Client.MainSettings;
using Prime.Client.Resources.ResourceHelper;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataObjects;
using static Prime.Client.Caching.CacheManager;
using static Prime.Client.Caching.ReferenceCacheTypes;

namespace Prime.Client.Controls.MainForm.Pages.Project
{
    public partial class AssignmentListPage
    {
        #region Constructor
        public AssignmentListPage()
        {
            InitializeComponent();
        }
        #endregion

        #region UI

        public AssignmentTypes AssignmentType { get; set; }

        public override void InitializeLayout()
        {
            base.InitializeLayout();
            
            // Branch, department and customer columns bind to properties of the bindable wrapper,
            // which are filled in GetNewDataSourceEntitiyFromEntity; the other columns map
            // directly to assignment fields.
            this.MyGrid.AddCombo(nameof(BindableProjectRefEmployeeData.BranchId), "Filiale", typeof(int), Controls.ComboBox.ReferenceComboBoxes.GetComboBoxStyle(Branch));
            this.MyGrid.AddCombo(nameof(BindableProjectRefEmployeeData.DepartmentId), "Abteilung", typeof(int), Controls.ComboBox.ReferenceComboBoxes.GetComboBoxStyle(Department));
            this.MyGrid.AddCombo(nameof(ProjectRefEmployeeData.EmployeeId), "Mitarbeiter", typeof(int), Controls.ComboBox.ReferenceComboBoxes.GetComboBoxStyle(Employee));
            this.MyGrid.AddCombo(nameof(BindableProjectRefEmployeeData.CustomerId), "Kunde", typeof(int), Controls.ComboBox.ReferenceComboBoxes.GetComboBoxStyle(Customer));
            this.MyGrid.AddCombo(nameof(ProjectRefEmployeeData.ProjectId), "Projekt", typeof(int), Controls.ComboBox.ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Project));
            this.MyGrid.AddField(nameof(ProjectRefEmployeeData.Active), "Aktiv", typeof(bool), isEditable: true );
            this.MyGrid.AddField(nameof(ProjectRefEmployeeData.IsResponsible), "Zuständig", typeof(bool), isEditable: true);
            this.MyGrid.AddField(nameof(ProjectRefEmployeeData.ProjektBuchungen), "Direktbuchungen", typeof(bool), isEditable: true);

            // Each of the four money columns is added with the same numeric settings and a " €"
            // suffix, and each gets an average summary.
            var field = this.MyGrid.AddNumeric(nameof(ProjectRefEmployeeData.StundensatzExtern), "MP", typeof(decimal), 2, 5, true, " €");
            this.MyGrid.AddAverage(field);

            field = this.MyGrid.AddNumeric(nameof(ProjectRefEmployeeData.Steuerselbstkosten), "MP2", typeof(decimal), 2, 5, true, " €");
            this.MyGrid.AddAverage(field);

            field = this.MyGrid.AddNumeric(nameof(ProjectRefEmployeeData.StundensatzIntern), "MK", typeof(decimal), 2, 5, true, " €");
            this.MyGrid.AddAverage(field);
            
            field = this.MyGrid.AddNumeric(nameof(ProjectRefEmployeeData.KumulierteKosten), "MVK", typeof(decimal), 2, 5, true, " €");
            this.MyGrid.AddAverage(field);

            // Rows whose Active value is false are restyled through this foreground trigger.
            this.MyGrid.BindRowForegroundToTrigger(nameof(ProjectRefEmployeeData.Active), false);

            // Sorting runs from the outer level inward. The employee view sorts by employee,
            // customer, then project, and the project view sorts by branch, department, then
            // employee. Any other DisplayType leaves sorting unset.
            switch (DisplayType)
            {
                case "Employee":
                    this.MyGrid.SetSorting(nameof(ProjectRefEmployeeData.EmployeeId), System.ComponentModel.ListSortDirection.Ascending, true);
                    this.MyGrid.SetSorting(nameof(BindableProjectRefEmployeeData.CustomerId), System.ComponentModel.ListSortDirection.Ascending, true);
                    this.MyGrid.SetSorting(nameof(ProjectRefEmployeeData.ProjectId), System.ComponentModel.ListSortDirection.Ascending);
                    break;
                case "Project":
                    this.MyGrid.SetSorting(nameof(BindableProjectRefEmployeeData.BranchId), System.ComponentModel.ListSortDirection.Ascending, true);
                    this.MyGrid.SetSorting(nameof(BindableProjectRefEmployeeData.DepartmentId), System.ComponentModel.ListSortDirection.Ascending, true);
                    this.MyGrid.SetSorting(nameof(ProjectRefEmployeeData.EmployeeId), System.ComponentModel.ListSortDirection.Ascending);
                    break;
            }
            
            MyGrid.InitialyExpand = true;
            // For example, a DisplayType of "Employee" gives the picker name
            // "EmployeeAssignmentList".
            MyGrid.PickerName = DisplayType + "AssignmentList";
        }

        protected override MenuDependencyItem GetCurrenItem(object item)
        {
            // The item must implement IPrimeData, otherwise the cast throws.
            return new MenuDependencyItem(CurrentParent)
            {
                Key = ((IPrimeData)item).Key,
            };
        }

        protected override void SetPrivileges()
        {
            // The employee view uses the organisation template rights and the project view uses
            // the project template rights. Any other DisplayType keeps whatever flags the grid
            // already had before base.SetPrivileges runs.
            switch (DisplayType)
            {
                case "Employee":
                    this.MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminOrganisationTemplates;
                    this.MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminOrganisationTemplates;
                    break;
                case "Project":
                    this.MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminProjectTemplates;
                    this.MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminProjectTemplates;
                    break;
            }

            base.SetPrivileges();
        }

        /// <summary>
        /// A customer node is replaced by its hidden customer project, so CurrentParentId always
        /// refers to a project for the Customer type.
        /// </summary>
        protected override void SetCurrentParent(MenuDependencyItem item)
        {
            if (item != null && item.ReferenceData is CustomerData)
            {
                var project = CacheManager.Instance.GetHiddenCustomerProject((int)item.ReferenceData.MyId);
                CurrentParentId = project.Id;
                // The active flag comes from the customer itself, not from its hidden project.
                CurrentParentIsActive = item.ReferenceData.ItemActive;
            }
            else
            {
                base.SetCurrentParent(item);
            }


            // A null item leaves AssignmentType unchanged, so the previous type stays in force.
            if (item != null )
            {
                AssignmentType = GetAssignmentType(item);
            }
        }

        private AssignmentTypes GetAssignmentType( MenuDependencyItem item)
        {
           
            // The item must not be null. Any reference data that is not project, customer or
            // employee data, including null reference data, is treated as Department.
            return item.ReferenceData is ProjectData ? AssignmentTypes.Project : 
                    (item.ReferenceData is CustomerData ? AssignmentTypes.Customer : 
                    (item.ReferenceData is EmployeeData ? AssignmentTypes.Employee : AssignmentTypes.Department));
        }



        protected override bool DoUpdateTemplate(MenuDependencyItem item)
        {
            // Compares against the stored AssignmentType, so the result depends on the current
            // type. For example, if the current type is Employee and the item is a project node,
            // the types differ and the result is true. If the current type is Project and the item
            // is an employee node, the result is false.
            return GetAssignmentType(item) != AssignmentType && (AssignmentType == AssignmentTypes.Department || AssignmentType == AssignmentTypes.Employee);
        }


        protected override bool ColumnPickerCheckPriviledge(string columnKey)
        {
            // ActivityTypeGuid is always hidden. The responsibility and booking columns need
            // CanSeeAssignments. The hourly-rate columns also need ViewCosts, and the other two
            // money columns also need ViewPrices.
            switch (columnKey)
            {
                case "ActivityTypeGuid": return false;
                case "IsResponsible":
                case "ProjektBuchungen": return PrimeClientSettings.Instance.CanSeeAssignments;
                case "StundensatzIntern":
                case "StundensatzExtern": return CacheManager.Instance.UserInfo.Privileges.ViewCosts && PrimeClientSettings.Instance.CanSeeAssignments;
                case "Steuerselbstkosten":
                case "KumulierteKosten": return CacheManager.Instance.UserInfo.Privileges.ViewPrices && PrimeClientSettings.Instance.CanSeeAssignments;
                default:
                    {
                        // Other columns are hidden when they repeat the parent's own level. For
                        // example, under a department, BranchId and DepartmentId are hidden while
                        // EmployeeId stays visible.
                        switch (AssignmentType)
                        {
                           case AssignmentTypes.Employee: return columnKey != "BranchId" && columnKey != "DepartmentId" && columnKey != "EmployeeId";
                           case AssignmentTypes.Department: return columnKey != "BranchId" && columnKey != "DepartmentId";
                           case AssignmentTypes.Project: case AssignmentTypes.Customer: return columnKey != "CustomerId" && columnKey != "ProjectId";
                            default: return true;

                        }
                    }
            }
        }

        protected override List<int> GetDeactivatedList()
        {
            // Each type reads its own stored id list, except that Project and Customer share one
            // list.
            switch (AssignmentType)
            {
                case AssignmentTypes.Employee:
                    return UserInterfaceSettings.Instance.GetIntList("ShowInActiveEmployeeAssignment");
                case AssignmentTypes.Department:
                    return UserInterfaceSettings.Instance.GetIntList("ShowInActiveDepartmentAssignment");
                case AssignmentTypes.Project: case AssignmentTypes.Customer:
                    return UserInterfaceSettings.Instance.GetIntList("ShowInActiveProjectAssignment");
                default:
                    return new List<int>();
            }
        }

        protected override List<string> AdditionalFiltersToClear
        {
            get
            {
                // These are the three parent filter fields that FilterField can return, cleared in
                // addition to the current one.
                return new List<string>() { "ProjectId", "EmployeeId", "DepartmentId" };
            }
        }

        protected override string FilterField
        {
            get
            {
                var result = string.Empty;
                // Customer filters by ProjectId because SetCurrentParent stores the hidden
                // project's id for customer nodes.
                switch (AssignmentType)
                {
                    case AssignmentTypes.Project: case AssignmentTypes.Customer:
                        result = "ProjectId";
                        break;
                    case AssignmentTypes.Employee:
                        result = "EmployeeId";
                        break;
                    case AssignmentTypes.Department:
                        result = "DepartmentId";
                        break;
                }

                return result;
            }
        }
        protected override string ActiveFilterField
        {
            get
            {
                return "Active";
            }
        }

        protected override BindableProjectRefEmployeeData GetNewDataSourceEntitiyFromEntity(ProjectRefEmployeeData assignment)
        {

            // The employee is looked up by MitarbeiterId, which is also stored as EmployeeId. The
            // branch is reached through the employee's department, and the customer through the
            // project.
            var employee = CacheManager.Instance.EmployeeCache.Get(assignment.MitarbeiterId);

            var department = CacheManager.Instance.DepartmentCache.Get(employee.DepartmentId);
            var project = CacheManager.Instance.ProjectCache.Get(assignment.ProjectId);
            var id = new PrimeStructureDescription();
            id.EmployeeId = assignment.MitarbeiterId;
            id.BranchId = department.BranchId;
            id.DepartmentId = department.Id;
            id.ProjectId = project.Id;
            id.CustomerId = project.CustomerId;

            // Rows show an employee icon in the project view and a project icon in every other
            // view.
            return new BindableProjectRefEmployeeData(assignment, id) { Image = DisplayType == "Project" ? "Employee16" : "Project16" };
        }

        protected override bool NodeCanBeMyChild(ProjectRefEmployeeData data)
        {
            // Builds the assignment's full structure path and asks the report structure whether
            // the user is responsible for it. The second argument is the negation of
            // AssignmentsProjectOnlyResponsible.
            var node = GetNewDataSourceEntitiyFromEntity(data);
            var parent = new PrimeStructureDescription();
            parent.CustomerId = node.CustomerId;
            parent.ProjectId = node.ProjectId;
            parent.BranchId = node.BranchId;
            parent.DepartmentId = node.DepartmentId;
            parent.EmployeeId = node.EmployeeId;

            return CacheManager.Instance.UserInfo.CanSeeAssignments && CacheManager.Instance.ReportStructure.IsResponsible(parent, !CacheManager.Instance.UserInfo.AssignmentsProjectOnlyResponsible, true, "Assignments") ;
        }

        protected override List<ProjectRefEmployeeData> GetAll(string item)
        {
            switch (AssignmentType)
            {
                case AssignmentTypes.Project: case AssignmentTypes.Customer:
                    // Project and Customer both read by CurrentParentId, which is a project id in
                    // both cases.
                    return CacheManager.Instance.ProjectRefEmployeeCache.Get1(CurrentParentId);
                case AssignmentTypes.Department:
                    var l = new List<ProjectRefEmployeeData>();
                    // For a department, each entry returned by the employee cache's Get1 has its
                    // Id passed to Get2, the same lookup the Employee case uses with its parent
                    // id. The results are concatenated into one list.
                    foreach (var dep in CacheManager.Instance.EmployeeCache.Get1(CurrentParentId))
                    {
                        l.AddRange(CacheManager.Instance.ProjectRefEmployeeCache.Get2(dep.Id));
                    }
                    return l;
                case AssignmentTypes.Employee:
                    return CacheManager.Instance.ProjectRefEmployeeCache.Get2(CurrentParentId);
                default:
                    return new List<ProjectRefEmployeeData>();
            }
        }
        protected override void IntializeDataCache(string item)
        {

            // Refreshes the same cache entries that GetAll reads for each type. For a department,
            // the employee list is refreshed before the loop reads it; any other type refreshes
            // nothing.
            switch (AssignmentType)
            {
                case AssignmentTypes.Project: case AssignmentTypes.Customer:
                        CacheManager.Instance.ProjectRefEmployeeCache.Refresh1(CurrentParentId);
                    break;
                case AssignmentTypes.Department:
                    CacheManager.Instance.EmployeeCache.Refresh1(CurrentParentId);
                    foreach (var dep in CacheManager.Instance.EmployeeCache.Get1(CurrentParentId))
                    {
                        CacheManager.Instance.ProjectRefEmployeeCache.Refresh2(dep.Id);
                    }
                    break;
                case AssignmentTypes.Employee:
                    CacheManager.Instance.ProjectRefEmployeeCache.Refresh2(CurrentParentId);
                    break;
            }
        }
          #endregion
    }
}
