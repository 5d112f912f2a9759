/*
 * Handles every click coming from the ribbon menu manager and dispatches on the clicked item's
 * Name to dialogs, windows, setting toggles, activation changes and delete workflows. Before the
 * switch it records the current view and selected key and builds a PrimeStructureDescription from
 * the menu manager's current item. Export and "Specific" items pass that description on, and the
 * other items pass an empty one. After the switch, unless NoExecute is set, it restores focus to
 * the earlier selection, clears MenuManager.IsExecuting, refreshes the view and re-enables
 * controls. The fields preventMenu, mustHandleFocus, LastDestinationPane and CurrentView carry
 * state across these steps, and any exception is passed to Globals.HandleException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Resources;
using System.Windows.Threading;
using Prime.Client.Caching;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.TreeViews.Nodes.OrganizationTree;
using Prime.Client.Controls.TreeViews.Nodes.ProjectTree;
using Prime.Client.Forms;
using Prime.Client.Forms.Project;
using Prime.Client.Forms.Reporting;
using Prime.Client.MainSettings;
using Prime.Client.WebService;
using Prime.Client.Windows;
using Prime.Common;
using Prime.Messaging;
using System.Windows.Input;
using Infragistics.Documents.Excel;
using Infragistics.Windows.Ribbon;
using MenuItem = Prime.Client.Controls.Menu.MenuItem;
using Prime.CacheInterfaces;

namespace Prime.Client {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : XamRibbonWindow {
        /// <summary>
        /// Entry point for menu clicks. The steps run in a fixed order: guards, snapshot of the
        /// selection, choice of description, dispatch, then post-processing that uses the values
        /// captured before the dispatch.
        /// </summary>
        private void MenuManagerMenuClick(object sender, MenuItem menuItem) {
            try {
                // preventMenu is a one-shot flag. When it is set, exactly one click is swallowed
                // and the flag is reset, so the next click is handled normally.
                if (preventMenu) { preventMenu = false; return; }
                // While the application menu is open, every item except Close is ignored.
                if (MenuManager.ApplicationMenuOpen) {
                    if (menuItem == null || menuItem.Name != "Close") { return; }
                }
                // The view is captured before any case changes CurrentView. UpdateView later
                // receives this value, so cases that want a different final view (such as
                // UserName) overwrite startView as well.
                var startView = CurrentView;
                // Cleared on every click, so only the cases that assign it (UserName and the
                // searches) pass a pane to SetEnabledStatus at the end.
                LastDestinationPane = string.Empty;
                // Both descriptions start out empty. responseData keeps its empty value unless the
                // item name marks it as selection-scoped.
                var responseData = new PrimeStructureDescription();
                var actualStructureItem = new PrimeStructureDescription();
                // mustHandleFocus is read again after the switch, where it decides whether focus
                // goes back to selectedKey.
                if (!NoExecute) { mustHandleFocus = true; }
                // In the list view with a current list item, that item's key is remembered.
                // Otherwise the key of the current tree node is used. This key is what focus
                // returns to after the action.
                var selectedKey = (CurrentView == "List" && MenuManager.CurrentListItem != null) ? MenuManager.CurrentListItem.Key : GetCurrentNode();
                if (MenuManager.CurrentItem != null) {
                    var referenceData = MenuManager.CurrentItem.ReferenceData;
                    // A BranchFolder reference is replaced by the string "orga" before the
                    // description is built. The cast to object gives both branches of the
                    // conditional a common type.
                    if (referenceData != null) { actualStructureItem = new PrimeStructureDescription(referenceData is BranchFolder ? "orga" : (object)referenceData, Caching.CacheManager.Instance); }
                }
                // Example: "ExportExcelReport" starts with "Export" and "EditAccountingSpecific"
                // ends with "Specific", so both receive the current selection. "ExcelReport" and
                // "EditAccountings" keep the empty description.
                if (menuItem.Name.EndsWith("Specific") || menuItem.Name.StartsWith("Export")) { responseData = actualStructureItem; }
                // Called after responseData has been chosen, on the description the cases below
                // read their ids from.
                actualStructureItem.ApplySelectionType();
                switch (menuItem.Name) {
                    case "Close":
                        Globals.ShutDown();
                        // Set after ShutDown so that other members can tell the window is closing.
                        IsShutDown = true;
                        break;
                    case "UserName":
                        // Jumps to the logged-in user's employee node in the Organization pane.
                        // startView is set to Navi too, so the final UpdateView does not switch
                        // back to a list view.
                        LastDestinationPane = "Organization";
                        CurrentView = "Navi";
                        startView = "Navi";
                        HandleFocus("Employee_" + CacheManager.Instance.UserInfo.Id, "Organization", false);
                        break;
                    case "Search":
                    case "SearchProject":
                    case "SearchEmployee":
                        // A plain "Search" is routed by the active navigation pane: Projects opens
                        // the customer/project search and Organization opens the
                        // department/employee search. The explicit names bypass the pane check.
                        if ((menuItem.Name == "Search" && navigationPane.CurrentKey == "Projects") ||
                            menuItem.Name == "SearchProject") {
                            var search = new FormSearchCustomerOrProject();
                            ShowForm(search, menuItem.ImageSrc);
                            // SavedChanges is used as the signal that the user picked a result. If
                            // the dialog is closed without a pick, nothing is focused.
                            if (search.SavedChanges) {
                                CurrentView = "Navi";
                                LastDestinationPane = "Projects";
                                // The most specific hit wins: task, then project, then customer,
                                // then category. A task uses -1 as "none" and the others use a
                                // negative id. For a task, its project's task list node is focused
                                // in the Navi view first, and only then does the view switch to
                                // List and focus the task by its Guid. Reversing these steps would
                                // look for the task in a list that is not shown.
                                if (search.SelectedProjectTaskId != -1) {
                                    HandleFocus("ProjectTaskList_" + search.SelectedProjectId, "Projects");
                                    CurrentView = "List";
                                    HandleFocus("ProjectTask_" + search.SelectedProjectTaskGuid, "Projects");
                                }
                                else {
                                    if (search.SelectedProjectId >= 0) { HandleFocus("Project_" + search.SelectedProjectId, "Projects"); }
                                    else {
                                        if (search.SavedChanges && search.SelectedCustomerId >= 0) { HandleFocus("Customer_" + search.SelectedCustomerId, "Projects"); }
                                        else {
                                            if (search.SavedChanges && search.SelectedCategoryId >= 0) { HandleFocus("Category_" + search.SelectedCategoryId, "Projects"); }
                                        }
                                    }
                                }
                            }

                        }
                        else {
                            if ((menuItem.Name == "Search" && navigationPane.CurrentKey == "Organization") ||
                            menuItem.Name == "SearchEmployee") {
                                // Organization counterpart of the search above, with precedence
                                // employee, then department, then branch.
                                var search = new FormSearchDepartmentOrEmployee();
                                ShowForm(search, menuItem.ImageSrc);
                                if (search.SavedChanges) {
                                    CurrentView = "Navi";
                                    LastDestinationPane = "Organization";
                                    if (search.SelectedEmployeeId >= 0) { HandleFocus("Employee_" + search.SelectedEmployeeId, "Organization"); }
                                    else {
                                        if (search.SavedChanges && search.SelectedDepartmentId >= 0) { HandleFocus("Department_" + search.SelectedDepartmentId, "Organization"); }
                                        else {
                                            if (search.SavedChanges && search.SelectedBranchId >= 0) { HandleFocus("Branch_" + search.SelectedBranchId, "Organization"); }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case "Refresh":
                        // Returns instead of breaking, so a refresh skips the focus restore,
                        // UpdateView and SetEnabledStatus at the end of the method.
                        Refresh();
                        return;
                    case "ShowCategories":
                        // Only flips the flag in memory. Unlike ShowHours below, no Save call
                        // follows here.
                        UserInterfaceSettings.Instance.ShowCategories = !UserInterfaceSettings.Instance.ShowCategories;
                        break;
                    case "ShowHours":
                        // Toggles between the two units. Any value other than WorkingDays becomes
                        // WorkingDays.
                        UserInterfaceSettings.Instance.DurationView = UserInterfaceSettings.Instance.DurationView == DurationView.WorkingDays ? DurationView.Hours : DurationView.WorkingDays;
                        UserInterfaceSettings.Instance.Save();
                        break;
                    case "EditCategory":
                        ShowFormCategories(0);
                        break;
                    // Each report has a pair of names. The Export variant receives the selection
                    // description, and the plain variant receives the empty one.
                    case "ExportExcelReport":
                    case "ExcelReport":
                        ShowForm(new FormExcelTimeRecordReport(responseData), menuItem.ImageSrc);
                        break;
                    case "ExportExcelQuickReport":
                    case "ExcelQuickReport":
                        ShowFormTimeRecordSummary(responseData, DateTime.Now, menuItem.ImageSrc);
                        break;
                    case "ExportProjectReport":
                    case "ProjectReport":
                        ShowForm(new FormExcelProjectReport(responseData), menuItem.ImageSrc);
                        break;
                    case "ExportResourceReport":
                    case "ResourceReport":
                        // Unlike the other reports, this one goes through a dedicated helper that
                        // takes two null arguments and a call-source value of Other.
                        ShowFormExcelRessourceReport(responseData, null, null, RessourceReportCallSource.Other, menuItem.ImageSrc);
                        break;
                    case "ExportEmployeeReport":
                    case "EmployeeReport":
                        ShowForm(new FormExcelEmployeeReport(responseData), menuItem.ImageSrc);
                        break;
                    case "ExportOrganizationReport":
                    case "OrganizationReport":
                        ShowForm(new FormExcelOrganisationReport(responseData), menuItem.ImageSrc);
                        break;
                    case "ExportAbsenceTypeReport":
                    case "AbsenceTypeReport":
                        ShowForm(new FormExcelAbsenceReport(responseData),menuItem.ImageSrc);
                        break;
                    case "EditAccountingSpecific":
                    case "EditAccountings":
                        ShowForm(new FormTimeEntriesEditAccounting(responseData), menuItem.ImageSrc);
                        break;
                    case "ExportTravelCostSpecific":
                    case "ExportTravelCost":
                        ShowWindow(new TravelCostManualExportWindow(responseData, menuItem.Header), menuItem.ImageSrc);
                        break;
                    case "EditProjectRefEmployeeSpecific":
                    case "EditProjectRefEmployees":
                        ShowFormProjectAssignments(responseData, menuItem.ImageSrc);
                        break;
                    case "EditEmployeeActivityTypeAssignment":
                        // Reads the employee id straight from actualStructureItem, so the
                        // selection is used whatever the item name.
                        ShowForm(new FormEmployeeActivityTypes(actualStructureItem.EmployeeId), menuItem.ImageSrc);
                        break;
                    case "ShowInActiveProjectRefEmployee":
                        // The first id that is not -1 decides which toggle is flipped: project,
                        // then employee, then department. If all three are -1, nothing changes.
                        if (actualStructureItem.ProjectId != -1) { UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveProjectAssignment", actualStructureItem.ProjectId.ToString()); }
                        else {
                            if (actualStructureItem.EmployeeId != -1) { UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveEmployeeAssignment", actualStructureItem.EmployeeId.ToString()); }
                            else {
                                if (actualStructureItem.DepartmentId != -1) { UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveDepartmentAssignment", actualStructureItem.DepartmentId.ToString()); }
                            }
                        }
                        break;
                    case "ShowInActiveEmployeeActivityTypeAssignment":
                        // The toggle is keyed by employee id. No subtree refresh follows here,
                        // unlike the inactive-toggles for projects, customers or price lists.
                        UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveEmployeeActivityTypeAssignment", actualStructureItem.EmployeeId.ToString());
                        break;
                    case "DeleteEmployee":
                        // Delete pattern shared by several cases. Three lambdas are passed: a
                        // deletability check, the service delete, and removal from the local
                        // cache. Each lambda captures actualStructureItem and runs only when
                        // ShowChangeInformationWindow invokes it.
                        ShowChangeInformationWindow(() => WebServiceCache.EmployeeService.CanDelete(actualStructureItem.EmployeeId),
                                                    () => WebServiceCache.EmployeeService.Delete(actualStructureItem.EmployeeId),
                                                    () => CacheManager.Instance.RemoveEmployee(actualStructureItem.EmployeeId), menuItem.ImageSrc);
                        break;
                    case "DeleteCustomer":
                        ShowChangeInformationWindow(() => WebServiceCache.CustomerService.CanDelete(actualStructureItem.CustomerId),
                                                    () => WebServiceCache.CustomerService.Delete(actualStructureItem.CustomerId),
                                                    () => CacheManager.Instance.RemoveCustomer(actualStructureItem.CustomerId), menuItem.ImageSrc);
                        break;
                    case "ShowInActiveProject":
                        // For internal items, the toggle is applied per category only when the
                        // item has a category, the user shows categories and the global settings
                        // enable them. Otherwise it applies to the category type "2" and refreshes
                        // the internal project root list. External projects are toggled per
                        // customer, and that customer's project list is refreshed.
                        if (actualStructureItem.IsIntern) {
                            if (actualStructureItem.CategoryId != -1 && UserInterfaceSettings.Instance.ShowCategories &&
                                CacheManager.Instance.PrimeSettings.WithCategories) {
                                UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveCategory", actualStructureItem.CategoryId.ToString());
                                RefreshChilds("Projects", "Category_" + actualStructureItem.CategoryId);
                            }
                            else {
                                UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveCategoryType", "2");
                                RefreshChilds("Projects", "InternalProjectRootList");
                            }
                        }
                        else {
                            UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveProject", actualStructureItem.CustomerId.ToString());
                            RefreshChilds("Projects", "ProjectList_" + actualStructureItem.CustomerId);
                        }
                        break;
                    case "ShowInActiveCustomer":
                        // Same category rule as above. Without categories, IsProduct selects both
                        // the type key ("1" or "0") and which root list is refreshed.
                        if (actualStructureItem.CategoryId != -1 && UserInterfaceSettings.Instance.ShowCategories && CacheManager.Instance.PrimeSettings.WithCategories) {
                            UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveCustomer", actualStructureItem.CategoryId.ToString());
                            RefreshChilds("Projects", "Category_" + actualStructureItem.CategoryId);
                        }
                        else {
                            UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveCategoryType", actualStructureItem.IsProduct ? "1" : "0");
                            RefreshChilds("Projects", actualStructureItem.IsProduct ? "ProductRootList" : "CustomerRootList");
                        }
                        break;
                    case "ShowInActivePriceList":
                        UserInterfaceSettings.Instance.ChangeActivation("ShowInActivePriceList", actualStructureItem.CustomerId.ToString());
                        // The flag is stored per customer, and only that customer's price-list
                        // node is reloaded.
                        RefreshChilds("Projects", "PriceListList_" + actualStructureItem.CustomerId);
                        break;
                    case "ShowInActivePriceListItem":
                        // Keyed by PriceListId, which is nullable, so ToString yields an empty
                        // string when it has no value.
                        UserInterfaceSettings.Instance.ChangeActivation("ShowInActivePriceListItem", actualStructureItem.PriceListId.ToString());
                        break;
                    case "ShowInActiveDepartment":
                        UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveDepartment", actualStructureItem.BranchId.ToString());
                        RefreshChilds("Organisation", "Branch_" + actualStructureItem.BranchId);
                        break;
                    case "ShowInActiveEmployee":
                        UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveEmployee", actualStructureItem.DepartmentId.ToString());
                        RefreshChilds("Organisation", "EmployeeList_" + actualStructureItem.DepartmentId);
                        break;
                    case "ShowInActiveBranch":
                        // Branch visibility uses a single key, "0". The organisation tree's first
                        // root entry is indexed directly, and its children are refreshed.
                        UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveBranch", "0");
                        navigationPane.organisationTree.GetChildrenData()[0].Children.Refresh();
                        break;
                    case "ShowInActiveProjectTask":
                        UserInterfaceSettings.Instance.ChangeActivation("ShowInActiveProjectTask", actualStructureItem.ProjectId.ToString());
                        break;
                    case "NewBranch":
                        // New is expressed by a null id and edit passes the selected id. The
                        // department, employee, customer, price list and project cases below
                        // follow the same convention.
                        ShowFormBranch(null, menuItem.ImageSrc);
                        break;
                    case "EditBranch":
                        ShowFormBranch(actualStructureItem.BranchId, menuItem.ImageSrc);
                        break;
                    case "DeactivateBranch":
                        // Every Deactivate case passes true as the first argument, together with
                        // the id of the selected entity.
                        SetBranchActivation(true, actualStructureItem.BranchId, menuItem.ImageSrc);
                        break;
                    case "DeleteBranch":
                        ShowChangeInformationWindow(() => WebServiceCache.BranchService.CanDelete(actualStructureItem.BranchId),
                                                    () => WebServiceCache.BranchService.Delete(actualStructureItem.BranchId),
                                                    () => CacheManager.Instance.RemoveBranch(actualStructureItem.BranchId), menuItem.ImageSrc);
                        break;
                    case "NewDepartment":
                        ShowFormDepartment(null, actualStructureItem.BranchId, menuItem.ImageSrc);
                        break;
                    case "EditDepartment":
                        ShowFormDepartment(actualStructureItem.DepartmentId, actualStructureItem.BranchId, menuItem.ImageSrc);
                        break;
                    case "DeactivateDepartment":
                        SetDepartmentActivation(true, actualStructureItem.DepartmentId, menuItem.ImageSrc);
                        break;
                    case "DeleteDepartment":
                        ShowChangeInformationWindow(() => WebServiceCache.DepartmentService.CanDelete(actualStructureItem.DepartmentId),
                                                    () => WebServiceCache.DepartmentService.Delete(actualStructureItem.DepartmentId),
                                                    () => CacheManager.Instance.RemoveDepartment(actualStructureItem.DepartmentId), menuItem.ImageSrc);
                        break;
                    case "NewEmployee":
                        ShowFormEmployee(true, actualStructureItem.DepartmentId, null, menuItem.ImageSrc);
                        break;
                    case "EditEmployee":
                        ShowFormEmployee(false, actualStructureItem.DepartmentId, actualStructureItem.EmployeeId, menuItem.ImageSrc);
                        break;
                    case "DeactivateEmployee":
                        SetEmployeeActivation(true, actualStructureItem.EmployeeId, menuItem.ImageSrc);
                        break;
                    case "NewCustomer":
                        // Customer forms also receive the category and the product flag, so a new
                        // customer is created under the selected category and root type.
                        ShowFormCustomer(null, actualStructureItem.CategoryId, actualStructureItem.IsProduct, menuItem.ImageSrc);
                        break;
                    case "EditCustomer":
                        ShowFormCustomer(actualStructureItem.CustomerId, actualStructureItem.CategoryId, actualStructureItem.IsProduct, menuItem.ImageSrc);
                        break;
                    case "DeactivateCustomer":
                        SetCustomerActivation(true, actualStructureItem.CustomerId, menuItem.ImageSrc);
                        break;
                    case "NewPriceList":
                        ShowFormPriceList(true, actualStructureItem.CustomerId, null, menuItem.ImageSrc);
                        break;
                    case "EditPriceList":
                        ShowFormPriceList(false, actualStructureItem.CustomerId, actualStructureItem.PriceListId, menuItem.ImageSrc);
                        break;
                    case "DeletePriceList":
                        // PriceListId is nullable and is read with .Value inside each lambda. If
                        // it has no value when a lambda runs, an InvalidOperationException is
                        // thrown at that point.
                        ShowChangeInformationWindow(() => WebServiceCache.PriceListService.CanDelete(actualStructureItem.PriceListId.Value),
                                                    () => WebServiceCache.PriceListService.Delete(actualStructureItem.PriceListId.Value),
                                                    () => CacheManager.Instance.RemovePriceList(actualStructureItem.PriceListId.Value), menuItem.ImageSrc);
                        break;

                    case "NewProject":
                        ShowFormProject(null, actualStructureItem.CustomerId, actualStructureItem.CategoryId, menuItem.ImageSrc);
                        break;
                    case "AddProjectTemplates":
                        ShowFormCustomerAddProjectTemplates(actualStructureItem.CustomerId, menuItem.ImageSrc);
                        break;
                    case "EditProject":
                        ShowFormProject(actualStructureItem.ProjectId, 0, null, menuItem.ImageSrc);
                        break;
                    case "DeactivateProject":
                        SetProjectActivation(true, actualStructureItem.ProjectId, menuItem.ImageSrc);
                        break;
                    case "DeleteProject":
                        ShowChangeInformationWindow(() => WebServiceCache.ProjectService.CanDelete(actualStructureItem.ProjectId),
                                                    () => WebServiceCache.ProjectService.Delete(actualStructureItem.ProjectId),
                                                    () => CacheManager.Instance.RemoveProject(actualStructureItem.ProjectId), menuItem.ImageSrc);
                        break;

                    case "EditBudget":
                        // The budget window is opened with both the customer id and the project id
                        // of the selection.
                        ShowWindowBudget(actualStructureItem.CustomerId, actualStructureItem.ProjectId, menuItem.ImageSrc);
                        break;

                    case "EditProjectTask":
                        // Opens the task form for the selected project, passing the selected
                        // task's Guid.
                        ShowForm(new FormProjectTasks(actualStructureItem.ProjectId, actualStructureItem.ProjectTaskGuid), menuItem.ImageSrc);
                        break;
                    case "ShowRibbon":
                        // The minimized state is flipped in the user settings and then copied onto
                        // the menu manager, so the ribbon follows the stored value.
                        Properties.UserSettings.Default.MainMenuMiniMized = !Properties.UserSettings.Default.MainMenuMiniMized;
                        MenuManager.IsMinimized = Properties.UserSettings.Default.MainMenuMiniMized;
                        UserInterfaceSettings.Instance.Save();
                        break;
                    case "ResetLayout":
                        // Restores the dock layout from the default layout kept in
                        // mainLayoutDefault.
                        MainDockManager.LoadLayout(mainLayoutDefault);
                        break;
                    case "PlanningReport":
                    case "ExportPlanningReport":
                        // Both names pass actualStructureItem rather than responseData, so the
                        // planning report always receives the current selection.
                        ShowFormExcelPlanningReport(actualStructureItem, menuItem.ImageSrc);
                        break;
                    case "Resources":
                        // The resource planning is a WPF window, not a form.
                        ShowWindow(LoadWindow(menuItem.Name), menuItem.ImageSrc);
                        break;
                    default:
                        // Any other name is treated as a form identifier and resolved by LoadForm.
                        // A new menu item therefore needs a matching entry there or its own case
                        // above.
                        ShowForm(LoadForm(menuItem.Name), menuItem.ImageSrc);
                        break;
                }
                // Post-processing after the action runs only when NoExecute is not set. It mirrors
                // the guard that set mustHandleFocus.
                if (!NoExecute) {
                    // Focus returns to the key captured before the action. The second argument is
                    // false for any name containing "showinactive" or "deactivate", compared in
                    // lower case. For example, "DeactivateBranch" becomes "deactivatebranch" and
                    // passes false, while "EditBranch" passes true.
                    if (!menuItem.NoWait && mustHandleFocus) { HandleFocus(selectedKey, !menuItem.Name.ToLower().Contains("showinactive") && !menuItem.Name.ToLower().Contains("deactivate")); }
                    // Cleared before UpdateView, so the view update runs with the executing flag
                    // already off.
                    MenuManager.IsExecuting = false;
                    // Refreshes using the view captured at the start (or Navi for UserName).
                    // Several flags follow menuItem.NoWait, and "menucontroller" is passed as the
                    // caller tag.
                    UpdateView(startView, null, true, !menuItem.NoWait, false, false, !menuItem.NoWait, "menucontroller");
                    // Re-enables the controls for the pane recorded in LastDestinationPane, which
                    // is empty unless a navigation case set it.
                    if (!menuItem.NoWait) { SetEnabledStatus(true, false, LastDestinationPane); }
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }
    }
}
