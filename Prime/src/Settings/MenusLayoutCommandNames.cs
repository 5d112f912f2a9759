/*
 * Holds the keys of the menu commands whose visibility depends on the selection, as string
 * constants in ordinal alphabetical order, each value the same text as its identifier;
 * UserSettings itself only contains the nested MenusLayoutCommandNames. Being const, every value
 * is copied into the code that uses it when that code compiles, so a changed value reaches another
 * assembly only after that assembly is rebuilt.
 */
namespace Prime.CacheProxies
{
    /// <summary>
    /// Names the main window's menu layout is built from.
    /// </summary>
    public static class UserSettings
    {
        /// <summary>
        /// Names of the menu commands whose visibility the main window sets from the current
        /// selection. Each value is the key under which MainWindow.Init adds the command to the
        /// MenuManager (MenuManager.MenuItems[name]).
        /// </summary>
        public static class MenusLayoutCommandNames
        {
            /// <summary>
            /// The string, not the identifier, is the key: renaming a constant leaves the key as it
            /// was, while changing its text changes which menu item it finds. All values are
            /// distinct, and two equal values would make two names reach the same item.
            /// </summary>
            public const string AbsenceTypeReport = "AbsenceTypeReport";
            public const string ActiveDirectoryMassSync = "ActiveDirectoryMassSync";
            public const string ActiveDirectorySettings = "ActiveDirectorySettings";
            public const string AddProjectTemplates = "AddProjectTemplates";
            public const string ArchiveTimeEntries = "ArchiveTimeEntries";
            public const string BlueAnt = "BlueAnt";
            public const string Close = "Close";
            /// <summary>
            /// Branch, Customer, Department, Employee and Project each have a Deactivate, Delete,
            /// Edit, New and ShowInActive key; PriceList has all of these but Deactivate.
            /// </summary>
            public const string DeactivateBranch = "DeactivateBranch";
            public const string DeactivateCustomer = "DeactivateCustomer";
            public const string DeactivateDepartment = "DeactivateDepartment";
            public const string DeactivateEmployee = "DeactivateEmployee";
            public const string DeactivateProject = "DeactivateProject";
            public const string DeleteBranch = "DeleteBranch";
            public const string DeleteCustomer = "DeleteCustomer";
            public const string DeleteDepartment = "DeleteDepartment";
            public const string DeleteEmployee = "DeleteEmployee";
            public const string DeletePriceList = "DeletePriceList";
            public const string DeleteProject = "DeleteProject";
            public const string EditAbsenceTypes = "EditAbsenceTypes";
            public const string EditAccountingSpecific = "EditAccountingSpecific";
            public const string EditAccountings = "EditAccountings";
            public const string EditActivityTypes = "EditActivityTypes";
            public const string EditBranch = "EditBranch";
            public const string EditBudget = "EditBudget";
            public const string EditBudgetSettings = "EditBudgetSettings";
            public const string EditCategory = "EditCategory";
            public const string EditCustomer = "EditCustomer";
            public const string EditDayRules = "EditDayRules";
            public const string EditDepartment = "EditDepartment";
            public const string EditEmployee = "EditEmployee";
            public const string EditEmployeeActivityTypeAssignment = "EditEmployeeActivityTypeAssignment";
            public const string EditGlobalAbsences = "EditGlobalAbsences";
            public const string EditLockedProjects = "EditLockedProjects";
            public const string EditLoginData = "EditLoginData";
            /// <summary>
            /// EditLoginDataForm is a key of its own, not an alias of EditLoginData; the two values
            /// differ, so they address different entries.
            /// </summary>
            public const string EditLoginDataForm = "EditLoginDataForm";
            public const string EditPriceList = "EditPriceList";
            public const string EditProject = "EditProject";
            public const string EditProjectRefEmployeeSpecific = "EditProjectRefEmployeeSpecific";
            public const string EditProjectRefEmployees = "EditProjectRefEmployees";
            public const string EditProjectTask = "EditProjectTask";
            public const string EditSettings = "EditSettings";
            public const string EditTeams = "EditTeams";
            public const string EditTimeEntries = "EditTimeEntries";
            public const string EmployeeReport = "EmployeeReport";
            public const string EuroFibu = "EuroFibu";
            public const string ExcelQuickReport = "ExcelQuickReport";
            public const string ExcelReport = "ExcelReport";
            /// <summary>
            /// Report keys and their Export keys are separate entries, e.g. ProjectReport and
            /// ExportProjectReport; ExportPlanningReport, ExportTravelCost and
            /// ExportTravelCostSpecific have no matching key without the Export prefix.
            /// </summary>
            public const string ExportAbsenceTypeReport = "ExportAbsenceTypeReport";
            public const string ExportEmployeeReport = "ExportEmployeeReport";
            public const string ExportExcelQuickReport = "ExportExcelQuickReport";
            public const string ExportExcelReport = "ExportExcelReport";
            public const string ExportOrganizationReport = "ExportOrganizationReport";
            public const string ExportPlanningReport = "ExportPlanningReport";
            public const string ExportProjectReport = "ExportProjectReport";
            public const string ExportResourceReport = "ExportResourceReport";
            public const string ExportTravelCost = "ExportTravelCost";
            public const string ExportTravelCostSpecific = "ExportTravelCostSpecific";
            public const string Navision = "Navision";
            public const string NewBranch = "NewBranch";
            public const string NewCustomer = "NewCustomer";
            public const string NewDepartment = "NewDepartment";
            public const string NewEmployee = "NewEmployee";
            public const string NewPriceList = "NewPriceList";
            public const string NewProject = "NewProject";
            public const string OrganizationReport = "OrganizationReport";
            public const string Primavera = "Primavera";
            public const string ProjectReport = "ProjectReport";
            public const string RedMine = "RedMine";
            public const string ResourceReport = "ResourceReport";
            public const string Resources = "Resources";
            public const string RestoreTimeEntries = "RestoreTimeEntries";
            public const string Search = "Search";
            public const string SearchEmployee = "SearchEmployee";
            public const string SearchProject = "SearchProject";
            public const string ShowCategories = "ShowCategories";
            public const string ShowHours = "ShowHours";
            /// <summary>
            /// This family also covers sub-items that have no New or Delete key here:
            /// EmployeeActivityTypeAssignment, PriceListItem, ProjectRefEmployee and ProjectTask.
            /// </summary>
            public const string ShowInActiveBranch = "ShowInActiveBranch";
            public const string ShowInActiveCustomer = "ShowInActiveCustomer";
            public const string ShowInActiveDepartment = "ShowInActiveDepartment";
            public const string ShowInActiveEmployee = "ShowInActiveEmployee";
            public const string ShowInActiveEmployeeActivityTypeAssignment = "ShowInActiveEmployeeActivityTypeAssignment";
            public const string ShowInActivePriceList = "ShowInActivePriceList";
            public const string ShowInActivePriceListItem = "ShowInActivePriceListItem";
            public const string ShowInActiveProject = "ShowInActiveProject";
            public const string ShowInActiveProjectRefEmployee = "ShowInActiveProjectRefEmployee";
            public const string ShowInActiveProjectTask = "ShowInActiveProjectTask";
            public const string ShowRibbon = "ShowRibbon";
            public const string TravelCostSettings = "TravelCostSettings";
        }
    }
}
