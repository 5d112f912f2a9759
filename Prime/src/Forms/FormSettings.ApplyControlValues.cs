/*
 * Copies each change a user makes in the settings dialog's editors into the controller's settings
 * objects, one event at a time. One handler serves many controls. It tests the sender's type,
 * picks the target by the control's Name, and writes into controller.PrimeSettings,
 * controller.PrimeWebSettings or one of the three number-detail objects. After that routing, every
 * call re-derives the ranges of the arrival and departure delay editors from their maximum
 * editors, clamps both delays and writes any clamped value back to the web settings. The shared
 * isUpdating flag marks the handler's own editor writes so they do not come back in as user
 * changes. Each call ends by refreshing control states and date labels, and any exception goes to
 * Globals.HandleException.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Controls;
using Prime.Client.Controls.ComboBox;
using Prime.Common;
using Prime.Common.Cpm;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
    public partial class FormSettings : BaseDialog
    {
        /// <summary>
        /// The plain EventArgs parameter lets one method serve CheckBox, TextBox, RadioButton,
        /// ComboBox and Infragistics editor events alike. The method's whole effect is the writes
        /// into the controller's settings objects and the editor range changes at the end. Each
        /// sender-type test below is a separate if, not an else-if chain. A sender matching more
        /// than one type runs every matching block in order before the shared clamp.
        /// </summary>
        private void ApplyControlValues(object sender, System.EventArgs args)
        {
            // Everything runs inside this try, including the unboxing casts on editor values and
            // the cast of args to PropertyChangedEventArgs. If any step throws, the writes already
            // made stay in the settings objects, and the clamp and refresh steps after the failing
            // line do not run.
            try
            {
                // isUpdating is set further down while this method writes values into editors
                // itself. Returning here stops those writes from coming back in as user changes
                // and starting the clamping again.
                if (isUpdating)
                {
                    // Returning here also skips RefreshControlStates and UpdateDateLabels. An
                    // internal write therefore never starts a refresh of its own; the outer call
                    // that made the write does the refresh.
                    return;
                }

                //has to be the first! order clases dependet
                if (sender is DropDownConstraintType constraintTypeDropDown)
                {
                    // The drop-down's Value must be non-null here, or the member access throws and
                    // the catch takes over. Its Type is cast to int before it is stored in
                    // DefaultConstraintType.
                    controller.PrimeSettings.DefaultConstraintType = (int)constraintTypeDropDown.Value.Type;
                }

                // Only this block reads args. It requires args to be a PropertyChangedEventArgs,
                // otherwise the cast throws and the exception goes to the catch. The values are
                // read from the form's delayPropertiesControl1 field rather than from sender, so
                // what gets stored is that instance's current state.
                if (sender is DelayPropertiesControl)
                {
                    // A property name not listed here falls through without writing anything. The
                    // unit and basis go to the same two settings that the payment-lag combo boxes
                    // write further down, so whichever event runs last decides the stored value.
                    switch (((System.ComponentModel.PropertyChangedEventArgs)args).PropertyName)
                    {
                        case "DelayUnitIndex":
                            controller.PrimeSettings.PaymentLagUnit = delayPropertiesControl1.DelayUnit;
                            break;
                        case "DelayRelationPointIndex":
                            controller.PrimeSettings.PaymentLagBasis = delayPropertiesControl1.DelayRelationPoint;
                            break;
                        case "DelayAmount":
                            // The amount is copied as the control reports it, with no range check
                            // here.
                            controller.PrimeSettings.PaymentLagValue = delayPropertiesControl1.DelayAmount;
                            break;
                    }
                }

                // Text boxes are matched by their Name string, not by reference. Renaming a
                // control in the designer disconnects it from its setting without any error, and
                // an unmatched name writes nothing. Each case copies Text unchanged, with no
                // trimming or validation, so an emptied box stores an empty string.
                if (sender is TextBox txt)
                {
                    switch (txt.Name)
                    {
                        // Each of the mail-address boxes in this group writes its own setting on
                        // every change, so the stored value follows the text keystroke by
                        // keystroke if the event fires per edit.
                        case "textBoxAbsenceRequestMail":
                            controller.PrimeSettings.AbsenceRequestMail = textBoxAbsenceRequestMail.Text;
                            break;
                        case "textBoxBookingChangeAccountStateEmail":
                            controller.PrimeSettings.BookingChangeAccountStateEmail = textBoxBookingChangeAccountStateEmail.Text;
                            break;
                        case "textBoxEmployeeChangeRecipient":
                            controller.PrimeSettings.EmployeeChangeRecipient = textBoxEmployeeChangeRecipient.Text;
                            break;
                        case "textBoxFinishRequestMail":
                            controller.PrimeSettings.FinishRequestMail = textBoxFinishRequestMail.Text;
                            break;
                        case "textBoxEmailAlarm":
                            controller.PrimeSettings.EmailAlarm = textBoxEmailAlarm.Text;
                            break;
                        case "textBoxEmailTimeExceeded":
                            controller.PrimeSettings.EmailTimeExceeded = textBoxEmailTimeExceeded.Text;
                            break;
                        case "textBoxEmailTimeLack":
                            controller.PrimeSettings.EmailTimeLack = textBoxEmailTimeLack.Text;
                            break;
                        case "textBoxEmailEdit":
                            controller.PrimeSettings.EmailEdit = textBoxEmailEdit.Text;
                            break;
                        case "textBoxEmailAdmin":
                            controller.PrimeSettings.EmailAdmin = textBoxEmailAdmin.Text;
                            break;
                        case "textBoxEmailMilestone":
                            controller.PrimeSettings.EmailMilestone = textBoxEmailMilestone.Text;
                            break;
                        case "textBoxEmailNewProjects":
                            controller.PrimeSettings.EmailNewProject = textBoxEmailNewProjects.Text;
                            break;
                        case "textBoxEMailNewCustomer":
                            controller.PrimeSettings.EmailNewCustomer = textBoxEMailNewCustomer.Text;
                            break;
                        case "textBoxEmailArchive":
                            controller.PrimeSettings.MailArchive = textBoxEmailArchive.Text;
                            break;
                        // The server, sender, user and password are separate settings written one
                        // at a time. Nothing here checks that they are consistent with each other
                        // or with the SSL and port editors elsewhere in this handler.
                        case "textBoxMailserver":
                            controller.PrimeSettings.MailServer = textBoxMailserver.Text;
                            break;
                        case "textBoxMailFrom":
                            controller.PrimeSettings.MailFrom = textBoxMailFrom.Text;
                            break;
                        case "textBoxMailUser":
                            controller.PrimeSettings.MailUser = textBoxMailUser.Text;
                            break;
                        case "textBoxMailPassword":
                            controller.PrimeSettings.MailPassword = textBoxMailPassword.Text;
                            break;
                        case "textBoxMaintenance":
                            controller.PrimeSettings.MaintenanceText = textBoxMaintenance.Text;
                            break;
                        case "textBoxAlternatePayScaleDescription":
                            controller.PrimeSettings.AlternatePayScaleDescription = textBoxAlternatePayScaleDescription.Text;
                            break;
                        // The five free-field texts are stored independently of the
                        // ShowEmployeeFreeField check boxes in the check-box block. A text can be
                        // set while its show flag is off, and the reverse.
                        case "textBoxEmployeeFreeField1":
                            controller.PrimeSettings.EmployeeFreeField1 = textBoxEmployeeFreeField1.Text;
                            break;
                        case "textBoxEmployeeFreeField2":
                            controller.PrimeSettings.EmployeeFreeField2 = textBoxEmployeeFreeField2.Text;
                            break;
                        case "textBoxEmployeeFreeField3":
                            controller.PrimeSettings.EmployeeFreeField3 = textBoxEmployeeFreeField3.Text;
                            break;
                        case "textBoxEmployeeFreeField4":
                            controller.PrimeSettings.EmployeeFreeField4 = textBoxEmployeeFreeField4.Text;
                            break;
                        case "textBoxEmployeeFreeField5":
                            controller.PrimeSettings.EmployeeFreeField5 = textBoxEmployeeFreeField5.Text;
                            break;
                        // The SharePoint address and login are stored as typed; the UseSharePoint
                        // check box further down is a separate flag, and nothing here ties the
                        // two.
                        case "textBoxSharePointUrl":
                            controller.PrimeSettings.SharePointUrl = textBoxSharePointUrl.Text;
                            break;
                        case "textBoxSharePointLogin":
                            controller.PrimeSettings.SharePointLogin = textBoxSharePointLogin.Text;
                            break;
                        case "textBoxSharePointPassword":
                            controller.PrimeSettings.SharePointPassword = textBoxSharePointPassword.Text;
                            break;
                    }
                }

                // Each check box case stores Checked as a bool. Some cases write to
                // PrimeWebSettings instead of PrimeSettings, so check the target object in each
                // case when tracing a setting. Control names and property names differ in several
                // cases; for example, checkBoxEmailTimeExceeded writes ProjectExceeded. Search by
                // the case label, not by the property name.
                if (sender is CheckBox cb)
                {
                    switch (cb.Name)
                    {
                        case "checkBoxShowTimeWarning":
                            controller.PrimeSettings.ShowTimeWarning = checkBoxShowTimeWarning.Checked;
                            break;
                        case "checkBoxIsAccountableDefaultCustomer":
                            // The three IsAccountableDefault flags for customer, intern and
                            // product are stored separately, one per check box.
                            controller.PrimeSettings.IsAccountableDefaultCustomer = checkBoxIsAccountableDefaultCustomer.Checked;
                            break;
                        case "checkBoxIsAccountableDefaultIntern":
                            controller.PrimeSettings.IsAccountableDefaultIntern = checkBoxIsAccountableDefaultIntern.Checked;
                            break;
                        case "checkBoxIsAccountableDefaultProduct":
                            controller.PrimeSettings.IsAccountableDefaultProduct = checkBoxIsAccountableDefaultProduct.Checked;
                            break;
                        // The edit and show flags for the global accounting service are
                        // independent settings; setting one does not change the other.
                        case "checkBoxGlobalAccountingEditIsService":
                            controller.PrimeSettings.GlobalAccountingEditIsService = checkBoxGlobalAccountingEditIsService.Checked;
                            break;
                        case "checkBoxGlobalAccountingShowIsService":
                            controller.PrimeSettings.GlobalAccountingShowIsService = checkBoxGlobalAccountingShowIsService.Checked;
                            break;
                        // Each toggle writes its flag at once; the flag is not deferred to a later
                        // save step in this handler.
                        case "checkBoxUseImpersonation":
                            controller.PrimeSettings.UseImpersonation = checkBoxUseImpersonation.Checked;
                            break;
                        case "checkBoxShowOnlyFinishedDaysInAccounting":
                            controller.PrimeSettings.ShowOnlyFinishedDaysInAccounting = checkBoxShowOnlyFinishedDaysInAccounting.Checked;
                            break;
                        case "checkBoxUseAccounting":
                            controller.PrimeSettings.UseAccounting = checkBoxUseAccounting.Checked;
                            break;
                        case "checkBoxUseGasDayStats":
                            controller.PrimeSettings.UseGasDayStats = checkBoxUseGasDayStats.Checked;
                            break;
                        // The directory sync flag is stored alone; no related fields are written
                        // with it here.
                        case "checkBoxUseActiveDirectorySync":
                            controller.PrimeSettings.UseActiveDirectorySync = checkBoxUseActiveDirectorySync.Checked;
                            break;
                        case "checkBoxShowEmployeeFreeField1":
                            controller.PrimeSettings.ShowEmployeeFreeField1 = checkBoxShowEmployeeFreeField1.Checked;
                            break;
                        case "checkBoxShowEmployeeFreeField2":
                            controller.PrimeSettings.ShowEmployeeFreeField2 = checkBoxShowEmployeeFreeField2.Checked;
                            break;
                        case "checkBoxShowEmployeeFreeField3":
                            controller.PrimeSettings.ShowEmployeeFreeField3 = checkBoxShowEmployeeFreeField3.Checked;
                            break;
                        case "checkBoxShowEmployeeFreeField4":
                            controller.PrimeSettings.ShowEmployeeFreeField4 = checkBoxShowEmployeeFreeField4.Checked;
                            break;
                        case "checkBoxShowEmployeeFreeField5":
                            controller.PrimeSettings.ShowEmployeeFreeField5 = checkBoxShowEmployeeFreeField5.Checked;
                            break;
                        case "checkBoxAllowAbsenceRequestsForPast":
                            controller.PrimeSettings.AllowAbsenceRequestsForPast = checkBoxAllowAbsenceRequestsForPast.Checked;
                            break;
                        // AutoSetProjectAssignments is a plain flag here; any assignment work it
                        // controls happens outside this handler.
                        case "checkBoxAutoSetProjectAssignments":
                            controller.PrimeSettings.AutoSetProjectAssignments = checkBoxAutoSetProjectAssignments.Checked;
                            break;
                        // UseTravelCosts and UseTravelCostsExport further down are two separate
                        // flags, each written only by its own box.
                        case "checkBoxUseTravelCosts":
                            controller.PrimeSettings.UseTravelCosts = checkBoxUseTravelCosts.Checked;
                            break;
                        case "checkBoxWebCanRememberPassword":
                            controller.PrimeSettings.WebCanRememberPassword = checkBoxWebCanRememberPassword.Checked;
                            break;
                        case "checkBoxUseTravelCostsExport":
                            controller.PrimeSettings.UseTravelCostsExport = checkBoxUseTravelCostsExport.Checked;
                            break;
                        // The daily-mail flag is separate from the MailingDays string built from
                        // the seven day boxes and from the send time taken from the date-time
                        // editor.
                        case "checkBoxSendDailyMails":
                            controller.PrimeSettings.SendDailyMails = checkBoxSendDailyMails.Checked;
                            break;
                        case "checkBoxSendEditWarning":
                            controller.PrimeSettings.SendEditWarning = checkBoxSendEditWarning.Checked;
                            break;
                        case "checkBoxAllowFillTime":
                            controller.PrimeSettings.AllowFillTime = checkBoxAllowFillTime.Checked;
                            break;
                        case "checkBoxSendFinishWarning":
                            controller.PrimeSettings.SendFinishWarning = checkBoxSendFinishWarning.Checked;
                            break;
                        case "checkBoxWebMergeLanguageAnswer":
                            // Unlike the cases above it, this writes to PrimeWebSettings.
                            controller.PrimeWebSettings.MergeLanguageAnswer = checkBoxWebMergeLanguageAnswer.Checked;
                            break;
                        // Customer, project and employee numbers each use a pair of flags: one for
                        // automatic increasing numbers and one for whether the automatic number
                        // stays editable. The pairs are stored independently. Their padding and
                        // start values come from the numeric editors into the three
                        // NumberDetailsData objects.
                        case "checkBoxUseAutomaticCustomerNumbers":
                            controller.PrimeSettings.UseAutoIncreasingCustomerNumbers = checkBoxUseAutomaticCustomerNumbers.Checked;
                            break;
                        case "checkBoxAutomaticCustomerPropertiesAreEditable":
                            controller.PrimeSettings.AutoIncreasedCustomerNumberIsEditable = checkBoxAutomaticCustomerPropertiesAreEditable.Checked;
                            break;
                        // The hyphen flag and the project-before-customer flag are separate
                        // settings; nothing here checks that they are used together.
                        case "checkBoxHyphenCustomerProjectNumbers":
                            controller.PrimeSettings.HyphenCustomerProjectNumbers = checkBoxHyphenCustomerProjectNumbers.Checked;
                            break;
                        case "checkBoxProjectNumberBeforeCustomerNumber":
                            controller.PrimeSettings.ProjectNumberBeforeCustomerNumber = checkBoxProjectNumberBeforeCustomerNumber.Checked;
                            break;
                        case "checkBoxUseAutomaticProjectNumbers":
                            controller.PrimeSettings.UseAutoIncreasingProjectNumbers = checkBoxUseAutomaticProjectNumbers.Checked;
                            break;
                        case "checkBoxAutomaticProjectPropertiesAreEditable":
                            controller.PrimeSettings.AutoIncreasedProjectNumberIsEditable = checkBoxAutomaticProjectPropertiesAreEditable.Checked;
                            break;
                        case "checkBoxUseAutomaticEmployeeNumbers":
                            controller.PrimeSettings.UseAutoIncreasingEmployeeNumbers = checkBoxUseAutomaticEmployeeNumbers.Checked;
                            break;
                        case "checkBoxAutomaticEmployeePropertiesAreEditable":
                            controller.PrimeSettings.AutoIncreasedEmployeeNumberIsEditable = checkBoxAutomaticEmployeePropertiesAreEditable.Checked;
                            break;
                        case "checkBoxCompanyDivisions":
                            controller.PrimeSettings.UseCompanyDivisions = checkBoxCompanyDivisions.Checked;
                            break;
                        // Any of the seven day boxes rebuilds the whole string from all seven. The
                        // order of these case labels does not matter, because the positions in the
                        // string are fixed from Monday to Sunday.
                        case "checkBoxAutoMailsFriday":
                        case "checkBoxAutoMailsMonday":
                        case "checkBoxAutoMailsSunday":
                        case "checkBoxAutoMailsTuesday":
                        case "checkBoxAutoMailsThursday":
                        case "checkBoxAutoMailsSaturday":
                        case "checkBoxAutoMailsWednesday":
                            // Each position holds its day number when that box is checked and "0"
                            // when it is not, each followed by a semicolon. For example, Monday
                            // and Friday checked gives "1;0;0;0;5;0;0;", and no day checked gives
                            // "0;0;0;0;0;0;0;". The string always has seven entries.
                            var mailingDays = checkBoxAutoMailsMonday.Checked ? "1;" : "0;";
                            mailingDays += checkBoxAutoMailsTuesday.Checked ? "2;" : "0;";
                            mailingDays += checkBoxAutoMailsWednesday.Checked ? "3;" : "0;";
                            mailingDays += checkBoxAutoMailsThursday.Checked ? "4;" : "0;";
                            mailingDays += checkBoxAutoMailsFriday.Checked ? "5;" : "0;";
                            mailingDays += checkBoxAutoMailsSaturday.Checked ? "6;" : "0;";
                            mailingDays += checkBoxAutoMailsSunday.Checked ? "7;" : "0;";
                            // The full string replaces MailingDays each time, so one toggle
                            // rewrites all seven days from the current check box states.
                            controller.PrimeSettings.MailingDays = mailingDays;
                            break;
                        case "checkBoxMailAsHTML":
                            controller.PrimeSettings.MailAsHtml = checkBoxMailAsHTML.Checked;
                            break;
                        case "checkBoxMailServerEnableSsl":
                            controller.PrimeSettings.MailServerEnableSsl = checkBoxMailServerEnableSsl.Checked;
                            break;
                        case "checkBoxAlarmEmployee":
                            controller.PrimeSettings.AlarmEmployee = checkBoxAlarmEmployee.Checked;
                            break;
                        // The setting name, ProjectExceeded, differs from the control name. It is
                        // separate from the EmailTimeExceeded address written in the text-box
                        // block.
                        case "checkBoxEmailTimeExceeded":
                            controller.PrimeSettings.ProjectExceeded = checkBoxEmailTimeExceeded.Checked;
                            break;
                        // The Entry flags for tariff, service and percent, and EntryProcess
                        // further down, are each written only by their own box.
                        case "checkBoxEntryTariff":
                            controller.PrimeSettings.EntryTariff = checkBoxEntryTariff.Checked;
                            break;
                        case "checkBoxEntryService":
                            controller.PrimeSettings.EntryService = checkBoxEntryService.Checked;
                            break;
                        case "checkBoxEntryPercent":
                            controller.PrimeSettings.EntryPercent = checkBoxEntryPercent.Checked;
                            break;
                        case "checkBoxUseTeams":
                            controller.PrimeSettings.UseTeams = checkBoxUseTeams.Checked;
                            break;

                        // The setting written here is UseAufgaben, not a property named after the
                        // control.
                        case "checkBoxUseTaskmanagement":
                            controller.PrimeSettings.UseAufgaben = checkBoxUseTaskmanagement.Checked;
                            break;
                        // The maintenance flag is stored separately from the maintenance text
                        // written in the text-box block, so either can change without the other.
                        case "checkBoxIsMaintenance":
                            controller.PrimeSettings.IsMaintenance = checkBoxIsMaintenance.Checked;
                            break;
                        case "checkBoxShowProjectTaskTaskInformations":
                            // These three flags and the task-info and hover flags below all go to
                            // PrimeWebSettings.
                            controller.PrimeWebSettings.ShowProjectTaskInformations = checkBoxShowProjectTaskTaskInformations.Checked;
                            break;
                        case "checkBoxShowProjectInformations":
                            controller.PrimeWebSettings.ShowProjectInformations = checkBoxShowProjectInformations.Checked;
                            break;
                        case "checkBoxShowCustomerInformations":
                            controller.PrimeWebSettings.ShowCustomerInformations = checkBoxShowCustomerInformations.Checked;
                            break;
                        // AutoLogin here and CanWebAutoLogin further down are different
                        // PrimeSettings properties fed by different boxes.
                        case "checkBoxAutoLogin":
                            controller.PrimeSettings.AutoLogin = checkBoxAutoLogin.Checked;
                            break;
                        case "checkBoxWithProducts":
                            controller.PrimeSettings.WithProducts = checkBoxWithProducts.Checked;
                            break;
                        case "checkBoxWithIntern":
                            controller.PrimeSettings.WithIntern = checkBoxWithIntern.Checked;
                            break;
                        case "checkBoxWithCategories":
                            controller.PrimeSettings.WithCategories = checkBoxWithCategories.Checked;
                            break;
                        case "checkBoxHoursDuty":
                            controller.PrimeSettings.HoursDuty = checkBoxHoursDuty.Checked;
                            break;
                        case "checkBoxOrganisationBookable":
                            controller.PrimeSettings.OrganisationBookable = checkBoxOrganisationBookable.Checked;
                            break;

                        //ExcelTab
                        case "checkBoxExcelMonth":
                            // The four Excel flags are plain bools; which Excel content they
                            // affect is decided outside this handler.
                            controller.PrimeSettings.ExcelMonth = checkBoxExcelMonth.Checked;
                            break;
                        case "checkBoxExcelYear":
                            controller.PrimeSettings.ExcelYear = checkBoxExcelYear.Checked;
                            break;
                        case "checkBoxExcelPayments":
                            controller.PrimeSettings.ExcelPayments = checkBoxExcelPayments.Checked;
                            break;
                        case "checkBoxExcelActivities":
                            controller.PrimeSettings.ExcelActivities = checkBoxExcelActivities.Checked;
                            break;

                        // The over-booked warning defaults for project and task pair with their
                        // threshold editors in the numeric block. Each flag and each threshold is
                        // stored independently.
                        case "checkBoxWarnProjectOverBookedDefault":
                            controller.PrimeSettings.WarnProjectOverBookedDefault = checkBoxWarnProjectOverBookedDefault.Checked;
                            break;
                        // The include-days count for this flag comes from its own numeric editor;
                        // the flag is stored here regardless of that count.
                        case "checkBoxEditTimeRecordsOnlyThisMonth":
                            controller.PrimeSettings.EditTimeRecordsOnlyThisMonth = checkBoxEditTimeRecordsOnlyThisMonth.Checked;
                            break;
                        case "checkBoxWarnTaskOverBookedDefault":
                            controller.PrimeSettings.WarnTaskOverBookedDefault = checkBoxWarnTaskOverBookedDefault.Checked;
                            break;
                        case "checkBoxDisableOverBookedDefault":
                            controller.PrimeSettings.DisableOverBookedDefault = checkBoxDisableOverBookedDefault.Checked;
                            break;
                        case "checkBoxEmailInActiveDefault":
                            controller.PrimeSettings.EmailInActiveDefault = checkBoxEmailInActiveDefault.Checked;
                            break;
                        case "checkBoxShowDialogInitially":
                            controller.PrimeSettings.ShowProjectDialogInitially = checkBoxShowDialogInitially.Checked;
                            break;
                        // These one-line cases follow the same rule as the rest: Checked goes
                        // straight to the named PrimeSettings property.
                        case "checkBoxEntryProcess": controller.PrimeSettings.EntryProcess = checkBoxEntryProcess.Checked; break;
                        case "checkBoxBudgetProject": controller.PrimeSettings.BudgetProject = checkBoxBudgetProject.Checked; break;
                        case "checkBoxTasksUseCostsPrize": controller.PrimeSettings.TasksUseCostsPrize = checkBoxTasksUseCostsPrize.Checked; break;
                        case "checkBoxTasksAutoCalc": controller.PrimeSettings.TasksAutoCalc = checkBoxTasksAutoCalc.Checked; break;
                        case "checkBoxBudgetTasks": controller.PrimeSettings.BudgetTasks = checkBoxBudgetTasks.Checked; break;
                        // This flag is ProjectBookable. ProjectBookableAlways and
                        // ProjectBookableDefault are separate settings set by radio pairs in the
                        // radio-button block.
                        case "checkBoxProjektBookable": controller.PrimeSettings.ProjectBookable = checkBoxProjektBookable.Checked; break;

                        case "checkBoxBudgetinformation":
                            controller.PrimeSettings.Budgetinformation = checkBoxBudgetinformation.Checked;
                            break;

                        //Aufgabenverwaltung 2.0
                        case "checkBoxAssigmentsResponsible":
                            // The assignment flags here pair with the two responsibility radio
                            // groups in the radio-button block, which store who is responsible for
                            // costs and prize and for removing an employee.
                            controller.PrimeSettings.AssigmentsResponsible = checkBoxAssigmentsResponsible.Checked;
                            break;
                        case "checkBoxAssigmentsCosts":
                            controller.PrimeSettings.AssigmentsCosts = checkBoxAssigmentsCosts.Checked;
                            break;
                        case "checkBoxAssigmentsPrize":
                            controller.PrimeSettings.AssigmentsPrize = checkBoxAssigmentsPrize.Checked;
                            break;
                        case "checkBoxAssigmentsRemoveEmployee":
                            controller.PrimeSettings.AssigmentsRemoveEmployee = checkBoxAssigmentsRemoveEmployee.Checked;
                            break;

                        // The setting written is ShowAbsenceCreateRestQuestion, which is named
                        // differently from the control.
                        case "checkBoxWebCreateRestAbsence":
                            controller.PrimeWebSettings.ShowAbsenceCreateRestQuestion = checkBoxWebCreateRestAbsence.Checked;
                            break;

                        case "checkBoxCanPrint":
                            controller.PrimeWebSettings.CanPrint = checkBoxCanPrint.Checked;
                            break;

                        case "checkBoxCanCustomPrint":
                            controller.PrimeWebSettings.CanCustomPrint = checkBoxCanCustomPrint.Checked;
                            break;

                        case "checkBoxShowTaskInfoIfPossible":
                            controller.PrimeWebSettings.ShowTaskInfoIfPossible = checkBoxShowTaskInfoIfPossible.Checked;
                            break;

                        case "checkBoxShowHoverOnActive":
                            controller.PrimeWebSettings.ShowHoverOnActive = checkBoxShowHoverOnActive.Checked;
                            break;
                        case "checkBoxShowHoverOnMouseOver":
                            controller.PrimeWebSettings.ShowHoverOnMouseOver = checkBoxShowHoverOnMouseOver.Checked;
                            break;

                        // Both password flags are PrimeSettings properties, while the neighbouring
                        // warning flags go to PrimeWebSettings.
                        case "checkBoxCanChangePassword":
                            controller.PrimeSettings.CanChangePassword = checkBoxCanChangePassword.Checked;
                            break;
                        case "checkBoxCanSendForgotPassword":
                            controller.PrimeSettings.CanSendForgotPassword = checkBoxCanSendForgotPassword.Checked;
                            break;

                        // Each web warning can be made hideable on its own; these four flags do
                        // not affect each other here.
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
                        case "checkBoxWebCanFinishDaysWithoutBookings":
                            controller.PrimeWebSettings.CanFinishDaysWithoutBookings = checkBoxWebCanFinishDaysWithoutBookings.Checked;
                            break;
                        // CanFinishDaysWithoutBookings above and this answer flag are stored
                        // independently; nothing here forces the answer off when finishing is not
                        // allowed.
                        case "checkBoxWebFinishDayWithoutBooking":
                            controller.PrimeWebSettings.DayFinishWithoutBookingAnswer = checkBoxWebFinishDayWithoutBooking.Checked;
                            break;

                        // The three tooltip kinds are separate from the general ShowToolTips flag
                        // further down.
                        case "checkBoxWebShowErrorToolTips":
                            controller.PrimeWebSettings.ShowErrorToolTips = checkBoxWebShowErrorToolTips.Checked;
                            break;
                        case "checkBoxWebShowValueToolTips":
                            controller.PrimeWebSettings.ShowValueToolTips = checkBoxWebShowValueToolTips.Checked;
                            break;
                        case "checkBoxWebShowHelpToolTips":
                            controller.PrimeWebSettings.ShowHelpToolTips = checkBoxWebShowHelpToolTips.Checked;
                            break;

                        case "checkBoxWebShowTimeToComplete":
                            controller.PrimeWebSettings.ShowTimeToComplete = checkBoxWebShowTimeToComplete.Checked;
                            break;

                        // The stored answers for keeping, splitting and creating timed bookings
                        // are written one box at a time.
                        case "checkBoxWebBookingKeepTimerRunningAnswer":
                            controller.PrimeWebSettings.BookingKeepTimerRunningAnswer = checkBoxWebBookingKeepTimerRunningAnswer.Checked;
                            break;
                        case "checkBoxWebSplitOldRunningTimer":
                            controller.PrimeWebSettings.BookingSplitOldRunningTimerAnswer = checkBoxWebSplitOldRunningTimer.Checked;
                            break;
                        case "checkBoxWebCreateBookingForToday":
                            controller.PrimeWebSettings.BookingCreateForTodayAnswer = checkBoxWebCreateBookingForToday.Checked;
                            break;
                        case "checkBoxWebStartTimerForNewBookingWithAssignment":
                            controller.PrimeWebSettings.StartTimerForNewBookingWithAssignment = checkBoxWebStartTimerForNewBookingWithAssignment.Checked;
                            break;
                        case "checkBoxWebStartTimerForNewBooking":
                            controller.PrimeWebSettings.StartTimerForNewBooking = checkBoxWebStartTimerForNewBooking.Checked;
                            break;
                        case "checkBoxWebStartTimerForNewSplitBooking":
                            controller.PrimeWebSettings.StartTimerForNewSplitBooking = checkBoxWebStartTimerForNewSplitBooking.Checked;
                            break;

                        // CanUseTimer and UseTimer further down are two different PrimeWebSettings
                        // properties written from different boxes.
                        case "checkBoxCanUseTimer":
                            controller.PrimeWebSettings.CanUseTimer = checkBoxCanUseTimer.Checked;
                            break;

                        case "checkBoxWebForceDescription":
                            controller.PrimeWebSettings.ForceDescription = checkBoxWebForceDescription.Checked;
                            break;

                        // CanUseFromTo, UseFromTo, JumpOverFromTo and ForceFromTo further down are
                        // four separate flags, and no combination of them is enforced here.
                        case "checkBoxCanUseFromTo":
                            controller.PrimeWebSettings.CanUseFromTo = checkBoxCanUseFromTo.Checked;
                            break;
                        case "checkBoxWebUseFromTo":
                            controller.PrimeWebSettings.UseFromTo = checkBoxWebUseFromTo.Checked;
                            break;
                        case "checkBoxWebJumpOverFromTo":
                            controller.PrimeWebSettings.JumpOverFromTo = checkBoxWebJumpOverFromTo.Checked;
                            break;

                        case "checkBoxWebUseBreak":
                            controller.PrimeWebSettings.UseBreak = checkBoxWebUseBreak.Checked;
                            break;

                        case "checkBoxWebShowToolTips":
                            controller.PrimeWebSettings.ShowToolTips = checkBoxWebShowToolTips.Checked;
                            break;

                        case "checkBoxWebForceFromTo":
                            controller.PrimeWebSettings.ForceFromTo = checkBoxWebForceFromTo.Checked;
                            break;

                        // ForceComeLeave sits in PrimeWebSettings, while the global come-leave
                        // switch further down writes PrimeSettings.
                        case "checkBoxForceComeLeave":
                            controller.PrimeWebSettings.ForceComeLeave = checkBoxForceComeLeave.Checked;
                            break;

                        // This box writes CanWebAutoLogin in PrimeSettings, not in
                        // PrimeWebSettings.
                        case "checkBoxWebAutoLogin":
                            controller.PrimeSettings.CanWebAutoLogin = checkBoxWebAutoLogin.Checked;
                            break;
                        case "checkBoxStoreCredentials":
                            controller.PrimeSettings.CanRememberCredentials = checkBoxStoreCredentials.Checked;
                            break;
                        // The setting written is UseRessources, whose spelling differs from the
                        // control name.
                        case "checkBoxUseAutoNumbers":
                            controller.PrimeSettings.UseAutoNumbers = checkBoxUseAutoNumbers.Checked;
                            break;
                        case "checkBoxUseResources":
                            controller.PrimeSettings.UseRessources = checkBoxUseResources.Checked;
                            break;
                        // UseComeLeave exists on both settings objects. checkBoxGlobalUseComeLeave
                        // writes the PrimeSettings one and checkBoxWebUseComeLeave the
                        // PrimeWebSettings one.
                        case "checkBoxGlobalUseComeLeave":
                            controller.PrimeSettings.UseComeLeave = checkBoxGlobalUseComeLeave.Checked;
                            break;
                        case "checkBoxWebUseComeLeave":
                            controller.PrimeWebSettings.UseComeLeave = checkBoxWebUseComeLeave.Checked;
                            break;
                        case "checkBoxUseComeLeaveAutoSettings":
                            controller.PrimeWebSettings.UseComeLeaveAutoSettings = checkBoxUseComeLeaveAutoSettings.Checked;
                            break;
                        case "checkBoxWebUseTimer":
                            controller.PrimeWebSettings.UseTimer = checkBoxWebUseTimer.Checked;
                            break;
                        case "checkBoxUseSharePoint":
                            controller.PrimeSettings.UseSharePoint = checkBoxUseSharePoint.Checked;
                            break;
                    }
                }

                // Numeric editors expose Value as object, so each case unboxes it. A direct (int)
                // or (short)(int) cast needs a non-null boxed int and throws otherwise, and the
                // exception ends in the catch. The forms using ?? supply a fallback when Value is
                // null. The type of each target setting decides the cast: short, byte, int or
                // decimal.
                if (sender is UltraNumericEditor numericEditor)
                {
                    switch (numericEditor.Name)
                    {
                        case "ultraNumericEditorWebAutoLogoff":
                            // The value is unboxed to int first, then narrowed to short. It must
                            // lie between -32768 and 32767 to be stored unchanged.
                            controller.PrimeSettings.WebAutoLogoff = (short)(int)ultraNumericEditorWebAutoLogoff.Value;
                            break;
                        case "ultraNumericEditorDayTimeWarning":
                            controller.PrimeSettings.DayTimeWarningLimit = (short)(int)ultraNumericEditorDayTimeWarning.Value;
                            break;
                        case "ultraNumericEditorIgnoreLimitValue":
                            // Like the two cases above, this has no null fallback, so an empty
                            // editor throws here.
                            controller.PrimeSettings.IgnoreLimitValue = (short)(int)ultraNumericEditorIgnoreLimitValue.Value;
                            break;
                        case "ultraNumericEditorComeLeaveDefaultBreak":
                            // The default break goes to PrimeWebSettings as an int and is not
                            // clamped by the delay logic after the switch.
                            controller.PrimeWebSettings.ComeLeaveDefaultBreak = (int)ultraNumericEditorComeLeaveDefaultBreak.Value;
                            break;
                        case "ultraNumericEditorComeDefault":
                            // Writing the arrival delay here does not limit it. The value is
                            // clamped to ComeDefaultMax only after the switch, which then writes
                            // the clamped value to the stored setting as well.
                            controller.PrimeWebSettings.FirstCreatedBookingCreatesComeDelay = (int)ultraNumericEditorComeDefault.Value;
                            break;
                        case "ultraNumericEditorLeaveDefault":
                            // The departure delay follows the same path as the arrival delay:
                            // stored raw here, then clamped to LeaveDefaultMax after the switch.
                            controller.PrimeWebSettings.FinishDayCreatesLeaveDelay = (int)ultraNumericEditorLeaveDefault.Value;
                            break;
                        case "ultraNumericEditorComeDefaultMax":
                            // Changing a maximum does not rewrite the stored arrival or departure
                            // delay here. The clamp after the switch changes the editor's value
                            // with isUpdating set, so no change event runs, and it writes a
                            // clamped value to the stored setting directly.
                            controller.PrimeWebSettings.ComeDefaultMax = (int)ultraNumericEditorComeDefaultMax.Value;
                            break;
                        case "ultraNumericEditorLeaveDefaultMax":
                            // This mirrors ComeDefaultMax for the departure side.
                            controller.PrimeWebSettings.LeaveDefaultMax = (int)ultraNumericEditorLeaveDefaultMax.Value;
                            break;
                        case "ultraNumericEditorCustomerFillerSpaces":
                            // Padding and start-index values go to the controller's number-detail
                            // objects rather than to PrimeSettings. The cast needs the editor to
                            // hold a boxed decimal. When Value is null the fallback 1m is used, so
                            // an emptied editor stores 1.
                            controller.CustomerNumberDetailsData.PadCharIndex = (decimal)(ultraNumericEditorCustomerFillerSpaces.Value ?? 1m);
                            break;
                        case "ultraNumericEditorProjectFillerSpaces":
                            controller.ProjectNumberDetailsData.PadCharIndex = (decimal)(ultraNumericEditorProjectFillerSpaces.Value ?? 1m);
                            break;
                        case "ultraNumericEditorEmployeeFillerSpaces":
                            controller.EmployeeNumberDetailsData.PadCharIndex = (decimal)(ultraNumericEditorEmployeeFillerSpaces.Value ?? 1m);
                            break;
                        case "ultraNumericEditorCustomerStartIndex":
                            // Start indexes use the same decimal cast and the same fallback of 1
                            // for customer, project and employee.
                            controller.CustomerNumberDetailsData.StartIndex = (decimal)(ultraNumericEditorCustomerStartIndex.Value ?? 1m);
                            break;
                        case "ultraNumericEditorProjectStartIndex":
                            controller.ProjectNumberDetailsData.StartIndex = (decimal)(ultraNumericEditorProjectStartIndex.Value ?? 1m);
                            break;
                        case "ultraNumericEditorEmployeeStartIndex":
                            controller.EmployeeNumberDetailsData.StartIndex = (decimal)(ultraNumericEditorEmployeeStartIndex.Value ?? 1m);
                            break;
                        case "ultraNumericEditorHoursPerDay":
                            // HoursPerDay falls back to 0 rather than 1 when the editor is empty.
                            controller.PrimeSettings.HoursPerDay = (decimal)(ultraNumericEditorHoursPerDay.Value ?? 0m);
                            break;
                        case "ultraNumericEditorDaysPerWeek":
                            // The (int?) cast accepts a boxed int or null, and ?? turns null into
                            // 0. An empty editor stores 0, and an editor at 5 stores 5.
                            controller.PrimeSettings.DaysPerWeek = (int?)ultraNumericEditorDaysPerWeek.Value ?? 0;
                            break;
                        case "ultraNumericEditorDayRollover":
                            controller.PrimeSettings.DayRollover = (int?)ultraNumericEditorDayRollover.Value ?? 0;
                            break;
                        case "ultraNumericEditorFinishAlarmLimit":
                            // The fallback is applied before narrowing to short, so an empty
                            // editor gives 0. This editor and the edit alarm limit editor get a
                            // maximum of 365 after the switch.
                            controller.PrimeSettings.FinishAlarmLimit = (short)((int?)ultraNumericEditorFinishAlarmLimit.Value ?? 0);
                            break;
                        case "ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays":
                            controller.PrimeSettings.EditTimeRecordsOnlyThisMonthIncludeDays = (short)((int?)ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.Value ?? 0);
                            break;
                        case "ultraNumericEditorEditAlarmLimit":
                            controller.PrimeSettings.EditAlarmLimit = (short)((int?)ultraNumericEditorEditAlarmLimit.Value ?? 0);
                            break;
                        case "ultraNumericEditorAlarmProjectDifferce":
                            // The value is narrowed to byte, so it must lie between 0 and 255 to
                            // be stored unchanged. An empty editor stores 0.
                            controller.PrimeSettings.ProjectDifference = (byte)((int?)ultraNumericEditorAlarmProjectDifferce.Value ?? 0);
                            break;
                        case "ultraNumericEditorProjectWarnThreshHoldDefault":
                            // Both threshold defaults unbox directly as int with no null fallback.
                            controller.PrimeSettings.ProjectWarnThreshHoldDefault = (int)ultraNumericEditorProjectWarnThreshHoldDefault.Value;
                            break;
                        case "ultraNumericEditorTaskWarnThreshHoldDefault":
                            controller.PrimeSettings.TaskWarnThreshHoldDefault = (int)ultraNumericEditorTaskWarnThreshHoldDefault.Value;
                            break;
                        case "ultraNumericEditorMailPort":
                            // An empty port editor stores 0.
                            controller.PrimeSettings.MailServerPort = (int?)ultraNumericEditorMailPort.Value ?? 0;
                            break;
                        case "ultraNumericEditorPasswordLength":
                            // Each password rule falls back to 0 when its editor is empty.
                            controller.PrimeSettings.PwdLength = (int?)ultraNumericEditorPasswordLength.Value ?? 0;
                            break;
                        case "ultraNumericEditorPasswordSpecialChars":
                            controller.PrimeSettings.PwdSpecialChars = (int?)ultraNumericEditorPasswordSpecialChars.Value ?? 0;
                            break;
                        case "ultraNumericEditorPasswordDuration":
                            controller.PrimeSettings.PwdDuration = (int?)ultraNumericEditorPasswordDuration.Value ?? 0;
                            break;
                        case "ultraNumericEditorPasswordCount":
                            controller.PrimeSettings.PwdCount = (int?)ultraNumericEditorPasswordCount.Value ?? 0;
                            break;
                        case "ultraNumericEditorBookingWeeks":
                            // The weeks, months and days counts are each stored whatever is
                            // selected in the booking radio group, which is recorded separately as
                            // BookingDaysState.
                            controller.PrimeSettings.BookingWeeks = (int?)ultraNumericEditorBookingWeeks.Value ?? 0;
                            break;
                        case "ultraNumericEditorBookingMonths":
                            controller.PrimeSettings.BookingMonths = (int?)ultraNumericEditorBookingMonths.Value ?? 0;
                            break;
                        case "ultraNumericEditorBookingDays":
                            controller.PrimeSettings.BookingDays = (int?)ultraNumericEditorBookingDays.Value ?? 0;
                            break;
                        case "ultraNumericEditorFinishedDays":
                            controller.PrimeSettings.FinishedDays = (int?)ultraNumericEditorFinishedDays.Value ?? 0;
                            break;
                    }
                }

                // All buttons of a group share one case, so a change to any of them recomputes the
                // group's value from every button in the group. Each chain tests the buttons in
                // order, and its last value is a fallback that also applies when no button is
                // checked.
                if (sender is RadioButton rb)
                {
                    switch (rb.Name)
                    {
                        case "radioButtonWebProgressNecessity1":
                        case "radioButtonWebProgressNecessity2":
                        case "radioButtonWebProgressNecessity3":
                            // Button 1 gives 0, button 2 gives 1, and anything else gives 2. For
                            // example, button 2 checked stores 1, and no button checked stores 2.
                            controller.PrimeSettings.WebProgressNecessity = radioButtonWebProgressNecessity1.Checked ? 0 : radioButtonWebProgressNecessity2.Checked ? 1 : 2;
                            break;

                        case "radioButtonFinishedNone":
                        case "radioButtonFinishedDays":
                        case "radioButtonFinishedMonths":
                        case "radioButtonFinishedWeeks":
                            // The order is None 0, Days 1, Months 2, Weeks 3. Weeks is the
                            // fallback, not the second choice, so it also gets 3 when no button is
                            // checked.
                            controller.PrimeSettings.FinishDaysState = radioButtonFinishedNone.Checked ? 0 : radioButtonFinishedDays.Checked ? 1 : radioButtonFinishedMonths.Checked ? 2 : 3;
                            break;
                        case "radioButtonBookingWeeks":
                        case "radioButtonBookingMonths":
                        case "radioButtonBookingDays":
                            // The order here differs from the finished-days group: Weeks 0, Months
                            // 1, and Days 2 as the fallback.
                            controller.PrimeSettings.BookingDaysState = radioButtonBookingWeeks.Checked ? 0 : radioButtonBookingMonths.Checked ? 1 : 2;
                            break;

                        case "radioButtonWebProgress1":
                        case "radioButtonWebProgress2":
                        case "radioButtonWebProgress3":
                            // This follows the same order as the progress-necessity group: button
                            // 1 gives 0, button 2 gives 1, anything else 2.
                            controller.PrimeSettings.WebProgress = radioButtonWebProgress1.Checked ? 0 : radioButtonWebProgress2.Checked ? 1 : 2;
                            break;
                        case "radioButtonErrInfo1":
                        case "radioButtonErrInfo2":
                        case "radioButtonErrInfo3":
                            // Each branch is cast to short, so the whole conditional yields a
                            // short, ranging from 0 to 2 as in the groups above.
                            controller.PrimeSettings.ErrInfo = radioButtonErrInfo1.Checked ? (short)0 : radioButtonErrInfo2.Checked ? (short)1 : (short)2;
                            break;
                        case "radioButtonTasksAutoCalcDefault1":
                        case "radioButtonTasksAutoCalcDefault2":
                            // Only button 1 is read. The setting is true when it is checked and
                            // false otherwise, so button 2 stands for false.
                            controller.PrimeSettings.TasksAutoCalcDefault = radioButtonTasksAutoCalcDefault1.Checked;
                            break;
                        case "radioButtonProjektBookableAlways1":
                        case "radioButtonProjektBookableAlways2":
                            // The same rule holds for both project-bookable pairs: button 1
                            // checked means true.
                            controller.PrimeSettings.ProjectBookableAlways = radioButtonProjektBookableAlways1.Checked;
                            break;
                        case "radioButtonProjektBookableDefault1":
                        case "radioButtonProjektBookableDefault2":
                            controller.PrimeSettings.ProjectBookableDefault = radioButtonProjektBookableDefault1.Checked;
                            break;

                        //Aufgabenverwaltung 2.0
                        case "radioButtonAssigmentsCostsPrizeResponsible1":
                        case "radioButtonAssigmentsCostsPrizeResponsible2":
                            // The result is inverted compared with the groups above. It is true
                            // when button 1 is not checked, which is when button 2 holds the
                            // check.
                            controller.PrimeSettings.AssigmentsCostsPrizeResponsible = !radioButtonAssigmentsCostsPrizeResponsible1.Checked;
                            break;
                        case "radioButtonAssigmentsRemoveEmployeeResponsible1":
                        case "radioButtonAssigmentsRemoveEmployeeResponsible2":
                            controller.PrimeSettings.AssigmentsRemoveEmployeeResponsible = !radioButtonAssigmentsRemoveEmployeeResponsible1.Checked;
                            break;
                    }
                }

                // The is test ensures cbo is non-null inside this block. SelectedIndex is -1 when
                // nothing is selected, and that -1 is stored as it is.
                if (sender is System.Windows.Forms.ComboBox)
                {
                    var cbo = sender as System.Windows.Forms.ComboBox;
                    switch (cbo.Name)
                    {
                        case "comboBoxBookingChangeAccountStateLimit":
                            // The index is stored, not the item text, so reordering the items
                            // changes what an already stored value selects.
                            controller.PrimeSettings.BookingChangeAccountStateLimit = comboBoxBookingChangeAccountStateLimit.SelectedIndex;
                            break;
                        case "comboBoxLanguage":
                            controller.PrimeWebSettings.Language = comboBoxLanguage.SelectedIndex;
                            break;
                        case "comboBoxIgnoreLimitType":
                            // The index is narrowed to short for IgnoreLimitType. A missing
                            // selection stores -1.
                            controller.PrimeSettings.IgnoreLimitType = (short)comboBoxIgnoreLimitType.SelectedIndex;
                            break;
                        case "comboBoxPaymentLagUnit":
                            // Unit and basis come from form properties, not from SelectedIndex
                            // here. They overwrite the same settings that the delay control block
                            // writes.
                            controller.PrimeSettings.PaymentLagUnit = PaymentLagUnitComboboxIndexAsString;
                            break;
                        case "comboBoxPaymentLagBasis":
                            controller.PrimeSettings.PaymentLagBasis = PaymentLagBasisComboboxIndexAsString;
                            break;
                    }
                }

                if (sender is UltraDateTimeEditor dateTimeEditor)
                {
                    switch (dateTimeEditor.Name)
                    {
                        case "ultraDateTimeEditorAutoMailTime":
                            // Only the hour and minute are kept. An editor showing 07:45:30 stores
                            // hour 7 and minute 45, and its date and seconds are dropped.
                            controller.PrimeSettings.MailStartHour = ultraDateTimeEditorAutoMailTime.DateTime.Hour;
                            controller.PrimeSettings.MailStartMinute = ultraDateTimeEditorAutoMailTime.DateTime.Minute;
                            break;
                        case "ultraDateTimeEditorFillTimeLimit":
                            // Unlike the mail time, the full DateTime is stored, date part
                            // included.
                            controller.PrimeSettings.FillTimeLimit = ultraDateTimeEditorFillTimeLimit.DateTime;
                            break;
                    }
                }

                // From here the code runs on every call that passed the isUpdating check, whatever
                // control raised it. The lower bound of both delay editors is set to 0 again on
                // each call.
                ultraNumericEditorComeDefault.MinValue = 0;
                ultraNumericEditorLeaveDefault.MinValue = 0;
                // The current delays are read before the editors are zeroed. These unboxing casts
                // need a non-null int in each editor, otherwise they throw into the catch.
                var comeDefault = (int)ultraNumericEditorComeDefault.Value;
                var leaveDefault = (int)ultraNumericEditorLeaveDefault.Value;
                isUpdating = true;
                // Both values are set to 0 before the new MaxValue is applied. A lower maximum may
                // otherwise be rejected or clamped by the editor while the current value is above
                // it. isUpdating stops these writes from re-entering this method.
                ultraNumericEditorComeDefault.Value = 0;
                ultraNumericEditorLeaveDefault.Value = 0;
                // The flag is cleared before the comparisons, since no editor values change
                // between here and the restore further down.
                isUpdating = false;

                // If the arrival delay is 45 and the maximum is lowered to 30, comeDefault becomes
                // 30 and 30 is written to FirstCreatedBookingCreatesComeDelay. A delay of 20 under
                // a maximum of 30 stays 20, and the setting is not written here. A delay equal to
                // the maximum is not changed.
                if (comeDefault > (int)ultraNumericEditorComeDefaultMax.Value)
                {
                    comeDefault = (int)ultraNumericEditorComeDefaultMax.Value;
                    controller.PrimeWebSettings.FirstCreatedBookingCreatesComeDelay = comeDefault;
                }
                // The departure delay is clamped the same way against LeaveDefaultMax and written
                // to FinishDayCreatesLeaveDelay only when it changes.
                if (leaveDefault > (int)ultraNumericEditorLeaveDefaultMax.Value)
                {
                    leaveDefault = (int)ultraNumericEditorLeaveDefaultMax.Value;
                    controller.PrimeWebSettings.FinishDayCreatesLeaveDelay = leaveDefault;
                }

                // The new bounds come from the maximum editors' current values. Raising a maximum
                // widens the range without changing the stored delays.
                ultraNumericEditorComeDefault.MaxValue = (int)ultraNumericEditorComeDefaultMax.Value;
                ultraNumericEditorLeaveDefault.MaxValue = (int)ultraNumericEditorLeaveDefaultMax.Value;

                // Both alarm limit editors are capped at 365 here on every call, after their
                // values have been written to the settings for this event.
                ultraNumericEditorFinishAlarmLimit.MaxValue = 365;
                ultraNumericEditorEditAlarmLimit.MaxValue = 365;

                // The clamped values are restored with isUpdating set, so the editors show them
                // but no change event runs. A clamped value has already been written to its
                // stored setting above.
                isUpdating = true;
                // comeDefault and leaveDefault are now no larger than the MaxValue just set, so
                // the restored values fit the new ranges.
                ultraNumericEditorComeDefault.Value = comeDefault;
                ultraNumericEditorLeaveDefault.Value = leaveDefault;
                isUpdating = false;

                // These run last, after every settings write and editor range change of this call.
                // They do not run when the handler returns early or when an earlier step throws.
                RefreshControlStates();
                UpdateDateLabels();
            }
            catch (Exception ex)
            {
                // Any exception from the try is passed to Globals.HandleException with an empty
                // string and false. Whatever that call does, nothing after the failing step in
                // this handler runs.
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
