/*
 * Sets which controls on the employee privilege editor can be used, based on the flags of the
 * shared employee field. Each Set...Enabled method recomputes one group of controls from chains of
 * AND conditions, so an option is editable only when every option it depends on is set. UseAdmin
 * gates every group, and Reports also gates the report groups. Within a report, the "see" flag
 * gates the "alter" and visibility options, and the "alter" flag gates the "alter public" option.
 * The results reflect the flags at the moment of the call, so a method has to run again after a
 * flag changes for its controls to follow.
 */
using System.Windows.Forms;
using Prime.Entities;
using Infragistics.Win.UltraWinTree;

namespace Prime.Client.Controls
{
    public partial class EmployeePrivilegesControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The assignments checkbox needs UseAdmin plus either EditProjects or EditCustomers, and
        /// its sub-options also need CanSeeAssignments. For example, with UseAdmin and
        /// EditCustomers true, EditProjects false and CanSeeAssignments false, the checkbox is
        /// enabled but the state register, the two radio buttons and the visible-employees control
        /// stay disabled.
        /// </summary>
        private void SetProjectControlsEnabled()
        {
            checkBoxCanSeeAssignments.Enabled = employee.Privileges.UseAdmin && (employee.Privileges.EditProjects || employee.Privileges.EditCustomers );
            checkBoxAssignmentsShowStateRegister.Enabled = employee.CanSeeAssignments && employee.Privileges.UseAdmin && (employee.Privileges.EditProjects || employee.Privileges.EditCustomers);
            radioButtonAssignmentsProjectOnlyResponsible.Enabled = employee.CanSeeAssignments && employee.Privileges.UseAdmin && (employee.Privileges.EditProjects || employee.Privileges.EditCustomers);
            radioButtonAssignmentsProjectNotOnlyResponsible.Enabled = employee.CanSeeAssignments && employee.Privileges.UseAdmin && (employee.Privileges.EditProjects || employee.Privileges.EditCustomers);
            employeeAssignmentStateControlAssignmentsVisibleEmployees.Enabled = employee.CanSeeAssignments && employee.Privileges.UseAdmin && (employee.Privileges.EditProjects || employee.Privileges.EditCustomers);

            // These labels and template checkboxes are hidden on every call, whatever the flags
            // are. Their Enabled values are still computed below, so they stay consistent if they
            // are shown.
            label2.Visible = false;
            labelAdminLists.Visible = false;
            checkBoxEditAdminProjectTemplates.Visible = false;
            checkBoxEditPublicAdminProjectTemplates.Visible = false;
            checkBoxEditAdminOrganisationTemplates.Visible = false;
            checkBoxEditPublicAdminOrganisationTemplates.Visible = false;

            checkBoxEditAdminProjectTemplates.Enabled = employee.Privileges.UseAdmin;
            // The public project-template option depends on the employee's own
            // EditAdminProjectTemplates flag. This flag is read from the employee, not from
            // Privileges.
            checkBoxEditPublicAdminProjectTemplates.Enabled = employee.Privileges.UseAdmin && employee.EditAdminProjectTemplates;
            checkBoxEditProjects.Enabled = employee.Privileges.UseAdmin;
            // Every option under project editing, including the two radio buttons that choose all
            // or responsible projects, needs EditProjects on top of UseAdmin.
            radioButtonEditProjectAll.Enabled = employee.Privileges.UseAdmin && employee.Privileges.EditProjects;
            radioButtonEditProjectResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.EditProjects;
            checkBoxProjectsEnableTimeRecords.Enabled = employee.Privileges.UseAdmin && employee.Privileges.EditProjects;
            checkBoxProjectsEditGlobalTemplates.Enabled = employee.Privileges.UseAdmin && employee.Privileges.EditProjects;
            checkBoxEditProjectTimeRecords.Enabled = employee.Privileges.UseAdmin && employee.Privileges.EditProjects;
        }

        /// <summary>
        /// Viewing costs and viewing prices are independent of each other, and each is gated only
        /// by UseAdmin.
        /// </summary>
        private void SetPriceCostControlsEnabled()
        {
            checkBoxViewCosts.Enabled = employee.Privileges.UseAdmin;
            checkBoxViewPrices.Enabled = employee.Privileges.UseAdmin;
        }

