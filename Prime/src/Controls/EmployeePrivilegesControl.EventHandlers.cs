/*
 * Copies each privilege control's state into the shared `employee` model and recomputes which
 * privilege controls are enabled. Most handlers write the control's Checked value either directly
 * onto `employee` or onto its Privileges object, then call one of the Set...ControlsEnabled
 * passes. Paired radio-button handlers also set the partner button, and they compare before
 * writing so the CheckedChanged raised by that write does no second update. Assignment-state
 * handlers copy a SelectionState value and go through UpdateAssignments, which raises the
 * controller's change notification. All handlers dereference `employee` unguarded, so it must be
 * assigned before any control event can fire.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using System;
using Prime.Common;
using System.Windows.Forms;
using Prime;
namespace Prime.Client.Controls
{
    public partial class EmployeePrivilegesControl : UserControl
    {
        /// <summary>
        /// The general reports switch lives on Privileges, while the per-report flags handled below
        /// sit directly on the employee object; both feed the report enable pass.
        /// </summary>
        private void OnCheckBoxCanSeeReportsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.Reports = checkBoxCanSeeReports.Checked;
            SetReportControlsEnabled();
        }


        /// <summary>
        /// Viewing the project report is stored on the employee itself, not on Privileges, and the
        /// report controls are re-enabled so any options that depend on it follow at once.
        /// </summary>
        private void OnCheckBoxCanSeeProjectReportCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSeeProjectReport = checkBoxCanSeeProjectReport.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterPublicProjectReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterPublicProjectReportTemplate = checkBoxCanAlterPublicProjectReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Trace: the model holds false and the user checks OnlyResponsible. false != true, so the
        /// model becomes true and NotResponsible is unchecked. That raises NotResponsible's
        /// handler, where model true == Checked false is not met, so it only refreshes enablement.
        /// The guard is what prevents a write-back loop between the pair.
        /// </summary>
        private void OnRadioButtonProjectReportProjectOnlyResponsibleCheckedChanged(object sender, System.EventArgs e)
        {
            if ( employee.ProjectReportProjectOnlyResponsible != radioButtonProjectReportProjectOnlyResponsible.Checked )
            {
                employee.ProjectReportProjectOnlyResponsible = radioButtonProjectReportProjectOnlyResponsible.Checked;
                radioButtonProjectReportProjectNotResponsible.Checked = !employee.ProjectReportProjectOnlyResponsible;
            }
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Mirror of the OnlyResponsible handler: the model flag is the inverse of this button, so
        /// equality between them means the model is stale. Example: model true, NotResponsible just
        /// checked (true). They are equal, so the model becomes false and OnlyResponsible is
        /// unchecked. Its handler then sees false == false and makes no write.
        /// </summary>
        private void OnRadioButtonProjectReportProjectNotResponsibleCheckedChanged(object sender, System.EventArgs e)
        {
            if ( employee.ProjectReportProjectOnlyResponsible == radioButtonProjectReportProjectNotResponsible.Checked )
            {
                employee.ProjectReportProjectOnlyResponsible = !radioButtonProjectReportProjectNotResponsible.Checked;
                radioButtonProjectReportProjectOnlyResponsible.Checked = employee.ProjectReportProjectOnlyResponsible;
            }
            SetReportControlsEnabled();
        }



        /// <summary>
        /// The resource report visibility flag is stored on the employee object and gates the
        /// resource report options in the report enable pass.
        /// </summary>
        private void OnCheckBoxCanSeeResourceReportCheckedChanged(object sender, EventArgs e)
        {
            employee.CanSeeResourceReport = checkBoxCanSeeResourceReport.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterPublicRessourceOverviewReportTemplateCheckedChanged(object sender, EventArgs e)
        {
            employee.CanAlterPublicRessourceOverviewReportTemplate = checkBoxCanAlterPublicRessourceOverviewReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Same guarded pair logic as the project report radios, applied to
        /// ResourceReportProjectOnlyResponsible. The model changes only when it differs from this
        /// button, and the partner is then set to the inverse.
        /// </summary>
        private void OnRadioButtonResourceReportProjectOnlyResponsibleCheckedChanged(object sender, EventArgs e)
        {
            if (employee.ResourceReportProjectOnlyResponsible != radioButtonResourceReportProjectOnlyResponsible.Checked)
            {
                employee.ResourceReportProjectOnlyResponsible = radioButtonResourceReportProjectOnlyResponsible.Checked;
                radioButtonResourceReportProjectNotResponsible.Checked = !employee.ResourceReportProjectOnlyResponsible;
            }
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Inverse half of the resource report pair. The model is rewritten only when it still
        /// equals this button's Checked state, which is the case right after a user toggles it.
        /// </summary>
        private void OnRadioButtonResourceReportProjectNotResponsibleCheckedChanged(object sender, EventArgs e)
        {
            if (employee.ResourceReportProjectOnlyResponsible == radioButtonResourceReportProjectNotResponsible.Checked)
            {
                employee.ResourceReportProjectOnlyResponsible = !radioButtonResourceReportProjectNotResponsible.Checked;
                radioButtonResourceReportProjectOnlyResponsible.Checked = employee.ResourceReportProjectOnlyResponsible;
            }
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Guarded pair handler for AccountingProjectOnlyResponsible. Although the flag concerns
        /// accounting, this pair refreshes through the report enable pass, not the accounting one.
        /// </summary>
        private void OnRadioButtonAccountingProjectOnlyResponsibleCheckedChanged(object sender, EventArgs e)
        {
            if (employee.AccountingProjectOnlyResponsible != radioButtonAccountingProjectOnlyResponsible.Checked)
            {
                employee.AccountingProjectOnlyResponsible = radioButtonAccountingProjectOnlyResponsible.Checked;
                radioButtonAccountingProjectNotResponsible.Checked = !employee.AccountingProjectOnlyResponsible;
            }
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Inverse half of the accounting pair. Writing the partner button re-enters the other
        /// handler, but the comparison there finds the model already in step.
        /// </summary>
        private void OnRadioButtonAccountingProjectNotResponsibleCheckedChanged(object sender, EventArgs e)
        {
            if (employee.AccountingProjectOnlyResponsible == radioButtonAccountingProjectNotResponsible.Checked)
            {
                employee.AccountingProjectOnlyResponsible = !radioButtonAccountingProjectNotResponsible.Checked;
                radioButtonAccountingProjectOnlyResponsible.Checked = employee.AccountingProjectOnlyResponsible;
            }
            SetReportControlsEnabled();
        }



        /// <summary>
        /// Guarded pair handler for the time record report responsibility scope, following the same
        /// compare, write model, then set partner order as the other report pairs.
        /// </summary>
        private void OnRadioButtonTimeRecordReportProjectOnlyResponsibleCheckedChanged(object sender, System.EventArgs e)
        {
            if (employee.TimeRecordReportProjectOnlyResponsible != radioButtonTimeRecordReportProjectOnlyResponsible.Checked)
            {
                employee.TimeRecordReportProjectOnlyResponsible = radioButtonTimeRecordReportProjectOnlyResponsible.Checked;
                radioButtonTimeRecordReportProjectNotResponsible.Checked = !employee.TimeRecordReportProjectOnlyResponsible;
            }
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Inverse half of the time record report pair. Equality of model and this button signals
        /// that the model still holds the old value.
        /// </summary>
        private void OnRadioButtonTimeRecordReportProjectNotResponsibleCheckedChanged(object sender, System.EventArgs e)
        {
            if (employee.TimeRecordReportProjectOnlyResponsible == radioButtonTimeRecordReportProjectNotResponsible.Checked)
            {
                employee.TimeRecordReportProjectOnlyResponsible = !radioButtonTimeRecordReportProjectNotResponsible.Checked;
                radioButtonTimeRecordReportProjectOnlyResponsible.Checked = employee.TimeRecordReportProjectOnlyResponsible;
            }
            SetReportControlsEnabled();
        }


        /// <summary>
        /// Changing the public absence template right refreshes report enablement, in the same way
        /// as the other public template checkboxes.
        /// </summary>
        private void OnCheckBoxCanAlterPublicAbsenceReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterPublicAbsenceReportTemplate = checkBoxCanAlterPublicAbsenceReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterPublicOrganisationReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterPublicOrganisationReportTemplate = checkBoxCanAlterPublicOrganisationReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// The assignment-state handlers take no parameters, so they are wired through a
        /// parameterless delegate rather than the standard EventHandler signature. Each copies the
        /// sub-control's SelectionState into the matching employee property and then calls
        /// UpdateAssignments.
        /// </summary>
        private void EmployeeAssignmentStateControlAbsenceReportVisibleEmployeesValueChanged()
        {
            employee.AbsenceReportVisibleEmployees = employeeAssignmentStateControlAbsenceReportVisibleEmployees.SelectionState;
            UpdateAssignments();
        }

        /// <summary>
        /// Stores the selection of employees visible in assignments, then notifies through
        /// UpdateAssignments like the other visibility selectors.
        /// </summary>
        private void EmployeeAssignmentStateControlAssignmentsVisibleEmployeesValueChanged()
        {
            employee.AssignmentsVisibleEmployees = employeeAssignmentStateControlAssignmentsVisibleEmployees.SelectionState;
            UpdateAssignments();
        }

        private void EmployeeAssignmentStateControlOrganisationReportVisibleEmployeesValueChanged()
        {
            employee.OrganisationReportVisibleEmployees = employeeAssignmentStateControlOrganisationReportVisibleEmployees.SelectionState;
            UpdateAssignments();
        }

        private void EmployeeAssignmentStateControlRessourceOverviewReportVisibleEmployeesValueChanged()
        {
            employee.RessourceOverviewReportVisibleEmployees = employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.SelectionState;
            UpdateAssignments();
        }

        /// <summary>
        /// Reads from the plan report selector and stores the result as PlanReportVisibleEmployees.
        /// </summary>
        private void EmployeeAssignmentStateControlPlanReportVisibleEmployeesValueChanged()
        {
            employee.PlanReportVisibleEmployees = employeeAssignmentStateControlPlanReport.SelectionState;
            UpdateAssignments();
        }

        private void EmployeeAssignmentStateControlEmployeeReportVisibleEmployeesValueChanged()
        {
            employee.EmployeeReportVisibleEmployees = employeeAssignmentStateControlEmployeeReportVisibleEmployees.SelectionState;
            UpdateAssignments();
        }


        /// <summary>
        /// Booking overview visibility follows the shared path: copy SelectionState, then
        /// UpdateAssignments.
        /// </summary>
        private void EmployeeAssignmentStateControlBookingOverViewValueChanged()
        {
            employee.BookingOverViewVisibleEmployees = employeeAssignmentStateControlBookingOverView.SelectionState;
            UpdateAssignments();
        }
        private void EmployeeAssignmentStateControlBookingReportValueChanged()
        {
            employee.BookingReportVisibleEmployees = employeeAssignmentStateControlBookingReport.SelectionState;
            UpdateAssignments();
        }

        /// <summary>
        /// Accounting visibility is stored the same way. Accounting states, by contrast, come from
        /// the tree handler below.
        /// </summary>
        private void EmployeeAssignmentStateControlAccountingValueChanged()
        {
            employee.AccountingVisibleEmployees = employeeAssignmentStateControlAccounting.SelectionState;
            UpdateAssignments();
        }

        /// <summary>
        /// The callback runs before controller.RaiseChanged, so listeners notified by the
        /// controller see whatever UpdateAssignmentsCallBack has already applied. Of the handlers
        /// shown, only this path raises the controller's change notification.
        /// </summary>
        private void UpdateAssignments()
        {
            UpdateAssignmentsCallBack();
            controller.RaiseChanged();
        }

        /// <summary>
        /// Rebuilds AccountStates from the whole tree on every check change instead of patching it,
        /// so the stored string always reflects the current set of checked nodes, however deep they
        /// are.
        /// </summary>
        private void UltraTreeAccountingStatesCheckChanged(object sender, NodeEventArgs e)
        {
            // With no checked nodes the loop adds nothing, and AccountStates is stored as an empty
            // string.
            string states = string.Empty;
            // GetCheckedNodesRecursive is given the root Nodes collection, so checked nodes at
            // every depth are collected.
            foreach (UltraTreeNode node in ultraTreeAccountingStates.GetCheckedNodesRecursive(ultraTreeAccountingStates.Nodes))
            {
                // nameof(AccountingState) gives the type's simple name, and Replace removes every
                // occurrence of it from the key, not just a leading one. Example: checked keys
                // "AccountingState1" and "AccountingState3" produce "1;3;". Every entry, including
                // the last, ends with a semicolon.
                states += node.Key.Replace(nameof(AccountingState), string.Empty) + ";";
            }
            // The string is assigned once, after the loop. No enable pass or controller
            // notification follows.
            employee.AccountStates = states;
        }


        #region Organisation Units

        /// <summary>
        /// UseAdmin is the master switch read by every enable pass shown, so toggling it reruns all
        /// passes through SetControlsEnabled rather than a single area.
        /// </summary>
        private void OnCheckBoxUseAdminCheckedChanged(
            object sender,
            System.EventArgs e)
        {
            employee.Privileges.UseAdmin = checkBoxUseAdmin.Checked;
            SetControlsEnabled();
        }

        /// <summary>
        /// The organisation unit pass reads only UseAdmin, so this refresh keeps the checkbox's
        /// enabled state in line with it.
        /// </summary>
        private void OnCheckBoxEditOrganisationUnitsCheckedChanged(
            object sender,
            System.EventArgs e)
        {
            employee.Privileges.EditOrganisationTree = checkBoxEditOrganisationUnits.Checked;
            SetOrganisationUnitControlsEnabled();
        }


        /// <summary>
        /// Template edit rights for individual reports are stored on the employee object, and each
        /// one refreshes the report enable pass.
        /// </summary>
        private void OnCheckBoxCanAlterTimeRecordReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterTimeRecordReportTemplate = checkBoxCanAlterTimeRecordReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterProjectReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterProjectReportTemplate = checkBoxCanAlterProjectReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterAbsenceReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterAbsenceReportTemplate = checkBoxCanAlterAbsenceReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterOrganisationReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterOrganisationReportTemplate = checkBoxCanAlterOrganisationReportTemplate.Checked;
            SetReportControlsEnabled();
        }



        private void OnCheckBoxCanAlterRessourceReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterRessourceReportTemplate = checkBoxCanAlterRessourceReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Viewing the plan report is stored on the employee object, and the report pass is rerun
        /// so plan report options can follow it.
        /// </summary>
        private void OnCheckBoxCanSeePlanReportCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSeePlanReport = checkBoxCanSeePlanReport.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterPlanReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterPlanReportTemplate = checkBoxCanAlterPlanReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterPublicTimeRecordReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterPublicTimeRecordReportTemplate = checkBoxCanAlterPublicTimeRecordReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterPublicPlanReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterPublicPlanReportTemplate = checkBoxCanAlterPublicPlanReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// The state register display flags for project and resource reports are treated like the
        /// other report options and refresh report enablement.
        /// </summary>
        private void OnCheckBoxProjectReportShowStateRegisterCheckedChanged(object sender, System.EventArgs e)
        {
            employee.ProjectReportShowStateRegister = checkBoxProjectReportShowStateRegister.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxRessourceReportShowStateRegisterCheckedChanged(object sender, System.EventArgs e)
        {
            employee.RessourceReportShowStateRegister = checkBoxRessourceReportShowStateRegister.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Viewing the absence report is stored on the employee object and refreshes the report
        /// enable pass.
        /// </summary>
        private void OnCheckBoxCanSeeAbsenceReportCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSeeAbsenceReport = checkBoxCanSeeAbsenceReport.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Rounding rights in project tasks belong to the accounting group, so this handler reruns
        /// the accounting enable pass, not the report pass.
        /// </summary>
        private void OnCheckBoxCanEditRoundingInProjectTasksCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanEditRoundingInProjectTasks = checkBoxCanEditRoundingInProjectTasks.Checked;
            SetAccountingControlsEnabled();
        }



        /// <summary>
        /// The booking report state, settings and visibility flags are separate employee
        /// properties, and each one refreshes report enablement.
        /// </summary>
        private void OnCheckBoxCanSeeBookingReportStateCheckedChanged(object sender, EventArgs e)
        {
            employee.CanSeeBookingReportState = checkBoxCanSeeBookingReportState.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanSeeBookingReportSettingsCheckedChanged(object sender, EventArgs e)
        {
            employee.CanSeeBookingReportSettings = checkBoxCanSeeBookingReportSettings.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanSeeBookingReportCheckedChanged(object sender, EventArgs e)
        {
            employee.CanSeeBookingReport = checkBoxCanSeeBookingReport.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Accounting edit rights in project tasks refresh the accounting pass, like the rounding
        /// right above.
        /// </summary>
        private void OnCheckBoxCanEditAccountingInProjectTasksCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanEditAccountingInProjectTasks = checkBoxCanEditAccountingInProjectTasks.Checked;
            SetAccountingControlsEnabled();
        }
        #endregion

        /// <summary>
        /// Stores the global accountable-default right. No enable pass is rerun.
        /// </summary>
        private void OnCheckBoxCanSetGlobalIsAccountableDefaultCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSetGlobalIsAccountableDefault = checkBoxCanSetGlobalIsAccountableDefault.Checked;
        }

        #region Employees

        /// <summary>
        /// EditEmployees gates the four employee sub-privilege checkboxes and, together with
        /// EditEmployeePrivileges, the global templates checkbox. The employee pass must run again
        /// so they enable or disable at once.
        /// </summary>
        private void OnCheckBoxEditEmployeesCheckedChanged(
            object sender,
            System.EventArgs e)
        {
            employee.Privileges.EditEmployees = checkBoxEditEmployees.Checked;
            SetEmployeeControlsEnabled();
        }

        /// <summary>
        /// This checkbox, labelled as general employee editing, writes EditEmployeePassword.
        /// Nothing else in the shown passes depends on that flag, so no enable pass follows.
        /// </summary>
        private void OnCheckBoxEditEmployeeGeneralCheckedChanged(
            object sender,
            System.EventArgs e)
        {
            employee.Privileges.EditEmployeePassword = checkBoxEditEmployeeGeneral.Checked;
        }

        private void OnCheckBoxEditEmployeePersonelDataCheckedChanged(
            object sender,
            System.EventArgs e)
        {
            // The personal data checkbox maps to EditEmployeeAccountancy. It is a leaf privilege
            // with no dependants in the shown passes.
            employee.Privileges.EditEmployeeAccountancy = checkBoxEditEmployeePersonelData.Checked;
        }

        private void OnCheckBoxEditEmployeeTimeRecordPrivilegesCheckedChanged(
            object sender,
            System.EventArgs e)
        {
            // Maps the time record privilege checkbox to EditEmployeeTimeEntries. No other shown
            // control depends on it.
            employee.Privileges.EditEmployeeTimeEntries = checkBoxEditEmployeeTimeRecordPrivileges.Checked;
        }

        /// <summary>
        /// EditEmployeePrivileges is one of the conditions for
        /// checkBoxEditEmployeeEditGlobalTemplates, which is why the employee pass reruns here.
        /// </summary>
        private void OnCheckBoxEditEmployeeAdminPrivilegesCheckedChanged(
            object sender,
            System.EventArgs e)
        {
            employee.Privileges.EditEmployeePrivileges = checkBoxEditEmployeeAdminPrivileges.Checked;
            SetEmployeeControlsEnabled();
        }

        private void OnCheckBoxEditEmployeeEditGlobalAbsencesCheckedChanged(
            object sender,
            System.EventArgs e)
        {
            // Global absences is a leaf privilege. Its checkbox is enabled only while EditAbsences
            // and ShowAbsences are set, but changing it affects no other control.
            employee.Privileges.EditGlobalAbsences = checkBoxEditGlobalAbsences.Checked;
        }


        /// <summary>
        /// EditAbsences gates checkBoxEditGlobalAbsences in the employee pass, so that pass is
        /// rerun.
        /// </summary>
        private void OnCheckBoxEditEmployeeEditAbsencesCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditAbsences = checkBoxEditAbsences.Checked;
            SetEmployeeControlsEnabled();
        }

        /// <summary>
        /// ShowAbsences is the root of the absence and finish-day chain in the employee pass.
        /// Clearing it disables edit absences, global absences and all finish-day checkboxes
        /// together.
        /// </summary>
        private void OnCheckBoxEditEmployeeShowAbsencesCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.ShowAbsences = checkBoxShowAbsences.Checked;
            SetEmployeeControlsEnabled();
        }

        /// <summary>
        /// Refreshes the employee pass after storing the global finish-day right, which is itself
        /// the deepest link of the finish-day chain.
        /// </summary>
        private void OnCheckBoxEditGlobalFinishDaysCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditGlobalFinishDays = checkBoxEditGlobalFinishDays.Checked;
            SetEmployeeControlsEnabled();
        }

        /// <summary>
        /// Accounting visibility is stored on the employee object and reruns the accounting enable
        /// pass.
        /// </summary>
        private void OnCheckBoxCanSeeAccountingCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSeeAccounting = checkBoxCanSeeAccounting.Checked;
            SetAccountingControlsEnabled();
        }

        /// <summary>
        /// Booking overview visibility refreshes report enablement. Which employees it shows is set
        /// separately through the booking overview assignment selector.
        /// </summary>
        private void OnCheckBoxCanSeeBookingOverViewCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSeeBookingOverView = checkBoxCanSeeBookingOverView.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanSeeOrganisationReportCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSeeOrganisationReport = checkBoxCanSeeOrganisationReport.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Assignment visibility and its state register option refresh the project enable pass, not
        /// the report pass.
        /// </summary>
        private void OnCheckBoxCanSeeAssignmentsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSeeAssignments = checkBoxCanSeeAssignments.Checked;
            SetProjectControlsEnabled();
        }

        private void OnCheckBoxAssignmentsShowStateRegisterCheckedChanged(object sender, System.EventArgs e)
        {
            employee.AssignmentsShowStateRegister = checkBoxAssignmentsShowStateRegister.Checked;
            SetProjectControlsEnabled();
        }

        /// <summary>
        /// Stores the SharePoint modification right. Its checkbox depends only on UseAdmin, so
        /// nothing is refreshed.
        /// </summary>
        private void OnCheckBoxCanModifySharePointCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanModifySharePoint = checkBoxCanModifySharePoint.Checked;
        }


        /// <summary>
        /// Employee report visibility and its template rights are stored on the employee object and
        /// refresh report enablement.
        /// </summary>
        private void OnCheckBoxCanSeeEmployeeReportCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanSeeEmployeeReport = checkBoxCanSeeEmployeeReport.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanAlterEmployeeReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterEmployeeReportTemplate = checkBoxCanAlterEmployeeReportTemplate.Checked;
            SetReportControlsEnabled();
        }


        private void OnCheckBoxCanAlterPublicEmployeeReportTemplateCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterPublicEmployeeReportTemplate = checkBoxCanAlterPublicEmployeeReportTemplate.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Guarded pair handler for AssignmentsProjectOnlyResponsible. The partner button is
        /// radioButtonAssignmentsProjectNotOnlyResponsible, and this pair refreshes the project
        /// pass instead of the report pass.
        /// </summary>
        private void OnRadioButtonAssignmentsProjectOnlyResponsibleCheckedChanged(object sender, System.EventArgs e)
        {
            if (employee.AssignmentsProjectOnlyResponsible != radioButtonAssignmentsProjectOnlyResponsible.Checked)
            {
                employee.AssignmentsProjectOnlyResponsible = radioButtonAssignmentsProjectOnlyResponsible.Checked;
                radioButtonAssignmentsProjectNotOnlyResponsible.Checked = !employee.AssignmentsProjectOnlyResponsible;
            }
            SetProjectControlsEnabled();
        }

        #endregion

        #region OrganisationTeams

        /// <summary>
        /// Team editing rights are stored on the employee object, and their checkboxes are enabled
        /// from UseAdmin in the employee pass.
        /// </summary>
        private void OnCheckBoxCanEditTeamsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanEditTeams = checkBoxCanEditTeams.Checked;
            SetReportControlsEnabled();
        }

        private void OnCheckBoxCanEditGlobalTeamsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanEditGlobalTeams = checkBoxCanEditGlobalTeams.Checked;
            SetReportControlsEnabled();
        }

       
        #endregion

        #region OtherPrivileges

        /// <summary>
        /// The colour editing right is stored on the employee object. Its checkbox's enabled state
        /// is set in the employee pass from UseAdmin.
        /// </summary>
        private void OnCheckBoxCanEditColorsCheckedChanged(object sender, EventArgs e)
        {
            employee.CanEditColors = checkBoxCanEditColors.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// The foreign finish-days right is a leaf of the finish-day chain. Its checkbox needs
        /// UseAdmin, ShowFinishDays and ShowAbsences in the employee pass.
        /// </summary>
        private void OnCheckBoxFinishForeignDaysCheckedChanged(object sender, System.EventArgs e)
        {
            employee.FinishForeignDays = checkBoxFinishForeignDays.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// EditFinishDays is one of the conditions for checkBoxEditGlobalFinishDays in the employee
        /// pass.
        /// </summary>
        private void OnCheckBoxEditFinishDaysCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditFinishDays = checkBoxEditFinishDays.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// ShowFinishDays is a condition for the edit, foreign and global finish-day checkboxes in
        /// the employee pass.
        /// </summary>
        private void OnCheckBoxShowFinishDaysCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.ShowFinishDays = checkBoxShowFinishDays.Checked;
            SetReportControlsEnabled();
        }

        /// <summary>
        /// Stores the right to edit project time records on the employee object. No enable pass
        /// follows.
        /// </summary>
        private void OnCheckBoxEditProjectTimeRecordsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.EditProjectTimeRecords = checkBoxEditProjectTimeRecords.Checked;
        }

        #endregion


        /// <summary>
        /// EditAdminOrganisationTemplates is the precondition for the public organisation template
        /// checkbox, so the employee pass is rerun.
        /// </summary>
        private void OnCheckBoxEditAdminOrganisationTemplatesChanged(object sender, System.EventArgs e)
        {
            employee.EditAdminOrganisationTemplates = checkBoxEditAdminOrganisationTemplates.Checked;
            SetEmployeeControlsEnabled();
        }


        /// <summary>
        /// The public organisation template right is itself a leaf, but this handler also refreshes
        /// the employee pass.
        /// </summary>
        private void OnCheckBoxEditPublicAdminOrganisationTemplatesChanged(object sender, System.EventArgs e)
        {
            employee.EditPublicAdminOrganisationTemplates = checkBoxEditPublicAdminOrganisationTemplates.Checked;
            SetEmployeeControlsEnabled();
        }

       
        /// <summary>
        /// Project template rights are stored on the employee object and refresh the project pass,
        /// like the public variant below.
        /// </summary>
        private void OnCheckBoxEditAdminProjectTemplatesChanged(object sender, System.EventArgs e)
        {
            employee.EditAdminProjectTemplates = checkBoxEditAdminProjectTemplates.Checked;
            SetProjectControlsEnabled();
        }

        private void OnCheckBoxEditPublicAdminProjectTemplatesChanged(object sender, System.EventArgs e)
        {
            employee.EditPublicAdminProjectTemplates = checkBoxEditPublicAdminProjectTemplates.Checked;
            SetProjectControlsEnabled();
        }

        /// <summary>
        /// Global employee templates map to Privileges.EditEmployeeTemplates. The checkbox is
        /// enabled only with UseAdmin, EditEmployees and EditEmployeePrivileges.
        /// </summary>
        private void OnCheckBoxEditEmployeeEditGlobalTemplatesCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditEmployeeTemplates = checkBoxEditEmployeeEditGlobalTemplates.Checked;
        }

        #region Settings

        /// <summary>
        /// The settings-area handlers only store their flags. Their checkboxes depend only on
        /// UseAdmin, as set in SetSettingsControlEnabled.
        /// </summary>
        private void CheckBoxSettingsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditSettings = checkBoxSettings.Checked;
        }

        private void CheckBoxAbsenceTypesCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditAbsenceTypes = checkBoxAbsenceTypes.Checked;
        }

        private void CheckBoxActivityTypesCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditActivityTypes = checkBoxActivityTypes.Checked;
        }

        #endregion

        #region Customers

        /// <summary>
        /// EditCustomers gates both customer scope radios, time record activation and customer
        /// price lists, so the customer pass reruns.
        /// </summary>
        private void CheckBoxEditCustomersCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditCustomers = checkBoxEditCustomers.Checked;
            SetCustomerControlsEnabled();
        }

        /// <summary>
        /// Both customer scope radios drive the single CreateCustomers flag, with no guard. When
        /// exactly one of the pair is checked, both handlers compute the same value: checking
        /// Responsible gives All false, which yields false, and Responsible true, which yields
        /// !true, also false. So the order in which the two events fire does not change the result.
        /// </summary>
        private void RadioButtonEditCustomerAllCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.CreateCustomers = radioButtonEditCustomerAll.Checked;
            RefreshControls();
        }

        /// <summary>
        /// The inverse of the All handler: a checked Responsible button means CreateCustomers is
        /// false.
        /// </summary>
        private void RadioButtonEditCustomerResponsibleCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.CreateCustomers = !radioButtonEditCustomerResponsible.Checked;
            RefreshControls();
        }

        /// <summary>
        /// Category editing is a leaf customer privilege with no dependent controls in the shown
        /// passes.
        /// </summary>
        private void CheckBoxCustomerKategoriesCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditCategories = checkBoxCustomerKategories.Checked;
        }

        /// <summary>
        /// Time record activation for customers is stored as CustomerActivateTimeRecords. Its
        /// checkbox needs UseAdmin and EditCustomers.
        /// </summary>
        private void CheckBoxCustomerEnableTimeRecordsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.CustomerActivateTimeRecords = checkBoxCustomerEnableTimeRecords.Checked;
        }

        #endregion

        #region Projects

        /// <summary>
        /// Stores EditProjects and reruns the project pass so the project-scoped controls can
        /// follow.
        /// </summary>
        private void CheckBoxEditProjectsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditProjects = checkBoxEditProjects.Checked;
            SetProjectControlsEnabled();
        }

        /// <summary>
        /// Like the customer radios, this pair shares CreateProjects without a guard. A checked
        /// Responsible button yields false, and a checked All button yields true.
        /// </summary>
        private void RadioButtonEditProjectResponsibilityCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.CreateProjects = !radioButtonEditProjectResponsible.Checked;
            RefreshControls();
        }

        /// <summary>
        /// The All half of the project scope pair. It writes the flag directly from this button and
        /// calls RefreshControls.
        /// </summary>
        private void RadioButtonEditProjectAllCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.CreateProjects = radioButtonEditProjectAll.Checked;
            RefreshControls();
        }

        /// <summary>
        /// Project time record activation is stored on Privileges and refreshes nothing.
        /// </summary>
        private void CheckBoxProjectsEnableTimeRecordsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.ProjectActivateTimeRecords = checkBoxProjectsEnableTimeRecords.Checked;
        }

        /// <summary>
        /// Project template rights on Privileges are separate from the EditAdminProjectTemplates
        /// flag stored on the employee object.
        /// </summary>
        private void CheckBoxProjectsEditGlobalTemplatesCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditProjectTemplates = checkBoxProjectsEditGlobalTemplates.Checked;
        }

        #endregion

        #region PriceCosts

        /// <summary>
        /// Stores the customer price list right. Its checkbox's enabled state is computed in the
        /// customer pass from UseAdmin and EditCustomers.
        /// </summary>
        private void CheckBoxEditCustomerPriceListsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditCustomerPriceLists = checkBoxEditCustomerPriceLists.Checked;
        }

        /// <summary>
        /// Price and cost visibility are independent leaf flags, and their handlers only store the
        /// value.
        /// </summary>
        private void CheckBoxViewPricesCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.ViewPrices = checkBoxViewPrices.Checked;
        }

        private void CheckBoxViewCostsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.ViewCosts = checkBoxViewCosts.Checked;
        }

        #endregion


        #region OtherPrivileges

        /// <summary>
        /// The time record, archive and unlock rights are leaf privileges written straight to
        /// Privileges with no enablement refresh.
        /// </summary>
        private void OnCheckBoxEditTimeRecordsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.EditTimeRecords = checkBoxEditTimeRecords.Checked;
        }

        private void OnCheckBoxArchiveTimeRecordsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.ArchiveTimeRecords = checkBoxArchiveTimeRecords.Checked;
        }

        private void OnCheckBoxUnlockProjectsCheckedChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.UnlockProjects = checkBoxUnlockProjects.Checked;
        }

        /// <summary>
        /// Active Directory sync is stored on the employee object, whereas the import and sync
        /// rights below are stored on Privileges.
        /// </summary>
        private void OnCheckBoxActiveDirectorySyncChanged(object sender, EventArgs e)
        {
            employee.ActiveDirectorySync = checkBoxActiveDirectorySync.Checked;
        }

        /// <summary>
        /// Each external import or sync right is a separate boolean on Privileges, written with no
        /// refresh.
        /// </summary>
        private void OnCheckBoxRedMineImportCheckedChanged(object sender, EventArgs e)
        {
            employee.Privileges.RedmineSync = checkBoxRedMineImport.Checked;
        }

        private void OnCheckBoxBlueAntImportCheckedChanged(object sender, EventArgs e)
        {
            employee.Privileges.BlueAnt = checkBoxBlueAntImport.Checked;
        }

        private void OnCheckBoxNavisionImportCheckedChanged(object sender, EventArgs e)
        {
            employee.Privileges.NavisionImport = checkBoxNavisionImport.Checked;
        }

        private void OnCheckBoxPrimaveraSyncCheckedChanged(object sender, EventArgs e)
        {
            employee.Privileges.PrimaveraSync = checkBoxPrimaveraSync.Checked;
        }

        /// <summary>
        /// CreateResourceReservations is followed by the resource enable pass, so controls that
        /// depend on reservations can follow it.
        /// </summary>
        private void OnCheckBoxCreateReservationsChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.CreateResourceReservations = checkBoxCreateResourceReservations.Checked;
            SetRessourceControlsEnabled();
        }

        /// <summary>
        /// Resource bookings only store the flag. This handler runs no enable pass.
        /// </summary>
        private void OnCheckBoxCreateRessourceBookingsChanged(object sender, System.EventArgs e)
        {
            employee.Privileges.CreateResourceBookings = checkBoxCreateResourceBookings.Checked;
        }
        #endregion


        /// <summary>
        /// Booking overview edit rights, both private and public, refresh the report enable pass.
        /// </summary>
        private void OnCanAlterBookingOverViewCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterBookingOverView = checkBoxCanAlterBookingOverView.Checked;
            SetReportControlsEnabled();
        }

        private void OnCanAlterPublicBookingOverViewCheckedChanged(object sender, System.EventArgs e)
        {
            employee.CanAlterPublicBookingOverView = checkBoxCanAlterPublicBookingOverView.Checked;
            SetReportControlsEnabled();     
        }














        /// <summary>
        /// Runs every area's enable pass in turn. This is the entry point for a full refresh, for
        /// example after UseAdmin changes, and it is public so callers can run it after loading an
        /// employee. Disabling a control leaves its Checked state and the stored privilege
        /// unchanged, so a disabled control can still hold a granted flag.
        /// </summary>
        public void SetControlsEnabled()
        {
            SetOrganisationUnitControlsEnabled();
            SetEmployeeControlsEnabled();
            SetSettingsControlEnabled();
            SetCustomerControlsEnabled();
            SetProjectControlsEnabled();
            SetPriceCostControlsEnabled();
            SetOtherControlsEnabled();
            SetReportControlsEnabled();
            SetAccountingControlsEnabled();
            SetRessourceControlsEnabled();
        }

        /// <summary>
        /// The organisation unit pass gates its one checkbox on UseAdmin alone.
        /// </summary>
        private void SetOrganisationUnitControlsEnabled()
        {
            // Every pass shown begins by reading UseAdmin into a local with this name. When it is
            // false, all controls set in that pass are disabled.
            bool subordinatedAdmin = employee.Privileges.UseAdmin;

            checkBoxEditOrganisationUnits.Enabled = subordinatedAdmin;
        }

        /// <summary>
        /// Builds dependency chains in which each checkbox is enabled only while UseAdmin and all
        /// of its parent privileges are set. Children are enabled from the stored flags, not from
        /// the parents' Enabled state.
        /// </summary>
        private void SetEmployeeControlsEnabled()
        {
            bool subordinatedAdmin = employee.Privileges.UseAdmin;

            checkBoxCanEditTeams.Enabled = subordinatedAdmin; 
            checkBoxCanEditGlobalTeams.Enabled = subordinatedAdmin;
            checkBoxCanEditColors.Enabled = subordinatedAdmin;
            checkBoxEditEmployees.Enabled = subordinatedAdmin;
            // These four sub-privileges share the same gate, so turning off EditEmployees disables
            // all of them together.
            checkBoxEditEmployeeGeneral.Enabled = subordinatedAdmin && employee.Privileges.EditEmployees;
            checkBoxEditEmployeePersonelData.Enabled = subordinatedAdmin && employee.Privileges.EditEmployees;
            checkBoxEditEmployeeTimeRecordPrivileges.Enabled = subordinatedAdmin && employee.Privileges.EditEmployees;
            checkBoxEditEmployeeAdminPrivileges.Enabled = subordinatedAdmin && employee.Privileges.EditEmployees;
            // This checkbox needs three flags. Example: UseAdmin and EditEmployees true,
            // EditEmployeePrivileges false gives disabled.
            checkBoxEditEmployeeEditGlobalTemplates.Enabled = subordinatedAdmin && employee.Privileges.EditEmployees && employee.Privileges.EditEmployeePrivileges;

            checkBoxShowAbsences.Enabled = subordinatedAdmin;
            // Absence chain: ShowAbsences, then EditAbsences, then EditGlobalAbsences. Each step
            // adds one more required flag.
            checkBoxEditAbsences.Enabled = subordinatedAdmin && employee.Privileges.ShowAbsences;
            checkBoxEditGlobalAbsences.Enabled = subordinatedAdmin && employee.Privileges.EditAbsences && employee.Privileges.ShowAbsences;
            // Finish-day chain: ShowAbsences, then ShowFinishDays, then the edit and foreign
            // rights, then EditGlobalFinishDays. Example: UseAdmin, ShowAbsences and
            // ShowFinishDays true, EditFinishDays false gives edit enabled and global disabled.
            checkBoxShowFinishDays.Enabled = subordinatedAdmin && employee.Privileges.ShowAbsences;
            checkBoxEditFinishDays.Enabled = subordinatedAdmin && employee.Privileges.ShowFinishDays && employee.Privileges.ShowAbsences;
            checkBoxFinishForeignDays.Enabled = subordinatedAdmin && employee.Privileges.ShowFinishDays && employee.Privileges.ShowAbsences;
            checkBoxEditGlobalFinishDays.Enabled = subordinatedAdmin && employee.Privileges.EditFinishDays && employee.Privileges.ShowFinishDays && employee.Privileges.ShowAbsences;
            checkBoxCanModifySharePoint.Enabled = subordinatedAdmin;

            checkBoxEditAdminOrganisationTemplates.Enabled = subordinatedAdmin;
            // The public organisation template right is available only once the non-public right
            // is set.
            checkBoxEditPublicAdminOrganisationTemplates.Enabled = subordinatedAdmin && employee.EditAdminOrganisationTemplates;
        }

        /// <summary>
        /// The settings checkboxes depend only on UseAdmin, with no nested conditions.
        /// </summary>
        private void SetSettingsControlEnabled()
        {
            bool subordinatedAdmin = employee.Privileges.UseAdmin;

            checkBoxSettings.Enabled = subordinatedAdmin;

            checkBoxAbsenceTypes.Enabled = subordinatedAdmin;
            checkBoxActivityTypes.Enabled = subordinatedAdmin;
        }

        /// <summary>
        /// The customer sub-controls, including the price list checkbox from the price and cost
        /// group, are gated on UseAdmin and EditCustomers together.
        /// </summary>
        private void SetCustomerControlsEnabled()
        {
            var subordinatedAdmin = employee.Privileges.UseAdmin;

            checkBoxEditCustomers.Enabled = subordinatedAdmin;

            // The two scope radios are enabled and disabled as a pair, so the user can never reach
            // only one of them.
            radioButtonEditCustomerAll.Enabled = subordinatedAdmin && employee.Privileges.EditCustomers;
            radioButtonEditCustomerResponsible.Enabled = subordinatedAdmin && employee.Privileges.EditCustomers;

            checkBoxCustomerEnableTimeRecords.Enabled = subordinatedAdmin && employee.Privileges.EditCustomers;
            checkBoxEditCustomerPriceLists.Enabled = subordinatedAdmin && employee.Privileges.EditCustomers;
        }
    }
}
