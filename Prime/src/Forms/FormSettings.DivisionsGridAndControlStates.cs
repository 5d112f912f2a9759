/*
 * Keeps the settings dialog's company-division grid consistent and sets which settings controls
 * are enabled, visible or coloured. GridEditModeEnding rejects empty or duplicate division names
 * when a Name cell edit ends. CompanyDivisionsGridRecordsDeleting asks the user before rows are
 * removed and queues stored divisions in controller.DeletedCompanyDivsions. RefreshControlStates
 * trims number start indexes, builds the number captions and a project-number preview, then
 * derives control states from checkboxes, radio buttons, editor values, controller.PrimeSettings
 * and controller.PrimeWebSettings. Both grid handlers and the refresh end by calling
 * UpdateDialogButtons. Each method sends any exception to Globals.HandleException instead of
 * letting it escape the event.
 */
namespace Prime.Client.Forms
{
    using System;

    using Infragistics.Windows.DataPresenter;
    using Infragistics.Windows.DataPresenter.Events;

    using Prime;
    using Prime.DataObjects;
    using Prime.Entities;

    using MessageBox = System.Windows.MessageBox;
    using MessageBoxButton = System.Windows.MessageBoxButton;
    using MessageBoxImage = System.Windows.MessageBoxImage;
    using MessageBoxResult = System.Windows.MessageBoxResult;
    using SystemColors = System.Drawing.SystemColors;
    using sys = System;

