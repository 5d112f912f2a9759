/*
 * Opens the main window's editing forms and dialogs for project task links, Active Directory
 * assignments, privilege templates, customers, projects, price lists, branches, departments,
 * employees, reports and deletions, and carries their results back into the client cache, the
 * navigation trees and the entities passed in. Most methods build a form, pass it with an icon key
 * to ShowForm or ShowWindow, and then read SavedChanges or DialogResult once that call returns.
 * After a save they re-read or refresh CacheManager, refresh tree nodes, and move focus to a new
 * item with keys such as "Customer_" plus its id. Branch and department activation chain a
 * confirmation, a server check, an optional employee dialog, the update and a cache update, and
 * after unlocking projects they call themselves again. Most methods pass exceptions to
 * Globals.HandleException and then return false or null; the overloads that take a
 * ProjectTaskController catch nothing, so their exceptions reach the caller.
 */
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Reporting;
using Infragistics.Windows.Ribbon;
using Prime.Client.Caching;
using Prime.Client.Controls.Grids;
using Prime.Client.Controls.MainForm.Base;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.TreeViews;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.Forms;
using Prime.Client.Forms.Project;
using Prime.Client.Forms.Reporting;
using Prime.Client.Settings;
using Prime.Client.WebService;
using Prime.Client.Windows;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Prime.Messaging;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.DirectoryServices;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceProcess;
using System.Web.Services.Protocols;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Xml.Linq;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Process = System.Diagnostics.Process;
using ProcessWindowStyle = System.Diagnostics.ProcessWindowStyle;