        /// <summary>
        /// These options have no dependencies on one another. Each one becomes usable as soon as
        /// UseAdmin is set, and none is unchecked when it is disabled.
        /// </summary>
        private void SetOtherControlsEnabled()
        {
            checkBoxCustomerKategories.Enabled = employee.Privileges.UseAdmin;
            checkBoxEditTimeRecords.Enabled = employee.Privileges.UseAdmin;
            checkBoxArchiveTimeRecords.Enabled = employee.Privileges.UseAdmin;
            checkBoxUnlockProjects.Enabled = employee.Privileges.UseAdmin;
            checkBoxNavisionImport.Enabled = employee.Privileges.UseAdmin;
            checkBoxRedMineImport.Enabled = employee.Privileges.UseAdmin;
            checkBoxBlueAntImport.Enabled = employee.Privileges.UseAdmin;
            checkBoxActiveDirectorySync.Enabled = employee.Privileges.UseAdmin;
            checkBoxPrimaveraSync.Enabled = employee.Privileges.UseAdmin;
            checkBoxCanSetGlobalIsAccountableDefault.Enabled = employee.Privileges.UseAdmin;
        }

        /// <summary>
        /// Bookings depend on reservations: a booking can only be enabled when reservations are
        /// allowed.
        /// </summary>
        private void SetRessourceControlsEnabled()
        {
            checkBoxCreateResourceReservations.Enabled = employee.Privileges.UseAdmin;
            // When reservations are not allowed, bookings is unchecked before it is disabled, so a
            // disabled box cannot keep a set value. This test reads only
            // CreateResourceReservations. With UseAdmin false and reservations true, bookings
            // keeps its checked state but is disabled.
            if (!employee.Privileges.CreateResourceReservations )
            {
                checkBoxCreateResourceBookings.Checked = false;
            }
            checkBoxCreateResourceBookings.Enabled = employee.Privileges.UseAdmin && employee.Privileges.CreateResourceReservations;
        }

