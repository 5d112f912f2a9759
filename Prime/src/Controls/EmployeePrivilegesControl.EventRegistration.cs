/*
 * Attaches or detaches, in one switch, the change handlers of this employee-privileges control:
 * its check boxes, radio buttons, the accounting-state tree and the ValueChanged events of nine
 * child employee-assignment-state controls. Passing true first runs the whole method with false.
 * That removes every subscription listed here before it is added again, so repeated calls don't
 * pile up. Each child control's own RegisterEvents gets the same flag before this control hooks or
 * unhooks the child's ValueChanged. The add branch and the remove branch name the same control,
 * event and handler triples and must be kept in step.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using Prime.Client.Controller;

using Infragistics.Win.UltraWinTree;
using EmployeeController = Prime.Controller.EmployeeController;
using Infragistics.Win.Misc;
using Prime.Client.Controls;

namespace Prime.Client.Controls
{
	public partial class EmployeePrivilegesControl : UserControl
	{
		/// <summary>
		/// One method serves both directions: true wires every listed handler, false unwires every
		/// one. In C#, removing a delegate that is not in an event's invocation list does nothing
		/// and throws nothing. So calling false on a control that was never registered, or calling
		/// it twice in a row, leaves it as it was. While detached, code that sets Checked or a
		/// child's value raises none of the handlers listed in this method.
		/// </summary>
		private void RegisterEvents(bool register)
		{
			// Registering starts with a full unregister through recursion. The nested call takes
			// the false path, so it goes no deeper. Without this reset, two calls with true would
			// put each handler in the invocation list a second time. Trace for true: the children
			// get false, every handler below is removed, then the children get true and every
			// handler is added.
			if (register)
				RegisterEvents(!register);


			// The nine child controls get the same flag on both paths, before this control touches
			// their ValueChanged events. What each child hooks is decided in its own
			// RegisterEvents. On a true call each child is therefore switched off and then on
			// again, once per call.
			employeeAssignmentStateControlAbsenceReportVisibleEmployees.RegisterEvents(register);
			employeeAssignmentStateControlOrganisationReportVisibleEmployees.RegisterEvents(register);
			employeeAssignmentStateControlAssignmentsVisibleEmployees.RegisterEvents(register);
			employeeAssignmentStateControlEmployeeReportVisibleEmployees.RegisterEvents(register);
			employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.RegisterEvents(register);
			employeeAssignmentStateControlPlanReport.RegisterEvents(register);
			employeeAssignmentStateControlBookingOverView.RegisterEvents(register);
			employeeAssignmentStateControlBookingReport.RegisterEvents(register);
			// Adding a tenth child means changing three places together: this list, the
			// ValueChanged additions in the add branch and the matching removals in the else
			// branch.
			employeeAssignmentStateControlAccounting.RegisterEvents(register);

			

		   // The add branch below and the else branch list the same subscriptions. Order only
		   // matters among handlers on the same event. However, every += needs a -= in the else
		   // branch with the same control, event and handler. Otherwise that handler stays
		   // attached after RegisterEvents(false), and changes made while the control is meant to
		   // be quiet still reach it.
		   if (register)
			{
				checkBoxUseAdmin.CheckedChanged += OnCheckBoxUseAdminCheckedChanged;

				// Each child's ValueChanged gets its own handler, so a change in one child reaches
				// only the method tied to that child.
				employeeAssignmentStateControlAbsenceReportVisibleEmployees.ValueChanged += EmployeeAssignmentStateControlAbsenceReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlAssignmentsVisibleEmployees.ValueChanged += EmployeeAssignmentStateControlAssignmentsVisibleEmployeesValueChanged;
				employeeAssignmentStateControlOrganisationReportVisibleEmployees.ValueChanged += EmployeeAssignmentStateControlOrganisationReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.ValueChanged += EmployeeAssignmentStateControlRessourceOverviewReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlEmployeeReportVisibleEmployees.ValueChanged += EmployeeAssignmentStateControlEmployeeReportVisibleEmployeesValueChanged;
				// This child is hooked to a handler whose name ends in VisibleEmployees, although
				// the field name does not. Search by the handler name shown here when tracing it.
				employeeAssignmentStateControlPlanReport.ValueChanged += EmployeeAssignmentStateControlPlanReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlBookingOverView.ValueChanged += EmployeeAssignmentStateControlBookingOverViewValueChanged;
				employeeAssignmentStateControlBookingReport.ValueChanged += EmployeeAssignmentStateControlBookingReportValueChanged;
				employeeAssignmentStateControlAccounting.ValueChanged += EmployeeAssignmentStateControlAccountingValueChanged;			

				// Apart from the two assignment radio buttons further down, no handler in this
				// branch is shared between two controls. Each box or button goes to a method of
				// its own.
				checkBoxEditOrganisationUnits.CheckedChanged += OnCheckBoxEditOrganisationUnitsCheckedChanged;

				//report Rights Editing
				checkBoxCanModifySharePoint.CheckedChanged += OnCheckBoxCanModifySharePointCheckedChanged;

				// Employee report group: visibility plus own and public template editing, each
				// with a separate handler.
				checkBoxCanSeeEmployeeReport.CheckedChanged += OnCheckBoxCanSeeEmployeeReportCheckedChanged;
				checkBoxCanAlterEmployeeReportTemplate.CheckedChanged += OnCheckBoxCanAlterEmployeeReportTemplateCheckedChanged;
				checkBoxCanAlterPublicEmployeeReportTemplate.CheckedChanged += OnCheckBoxCanAlterPublicEmployeeReportTemplateCheckedChanged;

				// These four handlers end in Changed rather than CheckedChanged, so search by the
				// exact names shown.
				checkBoxEditAdminOrganisationTemplates.CheckedChanged += OnCheckBoxEditAdminOrganisationTemplatesChanged;
				checkBoxEditPublicAdminOrganisationTemplates.CheckedChanged += OnCheckBoxEditPublicAdminOrganisationTemplatesChanged;
				checkBoxEditAdminProjectTemplates.CheckedChanged += OnCheckBoxEditAdminProjectTemplatesChanged;
				checkBoxEditPublicAdminProjectTemplates.CheckedChanged += OnCheckBoxEditPublicAdminProjectTemplatesChanged;

				checkBoxCanAlterPublicOrganisationReportTemplate.CheckedChanged += OnCheckBoxCanAlterPublicOrganisationReportTemplateCheckedChanged;
				checkBoxCanAlterPublicAbsenceReportTemplate.CheckedChanged += OnCheckBoxCanAlterPublicAbsenceReportTemplateCheckedChanged;

				// Both buttons of each radio pair are wired, each to its own handler. In Windows
				// Forms a radio button raises CheckedChanged when it becomes unchecked as well as
				// when it becomes checked. So switching within a pair can reach both handlers.
				radioButtonTimeRecordReportProjectNotResponsible.CheckedChanged += OnRadioButtonTimeRecordReportProjectNotResponsibleCheckedChanged;
				radioButtonTimeRecordReportProjectOnlyResponsible.CheckedChanged += OnRadioButtonTimeRecordReportProjectOnlyResponsibleCheckedChanged;

				// The reports box, the project report box with its public template box, and the
				// project report radio pair are wired as one group. The same group appears in the
				// else branch.
				checkBoxCanSeeReports.CheckedChanged += OnCheckBoxCanSeeReportsCheckedChanged;
				checkBoxCanSeeProjectReport.CheckedChanged += OnCheckBoxCanSeeProjectReportCheckedChanged;
				checkBoxCanAlterPublicProjectReportTemplate.CheckedChanged += OnCheckBoxCanAlterPublicProjectReportTemplateCheckedChanged;
				radioButtonProjectReportProjectNotResponsible.CheckedChanged += OnRadioButtonProjectReportProjectNotResponsibleCheckedChanged;
				radioButtonProjectReportProjectOnlyResponsible.CheckedChanged += OnRadioButtonProjectReportProjectOnlyResponsibleCheckedChanged;

				// The resource group mixes spellings: the visibility box uses Resource, the
				// template box and the child control use Ressource. Match names letter by letter
				// when pairing additions with removals.
				checkBoxCanSeeResourceReport.CheckedChanged += OnCheckBoxCanSeeResourceReportCheckedChanged;
				checkBoxCanAlterPublicRessourceOverviewReportTemplate.CheckedChanged += OnCheckBoxCanAlterPublicRessourceOverviewReportTemplateCheckedChanged;
				radioButtonResourceReportProjectNotResponsible.CheckedChanged += OnRadioButtonResourceReportProjectNotResponsibleCheckedChanged;
				radioButtonResourceReportProjectOnlyResponsible.CheckedChanged += OnRadioButtonResourceReportProjectOnlyResponsibleCheckedChanged;

				// The accounting radio pair is wired here. The accounting visibility box is hooked
				// later, next to the assignments group.
				radioButtonAccountingProjectNotResponsible.CheckedChanged += OnRadioButtonAccountingProjectNotResponsibleCheckedChanged;
				radioButtonAccountingProjectOnlyResponsible.CheckedChanged += OnRadioButtonAccountingProjectOnlyResponsibleCheckedChanged;

				checkBoxCanSeeAbsenceReport.CheckedChanged += OnCheckBoxCanSeeAbsenceReportCheckedChanged;
				checkBoxCanEditRoundingInProjectTasks.CheckedChanged += OnCheckBoxCanEditRoundingInProjectTasksCheckedChanged;

				// Booking report visibility, state and settings boxes come first, followed by two
				// accounting-related boxes for project tasks and the global accountable default.
				checkBoxCanSeeBookingReportState.CheckedChanged += OnCheckBoxCanSeeBookingReportStateCheckedChanged;
				checkBoxCanSeeBookingReportSettings.CheckedChanged += OnCheckBoxCanSeeBookingReportSettingsCheckedChanged;
				checkBoxCanSeeBookingReport.CheckedChanged += OnCheckBoxCanSeeBookingReportCheckedChanged;
				checkBoxCanEditAccountingInProjectTasks.CheckedChanged += OnCheckBoxCanEditAccountingInProjectTasksCheckedChanged;
				checkBoxCanSetGlobalIsAccountableDefault.CheckedChanged += OnCheckBoxCanSetGlobalIsAccountableDefaultCheckedChanged;

				// The six employee-editing boxes each get their own handler. The handler names
				// repeat the field names with the On prefix.
				checkBoxEditEmployees.CheckedChanged += OnCheckBoxEditEmployeesCheckedChanged;
				checkBoxEditEmployeeGeneral.CheckedChanged += OnCheckBoxEditEmployeeGeneralCheckedChanged;
				checkBoxEditEmployeePersonelData.CheckedChanged += OnCheckBoxEditEmployeePersonelDataCheckedChanged;
				checkBoxEditEmployeeTimeRecordPrivileges.CheckedChanged += OnCheckBoxEditEmployeeTimeRecordPrivilegesCheckedChanged;
				checkBoxEditEmployeeAdminPrivileges.CheckedChanged += OnCheckBoxEditEmployeeAdminPrivilegesCheckedChanged;
				checkBoxEditEmployeeEditGlobalTemplates.CheckedChanged += OnCheckBoxEditEmployeeEditGlobalTemplatesCheckedChanged;

				checkBoxEditProjectTimeRecords.CheckedChanged += OnCheckBoxEditProjectTimeRecordsCheckedChanged;

				// Handler names in this absence group insert EditEmployee into the field stem. For
				// example, checkBoxShowAbsences goes to
				// OnCheckBoxEditEmployeeShowAbsencesCheckedChanged, so searching for a field's
				// stem does not find its handler.
				checkBoxEditGlobalAbsences.CheckedChanged += OnCheckBoxEditEmployeeEditGlobalAbsencesCheckedChanged;
				checkBoxShowAbsences.CheckedChanged += OnCheckBoxEditEmployeeShowAbsencesCheckedChanged;
				checkBoxEditAbsences.CheckedChanged += OnCheckBoxEditEmployeeEditAbsencesCheckedChanged;

				checkBoxEditGlobalFinishDays.CheckedChanged += OnCheckBoxEditGlobalFinishDaysCheckedChanged;
				// This is the second SharePoint subscription; see the first one above. Dropping
				// either addition also needs one of the two SharePoint removals in the else branch
				// dropped.
				checkBoxCanModifySharePoint.CheckedChanged += OnCheckBoxCanModifySharePointCheckedChanged;
				checkBoxEditFinishDays.CheckedChanged += OnCheckBoxEditFinishDaysCheckedChanged;
				checkBoxFinishForeignDays.CheckedChanged += OnCheckBoxFinishForeignDaysCheckedChanged;

				// Template-editing boxes for the time record, project, absence, organisation and
				// resource reports. Their public counterparts are wired in separate groups.
				checkBoxCanAlterTimeRecordReportTemplate.CheckedChanged += OnCheckBoxCanAlterTimeRecordReportTemplateCheckedChanged;
				checkBoxCanAlterProjectReportTemplate.CheckedChanged += OnCheckBoxCanAlterProjectReportTemplateCheckedChanged;
				checkBoxCanAlterAbsenceReportTemplate.CheckedChanged += OnCheckBoxCanAlterAbsenceReportTemplateCheckedChanged;
				checkBoxCanAlterOrganisationReportTemplate.CheckedChanged += OnCheckBoxCanAlterOrganisationReportTemplateCheckedChanged;
				checkBoxCanAlterRessourceReportTemplate.CheckedChanged += OnCheckBoxCanAlterRessourceReportTemplateCheckedChanged;

				checkBoxCanSeePlanReport.CheckedChanged += OnCheckBoxCanSeePlanReportCheckedChanged;
				checkBoxCanAlterPlanReportTemplate.CheckedChanged += OnCheckBoxCanAlterPlanReportTemplateCheckedChanged;

				checkBoxCanAlterPublicTimeRecordReportTemplate.CheckedChanged += OnCheckBoxCanAlterPublicTimeRecordReportTemplateCheckedChanged;
				checkBoxCanAlterPublicPlanReportTemplate.CheckedChanged += OnCheckBoxCanAlterPublicPlanReportTemplateCheckedChanged;

				// The state-register boxes for project and resource reports are wired here,
				// together with organisation report, booking overview and finish-day visibility.
				checkBoxProjectReportShowStateRegister.CheckedChanged += OnCheckBoxProjectReportShowStateRegisterCheckedChanged;
				checkBoxRessourceReportShowStateRegister.CheckedChanged += OnCheckBoxRessourceReportShowStateRegisterCheckedChanged;
				checkBoxCanSeeOrganisationReport.CheckedChanged += OnCheckBoxCanSeeOrganisationReportCheckedChanged;
				checkBoxCanSeeBookingOverView.CheckedChanged += OnCheckBoxCanSeeBookingOverViewCheckedChanged;
				checkBoxShowFinishDays.CheckedChanged += OnCheckBoxShowFinishDaysCheckedChanged;

				checkBoxCanSeeAccounting.CheckedChanged += OnCheckBoxCanSeeAccountingCheckedChanged;


				// The assignments group consists of a visibility box, a state-register box and a
				// radio pair.
				checkBoxCanSeeAssignments.CheckedChanged += OnCheckBoxCanSeeAssignmentsCheckedChanged;
				checkBoxAssignmentsShowStateRegister.CheckedChanged += OnCheckBoxAssignmentsShowStateRegisterCheckedChanged;
				// Both assignment radio buttons go to the same handler, the one named
				// OnlyResponsible. Unlike the other radio pairs, the NotOnly button has no handler
				// of its own, so this one handler is reached from either button.
				radioButtonAssignmentsProjectOnlyResponsible.CheckedChanged += OnRadioButtonAssignmentsProjectOnlyResponsibleCheckedChanged;
				radioButtonAssignmentsProjectNotOnlyResponsible.CheckedChanged += OnRadioButtonAssignmentsProjectOnlyResponsibleCheckedChanged;
				
				checkBoxCanEditTeams.CheckedChanged += OnCheckBoxCanEditTeamsCheckedChanged;
				checkBoxCanEditGlobalTeams.CheckedChanged += OnCheckBoxCanEditGlobalTeamsCheckedChanged;
				checkBoxCanEditColors.CheckedChanged +=OnCheckBoxCanEditColorsCheckedChanged;

				// These two handlers drop the CheckBox part of the name and start with OnCanAlter.
				checkBoxCanAlterBookingOverView.CheckedChanged += OnCanAlterBookingOverViewCheckedChanged;
				checkBoxCanAlterPublicBookingOverView.CheckedChanged += OnCanAlterPublicBookingOverViewCheckedChanged;

				// From here on most handlers lack the On prefix. Only the naming differs; the
				// wiring is the same.
				checkBoxSettings.CheckedChanged += CheckBoxSettingsCheckedChanged;
				checkBoxActivityTypes.CheckedChanged += CheckBoxActivityTypesCheckedChanged;
				checkBoxAbsenceTypes.CheckedChanged += CheckBoxAbsenceTypesCheckedChanged;

				checkBoxEditCustomers.CheckedChanged += CheckBoxEditCustomersCheckedChanged;
				// Customer editing scope is a radio pair with a handler per button, next to the
				// category and time-record boxes.
				radioButtonEditCustomerAll.CheckedChanged += RadioButtonEditCustomerAllCheckedChanged;
				radioButtonEditCustomerResponsible.CheckedChanged += RadioButtonEditCustomerResponsibleCheckedChanged;
				checkBoxCustomerKategories.CheckedChanged += CheckBoxCustomerKategoriesCheckedChanged;
				checkBoxCustomerEnableTimeRecords.CheckedChanged += CheckBoxCustomerEnableTimeRecordsCheckedChanged;

				// The accounting-state tree is the only source here that is not a check box or
				// radio button. It is hooked through CheckChanged, not CheckedChanged, and needs
				// its matching removal in the else branch like the rest.
				ultraTreeAccountingStates.CheckChanged += UltraTreeAccountingStatesCheckChanged;

				checkBoxEditProjects.CheckedChanged += CheckBoxEditProjectsCheckedChanged;
				radioButtonEditProjectAll.CheckedChanged += RadioButtonEditProjectAllCheckedChanged;
				// The Responsible button maps to a handler named Responsibility, so the field and
				// handler names differ here.
				radioButtonEditProjectResponsible.CheckedChanged += RadioButtonEditProjectResponsibilityCheckedChanged;
				checkBoxProjectsEnableTimeRecords.CheckedChanged += CheckBoxProjectsEnableTimeRecordsCheckedChanged;
				checkBoxProjectsEditGlobalTemplates.CheckedChanged += CheckBoxProjectsEditGlobalTemplatesCheckedChanged;

				checkBoxEditCustomerPriceLists.CheckedChanged += CheckBoxEditCustomerPriceListsCheckedChanged;

				checkBoxViewCosts.CheckedChanged += CheckBoxViewCostsCheckedChanged;
				checkBoxViewPrices.CheckedChanged += CheckBoxViewPricesCheckedChanged;

				// Time record editing and archiving, project unlocking and the Navision import and
				// Primavera sync boxes each have their own handler.
				checkBoxEditTimeRecords.CheckedChanged += OnCheckBoxEditTimeRecordsCheckedChanged;
				checkBoxArchiveTimeRecords.CheckedChanged += OnCheckBoxArchiveTimeRecordsCheckedChanged;
				checkBoxUnlockProjects.CheckedChanged += OnCheckBoxUnlockProjectsCheckedChanged;
				checkBoxNavisionImport.CheckedChanged += OnCheckBoxNavisionImportCheckedChanged;
				checkBoxPrimaveraSync.CheckedChanged += OnCheckBoxPrimaveraSyncCheckedChanged;

				checkBoxBlueAntImport.CheckedChanged += OnCheckBoxBlueAntImportCheckedChanged;
				checkBoxRedMineImport.CheckedChanged += OnCheckBoxRedMineImportCheckedChanged;

				// The add branch ends with the directory sync and the two resource booking boxes.
				// Both booking handler names differ from their field names: one is spelled
				// Ressource, the other drops Resource.
				checkBoxActiveDirectorySync.CheckedChanged += OnCheckBoxActiveDirectorySyncChanged; 
				checkBoxCreateResourceBookings.CheckedChanged += OnCheckBoxCreateRessourceBookingsChanged;
				checkBoxCreateResourceReservations.CheckedChanged += OnCheckBoxCreateReservationsChanged;

			}
			else
			{
				// The else branch mirrors the add branch one for one. A removal of a handler that
				// is not attached is ignored, which is why the reset call at the top can run
				// before any registration has happened.
				checkBoxUseAdmin.CheckedChanged -= OnCheckBoxUseAdminCheckedChanged;

				// By the time these removals run, each child's own RegisterEvents(false) has
				// already been called at the top of the method. This holds for a direct false call
				// and for the nested reset.
				employeeAssignmentStateControlAbsenceReportVisibleEmployees.ValueChanged -= EmployeeAssignmentStateControlAbsenceReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlAssignmentsVisibleEmployees.ValueChanged -= EmployeeAssignmentStateControlAssignmentsVisibleEmployeesValueChanged;
				employeeAssignmentStateControlOrganisationReportVisibleEmployees.ValueChanged -= EmployeeAssignmentStateControlOrganisationReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlRessourceOverviewReportVisibleEmployees.ValueChanged -= EmployeeAssignmentStateControlRessourceOverviewReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlEmployeeReportVisibleEmployees.ValueChanged -= EmployeeAssignmentStateControlEmployeeReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlPlanReport.ValueChanged -= EmployeeAssignmentStateControlPlanReportVisibleEmployeesValueChanged;
				employeeAssignmentStateControlBookingOverView.ValueChanged -= EmployeeAssignmentStateControlBookingOverViewValueChanged;
				employeeAssignmentStateControlBookingReport.ValueChanged -= EmployeeAssignmentStateControlBookingReportValueChanged;
				employeeAssignmentStateControlAccounting.ValueChanged -= EmployeeAssignmentStateControlAccountingValueChanged;			

				checkBoxEditOrganisationUnits.CheckedChanged -= OnCheckBoxEditOrganisationUnitsCheckedChanged;

				//report Rights Editing

				checkBoxCanModifySharePoint.CheckedChanged -= OnCheckBoxCanModifySharePointCheckedChanged;
				
				checkBoxCanSeeEmployeeReport.CheckedChanged -= OnCheckBoxCanSeeEmployeeReportCheckedChanged;
				checkBoxCanAlterEmployeeReportTemplate.CheckedChanged -= OnCheckBoxCanAlterEmployeeReportTemplateCheckedChanged;
				checkBoxCanAlterPublicEmployeeReportTemplate.CheckedChanged -= OnCheckBoxCanAlterPublicEmployeeReportTemplateCheckedChanged;

				checkBoxEditAdminOrganisationTemplates.CheckedChanged -= OnCheckBoxEditAdminOrganisationTemplatesChanged;
				checkBoxEditPublicAdminOrganisationTemplates.CheckedChanged -= OnCheckBoxEditPublicAdminOrganisationTemplatesChanged;
				checkBoxEditAdminProjectTemplates.CheckedChanged -= OnCheckBoxEditAdminProjectTemplatesChanged;
				checkBoxEditPublicAdminProjectTemplates.CheckedChanged -= OnCheckBoxEditPublicAdminProjectTemplatesChanged;

				checkBoxCanAlterPublicOrganisationReportTemplate.CheckedChanged -= OnCheckBoxCanAlterPublicOrganisationReportTemplateCheckedChanged;
				checkBoxCanAlterPublicAbsenceReportTemplate.CheckedChanged -= OnCheckBoxCanAlterPublicAbsenceReportTemplateCheckedChanged;

				radioButtonTimeRecordReportProjectNotResponsible.CheckedChanged -= OnRadioButtonTimeRecordReportProjectNotResponsibleCheckedChanged;
				radioButtonTimeRecordReportProjectOnlyResponsible.CheckedChanged -= OnRadioButtonTimeRecordReportProjectOnlyResponsibleCheckedChanged;

				// Each line here must name the same control, event and handler as its partner in
				// the add branch. Removing a different method leaves the original handler
				// attached.
				checkBoxCanSeeReports.CheckedChanged -= OnCheckBoxCanSeeReportsCheckedChanged;
				checkBoxCanSeeProjectReport.CheckedChanged -= OnCheckBoxCanSeeProjectReportCheckedChanged;
				checkBoxCanAlterPublicProjectReportTemplate.CheckedChanged -= OnCheckBoxCanAlterPublicProjectReportTemplateCheckedChanged;
				radioButtonProjectReportProjectNotResponsible.CheckedChanged -= OnRadioButtonProjectReportProjectNotResponsibleCheckedChanged;
				radioButtonProjectReportProjectOnlyResponsible.CheckedChanged -= OnRadioButtonProjectReportProjectOnlyResponsibleCheckedChanged;

				checkBoxCanSeeResourceReport.CheckedChanged -= OnCheckBoxCanSeeResourceReportCheckedChanged;
				checkBoxCanAlterPublicRessourceOverviewReportTemplate.CheckedChanged -= OnCheckBoxCanAlterPublicRessourceOverviewReportTemplateCheckedChanged;
				radioButtonResourceReportProjectNotResponsible.CheckedChanged -= OnRadioButtonResourceReportProjectNotResponsibleCheckedChanged;
				radioButtonResourceReportProjectOnlyResponsible.CheckedChanged -= OnRadioButtonResourceReportProjectOnlyResponsibleCheckedChanged;

				
				// The accounting radio pair comes off here. Both buttons need a removal because
				// each was given its own handler.
				radioButtonAccountingProjectNotResponsible.CheckedChanged -= OnRadioButtonAccountingProjectNotResponsibleCheckedChanged;
				radioButtonAccountingProjectOnlyResponsible.CheckedChanged -= OnRadioButtonAccountingProjectOnlyResponsibleCheckedChanged;

				checkBoxCanSeeAbsenceReport.CheckedChanged -= OnCheckBoxCanSeeAbsenceReportCheckedChanged;
				checkBoxCanEditRoundingInProjectTasks.CheckedChanged -= OnCheckBoxCanEditRoundingInProjectTasksCheckedChanged;

				checkBoxCanSeeBookingReportState.CheckedChanged -= OnCheckBoxCanSeeBookingReportStateCheckedChanged;
				checkBoxCanSeeBookingReportSettings.CheckedChanged -= OnCheckBoxCanSeeBookingReportSettingsCheckedChanged;
				checkBoxCanSeeBookingReport.CheckedChanged -= OnCheckBoxCanSeeBookingReportCheckedChanged;
				checkBoxCanEditAccountingInProjectTasks.CheckedChanged -= OnCheckBoxCanEditAccountingInProjectTasksCheckedChanged;
				checkBoxCanSetGlobalIsAccountableDefault.CheckedChanged -= OnCheckBoxCanSetGlobalIsAccountableDefaultCheckedChanged;

				checkBoxEditEmployees.CheckedChanged -= OnCheckBoxEditEmployeesCheckedChanged;
				checkBoxEditEmployeeGeneral.CheckedChanged -= OnCheckBoxEditEmployeeGeneralCheckedChanged;
				checkBoxEditEmployeePersonelData.CheckedChanged -= OnCheckBoxEditEmployeePersonelDataCheckedChanged;
				checkBoxEditEmployeeTimeRecordPrivileges.CheckedChanged -= OnCheckBoxEditEmployeeTimeRecordPrivilegesCheckedChanged;
				checkBoxEditEmployeeAdminPrivileges.CheckedChanged -= OnCheckBoxEditEmployeeAdminPrivilegesCheckedChanged;
				checkBoxEditEmployeeEditGlobalTemplates.CheckedChanged -= OnCheckBoxEditEmployeeEditGlobalTemplatesCheckedChanged;

				checkBoxEditProjectTimeRecords.CheckedChanged -= OnCheckBoxEditProjectTimeRecordsCheckedChanged;

				checkBoxEditGlobalAbsences.CheckedChanged -= OnCheckBoxEditEmployeeEditGlobalAbsencesCheckedChanged;
				checkBoxShowAbsences.CheckedChanged -= OnCheckBoxEditEmployeeShowAbsencesCheckedChanged;
				checkBoxEditAbsences.CheckedChanged -= OnCheckBoxEditEmployeeEditAbsencesCheckedChanged;

				checkBoxEditGlobalFinishDays.CheckedChanged -= OnCheckBoxEditGlobalFinishDaysCheckedChanged;
				// This is the second SharePoint removal, pairing with the second addition in the
				// add branch.
				checkBoxCanModifySharePoint.CheckedChanged -= OnCheckBoxCanModifySharePointCheckedChanged;
				checkBoxEditFinishDays.CheckedChanged -= OnCheckBoxEditFinishDaysCheckedChanged;
				checkBoxFinishForeignDays.CheckedChanged -= OnCheckBoxFinishForeignDaysCheckedChanged;

				checkBoxCanAlterTimeRecordReportTemplate.CheckedChanged -= OnCheckBoxCanAlterTimeRecordReportTemplateCheckedChanged;
				checkBoxCanAlterProjectReportTemplate.CheckedChanged -= OnCheckBoxCanAlterProjectReportTemplateCheckedChanged;
				checkBoxCanAlterAbsenceReportTemplate.CheckedChanged -= OnCheckBoxCanAlterAbsenceReportTemplateCheckedChanged;
				checkBoxCanAlterOrganisationReportTemplate.CheckedChanged -= OnCheckBoxCanAlterOrganisationReportTemplateCheckedChanged;
				checkBoxCanAlterRessourceReportTemplate.CheckedChanged -= OnCheckBoxCanAlterRessourceReportTemplateCheckedChanged;

				checkBoxCanSeePlanReport.CheckedChanged -= OnCheckBoxCanSeePlanReportCheckedChanged;
				checkBoxCanAlterPlanReportTemplate.CheckedChanged -= OnCheckBoxCanAlterPlanReportTemplateCheckedChanged;

				checkBoxCanAlterPublicTimeRecordReportTemplate.CheckedChanged -= OnCheckBoxCanAlterPublicTimeRecordReportTemplateCheckedChanged;
				checkBoxCanAlterPublicPlanReportTemplate.CheckedChanged -= OnCheckBoxCanAlterPublicPlanReportTemplateCheckedChanged;

				checkBoxProjectReportShowStateRegister.CheckedChanged -= OnCheckBoxProjectReportShowStateRegisterCheckedChanged;
				checkBoxRessourceReportShowStateRegister.CheckedChanged -= OnCheckBoxRessourceReportShowStateRegisterCheckedChanged;
				checkBoxCanSeeOrganisationReport.CheckedChanged -= OnCheckBoxCanSeeOrganisationReportCheckedChanged;
				checkBoxCanSeeBookingOverView.CheckedChanged -= OnCheckBoxCanSeeBookingOverViewCheckedChanged;
				checkBoxShowFinishDays.CheckedChanged -= OnCheckBoxShowFinishDaysCheckedChanged;

				checkBoxCanSeeAccounting.CheckedChanged -= OnCheckBoxCanSeeAccountingCheckedChanged;

				checkBoxCanSeeAssignments.CheckedChanged -= OnCheckBoxCanSeeAssignmentsCheckedChanged;
				checkBoxAssignmentsShowStateRegister.CheckedChanged -= OnCheckBoxAssignmentsShowStateRegisterCheckedChanged;
				// These are two removals of the same handler, one per button, matching the two
				// shared additions. Each button's event holds its own reference, so one line
				// cannot clear both.
				radioButtonAssignmentsProjectOnlyResponsible.CheckedChanged -= OnRadioButtonAssignmentsProjectOnlyResponsibleCheckedChanged;
				radioButtonAssignmentsProjectNotOnlyResponsible.CheckedChanged -= OnRadioButtonAssignmentsProjectOnlyResponsibleCheckedChanged;
				
				checkBoxCanEditTeams.CheckedChanged -= OnCheckBoxCanEditTeamsCheckedChanged;
				checkBoxCanEditGlobalTeams.CheckedChanged -= OnCheckBoxCanEditGlobalTeamsCheckedChanged;
				checkBoxCanEditColors.CheckedChanged -= OnCheckBoxCanEditColorsCheckedChanged;

				checkBoxCanAlterBookingOverView.CheckedChanged -= OnCanAlterBookingOverViewCheckedChanged;
				checkBoxCanAlterPublicBookingOverView.CheckedChanged -= OnCanAlterPublicBookingOverViewCheckedChanged;

				checkBoxSettings.CheckedChanged -= CheckBoxSettingsCheckedChanged;
				checkBoxActivityTypes.CheckedChanged -= CheckBoxActivityTypesCheckedChanged;
				checkBoxAbsenceTypes.CheckedChanged -= CheckBoxAbsenceTypesCheckedChanged;

				checkBoxEditCustomers.CheckedChanged -= CheckBoxEditCustomersCheckedChanged;
				radioButtonEditCustomerAll.CheckedChanged -= RadioButtonEditCustomerAllCheckedChanged;
				radioButtonEditCustomerResponsible.CheckedChanged -= RadioButtonEditCustomerResponsibleCheckedChanged;
				checkBoxCustomerKategories.CheckedChanged -= CheckBoxCustomerKategoriesCheckedChanged;
				checkBoxCustomerEnableTimeRecords.CheckedChanged -= CheckBoxCustomerEnableTimeRecordsCheckedChanged;

				// The tree's CheckChanged subscription is removed here; leaving it out would keep
				// tree check changes reaching the handler after false.
				ultraTreeAccountingStates.CheckChanged -= UltraTreeAccountingStatesCheckChanged;

				checkBoxEditProjects.CheckedChanged -= CheckBoxEditProjectsCheckedChanged;
				radioButtonEditProjectAll.CheckedChanged -= RadioButtonEditProjectAllCheckedChanged;
				radioButtonEditProjectResponsible.CheckedChanged -= RadioButtonEditProjectResponsibilityCheckedChanged;
				checkBoxProjectsEnableTimeRecords.CheckedChanged -= CheckBoxProjectsEnableTimeRecordsCheckedChanged;
				checkBoxProjectsEditGlobalTemplates.CheckedChanged -= CheckBoxProjectsEditGlobalTemplatesCheckedChanged;


				// The price-list, cost and price boxes come off in the same order they were added.
				checkBoxEditCustomerPriceLists.CheckedChanged -= CheckBoxEditCustomerPriceListsCheckedChanged;

				checkBoxViewCosts.CheckedChanged -= CheckBoxViewCostsCheckedChanged;
				checkBoxViewPrices.CheckedChanged -= CheckBoxViewPricesCheckedChanged;

				checkBoxEditTimeRecords.CheckedChanged -= OnCheckBoxEditTimeRecordsCheckedChanged;
				checkBoxArchiveTimeRecords.CheckedChanged -= OnCheckBoxArchiveTimeRecordsCheckedChanged;
				checkBoxUnlockProjects.CheckedChanged -= OnCheckBoxUnlockProjectsCheckedChanged;
				checkBoxNavisionImport.CheckedChanged -= OnCheckBoxNavisionImportCheckedChanged;
				checkBoxPrimaveraSync.CheckedChanged -= OnCheckBoxPrimaveraSyncCheckedChanged;

				// RedMine and BlueAnt come off in the opposite order to how they were added. They
				// are separate events, so that order has no effect.
				checkBoxRedMineImport.CheckedChanged -= OnCheckBoxRedMineImportCheckedChanged;
				checkBoxBlueAntImport.CheckedChanged -= OnCheckBoxBlueAntImportCheckedChanged;
				checkBoxActiveDirectorySync.CheckedChanged -= OnCheckBoxActiveDirectorySyncChanged;
				checkBoxCreateResourceBookings.CheckedChanged -= OnCheckBoxCreateRessourceBookingsChanged;
				// This is the last removal. Any subscription added to the add branch needs its
				// counterpart placed in this branch as well.
				checkBoxCreateResourceReservations.CheckedChanged -= OnCheckBoxCreateReservationsChanged;			
		   }
		}

	}

}