namespace Prime.Client
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : XamRibbonWindow
    {
        #region Methods
        /// <summary>
        /// Shows the link form for a Gantt task link, optionally placed beside the mouse. The
        /// place-next-to-mouse setting is stored in FormLayout: it is handed to the form before
        /// showing and read back from the form afterwards, so a choice the user changes inside the
        /// form is saved for the next call.
        /// </summary>
        public void ShowFormProjectTaskLink(ProjectTaskLink link)
        {
            try
            {
                var linkForm = new FormProjectTaskLink();
                // The form receives the stored setting, and the same stored value, not the form's,
                // decides below whether the position is computed.
                linkForm.ShowFormNextToMouse = FormLayout.Default.ProjecttasksGanttViewSettings.ShowLinkFormNextToMouse;
                if (FormLayout.Default.ProjecttasksGanttViewSettings.ShowLinkFormNextToMouse)
                {
                    // The form starts 10 pixels right of and 10 pixels above the cursor, and is
                    // then clamped into the primary screen's working area.
                    var formX = System.Windows.Forms.Cursor.Position.X + 10;
                    var formY = System.Windows.Forms.Cursor.Position.Y - 10;
                    if (formX < 0)
                    {
                        formX = 0;
                    }
                    if (formY < 0)
                    {
                        formY = 0;
                    }
                    // Only the primary screen's working-area width and height are used as bounds.
                    // Example: cursor at (1900, 5) and a form 300 wide gives formX 1910 and formY
                    // -5; formY is raised to 0, and since 1910 + 300 exceeds a width of 1920,
                    // formX becomes 1620.
                    if (formX + linkForm.Width > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
                    {
                        formX = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - linkForm.Width;
                    }
                    if (formY + linkForm.Height > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                    {
                        formY = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - linkForm.Height;
                    }
                    linkForm.Location = new System.Drawing.Point(formX, formY);
                    Globals.SaveWindowPos(linkForm);
                }
                // The link is set after the location, and the form is then shown with the link
                // icon key.
                linkForm.SetProjectTaskLink(link);
                this.ShowForm(linkForm, "ProjectTaskLink16");
                // Runs after ShowForm returns, so the saved value reflects whatever the form holds
                // at closing, whether or not it was confirmed.
                FormLayout.Default.ProjecttasksGanttViewSettings.ShowLinkFormNextToMouse = linkForm.ShowFormNextToMouse;
                FormLayout.Default.Save();
            }
            catch(Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Lets the user pick an Active Directory entry for the employee and writes the chosen id
        /// into employee.ActiveDirectoryId. It returns true only when the dialog ends with OK and
        /// the id differs from the current one; a cancel, an unchanged choice or an exception
        /// returns false and leaves the employee untouched.
        /// </summary>
        public bool ShowFormSelectActiveDirectoryAssignment(EmployeeData employee, bool setSearch)
        {
            try
            {
                var fSearchActiveDirectory = new FormActiveDirectorySelectAssignment(employee);
                fSearchActiveDirectory.SelectedId = employee.ActiveDirectoryId;
                if (setSearch)
                {
                    // With setSearch, the employee's user name is preset as the search text, so
                    // the dialog can open with matching entries.
                    fSearchActiveDirectory.PreSelectedSearch = employee.UserName;
                }
                this.ShowForm(fSearchActiveDirectory, "EditActiveDirectory16");
                // Example: current id 5, the user picks 5 and clicks OK, which returns false
                // because nothing changed; picking 7 sets the id to 7 and returns true.
                if (fSearchActiveDirectory.DialogResult == System.Windows.Forms.DialogResult.OK &&
                    fSearchActiveDirectory.SelectedId != employee.ActiveDirectoryId)
                {
                    employee.ActiveDirectoryId = fSearchActiveDirectory.SelectedId;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// With import true, the user picks a stored privilege template and its settings are copied
        /// onto the employee, returning true. With import false, the form is opened for the given
        /// employee, and the method always returns false because the copy branch requires import.
        /// </summary>
        public bool ShowEmployeePrivilegeTemplateForm(Prime.Entities.Employee employee, bool import)
        {
            try
            {
                // The parameterless constructor is used for picking a template; the employee is
                // handed to the form only when import is false.
                var employeePrivilegeTemplateForm = import ? new FormEmployeePrivileges() :new FormEmployeePrivileges(employee);
                // The icon key is prefixed with "New" when import is false, giving
                // "NewEmployeePrivilegeTemplate16", and is "EmployeePrivilegeTemplate16"
                // otherwise.
                this.ShowForm(employeePrivilegeTemplateForm, (!import ? "New" : string.Empty)+ "EmployeePrivilegeTemplate16");
                if (import && employeePrivilegeTemplateForm.DialogResult == System.Windows.Forms.DialogResult.OK &&
                    employeePrivilegeTemplateForm.SelectedTemplate != null)
                {
                    // Each setting is copied one by one onto the employee, which the caller then
                    // owns and has to save. The three Privileges values come from the template's
                    // Berechtigung, BerechtigungEx and BerechtigungEx2 fields, and a setting added
                    // to templates later needs its own line here to be applied.
                    var template = employeePrivilegeTemplateForm.SelectedTemplate;
                    employee.Privileges.Value = template.Berechtigung;
                    employee.Privileges.ValueEx = template.BerechtigungEx;
                    employee.Privileges.ValueEx2 = template.BerechtigungEx2;
                    employee.CanEditTravelSettings = template.CanEditTravelSettings;
                    employee.CanEditTravelEmployeeSettings = template.CanEditTravelEmployeeSettings;
                    employee.CanCreateTravels = template.CanCreateTravels;
                    employee.CanConfirmTravels = template.CanConfirmTravels;
                    employee.CanRegulateTravels = template.CanRegulateTravels;
                    employee.EditProjectTimeRecords = template.EditProjectTimeRecords;
                    employee.FinishForeignDays = template.FinishForeignDays;
                    employee.CanSeeBookingOverView = template.CanSeeBookingOverView;
                    employee.CanEditColors = template.CanEditColors;
                    employee.CanAlterBookingOverView = template.CanAlterBookingOverView;
                    employee.CanAlterPublicBookingOverView = template.CanAlterPublicBookingOverView;
                    employee.BookingOverViewVisibleEmployees = template.BookingOverViewVisibleEmployees;
                    employee.CanSeeOrganisationReport = template.CanSeeOrganisationReport;
                    employee.ActiveDirectorySync = template.ActiveDirectorySync;
                    employee.CanSeeAccounting = template.CanSeeAccounting;
                    employee.AccountingVisibleEmployees = template.AccoutingVisibleEmployees;
                    
                    employee.AccountStates = template.AccountStates;
                    employee.CanSeeBookingReport = template.CanSeeBookingReport;
                    employee.BookingReportVisibleEmployees = template.BookingReportVisibleEmployees;
                    employee.CanEditAccountingInProjectTasks = template.CanEditAccountingInProjectTasks;
                    employee.CanSetGlobalIsAccountableDefault = template.CanSetGlobalIsAccountableDefault;
                    employee.CanImpersonate = template.CanImpersonate;
                    employee.ImpersonateUsers = template.ImpersonateUsers;
                    employee.AnonymousAbsences = template.AnonymousAbsences;
                    employee.CanWebGlobalAbsence = template.CanWebGlobalAbsence;
                    employee.WebGlobalAbsenceUsers = template.WebGlobalAbsenceUsers;
                    employee.CanSeeBookingReportSettings = template.CanSeeBookingReportSettings;
                    employee.CanSeeBookingReportState = template.CanSeeBookingReportState;
                    employee.CanEditRoundingInProjectTasks = template.CanEditRoundingInProjectTasks;
                    employee.CanSeeAbsenceReport = template.CanSeeAbsenceReport;
                    employee.CanAlterPublicOrganisationReportTemplate = template.CanAlterPublicOrganisationReportTemplate;
                    employee.OrganisationReportVisibleEmployees = template.OrganisationReportVisibleEmployees;
                    employee.OrganisationReportVisibleEmployees = template.OrganisationReportVisibleEmployees;
                    employee.CanAlterPublicAbsenceReportTemplate = template.CanAlterPublicAbsenceReportTemplate;
                    employee.AbsenceReportVisibleEmployees = template.AbsenceReportVisibleEmployees;
                    employee.TimeRecordReportProjectOnlyResponsible = template.TimeRecordReportProjectOnlyResponsible;
                    employee.CanSeeProjectReport = template.CanSeeProjectReport;
                    employee.CanAlterPublicProjectReportTemplate = template.CanAlterPublicProjectReportTemplate;
                    employee.ProjectReportProjectOnlyResponsible = template.ProjectReportProjectOnlyResponsible;
                    employee.CanSeeResourceReport = template.CanSeeResourceReport;
                    employee.CanAlterPublicRessourceOverviewReportTemplate = template.CanAlterPublicRessourceOverviewReportTemplate;
                    employee.RessourceOverviewReportVisibleEmployees = template.RessourceOverviewReportVisibleEmployees;
                    employee.ResourceReportProjectOnlyResponsible = template.ResourceReportProjectOnlyResponsible;
                    employee.AccountingProjectOnlyResponsible = template.AccountingProjectOnlyResponsible;
                    employee.CanAlterTimeRecordReportTemplate = template.CanAlterTimeRecordReportTemplate;
                    employee.CanAlterProjectReportTemplate = template.CanAlterProjectReportTemplate;
                    employee.CanAlterAbsenceReportTemplate = template.CanAlterAbsenceReportTemplate;
                    employee.CanAlterOrganisationReportTemplate = template.CanAlterOrganisationReportTemplate;
                    employee.CanAlterRessourceReportTemplate = template.CanAlterRessourceReportTemplate;
                    employee.CanAlterPlanReportTemplate = template.CanAlterPlanReportTemplate;
                    employee.ProjectReportShowStateRegister = template.ProjectReportShowStateRegister;
                    employee.RessourceReportShowStateRegister = template.RessourceReportShowStateRegister;
                    employee.CanAlterPublicTimeRecordReportTemplate = template.CanAlterPublicTimeRecordReportTemplate;
                    employee.CanSeePlanReport = template.CanSeePlanReport;
                    employee.CanAlterPublicPlanReportTemplate = template.CanAlterPublicPlanReportTemplate;
                    employee.PlanReportVisibleEmployees = template.PlanReportVisibleEmployees;
                    employee.CanEditTeams = template.CanEditTeams;
                    employee.CanEditGlobalTeams = template.CanEditGlobalTeams;
                    employee.CanSeeAssignments = template.CanSeeAssignments;
                    employee.AssignmentsShowStateRegister = template.AssignmentsShowStateRegister;
                    employee.AssignmentsProjectOnlyResponsible = template.AssignmentsProjectOnlyResponsible;
                    employee.AssignmentsVisibleEmployees = template.AssignmentsVisibleEmployees;
                    employee.EmployeeType = template.EmployeeType;
                    employee.CanModifySharePoint = template.CanModifySharePoint;
                    employee.CanSeeEmployeeReport = template.CanSeeEmployeeReport;
                    employee.CanAlterEmployeeReportTemplate = template.CanAlterEmployeeReportTemplate;
                    employee.CanAlterPublicEmployeeReportTemplate = template.CanAlterPublicEmployeeReportTemplate;
                    employee.EmployeeReportVisibleEmployees = template.EmployeeReportVisibleEmployees;
                    return true;
                }
            }
            catch(Exception e)
            {
                Globals.HandleException(e);
            }
            return false;
        }

        /// <summary>
        /// Shows the customer form and, after a save, refreshes the cache and focuses the new
        /// customer. It can also offer to open the employee assignments of the customer's hidden
        /// project. The returned value is null on every path.
        /// </summary>
        public CustomerData ShowFormCustomer(int? customerId, int? categoryId, bool? isProduct, string imageSrc)
        {
            try
            {
                // A missing id or -1 both count as a new customer, and that decides the focus and
                // the assignments prompt below.
                var isNewCustomer = !customerId.HasValue || customerId.Value == -1;

                var customerForm = new FormCustomer(customerId, categoryId, isProduct);
                this.ShowForm(customerForm,imageSrc);
                if(customerForm.SavedChanges)
                {
                    // ApplyChanges runs before the lookups, so the cache reads below are done
                    // after the cache has taken in the changes.
                    CacheManager.Instance.ApplyChanges();
                    var customerData = CacheManager.Instance.CustomerCache.Get(customerForm.Customer.InternalData.Id);
                    var hiddenCustomerProject = CacheManager.Instance.GetHiddenCustomerProject(customerForm.Customer.InternalData.Id);
                    // Describes the customer's hidden project as a fixed project path, which is
                    // used only for the responsibility check that follows.
                    var hiddenCustomerProjectStructure = new PrimeStructureDescription
                    {
                        CustomerId = customerData.Id,
                        ProjectId = hiddenCustomerProject.Id,
                        SelectionType = PrimeSelectionType.Project,
                        TreeSelectionType = PrimeSelectionType.Project,
                        HasFixProjectPath = true
                    };
                    if (isNewCustomer)
                    {
                        this.HandleFocus("Customer_" + customerData.Id.ToString(), false);
                    }
                    // The prompt appears only for a new customer, a user with CanSeeAssignments,
                    // and a user IsResponsible reports as responsible for the hidden project; the
                    // second argument is true when AssignmentsProjectOnlyResponsible is off. Since
                    // && stops at the first false operand, the message box is shown only when all
                    // of these hold, and the assignments open only on Yes.
                    if (isNewCustomer && CacheManager.Instance.UserInfo.CanSeeAssignments && CacheManager.Instance.ReportStructure.IsResponsible(hiddenCustomerProjectStructure, !CacheManager.Instance.UserInfo.AssignmentsProjectOnlyResponsible, true, string.Empty) &&
                        MessageBox.Show("Möchten Sie die Zuweisungen öffnen ?","Zuweisungen",System.Windows.MessageBoxButton.YesNo,System.Windows.MessageBoxImage.Question,System.Windows.MessageBoxResult.Yes) == System.Windows.MessageBoxResult.Yes)
                    {
                        // Uses the same "Customer_" plus id key as HandleFocus above to find the
                        // new customer's node in the project tree.
                        var projectNode = this.navigationPane.projectTree.GetNode("Customer_" + customerData.Id.ToString(), true);
                        if (projectNode != null)
                        {
                            // The node's menu dependency item is passed as both arguments, so the
                            // menu's current item points at the new customer before the menu click
                            // is raised.
                            this.MenuManager.SetCurrentItem(projectNode.Item1.GetMenuDependencyItem(), projectNode.Item1.GetMenuDependencyItem());
                        }

                        // NoExecute is set only around the raised click of the
                        // "EditProjectRefEmployeeSpecific" menu item and is reset right after it.
                        NoExecute = true;
                        this.MenuManager.RaiseMenuClick(this.MenuManager.MenuItems["EditProjectRefEmployeeSpecific"]);
                        NoExecute = false;
                    }
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Shows the project form for a new or existing project. After a save it applies the cache
        /// changes, and for a new project it focuses the project and asks whether to open its
        /// assignments, with no privilege check before the question.
        /// </summary>
        public void ShowFormProject(int? projectId, int customerId, int? internalCategoryId, string imageSrc)
        {
            try
            {
                // A project counts as new when no id is given and also when the id is not found in
                // the project cache. Example: projectId 42 missing from the cache leads to
                // CreateFormForNewProject for customerId.
                ProjectData projectData = projectId.HasValue ? CacheManager.Instance.ProjectCache.Get(projectId.Value): null;
                bool isNewProject = projectData == null;
                var projectForm = isNewProject? FormProject.CreateFormForNewProject(customerId,internalCategoryId): new FormProject(projectId.Value, null);
                this.ShowForm(projectForm,imageSrc);
                if(projectForm.SavedChanges)
                {
                    CacheManager.Instance.ApplyChanges();
                    var project = CacheManager.Instance.ProjectCache.Get(projectForm.Project.InternalData.Id);
                    // The focus and the prompt use the "Project_" plus id key, and the menu
                    // handling matches ShowFormCustomer.
                    if (isNewProject)
                    {
                        this.HandleFocus("Project_" + project.Id.ToString(), false);
                        if (MessageBox.Show("Möchten Sie die Zuweisungen öffnen ?","Zuweisungen",System.Windows.MessageBoxButton.YesNo,System.Windows.MessageBoxImage.Question,System.Windows.MessageBoxResult.Yes) == System.Windows.MessageBoxResult.Yes)
                        {
                            var projectNode = this.navigationPane.projectTree.GetNode("Project_" + project.Id.ToString(), true);
                            if (projectNode != null)
                            {
                                this.MenuManager.SetCurrentItem(projectNode.Item1.GetMenuDependencyItem(), projectNode.Item1.GetMenuDependencyItem());
                            }

                            NoExecute = true;
                            this.MenuManager.RaiseMenuClick(this.MenuManager.MenuItems["EditProjectRefEmployeeSpecific"]);
                            NoExecute = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The dialog adds the checked templates as projects on the server, so after OK the
        /// customer's projects are loaded again to bring the new ones into the tree.
        /// </summary>
        public void ShowFormCustomerAddProjectTemplates(int customerId, string imageSrc)
        {
            try
            {
                var templatesForm = new FormCustomerAddProjectTemplates(customerId);
                this.ShowForm(templatesForm, imageSrc);
                if (templatesForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    CacheManager.Instance.ProjectCacheInstance.Refresh1(customerId, true);
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows the price list form. After a save, the price list list of entry id in the
        /// "Projects" tree is refreshed, and for a new list the focus moves to it by its Guid.
        /// </summary>
        public void ShowFormPriceList(bool isNew, int id, Guid? priceListGuid, string imageSrc)
        {
            try
            {
                // Both operands are plain bools, so the non-short-circuit | gives the same result
                // as ||. When there is no Guid or isNew is set, the id-only constructor is used;
                // only an existing list with a Guid uses the two-argument one.
                var priceListForm = !priceListGuid.HasValue | isNew ? new FormPriceLists(id) : new FormPriceLists(id, priceListGuid.Value);
                this.ShowForm(priceListForm,imageSrc);
                if(priceListForm.SavedChanges)
                {
                    var priceList = priceListForm.PriceList.InternalData;
                    // The list node is refreshed after both an edit and a new list, so renamed or
                    // added price lists appear in the tree.
                    this.RefreshNode("Projects","PriceListList_" + id.ToString());
                    if (isNew)
                    {
                        this.HandleFocus("PriceList_" + priceList.Guid.ToString(), false);
                    }
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows the branch form, where a null branchId means a new branch. After a save, the focus
        /// moves to the branch only when it is new and the branch cache returns it.
        /// </summary>
        public void ShowFormBranch(int? branchId, string imageSrc)
        {
            try
            {
                var branchForm = new FormBranch(branchId);
                this.ShowForm(branchForm,imageSrc);
                if(branchForm.SavedChanges)
                {
                    var branch = CacheManager.Instance.BranchCache.Get(branchForm.Branch.Id);
                    if (branch != null && !branchId.HasValue)
                    {
                        this.HandleFocus("Branch_" + branch.Id.ToString(), false);
                    }
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Toggles a branch between active and inactive after optional confirmation. The server
        /// checks the change first; on Success, affected employees may be handled through
        /// ShowFormDisableEmployee before the update, and the cache and the "Organisation" tree
        /// node are updated only when the update succeeds.
        /// </summary>
        private void SetBranchActivation(bool askAgain, int branchId, string imageSrc)
        {
            try
            {
                var branch = (BranchData)CacheManager.Instance.BranchCache.Get(branchId).Clone();
                // The prompt wording is the deactivate command name for an active branch and the
                // activate name otherwise, with underscores removed so the text reads cleanly
                // inside the sentence.
                var stateString = branch.IsAktiv ? this.deactivateCommandName : this.activateCommandName;
                stateString = stateString.Replace("_", string.Empty);
                // The message box's default result is No. The retry call passes askAgain false,
                // which skips the question entirely.
                if (!askAgain || System.Windows.MessageBox.Show("Möchten Sie die Filiale '" + branch.Bezeichnung + "' wirklich " + stateString + "?", "Filiale " + stateString + "?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    // The flag is flipped on a clone before CanUpdate, because the server checks
                    // the new state. The cached branch changes only through a successful update.
                    branch.IsAktiv = !branch.IsAktiv;
                    var check = WebServiceCache.BranchService.CanUpdate(branch, true);

                    // Only Success leads to an update, DeletableReferences offers to unlock projects,
                    // and any other result ends with a generic error message.
                    if (check.CanBeUpdated.Equals(InsertResultType.Success))
                    {
                        // The tuple holds (Remove, WithRecalc, Active) as returned by
                        // ShowFormDisableEmployee, and its items feed the last three Update
                        // arguments in that order.
                        Tuple<bool, bool, bool> parameters;
                        // Asks the server whether employees are affected by the branch's new
                        // state. The branch id goes in the second argument, and Item2 decides
                        // whether the employee dialog is needed.
                        var mustUpdate = WebServiceCache.EmployeeService.MustUpdateEmployees(branch.IsAktiv, branch.Id, null, null);
                        if (mustUpdate.Item2)
                        {
                            parameters = this.ShowFormDisableEmployee(branch.IsAktiv, branchId, null, null, mustUpdate, imageSrc);
                        }
                        else
                        {
                            // When no employees need handling, the update runs with Remove false,
                            // WithRecalc false and Active true.
                            parameters = new Tuple<bool, bool, bool>(false, false, true);
                        }
                        // A null tuple comes from a cancelled or failed employee dialog, and in
                        // that case nothing is sent to the server.
                        if (parameters != null)
                        {
                            var updateResponse = WebServiceCache.BranchService.Update(branch, parameters.Item1, parameters.Item2, parameters.Item3);
                            if (updateResponse.UpdateResult.CanBeUpdated.Equals(InsertResultType.Success))
                            {
                                // The update response, not the local clone, is handed to the
                                // cache, which keeps the cache in line with what the server
                                // stored.
                                CacheManager.Instance.UpdateBranch(updateResponse);
                                this.RefreshNode("Organisation", "Branch_" + branch.Id.ToString());
                            }
                        }
                    }
                    else if (check.CanBeUpdated.Equals(InsertResultType.DeletableReferences))
                    {
                        // By default the window shows the check's own reference lists. With the
                        // UnlockProjects privilege, the undeletable references are moved into the
                        // deletable list and CanBeChanged is set, so the window can offer to
                        // unlock them.
                        var changeInformation = new ChangeInformation(check);
                        if (CacheManager.Instance.UserInfo.Privileges.UnlockProjects)
                        {
                            changeInformation = new ChangeInformation
                            {
                                UnDeletableReferences = new BinarySerializableListBase<string>(),
                                CanBeChanged = true,
                                DeletableReferences = check.UnDeletableReferences
                            };
                        }

                        // The question is singular or plural depending on the count: two or more
                        // references ask about "these projects", one or none about "this project".
                        var fDeletionInformation = new DeletionInformationWindow(changeInformation, "Filiale", changeInformation.DeletableReferences.Count > 1 ? " diese Projekte entsperren?" : " dieses Projekt entsperren?", stateString);
                        this.ShowWindow(fDeletionInformation, imageSrc);
                        // Projects are unlocked and the activation retried only when the window
                        // returned true and the information allows the change; without the
                        // privilege, CanBeChanged is whatever ChangeInformation built from the
                        // check.
                        if (fDeletionInformation.DialogResult.HasValue && fDeletionInformation.DialogResult.Value && changeInformation.CanBeChanged)
                        {
                            WebServiceCache.ProjectService.UnlockAssignedBranch(branch.Id);
                            // After unlocking, the method calls itself again with askAgain false
                            // to retry. The cached branch was not flipped, so the retry requests
                            // the same new state again.
                            this.SetBranchActivation(false, branchId, imageSrc);
                        }
                    }
                    else
                    {
                        // Any other result from CanUpdate ends here, with no update and no retry.
                        System.Windows.MessageBox.Show("Es trat ein unbekannter Fehler beim " + stateString + " auf!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows the department form; departmentId null means a new department within branchId.
        /// After a save, the focus moves to the department only when it is new and found in the
        /// department cache.
        /// </summary>
        public void ShowFormDepartment(int? departmentId, int? branchId, string imageSrc)
        {
            try
            {
                var departmentForm = new FormDepartment(departmentId, branchId);
                this.ShowForm(departmentForm,imageSrc);
                if(departmentForm.SavedChanges)
                {
                    var department = CacheManager.Instance.DepartmentCache.Get(departmentForm.Department.Id);
                    if (department != null && !departmentId.HasValue)
                    {
                        this.HandleFocus("Department_" + department.Id.ToString(), false);
                    }
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// This mirrors SetBranchActivation for departments, with the same confirm, check, unlock
        /// and retry flow, and the same flip of a clone of the cached object.
        /// </summary>
        private void SetDepartmentActivation(bool askAgain, int departmentId, string imageSrc)
        {
            try
            {
                var department = (DepartmentData)CacheManager.Instance.DepartmentCache.Get(departmentId).Clone();
                var stateString = department.IsAktiv ? this.deactivateCommandName : this.activateCommandName;
                stateString = stateString.Replace("_", string.Empty);
                if (!askAgain || System.Windows.MessageBox.Show("Möchten Sie die Abteilung '" + department.Bezeichnung + "' wirklich " + stateString + "?", "Abteilung " + stateString + "?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    // A clone of the cached department is flipped before the server check; the
                    // cached department changes only through a successful update.
                    department.IsAktiv = !department.IsAktiv;
                    var check = WebServiceCache.DepartmentService.CanUpdate(department, true);

                    if (check.CanBeUpdated.Equals(InsertResultType.Success))
                    {
                        Tuple<bool, bool, bool> parameters;
                        // The department id goes in the third argument of MustUpdateEmployees,
                        // where SetBranchActivation passes its branch id in the second.
                        var mustUpdate = WebServiceCache.EmployeeService.MustUpdateEmployees(department.IsAktiv, null, department.Id, null);
                        if (mustUpdate.Item2)
                        {
                            // The original departmentId parameter is passed to the employee
                            // dialog, together with the branch-specific slots left null.
                            parameters = this.ShowFormDisableEmployee(department.IsAktiv, null, departmentId, null, mustUpdate, imageSrc);
                        }
                        else
                        {
                            // As for branches, no affected employees means Remove false,
                            // WithRecalc false and Active true.
                            parameters = new Tuple<bool, bool, bool>(false, false, true);
                        }
                        if (parameters != null)
                        {
                            var updateResponse = WebServiceCache.DepartmentService.Update(department, parameters.Item1, parameters.Item2, parameters.Item3);
                            if (updateResponse.UpdateResult.CanBeUpdated.Equals(InsertResultType.Success))
                            {
                                CacheManager.Instance.UpdateDepartment(updateResponse);
                                this.RefreshNode("Organisation", "Department_" + department.Id.ToString());
                            }
                        }
                    }
                    else if (check.CanBeUpdated.Equals(InsertResultType.DeletableReferences))
                    {
                        var changeInformation = new ChangeInformation(check);
                        // With the UnlockProjects privilege, the undeletable references become
                        // deletable and the change is allowed, which turns the window into an
                        // unlock offer.
                        if (CacheManager.Instance.UserInfo.Privileges.UnlockProjects)
                        {
                            changeInformation = new ChangeInformation
                            {
                                UnDeletableReferences = new BinarySerializableListBase<string>(),
                                CanBeChanged = true,
                                DeletableReferences = check.UnDeletableReferences
                            };
                        }

                        // The entity label "Abteilung" and the same singular or plural question as
                        // for branches are passed to the window.
                        var fDeletionInformation = new DeletionInformationWindow(changeInformation, "Abteilung", changeInformation.DeletableReferences.Count > 1 ? " diese Projekte entsperren?" : " dieses Projekt entsperren?", stateString);
                        this.ShowWindow(fDeletionInformation, imageSrc);
                        if (fDeletionInformation.DialogResult.HasValue && fDeletionInformation.DialogResult.Value && changeInformation.CanBeChanged)
                        {
                            WebServiceCache.ProjectService.UnlockAssignedDepartment(department.Id);
                            // The retry skips the confirmation. It reloads the cached department,
                            // which was not flipped, and requests the same new state again.
                            this.SetDepartmentActivation(false, departmentId, imageSrc);
                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Es trat ein unbekannter Fehler beim " + stateString + " auf!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Shows the employee form, either empty for a new employee in departmentId or for
        /// employeeId. When isNew is set, employeeId is not used. After a save, the focus moves to
        /// a new employee found in the employee cache.
        /// </summary>
        public void ShowFormEmployee(bool isNew, int departmentId, int? employeeId, string imageSrc)
        {
            try
            {
                var employeeForm = isNew? FormEmployee.CreateForAddNew(departmentId): new FormEmployee(employeeId, departmentId);
                this.ShowForm(employeeForm,imageSrc);
                if(employeeForm.SavedChanges)
                {
                    var employee = CacheManager.Instance.EmployeeCache.Get(employeeForm.Employee.Id);
                    if(employee != null && isNew)
                    {
                        this.HandleFocus("Employee_" + employee.Id.ToString(), false);
                    }
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens the Excel resource report form for the structure item and an optional date range;
        /// callingSource is passed through to the form unchanged.
        /// </summary>
        public void ShowFormExcelRessourceReport(PrimeStructureDescription structureItem, DateTime? startDate, DateTime? finishDate, RessourceReportCallSource callingSource, string imageSrc)
        {
            try
            {
                var ressourceReportForm = new FormExcelRessourceReport(structureItem, startDate, finishDate, callingSource);
                this.ShowForm(ressourceReportForm,imageSrc);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Asks how employees affected by an activation change should be handled. The result is
        /// (Remove, WithRecalc, Active) on OK, and null on cancel or exception, which the
        /// activation methods read as a request to skip the update.
        /// </summary>
        public Tuple<bool, bool,bool> ShowFormDisableEmployee(bool activate, int? branchId, int? departmentId, int? employeeId, Tuple<bool,bool, bool> mustUpdateEmployee, string imageSrc)
        {
            try
            {
                var fDisableEmployee = new FormDisableEmployee(activate, branchId, departmentId, employeeId, mustUpdateEmployee);
                this.ShowForm(fDisableEmployee,imageSrc);
                if (fDisableEmployee.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The tuple order has to match the order in which the activation methods pass
                    // the items to Update.
                    return new Tuple<bool, bool,bool>(fDisableEmployee.Remove, fDisableEmployee.WithRecalc,fDisableEmployee.Active);
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Opens the budget window for the customer and project; no result is read back.
        /// </summary>
        public void ShowWindowBudget(int customerId, int projectId, string imageSrc)
        {
            try
            {
                var budgetWindow = new BudgetWindow(customerId, projectId);
                this.ShowWindow(budgetWindow,imageSrc);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Only the ProjectId of the structure item is handed to the report form; its other fields
        /// are ignored.
        /// </summary>
        public void ShowFormExcelPlanningReport(PrimeStructureDescription actualStructureItem, string imageSrc)
        {
            try
            {
                var report = new FormExcelPlanningReport(actualStructureItem.ProjectId);
                this.ShowForm(report,imageSrc);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Unlike the overload above, this one has no try block, so exceptions from the form reach
        /// the caller, and the icon key is fixed.
        /// </summary>
        public void ShowFormExcelPlanningReport(ProjectTaskController controller)
        {
            var excelForm = new FormExcelPlanningReport(controller);
            this.ShowForm(excelForm, "ExportProjectTaskReport16");
        }

        /// <summary>
        /// Opens project assignments for a structure item with the given icon; nothing is returned.
        /// </summary>
        public void ShowFormProjectAssignments(PrimeStructureDescription structureItem, string imageSrc)
        {
            try
            {
                var projectAssignmentForm = new FormProjectAssignments(structureItem);
                this.ShowForm(projectAssignmentForm,imageSrc);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The controller overload returns the form's SavedChanges so the caller can reload its
        /// tasks, and it lets exceptions reach the caller.
        /// </summary>
        public bool ShowFormProjectAssignments(ProjectTaskController controller)
        {
            var projectAssignmentForm = new FormProjectAssignments(controller);
            this.ShowForm(projectAssignmentForm, "EditProjectRefEmployee16");
            return projectAssignmentForm.SavedChanges;
        }

        /// <summary>
        /// With add, a template is created from the task; otherwise the template list for the
        /// controller and task is opened. The method returns that form's SavedChanges, and false
        /// after an exception.
        /// </summary>
        public bool ShowFormProjectTaskTemplate(ProjectTaskController controller, ProjectTask task, bool add)
        {
            try
            {
                if (add)
                {
                    var projectTaskTemplateAddForm = new FormProjectTaskTemplateAdd(task);
                    this.ShowForm(projectTaskTemplateAddForm, "NewProjectTaskTemplate16");
                    return projectTaskTemplateAddForm.SavedChanges;
                }
                else
                {
                    var projectTaskTemplateForms = new FormProjectTaskTemplates(controller, task);
                    this.ShowForm(projectTaskTemplateForms, "EditProjectTaskTemplate16");
                    return projectTaskTemplateForms.SavedChanges;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// Shows the time record summary for the structure item at the given date.
        /// </summary>
        public void ShowFormTimeRecordSummary(PrimeStructureDescription structureItem, DateTime date, string imageSrc)
        {
            try
            {
                var timeRecordForm = new FormTimeRecordSummary(structureItem, date);
                // Only an empty string falls back to "ExportQuickReport16"; a null imageSrc is
                // passed on unchanged because it does not equal string.Empty.
                this.ShowForm(timeRecordForm, imageSrc == string.Empty ? "ExportQuickReport16" : imageSrc);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs a delete in three steps. canDeleteFunction supplies what the delete would affect,
        /// deleteFunction performs it and reports success, and applyToCacheFunction updates the
        /// cache only after a successful delete. The method returns true only when all three steps
        /// are reached and the delete succeeds.
        /// </summary>
        public bool ShowChangeInformationWindow(Func<ChangeInformation> canDeleteFunction, Func<bool> deleteFunction, Action applyToCacheFunction, string imageSrc, bool validate = false)
        {
            try
            {
                var result = false;
                // The status text is set before the window opens and is not reset anywhere in this
                // method.
                this.SetStatus("Lösche ...");
                // The window receives the check function and the verb forms used in its texts;
                // with validate true, it is always treated as needing the user's answer.
                var changeInformationWindow = new ChangeInformationWindow(canDeleteFunction,"löschen","gelöscht", validate);
                this.ShowWindow(changeInformationWindow, imageSrc);
                // Without validation, a deletable item with no changes and no sub-items is deleted
                // without asking; the window's own DialogResult is ignored in that case. Example:
                // CanBeChanged true, 0 changes, 0 sub-items, so result is true.
                if (!validate && (changeInformationWindow.changeInformation.CanBeChanged && changeInformationWindow.changeInformation.Changes.Count <= 0 && changeInformationWindow.changeInformation.SubItems.Count <= 0))
                {
                    result = true;
                }
                else
                {
                    // In every other case the user has to confirm with true, and the item has to
                    // be deletable as well; a closed or cancelled window gives false.
                    result = changeInformationWindow.DialogResult.HasValue && changeInformationWindow.DialogResult.Value ? changeInformationWindow.changeInformation.CanBeChanged : false;
                }
                if (result)
                {
                    // A false return from deleteFunction is treated as reference data having
                    // changed since the check, and the cache is left alone.
                    if (deleteFunction())
                    {
                        applyToCacheFunction();
                        return true;
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Löschen Fehlgeschlagen!" + Environment.NewLine + "Es haben sich Referenzdaten geändert.", "Löschen Fehlgeschlagen", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                    }
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
            // Reached after a refusal, a failed delete or an exception, so any outcome other than
            // a completed delete returns false.
            return false;
        }
        #endregion
    }
}