        /// <summary>
        /// Each report block follows the same three levels: UseAdmin and Reports enable "see";
        /// "see" enables alter, visibility and scope controls; "alter" enables "alter public". For
        /// example, with UseAdmin, Reports and CanSeeEmployeeReport true and
        /// CanAlterEmployeeReportTemplate false, the see, alter and visible-employees controls are
        /// enabled and the public-alter checkbox is disabled.
        /// </summary>
        private void SetReportControlsEnabled()
        {
            checkBoxCanSeeEmployeeReport.Enabled = employee.Privileges.UseAdmin &&  employee.Privileges.Reports;
            checkBoxCanAlterEmployeeReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeEmployeeReport;
            checkBoxCanAlterPublicEmployeeReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeEmployeeReport && employee.CanAlterEmployeeReportTemplate;
            employeeAssignmentStateControlEmployeeReportVisibleEmployees.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeEmployeeReport;

            checkBoxCanSeeBookingOverView.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports;
            checkBoxCanAlterBookingOverView.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingOverView;
            checkBoxCanAlterPublicBookingOverView.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingOverView && employee.CanAlterBookingOverView;
            employeeAssignmentStateControlBookingOverView.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingOverView;

            checkBoxCanSeeBookingReport.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports;
            employeeAssignmentStateControlBookingReport.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingReport;
            checkBoxCanSeeBookingReportState.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingReport;
            // The booking report settings checkbox needs CanAlterTimeRecordReportTemplate as well
            // as CanSeeBookingReport. It therefore follows the time-record template flag, the same
            // one that gates the public time-record template option below.
            checkBoxCanSeeBookingReportSettings.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingReport && employee.CanAlterTimeRecordReportTemplate;
            radioButtonTimeRecordReportProjectNotResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingReport;
            radioButtonTimeRecordReportProjectOnlyResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingReport;
            checkBoxCanAlterTimeRecordReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingReport;
            checkBoxCanAlterPublicTimeRecordReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeBookingReport && employee.CanAlterTimeRecordReportTemplate;

            // The organisation report follows the three-level pattern. Its visible-employees
            // control depends only on CanSeeOrganisationReport, not on the alter flag.
            checkBoxCanSeeOrganisationReport.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports;
            checkBoxCanAlterOrganisationReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeOrganisationReport;
            checkBoxCanAlterPublicOrganisationReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeOrganisationReport && employee.CanAlterOrganisationReportTemplate;
            employeeAssignmentStateControlOrganisationReportVisibleEmployees.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeOrganisationReport;

            // The project report has no visible-employees control. Instead, its state register and
            // responsible-project radio buttons depend on CanSeeProjectReport.
            checkBoxCanSeeProjectReport.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports;
            checkBoxProjectReportShowStateRegister.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeProjectReport;
            checkBoxCanAlterProjectReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeProjectReport;
            checkBoxCanAlterPublicProjectReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeProjectReport && employee.CanAlterProjectReportTemplate;
            radioButtonProjectReportProjectNotResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeProjectReport;
            radioButtonProjectReportProjectOnlyResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeProjectReport;

            // The plan report follows the three-level pattern; its public template option requires
            // CanAlterPlanReportTemplate.
            checkBoxCanSeePlanReport.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports;
            checkBoxCanAlterPlanReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeePlanReport;
            checkBoxCanAlterPublicPlanReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeePlanReport && employee.CanAlterPlanReportTemplate;
            employeeAssignmentStateControlPlanReport.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeePlanReport;

            checkBoxCanSeeAbsenceReport.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports;
            checkBoxCanAlterAbsenceReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeAbsenceReport;
            checkBoxCanAlterPublicAbsenceReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeAbsenceReport && employee.CanAlterAbsenceReportTemplate;
            employeeAssignmentStateControlAbsenceReportVisibleEmployees.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeAbsenceReport;

            // The resource report combines the state register, the radio buttons and the
            // visible-employees control under CanSeeResourceReport. The public overview template
            // option needs CanAlterRessourceReportTemplate as well.
            checkBoxCanSeeResourceReport.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports;
            checkBoxCanAlterRessourceReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeResourceReport;
            checkBoxRessourceReportShowStateRegister.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeResourceReport;
            checkBoxCanAlterPublicRessourceOverviewReportTemplate.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeResourceReport && employee.CanAlterRessourceReportTemplate;
            radioButtonResourceReportProjectNotResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeResourceReport;
            radioButtonResourceReportProjectOnlyResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeResourceReport;
            employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeResourceReport;

        }
        /// <summary>
        /// Unlike the other methods in this class, this one is public. It combines two independent
        /// accounting flags. For example, with UseAdmin true, CanSeeAccounting false and
        /// CanEditAccountingInProjectTasks true, the state label, the state tree and rounding are
        /// enabled, while the assignment-state control and both radio buttons are disabled.
        /// </summary>
        public void SetAccountingControlsEnabled()
        {
            // The label and the accounting state tree are enabled if either accounting flag is
            // set, because both flags use the state selection.
            labelAccountingStates.Enabled = employee.Privileges.UseAdmin && (employee.CanSeeAccounting || employee.CanEditAccountingInProjectTasks);
            employeeAssignmentStateControlAccounting.Enabled = employee.Privileges.UseAdmin && employee.CanSeeAccounting;
            // The accounting scope radio buttons also require Reports, which the assignment-state
            // control on the previous line does not.
            radioButtonAccountingProjectNotResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeAccounting;
            radioButtonAccountingProjectOnlyResponsible.Enabled = employee.Privileges.UseAdmin && employee.Privileges.Reports && employee.CanSeeAccounting;
            checkBoxCanSeeAccounting.Enabled = employee.Privileges.UseAdmin;

            ultraTreeAccountingStates.Enabled = employee.Privileges.UseAdmin && (employee.CanSeeAccounting || employee.CanEditAccountingInProjectTasks);
            // Editing rounding depends on editing accounting in project tasks, not on
            // CanSeeAccounting.
            checkBoxCanEditRoundingInProjectTasks.Enabled = employee.Privileges.UseAdmin && employee.CanEditAccountingInProjectTasks;
            checkBoxCanEditAccountingInProjectTasks.Enabled = employee.Privileges.UseAdmin;
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then passes
        /// control to the base class to release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal finish when the components container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both the disposing and non-disposing paths, so the base
            // control is always cleaned up.
            base.Dispose(disposing);
        }
    }
}
