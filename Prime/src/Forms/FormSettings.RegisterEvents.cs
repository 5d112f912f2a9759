/*
 * Connects the settings dialog's controls and the controller's data to their handlers, then
 * handles one of the buttons that pushes a billable default out to existing records. Most editors,
 * check boxes, radio buttons and text boxes are routed to the shared ApplyControlValues handler.
 * Buttons, the company-division list and its items, the accounting data and settings, the
 * time-rounding editor and the grids each get their own handlers. RegisterEvents dereferences
 * controller and its lists, so controller must be set, and the controls created, before it runs.
 * The Intern button handler asks the user to confirm, then brackets a single web-service call with
 * MakeWaiting and MakeReady.
 */
#pragma warning disable


namespace Prime.Client.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WebService;

    public partial class FormSettings : BaseDialog
    {
        /// <summary>
        /// Attaches every handler in one pass and has no guard against running twice. Each call
        /// adds another subscription to every event listed, so a second call would make each
        /// handler run twice per event. Nothing here removes the subscriptions. Some controls are
        /// deliberately subscribed more than once further down, so invocation counts are not always
        /// one per event.
        /// </summary>
        private void RegisterEvents()
        {
            // Only divisions already in the list when this runs get ItemPropertyChanged here.
            // Divisions added later are not reached by this loop; the list-level subscriptions
            // below are what see them.
            foreach (var cd in controller.CompanyDivsions)
                cd.PropertyChanged += ItemPropertyChanged;

            // ApplyControlValues is attached to events with several delegate types (check, value,
            // text and selection changes, and a control's PropertyChanged). C# method-group
            // conversion lets one handler with an EventArgs parameter serve any delegate whose
            // argument derives from EventArgs. Its signature must stay that general for all these
            // subscriptions to compile.
            checkBoxShowTimeWarning.CheckedChanged += ApplyControlValues;
            ultraNumericEditorDayTimeWarning.ValueChanged += ApplyControlValues;
            ultraNumericEditorWebAutoLogoff.ValueChanged += ApplyControlValues;
            
            // The three accountable-default buttons get separate click handlers rather than
            // ApplyControlValues, so clicking them never goes through the shared value path. The
            // Intern handler is defined at the end of this class part.
            buttonApplyIsAccountableDefaultIntern.Click += buttonApplyIsAccountableDefaultIntern_Click;
            buttonApplyIsAccountableDefaultCustomer.Click += buttonApplyIsAccountableDefaultCustomer_Click;
            buttonApplyIsAccountableDefaultProduct.Click += buttonApplyIsAccountableDefaultProduct_Click;

            // Builds the ListChangedEventHandler delegate explicitly; this is equivalent to the
            // plain method-group form used on the other lines.
            controller.AccountingData.ListChanged +=new ListChangedEventHandler(AccountingSettingsChanged);
            // Unlike the item loop above, these list-level subscriptions fire for divisions
            // created or added after this method runs. They, and not ItemPropertyChanged, are the
            // only hooks here that observe such additions.
            controller.CompanyDivsions.AddingNew +=CompanyDivsionsListAddingNew;
            controller.CompanyDivsions.ListChanged += CompanyDivsionsListChanged;

            checkBoxCompanyDivisions.CheckedChanged += ApplyControlValues;

            buttonApplyEmployeeDefaults.Click += buttonApplyEmployeeDefaults_Click;

            buttonEditFields.Click +=ButtonEditFieldsClick;

            ButtonMailPreview.Click += ButtonMailPreviewClick;

            // The numbering button has its own handler, while start index, filler spaces and the
            // two flags below only feed ApplyControlValues. Editing a value therefore never
            // triggers the button's action. The same split repeats for project and employee
            // numbers.
            buttonApplyCustomerNumbers.Click +=ButtonApplyCustomerNumbersClick;
            ultraNumericEditorCustomerStartIndex.ValueChanged += ApplyControlValues;
            ultraNumericEditorCustomerFillerSpaces.ValueChanged += ApplyControlValues;
            checkBoxUseAutomaticCustomerNumbers.CheckedChanged += ApplyControlValues;
            checkBoxAutomaticCustomerPropertiesAreEditable.CheckedChanged += ApplyControlValues;

            checkBoxSendFinishWarning.CheckedChanged += ApplyControlValues;
            checkBoxSendEditWarning.CheckedChanged += ApplyControlValues;
            checkBoxAllowFillTime.CheckedChanged += ApplyControlValues;
            checkBoxWebMergeLanguageAnswer.CheckedChanged += ApplyControlValues;

            buttonApplyProjectNumbers.Click +=ButtonApplyProjectNumbersClick;
            ultraNumericEditorProjectStartIndex.ValueChanged += ApplyControlValues;
            ultraNumericEditorProjectFillerSpaces.ValueChanged += ApplyControlValues;
            checkBoxUseAutomaticProjectNumbers.CheckedChanged += ApplyControlValues;
            checkBoxAutomaticProjectPropertiesAreEditable.CheckedChanged += ApplyControlValues;
            checkBoxProjectNumberBeforeCustomerNumber.CheckedChanged += ApplyControlValues;
            checkBoxHyphenCustomerProjectNumbers.CheckedChanged += ApplyControlValues;

            buttonApplyEmployeeNumbers.Click +=ButtonApplyEmployeeNumbersClick;
            ultraNumericEditorEmployeeStartIndex.ValueChanged += ApplyControlValues;
            ultraNumericEditorEmployeeFillerSpaces.ValueChanged += ApplyControlValues;
            checkBoxUseAutomaticEmployeeNumbers.CheckedChanged +=ApplyControlValues;
            checkBoxAutomaticEmployeePropertiesAreEditable.CheckedChanged +=ApplyControlValues;

            // This and the other CheckStateChanged subscriptions differ from CheckedChanged. In
            // WinForms, CheckStateChanged also fires when a three-state box moves between Checked
            // and Indeterminate, where Checked stays true and CheckedChanged stays silent.
            checkBoxUseActiveDirectorySync.CheckStateChanged += ApplyControlValues;

            #region Abrechnung
            // For example, if one of these boxes goes from Checked to Indeterminate, only
            // CheckStateChanged is raised. Swapping these subscriptions to CheckedChanged would
            // lose that transition.
            checkBoxIsAccountableDefaultCustomer.CheckStateChanged +=ApplyControlValues;
            checkBoxIsAccountableDefaultIntern.CheckStateChanged +=ApplyControlValues;
            checkBoxIsAccountableDefaultProduct.CheckStateChanged +=ApplyControlValues;
            #endregion

            checkBoxGlobalAccountingEditIsService.CheckStateChanged +=ApplyControlValues;
            checkBoxGlobalAccountingShowIsService.CheckStateChanged +=ApplyControlValues;

            checkBoxShowOnlyFinishedDaysInAccounting.CheckStateChanged += ApplyControlValues;
            
            checkBoxUseImpersonation.CheckStateChanged += ApplyControlValues;

            checkBoxUseAccounting.CheckStateChanged += ApplyControlValues;
            checkBoxUseGasDayStats.CheckStateChanged +=ApplyControlValues;

            checkBoxShowEmployeeFreeField1.CheckStateChanged +=ApplyControlValues;
            checkBoxShowEmployeeFreeField2.CheckStateChanged +=ApplyControlValues;
            checkBoxShowEmployeeFreeField3.CheckStateChanged +=ApplyControlValues;
            checkBoxShowEmployeeFreeField4.CheckStateChanged +=ApplyControlValues;
            checkBoxShowEmployeeFreeField5.CheckStateChanged +=ApplyControlValues;

            // TextChanged fires on every character typed or deleted. Typing a five-letter label
            // here therefore runs ApplyControlValues five times, and the same holds for the mail,
            // password and SharePoint text boxes below.
            textBoxEmployeeFreeField1.TextChanged += ApplyControlValues;
            textBoxEmployeeFreeField2.TextChanged += ApplyControlValues;
            textBoxEmployeeFreeField3.TextChanged += ApplyControlValues;
            textBoxEmployeeFreeField4.TextChanged += ApplyControlValues;
            textBoxEmployeeFreeField5.TextChanged += ApplyControlValues;

            #region Planung
            checkBoxAllowAbsenceRequestsForPast.CheckStateChanged +=ApplyControlValues;
            checkBoxAutoSetProjectAssignments.CheckStateChanged +=ApplyControlValues;
            checkBoxUseTravelCostsExport.CheckedChanged +=ApplyControlValues;
            checkBoxUseTravelCosts.CheckedChanged +=ApplyControlValues;

            checkBoxSendDailyMails.CheckedChanged +=ApplyControlValues;
            // This is the user control's own PropertyChanged event, not a standard control event.
            // It is routed to the same shared handler, which relies on the EventArgs compatibility
            // noted above.
            delayPropertiesControl1.PropertyChanged += ApplyControlValues;
            // The auto-mail time editor and the seven weekday boxes after it each raise their own
            // event. Ticking three days runs the handler three times.
            ultraDateTimeEditorAutoMailTime.ValueChanged += ApplyControlValues;
            checkBoxAutoMailsMonday.CheckedChanged += ApplyControlValues;
            checkBoxAutoMailsTuesday.CheckedChanged += ApplyControlValues;
            checkBoxAutoMailsWednesday.CheckedChanged += ApplyControlValues;
            checkBoxAutoMailsThursday.CheckedChanged += ApplyControlValues;
            checkBoxAutoMailsFriday.CheckedChanged += ApplyControlValues;
            checkBoxAutoMailsSaturday.CheckedChanged +=ApplyControlValues;
            checkBoxAutoMailsSunday.CheckedChanged += ApplyControlValues;

            buttonMail.Click +=ButtonMailClick;
            #endregion

            #region Zeiterfassung
            // These three numeric editors are subscribed again in the block further down. Each
            // change to them therefore invokes ApplyControlValues more than once.
            ultraNumericEditorHoursPerDay.ValueChanged +=ApplyControlValues;
            ultraNumericEditorDaysPerWeek.ValueChanged +=ApplyControlValues;
            ultraNumericEditorDayRollover.ValueChanged +=ApplyControlValues;

            ultraNumericEditorFinishAlarmLimit.ValueChanged +=ApplyControlValues;
            checkBoxAlarmEmployee.CheckedChanged +=ApplyControlValues;

            ultraNumericEditorBookingWeeks.ValueChanged +=ApplyControlValues;
            ultraNumericEditorBookingMonths.ValueChanged +=ApplyControlValues;
            // ultraNumericEditorBookingDays is attached here and twice more below, for three
            // subscriptions in all. One value change runs ApplyControlValues three times.
            ultraNumericEditorBookingDays.ValueChanged +=ApplyControlValues;

            ultraNumericEditorFinishedDays.ValueChanged +=ApplyControlValues;
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.ValueChanged +=ApplyControlValues;
            ultraNumericEditorEditAlarmLimit.ValueChanged += ApplyControlValues;
            ultraDateTimeEditorFillTimeLimit.ValueChanged += ApplyControlValues;

            checkBoxEmailTimeExceeded.CheckedChanged +=ApplyControlValues;
            ultraNumericEditorAlarmProjectDifferce.ValueChanged +=ApplyControlValues;
            ultraNumericEditorPaymentLagValue.ValueChanged += ApplyControlValues;
            // Both combo boxes use SelectedValueChanged, whereas the ignore-limit and language
            // combos further down use SelectedIndexChanged. The two events can fire at different
            // moments, for example when the value member changes without the index changing.
            comboBoxPaymentLagUnit.SelectedValueChanged += ApplyControlValues;
            comboBoxPaymentLagBasis.SelectedValueChanged += ApplyControlValues;
            comboBoxBookingChangeAccountStateLimit.SelectedValueChanged += ApplyControlValues;
            #endregion

            buttonMailTest.Click +=ButtonMailTestClick;

            textBoxAbsenceRequestMail.TextChanged +=ApplyControlValues;
            textBoxBookingChangeAccountStateEmail.TextChanged +=ApplyControlValues;
            textBoxEmployeeChangeRecipient.TextChanged += ApplyControlValues;
            textBoxFinishRequestMail.TextChanged +=ApplyControlValues;
            textBoxEmailAlarm.TextChanged +=ApplyControlValues;
            textBoxEmailTimeExceeded.TextChanged += ApplyControlValues;
            textBoxEmailTimeLack.TextChanged += ApplyControlValues;
            textBoxEmailEdit.TextChanged +=ApplyControlValues;
            textBoxEmailAdmin.TextChanged +=ApplyControlValues;
            textBoxEmailMilestone.TextChanged += ApplyControlValues;
            textBoxEmailNewProjects.TextChanged +=ApplyControlValues;
            textBoxEMailNewCustomer.TextChanged += ApplyControlValues;
            textBoxEmailArchive.TextChanged +=ApplyControlValues;

            textBoxMailserver.TextChanged +=ApplyControlValues;
            ultraNumericEditorMailPort.ValueChanged +=ApplyControlValues;
            textBoxMailFrom.TextChanged +=ApplyControlValues;
            textBoxMailUser.TextChanged +=ApplyControlValues;
            textBoxMailPassword.TextChanged +=ApplyControlValues;
            checkBoxMailAsHTML.CheckedChanged +=ApplyControlValues;
            checkBoxMailServerEnableSsl.CheckedChanged +=ApplyControlValues;

            // Unlike the surrounding lines, these three go to dedicated handlers. The middle one
            // listens to the controller's AccountingSettings object rather than a control, so
            // changes made to that object from code also reach the form.
            checkBoxUseTimeRoundingFormulas.CheckedChanged += OnCheckBoxUseTimeRoundingFormulasCheckedChanged;
            controller.AccountingSettings.PropertyChanged += OnAccountingSettingsPropertyChanged;
            timeRoundingRulesEditControl1.RulesChanged += OnTimeRoundingRulesEditControl1RulesChanged;

            checkBoxEntryTariff.CheckedChanged +=ApplyControlValues;
            checkBoxEntryService.CheckedChanged +=ApplyControlValues;
            checkBoxEntryPercent.CheckedChanged += ApplyControlValues;
            checkBoxUseTaskmanagement.CheckedChanged += ApplyControlValues;
            checkBoxUseTeams.CheckedChanged += ApplyControlValues;

            checkBoxWebCanRememberPassword.CheckedChanged += ApplyControlValues;
            textBoxAlternatePayScaleDescription.TextChanged += ApplyControlValues;

            #region Buchungsoptionen
            // In WinForms, selecting one auto-check radio button unchecks the previously checked
            // one in the same container. Both buttons raise CheckedChanged. A single click in this
            // group therefore runs ApplyControlValues twice: once for the button turned off and
            // once for the one turned on.
            radioButtonFinishedNone.CheckedChanged +=ApplyControlValues;
            radioButtonFinishedDays.CheckedChanged +=ApplyControlValues;
            radioButtonFinishedMonths.CheckedChanged +=ApplyControlValues;
            radioButtonFinishedWeeks.CheckedChanged +=ApplyControlValues;

            radioButtonBookingWeeks.CheckedChanged +=ApplyControlValues;
            radioButtonBookingMonths.CheckedChanged +=ApplyControlValues;
            radioButtonBookingDays.CheckedChanged +=ApplyControlValues;
            #endregion

            #region BuchungsoptionenFortschritt
            // These three radio buttons are attached again in the later block. Combined with the
            // pairwise firing above, one click in this group leads to four ApplyControlValues
            // calls: two buttons change, and each has two subscriptions.
            radioButtonWebProgressNecessity1.CheckedChanged +=ApplyControlValues;
            radioButtonWebProgressNecessity2.CheckedChanged +=ApplyControlValues;
            radioButtonWebProgressNecessity3.CheckedChanged +=ApplyControlValues;

            radioButtonWebProgress1.CheckedChanged +=ApplyControlValues;
            radioButtonWebProgress2.CheckedChanged +=ApplyControlValues;
            radioButtonWebProgress3.CheckedChanged +=ApplyControlValues;
            #endregion

            #region Info
            checkBoxShowProjectTaskTaskInformations.CheckedChanged +=ApplyControlValues;
            checkBoxShowProjectInformations.CheckedChanged +=ApplyControlValues;
            checkBoxShowCustomerInformations.CheckedChanged +=ApplyControlValues;
            checkBoxIsMaintenance.CheckedChanged +=ApplyControlValues;
            textBoxMaintenance.TextChanged +=ApplyControlValues;
            #endregion

            // The password button gets a dedicated handler. The four numeric editors after it only
            // record policy values through ApplyControlValues.
            buttonChangePassword.Click +=ButtonChangePasswordClick;

            #region Passwortaenderung
            ultraNumericEditorPasswordLength.ValueChanged +=ApplyControlValues;
            ultraNumericEditorPasswordSpecialChars.ValueChanged +=ApplyControlValues;
            ultraNumericEditorPasswordDuration.ValueChanged +=ApplyControlValues;
            ultraNumericEditorPasswordCount.ValueChanged +=ApplyControlValues;
            #endregion

            checkBoxAutoLogin.CheckedChanged +=ApplyControlValues;

            checkBoxWithProducts.CheckedChanged +=ApplyControlValues;
            checkBoxWithIntern.CheckedChanged +=ApplyControlValues;

            checkBoxWithCategories.CheckedChanged +=ApplyControlValues;

            checkBoxHoursDuty.CheckedChanged +=ApplyControlValues;

            checkBoxOrganisationBookable.CheckedChanged +=ApplyControlValues;

            checkBoxExcelMonth.CheckedChanged +=ApplyControlValues;
            checkBoxExcelYear.CheckedChanged +=ApplyControlValues;
            checkBoxExcelPayments.CheckedChanged +=ApplyControlValues;
            checkBoxExcelActivities.CheckedChanged +=ApplyControlValues;

            #region Fehlersuch
            // Same radio-group behaviour as above: switching the selected error-info level raises
            // two CheckedChanged events.
            radioButtonErrInfo1.CheckedChanged +=ApplyControlValues;
            radioButtonErrInfo2.CheckedChanged +=ApplyControlValues;
            radioButtonErrInfo3.CheckedChanged +=ApplyControlValues;
            #endregion

            dropDownConstraintType1.ValueChanged +=ApplyControlValues;

            checkBoxWarnTaskOverBookedDefault.CheckedChanged +=ApplyControlValues;

            #region Nachbuchungen
            checkBoxEditTimeRecordsOnlyThisMonth.CheckedChanged +=ApplyControlValues;
            #endregion

            checkBoxWarnProjectOverBookedDefault.CheckedChanged +=ApplyControlValues;

            checkBoxDisableOverBookedDefault.CheckedChanged +=ApplyControlValues;

            checkBoxEmailInActiveDefault.CheckedChanged +=ApplyControlValues;

            checkBoxShowDialogInitially.CheckedChanged +=ApplyControlValues;

            checkBoxEntryProcess.CheckedChanged +=ApplyControlValues;

            checkBoxBudgetProject.CheckedChanged +=ApplyControlValues;

            checkBoxTasksUseCostsPrize.CheckedChanged +=ApplyControlValues;

            #region Vorgangsbasierte Vorgabe Projekteigenschaften
            // checkBoxTasksAutoCalc, checkBoxTasksUseCostsPrize, checkBoxProjektBookable,
            // checkBoxEntryProcess and checkBoxAssigmentsRemoveEmployee are subscribed here and
            // again below, so each holds two subscriptions.
            checkBoxTasksAutoCalc.CheckedChanged +=ApplyControlValues;
            radioButtonTasksAutoCalcDefault1.CheckedChanged +=ApplyControlValues;
            radioButtonTasksAutoCalcDefault2.CheckedChanged +=ApplyControlValues;
            #endregion

            checkBoxBudgetTasks.CheckedChanged +=ApplyControlValues;

            checkBoxProjektBookable.CheckedChanged +=ApplyControlValues;

            #region ProjektBuchbar
            radioButtonProjektBookableAlways1.CheckedChanged +=ApplyControlValues;
            radioButtonProjektBookableAlways2.CheckedChanged +=ApplyControlValues;
            radioButtonProjektBookableDefault1.CheckedChanged +=ApplyControlValues;
            radioButtonProjektBookableDefault2.CheckedChanged +=ApplyControlValues;
            #endregion

            checkBoxBudgetinformation.CheckedChanged +=ApplyControlValues;

            checkBoxAssigmentsResponsible.CheckedChanged +=ApplyControlValues;
            checkBoxAssigmentsCosts.CheckedChanged +=ApplyControlValues;
            checkBoxAssigmentsPrize.CheckedChanged +=ApplyControlValues;
            radioButtonAssigmentsCostsPrizeResponsible1.CheckedChanged +=ApplyControlValues;
            radioButtonAssigmentsCostsPrizeResponsible2.CheckedChanged +=ApplyControlValues;

            checkBoxAssigmentsRemoveEmployee.CheckedChanged +=ApplyControlValues;
            radioButtonAssigmentsRemoveEmployeeResponsible1.CheckedChanged +=ApplyControlValues;
            radioButtonAssigmentsRemoveEmployeeResponsible2.CheckedChanged +=ApplyControlValues;

            checkBoxUseAutoNumbers.CheckStateChanged +=ApplyControlValues;
            checkBoxUseResources.CheckStateChanged +=ApplyControlValues;

            checkBoxUseComeLeaveAutoSettings.CheckStateChanged +=ApplyControlValues;
            checkBoxGlobalUseComeLeave.CheckStateChanged +=ApplyControlValues;

            checkBoxCanPrint.CheckedChanged +=ApplyControlValues;
            checkBoxCanCustomPrint.CheckedChanged +=ApplyControlValues;

            checkBoxShowTaskInfoIfPossible.CheckedChanged +=ApplyControlValues;

            checkBoxShowHoverOnActive.CheckedChanged +=ApplyControlValues;
            checkBoxShowHoverOnMouseOver.CheckedChanged +=ApplyControlValues;

            checkBoxCanChangePassword.CheckedChanged +=ApplyControlValues;
            checkBoxCanSendForgotPassword.CheckedChanged +=ApplyControlValues;

            checkBoxWebCanHideFullPercentWarning.CheckedChanged +=ApplyControlValues;
            checkBoxWebCanHideOverBookedWarning.CheckedChanged +=ApplyControlValues;
            checkBoxWebCanHideHadRunningTimerWarning.CheckedChanged +=ApplyControlValues;
            checkBoxWebCanHideSplitOldRunningTimerQuestion.CheckedChanged +=ApplyControlValues;
            checkBoxWebCanFinishDaysWithoutBookings.CheckedChanged += ApplyControlValues;
            checkBoxWebFinishDayWithoutBooking.CheckedChanged += ApplyControlValues;

            checkBoxWebShowErrorToolTips.CheckedChanged +=ApplyControlValues;
            checkBoxWebShowValueToolTips.CheckedChanged +=ApplyControlValues;
            checkBoxWebShowHelpToolTips.CheckedChanged +=ApplyControlValues;

            checkBoxWebShowTimeToComplete.CheckedChanged +=ApplyControlValues;

            checkBoxWebBookingKeepTimerRunningAnswer.CheckedChanged +=ApplyControlValues;
            checkBoxWebSplitOldRunningTimer.CheckedChanged +=ApplyControlValues;
            checkBoxWebCreateBookingForToday.CheckedChanged +=ApplyControlValues;
            checkBoxWebStartTimerForNewBookingWithAssignment.CheckedChanged +=ApplyControlValues;
            checkBoxWebStartTimerForNewBooking.CheckedChanged +=ApplyControlValues;
            checkBoxWebStartTimerForNewSplitBooking.CheckedChanged +=ApplyControlValues;
            checkBoxWebCreateRestAbsence.CheckedChanged +=ApplyControlValues;
            checkBoxWebForceDescription.CheckedChanged +=ApplyControlValues;

            checkBoxCanUseTimer.CheckedChanged +=ApplyControlValues;
            checkBoxCanUseFromTo.CheckedChanged +=ApplyControlValues;
            checkBoxWebUseFromTo.CheckedChanged +=ApplyControlValues;
            checkBoxWebJumpOverFromTo.CheckedChanged +=ApplyControlValues;
            checkBoxWebUseBreak.CheckedChanged +=ApplyControlValues;

            ultraNumericEditorComeDefaultMax.ValueChanged +=ApplyControlValues;
            ultraNumericEditorIgnoreLimitValue.ValueChanged +=ApplyControlValues;
            comboBoxIgnoreLimitType.SelectedIndexChanged += ApplyControlValues;
            ultraNumericEditorLeaveDefaultMax.ValueChanged +=ApplyControlValues;
            comboBoxLanguage.SelectedIndexChanged +=ApplyControlValues;

            checkBoxWebShowToolTips.CheckedChanged +=ApplyControlValues;
            checkBoxWebForceFromTo.CheckedChanged +=ApplyControlValues;
            checkBoxForceComeLeave.CheckedChanged +=ApplyControlValues;
            checkBoxWebAutoLogin.CheckedChanged +=ApplyControlValues;
            checkBoxStoreCredentials.CheckedChanged +=ApplyControlValues;
            ultraNumericEditorComeLeaveDefaultBreak.ValueChanged +=ApplyControlValues;
            checkBoxWebUseComeLeave.CheckedChanged +=ApplyControlValues;
            ultraNumericEditorLeaveDefault.ValueChanged +=ApplyControlValues;
            ultraNumericEditorComeDefault.ValueChanged +=ApplyControlValues;
            checkBoxWebUseTimer.CheckedChanged +=ApplyControlValues;

            // Every control in this block already has an ApplyControlValues subscription above,
            // and += adds another rather than replacing it. Traced: HoursPerDay, DaysPerWeek,
            // DayRollover and FinishAlarmLimit end with two subscriptions each. BookingDays and
            // AlarmProjectDifferce end with three each, since both are listed twice here. Removing
            // lines from this block lowers those counts.
            ultraNumericEditorHoursPerDay.ValueChanged +=ApplyControlValues;
            ultraNumericEditorDaysPerWeek.ValueChanged +=ApplyControlValues;
            ultraNumericEditorDayRollover.ValueChanged +=ApplyControlValues;
            ultraNumericEditorFinishAlarmLimit.ValueChanged +=ApplyControlValues;
            ultraNumericEditorBookingDays.ValueChanged +=ApplyControlValues;
            ultraNumericEditorBookingDays.ValueChanged +=ApplyControlValues;
            ultraNumericEditorAlarmProjectDifferce.ValueChanged +=ApplyControlValues;
            ultraNumericEditorAlarmProjectDifferce.ValueChanged +=ApplyControlValues;

            ultraNumericEditorTaskWarnThreshHoldDefault.ValueChanged +=ApplyControlValues;
            ultraNumericEditorProjectWarnThreshHoldDefault.ValueChanged +=ApplyControlValues;

            // Same as above: checkBoxEntryPercent and checkBoxIsMaintenance were attached earlier,
            // so after this line each change runs ApplyControlValues twice.
            checkBoxEntryPercent.CheckedChanged +=ApplyControlValues;
            checkBoxIsMaintenance.CheckedChanged +=ApplyControlValues;

            radioButtonWebProgressNecessity1.CheckedChanged +=ApplyControlValues;
            radioButtonWebProgressNecessity2.CheckedChanged +=ApplyControlValues;
            radioButtonWebProgressNecessity3.CheckedChanged +=ApplyControlValues;

            checkBoxEntryProcess.CheckedChanged +=ApplyControlValues;

            checkBoxProjektBookable.CheckedChanged += ApplyControlValues;

            checkBoxTasksAutoCalc.CheckedChanged += ApplyControlValues;
            checkBoxTasksUseCostsPrize.CheckedChanged += ApplyControlValues;

            checkBoxAssigmentsRemoveEmployee.CheckedChanged += ApplyControlValues;

            // The SharePoint box and its three text fields feed the shared handler. The URL, login
            // and password fields fire on every keystroke.
            checkBoxUseSharePoint.CheckedChanged += ApplyControlValues;
            textBoxSharePointUrl.TextChanged += ApplyControlValues;
            textBoxSharePointLogin.TextChanged += ApplyControlValues;
            textBoxSharePointPassword.TextChanged += ApplyControlValues;

            // The division grid's delete, edit-end and cell-change events go to form-level
            // handlers. These are attached before the grids' own RegisterEvents calls below.
            companyDivisionsGrid.RecordsDeleting += CompanyDivisionsGridRecordsDeleting;
            companyDivisionsGrid.EditModeEnding += GridEditModeEnding;
            companyDivisionsGrid.CellChanged += CompanyDivisionsGridCellChanged;

            // Called last, after all the form's subscriptions above. Both grids pass the same true
            // argument.
            availableAccountingStatesGrid.RegisterEvents(true);
            companyDivisionsGrid.RegisterEvents(true);
        }
        
        /// <summary>
        /// Handles the Intern accountable-default button. It writes the check box's current state
        /// to the web service only after CheckLockAndChanged returns true and the user answers Yes.
        /// Any other path returns without a call.
        /// </summary>
        private void buttonApplyIsAccountableDefaultIntern_Click(object sender, EventArgs e)
        {
            // When this returns false, no dialog is shown and nothing is sent.
            if (CheckLockAndChanged())
            {
                // MessageBoxDefaultButton.Button2 makes No the default in a YesNo box. Pressing
                // Enter therefore cancels, and only an explicit Yes leads to the update.
                if (MessageBox.Show(this, "Möchten Sie wirklich die Vorgabe für Abrechenbar aller Internen Projekte und Vorgänge überschreiben?", "Abrechenbar Vorgabe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // MakeWaiting and MakeReady bracket the service call without try/finally. If
                    // UpdateIsAccountableDefault throws, the exception leaves this method before
                    // MakeReady runs.
                    MakeWaiting();
                    // The new value is taken from the check box at click time, not from stored
                    // settings, so unsaved edits are what gets written. Every internal project and
                    // task is affected, not only new ones.
                    WebServiceCache.CustomerService.UpdateIsAccountableDefault(Prime.DataObjects.CategoryData.Types.Intern, checkBoxIsAccountableDefaultIntern.Checked);
                    MakeReady();
                }
            }
        }
    }
}
