/*
 * Loads the stored settings into the settings dialog's controls. FillControls first sets up two
 * grids. One grid's rows are built from the accounting-state enumeration, with each state marked
 * visible or editable from the global settings strings. The other is bound to the controller's
 * company-division list. It then copies values from the controller's PrimeSettings,
 * PrimeWebSettings, AccountingSettings and number-detail objects into the controls, and ends by
 * calling RefreshControlStates. Everything runs in one try block, so an exception stops filling at
 * that point.
 */
namespace Prime.Client.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;

    using Infragistics.Windows.DataPresenter;
    using Infragistics.Windows.Editors;
    using Prime.Common;

    using Binding = System.Windows.Data.Binding;
    using SetterBase = System.Windows.SetterBase;

    public partial class FormSettings : BaseDialog
    {
        /// <summary>
        /// Copies settings into the controls; it reads the controller and writes to the form,
        /// except that it replaces controller.AccountingData with a freshly built list.
        /// </summary>
        private void FillControls()
        {
            // One try block covers all steps, so a failure anywhere leaves every later control
            // unfilled. For example, an out-of-range mail hour stops filling at the mail time, and
            // RefreshControlStates is never reached.
            try
            {
                // Layout setup and template application come before the behaviour flags and the
                // field definitions. Data is attached only at the end, after all columns exist.
                this.availableAccountingStatesGrid.InitializeLayout();
                this.availableAccountingStatesGrid.ShowRecordSelectors = false;
                this.availableAccountingStatesGrid.DoLimitLayoutChange = true;
                this.availableAccountingStatesGrid.ApplyCurrentTemplate();
                this.availableAccountingStatesGrid.AllowSort = false;
                this.availableAccountingStatesGrid.ShowGroupBox = false;
                this.availableAccountingStatesGrid.AllowDelete = false;
                this.availableAccountingStatesGrid.AllowEdit = true;
                this.availableAccountingStatesGrid.AllowAddNew = false;
                this.availableAccountingStatesGrid.AllowRecordFiltering = false;
                this.availableAccountingStatesGrid.ShowRecordSelectors = false;
                
                // The Id column keeps each row's enumeration key beside its display text. The
                // extra arguments to AddField differ from those used for the other columns.
                Field field = this.availableAccountingStatesGrid.AddField("Id", "Id", typeof(int), null, false);
                field = this.availableAccountingStatesGrid.AddField("State", "Status", typeof(string));
                // The state name is display-only, so the two boolean columns are the only editable
                // cells in this grid.
                field.Settings.AllowEdit = false;
                field = this.availableAccountingStatesGrid.AddField("IsVisible", "Sichtbar.", typeof(bool));
                // With EditAndSelectText, a click puts the cell straight into edit mode, so the
                // check box reacts to the first click.
                field.Settings.CellClickAction = CellClickAction.EditAndSelectText;
                
                field = this.availableAccountingStatesGrid.AddField("IsEditable", "Bearbeiten.", typeof(bool));
                field.Settings.CellClickAction = CellClickAction.EditAndSelectText;

                // A new list replaces any earlier one on each call, so the rows always match the
                // current settings instead of piling up.
                this.controller.AccountingData = new BindingList<AccountingStateSetting>();
                // The combo box is emptied before the loop refills it, so calling this method
                // again does not duplicate entries. The loop also keeps item positions in step
                // with the enumeration order.
                this.comboBoxBookingChangeAccountStateLimit.Items.Clear();

                // With AllowNew set to false on the BindingList, AddNew cannot create rows.
                // Together with AllowAddNew on the grid, the row set stays exactly the enumeration
                // entries.
                this.controller.AccountingData.AllowNew = false;
                
                // A single pass fills both the combo box and the grid list from the same
                // enumeration entries. Combo item n and list row n therefore describe the same
                // state, and SelectedIndex later relies on this order.
                foreach (KeyValuePair<int, string> enumString in PrimeEnums.IntValues[StaticTypes.AccountingState])
                {
                    this.comboBoxBookingChangeAccountStateLimit.Items.Add(enumString.Value);

                    // Visibility and editability come from a search for the key plus ";" in
                    // semicolon-separated strings. For example, with GlobalVisibleAccountingStates
                    // "1;3;", key 3 finds "3;" at index 2, so IsVisible is true, while key 2 gives
                    // -1, so IsVisible is false.
                    this.controller.AccountingData.Add(
                        new AccountingStateSetting
                        {
                            Id = enumString.Key, 
                            State = enumString.Value, 
                            IsVisible = !(this.controller.PrimeSettings.GlobalVisibleAccountingStates.IndexOf(enumString.Key + ";") == -1), 
                            IsEditable = !(this.controller.PrimeSettings.GlobalEditableAccountingStates.IndexOf(enumString.Key + ";") == -1)
                        });
                }

                // The list is attached only after it is fully populated. Edits made in the grid
                // then change the AccountingStateSetting objects in controller.AccountingData.
                this.availableAccountingStatesGrid.AttachDataSource(this.controller.AccountingData, true);
                
                // The company-divisions grid, unlike the states grid, allows adding, deleting,
                // resizing and sorting. Its rows are the controller's own collection rather than a
                // list built here.
                this.companyDivisionsGrid.InitializeLayout();
                this.companyDivisionsGrid.DoLimitLayoutChange = true;
                this.companyDivisionsGrid.ApplyCurrentTemplate();
                this.companyDivisionsGrid.AllowAddNew = true;
                this.companyDivisionsGrid.AllowDelete = true;
                this.companyDivisionsGrid.AllowEdit = true;
                this.companyDivisionsGrid.AllowResize = true;
                this.companyDivisionsGrid.AllowSort = true;
                this.companyDivisionsGrid.AllowRecordFiltering = false;
                this.companyDivisionsGrid.ShowGroupBox = false;
                field = this.companyDivisionsGrid.AddField("Name", "Bezeichnung", typeof(string));
                // Rows are shown sorted by name in ascending order.
                this.companyDivisionsGrid.SetSorting("Name", System.ComponentModel.ListSortDirection.Ascending, false);
                // The editor style is a new XamTextEditor style based on another, empty
                // XamTextEditor style. The setters below can then be added to it.
                field.Settings.EditorStyle = new Style(typeof(XamTextEditor), new Style(typeof(XamTextEditor)));
                // The value constraint limits names typed in the grid to 100 characters.
                field.Settings.EditorStyle.Setters.Add(new Setter(ValueEditor.ValueConstraintProperty, new ValueConstraint { MaxLength = 100 }));
                // The null text is shown in the name cell while its value is empty, so a newly
                // added row shows a placeholder until a name is entered.
                field.Settings.EditorStyle.Setters.Add(new Setter(TextEditorBase.NullTextProperty, "<Neuer Unternehmensbereich>"));
                field = this.companyDivisionsGrid.AddField("IsUsedInResources", "BP.", typeof(bool), "In Bedarfsplanung verfügbar");
                field.Settings.CellClickAction = CellClickAction.EditAndSelectText;

                // Each row gets a button column whose click calls DeleteSelectedRecords on the
                // grid.
                Field deleteField = this.companyDivisionsGrid.AddButton(
                    "Delete", "DEL", "X", this.companyDivisionsGrid.DeleteSelectedRecords, "Unternehmensbereich löschen");
                // The button's IsEnabled is bound to the row item's Deletable property. The delete
                // button is therefore enabled only for divisions whose Deletable is true, and that
                // is checked separately for each row.
                deleteField.Settings.CellValuePresenterStyle.Setters.Add(new Setter(UIElement.IsEnabledProperty, new Binding("DataItem.Deletable")));
                this.companyDivisionsGrid.ShowGroupBox = false;
                
                // The controller's CompanyDivsions collection is attached directly, so edits in
                // the grid act on that collection.
                this.companyDivisionsGrid.AttachDataSource(this.controller.CompanyDivsions, true);

                // The company-division on/off flag is set after the grid is bound.
                this.checkBoxCompanyDivisions.Checked = this.controller.PrimeSettings.UseCompanyDivisions;

                // Only the time of day matters here. The date is today, and the hour and minute
                // come from the settings with seconds set to 0. For example, MailStartHour 7 and
                // MailStartMinute 30 give today at 07:30:00. An hour outside 0–23 or a minute
                // outside 0–59 makes the DateTime constructor throw, which ends the method through
                // the catch block.
                this.ultraDateTimeEditorAutoMailTime.DateTime = new DateTime(
                    DateTime.Now.Year, 
                    DateTime.Now.Month, 
                    DateTime.Now.Day, 
                    this.controller.PrimeSettings.MailStartHour, 
                    this.controller.PrimeSettings.MailStartMinute, 
                    0);
                // MailingDays holds day digits, with 1 for Monday through 7 for Sunday. Each box
                // is checked when its digit appears anywhere in the string. For example, "135"
                // checks Monday, Wednesday and Friday.
                this.checkBoxAutoMailsMonday.Checked = this.controller.PrimeSettings.MailingDays.Contains("1");
                this.checkBoxAutoMailsTuesday.Checked = this.controller.PrimeSettings.MailingDays.Contains("2");
                this.checkBoxAutoMailsWednesday.Checked = this.controller.PrimeSettings.MailingDays.Contains("3");
                this.checkBoxAutoMailsThursday.Checked = this.controller.PrimeSettings.MailingDays.Contains("4");
                this.checkBoxAutoMailsFriday.Checked = this.controller.PrimeSettings.MailingDays.Contains("5");
                this.checkBoxAutoMailsSaturday.Checked = this.controller.PrimeSettings.MailingDays.Contains("6");
                this.checkBoxAutoMailsSunday.Checked = this.controller.PrimeSettings.MailingDays.Contains("7");
                // From here, values are assigned in the same way: booleans to check boxes, numbers
                // to numeric editors and strings to text boxes.
                this.checkBoxSendDailyMails.Checked = this.controller.PrimeSettings.SendDailyMails;
                this.checkBoxUseTravelCostsExport.Checked = this.controller.PrimeSettings.UseTravelCostsExport;
                this.checkBoxUseTravelCosts.Checked = this.controller.PrimeSettings.UseTravelCosts;
                this.ultraNumericEditorHoursPerDay.Value = this.controller.PrimeSettings.HoursPerDay;
                // Some values are cast to int before they are given to the numeric editors. These
                // include DaysPerWeek, FinishAlarmLimit, EditAlarmLimit and ProjectDifference.
                this.ultraNumericEditorDaysPerWeek.Value = (int)this.controller.PrimeSettings.DaysPerWeek;
                this.ultraNumericEditorDayRollover.Value = this.controller.PrimeSettings.DayRollover;
                this.ultraNumericEditorFinishAlarmLimit.Value = (int)this.controller.PrimeSettings.FinishAlarmLimit;
                this.checkBoxAlarmEmployee.Checked = this.controller.PrimeSettings.AlarmEmployee;
                this.ultraNumericEditorBookingWeeks.Value = this.controller.PrimeSettings.BookingWeeks;
                this.ultraNumericEditorBookingMonths.Value = this.controller.PrimeSettings.BookingMonths;
                this.ultraNumericEditorBookingDays.Value = this.controller.PrimeSettings.BookingDays;
                this.ultraNumericEditorFinishedDays.Value = this.controller.PrimeSettings.FinishedDays;
                // FillTimeLimit goes to a date-time editor through Value, not through DateTime as
                // the mail time does.
                this.ultraDateTimeEditorFillTimeLimit.Value = this.controller.PrimeSettings.FillTimeLimit;
                this.ultraNumericEditorEditAlarmLimit.Value = (int)this.controller.PrimeSettings.EditAlarmLimit;
                this.ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.Value = this.controller.PrimeSettings.EditTimeRecordsOnlyThisMonthIncludeDays;
                this.checkBoxEmailTimeExceeded.Checked = this.controller.PrimeSettings.ProjectExceeded;
                this.ultraNumericEditorAlarmProjectDifferce.Value = (int)this.controller.PrimeSettings.ProjectDifference;
                this.ultraNumericEditorPaymentLagValue.Value = this.controller.PrimeSettings.PaymentLagValue;
                // Payment-lag unit and basis go through the form's ...ComboboxIndexAsString
                // properties rather than straight into a control.
                this.PaymentLagUnitComboboxIndexAsString = this.controller.PrimeSettings.PaymentLagUnit;
                this.PaymentLagBasisComboboxIndexAsString = this.controller.PrimeSettings.PaymentLagBasis;
                // Notification recipient addresses are copied as stored. Empty or null strings are
                // passed through unchanged.
                this.textBoxBookingChangeAccountStateEmail.Text = this.controller.PrimeSettings.BookingChangeAccountStateEmail;
                this.textBoxEmployeeChangeRecipient.Text = this.controller.PrimeSettings.EmployeeChangeRecipient;
                this.textBoxAbsenceRequestMail.Text = this.controller.PrimeSettings.AbsenceRequestMail;
                this.textBoxFinishRequestMail.Text = this.controller.PrimeSettings.FinishRequestMail;
                this.textBoxEmailAlarm.Text = this.controller.PrimeSettings.EmailAlarm;
                this.textBoxEmailTimeExceeded.Text = this.controller.PrimeSettings.EmailTimeExceeded;
                this.textBoxEmailTimeLack.Text = this.controller.PrimeSettings.EmailTimeLack;
                this.textBoxEmailEdit.Text = this.controller.PrimeSettings.EmailEdit;
                this.textBoxEmailAdmin.Text = this.controller.PrimeSettings.EmailAdmin;
                this.textBoxEmailMilestone.Text = this.controller.PrimeSettings.EmailMilestone;
                this.textBoxEmailNewProjects.Text = this.controller.PrimeSettings.EmailNewProject;
                this.textBoxEMailNewCustomer.Text = this.controller.PrimeSettings.EmailNewCustomer;
                this.textBoxEmailArchive.Text = this.controller.PrimeSettings.MailArchive;
                // These are the outgoing mail server connection settings: server, port, sender,
                // credentials, HTML format and SSL.
                this.textBoxMailserver.Text = this.controller.PrimeSettings.MailServer;
                this.ultraNumericEditorMailPort.Value = this.controller.PrimeSettings.MailServerPort;
                this.textBoxMailFrom.Text = this.controller.PrimeSettings.MailFrom;
                this.textBoxMailUser.Text = this.controller.PrimeSettings.MailUser;
                this.textBoxMailPassword.Text = this.controller.PrimeSettings.MailPassword;
                this.checkBoxMailAsHTML.Checked = this.controller.PrimeSettings.MailAsHtml;
                this.checkBoxMailServerEnableSsl.Checked = this.controller.PrimeSettings.MailServerEnableSsl;
                // The time-rounding flag comes from AccountingSettings, not from PrimeSettings.
                this.checkBoxUseTimeRoundingFormulas.Checked = this.controller.AccountingSettings.UseTimeRoundig;
                // The rounding-rules control receives both the controller and this form. It is
                // initialized after the rounding check box is set.
                this.timeRoundingRulesEditControl1.Initialize(this.controller, this);
                this.checkBoxEntryTariff.Checked = this.controller.PrimeSettings.EntryTariff;
                this.checkBoxEntryService.Checked = this.controller.PrimeSettings.EntryService;
                this.checkBoxEntryPercent.Checked = this.controller.PrimeSettings.EntryPercent;
                this.checkBoxUseTaskmanagement.Checked = this.controller.PrimeSettings.UseAufgaben;
                this.checkBoxUseTeams.Checked = this.controller.PrimeSettings.UseTeams;
                this.checkBoxWebCanRememberPassword.Checked = this.controller.PrimeSettings.WebCanRememberPassword;
                // Each radio group is set from one stored number by comparison. Here the values
                // are 0, 1 and 2, and any other value leaves every button in the group unchecked.
                this.radioButtonWebProgressNecessity1.Checked = this.controller.PrimeSettings.WebProgressNecessity == 0;
                this.radioButtonWebProgressNecessity2.Checked = this.controller.PrimeSettings.WebProgressNecessity == 1;
                this.radioButtonWebProgressNecessity3.Checked = this.controller.PrimeSettings.WebProgressNecessity == 2;

                // delayPropertiesController
                this.delayPropertiesControl1.DelayAmount = this.controller.PrimeSettings.PaymentLagValue;
                // The delay control is given the same three payment-lag values that were set
                // through the index properties above, so both show the same stored settings.
                this.delayPropertiesControl1.DelayUnit = this.controller.PrimeSettings.PaymentLagUnit;
                this.delayPropertiesControl1.DelayRelationPoint = this.controller.PrimeSettings.PaymentLagBasis;

                
                // The finish-days buttons map 0 to None, 1 to Days, 2 to Months and 3 to Weeks.
                // Note that the booking group below uses a different order: 0 Weeks, 1 Months, 2
                // Days.
                this.radioButtonFinishedNone.Checked = this.controller.PrimeSettings.FinishDaysState == 0;
                this.radioButtonFinishedDays.Checked = this.controller.PrimeSettings.FinishDaysState == 1;
                this.radioButtonFinishedMonths.Checked = this.controller.PrimeSettings.FinishDaysState == 2;
                this.radioButtonFinishedWeeks.Checked = this.controller.PrimeSettings.FinishDaysState == 3;
                this.radioButtonBookingWeeks.Checked = this.controller.PrimeSettings.BookingDaysState == 0;
                this.radioButtonBookingMonths.Checked = this.controller.PrimeSettings.BookingDaysState == 1;
                this.radioButtonBookingDays.Checked = this.controller.PrimeSettings.BookingDaysState == 2;
                // WebProgress is a separate 0–2 selector from WebProgressNecessity above.
                this.radioButtonWebProgress1.Checked = this.controller.PrimeSettings.WebProgress == 0;
                this.radioButtonWebProgress2.Checked = this.controller.PrimeSettings.WebProgress == 1;
                this.radioButtonWebProgress3.Checked = this.controller.PrimeSettings.WebProgress == 2;
                this.checkBoxSendFinishWarning.Checked = this.controller.PrimeSettings.SendFinishWarning;
                this.checkBoxSendEditWarning.Checked = this.controller.PrimeSettings.SendEditWarning;
                this.checkBoxAllowFillTime.Checked = this.controller.PrimeSettings.AllowFillTime;
                this.checkBoxUseAutomaticCustomerNumbers.Checked = this.controller.PrimeSettings.UseAutoIncreasingCustomerNumbers;
                // The start indexes and padding values for the number schemes come from separate
                // detail objects for customers, projects and employees. The on/off and editable
                // flags come from PrimeSettings.
                this.ultraNumericEditorCustomerStartIndex.Value = this.controller.CustomerNumberDetailsData.StartIndex;
                this.checkBoxAutomaticCustomerPropertiesAreEditable.Checked = this.controller.PrimeSettings.AutoIncreasedCustomerNumberIsEditable;
                this.ultraNumericEditorCustomerFillerSpaces.Value = this.controller.CustomerNumberDetailsData.PadCharIndex;
                // The language-answer merge flag is read from PrimeWebSettings, between two
                // PrimeSettings values.
                this.checkBoxWebMergeLanguageAnswer.Checked = this.controller.PrimeWebSettings.MergeLanguageAnswer;
                this.checkBoxUseAutomaticProjectNumbers.Checked = this.controller.PrimeSettings.UseAutoIncreasingProjectNumbers;
                this.ultraNumericEditorProjectStartIndex.Value = this.controller.ProjectNumberDetailsData.StartIndex;

                this.checkBoxAutomaticProjectPropertiesAreEditable.Checked = this.controller.PrimeSettings.AutoIncreasedProjectNumberIsEditable;
                this.checkBoxHyphenCustomerProjectNumbers.Checked = this.controller.PrimeSettings.HyphenCustomerProjectNumbers;
                this.checkBoxProjectNumberBeforeCustomerNumber.Checked = this.controller.PrimeSettings.ProjectNumberBeforeCustomerNumber;
                this.ultraNumericEditorProjectFillerSpaces.Value = this.controller.ProjectNumberDetailsData.PadCharIndex;
                this.checkBoxUseAutomaticEmployeeNumbers.Checked = this.controller.PrimeSettings.UseAutoIncreasingEmployeeNumbers;
                this.ultraNumericEditorEmployeeStartIndex.Value = this.controller.EmployeeNumberDetailsData.StartIndex;
                this.checkBoxAutomaticEmployeePropertiesAreEditable.Checked = this.controller.PrimeSettings.AutoIncreasedEmployeeNumberIsEditable;


                // The employee padding value completes the customer, project and employee sets of
                // start index, padding and editability.
                this.ultraNumericEditorEmployeeFillerSpaces.Value = this.controller.EmployeeNumberDetailsData.PadCharIndex;
                this.checkBoxShowProjectTaskTaskInformations.Checked = this.controller.PrimeWebSettings.ShowProjectTaskInformations;
                this.checkBoxShowProjectInformations.Checked = this.controller.PrimeWebSettings.ShowProjectInformations;
                this.checkBoxShowCustomerInformations.Checked = this.controller.PrimeWebSettings.ShowCustomerInformations;
                // The maintenance flag and its message text are loaded as a pair.
                this.checkBoxIsMaintenance.Checked = this.controller.PrimeSettings.IsMaintenance;
                this.textBoxMaintenance.Text = this.controller.PrimeSettings.MaintenanceText;
                this.textBoxAlternatePayScaleDescription.Text = this.controller.PrimeSettings.AlternatePayScaleDescription;

                // The password policy values are length, number of special characters, duration
                // and count, each shown in its own numeric editor.
                this.ultraNumericEditorPasswordLength.Value = this.controller.PrimeSettings.PwdLength;
                this.ultraNumericEditorPasswordSpecialChars.Value = this.controller.PrimeSettings.PwdSpecialChars;
                this.ultraNumericEditorPasswordDuration.Value = this.controller.PrimeSettings.PwdDuration;
                this.ultraNumericEditorPasswordCount.Value = this.controller.PrimeSettings.PwdCount;
                this.checkBoxAutoLogin.Checked = this.controller.PrimeSettings.AutoLogin;

                this.checkBoxWithProducts.Checked = this.controller.PrimeSettings.WithProducts;
                this.checkBoxWithIntern.Checked = this.controller.PrimeSettings.WithIntern;
                this.checkBoxWithCategories.Checked = this.controller.PrimeSettings.WithCategories;
                this.checkBoxHoursDuty.Checked = this.controller.PrimeSettings.HoursDuty;
                this.checkBoxOrganisationBookable.Checked = this.controller.PrimeSettings.OrganisationBookable;

                // These four flags control the Excel options for month, year, payments and
                // activities.
                this.checkBoxExcelMonth.Checked = this.controller.PrimeSettings.ExcelMonth;
                this.checkBoxExcelYear.Checked = this.controller.PrimeSettings.ExcelYear;
                this.checkBoxExcelPayments.Checked = this.controller.PrimeSettings.ExcelPayments;
                this.checkBoxExcelActivities.Checked = this.controller.PrimeSettings.ExcelActivities;

                // ErrInfo uses the same 0–2 mapping onto three radio buttons, so other values
                // leave none checked.
                this.radioButtonErrInfo1.Checked = this.controller.PrimeSettings.ErrInfo == 0;
                this.radioButtonErrInfo2.Checked = this.controller.PrimeSettings.ErrInfo == 1;
                this.radioButtonErrInfo3.Checked = this.controller.PrimeSettings.ErrInfo == 2;
                // The stored number is cast to ConstraintType and wrapped in EnumWrapper, which is
                // the value type the drop-down receives.
                this.dropDownConstraintType1.Value = new EnumWrapper((Prime.Common.Cpm.ConstraintType)this.controller.PrimeSettings.DefaultConstraintType);
                this.checkBoxEditTimeRecordsOnlyThisMonth.Checked = this.controller.PrimeSettings.EditTimeRecordsOnlyThisMonth;

                this.checkBoxWarnProjectOverBookedDefault.Checked = this.controller.PrimeSettings.WarnProjectOverBookedDefault;
                this.checkBoxWarnTaskOverBookedDefault.Checked = this.controller.PrimeSettings.WarnTaskOverBookedDefault;
                this.ultraNumericEditorProjectWarnThreshHoldDefault.Value = this.controller.PrimeSettings.ProjectWarnThreshHoldDefault;
                this.ultraNumericEditorTaskWarnThreshHoldDefault.Value = this.controller.PrimeSettings.TaskWarnThreshHoldDefault;
                this.checkBoxDisableOverBookedDefault.Checked = this.controller.PrimeSettings.DisableOverBookedDefault;
                this.checkBoxEmailInActiveDefault.Checked = this.controller.PrimeSettings.EmailInActiveDefault;
                this.checkBoxShowDialogInitially.Checked = this.controller.PrimeSettings.ShowProjectDialogInitially;
                this.checkBoxEntryProcess.Checked = this.controller.PrimeSettings.EntryProcess;
                this.checkBoxBudgetProject.Checked = this.controller.PrimeSettings.BudgetProject;
                this.checkBoxTasksUseCostsPrize.Checked = this.controller.PrimeSettings.TasksUseCostsPrize;
                this.checkBoxTasksAutoCalc.Checked = this.controller.PrimeSettings.TasksAutoCalc;
                // Paired radio buttons get a flag and its negation, so exactly one of the two is
                // always checked.
                this.radioButtonTasksAutoCalcDefault1.Checked = this.controller.PrimeSettings.TasksAutoCalcDefault;
                this.radioButtonTasksAutoCalcDefault2.Checked = !this.controller.PrimeSettings.TasksAutoCalcDefault;
                this.checkBoxBudgetTasks.Checked = this.controller.PrimeSettings.BudgetTasks;
                this.checkBoxAllowAbsenceRequestsForPast.Checked = this.controller.PrimeSettings.AllowAbsenceRequestsForPast;
                this.checkBoxAutoSetProjectAssignments.Checked = this.controller.PrimeSettings.AutoSetProjectAssignments;
                this.checkBoxProjektBookable.Checked = this.controller.PrimeSettings.ProjectBookable;
                // Both bookable pairs follow the same pattern: the first button is checked for
                // true and the second for false.
                this.radioButtonProjektBookableAlways1.Checked = this.controller.PrimeSettings.ProjectBookableAlways;
                this.radioButtonProjektBookableAlways2.Checked = !this.controller.PrimeSettings.ProjectBookableAlways;
                this.radioButtonProjektBookableDefault1.Checked = this.controller.PrimeSettings.ProjectBookableDefault;
                this.radioButtonProjektBookableDefault2.Checked = !this.controller.PrimeSettings.ProjectBookableDefault;
                this.checkBoxBudgetinformation.Checked = this.controller.PrimeSettings.Budgetinformation;
                
                // These two flags control the service option for global accounting, one for
                // editing and one for display.
                this.checkBoxGlobalAccountingEditIsService.Checked = this.controller.PrimeSettings.GlobalAccountingEditIsService;
                this.checkBoxGlobalAccountingShowIsService.Checked = this.controller.PrimeSettings.GlobalAccountingShowIsService;

                // Numeric limits for the day-time warning and the web auto-logoff go to their
                // editors unchanged.
                this.ultraNumericEditorDayTimeWarning.Value = this.controller.PrimeSettings.DayTimeWarningLimit;
                this.ultraNumericEditorWebAutoLogoff.Value = this.controller.PrimeSettings.WebAutoLogoff;
                this.checkBoxShowTimeWarning.Checked = this.controller.PrimeSettings.ShowTimeWarning;

                // The accountable defaults are set separately for customers, internal items and
                // products.
                this.checkBoxIsAccountableDefaultCustomer.Checked = this.controller.PrimeSettings.IsAccountableDefaultCustomer;
                this.checkBoxIsAccountableDefaultIntern.Checked = this.controller.PrimeSettings.IsAccountableDefaultIntern;
                this.checkBoxIsAccountableDefaultProduct.Checked = this.controller.PrimeSettings.IsAccountableDefaultProduct;

                this.checkBoxUseActiveDirectorySync.Checked = this.controller.PrimeSettings.UseActiveDirectorySync;

                this.checkBoxShowOnlyFinishedDaysInAccounting.Checked = this.controller.PrimeSettings.ShowOnlyFinishedDaysInAccounting;
                this.checkBoxUseImpersonation.Checked = this.controller.PrimeSettings.UseImpersonation;
                this.checkBoxUseAccounting.Checked = this.controller.PrimeSettings.UseAccounting;
                this.checkBoxUseGasDayStats.Checked = this.controller.PrimeSettings.UseGasDayStats;

                // The five free fields come in matching pairs. Show flag n goes with caption text
                // n, which is assigned in the block after this one.
                this.checkBoxShowEmployeeFreeField1.Checked = this.controller.PrimeSettings.ShowEmployeeFreeField1;
                this.checkBoxShowEmployeeFreeField2.Checked = this.controller.PrimeSettings.ShowEmployeeFreeField2;
                this.checkBoxShowEmployeeFreeField3.Checked = this.controller.PrimeSettings.ShowEmployeeFreeField3;
                this.checkBoxShowEmployeeFreeField4.Checked = this.controller.PrimeSettings.ShowEmployeeFreeField4;
                this.checkBoxShowEmployeeFreeField5.Checked = this.controller.PrimeSettings.ShowEmployeeFreeField5;

                this.textBoxEmployeeFreeField1.Text = this.controller.PrimeSettings.EmployeeFreeField1;
                this.textBoxEmployeeFreeField2.Text = this.controller.PrimeSettings.EmployeeFreeField2;
                this.textBoxEmployeeFreeField3.Text = this.controller.PrimeSettings.EmployeeFreeField3;
                this.textBoxEmployeeFreeField4.Text = this.controller.PrimeSettings.EmployeeFreeField4;
                this.textBoxEmployeeFreeField5.Text = this.controller.PrimeSettings.EmployeeFreeField5;

                this.checkBoxAssigmentsResponsible.Checked = this.controller.PrimeSettings.AssigmentsResponsible;
                this.checkBoxAssigmentsCosts.Checked = this.controller.PrimeSettings.AssigmentsCosts;
                this.checkBoxAssigmentsPrize.Checked = this.controller.PrimeSettings.AssigmentsPrize;
                // This pair is the reverse of the ones above: the first button is checked when
                // AssigmentsCostsPrizeResponsible is false.
                this.radioButtonAssigmentsCostsPrizeResponsible1.Checked = !this.controller.PrimeSettings.AssigmentsCostsPrizeResponsible;
                this.radioButtonAssigmentsCostsPrizeResponsible2.Checked = this.controller.PrimeSettings.AssigmentsCostsPrizeResponsible;

                this.checkBoxAssigmentsRemoveEmployee.Checked = this.controller.PrimeSettings.AssigmentsRemoveEmployee;
                // The same reversed mapping applies to AssigmentsRemoveEmployeeResponsible.
                this.radioButtonAssigmentsRemoveEmployeeResponsible1.Checked = !this.controller.PrimeSettings.AssigmentsRemoveEmployeeResponsible;
                this.radioButtonAssigmentsRemoveEmployeeResponsible2.Checked = this.controller.PrimeSettings.AssigmentsRemoveEmployeeResponsible;

                // From here most values come from PrimeWebSettings, mixed with a few PrimeSettings
                // flags.
                this.checkBoxWebCreateRestAbsence.Checked = this.controller.PrimeWebSettings.ShowAbsenceCreateRestQuestion;
                
                this.checkBoxCanPrint.Checked = this.controller.PrimeWebSettings.CanPrint;
                this.checkBoxCanCustomPrint.Checked = this.controller.PrimeWebSettings.CanCustomPrint;

                this.checkBoxShowTaskInfoIfPossible.Checked = this.controller.PrimeWebSettings.ShowTaskInfoIfPossible;

                this.checkBoxShowHoverOnActive.Checked = this.controller.PrimeWebSettings.ShowHoverOnActive;
                this.checkBoxShowHoverOnMouseOver.Checked = this.controller.PrimeWebSettings.ShowHoverOnMouseOver;

                this.checkBoxCanChangePassword.Checked = this.controller.PrimeSettings.CanChangePassword;
                this.checkBoxCanSendForgotPassword.Checked = this.controller.PrimeSettings.CanSendForgotPassword;

                // These flags control which web warnings and questions can be hidden.
                this.checkBoxWebCanHideFullPercentWarning.Checked = this.controller.PrimeWebSettings.CanHideFullPercentWarning;
                this.checkBoxWebCanHideOverBookedWarning.Checked = this.controller.PrimeWebSettings.CanHideOverBookedWarning;
                this.checkBoxWebCanHideHadRunningTimerWarning.Checked = this.controller.PrimeWebSettings.CanHideHadRunningTimerWarning;
                this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Checked = this.controller.PrimeWebSettings.CanHideSplitOldRunningTimerQuestion;
                this.checkBoxWebCanFinishDaysWithoutBookings.Checked = this.controller.PrimeWebSettings.CanFinishDaysWithoutBookings;

                // These flags hold the stored default answers and behaviour for timer and booking
                // questions in the web client.
                this.checkBoxWebFinishDayWithoutBooking.Checked = this.controller.PrimeWebSettings.DayFinishWithoutBookingAnswer;
                this.checkBoxWebShowErrorToolTips.Checked = this.controller.PrimeWebSettings.ShowErrorToolTips;
                this.checkBoxWebShowValueToolTips.Checked = this.controller.PrimeWebSettings.ShowValueToolTips;
                this.checkBoxWebShowHelpToolTips.Checked = this.controller.PrimeWebSettings.ShowHelpToolTips;
                this.checkBoxWebShowTimeToComplete.Checked = this.controller.PrimeWebSettings.ShowTimeToComplete;
                this.checkBoxWebBookingKeepTimerRunningAnswer.Checked = this.controller.PrimeWebSettings.BookingKeepTimerRunningAnswer;
                this.checkBoxWebSplitOldRunningTimer.Checked = this.controller.PrimeWebSettings.BookingSplitOldRunningTimerAnswer;
                this.checkBoxWebCreateBookingForToday.Checked = this.controller.PrimeWebSettings.BookingCreateForTodayAnswer;
                this.checkBoxWebStartTimerForNewBookingWithAssignment.Checked = this.controller.PrimeWebSettings.StartTimerForNewBookingWithAssignment;
                this.checkBoxWebStartTimerForNewBooking.Checked = this.controller.PrimeWebSettings.StartTimerForNewBooking;
                this.checkBoxWebStartTimerForNewSplitBooking.Checked = this.controller.PrimeWebSettings.StartTimerForNewSplitBooking;
                this.checkBoxWebForceDescription.Checked = this.controller.PrimeWebSettings.ForceDescription;
                
                // The Can... flags and the Use... flags are read separately.
                this.checkBoxCanUseTimer.Checked = this.controller.PrimeWebSettings.CanUseTimer;
                this.checkBoxCanUseFromTo.Checked = this.controller.PrimeWebSettings.CanUseFromTo;
                this.checkBoxWebUseFromTo.Checked = this.controller.PrimeWebSettings.UseFromTo;
                this.checkBoxWebJumpOverFromTo.Checked = this.controller.PrimeWebSettings.JumpOverFromTo;
                this.checkBoxWebUseBreak.Checked = this.controller.PrimeWebSettings.UseBreak;

                this.ultraNumericEditorIgnoreLimitValue.Value = this.controller.PrimeSettings.IgnoreLimitValue;
                // SelectedIndex is a position, not a key. It works only because the loop above
                // added the items in the dictionary's enumeration order.
                this.comboBoxBookingChangeAccountStateLimit.SelectedIndex = this.controller.PrimeSettings.BookingChangeAccountStateLimit;
                // The ignore-limit type is cast to int and used directly as the combo box
                // position.
                this.comboBoxIgnoreLimitType.SelectedIndex = (int)this.controller.PrimeSettings.IgnoreLimitType;
                this.ultraNumericEditorComeDefaultMax.Value = this.controller.PrimeWebSettings.ComeDefaultMax;
                this.ultraNumericEditorLeaveDefaultMax.Value = this.controller.PrimeWebSettings.LeaveDefaultMax;
                // The stored language number is used as the combo box position.
                this.comboBoxLanguage.SelectedIndex = this.controller.PrimeWebSettings.Language;
                this.checkBoxWebShowToolTips.Checked = this.controller.PrimeWebSettings.ShowToolTips;
                this.checkBoxWebForceFromTo.Checked = this.controller.PrimeWebSettings.ForceFromTo;
                this.checkBoxForceComeLeave.Checked = this.controller.PrimeWebSettings.ForceComeLeave;
                // These two login flags come from PrimeSettings, even though they sit among the
                // web settings.
                this.checkBoxWebAutoLogin.Checked = this.controller.PrimeSettings.CanWebAutoLogin;
                this.checkBoxStoreCredentials.Checked = this.controller.PrimeSettings.CanRememberCredentials;
                
                // The global come/leave flag is read from PrimeSettings, and the web come/leave
                // flag is set below from PrimeWebSettings.
                this.checkBoxGlobalUseComeLeave.Checked = this.controller.PrimeSettings.UseComeLeave;

                this.checkBoxUseAutoNumbers.Checked = this.controller.PrimeSettings.UseAutoNumbers;
                
                this.checkBoxUseResources.Checked = this.controller.PrimeSettings.UseRessources;

                this.checkBoxWebUseComeLeave.Checked = this.controller.PrimeWebSettings.UseComeLeave;
                // The come/leave defaults include a default break, a come delay applied after the
                // first booking and a leave delay applied after finishing the day.
                this.ultraNumericEditorComeLeaveDefaultBreak.Value = this.controller.PrimeWebSettings.ComeLeaveDefaultBreak;
                this.ultraNumericEditorComeDefault.Value = this.controller.PrimeWebSettings.FirstCreatedBookingCreatesComeDelay;
                this.ultraNumericEditorLeaveDefault.Value = this.controller.PrimeWebSettings.FinishDayCreatesLeaveDelay;
                this.checkBoxUseComeLeaveAutoSettings.Checked = this.controller.PrimeWebSettings.UseComeLeaveAutoSettings;
                this.checkBoxWebUseTimer.Checked = this.controller.PrimeWebSettings.UseTimer;

                // The SharePoint integration flag, URL and login are copied into their controls.
                this.checkBoxUseSharePoint.Checked = this.controller.PrimeSettings.UseSharePoint;
                this.textBoxSharePointUrl.Text = this.controller.PrimeSettings.SharePointUrl;
                this.textBoxSharePointLogin.Text = this.controller.PrimeSettings.SharePointLogin;
                this.textBoxSharePointPassword.Text = this.controller.PrimeSettings.SharePointPassword;

                // Runs only after every value has been loaded, so whatever it derives from the
                // controls sees the stored settings. If an exception occurred earlier, it does not
                // run.
                this.RefreshControlStates();
            } 
            catch (Exception ex)
            {
                // The exception is handed to the global handler and not rethrown. The dialog then
                // continues with the controls filled up to the failing step.
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
