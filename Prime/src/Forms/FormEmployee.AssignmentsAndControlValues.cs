/*
 * Keeps the employee dialog's in-memory model in step with its editors. Checkbox, numeric and
 * combo edits are routed by control name into the employee record or its web settings. The
 * privilege selection controls are merged into one assignment record per target employee. After
 * each value edit, the come and leave default editors are clamped against their maximum editors,
 * and the enabled state of dependent controls is recomputed. A shared isUpdating flag marks
 * programmatic editor writes so the value handler skips them; loading starts a background worker,
 * and closing either cancels it or asks to save pending changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Prime;
using Prime.Controller;
using Prime.Entities;

namespace Prime.Client.Forms
 {
   /// <summary>
   /// Eingabemaske für einen Mitarbeiter
   /// </summary>
   public partial class FormEmployee : BaseDialog
   {
      //######################################################################################
      #region Events
     
        private void EmployeeAssignmentStateControlWebGlobalAbsencesValueChanged()
        {
            // A failure in either step is reported through the global handler and then closes the
            // dialog.
            try
            {
                // The selection is stored on the employee first. The privilege assignments are
                // then rebuilt, because this control's selected employees are one of the sources
                // they are merged from.
                controller.Employee.WebGlobalAbsenceUsers = employeeAssignmentStateControlWebGlobalAbsence.SelectionState;
                UpdateAssignments();
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
                Close();
            }
        }

        /// <summary>
        /// Rebuilds controller.EmployeePrivilegeAssignments from scratch out of the current
        /// selection of every privilege list, so the list mirrors the controls instead of being
        /// patched record by record. Because the list is cleared and then refilled, a target
        /// employee who is deselected from all lists has no record afterwards.
        /// </summary>
        private void UpdateAssignments()
        {
            try
            {
                // Clearing first drops records for employees no longer selected anywhere; every
                // remaining record is recreated below.
                controller.EmployeePrivilegeAssignments.Clear();
                // allEmpIds collects the union of target employee ids in first-seen order. The
                // Contains check before each Add keeps every id exactly once, even when it appears
                // in several selections.
                List<int> allEmpIds = new List<int>();
                foreach (int empId in employeePrivilegesControl1.SelectedAssignmentEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeePrivilegesControl1.SelectedRessourceOverviewEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeePrivilegesControl1.SelectedOrganisationReportEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeePrivilegesControl1.SelectedAbsenceReportEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeePrivilegesControl1.SelectedPlanReportViewEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeePrivilegesControl1.SelectedAccountingEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeePrivilegesControl1.SelectedBookingOverViewEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeePrivilegesControl1.SelectedEmployeeReportEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeePrivilegesControl1.SelectedBookingReportEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                // The impersonation and web global absence selections come from their own state
                // controls, not from employeePrivilegesControl1, but they feed the same union.
                foreach (int empId in employeeAssignmentStateControlImpersonate.SelectedEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                foreach (int empId in employeeAssignmentStateControlWebGlobalAbsence.SelectedEmployees)
                {
                    if (!allEmpIds.Contains(empId))
                    {
                        allEmpIds.Add(empId);
                    }
                }
                // One record is added per distinct id, and each flag is true exactly when that id
                // is in the matching selection. Example: id 7 selected under assignments and
                // impersonation gives a single record with Assignments and Impersonate true and
                // every other flag false. EmployeeId is always the edited employee, and
                // DestinationEmployeeId is the target.
                foreach (int empId in allEmpIds)
                {
                    controller.EmployeePrivilegeAssignments.Add(new
                        Prime.DataObjects.EmployeePrivilegeAssignmentData()
                    {
                        EmployeeId = controller.Employee.Id,
                        AbsenceReport = employeePrivilegesControl1.SelectedAbsenceReportEmployees.Contains(empId),
                        OrganisationReport = employeePrivilegesControl1.SelectedOrganisationReportEmployees.Contains(empId),
                        Assignments = employeePrivilegesControl1.SelectedAssignmentEmployees.Contains(empId),
                        RessourceReport = employeePrivilegesControl1.SelectedRessourceOverviewEmployees.Contains(empId),
                        DestinationEmployeeId = empId,
                        Impersonate = employeeAssignmentStateControlImpersonate.SelectedEmployees.Contains(empId),
                        WebGlobalAbsence = employeeAssignmentStateControlWebGlobalAbsence.SelectedEmployees.Contains(empId),
                        Accounting = employeePrivilegesControl1.SelectedAccountingEmployees.Contains(empId),
                        EmployeeReport = employeePrivilegesControl1.SelectedEmployeeReportEmployees.Contains(empId),
                        BookingOverView= employeePrivilegesControl1.SelectedBookingOverViewEmployees.Contains(empId),
                        BookingReport= employeePrivilegesControl1.SelectedBookingReportEmployees.Contains(empId),
                        PlanReport = employeePrivilegesControl1.SelectedPlanReportViewEmployees.Contains(empId)

                    });                    
                }
                // Raised once, after the whole list has been rebuilt, not once per added record.
                controller.RaiseChanged();

            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
                Close();
            }
        }

        /// <summary>
        /// Points the cached web services at the edited employee's credentials and hands the
        /// service instances from the cache to the controller. The password box shows a fixed mask
        /// when no new password was typed; in that case the previously stored password is kept.
        /// </summary>
        private void ResetWebService()
        {
            try
            {

                // The current password is read before the cache reset and written back below when
                // the mask is unchanged. This way an untouched field never replaces the stored
                // password with the mask text.
                string pw = Common.ConnectionSettings.Instance.Password;
                Client.WebService.WebServiceCache.Reset();
                Common.ConnectionSettings.Instance.Username = Employee.UserName;
                // Anything other than the exact mask text counts as a new password, including an
                // empty field.
                if (textBoxPassword.Text != "********")
                {
                    Common.ConnectionSettings.Instance.Password = textBoxPassword.Text;
                }
                else
                {
                    // Restores the password that was read before the reset, because the field
                    // still shows only the mask.
                    Common.ConnectionSettings.Instance.Password = pw;
                }
                // By the time the controller receives the services from WebServiceCache and the
                // cached user info's InternalData, the username and password are already in
                // ConnectionSettings.
                controller.UpdateServices(WebService.WebServiceCache.EmployeeService,
                    WebService.WebServiceCache.PrimeSettingsService,
                    WebService.WebServiceCache.TravelCostsService,
                    WebService.WebServiceCache.CompanyDivisionService,
                    Caching.CacheManager.Instance.UserInfo.InternalData);
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
                Close();
            }
        }

        /// <summary>
        /// Shared change handler for the web-setting checkboxes, the numeric come/leave editors and
        /// the language combo. The sender's type and Name decide which model property gets the new
        /// value; then the come/leave defaults are clamped and control states are refreshed. A
        /// sender whose name matches no case still goes through the clamping and the refresh.
        /// Unlike the other handlers here, a failure is only reported and does not close the
        /// dialog.
        /// </summary>
        private void ApplyControlValues(object sender, EventArgs e)
        {
            try
            {
                // Programmatic value changes set isUpdating first, so this handler ignores its
                // own writes to the editors instead of re-entering itself and re-clamping over and
                // over.
                if (isUpdating)
                {
                    return;
                }
                // Dispatch uses the control's Name string, so renaming a control in the designer
                // stops its value from reaching the model without any error.
                if (sender is CheckBox)
                {
                    CheckBox chBox = sender as CheckBox;
                    switch (chBox.Name)
                    {
                        case "checkBoxAutoFinishDays":
                            // AutoFinishDays, CanImpersonate, AnonymousAbsences and
                            // CanWebGlobalAbsence are written to the employee record; every other
                            // checkbox case here writes to PrimeWebSettings.
                            controller.Employee.AutoFinishDays = checkBoxAutoFinishDays.Checked;
                            break;
                        case "checkBoxShowTaskInfoIfPossible":
                            controller.PrimeWebSettings.ShowTaskInfoIfPossible = checkBoxShowTaskInfoIfPossible.Checked;
                            break;
                        case "checkBoxShowHoverOnActive":
                            controller.PrimeWebSettings.ShowHoverOnActive = checkBoxShowHoverOnActive.Checked;
                            break;
                        case "checkBoxShowHoverOnMouseOver":
                            controller.PrimeWebSettings.ShowHoverOnMouseOver= checkBoxShowHoverOnMouseOver.Checked;
                            break;
                        case "checkBoxWebMergeLanguageAnswer":
                            controller.PrimeWebSettings.MergeLanguageAnswer = checkBoxWebMergeLanguageAnswer.Checked;
                            break;
                        case "checkBoxWebCreateRestAbsence":
                            controller.PrimeWebSettings.ShowAbsenceCreateRestQuestion = checkBoxWebCreateRestAbsence.Checked;
                            break;
                        case "checkBoxWebShowTimeToComplete":
                            controller.PrimeWebSettings.ShowTimeToComplete= checkBoxWebShowTimeToComplete.Checked;
                            break;
                        case "checkBoxCanImpersonate":
                            controller.Employee.CanImpersonate= checkBoxCanImpersonate.Checked;
                            break;
                        case "checkBoxAnonymousAbsences":
                            controller.Employee.AnonymousAbsences= checkBoxAnonymousAbsences.Checked;
                            break;
                        case "checkBoxCanWebGlobalAbsence":
                            controller.Employee.CanWebGlobalAbsence= checkBoxCanWebGlobalAbsence.Checked;
                            break;
                        case "checkBoxCanCustomPrint":
                            controller.PrimeWebSettings.CanCustomPrint= checkBoxCanCustomPrint.Checked;
                            break;
                        case "checkBoxCanPrint":
                            controller.PrimeWebSettings.CanPrint= checkBoxCanPrint.Checked;
                            break;
                        case "checkBoxWebCanSeeIsService":
                            controller.PrimeWebSettings.CanSeeIsService= checkBoxWebCanSeeIsService.Checked;
                            break;
                        case "checkBoxWebCanEditIsService":
                            controller.PrimeWebSettings.CanEditIsService= checkBoxWebCanEditIsService.Checked;
                            break;
                        case "checkBoxWebCanFinishDaysWithoutBookings":
                            controller.PrimeWebSettings.CanFinishDaysWithoutBookings= checkBoxWebCanFinishDaysWithoutBookings.Checked;
                            break;
                        case "checkBoxWebFinishDayWithoutBooking":
                            controller.PrimeWebSettings.DayFinishWithoutBookingAnswer= checkBoxWebFinishDayWithoutBooking.Checked;
                            break;
                        case "checkBoxWebShowErrorToolTips":
                            controller.PrimeWebSettings.ShowErrorToolTips= checkBoxWebShowErrorToolTips.Checked;
                            break;
                        case "checkBoxWebShowValueToolTips":
                            controller.PrimeWebSettings.ShowValueToolTips= checkBoxWebShowValueToolTips.Checked;
                            break;
                        case "checkBoxWebShowHelpToolTips":
                            controller.PrimeWebSettings.ShowHelpToolTips= checkBoxWebShowHelpToolTips.Checked;
                            break;
                        case "checkBoxWebBookingKeepTimerRunningAnswer":
                            controller.PrimeWebSettings.BookingKeepTimerRunningAnswer= checkBoxWebBookingKeepTimerRunningAnswer.Checked;
                            break;
                        case "checkBoxWebSplitOldRunningTimer":
                            controller.PrimeWebSettings.BookingSplitOldRunningTimerAnswer= checkBoxWebSplitOldRunningTimer.Checked;
                            break;
                        case "checkBoxWebCreateBookingForToday":
                            controller.PrimeWebSettings.BookingCreateForTodayAnswer= checkBoxWebCreateBookingForToday.Checked;
                            break;
                        case "checkBoxWebStartTimerForNewBookingWithAssignment":
                            controller.PrimeWebSettings.StartTimerForNewBookingWithAssignment= checkBoxWebStartTimerForNewBookingWithAssignment.Checked;
                            break;
                        case "checkBoxWebStartTimerForNewBooking":
                            controller.PrimeWebSettings.StartTimerForNewBooking= checkBoxWebStartTimerForNewBooking.Checked;
                            break;
                        case "checkBoxWebStartTimerForNewSplitBooking":
                            controller.PrimeWebSettings.StartTimerForNewSplitBooking= checkBoxWebStartTimerForNewSplitBooking.Checked;
                            break;
                        case "checkBoxWebUseFromTo":
                            controller.PrimeWebSettings.UseFromTo= checkBoxWebUseFromTo.Checked;
                            break;
                        case "checkBoxWebJumpOverFromTo":
                            controller.PrimeWebSettings.JumpOverFromTo= checkBoxWebJumpOverFromTo.Checked;
                            break;
                        case "checkBoxWebUseBreak":
                            controller.PrimeWebSettings.UseBreak= checkBoxWebUseBreak.Checked;
                            break;
                        case "comboBoxLanguage":
                            controller.PrimeWebSettings.Language= comboBoxLanguage.SelectedIndex;
                            break;
                        case "checkBoxWebShowToolTips":
                            controller.PrimeWebSettings.ShowToolTips = checkBoxWebShowToolTips.Checked;
                            break;
                        case "checkBoxForceComeLeave":
                            controller.PrimeWebSettings.ForceComeLeave = checkBoxForceComeLeave.Checked;
                            break;
                        case "checkBoxWebForceFromTo":
                            controller.PrimeWebSettings.ForceFromTo = checkBoxWebForceFromTo.Checked;
                            break;
                        case "checkBoxWebUseComeLeave":
                            controller.PrimeWebSettings.UseComeLeave = checkBoxWebUseComeLeave.Checked;
                            break;
                        case "checkBoxCanUseFromTo":
                            controller.PrimeWebSettings.CanUseFromTo = checkBoxCanUseFromTo.Checked;
                            break;
                        case "checkBoxCanUseTimer":
                            controller.PrimeWebSettings.CanUseTimer = checkBoxCanUseTimer.Checked;
                            break;
                        case "checkBoxWebForceDescription":
                            controller.PrimeWebSettings.ForceDescription = checkBoxWebForceDescription.Checked;
                            break;
                        case "checkBoxWebCanHideFullPercentWarning":
                            controller.PrimeWebSettings.CanHideFullPercentWarning = checkBoxWebCanHideFullPercentWarning.Checked;
                            break;
                        case "checkBoxWebCanHideOverBookedWarning":
                            controller.PrimeWebSettings.CanHideOverBookedWarning = checkBoxWebCanHideOverBookedWarning.Checked;
                            break;
                        case "checkBoxWebCanHideHadRunningTimerWarning":
                            controller.PrimeWebSettings.CanHideHadRunningTimerWarning = checkBoxWebCanHideHadRunningTimerWarning.Checked;
                            break;
                        case "checkBoxWebCanHideSplitOldRunningTimerQuestion":
                            controller.PrimeWebSettings.CanHideSplitOldRunningTimerQuestion = checkBoxWebCanHideSplitOldRunningTimerQuestion.Checked;
                            break;
                        case "checkBoxUseComeLeaveAutoSettings":
                            controller.PrimeWebSettings.UseComeLeaveAutoSettings = checkBoxUseComeLeaveAutoSettings.Checked;
                            break;
                        case "checkBoxWebUseTimer":
                            controller.PrimeWebSettings.UseTimer = checkBoxWebUseTimer.Checked;
                            break;
                        case "checkBoxShowProjectTaskTaskInformations":
                            controller.PrimeWebSettings.ShowProjectTaskInformations = checkBoxShowProjectTaskTaskInformations.Checked;
                            break;
                        case "checkBoxShowProjectInformations":
                            controller.PrimeWebSettings.ShowProjectInformations = checkBoxShowProjectInformations.Checked;
                            break;
                        case "checkBoxShowCustomerInformations":
                            controller.PrimeWebSettings.ShowCustomerInformations = checkBoxShowCustomerInformations.Checked;
                            break;
                        case "checkBoxCanSeeSharePoint":
                            controller.PrimeWebSettings.CanSeeSharePoint = checkBoxCanSeeSharePoint.Checked;
                            break;
                    }
                }
                // Each numeric editor maps to one integer in PrimeWebSettings. The come and leave
                // default delays written here can still be lowered by the clamp against the two
                // Max editors further down.
                if (sender is Infragistics.Win.UltraWinEditors.UltraNumericEditor)
                {
                    Infragistics.Win.UltraWinEditors.UltraNumericEditor editor = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
                    switch (editor.Name)
                    {
                        case "ultraNumericEditorComeLeaveDefaultBreak":
                            controller.PrimeWebSettings.ComeLeaveDefaultBreak = (int)ultraNumericEditorComeLeaveDefaultBreak.Value;
                            break;
                        case "ultraNumericEditorComeDefault":
                            controller.PrimeWebSettings.FirstCreatedBookingCreatesComeDelay = (int)ultraNumericEditorComeDefault.Value;
                            break;
                        case "ultraNumericEditorLeaveDefault":
                            controller.PrimeWebSettings.FinishDayCreatesLeaveDelay= (int)ultraNumericEditorLeaveDefault.Value;
                            break;
                        case "ultraNumericEditorComeDefaultMax":
                            controller.PrimeWebSettings.ComeDefaultMax= (int)ultraNumericEditorComeDefaultMax.Value;
                            break;
                        case "ultraNumericEditorLeaveDefaultMax":
                            controller.PrimeWebSettings.LeaveDefaultMax= (int)ultraNumericEditorLeaveDefaultMax.Value;
                            break;
                    }
                }
                // The language setting stores the combo's SelectedIndex, so its meaning depends on
                // the order of the combo's items.
                if (sender is ComboBox)
                {
                    ComboBox cmb = sender as ComboBox;
                    switch (cmb.Name)
                    {
                        case "comboBoxLanguage":
                            controller.PrimeWebSettings.Language= comboBoxLanguage.SelectedIndex;
                            break;
                    }
                }
                //Nothing selected to prevent in valid operation exception
                ultraNumericEditorComeDefault.MinValue= 0;
                ultraNumericEditorLeaveDefault.MinValue= 0;
                //Get values
                int comeDefault = (int)ultraNumericEditorComeDefault.Value;
                // Both current editor values are captured before the reset below, so zeroing the
                // editors loses nothing.
                int leaveDefault = (int)ultraNumericEditorLeaveDefault.Value;
                //Reset Values
                isUpdating = true;
                // Both editors are zeroed before MaxValue is reassigned below, so neither holds a
                // value above a newly lowered maximum while it changes. Zero is in range because
                // MinValue was just set to 0, and the flag around these writes keeps them from
                // re-entering this handler.
                ultraNumericEditorComeDefault.Value = 0;
                ultraNumericEditorLeaveDefault.Value  = 0;
                isUpdating = false;
                //Out of range Value
                if (comeDefault > (int)ultraNumericEditorComeDefaultMax.Value)
                {
                    // Example: a come default of 45 with a maximum of 30 gives comeDefault 30, and
                    // FirstCreatedBookingCreatesComeDelay is overwritten with 30 to match what the
                    // editor will show. A value at or below the maximum is kept as read and not
                    // written to the model here.
                    comeDefault = (int)ultraNumericEditorComeDefaultMax.Value;
                    controller.PrimeWebSettings.FirstCreatedBookingCreatesComeDelay = comeDefault;
                }
                if (leaveDefault > (int)ultraNumericEditorLeaveDefaultMax.Value)
                {
                    // Same clamp on the leave side: FinishDayCreatesLeaveDelay is lowered to the
                    // LeaveDefaultMax editor's value when it exceeds it.
                    leaveDefault = (int)ultraNumericEditorLeaveDefaultMax.Value;
                    controller.PrimeWebSettings.FinishDayCreatesLeaveDelay = leaveDefault;
                }
                //set new MaxValues
                ultraNumericEditorComeDefault.MaxValue= (int)ultraNumericEditorComeDefaultMax.Value;
                ultraNumericEditorLeaveDefault.MaxValue= (int)ultraNumericEditorLeaveDefaultMax.Value;
                //Apply Values
                isUpdating = true;
                // The clamped values go back under the guard, so this handler does not run again;
                // a clamped value has already been written to its controller field above.
                ultraNumericEditorComeDefault.Value = comeDefault;
                ultraNumericEditorLeaveDefault.Value = leaveDefault;
                isUpdating = false;
                // The refresh runs last, so the enabled states are computed from model values that
                // already include this edit and any clamping.
                RefreshControlStates();
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        /// <summary>
        /// Derives the Enabled state of dependent controls from their parent switches. Some
        /// conditions read checkbox states and others read PrimeWebSettings or PrimeSettings
        /// directly, so it has to run after ApplyControlValues has written the model, as it does at
        /// the end of that handler. Disabling a control never changes its stored value.
        /// </summary>
        private void RefreshControlStates()
        {
            try
            {
                // Enabling UseTimer needs only the CanUseTimer permission box. The timer follow-up
                // options also need the stored UseTimer setting, so both levels must be on.
                checkBoxWebUseTimer.Enabled = checkBoxCanUseTimer.Checked;
                employeeAssignmentStateControlImpersonate.Enabled = checkBoxCanImpersonate.Checked;
                // The global absence employee list and the anonymous absences option are both
                // gated by the CanWebGlobalAbsence checkbox.
                employeeAssignmentStateControlWebGlobalAbsence.Enabled = checkBoxCanWebGlobalAbsence.Checked;
                checkBoxAnonymousAbsences.Enabled = checkBoxCanWebGlobalAbsence.Checked;
                checkBoxWebBookingKeepTimerRunningAnswer.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebSplitOldRunningTimer.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebCreateBookingForToday.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebStartTimerForNewBookingWithAssignment.Enabled= controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebStartTimerForNewBooking.Enabled= controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebStartTimerForNewSplitBooking.Enabled= controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                // Same two-level pattern for from/to: CanUseFromTo enables UseFromTo, and the
                // jump, break and force options also require the stored UseFromTo setting.
                checkBoxWebUseFromTo.Enabled = checkBoxCanUseFromTo.Checked;
                checkBoxWebJumpOverFromTo.Enabled = controller.PrimeWebSettings.UseFromTo && checkBoxCanUseFromTo.Checked;
                checkBoxWebUseBreak.Enabled = controller.PrimeWebSettings.UseFromTo && checkBoxCanUseFromTo.Checked;
                checkBoxWebForceFromTo.Enabled = controller.PrimeWebSettings.UseFromTo && checkBoxCanUseFromTo.Checked;
                // The come/leave options depend on the global PrimeSettings.UseComeLeave; when it
                // is off, the whole comeleave tab is hidden. The tab is looked up by the key
                // "comeleave", so that key must exist on ultraTabControlWebSettings.
                checkBoxWebUseComeLeave.Enabled= controller.PrimeSettings.UseComeLeave;
                ultraNumericEditorComeLeaveDefaultBreak.Enabled= checkBoxWebUseComeLeave.Checked && controller.PrimeSettings.UseComeLeave;
                labelComeLeaveDefaultBreak.Enabled= checkBoxWebUseComeLeave.Checked && controller.PrimeSettings.UseComeLeave;
                checkBoxUseComeLeaveAutoSettings.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeave;
                ultraTabControlWebSettings.Tabs["comeleave"].Visible= controller.PrimeSettings.UseComeLeave;
                // The come and leave default and maximum editors and their labels can only be
                // edited when both web UseComeLeave and UseComeLeaveAutoSettings are on.
                ultraNumericEditorComeDefaultMax.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                ultraNumericEditorLeaveDefaultMax.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                ultraNumericEditorLeaveDefault.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                ultraNumericEditorComeDefault.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                labelComeDefault.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                labelLeaveDefault.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                labelComeMax.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                labelLeaveMax.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                // The three tool-tip kinds follow the master ShowToolTips setting. The finish-day
                // answer follows CanFinishDaysWithoutBookings, and the service flag can only be
                // edited when CanSeeIsService is set.
                checkBoxWebShowErrorToolTips.Enabled= controller.PrimeWebSettings.ShowToolTips;
                checkBoxWebShowValueToolTips.Enabled= controller.PrimeWebSettings.ShowToolTips;
                checkBoxWebShowHelpToolTips.Enabled= controller.PrimeWebSettings.ShowToolTips;
                checkBoxWebFinishDayWithoutBooking.Enabled= controller.PrimeWebSettings.CanFinishDaysWithoutBookings;
                groupBoxWebPriviledges.Enabled = checkBoxTimeRecordsDisable.Checked;
                checkBoxWebCanEditIsService.Enabled= controller.PrimeWebSettings.CanSeeIsService;
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
                Close();
            }
        }
        #endregion Events
      //######################################################################################
      #region Methods
        protected override void OnClosing(CancelEventArgs e)
        {
            // While the background worker is running, closing only requests cancellation and
            // returns. It skips the save prompt and base.OnClosing, and it leaves e.Cancel
            // unchanged.
            if (BackgroundWorker.IsBusy)
            {
                BackgroundWorker.CancelAsync();
                return;
            }
            // When there are pending changes, AskForSave decides. If it sets e.Cancel, the method
            // returns without calling base.OnClosing.
            if (HasChanges)
            {
                AskForSave(e);
                if (e.Cancel)
                {
                    return;
                }
            }
            base.OnClosing(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first, so the Load event has been raised before the background
            // worker is started.
            base.OnLoad(e);
            RunBackgroundWorker();
        }
        /// <summary>
        /// Returns true for a null or empty address, so an empty e-mail field passes. Any other
        /// address goes to MailAddressValidator; on failure, a message box tells the user that
        /// saving was aborted because that address is invalid, and false is returned.
        /// </summary>
        private bool ValidateEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return true;
            }
            bool result = Prime.Common.MailAddressValidator.ValidateEmail(email);
            if (!result)
            {
                MessageBox.Show(string.Format("Speichern wurde abgebrochen!{0}Die E-Mail ({1}) ist ungültig!",
                    System.Environment.NewLine,
                    email),
                    "Speichern abgebrochen");
            }
            return result;
        }
        #endregion Methods
      //######################################################################################


   }

}
