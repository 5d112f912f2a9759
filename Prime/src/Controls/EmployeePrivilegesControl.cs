/*
 * Shows and loads one employee's rights in a tabbed WinForms user control. Initialize stores the
 * employee and its EmployeeController, hides checkboxes, panels and the accounting tab for
 * features the settings switch off, builds the accounting-state tree, then calls ApplyPrivileges
 * and SetControlsEnabled. ApplyPrivileges copies each flag of the employee and of its Privileges
 * into checkboxes and radio pairs while event handlers are detached. It also rebuilds the employee
 * lists of nine assignment controls from the controller's privilege assignments. Getter-only
 * Selected...Employees properties hand out those lists, and RefreshControls reruns ApplyPrivileges
 * on the stored employee and controller.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;

#endregion --Using

namespace Prime.Client.Controls
{
    public partial class EmployeePrivilegesControl : System.Windows.Forms.UserControl
    {
        #region Converters

        #endregion --Converters

        #region Public Methods

        #region Initialize

        /// <summary>
        /// Sets the employee and controller, hides options for modules and settings that are not in
        /// use, fills the accounting state tree and then shows the employee's current rights.
        /// Visibility reads partly from the passed primeSettings and partly from
        /// CacheManager.Instance.PrimeSettings, so both must be loaded before this is called.
        /// </summary>
        public void Initialize(PrimeSettings primeSettings, Employee initializedEmployee, EmployeeController initializedController, AccountingSettingsData accounttingSettings)
        {
            // RefreshControls and every later ApplyPrivileges call read these two stored objects
            // again, so the rights shown always come from the employee and controller passed to
            // the most recent Initialize.
            controller = initializedController;
            employee = initializedEmployee;

            // Both team checkboxes take UseTeams from the cached settings, not from the
            // primeSettings argument, so the two settings sources can disagree if only one of them
            // is current.
            checkBoxCanEditTeams.Visible = CacheManager.Instance.PrimeSettings.UseTeams;
            checkBoxCanEditGlobalTeams.Visible = CacheManager.Instance.PrimeSettings.UseTeams;

            // Rounding in project tasks is offered only when time rounding is enabled in the
            // accounting settings and the global accounting edit is a service.
            checkBoxCanEditRoundingInProjectTasks.Visible = accounttingSettings.UseTimeRoundig && 
                CacheManager.Instance.PrimeSettings.GlobalAccountingEditIsService;

            // Each import or sync checkbox is tied to its own module or setting flag; hiding one
            // does not stop ApplyPrivileges from loading its Checked value.
            checkBoxPrimaveraSync.Visible = primeSettings.ModulePrimavera;
            // Shown whenever any invoice import service is configured, whatever its value.
            checkBoxNavisionImport.Visible = primeSettings.UsedInvoiceImportService.HasValue;

            // Active Directory sync depends on a usage flag rather than a module flag, unlike the
            // Primavera, BlueAnt and RedMine options around it.
            checkBoxActiveDirectorySync.Visible = primeSettings.UseActiveDirectorySync;
            checkBoxBlueAntImport.Visible = primeSettings.ModuleBlueAnt;
            checkBoxRedMineImport.Visible = primeSettings.ModuleRedMine;

            // Resource reservations, bookings and their panel need both the resource planning
            // module and resource use enabled.
            checkBoxCreateResourceReservations.Visible = primeSettings.ModuleResourcePlanning && primeSettings.UseRessources;
            // The same three-part condition is repeated for the bookings checkbox and the panel
            // below, so all three change visibility together.
            checkBoxCreateResourceBookings.Visible = primeSettings.ModuleResourcePlanning && primeSettings.UseRessources;
            panelResources.Visible = primeSettings.ModuleResourcePlanning && primeSettings.UseRessources;
            // This follows the same UseAccounting flag that hides the whole accounting tab two
            // lines below.
            checkBoxCanSetGlobalIsAccountableDefault.Visible = primeSettings.UseAccounting;

            // The "accounting" tab key must match the key given to the tab in the designer,
            // otherwise the indexer finds no tab.
            ultraTabControl.Tabs["accounting"].Visible = primeSettings.UseAccounting;

            // The booking overview and absence report controls below are shown unconditionally,
            // whatever the settings say.
            employeeAssignmentStateControlBookingOverView.Visible = true;
            checkBoxCanAlterBookingOverView.Visible = true;
            checkBoxCanAlterPublicBookingOverView.Visible = true;
            checkBoxCanAlterPublicBookingOverView.Visible = true;
            employeeAssignmentStateControlBookingOverView.Visible = true;

            // These absence report options are not gated on any setting, so they stay visible in
            // every configuration.
            checkBoxCanAlterAbsenceReportTemplate.Visible = true;
            checkBoxCanSeeAbsenceReport.Visible = true;
            checkBoxCanAlterPublicAbsenceReportTemplate.Visible = true;
            employeeAssignmentStateControlAbsenceReportVisibleEmployees.Visible = true;

            // Checkboxes are switched on before InitializeTree runs and before any node is added,
            // so each state node is created with a checkbox that ApplyPrivileges can tick.
            ultraTreeAccountingStates.ShowCheckBox = true;
            // The tree is filled only here, once per Initialize; calling Initialize again on the
            // same control would add the state nodes a second time.
            ultraTreeAccountingStates.InitializeTree(true);
            //add items to AccountStates tree
            foreach (KeyValuePair<int, string> accountingState in PrimeEnums.IntValues[StaticTypes.AccountingState])
            {
                // Node keys are "AccountingState" plus the integer state key, e.g.
                // "AccountingState2"; ApplyPrivileges builds the same key to check and hide nodes,
                // so both places must keep this format.
                ultraTreeAccountingStates.Nodes.Add(ultraTreeAccountingStates.GetNewNode("AccountingState" + accountingState.Key.ToString(), accountingState.Value, null, 0));
            }

            // Global closed days are always hidden here, even though ApplyPrivileges still loads
            // their checked state.
            checkBoxEditGlobalFinishDays.Visible = false;

            // SharePoint editing is offered only when UseSharePoint is set; ApplyPrivileges loads
            // the flag either way.
            checkBoxCanModifySharePoint.Visible = primeSettings.UseSharePoint;

            // ApplyPrivileges needs employee and controller set above and the state nodes added,
            // so it must stay after them.
            ApplyPrivileges();
            // Runs once, after ApplyPrivileges has loaded the employee's values; RefreshControls
            // does not call it.
            SetControlsEnabled();
        }

        #endregion Initialize

        #region RefreshControls

        /// <summary>
        /// Reloads the shown rights from the same employee and controller without redoing the
        /// visibility setup or the state tree.
        /// </summary>
        public void RefreshControls()
        {
            // Only the values are reloaded here; SetControlsEnabled is not rerun, unlike at the
            // end of Initialize.
            ApplyPrivileges();
        }

        #endregion RefreshControls

        #region ApplyClientAreaTheme

        /// <summary>
        /// The themed variant shows the Window colour through a transparent client area; the other
        /// uses the Control colour and the alpha level.
        /// </summary>
        private void ApplyClientAreaTheme()
        {
            // Fake the client area of the dock control to appear visually as one with a tab control
            if (useThemedClientArea == true)
            {
                // With a transparent themed alpha, the Window colour set on the tab control shows
                // through its client area.
                this.ultraTabControl.BackColor = System.Drawing.SystemColors.Window;
                this.ultraTabControl.ClientAreaAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            }
            else
            {
                // UseAlphaLevel makes the client area respect the appearance's alpha level over
                // the Control background colour.
                this.ultraTabControl.BackColor = System.Drawing.SystemColors.Control;
                this.ultraTabControl.ClientAreaAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            }
        }

        #endregion ApplyClientAreaTheme

        #region ApplyPrivileges

        /// <summary>
        /// Copies every right of the employee into the controls and rebuilds the lists of employees
        /// each right covers. Safe to call repeatedly, because the tree is unchecked first and
        /// every SelectedEmployees list is replaced.
        /// </summary>
        public void ApplyPrivileges()
        {
            // Event handlers are detached while the checkboxes, radio buttons and tree are set
            // from the employee, so loading the current values is not taken as a user edit;
            // RegisterEvents(true) at the end re-attaches them, and every early exit added in
            // between must re-attach them too.
            RegisterEvents(false);

            // Some rights come from employee.Privileges and others from properties on employee
            // itself; each line must read from the object that actually holds that flag.
            checkBoxUseAdmin.Checked = employee.Privileges.UseAdmin;
            checkBoxEditOrganisationUnits.Checked = employee.Privileges.EditOrganisationTree;

            // select employees accounting states
            ultraTreeAccountingStates.CheckNodesRecursive(CheckState.Unchecked);
            // AccountStates is a ";"-separated list of state keys; null or empty leaves every
            // state unchecked after the reset above. Each part is joined to "AccountingState" to
            // match the node keys built in Initialize, so "2;4" checks AccountingState2 and
            // AccountingState4.
            if (!String.IsNullOrEmpty(employee.AccountStates))
            {
                // Split keeps empty parts, so a trailing ";" as in "2;4;" also produces the key
                // "AccountingState", which names no node built in Initialize; parts with spaces
                // such as " 4" are not trimmed either and match no node.
                foreach (string stateKey in employee.AccountStates.Split(new char[] { ';' }))
                {
                    ultraTreeAccountingStates.SetCheckState("AccountingState" + stateKey, System.Windows.Forms.CheckState.Checked, false);
                }
            }

            // show only visible accountingStates
            foreach (KeyValuePair<int, string> accountingState in PrimeEnums.IntValues[StaticTypes.AccountingState])
            {
                // A state node is visible only when its key followed by ";" appears in
                // GlobalVisibleAccountingStates, e.g. key 3 matches "1;3;5;" but not "1;35;" is
                // checked as "3;" so a bare "3" without the trailing separator would not match.
                // GetNodeByKey relies on Initialize having added a node for every state key,
                // otherwise this line dereferences null.
                ultraTreeAccountingStates.GetNodeByKey("AccountingState" + accountingState.Key.ToString()).Visible = (CacheManager.Instance.PrimeSettings.GlobalVisibleAccountingStates.IndexOf(accountingState.Key.ToString() + ";") != -1);
            }

            // Report rights start here; the German section comments group the lines by the report
            // each checkbox belongs to.
            checkBoxCanModifySharePoint.Checked = employee.CanModifySharePoint;

            // auswertungen
            checkBoxCanSeeEmployeeReport.Checked = employee.CanSeeEmployeeReport;
            // Each report usually has a see flag, an alter-own-template flag and an
            // alter-public-template flag, each loaded from its own employee property.
            checkBoxCanAlterEmployeeReportTemplate.Checked = employee.CanAlterEmployeeReportTemplate;
            checkBoxCanAlterPublicEmployeeReportTemplate.Checked = employee.CanAlterPublicEmployeeReportTemplate;

            checkBoxCanSeeReports.Checked = employee.Privileges.Reports;

            // budgetbericht
            checkBoxCanAlterPublicOrganisationReportTemplate.Checked = employee.CanAlterPublicOrganisationReportTemplate;

            checkBoxCanAlterPublicAbsenceReportTemplate.Checked = employee.CanAlterPublicAbsenceReportTemplate;

            //aktivitätenbericht
            radioButtonTimeRecordReportProjectNotResponsible.Checked = !employee.TimeRecordReportProjectOnlyResponsible;
            // Both buttons of the pair are set from one flag, the other button to its negation, so
            // exactly one of them ends up checked whatever the flag holds.
            radioButtonTimeRecordReportProjectOnlyResponsible.Checked = employee.TimeRecordReportProjectOnlyResponsible;
            checkBoxCanSeeProjectReport.Checked = employee.CanSeeProjectReport;
            checkBoxCanAlterPublicProjectReportTemplate.Checked = employee.CanAlterPublicProjectReportTemplate;

            // projektbericht
            radioButtonProjectReportProjectNotResponsible.Checked = !employee.ProjectReportProjectOnlyResponsible;
            // The project report pair follows the same pattern, driven by
            // ProjectReportProjectOnlyResponsible.
            radioButtonProjectReportProjectOnlyResponsible.Checked = employee.ProjectReportProjectOnlyResponsible;

            // ressourcenauslastung
            checkBoxCanSeeResourceReport.Checked = employee.CanSeeResourceReport;
            checkBoxCanAlterPublicRessourceOverviewReportTemplate.Checked = employee.CanAlterPublicRessourceOverviewReportTemplate;
            // The resource report pair reads ResourceReportProjectOnlyResponsible with the same
            // complementary pattern.
            radioButtonResourceReportProjectNotResponsible.Checked = !employee.ResourceReportProjectOnlyResponsible;
            radioButtonResourceReportProjectOnlyResponsible.Checked = employee.ResourceReportProjectOnlyResponsible;
            // This pair is the accounting choice, read from AccountingProjectOnlyResponsible, even
            // though it sits under the resource report heading.
            radioButtonAccountingProjectNotResponsible.Checked = !employee.AccountingProjectOnlyResponsible;
            radioButtonAccountingProjectOnlyResponsible.Checked = employee.AccountingProjectOnlyResponsible;

            // absenceReport
            checkBoxCanSeeAbsenceReport.Checked = employee.CanSeeAbsenceReport;

            // Accounting
            checkBoxCanEditRoundingInProjectTasks.Checked = employee.CanEditRoundingInProjectTasks;
            // The booking report flags are loaded regardless of whether the accounting tab was
            // hidden in Initialize.
            checkBoxCanSeeBookingReportState.Checked = employee.CanSeeBookingReportState;
            checkBoxCanSeeBookingReportSettings.Checked = employee.CanSeeBookingReportSettings;
            checkBoxCanSeeBookingReport.Checked = employee.CanSeeBookingReport;

            // Rounding is loaded even when Initialize hid its checkbox because time rounding or
            // the service setting is off.
            checkBoxCanEditAccountingInProjectTasks.Checked = employee.CanEditAccountingInProjectTasks;
            checkBoxCanSetGlobalIsAccountableDefault.Checked = employee.CanSetGlobalIsAccountableDefault;

            // Employees
            checkBoxEditEmployees.Checked = employee.Privileges.EditEmployees;
            // The checkbox names do not match the privilege names: General maps to
            // EditEmployeePassword, PersonelData to EditEmployeeAccountancy, TimeRecordPrivileges
            // to EditEmployeeTimeEntries and EditGlobalTemplates to EditEmployeeTemplates.
            checkBoxEditEmployeeGeneral.Checked = employee.Privileges.EditEmployeePassword;
            checkBoxEditEmployeePersonelData.Checked = employee.Privileges.EditEmployeeAccountancy;
            checkBoxEditEmployeeTimeRecordPrivileges.Checked = employee.Privileges.EditEmployeeTimeEntries;
            checkBoxEditEmployeeAdminPrivileges.Checked = employee.Privileges.EditEmployeePrivileges;
            checkBoxEditEmployeeEditGlobalTemplates.Checked = employee.Privileges.EditEmployeeTemplates;
            // The organisation and project template rights, plus EditProjectTimeRecords, live on
            // employee rather than on Privileges.
            checkBoxEditAdminOrganisationTemplates.Checked = employee.EditAdminOrganisationTemplates;
            checkBoxEditPublicAdminOrganisationTemplates.Checked = employee.EditPublicAdminOrganisationTemplates;
            checkBoxEditAdminProjectTemplates.Checked = employee.EditAdminProjectTemplates;
            checkBoxEditPublicAdminProjectTemplates.Checked = employee.EditPublicAdminProjectTemplates;
            checkBoxEditProjectTimeRecords.Checked = employee.EditProjectTimeRecords;


            // The absence rights come in three levels: global, own editing and viewing, each with
            // its own Privileges flag.
            checkBoxEditGlobalAbsences.Checked = employee.Privileges.EditGlobalAbsences;
            checkBoxEditAbsences.Checked = employee.Privileges.EditAbsences;
            checkBoxShowAbsences.Checked = employee.Privileges.ShowAbsences;

            checkBoxEditGlobalFinishDays.Checked = employee.Privileges.EditGlobalFinishDays;
            checkBoxEditFinishDays.Checked = employee.Privileges.EditFinishDays;
            // FinishForeignDays is read from employee directly, while the other closed-day flags
            // around it come from Privileges.
            checkBoxFinishForeignDays.Checked = employee.FinishForeignDays;
            checkBoxShowFinishDays.Checked = employee.Privileges.ShowFinishDays;

            // CanSeeAccounting is loaded even when the accounting tab is hidden because
            // UseAccounting is off.
            checkBoxCanSeeAccounting.Checked = employee.CanSeeAccounting;
            checkBoxCanModifySharePoint.Checked = employee.CanModifySharePoint;

            // Prepare controls
            employeeAssignmentStateControlEmployeeReportVisibleEmployees.SelectionState = employee.EmployeeReportVisibleEmployees;
            // Each assignment control first gets the employee's stored selection state and a fresh
            // empty list; the loop over the controller's assignments then fills these lists, so
            // values from an earlier call never carry over.
            employeeAssignmentStateControlEmployeeReportVisibleEmployees.SelectedEmployees = new List<int>();

            // The assignments control follows the same pattern and feeds
            // SelectedAssignmentEmployees.
            employeeAssignmentStateControlAssignmentsVisibleEmployees.SelectionState = employee.AssignmentsVisibleEmployees;
            employeeAssignmentStateControlAssignmentsVisibleEmployees.SelectedEmployees = new List<int>();

            // The plan report control is read back through SelectedPlanReportViewEmployees.
            employeeAssignmentStateControlPlanReport.SelectionState = employee.PlanReportVisibleEmployees;
            employeeAssignmentStateControlPlanReport.SelectedEmployees = new List<int>();

            // The booking overview control is read back through SelectedBookingOverViewEmployees.
            employeeAssignmentStateControlBookingOverView.SelectionState = employee.BookingOverViewVisibleEmployees;
            employeeAssignmentStateControlBookingOverView.SelectedEmployees = new List<int>();

            // The booking report control is read back through SelectedBookingReportEmployees.
            employeeAssignmentStateControlBookingReport.SelectionState = employee.BookingReportVisibleEmployees;
            employeeAssignmentStateControlBookingReport.SelectedEmployees = new List<int>();

            // The accounting control is read back through SelectedAccountingEmployees.
            employeeAssignmentStateControlAccounting.SelectionState = employee.AccountingVisibleEmployees;
            employeeAssignmentStateControlAccounting.SelectedEmployees = new List<int>();

            // The organisation report control is read back through
            // SelectedOrganisationReportEmployees.
            employeeAssignmentStateControlOrganisationReportVisibleEmployees.SelectionState = employee.OrganisationReportVisibleEmployees;
            employeeAssignmentStateControlOrganisationReportVisibleEmployees.SelectedEmployees = new List<int>();

            // The absence report control is read back through SelectedAbsenceReportEmployees.
            employeeAssignmentStateControlAbsenceReportVisibleEmployees.SelectionState = employee.AbsenceReportVisibleEmployees;
            employeeAssignmentStateControlAbsenceReportVisibleEmployees.SelectedEmployees = new List<int>();

            // The resource overview control is read back through
            // SelectedRessourceOverviewEmployees.
            employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.SelectionState = employee.RessourceOverviewReportVisibleEmployees;
            employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.SelectedEmployees = new List<int>();

            // Collecting influenced employees
            foreach (EmployeePrivilegeAssignmentData privilegeAssignment in controller.EmployeePrivilegeAssignments)
            {
                // SelectedEmployees contains the ids of the target employees to which privileges given to the employees are valid
                if (privilegeAssignment.EmployeeReport)
                {
                    // One assignment can set several flags and then adds its DestinationEmployeeId
                    // to each matching list. Nothing removes duplicates, so two assignments with
                    // the same destination and flag add that id twice. With no assignments, all
                    // nine lists stay empty.
                    employeeAssignmentStateControlEmployeeReportVisibleEmployees.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }

                // The PlanReport flag feeds the plan report control, not an employee report list.
                if (privilegeAssignment.PlanReport)
                {
                    employeeAssignmentStateControlPlanReport.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }

                // The Assignments flag feeds the assignments visibility control.
                if (privilegeAssignment.Assignments)
                {
                    employeeAssignmentStateControlAssignmentsVisibleEmployees.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }

                // The BookingOverView flag feeds the booking overview control.
                if (privilegeAssignment.BookingOverView)
                {
                    employeeAssignmentStateControlBookingOverView.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }

                // The BookingReport flag feeds the booking report control, which is separate from
                // the booking overview one.
                if (privilegeAssignment.BookingReport)
                {
                    employeeAssignmentStateControlBookingReport.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }

                // The Accounting flag feeds the accounting employee list.
                if (privilegeAssignment.Accounting)
                {
                    employeeAssignmentStateControlAccounting.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }

                // The OrganisationReport flag feeds the organisation report control.
                if (privilegeAssignment.OrganisationReport)
                {
                    employeeAssignmentStateControlOrganisationReportVisibleEmployees.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }

                // The AbsenceReport flag feeds the absence report control.
                if (privilegeAssignment.AbsenceReport)
                {
                    employeeAssignmentStateControlAbsenceReportVisibleEmployees.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }

                // The assignment flag is RessourceReport, but the list it fills belongs to the
                // resource overview report control.
                if (privilegeAssignment.RessourceReport)
                {
                    employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.SelectedEmployees.Add(privilegeAssignment.DestinationEmployeeId);
                }
            }

            // The remaining report rights are loaded after the lists, still before
            // RegisterEvents(true), so they are not treated as edits either.
            checkBoxCanSeeBookingOverView.Checked = employee.CanSeeBookingOverView;
            checkBoxCanSeeOrganisationReport.Checked = employee.CanSeeOrganisationReport;
            checkBoxCanAlterTimeRecordReportTemplate.Checked = employee.CanAlterTimeRecordReportTemplate;
            checkBoxCanAlterProjectReportTemplate.Checked = employee.CanAlterProjectReportTemplate;
            checkBoxCanAlterAbsenceReportTemplate.Checked = employee.CanAlterAbsenceReportTemplate;
            checkBoxCanAlterOrganisationReportTemplate.Checked = employee.CanAlterOrganisationReportTemplate;
            checkBoxCanAlterRessourceReportTemplate.Checked = employee.CanAlterRessourceReportTemplate;
            checkBoxCanSeePlanReport.Checked = employee.CanSeePlanReport;
            checkBoxCanAlterPlanReportTemplate.Checked = employee.CanAlterPlanReportTemplate;

            // The public-template rights for time record and plan reports sit apart from their
            // private counterparts above.
            checkBoxCanAlterPublicTimeRecordReportTemplate.Checked = employee.CanAlterPublicTimeRecordReportTemplate;
            checkBoxCanAlterPublicPlanReportTemplate.Checked = employee.CanAlterPublicPlanReportTemplate;

            // The state register flags are loaded separately for the project, resource and
            // assignments views.
            checkBoxProjectReportShowStateRegister.Checked = employee.ProjectReportShowStateRegister;
            checkBoxRessourceReportShowStateRegister.Checked = employee.RessourceReportShowStateRegister;

            checkBoxCanSeeAssignments.Checked = employee.CanSeeAssignments;
            checkBoxAssignmentsShowStateRegister.Checked = employee.AssignmentsShowStateRegister;
            // The assignments pair lists the only-responsible button first, but it is still set
            // from one flag and its negation.
            radioButtonAssignmentsProjectOnlyResponsible.Checked = employee.AssignmentsProjectOnlyResponsible;
            radioButtonAssignmentsProjectNotOnlyResponsible.Checked = !employee.AssignmentsProjectOnlyResponsible;
            checkBoxCanEditTeams.Checked = employee.CanEditTeams;
            checkBoxCanEditGlobalTeams.Checked = employee.CanEditGlobalTeams;
            checkBoxCanEditColors.Checked = employee.CanEditColors;
            checkBoxCanAlterBookingOverView.Checked = employee.CanAlterBookingOverView;
            checkBoxCanAlterPublicBookingOverView.Checked = employee.CanAlterPublicBookingOverView;
            // The settings and list-type rights come from Privileges.
            checkBoxSettings.Checked = employee.Privileges.EditSettings;
            checkBoxAbsenceTypes.Checked = employee.Privileges.EditAbsenceTypes;
            checkBoxActivityTypes.Checked = employee.Privileges.EditActivityTypes;

            // Customer editing is one checkbox, while the customer scope is a separate radio pair
            // below.
            checkBoxEditCustomers.Checked = employee.Privileges.EditCustomers;

            // Configure radio buttons
            if (employee.Privileges.CreateCustomers)
            {
                // CreateCustomers true selects the all-customers button; false selects the
                // responsible-only button. Both buttons are set explicitly either way.
                radioButtonEditCustomerAll.Checked = true;
                radioButtonEditCustomerResponsible.Checked = false;
            }
            else
            {
                radioButtonEditCustomerResponsible.Checked = true;
                radioButtonEditCustomerAll.Checked = false;
            }

            // EditCategories is shown on the checkbox spelt Kategories.
            checkBoxCustomerEnableTimeRecords.Checked = employee.Privileges.CustomerActivateTimeRecords;
            checkBoxCustomerKategories.Checked = employee.Privileges.EditCategories;


            // Project editing mirrors the customer block: one checkbox, then a scope pair driven
            // by CreateProjects.
            checkBoxEditProjects.Checked = employee.Privileges.EditProjects;

            // Configure radio buttons
            if (employee.Privileges.CreateProjects)
            {
                // CreateProjects true selects all projects; false selects only the projects the
                // employee is responsible for.
                radioButtonEditProjectAll.Checked = true;
                radioButtonEditProjectResponsible.Checked = false;
            }
            else
            {
                radioButtonEditProjectAll.Checked = false;
                radioButtonEditProjectResponsible.Checked = true;
            }

            // Enabling time records and editing global templates for projects each have their own
            // Privileges flag.
            checkBoxProjectsEnableTimeRecords.Checked = employee.Privileges.ProjectActivateTimeRecords;
            checkBoxProjectsEditGlobalTemplates.Checked = employee.Privileges.EditProjectTemplates;

            checkBoxEditCustomerPriceLists.Checked = employee.Privileges.EditCustomerPriceLists;

            // Costs and prices are two independent view rights.
            checkBoxViewCosts.Checked = employee.Privileges.ViewCosts;
            checkBoxViewPrices.Checked = employee.Privileges.ViewPrices;
            checkBoxEditTimeRecords.Checked = employee.Privileges.EditTimeRecords;
            checkBoxArchiveTimeRecords.Checked = employee.Privileges.ArchiveTimeRecords;
            checkBoxUnlockProjects.Checked = employee.Privileges.UnlockProjects;
            // NavisionImport is loaded even when no invoice import service is configured and the
            // checkbox is hidden.
            checkBoxNavisionImport.Checked = employee.Privileges.NavisionImport;
            checkBoxPrimaveraSync.Checked = employee.Privileges.PrimaveraSync;
            // The BlueAnt and RedmineSync privileges feed the BlueAnt and RedMine import
            // checkboxes.
            checkBoxBlueAntImport.Checked = employee.Privileges.BlueAnt;
            checkBoxRedMineImport.Checked = employee.Privileges.RedmineSync;
            // ActiveDirectorySync is read from employee, not Privileges, unlike the other sync
            // rights beside it.
            checkBoxActiveDirectorySync.Checked = employee.ActiveDirectorySync;
            checkBoxCreateResourceBookings.Checked = employee.Privileges.CreateResourceBookings;
            checkBoxCreateResourceReservations.Checked = employee.Privileges.CreateResourceReservations;

            // Handlers are re-attached only after every control holds the employee's values.
            RegisterEvents(true);
        }

        #endregion --ApplyPrivileges

        #endregion --Public Methods

        #region Public Properties

        /// <summary>
        /// Returns the live list held by the assignment control, not a copy; changes made through
        /// it affect the control, and ApplyPrivileges swaps in a new list.
        /// </summary>
        public List<int> SelectedOrganisationReportEmployees
        {
            // The list is filled from assignments whose OrganisationReport flag is set.
            get
            {
                return employeeAssignmentStateControlOrganisationReportVisibleEmployees.SelectedEmployees;
            }
        }

        /// <summary>
        /// Returns the assignments control's live list, filled from assignments whose Assignments
        /// flag is set.
        /// </summary>
        public List<int> SelectedAssignmentEmployees
        {
            get
            {
                return employeeAssignmentStateControlAssignmentsVisibleEmployees.SelectedEmployees;
            }
        }

        /// <summary>
        /// Returns the absence report control's live list, filled from assignments with
        /// AbsenceReport set.
        /// </summary>
        public List<int> SelectedAbsenceReportEmployees
        {
            get
            {
                return employeeAssignmentStateControlAbsenceReportVisibleEmployees.SelectedEmployees;
            }
        }

        /// <summary>
        /// Returns the resource overview control's live list, filled from assignments with
        /// RessourceReport set.
        /// </summary>
        public List<int> SelectedRessourceOverviewEmployees
        {
            get
            {
                return employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.SelectedEmployees;
            }
        }

        /// <summary>
        /// Returns the accounting control's live list, filled from assignments with Accounting set.
        /// </summary>
        public List<int> SelectedAccountingEmployees
        {
            get
            {
                return employeeAssignmentStateControlAccounting.SelectedEmployees;
            }
        }

        /// <summary>
        /// Returns the booking overview control's live list, filled from assignments with
        /// BookingOverView set.
        /// </summary>
        public List<int> SelectedBookingOverViewEmployees
        {
            get
            {
                return employeeAssignmentStateControlBookingOverView.SelectedEmployees;
            }
        }

        /// <summary>
        /// Returns the employee report control's live list, filled from assignments with
        /// EmployeeReport set.
        /// </summary>
        public List<int> SelectedEmployeeReportEmployees
        {
            get
            {
                return employeeAssignmentStateControlEmployeeReportVisibleEmployees.SelectedEmployees;
            }
        }

        /// <summary>
        /// Returns the plan report control's live list, filled from assignments with PlanReport
        /// set.
        /// </summary>
        public List<int> SelectedPlanReportViewEmployees
        {
            get
            {
                return employeeAssignmentStateControlPlanReport.SelectedEmployees;
            }
        }

        /// <summary>
        /// Returns the booking report control's live list, filled from assignments with
        /// BookingReport set.
        /// </summary>
        public List<int> SelectedBookingReportEmployees
        {
            get
            {
                return employeeAssignmentStateControlBookingReport.SelectedEmployees;
            }
        }

        #endregion --Public Properties

        #region Override Properties

        /// <summary>
        /// Starts as true, so setting UseThemedClientArea to true again does not call
        /// ApplyClientAreaTheme and leaves the tab control's colours as they are.
        /// </summary>
        private bool useThemedClientArea = true;
        /// <summary>
        /// Reapplies the theme only when the value actually changes, so setting the same value does
        /// nothing.
        /// </summary>
        public bool UseThemedClientArea
        {
            get
            {
                return useThemedClientArea;
            }
            set
            {
                // Comparing before assigning skips the recolouring whenever the value is
                // unchanged.
                if (value != useThemedClientArea)
                {
                    useThemedClientArea = value;
                    // The field is updated first, because ApplyClientAreaTheme reads it to choose
                    // the themed or plain colours.
                    ApplyClientAreaTheme();
                }
            }
        }
        #endregion --Override Properties

        #region Events

        /// <summary>
        /// Handlers must match the VoidDelegate declared on TimeRecordSummaryController.
        /// </summary>
        public event TimeRecordSummaryController.VoidDelegate UpdateAssignmentsCallBack;

        #endregion --Events

        #region Private Methods

        #endregion Private Methods

        #region Constructors

        /// <summary>
        /// The designer controls exist only after InitializeComponent; Initialize must be called
        /// before ApplyPrivileges or RefreshControls, because employee and controller are still
        /// null until then.
        /// </summary>
        public EmployeePrivilegesControl()
        {
            // Creates the designer controls; no employee data is loaded until Initialize runs.
            InitializeComponent();
        }

        #endregion --Constructors

        #region Components And Controls

        #region --Private Members--

        /// <summary>
        /// Null until Initialize; ApplyPrivileges reads every right shown from this object and its
        /// Privileges.
        /// </summary>
        Employee employee;
        /// <summary>
        /// Supplies EmployeePrivilegeAssignments, from which ApplyPrivileges builds the nine
        /// employee lists.
        /// </summary>
        EmployeeController controller;

        #endregion --Private Members--

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the tab keyed "accounting", which Initialize hides, and has its colours switched
        /// by ApplyClientAreaTheme.
        /// </summary>
        private UltraTabControl ultraTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.CheckBox checkBoxUseAdmin;
        private System.Windows.Forms.CheckBox checkBoxEditOrganisationUnits;
        private System.Windows.Forms.CheckBox checkBoxEditEmployeeGeneral;
        private System.Windows.Forms.CheckBox checkBoxEditEmployees;
        private System.Windows.Forms.Label labelSettings;
        private System.Windows.Forms.CheckBox checkBoxEditEmployeeAdminPrivileges;
        private System.Windows.Forms.CheckBox checkBoxEditEmployeeEditGlobalTemplates;
        private System.Windows.Forms.CheckBox checkBoxEditEmployeeTimeRecordPrivileges;
        private System.Windows.Forms.CheckBox checkBoxEditEmployeePersonelData;
        private System.Windows.Forms.CheckBox checkBoxActivityTypes;
        private System.Windows.Forms.CheckBox checkBoxAbsenceTypes;
        private System.Windows.Forms.CheckBox checkBoxSettings;
        private System.Windows.Forms.Panel panelReports;
        private System.Windows.Forms.Panel panelCostsPrices;
        private System.Windows.Forms.CheckBox checkBoxViewPrices;
        private System.Windows.Forms.Label labelCostsPrices;
        private System.Windows.Forms.CheckBox checkBoxViewCosts;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBoxUnlockProjects;
        private System.Windows.Forms.CheckBox checkBoxArchiveTimeRecords;
        private System.Windows.Forms.CheckBox checkBoxEditTimeRecords;
        private System.Windows.Forms.Label labelExtras;
        /// <summary>
        /// Shown whenever any invoice import service is set, and checked from
        /// Privileges.NavisionImport.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNavisionImport;
        private System.Windows.Forms.CheckBox checkBoxPrimaveraSync;
        private System.Windows.Forms.CheckBox checkBoxEditGlobalAbsences;
        /// <summary>
        /// Hidden together with the reservation and booking checkboxes unless resource planning and
        /// resource use are both on.
        /// </summary>
        private System.Windows.Forms.Panel panelResources;
        private System.Windows.Forms.CheckBox checkBoxCreateResourceBookings;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxCreateResourceReservations;
        private System.Windows.Forms.CheckBox checkBoxShowAbsences;
        private System.Windows.Forms.CheckBox checkBoxEditAbsences;
        private System.Windows.Forms.CheckBox checkBoxShowFinishDays;
        private System.Windows.Forms.CheckBox checkBoxEditFinishDays;
        /// <summary>
        /// Always hidden by Initialize, although ApplyPrivileges still sets its Checked value.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEditGlobalFinishDays;
        private System.Windows.Forms.CheckBox checkBoxRedMineImport;
        private System.Windows.Forms.CheckBox checkBoxCustomerKategories;
        private System.Windows.Forms.CheckBox checkBoxFinishForeignDays;
        private System.Windows.Forms.CheckBox checkBoxCanSeeBookingOverView;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPublicBookingOverView;
        private System.Windows.Forms.CheckBox checkBoxCanAlterBookingOverView;
        private System.Windows.Forms.CheckBox checkBoxCanEditColors;
        private System.Windows.Forms.CheckBox checkBoxCanSeeOrganisationReport;
        private System.Windows.Forms.CheckBox checkBoxActiveDirectorySync;
        private UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.CheckBox checkBoxCanSeeAccounting;
        /// <summary>
        /// Node keys take the form "AccountingState" plus the integer state key; Initialize creates
        /// them and ApplyPrivileges ticks and hides them by the same keys.
        /// </summary>
        private BaseCheckboxTree ultraTreeAccountingStates;
        private System.Windows.Forms.Label labelAccountingStates;
        private System.Windows.Forms.CheckBox checkBoxCanSeeBookingReport;
        /// <summary>
        /// Each assignment state control gets a SelectionState and a SelectedEmployees list from
        /// ApplyPrivileges; the public properties return these lists.
        /// </summary>
        private EmployeeAssignmentStateControl employeeAssignmentStateControlBookingReport;
        private EmployeeAssignmentStateControl employeeAssignmentStateControlBookingOverView;
        private EmployeeAssignmentStateControl employeeAssignmentStateControlAccounting;
        private System.Windows.Forms.CheckBox checkBoxCanEditAccountingInProjectTasks;
        private System.Windows.Forms.CheckBox checkBoxCanSetGlobalIsAccountableDefault;
        private System.Windows.Forms.CheckBox checkBoxCanSeeBookingReportState;
        private System.Windows.Forms.CheckBox checkBoxCanSeeBookingReportSettings;
        private System.Windows.Forms.CheckBox checkBoxCanEditRoundingInProjectTasks;
        private System.Windows.Forms.CheckBox checkBoxCanSeeAbsenceReport;
        private EmployeeAssignmentStateControl employeeAssignmentStateControlAbsenceReportVisibleEmployees;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPublicAbsenceReportTemplate;
        private EmployeeAssignmentStateControl employeeAssignmentStateControlOrganisationReportVisibleEmployees;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPublicOrganisationReportTemplate;
        private EmployeeAssignmentStateControl employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPublicRessourceOverviewReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanSeeResourceReport;
        private System.Windows.Forms.Panel panelProjectReportProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonProjectReportProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonProjectReportProjectNotResponsible;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPublicProjectReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanSeeProjectReport;
        private System.Windows.Forms.Panel panelAccountingProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonAccountingProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonAccountingProjectNotResponsible;
        private System.Windows.Forms.Panel panelTimeRecordReportOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonTimeRecordReportProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonTimeRecordReportProjectNotResponsible;
        private System.Windows.Forms.Panel panelResourceReportProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonResourceReportProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonResourceReportProjectNotResponsible;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPublicTimeRecordReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPlanReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanAlterAbsenceReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanAlterOrganisationReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanAlterRessourceReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanAlterProjectReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanAlterTimeRecordReportTemplate;
        private EmployeeAssignmentStateControl employeeAssignmentStateControlPlanReport;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPublicPlanReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanSeePlanReport;
        private System.Windows.Forms.CheckBox checkBoxProjectReportShowStateRegister;
        private System.Windows.Forms.CheckBox checkBoxRessourceReportShowStateRegister;
        private System.Windows.Forms.CheckBox checkBoxCanEditTeams;
        private System.Windows.Forms.CheckBox checkBoxCanEditGlobalTeams;
        private UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Panel panelAssignmentsProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonAssignmentsProjectOnlyResponsible;
        private System.Windows.Forms.RadioButton radioButtonAssignmentsProjectNotOnlyResponsible;
        private System.Windows.Forms.CheckBox checkBoxAssignmentsShowStateRegister;
        private EmployeeAssignmentStateControl employeeAssignmentStateControlAssignmentsVisibleEmployees;
        private System.Windows.Forms.CheckBox checkBoxCanSeeAssignments;
        private System.Windows.Forms.CheckBox checkBoxEditProjectTimeRecords;
        private System.Windows.Forms.CheckBox checkBoxProjectsEditGlobalTemplates;
        private System.Windows.Forms.CheckBox checkBoxProjectsEnableTimeRecords;
        private System.Windows.Forms.CheckBox checkBoxEditProjects;
        private System.Windows.Forms.CheckBox checkBoxEditCustomerPriceLists;
        private System.Windows.Forms.CheckBox checkBoxCustomerEnableTimeRecords;
        private System.Windows.Forms.CheckBox checkBoxEditCustomers;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButtonEditCustomerResponsible;
        private System.Windows.Forms.RadioButton radioButtonEditCustomerAll;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonEditProjectResponsible;
        private System.Windows.Forms.RadioButton radioButtonEditProjectAll;
        private System.Windows.Forms.CheckBox checkBoxCanModifySharePoint;
        private System.Windows.Forms.CheckBox checkBoxCanAlterEmployeeReportTemplate;
        private EmployeeAssignmentStateControl employeeAssignmentStateControlEmployeeReportVisibleEmployees;
        private System.Windows.Forms.CheckBox checkBoxCanAlterPublicEmployeeReportTemplate;
        private System.Windows.Forms.CheckBox checkBoxCanSeeEmployeeReport;
        private System.Windows.Forms.CheckBox checkBoxCanSeeReports;
        private System.Windows.Forms.CheckBox checkBoxEditPublicAdminOrganisationTemplates;
        private System.Windows.Forms.CheckBox checkBoxEditAdminOrganisationTemplates;
        private System.Windows.Forms.Label labelAdminLists;
        private System.Windows.Forms.CheckBox checkBoxEditPublicAdminProjectTemplates;
        private System.Windows.Forms.CheckBox checkBoxEditAdminProjectTemplates;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxBlueAntImport;

        #endregion --Components And Controls
    }
}