    public partial class FormSettings : BaseDialog
    {
        /// <summary>
        /// Checks a grid cell edit as it ends; only the division Name column is checked, and other
        /// fields pass through untouched.
        /// </summary>
        private void GridEditModeEnding(object sender, EditModeEndingEventArgs e)
        {
            try
            {
                // An edit the grid is already discarding needs no check, so only edits that would
                // be committed are validated.
                if (e.AcceptChanges == false)
                    return;

                // The cell's field is cast to FieldItem to read its Name, and that name picks the
                // column to validate.
                string field = ((Infragistics.Windows.DataPresenter.FieldItem)e.Cell.Field).Name;

                if (field == "Name")
                {
                    // Null and the empty string count as empty; a name made only of spaces is not
                    // empty and goes on to the duplicate check.
                    bool nameEmpty = e.Editor.Value == null || e.Editor.Value.ToString() == string.Empty;
                    // uniqueName starts as the opposite of nameEmpty, so an empty name skips the
                    // loop and falls straight into the error branch below.
                    bool uniqueName = !nameEmpty;

                    if (uniqueName)
                    {
                        // The edited row's own division is taken from the record so the loop can
                        // skip it by Id; without that, saving an unchanged name would match
                        // itself.
                        CompanyDivision cd = (CompanyDivision)e.Cell.Record.DataItem;
                        // Compares the new value against every division the controller holds,
                        // case-insensitively through ToLower on both sides: with an existing
                        // "Sales", typing "sales" on another row counts as a duplicate.
                        foreach (var item in controller.CompanyDivsions)
                        {
                            if (item.Id != cd.Id && item.Name.ToLower() == e.Editor.Value.ToString().ToLower())
                            {
                                uniqueName = false;
                                break;
                            }
                        }
                    }

                    // Reached for an empty name or a duplicate; the message box text is chosen by
                    // nameEmpty (empty-name message versus duplicate-name message).
                    if (!uniqueName)
                    {
                        System.Windows.MessageBox.Show(
                            (nameEmpty) ? "Es dürfen keine Leere Namen vergeben werden!" : "Es dürfen keine doppelten Namen vergeben werden.", 
                            "Fehlerhafte Eingabe!", 
                            System.Windows.MessageBoxButton.OK, 
                            System.Windows.MessageBoxImage.Hand, 
                            System.Windows.MessageBoxResult.OK);

                        // AcceptChanges = false makes the grid drop the typed value, so the cell
                        // keeps its previous name.
                        e.AcceptChanges = false;

                        // Only a duplicate also sets Cancel and Handled, which stops edit mode
                        // from ending, so the user stays in the cell to retype. An empty name only
                        // has its value discarded, and edit mode still ends.
                        if (!nameEmpty)
                        {
                            e.Cancel = true;
                            e.Handled = true;
                        }                            
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, such as a null Name on a division in the loop, is passed on with
                // an empty message and false, and the edit goes ahead as the grid left it.
                Globals.HandleException(exc, "", false);
            }
        }


#region Event Handler

        /// <summary>
        /// Replaces the grid's own delete prompt with a custom confirmation. On Yes it queues the
        /// removed divisions that already exist in storage for deletion.
        /// </summary>
        private void CompanyDivisionsGridRecordsDeleting(object sender, RecordsDeletingEventArgs e)
        {
            try
            {
                // Turns off the built-in prompt so the user is asked only once, by the message box
                // below.
                e.DisplayPromptMessage = false;
                // Cancel is true only when the user answers No. The text uses singular wording for
                // one record; for more it adds the count and the plural noun, so 3 records shows
                // "3 Unternehmensbereiche".
                e.Cancel = MessageBox.Show(
                    string.Format(
                    "Möchten Sie diese{0} löschen?",
                    e.Records.Count == 1 ? "n Unternehmensbereich" : e.Records.Count.ToString() + " Unternehmensbereiche"),
                    "Löschen bestätigen!",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question) == MessageBoxResult.No;

                // With Cancel left false the grid removes the rows itself. This block only records
                // which divisions must also be deleted from storage.
                if (e.Cancel == false)
                {
                    foreach (Record item in e.Records)
                    {
                        // Each grid record is a DataRecord whose DataItem is a CompanyDivision;
                        // only its Id is used to find the matching entry in the controller's list.
                        Guid divisonId = ((CompanyDivision)((DataRecord)item).DataItem).Id;

                        // The inner loop does not break on a match, so every division in
                        // controller.CompanyDivsions with that Id is considered.
                        foreach (var cd in controller.CompanyDivsions)
                        {
                            if (cd.Id == divisonId)
                            {
                                // Divisions in state New are not queued, so removing them from the
                                // grid is enough. Divisions whose Deletable is not true are not
                                // queued either. Queued entries are the GetInternalData() form,
                                // not the CompanyDivision wrapper.
                                if (cd.State != Prime.Common.EntityState.New && cd.Deletable == true)
                                    controller.DeletedCompanyDivsions.Add(cd.GetInternalData());
                            }

                        }
                    }

                    // Called after the deleted list has changed, so the dialog buttons can reflect
                    // the pending deletions.
                    UpdateDialogButtons();
                }
            }
            catch (Exception exc)
            {
                // A failure while queuing is reported with an empty message and false. Cancel
                // keeps whatever value it had by then, so rows may still be removed.
                Globals.HandleException(exc, "", false);
            }
        }

#endregion
        /// <summary>
        /// Recomputes the dependent UI state for all settings tabs from the current control values
        /// and controller data. It can run repeatedly: each assignment overwrites the previous
        /// state instead of toggling it.
        /// </summary>
        private void RefreshControlStates()
        {
            try
            {
                // If the start index has more characters than PadCharIndex allows, it is cut to
                // its first PadCharIndex characters. Example: PadCharIndex 3 and StartIndex 12345
                // gives "12345".Substring(0, 3) = "123", stored as 123.
                if (controller.CustomerNumberDetailsData.PadCharIndex < controller.CustomerNumberDetailsData.StartIndex.ToString().Length)
                {
                    // The truncated value is written back to the controller data before the editor
                    // is updated. With PadCharIndex 0 the substring is empty, Decimal.Parse
                    // throws, and the catch block ends the whole refresh at this point.
                    controller.CustomerNumberDetailsData.StartIndex = sys.Decimal.Parse(controller.CustomerNumberDetailsData.StartIndex.ToString().Substring(0, (int)controller.CustomerNumberDetailsData.PadCharIndex));
                    // The editor is set to the trimmed value so the screen matches the controller
                    // data.
                    ultraNumericEditorCustomerStartIndex.Value = controller.CustomerNumberDetailsData.StartIndex;
                }

                // The same truncation rule as for customer numbers, applied to project number
                // details and their editor.
                if (controller.ProjectNumberDetailsData.PadCharIndex < controller.ProjectNumberDetailsData.StartIndex.ToString().Length)
                {
                    controller.ProjectNumberDetailsData.StartIndex = sys.Decimal.Parse(controller.ProjectNumberDetailsData.StartIndex.ToString().Substring(0, (int)controller.ProjectNumberDetailsData.PadCharIndex));
                    ultraNumericEditorProjectStartIndex.Value = controller.ProjectNumberDetailsData.StartIndex;
                }

                // The same truncation rule, applied to employee number details and their editor.
                if (controller.EmployeeNumberDetailsData.PadCharIndex < controller.EmployeeNumberDetailsData.StartIndex.ToString().Length)
                {
                    controller.EmployeeNumberDetailsData.StartIndex = sys.Decimal.Parse(controller.EmployeeNumberDetailsData.StartIndex.ToString().Substring(0, (int)controller.EmployeeNumberDetailsData.PadCharIndex));
                    ultraNumericEditorEmployeeStartIndex.Value = controller.EmployeeNumberDetailsData.StartIndex;
                }

                // A start index that differs from the original one is shown as the current number.
                // Otherwise the caption shows CurrentIndex - 1, so CurrentIndex 42 displays
                // "Aktuelle Nr.: 41".
                if (controller.CustomerNumberDetailsData.StartIndex != controller.OriginalCustomerNumberDetailsData.StartIndex)
                {
                    checkBoxUseAutomaticCustomerNumbers.Text = "Kundennummern automatisch vergeben (Aktuelle Nr.: " + controller.CustomerNumberDetailsData.StartIndex.ToString() + ")";
                }
                else
                {
                    checkBoxUseAutomaticCustomerNumbers.Text = "Kundennummern automatisch vergeben (Aktuelle Nr.: " + (controller.CustomerNumberDetailsData.CurrentIndex - 1).ToString() + ")";
                }

                // Project caption, built by the same changed-start-index versus CurrentIndex - 1
                // rule as the customer caption.
                if (controller.ProjectNumberDetailsData.StartIndex != controller.OriginalProjectNumberDetailsData.StartIndex)
                {
                    checkBoxUseAutomaticProjectNumbers.Text = "Projektnummern automatisch vergeben (Aktuelle Nr.: " + controller.ProjectNumberDetailsData.StartIndex.ToString() + ")";
                }
                else
                {
                    checkBoxUseAutomaticProjectNumbers.Text = "Projektnummern automatisch vergeben (Aktuelle Nr.: " + (controller.ProjectNumberDetailsData.CurrentIndex - 1).ToString() + ")";
                }

                // Employee caption, built by the same rule.
                if (controller.EmployeeNumberDetailsData.StartIndex != controller.OriginalEmployeeNumberDetailsData.StartIndex)
                {
                    checkBoxUseAutomaticEmployeeNumbers.Text = "Mitarbeiternummern automatisch vergeben (Aktuelle Nr.: " + controller.EmployeeNumberDetailsData.StartIndex.ToString() + ")";
                }
                else
                {
                    checkBoxUseAutomaticEmployeeNumbers.Text = "Mitarbeiternummern automatisch vergeben (Aktuelle Nr.: " + (controller.EmployeeNumberDetailsData.CurrentIndex - 1).ToString() + ")";
                }

                // this code is just for showing a regular project number
                var tmpNumberDetails = (CustomerNumberDetailsData)controller.CustomerNumberDetailsData.Clone();
                // CurrentIndex is set to 0 on the cloned customer details, not on
                // controller.CustomerNumberDetailsData, so the preview starts from index 0.
                tmpNumberDetails.CurrentIndex = 0;
                var tmpSettingsProjectNumberDetails = (ProjectNumberDetailsData)controller.ProjectNumberDetailsData.Clone();
                // The same zeroing on the cloned project details, again leaving the controller's
                // object unassigned.
                tmpSettingsProjectNumberDetails.CurrentIndex = 0;
                var project = new Prime.DataObjects.ProjectData();
                var tmpCustomer = new CustomerData();
                // The temporary customer gets its number from the cloned details first;
                // GetMyNumber below takes this customer as an argument, so the order of these two
                // calls matters.
                tmpCustomer.UpdateNumber(tmpNumberDetails, controller.PrimeSettings.GetInternalData());
                // The label shows the preview number returned by GetMyNumber, built from both
                // cloned detail objects, the internal settings and the temporary customer.
                labelProjectFormat.Text = "Format: " + project.GetMyNumber(tmpNumberDetails, tmpSettingsProjectNumberDetails, controller.PrimeSettings.GetInternalData(), tmpCustomer);

                // Each employee free-field text box is editable only while its matching "show"
                // checkbox is checked.
                textBoxEmployeeFreeField1.Enabled = checkBoxShowEmployeeFreeField1.Checked;
                textBoxEmployeeFreeField2.Enabled = checkBoxShowEmployeeFreeField2.Checked;
                textBoxEmployeeFreeField3.Enabled = checkBoxShowEmployeeFreeField3.Checked;
                textBoxEmployeeFreeField4.Enabled = checkBoxShowEmployeeFreeField4.Checked;
                textBoxEmployeeFreeField5.Enabled = checkBoxShowEmployeeFreeField5.Checked;

                // Only the numeric editor that belongs to the checked booking radio button is
                // enabled; the others are greyed out.
                ultraNumericEditorBookingWeeks.Enabled = radioButtonBookingWeeks.Checked;
                ultraNumericEditorBookingMonths.Enabled = radioButtonBookingMonths.Checked;
                ultraNumericEditorBookingDays.Enabled = radioButtonBookingDays.Checked;
                ultraNumericEditorFinishedDays.Enabled = radioButtonFinishedDays.Checked;

                // Automatic project assignment can only be changed while projects are bookable.
                checkBoxAutoSetProjectAssignments.Enabled = checkBoxProjektBookable.Checked;
                
                checkBoxUseTravelCostsExport.Enabled = checkBoxUseTravelCosts.Checked && checkBoxUseTravelCosts.Enabled;
                // The alarm percentage needs both the time-exceeded mail and percentage entry to
                // be checked.
                ultraNumericEditorAlarmProjectDifferce.Enabled = checkBoxEmailTimeExceeded.Checked && checkBoxEntryPercent.Checked;

                // Mail time, its label and the weekday checkboxes all follow
                // checkBoxSendDailyMails.
                ultraDateTimeEditorAutoMailTime.Enabled = checkBoxSendDailyMails.Checked;
                labelAutoMailTime.Enabled = checkBoxSendDailyMails.Checked;
                checkBoxAutoMailsMonday.Enabled = checkBoxSendDailyMails.Checked;
                checkBoxAutoMailsTuesday.Enabled = checkBoxSendDailyMails.Checked;
                checkBoxAutoMailsWednesday.Enabled = checkBoxSendDailyMails.Checked;
                checkBoxAutoMailsThursday.Enabled = checkBoxSendDailyMails.Checked;
                // The division grid is editable only while company divisions are switched on; it
                // is a WPF element, so IsEnabled is set instead of Enabled.
                companyDivisionsGrid.IsEnabled = checkBoxCompanyDivisions.Checked; 
                checkBoxAutoMailsFriday.Enabled = checkBoxSendDailyMails.Checked;
                checkBoxAutoMailsSaturday.Enabled = checkBoxSendDailyMails.Checked;
                checkBoxAutoMailsSunday.Enabled = checkBoxSendDailyMails.Checked;

                // A label turns red when its editor is empty or not positive, and uses the normal
                // text colour otherwise. Values are unboxed to decimal for hours per day and to
                // int for the other editors.
                labelHoursPerDay.ForeColor = (ultraNumericEditorHoursPerDay.Value != null && (decimal)ultraNumericEditorHoursPerDay.Value > 0.0m) ? SystemColors.ControlText : System.Drawing.Color.Red;
                labelDaysPerWeek.ForeColor = (ultraNumericEditorDaysPerWeek.Value != null && (int)ultraNumericEditorDaysPerWeek.Value > 0) ? SystemColors.ControlText : System.Drawing.Color.Red;
                // Day rollover accepts 0, so only null or a negative value turns its label red.
                labelDayRollover.ForeColor = (ultraNumericEditorDayRollover.Value != null && (int)ultraNumericEditorDayRollover.Value >= 0) ? SystemColors.ControlText : System.Drawing.Color.Red;

                labelAlarmProjectDifferce.ForeColor = (ultraNumericEditorAlarmProjectDifferce.Value != null && (int)ultraNumericEditorAlarmProjectDifferce.Value > 0) ? SystemColors.ControlText : System.Drawing.Color.Red;
                buttonMail.Enabled = ultraNumericEditorAlarmProjectDifferce.Value != null && (int)ultraNumericEditorAlarmProjectDifferce.Value > 0;


                // Delay properties are editable when budgets are on for projects, for tasks, or
                // for both.
                delayPropertiesControl1.IsEnabled = (checkBoxBudgetProject.Checked || checkBoxBudgetTasks.Checked);

                // All percentage-entry options and their panels follow checkBoxEntryPercent.
                checkBoxEmailInActiveDefault.Enabled = checkBoxEntryPercent.Checked;
                checkBoxWebShowTimeToComplete.Enabled = checkBoxEntryPercent.Checked;
                checkBoxEmailTimeExceeded.Enabled = checkBoxEntryPercent.Checked;
                labelAlarmProjectDifferce.Enabled = checkBoxEntryPercent.Checked;
                labelAlarmProjectDifferceUnit.Enabled = checkBoxEntryPercent.Checked;
                panelWebProgressNecessity.Enabled = checkBoxEntryPercent.Checked;
                panelWebProgress.Enabled = checkBoxEntryPercent.Checked;

                textBoxMaintenance.Enabled = checkBoxIsMaintenance.Checked;
                // The password-change label and button are shown only to users that CacheManager
                // reports as admin.
                labelChangePassword.Visible = Prime.Client.Caching.CacheManager.Instance.UserInfo.IsAdmin;
                buttonChangePassword.Visible = Prime.Client.Caching.CacheManager.Instance.UserInfo.IsAdmin;

                checkBoxCanPrint.Visible = true;
                // Custom printing is shown only when the ModuleGarritix setting is on.
                checkBoxCanCustomPrint.Visible = controller.PrimeSettings.ModuleGarritix;

                // The service-accounting label and checkboxes are shown only when the EntryService
                // setting is on.
                labelGloablIsServiceAccounting.Visible = controller.PrimeSettings.EntryService;
                checkBoxGlobalAccountingShowIsService.Visible = controller.PrimeSettings.EntryService;
                checkBoxGlobalAccountingEditIsService.Visible = controller.PrimeSettings.EntryService;

                ultraNumericEditorDayTimeWarning.Enabled = controller.PrimeSettings.ShowTimeWarning;

                // The customer default needs EntryService only; the intern and product defaults
                // also need WithIntern or WithProducts.
                checkBoxIsAccountableDefaultCustomer.Enabled = controller.PrimeSettings.EntryService;
                checkBoxIsAccountableDefaultIntern.Enabled = controller.PrimeSettings.EntryService  && controller.PrimeSettings.WithIntern;
                checkBoxIsAccountableDefaultProduct.Enabled = controller.PrimeSettings.EntryService && controller.PrimeSettings.WithProducts;

                // Showing the apply buttons requires the current employee's permission plus
                // EntryService. Enabling them, below, uses only the settings flags.
                buttonApplyIsAccountableDefaultCustomer.Visible = currentEmployee.CanSetGlobalIsAccountableDefault && controller.PrimeSettings.EntryService;
                buttonApplyIsAccountableDefaultIntern.Visible = currentEmployee.CanSetGlobalIsAccountableDefault && controller.PrimeSettings.EntryService;
                buttonApplyIsAccountableDefaultProduct.Visible = currentEmployee.CanSetGlobalIsAccountableDefault && controller.PrimeSettings.EntryService;

                buttonApplyIsAccountableDefaultCustomer.Enabled = controller.PrimeSettings.EntryService;
                buttonApplyIsAccountableDefaultIntern.Enabled = controller.PrimeSettings.EntryService && controller.PrimeSettings.WithIntern;
                buttonApplyIsAccountableDefaultProduct.Enabled = controller.PrimeSettings.EntryService && controller.PrimeSettings.WithProducts;

                checkBoxUseImpersonation.Visible = true;
                checkBoxUseAccounting.Visible = true;

                // Both travel-cost checkboxes are enabled from the ModuleTravelCosts module
                // setting.
                checkBoxUseTravelCostsExport.Enabled = controller.PrimeSettings.ModuleTravelCosts;
                checkBoxUseTravelCosts.Enabled = controller.PrimeSettings.ModuleTravelCosts;

                // Overbooking thresholds need the process entry switch and the matching warn
                // checkbox, per project or per task.
                labelProjectWarThreshHold1.Enabled = checkBoxEntryProcess.Checked && checkBoxWarnProjectOverBookedDefault.Checked;
                labelProjectWarThreshHold2.Enabled = checkBoxEntryProcess.Checked && checkBoxWarnProjectOverBookedDefault.Checked;
                ultraNumericEditorProjectWarnThreshHoldDefault.Enabled = checkBoxEntryProcess.Checked && checkBoxWarnProjectOverBookedDefault.Checked;

                labelTaskWarThreshHold1.Enabled = checkBoxEntryProcess.Checked && checkBoxWarnTaskOverBookedDefault.Checked;
                labelTaskWarThreshHold2.Enabled = checkBoxEntryProcess.Checked && checkBoxWarnTaskOverBookedDefault.Checked;
                ultraNumericEditorTaskWarnThreshHoldDefault.Enabled = checkBoxEntryProcess.Checked && checkBoxWarnTaskOverBookedDefault.Checked;

                checkBoxWarnProjectOverBookedDefault.Enabled = checkBoxEntryProcess.Checked;
                checkBoxWarnTaskOverBookedDefault.Enabled = checkBoxEntryProcess.Checked;
                checkBoxDisableOverBookedDefault.Enabled = checkBoxEntryProcess.Checked;

                // Customer numbering controls follow the automatic customer numbers checkbox.
                labelUseAutomaticCustomerNumbers.Enabled = checkBoxUseAutomaticCustomerNumbers.Checked;
                ultraNumericEditorCustomerStartIndex.Enabled = checkBoxUseAutomaticCustomerNumbers.Checked;
                checkBoxAutomaticCustomerPropertiesAreEditable.Enabled = checkBoxUseAutomaticCustomerNumbers.Checked;
                buttonApplyCustomerNumbers.Enabled = checkBoxUseAutomaticCustomerNumbers.Checked;
                ultraNumericEditorCustomerFillerSpaces.Enabled = checkBoxUseAutomaticCustomerNumbers.Checked;

                labelUseAutomaticProjectNumbers.Enabled = checkBoxUseAutomaticProjectNumbers.Checked;
                ultraNumericEditorProjectStartIndex.Enabled = checkBoxUseAutomaticProjectNumbers.Checked;
                checkBoxAutomaticProjectPropertiesAreEditable.Enabled = checkBoxUseAutomaticProjectNumbers.Checked;
                checkBoxProjectNumberBeforeCustomerNumber.Enabled = checkBoxUseAutomaticProjectNumbers.Checked;
                // The hyphen option needs automatic project numbers and "project number before
                // customer number" both checked.
                checkBoxHyphenCustomerProjectNumbers.Enabled = checkBoxUseAutomaticProjectNumbers.Checked && checkBoxProjectNumberBeforeCustomerNumber.Checked;
                buttonApplyProjectNumbers.Enabled = checkBoxUseAutomaticProjectNumbers.Checked;
                ultraNumericEditorProjectFillerSpaces.Enabled = checkBoxUseAutomaticProjectNumbers.Checked;

                // Employee numbering controls follow the automatic employee numbers checkbox.
                labelUseAutomaticEmployeeNumbers.Enabled = checkBoxUseAutomaticEmployeeNumbers.Checked;
                ultraNumericEditorEmployeeStartIndex.Enabled = checkBoxUseAutomaticEmployeeNumbers.Checked;
                checkBoxAutomaticEmployeePropertiesAreEditable.Enabled = checkBoxUseAutomaticEmployeeNumbers.Checked;
                buttonApplyEmployeeNumbers.Enabled = checkBoxUseAutomaticEmployeeNumbers.Checked;
                ultraNumericEditorEmployeeFillerSpaces.Enabled = checkBoxUseAutomaticEmployeeNumbers.Checked;


                // radioButtonWebProgress2's Enabled is not assigned in this method. If it ends up
                // checked while disabled, the selection moves to option 3 so no disabled option
                // stays selected.
                if (radioButtonWebProgress2.Checked && !radioButtonWebProgress2.Enabled)
                {
                    radioButtonWebProgress2.Checked = false;
                    radioButtonWebProgress3.Checked = true;
                }

                // Default constraint controls and the initial dialog option follow
                // checkBoxEntryProcess.
                labelDefaultConstraint.Enabled = checkBoxEntryProcess.Checked;
                dropDownConstraintType1.Enabled = checkBoxEntryProcess.Checked;
                checkBoxShowDialogInitially.Enabled = checkBoxEntryProcess.Checked;

                checkBoxTasksUseCostsPrize.Enabled = checkBoxEntryProcess.Checked;
                // A three-step chain: costs/price needs process entry, auto-calc also needs
                // costs/price, and the auto-calc default radios need all three.
                checkBoxTasksAutoCalc.Enabled = checkBoxEntryProcess.Checked && checkBoxTasksUseCostsPrize.Checked;
                radioButtonTasksAutoCalcDefault1.Enabled = checkBoxEntryProcess.Checked && checkBoxTasksAutoCalc.Checked && checkBoxTasksUseCostsPrize.Checked;
                radioButtonTasksAutoCalcDefault2.Enabled = checkBoxEntryProcess.Checked && checkBoxTasksAutoCalc.Checked && checkBoxTasksUseCostsPrize.Checked;

                // The project-bookable radios and label need process entry plus
                // checkBoxProjektBookable.
                checkBoxBudgetTasks.Enabled = checkBoxEntryProcess.Checked;
                checkBoxProjektBookable.Enabled = checkBoxEntryProcess.Checked;
                radioButtonProjektBookableAlways1.Enabled = checkBoxEntryProcess.Checked && checkBoxProjektBookable.Checked;
                radioButtonProjektBookableAlways2.Enabled = checkBoxEntryProcess.Checked && checkBoxProjektBookable.Checked;
                labelProjektBookableDefault.Enabled = checkBoxEntryProcess.Checked && checkBoxProjektBookable.Checked;
                radioButtonProjektBookableDefault1.Enabled = checkBoxEntryProcess.Checked && checkBoxProjektBookable.Checked;
                radioButtonProjektBookableDefault2.Enabled = checkBoxEntryProcess.Checked && checkBoxProjektBookable.Checked;

                // The responsible-employee radios follow the remove-employee assignment checkbox.
                radioButtonAssigmentsRemoveEmployeeResponsible1.Enabled = checkBoxAssigmentsRemoveEmployee.Checked;
                radioButtonAssigmentsRemoveEmployeeResponsible2.Enabled = checkBoxAssigmentsRemoveEmployee.Checked;

                // This and the finish-warning controls below read SendDailyMails from
                // controller.PrimeSettings rather than from checkBoxSendDailyMails, so they
                // reflect the controller value at call time.
                checkBoxSendFinishWarning.Enabled = controller.PrimeSettings.SendDailyMails;
                
                // Alarm limit, fill-time limit and the last-month day editor follow their
                // controller.PrimeSettings flags.
                ultraNumericEditorEditAlarmLimit.Enabled = controller.PrimeSettings.SendEditWarning;
                ultraDateTimeEditorFillTimeLimit.Enabled = controller.PrimeSettings.AllowFillTime;
                ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.Enabled= controller.PrimeSettings.EditTimeRecordsOnlyThisMonth;
                lableEditDaysLastMonth.Enabled = controller.PrimeSettings.EditTimeRecordsOnlyThisMonth;
                // Finish-warning details need the controller's SendDailyMails and a checked
                // finish-warning checkbox.
                checkBoxAlarmEmployee.Enabled = controller.PrimeSettings.SendDailyMails && checkBoxSendFinishWarning.Checked;
                buttonMail.Enabled = controller.PrimeSettings.SendDailyMails && checkBoxSendFinishWarning.Checked;
                ButtonMailPreview.Enabled = controller.PrimeSettings.SendDailyMails && checkBoxSendFinishWarning.Checked;
                ultraNumericEditorFinishAlarmLimit.Enabled = controller.PrimeSettings.SendDailyMails && checkBoxSendFinishWarning.Checked;
                labelFinishLimit.Enabled = controller.PrimeSettings.SendDailyMails && checkBoxSendFinishWarning.Checked;

                // The web timer toggle follows checkBoxCanUseTimer; the timer sub-options also
                // need UseTimer from controller.PrimeWebSettings.
                checkBoxWebUseTimer.Enabled = checkBoxCanUseTimer.Checked;
                checkBoxWebBookingKeepTimerRunningAnswer.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebSplitOldRunningTimer.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebCreateBookingForToday.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebStartTimerForNewBookingWithAssignment.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebStartTimerForNewBooking.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;
                checkBoxWebStartTimerForNewSplitBooking.Enabled = controller.PrimeWebSettings.UseTimer && checkBoxCanUseTimer.Checked;

                // The from/to sub-options need checkBoxCanUseFromTo and the controller's
                // UseFromTo.
                checkBoxWebUseFromTo.Enabled = checkBoxCanUseFromTo.Checked;
                checkBoxWebJumpOverFromTo.Enabled = controller.PrimeWebSettings.UseFromTo && checkBoxCanUseFromTo.Checked;
                checkBoxWebUseBreak.Enabled = controller.PrimeWebSettings.UseFromTo && checkBoxCanUseFromTo.Checked;
                checkBoxWebForceFromTo.Enabled = controller.PrimeWebSettings.UseFromTo && checkBoxCanUseFromTo.Checked;
                // Auto-login needs stored credentials and remember-password; remember-password
                // needs stored credentials only.
                checkBoxWebAutoLogin.Enabled = checkBoxStoreCredentials.Checked && checkBoxWebCanRememberPassword.Checked;
                checkBoxWebCanRememberPassword.Enabled = checkBoxStoreCredentials.Checked;

                // The web come/leave option follows the global come/leave checkbox.
                checkBoxWebUseComeLeave.Enabled = checkBoxGlobalUseComeLeave.Checked;

                checkBoxUseComeLeaveAutoSettings.Enabled = controller.PrimeWebSettings.UseComeLeave && checkBoxGlobalUseComeLeave.Checked;
                // The tab is looked up by the key "comeleave", and its visibility follows
                // controller.PrimeSettings.UseComeLeave.
                ultraTabControlWebSettings.Tabs["comeleave"].Visible = controller.PrimeSettings.UseComeLeave;

                // The default and maximum come/leave editors and labels need both web flags
                // UseComeLeave and UseComeLeaveAutoSettings.
                ultraNumericEditorComeDefaultMax.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                ultraNumericEditorLeaveDefaultMax.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;

                ultraNumericEditorLeaveDefault.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                ultraNumericEditorComeDefault.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                labelComeDefault.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                labelLeaveDefault.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                labelComeMax.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                labelLeaveMax.Enabled = controller.PrimeWebSettings.UseComeLeave && controller.PrimeWebSettings.UseComeLeaveAutoSettings;

                // Pay-scale description and field editing follow the EntryTariff setting.
                textBoxAlternatePayScaleDescription.Enabled = controller.PrimeSettings.EntryTariff;
                buttonEditFields.Enabled = controller.PrimeSettings.EntryTariff;

                // The tooltip sub-options follow ShowToolTips; finishing days without bookings
                // follows its own web setting.
                checkBoxWebShowErrorToolTips.Enabled = controller.PrimeWebSettings.ShowToolTips;
                checkBoxWebShowValueToolTips.Enabled = controller.PrimeWebSettings.ShowToolTips;
                checkBoxWebShowHelpToolTips.Enabled = controller.PrimeWebSettings.ShowToolTips;
                checkBoxWebFinishDayWithoutBooking.Enabled = controller.PrimeWebSettings.CanFinishDaysWithoutBookings;

                // Resource planning and SharePoint checkboxes are enabled from their module
                // settings.
                checkBoxUseResources.Enabled = controller.PrimeSettings.ModuleResourcePlanning;
                checkBoxUseSharePoint.Enabled = controller.PrimeSettings.ModuleSharePointExtension;
                // This sets Checked, not only Enabled, so SharePoint shows as unchecked whenever
                // the module is off, whatever UseSharePoint holds.
                checkBoxUseSharePoint.Checked = controller.PrimeSettings.ModuleSharePointExtension && controller.PrimeSettings.UseSharePoint;
                checkBoxUseActiveDirectorySync.Visible = true;

                // Tabs are found by string keys. Resources and SharePoint need the module setting
                // plus their checkbox, which at this point already holds the value set just above.
                ultraTabControlSettngs.Tabs["Accounting"].Visible = controller.PrimeSettings.UseAccounting; 
                ultraTabControlSettngs.Tabs["garritix"].Visible = controller.PrimeSettings.ModuleGarritix;
                ultraTabControlSettngs.Tabs["FGR"].Visible = checkBoxEntryPercent.Checked;
                ultraTabControlSettngs.Tabs["Resources"].Visible = controller.PrimeSettings.ModuleResourcePlanning && checkBoxUseResources.Checked;
                ultraTabControlSettngs.Tabs["ProjectNumbers"].Visible = checkBoxUseAutoNumbers.Checked;
                ultraTabControlSettngs.Tabs["SharePoint"].Visible = controller.PrimeSettings.ModuleSharePointExtension && checkBoxUseSharePoint.Checked;

                // The status text and colour come from sharePointIsConnected as it stands when the
                // refresh runs.
                if (sharePointIsConnected)
                {
                    labelSharePointStatus.Text = "Connected";
                    labelSharePointStatus.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    labelSharePointStatus.Text = "Disconnected";
                    labelSharePointStatus.ForeColor = System.Drawing.Color.Red;
                }

                // The default break editor and its label need both the web and the global
                // come/leave checkboxes.
                ultraNumericEditorComeLeaveDefaultBreak.Enabled = checkBoxWebUseComeLeave.Checked && checkBoxGlobalUseComeLeave.Checked;
                labelComeLeaveDefaultBreak.Enabled = checkBoxWebUseComeLeave.Checked && checkBoxGlobalUseComeLeave.Checked;

                // Runs last, after every control state above has been set.
                UpdateDialogButtons();
            }
            catch (Exception e)
            {
                // Any exception, including the parse failure above, stops the refresh where it
                // happened and is reported with an empty message and false.
                Globals.HandleException(e, "", false);
            }
        }
    }
}
