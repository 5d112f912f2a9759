/*
 * Loads the application settings, web settings, accounting settings, the three number ranges and,
 * optionally, the company divisions from services. It keeps an editable copy and a snapshot of
 * each and writes them back. CreateController fetches everything and builds the snapshots. Callers
 * then edit the public objects, and HasChanges compares them with the snapshots property by
 * property. SaveSettings sends the edited data in one main update followed by a web settings
 * update, and then makes the sent values the new snapshots. Divisions carry their own state,
 * deletions wait in a separate list until a save succeeds, and the remaining methods pass
 * arguments on to the mail and SharePoint services.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Controller
{
    /// <summary>
    /// Controller (MVC) for the master data persistence service
    /// Usage: Use the static method to create a new instance
    /// </summary>
    public class PrimeSettingsController
    {
        /// <summary>
        /// The original fields hold the values as loaded or last saved. HasChanges compares against
        /// them, and a successful SaveSettings replaces them.
        /// </summary>
        private PrimeSettings primeSettings;
        /// <summary>
        /// Snapshot of the application settings. CreateController builds it from its own fetch, and
        /// a successful SaveSettings rebuilds it from the data that was just sent. Nothing else in
        /// this class writes it, so it is the reference for every prime settings check in
        /// HasChanges.
        /// </summary>
        private PrimeSettings originalPrimeSettings;
        /// <summary>
        /// Editable web settings, exposed through PrimeWebSettings. CreateController builds them
        /// from the default web settings returned by the service. SaveSettings writes their Data
        /// and then calls AcceptChanges on them.
        /// </summary>
        private WebSettings primeWebSettings;
        /// <summary>
        /// Snapshot of the web settings. It always wraps a clone of the web settings data, both at
        /// load and after each successful save, so edits made through PrimeWebSettings cannot reach
        /// it.
        /// </summary>
        private WebSettings originalPrimeWebSettings;

        /// <summary>
        /// Snapshot of the accounting settings. HasChanges compares AccountingSettings with it
        /// through Equals, so anything that Equals treats as equal is not reported as a change.
        /// After a successful save it wraps a clone of the accounting data that was just sent.
        /// </summary>
        private AccountingSettings originalAccountingSettings;

        /// <summary>
        /// Gets or sets  service client
        /// </summary>
        protected IPrimeSettingsService SettingsService
        {
            // Set by the constructor, which rejects null, so the methods here call it without a
            // check. It supplies every load in CreateController and UpdateNumberDetails as well as
            // the main update in SaveSettings.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets mail service client
        /// </summary>
        protected IMailService MailService
        {
            // Only SendMissingTimeEntries uses it. The constructor accepts null here, so a mail
            // service has to be given at creation before that method can be called.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets company division service client
        /// </summary>
        protected ICompanyDivisionService CompanyDivsionService
        {
            // Read only by CreateController, and only when division handling is on, to fetch all
            // divisions. In that case it must not be null.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets shareoint service client
        /// </summary>
        protected ISharePointService SharePointService
        {
            // Used only by TestSharePointLogin and SyncSharePointCategories. It has to be given at
            // creation before either of them is called, because the constructor accepts null.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to load or save CompanyDivisions
        /// </summary>
        protected bool HandleCompaynDivisions
        {
            // Decides whether CreateController loads the divisions. It also decides whether
            // SaveSettings builds the division batch and resets the division states. When it is
            // true, CompanyDivsions and DeletedCompanyDivsions must not be null at save time.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets company divisions
        /// </summary>
        public BindingList<CompanyDivision> CompanyDivsions
        {
            // Each entry wraps one CompanyDivisionData from the service. HasChanges treats any
            // entry whose State is not Unchanged as a change, while SaveSettings sends only
            // entries in state New or Modifed. Replacing the list through the setter changes what
            // both of them look at.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the deleted company divisions
        /// </summary>
        public List<CompanyDivisionData> DeletedCompanyDivsions
        {
            // SaveSettings reads deletions only from this list, so a division that is to be
            // deleted has to be added here. While the list has entries, HasChanges reports a
            // change, and it is cleared only after a successful save.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the customer number details data
        /// </summary>
        public CustomerNumberDetailsData CustomerNumberDetailsData
        {
            // Editable customer number range, replaced together with its snapshot whenever
            // UpdateNumberDetails runs. SaveSettings may overwrite its CurrentIndex before sending
            // it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the original customer number details data
        /// </summary>
        public CustomerNumberDetailsData OriginalCustomerNumberDetailsData
        {
            // Snapshot that the customer range checks compare against. It is used both in
            // HasChanges and when SaveSettings decides whether the range restarts, so setting it
            // from outside changes both results.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the project number details data
        /// </summary>
        public ProjectNumberDetailsData ProjectNumberDetailsData
        {
            // Editable project number range. As with the customer range, SaveSettings resets its
            // CurrentIndex to StartIndex when StartIndex differs from the snapshot.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the original project number details data
        /// </summary>
        public ProjectNumberDetailsData OriginalProjectNumberDetailsData
        {
            // Snapshot for the project range. After each successful save it is replaced by a clone
            // of the edited data, taken after any CurrentIndex reset.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the employee number details data
        /// </summary>
        public EmployeeNumberDetailsData EmployeeNumberDetailsData
        {
            // Editable employee number range. It is handled the same way as the customer and
            // project ranges in HasChanges and SaveSettings.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the original employee number details data
        /// </summary>
        public EmployeeNumberDetailsData OriginalEmployeeNumberDetailsData
        {
            // Snapshot for the employee range. It is a clone, so edits to
            // EmployeeNumberDetailsData do not reach it until a successful save copies them over.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether prime settings have been save
        /// </summary>
        public bool HasSaved
        {
            // Written only by a successful SaveSettings, with the value HasChanges had before that
            // save. For example, a save after editing UseTeams sets it to true. A second save with
            // no further edits also succeeds and sets it back to false. A failed save leaves it as
            // it was.
            get;
            set;
        }

        /// <summary>
        /// Filled once by CreateController from the archive settings service: the current limit
        /// when there is one, otherwise DateTime.MinValue. Nothing in this class reads it back or
        /// saves it.
        /// </summary>
        public DateTime ArchiveLimit { get; set; }

        /// <summary>
        /// Gets the current PrimeSettings
        /// </summary>
        public PrimeSettings PrimeSettings
        {
            get
            {
                return primeSettings;
            }

            set
            { 
                // Replacing the object does not touch the snapshot. HasChanges then compares the
                // new object with the settings as loaded or last saved, and SaveSettings sends the
                // new object's data.
                primeSettings = value;
            }
        }

        /// <summary>
        /// Gets the current AccountingSettings
        /// </summary>
        public AccountingSettings AccountingSettings { get; private set; }

        /// <summary>
        /// Gets the current WebSettings
        /// </summary>
        public WebSettings PrimeWebSettings
        {
            get
            { 
                return primeWebSettings;
            }

            set
            { 
                // As with PrimeSettings, the snapshot stays as it is, and SaveSettings later
                // writes the Data of whatever object was set here.
                primeWebSettings = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether there ar chages wich are not saved
        /// </summary>
        public bool HasChanges
        {
            // Compares every edited value with its snapshot and stops at the first difference. It
            // needs the controller as built by CreateController, because the settings, web
            // settings, accounting settings and the three number details must not be null.
            // CompanyDivsions is null when divisions are not handled, so that check is skipped
            // then.
            get
            {
                // The division check comes first and returns at the first entry that is not in
                // state Unchanged. A single edited, added or otherwise changed division is
                // therefore enough.
                if (CompanyDivsions != null)
                {
                    foreach (CompanyDivision divsion in CompanyDivsions)
                    {
                        if (divsion.State != EntityState.Unchanged)
                        {
                            return true;
                        }
                    }
                }

                // primeSettings and PrimeSettings read the same field, as do primeWebSettings and
                // PrimeWebSettings, so checks written with either name compare the same objects.
                // Every check below is a plain inequality between one edited property and the
                // matching snapshot property.
                if (primeSettings.UseSharePoint != originalPrimeSettings.UseSharePoint)
                {
                    return true;
                }

                if (primeSettings.SharePointUrl != originalPrimeSettings.SharePointUrl)
                {
                    return true;
                }

                if (primeSettings.SharePointLogin != originalPrimeSettings.SharePointLogin)
                {
                    return true;
                }

                if (primeSettings.SharePointPassword != originalPrimeSettings.SharePointPassword)
                {
                    return true;
                }

                // web settings
                if (PrimeWebSettings.ShowErrorToolTips != originalPrimeWebSettings.ShowErrorToolTips)
                {
                    return true;
                }

                // Checks on the two settings objects are interleaved, and each one reads its
                // snapshot from the same kind of object as its edited value. Moving a check
                // therefore does not change the result, only how soon the getter returns.
                if (PrimeWebSettings.ShowAbsenceCreateRestQuestion != originalPrimeWebSettings.ShowAbsenceCreateRestQuestion)
                {
                    return true;
                }

                if (PrimeWebSettings.AbsenceCreateRestAnswer != originalPrimeWebSettings.AbsenceCreateRestAnswer)
                {
                    return true;
                }

                if (PrimeWebSettings.ShowTaskInfoIfPossible != originalPrimeWebSettings.ShowTaskInfoIfPossible)
                {
                    return true;
                }

                if (PrimeWebSettings.CanPrint != originalPrimeWebSettings.CanPrint)
                {
                    return true;
                }

                if (PrimeWebSettings.CanCustomPrint != originalPrimeWebSettings.CanCustomPrint)
                {
                    return true;
                }

                if (PrimeWebSettings.CanSeeSharePoint != originalPrimeWebSettings.CanSeeSharePoint)
                {
                    return true;
                }

                if (PrimeWebSettings.ShowHoverOnActive != originalPrimeWebSettings.ShowHoverOnActive)
                {
                    return true;
                }

                if (PrimeWebSettings.ShowHoverOnMouseOver != originalPrimeWebSettings.ShowHoverOnMouseOver)
                {
                    return true;
                }

                // A setting that has no check in this getter can be edited without HasChanges
                // noticing, although SaveSettings still sends it with the rest of the data. A new
                // setting needs its own check here for its changes to be reported.
                if (PrimeSettings.CanChangePassword != originalPrimeSettings.CanChangePassword)
                {
                    return true;
                }

                if (PrimeSettings.CanSendForgotPassword != originalPrimeSettings.CanSendForgotPassword)
                {
                    return true;
                }

                if (PrimeWebSettings.CanHideFullPercentWarning != originalPrimeWebSettings.CanHideFullPercentWarning)
                {
                    return true;
                }

                if (PrimeWebSettings.CanHideOverBookedWarning != originalPrimeWebSettings.CanHideOverBookedWarning)
                {
                    return true;
                }

                // The days value and the flag for editing time records are compared separately, so
                // a change to either one counts even when the other stays the same.
                if (PrimeSettings.EditTimeRecordsOnlyThisMonthIncludeDays != originalPrimeSettings.EditTimeRecordsOnlyThisMonthIncludeDays)
                {
                    return true;
                }

                if (PrimeSettings.EditTimeRecordsOnlyThisMonth != originalPrimeSettings.EditTimeRecordsOnlyThisMonth)
                {
                    return true;
                }

                if (PrimeWebSettings.CanHideHadRunningTimerWarning != originalPrimeWebSettings.CanHideHadRunningTimerWarning)
                {
                    return true;
                }

                if (PrimeWebSettings.CanHideSplitOldRunningTimerQuestion != originalPrimeWebSettings.CanHideSplitOldRunningTimerQuestion)
                {
                    return true;
                }

                if (PrimeWebSettings.CanFinishDaysWithoutBookings != originalPrimeWebSettings.CanFinishDaysWithoutBookings)
                {
                    return true;
                }

                // Stored answers to questions are compared as well as the flags that show those
                // questions, so changing only a remembered answer is still reported.
                if (PrimeWebSettings.DayFinishWithoutBookingAnswer != originalPrimeWebSettings.DayFinishWithoutBookingAnswer)
                {
                    return true;
                }

                if (PrimeWebSettings.ShowValueToolTips != originalPrimeWebSettings.ShowValueToolTips)
                {
                    return true;
                }

                if (PrimeWebSettings.ShowHelpToolTips != originalPrimeWebSettings.ShowHelpToolTips)
                {
                    return true;
                }

                if (PrimeWebSettings.ShowTimeToComplete != originalPrimeWebSettings.ShowTimeToComplete)
                {
                    return true;
                }

                // booking questions
                if (PrimeWebSettings.BookingKeepTimerRunningAnswer != originalPrimeWebSettings.BookingKeepTimerRunningAnswer)
                {
                    return true;
                }

                // The remembered booking answers are compared one by one. Changing any of them
                // makes the settings dirty even if no booking flag changed.
                if (PrimeWebSettings.BookingSplitOldRunningTimerAnswer != originalPrimeWebSettings.BookingSplitOldRunningTimerAnswer)
                {
                    return true;
                }

                if (PrimeWebSettings.BookingCreateForTodayAnswer != originalPrimeWebSettings.BookingCreateForTodayAnswer)
                {
                    return true;
                }

                // web 

                if (PrimeWebSettings.StartTimerForNewBookingWithAssignment != originalPrimeWebSettings.StartTimerForNewBookingWithAssignment)
                {
                    return true;
                }

                // prime
                if (PrimeSettings.IgnoreLimitType != originalPrimeSettings.IgnoreLimitType)
                {
                    return true;
                }

                // prime
                if (PrimeSettings.IgnoreLimitValue != originalPrimeSettings.IgnoreLimitValue)
                {
                    return true;
                }

                // web
                if (PrimeWebSettings.StartTimerForNewBooking != originalPrimeWebSettings.StartTimerForNewBooking)
                {
                    return true;
                }

                // web
                if (PrimeWebSettings.StartTimerForNewSplitBooking != originalPrimeWebSettings.StartTimerForNewSplitBooking)
                {
                    return true;
                }

                // web settings
                if (PrimeWebSettings.CanUseTimer != originalPrimeWebSettings.CanUseTimer)
                {
                    return true;
                }

                // From/to and break options of the web settings follow. Each is compared on its
                // own, and nothing here checks that the combination of values is consistent.
                if (PrimeWebSettings.CanUseFromTo != originalPrimeWebSettings.CanUseFromTo)
                {
                    return true;
                }

                if (PrimeWebSettings.UseFromTo != originalPrimeWebSettings.UseFromTo)
                {
                    return true;
                }

                if (PrimeWebSettings.JumpOverFromTo != originalPrimeWebSettings.JumpOverFromTo)
                {
                    return true;
                }

                if (PrimeWebSettings.UseBreak != originalPrimeWebSettings.UseBreak)
                {
                    return true;
                }

                if (PrimeWebSettings.ComeLeaveDefaultBreak != originalPrimeWebSettings.ComeLeaveDefaultBreak)
                {
                    return true;
                }

                if (PrimeWebSettings.FirstCreatedBookingCreatesComeDelay != originalPrimeWebSettings.FirstCreatedBookingCreatesComeDelay)
                {
                    return true;
                }

                if (PrimeWebSettings.FinishDayCreatesLeaveDelay != originalPrimeWebSettings.FinishDayCreatesLeaveDelay)
                {
                    return true;
                }

                if (PrimeWebSettings.Language != originalPrimeWebSettings.Language)
                {
                    return true;
                }

                if (PrimeWebSettings.ShowToolTips != originalPrimeWebSettings.ShowToolTips)
                {
                    return true;
                }

                if (PrimeWebSettings.ForceComeLeave != originalPrimeWebSettings.ForceComeLeave)
                {
                    return true;
                }

                if (PrimeSettings.UseAutoNumbers != originalPrimeSettings.UseAutoNumbers)
                {
                    return true;
                }

                if (PrimeSettings.UseRessources != originalPrimeSettings.UseRessources)
                {
                    return true;
                }

                // UseComeLeave exists on both the prime settings and the web settings. Both are
                // compared, each against its own snapshot, so changing either one counts.
                if (PrimeSettings.UseComeLeave != originalPrimeSettings.UseComeLeave)
                {
                    return true;
                }

                if (PrimeSettings.CanWebAutoLogin != originalPrimeSettings.CanWebAutoLogin)
                {
                    return true;
                }

                if (PrimeSettings.CanRememberCredentials != originalPrimeSettings.CanRememberCredentials)
                {
                    return true;
                }

                if (PrimeWebSettings.ForceFromTo != originalPrimeWebSettings.ForceFromTo)
                {
                    return true;
                }

                if (PrimeWebSettings.UseComeLeave != originalPrimeWebSettings.UseComeLeave)
                {
                    return true;
                }

                // The come and leave default maxima are compared as stored values, so a change of
                // any size counts.
                if (PrimeWebSettings.LeaveDefaultMax != originalPrimeWebSettings.LeaveDefaultMax)
                {
                    return true;
                }

                if (PrimeWebSettings.ComeDefaultMax != originalPrimeWebSettings.ComeDefaultMax)
                {
                    return true;
                }

                if (PrimeWebSettings.UseComeLeaveAutoSettings != originalPrimeWebSettings.UseComeLeaveAutoSettings)
                {
                    return true;
                }

                if (PrimeWebSettings.UseTimer != originalPrimeWebSettings.UseTimer)
                {
                    return true;
                }

                if (PrimeWebSettings.ShowTimeToComplete != originalPrimeWebSettings.ShowTimeToComplete)
                {
                    return true;
                }

                // Only StartIndex and PadCharIndex of each number range are compared. CurrentIndex
                // is not, so a range whose CurrentIndex alone differs reports no change here.
                // SaveSettings sets CurrentIndex itself when StartIndex has changed.
                if (CustomerNumberDetailsData.StartIndex != OriginalCustomerNumberDetailsData.StartIndex)
                {
                    return true;
                }

                if (CustomerNumberDetailsData.PadCharIndex != OriginalCustomerNumberDetailsData.PadCharIndex)
                {
                    return true;
                }

                if (PrimeSettings.FillTimeLimit != originalPrimeSettings.FillTimeLimit)
                {
                    return true;
                }

                if (PrimeSettings.AllowFillTime != originalPrimeSettings.AllowFillTime)
                {
                    return true;
                }

                if (PrimeSettings.SendEditWarning != originalPrimeSettings.SendEditWarning)
                {
                    return true;
                }

                if (primeSettings.UseActiveDirectorySync != originalPrimeSettings.UseActiveDirectorySync)
                {
                    return true;
                }

                // These accounting values live in the prime settings object. The separate
                // AccountingSettings object is checked at the end through Equals.
                if (primeSettings.GlobalEditableAccountingStates != originalPrimeSettings.GlobalEditableAccountingStates)
                {
                    return true;
                }

                if (primeSettings.GlobalVisibleAccountingStates != originalPrimeSettings.GlobalVisibleAccountingStates)
                {
                    return true;
                }

                if (primeSettings.GlobalAccountingShowIsService != originalPrimeSettings.GlobalAccountingShowIsService)
                {
                    return true;
                }

                if (primeSettings.DayTimeWarningLimit != originalPrimeSettings.DayTimeWarningLimit)
                {
                    return true;
                }

                if (primeSettings.ShowTimeWarning != originalPrimeSettings.ShowTimeWarning)
                {
                    return true;
                }

                if (primeSettings.IsAccountableDefaultCustomer != originalPrimeSettings.IsAccountableDefaultCustomer)
                {
                    return true;
                }

                if (primeSettings.IsAccountableDefaultIntern != originalPrimeSettings.IsAccountableDefaultIntern)
                {
                    return true;
                }

                if (primeSettings.IsAccountableDefaultProduct != originalPrimeSettings.IsAccountableDefaultProduct)
                {
                    return true;
                }

                if (primeSettings.GlobalAccountingEditIsService != originalPrimeSettings.GlobalAccountingEditIsService)
                {
                    return true;
                }

                if (primeSettings.UseAccounting != originalPrimeSettings.UseAccounting)
                {
                    return true;
                }

                if (primeSettings.ShowOnlyFinishedDaysInAccounting != originalPrimeSettings.ShowOnlyFinishedDaysInAccounting)
                {
                    return true;
                }

                if (primeSettings.UseImpersonation != originalPrimeSettings.UseImpersonation)
                {
                    return true;
                }

                if (primeSettings.UseAccounting != originalPrimeSettings.UseAccounting)
                {
                    return true;
                }

                if (primeSettings.UseGasDayStats != originalPrimeSettings.UseGasDayStats)
                {
                    return true;
                }

                // Each employee free field has a visibility flag and a value, and both are
                // compared. Renaming a hidden field therefore still counts as a change.
                if (primeSettings.ShowEmployeeFreeField1 != originalPrimeSettings.ShowEmployeeFreeField1)
                {
                    return true;
                }

                if (primeSettings.EmployeeFreeField1 != originalPrimeSettings.EmployeeFreeField1)
                {
                    return true;
                }

                if (primeSettings.ShowEmployeeFreeField2 != originalPrimeSettings.ShowEmployeeFreeField2)
                {
                    return true;
                }

                if (primeSettings.EmployeeFreeField2 != originalPrimeSettings.EmployeeFreeField2)
                {
                    return true;
                }

                if (primeSettings.ShowEmployeeFreeField3 != originalPrimeSettings.ShowEmployeeFreeField3)
                {
                    return true;
                }

                if (primeSettings.EmployeeFreeField3 != originalPrimeSettings.EmployeeFreeField3)
                {
                    return true;
                }

                if (primeSettings.ShowEmployeeFreeField4 != originalPrimeSettings.ShowEmployeeFreeField4)
                {
                    return true;
                }

                if (primeSettings.EmployeeFreeField4 != originalPrimeSettings.EmployeeFreeField4)
                {
                    return true;
                }

                if (primeSettings.ShowEmployeeFreeField5 != originalPrimeSettings.ShowEmployeeFreeField5)
                {
                    return true;
                }

                if (primeSettings.EmployeeFreeField5 != originalPrimeSettings.EmployeeFreeField5)
                {
                    return true;
                }

                if (primeSettings.AllowAbsenceRequestsForPast != originalPrimeSettings.AllowAbsenceRequestsForPast)
                {
                    return true;
                }

                if (PrimeSettings.AutoSetProjectAssignments != originalPrimeSettings.AutoSetProjectAssignments)
                {
                    return true;
                }

                if (PrimeSettings.UseTravelCosts != originalPrimeSettings.UseTravelCosts)
                {
                    return true;
                }

                if (PrimeSettings.UseTravelCostsExport != originalPrimeSettings.UseTravelCostsExport)
                {
                    return true;
                }

                if (PrimeSettings.SendDailyMails != originalPrimeSettings.SendDailyMails)
                {
                    return true;
                }

                if (PrimeWebSettings.MergeLanguageAnswer != originalPrimeWebSettings.MergeLanguageAnswer)
                {
                    return true;
                }

                if (PrimeSettings.HyphenCustomerProjectNumbers != originalPrimeSettings.HyphenCustomerProjectNumbers)
                {
                    return true;
                }

                if (PrimeSettings.ProjectNumberBeforeCustomerNumber != originalPrimeSettings.ProjectNumberBeforeCustomerNumber)
                {
                    return true;
                }

                // The auto numbering flags are read from the prime settings. The ranges they
                // belong to are compared from the number details objects, not from the prime
                // settings.
                if (PrimeSettings.UseAutoIncreasingCustomerNumbers != originalPrimeSettings.UseAutoIncreasingCustomerNumbers)
                {
                    return true;
                }

                if (PrimeSettings.AutoIncreasedCustomerNumberIsEditable != originalPrimeSettings.AutoIncreasedCustomerNumberIsEditable)
                {
                    return true;
                }

                if (ProjectNumberDetailsData.StartIndex != OriginalProjectNumberDetailsData.StartIndex)
                {
                    return true;
                }

                if (ProjectNumberDetailsData.PadCharIndex != OriginalProjectNumberDetailsData.PadCharIndex)
                {
                    return true;
                }

                if (PrimeSettings.UseAutoIncreasingProjectNumbers != originalPrimeSettings.UseAutoIncreasingProjectNumbers)
                {
                    return true;
                }

                if (PrimeSettings.AutoIncreasedProjectNumberIsEditable != originalPrimeSettings.AutoIncreasedProjectNumberIsEditable)
                {
                    return true;
                }

                if (EmployeeNumberDetailsData.StartIndex != OriginalEmployeeNumberDetailsData.StartIndex)
                {
                    return true;
                }

                if (EmployeeNumberDetailsData.PadCharIndex != OriginalEmployeeNumberDetailsData.PadCharIndex)
                {
                    return true;
                }

                if (PrimeSettings.UseAutoIncreasingEmployeeNumbers != originalPrimeSettings.UseAutoIncreasingEmployeeNumbers)
                {
                    return true;
                }

                if (PrimeSettings.AutoIncreasedEmployeeNumberIsEditable != originalPrimeSettings.AutoIncreasedEmployeeNumberIsEditable)
                {
                    return true;
                }

                // A pending deletion counts as a change even when no remaining division is
                // modified.
                if (DeletedCompanyDivsions != null && DeletedCompanyDivsions.Count > 0)
                {
                    return true;
                }

                // The mail time is split into hour and minute and each part is compared. For
                // example, moving the daily mail from 8:00 to 8:30 leaves MailStartHour equal, and
                // the MailStartMinute check below catches it.
                if (originalPrimeSettings.MailStartHour != PrimeSettings.MailStartHour)
                {
                    return true;
                }

                if (originalPrimeSettings.MailStartMinute != PrimeSettings.MailStartMinute)
                {
                    return true;
                }

                if (originalPrimeSettings.MailingDays != PrimeSettings.MailingDays)
                {
                    return true;
                }

                if (originalPrimeSettings.SendFinishWarning != PrimeSettings.SendFinishWarning)
                {
                    return true;
                }

                // Working time values such as hours per day and days per week are compared
                // exactly, so any difference returns true, however small.
                if (originalPrimeSettings.HoursPerDay != primeSettings.HoursPerDay)
                {
                    return true;
                }

                if (originalPrimeSettings.DaysPerWeek != primeSettings.DaysPerWeek)
                {
                    return true;
                }

                if (originalPrimeSettings.DayRollover != primeSettings.DayRollover)
                {
                    return true;
                }

                if (originalPrimeSettings.FinishAlarmLimit != primeSettings.FinishAlarmLimit)
                {
                    return true;
                }

                if (originalPrimeSettings.AlarmEmployee != primeSettings.AlarmEmployee)
                {
                    return true;
                }

                // Days, weeks and months of the booking window are compared separately, so a
                // change to any one of the three counts.
                if (originalPrimeSettings.BookingDays != primeSettings.BookingDays)
                {
                    return true;
                }

                if (originalPrimeSettings.BookingMonths != primeSettings.BookingMonths)
                {
                    return true;
                }

                if (originalPrimeSettings.BookingWeeks != primeSettings.BookingWeeks)
                {
                    return true;
                }

                if (originalPrimeSettings.FinishDaysState != primeSettings.FinishDaysState)
                {
                    return true;
                }

                if (originalPrimeSettings.BookingDaysState != primeSettings.BookingDaysState)
                {
                    return true;
                }

                if (originalPrimeSettings.FinishedDays != primeSettings.FinishedDays)
                {
                    return true;
                }

                if (originalPrimeSettings.EditAlarmLimit != primeSettings.EditAlarmLimit)
                {
                    return true;
                }

                if (originalPrimeSettings.ProjectExceeded != primeSettings.ProjectExceeded)
                {
                    return true;
                }

                if (originalPrimeSettings.AlternatePayScaleDescription != primeSettings.AlternatePayScaleDescription)
                {
                    return true;
                }

                if (originalPrimeSettings.ProjectDifference != primeSettings.ProjectDifference)
                {
                    return true;
                }

                if (originalPrimeSettings.PaymentLagValue != primeSettings.PaymentLagValue)
                {
                    return true;
                }

                if (originalPrimeSettings.PaymentLagUnit != primeSettings.PaymentLagUnit)
                {
                    return true;
                }

                if (originalPrimeSettings.PaymentLagBasis != primeSettings.PaymentLagBasis)
                {
                    return true;
                }

                // The recipient addresses for each kind of notification are compared one by one.
                // The result only says that some value differs, not which one.
                if (originalPrimeSettings.AbsenceRequestMail != primeSettings.AbsenceRequestMail)
                {
                    return true;
                }

                if (originalPrimeSettings.BookingChangeAccountStateLimit != primeSettings.BookingChangeAccountStateLimit)
                {
                    return true;
                }

                if (originalPrimeSettings.BookingChangeAccountStateEmail != primeSettings.BookingChangeAccountStateEmail)
                {
                    return true;
                }

                if (originalPrimeSettings.EmployeeChangeRecipient != primeSettings.EmployeeChangeRecipient)
                {
                    return true;
                }

                if (originalPrimeSettings.FinishRequestMail != primeSettings.FinishRequestMail)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailAlarm != primeSettings.EmailAlarm)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailTimeExceeded != primeSettings.EmailTimeExceeded)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailTimeLack != primeSettings.EmailTimeLack)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailEdit != primeSettings.EmailEdit)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailAdmin != primeSettings.EmailAdmin)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailMilestone != primeSettings.EmailMilestone)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailNewProject != primeSettings.EmailNewProject)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailNewCustomer != primeSettings.EmailNewCustomer)
                {
                    return true;
                }

                if (originalPrimeSettings.MailArchive != primeSettings.MailArchive)
                {
                    return true;
                }

                // Mail server connection values, including user and password, are compared like
                // any other setting and make the settings dirty.
                if (originalPrimeSettings.MailServer != primeSettings.MailServer)
                {
                    return true;
                }

                if (originalPrimeSettings.MailServerPort != primeSettings.MailServerPort)
                {
                    return true;
                }

                if (originalPrimeSettings.MailFrom != primeSettings.MailFrom)
                {
                    return true;
                }

                if (originalPrimeSettings.MailUser != primeSettings.MailUser)
                {
                    return true;
                }

                if (originalPrimeSettings.MailPassword != primeSettings.MailPassword)
                {
                    return true;
                }

                if (originalPrimeSettings.UseCompanyDivisions != primeSettings.UseCompanyDivisions)
                {
                    return true;
                }

                if (originalPrimeSettings.MailAsHtml != primeSettings.MailAsHtml)
                {
                    return true;
                }

                if (originalPrimeSettings.MailServerEnableSsl != primeSettings.MailServerEnableSsl)
                {
                    return true;
                }

                if (originalPrimeSettings.EntryTariff != primeSettings.EntryTariff)
                {
                    return true;
                }

                if (originalPrimeSettings.EntryService != primeSettings.EntryService)
                {
                    return true;
                }

                // web
                if (originalPrimeWebSettings.ForceDescription != primeWebSettings.ForceDescription)
                {
                    return true;
                }

                if (originalPrimeSettings.EntryPercent != primeSettings.EntryPercent)
                {
                    return true;
                }

                if (originalPrimeSettings.WebCanRememberPassword != primeSettings.WebCanRememberPassword)
                {
                    return true;
                }

                if (originalPrimeSettings.WebAutoLogoff != primeSettings.WebAutoLogoff)
                {
                    return true;
                }

                if (originalPrimeSettings.UseTeams != primeSettings.UseTeams)
                {
                    return true;
                }

                if (originalPrimeSettings.UseAufgaben != primeSettings.UseAufgaben)
                {
                    return true;
                }
                
                if (originalPrimeSettings.WebProgressNecessity != primeSettings.WebProgressNecessity)
                {
                    return true;
                }
                
                if (originalPrimeSettings.WebProgress != primeSettings.WebProgress)
                {
                    return true;
                }

                // The maintenance flag and its text are compared separately, so editing only the
                // text while maintenance is off still counts as a change.
                if (originalPrimeSettings.IsMaintenance != primeSettings.IsMaintenance)
                {
                    return true;
                }

                if (originalPrimeSettings.MaintenanceText != primeSettings.MaintenanceText)
                {
                    return true;
                }

                // Each password policy value is compared by itself, so changing length, special
                // characters, duration or count each counts as a change.
                if (originalPrimeSettings.PwdLength != primeSettings.PwdLength)
                {
                    return true;
                }

                if (originalPrimeSettings.PwdSpecialChars != primeSettings.PwdSpecialChars)
                {
                    return true;
                }

                if (originalPrimeSettings.PwdDuration != primeSettings.PwdDuration)
                {
                    return true;
                }

                if (originalPrimeSettings.PwdCount != primeSettings.PwdCount)
                {
                    return true;
                }

                if (originalPrimeSettings.AutoLogin != primeSettings.AutoLogin)
                {
                    return true;
                }

                if (originalPrimeSettings.WithProducts != primeSettings.WithProducts)
                {
                    return true;
                }

                if (originalPrimeSettings.WithIntern != primeSettings.WithIntern)
                {
                    return true;
                }

                if (originalPrimeSettings.WithCategories != primeSettings.WithCategories)
                {
                    return true;
                }

                if (originalPrimeSettings.HoursDuty != primeSettings.HoursDuty)
                {
                    return true;
                }

                if (originalPrimeSettings.OrganisationBookable != primeSettings.OrganisationBookable)
                {
                    return true;
                }

                // The export options are plain values on the prime settings and follow the same
                // one-by-one comparison as the rest.
                if (originalPrimeSettings.ExcelMonth != primeSettings.ExcelMonth)
                {
                    return true;
                }

                if (originalPrimeSettings.ExcelYear != primeSettings.ExcelYear)
                {
                    return true;
                }

                if (originalPrimeSettings.ExcelPayments != primeSettings.ExcelPayments)
                {
                    return true;
                }

                if (originalPrimeSettings.ExcelActivities != primeSettings.ExcelActivities)
                {
                    return true;
                }

                if (originalPrimeSettings.ErrInfo != primeSettings.ErrInfo)
                {
                    return true;
                }

                // The overbooking warning defaults and their thresholds are compared separately,
                // so changing a threshold without touching its warning flag is still reported.
                if (originalPrimeSettings.WarnProjectOverBookedDefault != primeSettings.WarnProjectOverBookedDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.ProjectWarnThreshHoldDefault != primeSettings.ProjectWarnThreshHoldDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.TaskWarnThreshHoldDefault != primeSettings.TaskWarnThreshHoldDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.WarnTaskOverBookedDefault != primeSettings.WarnTaskOverBookedDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.DisableOverBookedDefault != primeSettings.DisableOverBookedDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.EmailInActiveDefault != primeSettings.EmailInActiveDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.ShowProjectDialogInitially != primeSettings.ShowProjectDialogInitially)
                {
                    return true;
                }

                if (originalPrimeSettings.DefaultConstraintType != primeSettings.DefaultConstraintType)
                {
                    return true;
                }

                if (originalPrimeSettings.EntryProcess != primeSettings.EntryProcess)
                {
                    return true;
                }

                if (originalPrimeSettings.BudgetProject != primeSettings.BudgetProject)
                {
                    return true;
                }

                if (originalPrimeSettings.TasksUseCostsPrize != primeSettings.TasksUseCostsPrize)
                {
                    return true;
                }

                if (originalPrimeSettings.TasksAutoCalc != primeSettings.TasksAutoCalc)
                {
                    return true;
                }

                if (originalPrimeSettings.TasksAutoCalcDefault != primeSettings.TasksAutoCalcDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.BudgetTasks != primeSettings.BudgetTasks)
                {
                    return true;
                }

                if (originalPrimeSettings.CpmDefault != primeSettings.CpmDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.ProjectBookable != primeSettings.ProjectBookable)
                {
                    return true;
                }

                if (originalPrimeSettings.ProjectBookableAlways != primeSettings.ProjectBookableAlways)
                {
                    return true;
                }

                if (originalPrimeSettings.ProjectBookableDefault != primeSettings.ProjectBookableDefault)
                {
                    return true;
                }

                if (originalPrimeSettings.Budgetinformation != primeSettings.Budgetinformation)
                {
                    return true;
                }

                // Each assignment option is compared on its own. Toggling one option and then
                // toggling it back leaves HasChanges false again, because only the current value
                // and the snapshot are compared.
                if (originalPrimeSettings.AssigmentsResponsible != primeSettings.AssigmentsResponsible)
                {
                    return true;
                }

                if (originalPrimeSettings.AssigmentsCosts != primeSettings.AssigmentsCosts)
                {
                    return true;
                }

                if (originalPrimeSettings.AssigmentsPrize != primeSettings.AssigmentsPrize)
                {
                    return true;
                }

                if (originalPrimeSettings.AssigmentsCostsPrizeResponsible != primeSettings.AssigmentsCostsPrizeResponsible)
                {
                    return true;
                }

                if (originalPrimeSettings.AssigmentsRemoveEmployee != primeSettings.AssigmentsRemoveEmployee)
                {
                    return true;
                }

                if (originalPrimeSettings.AssigmentsRemoveEmployeeResponsible != primeSettings.AssigmentsRemoveEmployeeResponsible)
                {
                    return true;
                }

                // web settings
                if (originalPrimeWebSettings.ShowProjectTaskInformations != primeWebSettings.ShowProjectTaskInformations)
                {
                    return true;
                }

                // These web display flags are compared against the web snapshot, which is rebuilt
                // from a clone after each successful save.
                if (originalPrimeWebSettings.ShowProjectInformations != primeWebSettings.ShowProjectInformations)
                {
                    return true;
                }

                if (originalPrimeWebSettings.ShowCustomerInformations != primeWebSettings.ShowCustomerInformations)
                {
                    return true;
                }

                // AccountingInformation.
                if (!this.AccountingSettings.Equals(originalAccountingSettings))
                {
                    return true;
                }

                // Reached only when the divisions, every listed property and the accounting
                // settings all match their snapshots and no deletion is pending.
                return false;
            }
        }

        public BindingList<AccountingStateSetting> AccountingData { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrimeSettingsController"/> controller.
        /// </summary>
        /// <param name="primeSettingsService">PrimeSettingsService</param>
        /// <param name="mailService">MailService</param>
        /// <param name="sharePointService">SharePoint</param>
        /// <param name="companyDivisionService">CompanyDivsionService</param>
        /// <param name="handleCompaynDivisions">Whether to lead or save company divisions</param>
        private PrimeSettingsController(IPrimeSettingsService primeSettingsService, IMailService mailService, ISharePointService sharePointService, ICompanyDivisionService companyDivisionService, bool handleCompaynDivisions)
        {
            // Only the settings service is required. The mail service is used only by
            // SendMissingTimeEntries, the SharePoint service only by the test and sync methods,
            // and the division service only when handleCompaynDivisions is true.
            if (primeSettingsService == null)
            {
                // Thrown before any property is set, so no controller exists without a settings
                // service.
                throw new ArgumentNullException("primeSettingsService");
            }

            this.CompanyDivsionService = companyDivisionService;
            // Stored as given. CreateController reads it to decide whether to load divisions, and
            // SaveSettings reads it again on every save.
            this.HandleCompaynDivisions = handleCompaynDivisions;
            this.SettingsService = primeSettingsService;
            this.MailService = mailService;
            this.SharePointService = sharePointService;
        }

        /// <summary>
        /// Updates the number details using service calls
        /// </summary>
        public void UpdateNumberDetails()
        {
            // Reloads all three ranges from the service and takes new snapshots. This discards
            // pending number range edits as far as HasChanges and SaveSettings are concerned. The
            // service has to return an object for each range, because Clone is called on it.
            this.CustomerNumberDetailsData = this.SettingsService.GetCustomerNumberData();
            // Each snapshot is a clone, so edits to the bound number details do not change the
            // values HasChanges and SaveSettings compare against.
            this.OriginalCustomerNumberDetailsData = (CustomerNumberDetailsData)this.CustomerNumberDetailsData.Clone();
            this.ProjectNumberDetailsData = this.SettingsService.GetProjectNumberData();
            this.OriginalProjectNumberDetailsData = (ProjectNumberDetailsData)this.ProjectNumberDetailsData.Clone();
            this.EmployeeNumberDetailsData = this.SettingsService.GetEmployeeNumberData();
            this.OriginalEmployeeNumberDetailsData = (EmployeeNumberDetailsData)this.EmployeeNumberDetailsData.Clone();
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PrimeSettingsController"/> controller with company divsions.
        /// </summary>
        /// <param name="primeSettingsService">PrimeSettingsService</param>
        /// <param name="mailService">MailService</param>
        /// <param name="sharePointService">SharePoint</param>
        /// <param name="companyDivisionService">CompanyDivisionService</param>
        /// <param name="handleCompaynDivisions">Whether to load and save company divisions</param>
        /// <param name="initializedArchiveService">Service to connect to archive settings</param>
        /// <returns>PrimeSettingsController</returns>
        public static PrimeSettingsController CreateController(IPrimeSettingsService primeSettingsService, IMailService mailService, ISharePointService sharePointService, ICompanyDivisionService companyDivisionService, bool handleCompaynDivisions, IArchiveSettingsService initializedArchiveService)
        {
            // The constructor is private, so this method is the only way to get a controller with
            // loaded data.
            PrimeSettingsController controller = new PrimeSettingsController(primeSettingsService, mailService, sharePointService, companyDivisionService, handleCompaynDivisions);

            // This first fetch becomes the snapshot. It is taken before the number details and
            // divisions are loaded, and the editable copy comes from a second fetch further down.
            PrimeSettingsData primeSettingsData = controller.SettingsService.GetPrimeSettings();

            // number details
            controller.UpdateNumberDetails();

            // Without division handling, CompanyDivsions and DeletedCompanyDivsions stay null.
            // SaveSettings does not touch them then and sends an empty division batch.
            if (handleCompaynDivisions)
            {
                // Needs a division service when the flag is true. Each fetched division is wrapped
                // in a CompanyDivision, and the deleted list starts empty.
                BinarySerializableList<CompanyDivisionData> divsionData = controller.CompanyDivsionService.GetAll();
                controller.CompanyDivsions = new BindingList<CompanyDivision>();
                controller.DeletedCompanyDivsions = new List<CompanyDivisionData>();
                foreach (CompanyDivisionData divisionData in divsionData)
                {
                    controller.CompanyDivsions.Add(new CompanyDivision(divisionData));
                }
            }

            // The snapshot and the editable copy are built from two separate fetches, so they
            // never share one data object. If they did, edits would show up in the snapshot too
            // and HasChanges would never see them.
            controller.originalPrimeSettings = new PrimeSettings(primeSettingsData);
            primeSettingsData = controller.SettingsService.GetPrimeSettings(); // for some reason Equal only works when this is called twice in Ut
            controller.primeSettings = new PrimeSettings(primeSettingsData);
            // The accounting settings come from a separate service call and may be null. The check
            // below handles that case before any wrapper is built.
            AccountingSettingsData accData = controller.SettingsService.GetAccountingSettings();
            // A missing accounting record is replaced by an empty one, so the Equals check in
            // HasChanges and GetInternalData in SaveSettings always have an object to work on.
            if (accData == null)
            {
                accData = new AccountingSettingsData();
            }

            controller.originalAccountingSettings = new AccountingSettings(accData);
            // The editable accounting settings wrap a clone, so editing them leaves the snapshot
            // built from accData unchanged.
            controller.AccountingSettings = new AccountingSettings((AccountingSettingsData)accData.Clone());
            // The archive service is called without a null check, so it has to be supplied even
            // though the controller keeps only the limit it returns.
            var archiveLimit = initializedArchiveService.ArchiveSettingsGet();
            // ArchiveLimit is DateTime.MinValue when the archive settings have no current limit.
            controller.ArchiveLimit = archiveLimit.Current.HasValue ? archiveLimit.Current.Value : DateTime.MinValue;
            // The web settings come from GetWebSettingsDefault. Unlike the prime settings, their
            // snapshot is a clone of this one fetch rather than a second fetch.
            WebSettingsData webSettingsData = controller.SettingsService.GetWebSettingsDefault();
            controller.primeWebSettings = new WebSettings(webSettingsData);
            // Same separation for the web settings: the snapshot gets a clone and the editable
            // copy keeps the fetched data.
            controller.originalPrimeWebSettings = new WebSettings((WebSettingsData)webSettingsData.Clone());
            // Every object that HasChanges reads is set at this point, and when division handling
            // is on, both division lists are set too.
            return controller;
        }

        /// <summary>
        /// Sends a request to the service which persists the current prime settings
        /// </summary>
        /// <param name="calledBy">Actor</param>
        /// <returns>true on success else false</returns>
        public bool SaveSettings(int calledBy)
        {
            // Read before the save because a successful save resets all snapshots, after which
            // HasChanges would be false. HasSaved then tells whether this save actually carried
            // changes.
            bool hasSaved = this.HasChanges;
            // The edited objects' data are taken before the number ranges are adjusted. After a
            // successful update these same data objects are used to rebuild the snapshots, so the
            // snapshots match what was sent.
            PrimeSettingsData primeData = this.primeSettings.GetInternalData();
            AccountingSettingsData accountingData = this.AccountingSettings.GetInternalData();
            // An empty batch is created even without division handling, so the service call always
            // receives a batch object.
            BatchUpdateRequestBinarySerializable<CompanyDivisionData> divisions = new BatchUpdateRequestBinarySerializable<CompanyDivisionData>();

            if (this.HandleCompaynDivisions)
            {
                foreach (CompanyDivision divsion in this.CompanyDivsions)
                {
                    // Clones are sent so the request does not share objects with the bound list.
                    // Unmodified divisions are not sent at all.
                    CompanyDivisionData divisionData = (CompanyDivisionData)divsion.GetInternalData().Clone();
                    // Divisions in state Unchanged, or in any state not listed, fall through the
                    // switch and are left out of the batch.
                    switch (divsion.State)
                    {
                        case EntityState.New:
                            divisions.NewObjects.Add(divisionData);
                            break;

                        case EntityState.Modifed:
                            divisions.ChangedObjects.Add(divisionData);
                            break;
                    }
                }

                // Deleted divisions are no longer in the bound list, so they are sent from their
                // own list.
                foreach (CompanyDivisionData divisionData in this.DeletedCompanyDivsions)
                {
                    divisions.DeletedObjects.Add((CompanyDivisionData)divisionData.Clone());
                }
            }

            // A changed start index restarts the number range: the current index jumps to the new
            // start, so the next number issued starts there. For example, moving the start from
            // 500 to 1000 sets the current index to 1000, whatever it was before.
            if (ProjectNumberDetailsData.StartIndex != OriginalProjectNumberDetailsData.StartIndex)
            {
                ProjectNumberDetailsData.CurrentIndex = ProjectNumberDetailsData.StartIndex;
            }

            if (CustomerNumberDetailsData.StartIndex != OriginalCustomerNumberDetailsData.StartIndex)
            {
                // Same rule for the customer range: a changed StartIndex overwrites CurrentIndex
                // before the data is sent.
                CustomerNumberDetailsData.CurrentIndex = CustomerNumberDetailsData.StartIndex;
            }

            if (EmployeeNumberDetailsData.StartIndex != OriginalEmployeeNumberDetailsData.StartIndex)
            {
                // Same rule for the employee range.
                EmployeeNumberDetailsData.CurrentIndex = EmployeeNumberDetailsData.StartIndex;
            }

            // The three flags tell the service which number ranges were restarted. They are
            // computed against the snapshots, which are only replaced after a successful update.
            // On failure nothing is reset, so HasChanges still reports the pending edits.
            if (this.SettingsService.UpdatePrimeSettings(calledBy, primeData, accountingData, divisions, ProjectNumberDetailsData, CustomerNumberDetailsData, EmployeeNumberDetailsData, ProjectNumberDetailsData.StartIndex != OriginalProjectNumberDetailsData.StartIndex, CustomerNumberDetailsData.StartIndex != OriginalCustomerNumberDetailsData.StartIndex, EmployeeNumberDetailsData.StartIndex != OriginalEmployeeNumberDetailsData.StartIndex))
            {
                // The snapshots are rebuilt from the data that was sent. The number range
                // snapshots are cloned after CurrentIndex was reset, so neither the next
                // HasChanges nor the next save sees a restart until StartIndex changes again.
                this.originalPrimeSettings = new PrimeSettings(primeData);
                this.originalAccountingSettings = new AccountingSettings((AccountingSettingsData)accountingData.Clone());
                this.OriginalCustomerNumberDetailsData = (CustomerNumberDetailsData)this.CustomerNumberDetailsData.Clone();
                this.OriginalProjectNumberDetailsData = (ProjectNumberDetailsData)this.ProjectNumberDetailsData.Clone();
                this.OriginalEmployeeNumberDetailsData = (EmployeeNumberDetailsData)this.EmployeeNumberDetailsData.Clone();
                if (this.HandleCompaynDivisions)
                {
                    // Only after a successful save are the states reset to unmodified and the
                    // deleted list emptied, so a failed save can be retried with the same batch.
                    foreach (CompanyDivision divsion in this.CompanyDivsions)
                    {
                        // Each division still in the bound list is reset, so those entries count
                        // as unchanged until they are edited again.
                        divsion.AcceptChanges();
                    }

                    this.DeletedCompanyDivsions.Clear();
                }

                // Web settings are written in a second call, and only after the main update has
                // succeeded.
                this.SettingsService.UpdateWebSettings(this.PrimeWebSettings.Data);
                // AcceptChanges and a fresh clone as snapshot together make the web checks in
                // HasChanges pass until the next edit.
                this.PrimeWebSettings.AcceptChanges();
                this.originalPrimeWebSettings = new WebSettings((WebSettingsData)this.primeWebSettings.Data.Clone());

                // HasSaved is written only here, after both update calls have been made.
                this.HasSaved = hasSaved;
                return true;
            }

            // On failure, no snapshot, division state or deleted list is touched, and HasSaved
            // keeps its earlier value. Only the CurrentIndex values set above stay changed, and a
            // retry sets them again because the snapshots still hold the old StartIndex.
            return false;
        }

        /// <summary>
        /// Forces the service to send all missing time bookings
        /// </summary>
        /// <param name="recipientMail">recipient's mail</param>
        /// <param name="settings">new settings</param>
        /// <returns>recipient's mail</returns>
        public string SendMissingTimeEntries(string recipientMail, PrimeSettingsData settings)
        {
           // The settings passed in are sent as given, not taken from PrimeSettings, so the mail
           // run can use values that are not yet saved. The string the mail service returns is
           // passed back unchanged.
           return this.MailService.SendMissingTimeEntriesMails(recipientMail, settings);
        }

        /// <summary>
        /// Tests whether the settings for Sharepoint can be used to log on to SharePoint
        /// </summary>
        /// <param name="url">SharePoint Url</param>
        /// <param name="config">databse</param>
        /// <param name="login">Sharepoint login</param>
        /// <param name="password">Sharepoint password</param>
        /// <returns>error message, string.Empty when login was successful, null when there were no settings</returns>
        public string TestSharePointLogin(string url, string config, string login, string password)
        {
            // Settings are built from the arguments rather than from the stored settings, so
            // values can be tested before they are saved.
            SharePointSettingsData settings = new SharePointSettingsData();
            settings.Url = url;
            settings.Config = config;
            settings.Login = login;
            settings.Password = password;

            // The result comes straight from the service, and nothing here checks or changes it.
            return this.SharePointService.TestSharePointLogin(settings);
        }

        /// <summary>
        /// Syncronizes the timerecordcategories of SharePoint
        /// </summary>
        /// <param name="url">Url</param>
        /// <param name="config">database</param>
        /// <param name="login">login</param>
        /// <param name="password">password</param>
        /// <returns>message</returns>
        public string SyncSharePointCategories(string url, string config, string login, string password)
        {
            // As in TestSharePointLogin, the credentials come from the arguments, so categories
            // can be synchronized with values that are not yet saved.
            SharePointSettingsData settings = new SharePointSettingsData();
            settings.Url = url;
            settings.Config = config;
            settings.Login = login;
            settings.Password = password;

            // The SharePoint configuration is fetched with the same credentials. Master categories
            // and categories are then passed to the sync as separate sets.
            SharePointConfig spConfig = new SharePointConfig(SharePointService.GetConfig(settings));

            // The same settings object is used for both the configuration fetch and the sync, and
            // the service's message is returned unchanged.
            return this.SharePointService.SynchronizeCategories(
                settings,
                spConfig.GetByDataType(SharePointDataType.MasterCategory),
                spConfig.GetByDataType(SharePointDataType.Category));
        }
    }
}
