/*
 * Keeps one set of application-wide settings as an entity. Nearly every property reads and writes
 * a field of one PrimeSettingsData record, and most setters raise a change notice only when the
 * value differs. Many switches are bits packed into the integers Features, Module and Modules2.
 * The date methods turn the booking and finish rules into cut-off days: the public ones use the
 * current clock, the private GetEditDateFrom and GetFinishDateFrom take a reference moment, and
 * the finish limit is raised to at least the edit limit before the month rule and the
 * timerecordsStart bound apply. Update copies another instance's record without notices.
 */
using System;
using System.ComponentModel;
using System.IO;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Entities
{
    /// <summary>
    /// From construction on, each instance owns exactly one data record. The parameterless
    /// constructor builds a fresh default record and the other rejects null, so dataObject is never
    /// null inside any member. The property setters, Update and SetFeature all write into that
    /// record. Only UseHours and the two cached format strings live outside it, so they are not
    /// copied by GetInternalData, not compared by Equals and not carried over by Update.
    /// </summary>
    public class PrimeSettings : EntityBase, INotifyPropertyChanged, IEquatable<PrimeSettings>, IUpdatable<PrimeSettings>, IBinarySerializable
    {
        /// <summary>
        /// The backing record for every property. It is assigned once per instance, and
        /// GetInternalData hands out only copies of it.
        /// </summary>
        private readonly PrimeSettingsData dataObject;

        // Only to speed up PersonsDaysConversion , dont use external
        private string personDaysStringFormat;

        /// <summary>
        /// A new instance starts from the defaults and is marked New.
        /// </summary>
        public PrimeSettings()
        {
            // CreateDefaultData builds a new record on each call. Two default-constructed
            // instances therefore never share backing data, and a change made through one of them
            // never shows up in the other.
            dataObject = CreateDefaultData();
            State = EntityState.New;
        }

        /// <summary>
        /// Wraps the given record without copying it, so later changes through this instance also
        /// change the caller's object. No state is set here.
        /// </summary>
        public PrimeSettings(PrimeSettingsData data)
        {
            // The record is required because every property and date method dereferences it.
            // Rejecting null here gives an ArgumentNullException that names the parameter, instead
            // of a NullReferenceException later on the first property access, far from the place
            // where the bad value came in.
            if (data == null)
                throw new ArgumentNullException("data");

            dataObject = data;
        }

        /// <summary>
        /// Supplies the defaults for a fresh configuration. Fields not listed keep the default
        /// values of PrimeSettingsData.
        /// </summary>
        public static PrimeSettingsData CreateDefaultData()
        {
            // Major, Minor and Revision are not assigned below. DatabaseVersion and
            // MinClientVersion of a default set therefore take those parts from the record's
            // initial values, and new Version throws if any of them is negative. Only the revision
            // part used by MinClientVersion is given here.
            PrimeSettingsData d = new PrimeSettingsData();

            d.MinClientRevision = 9999;
            // HoursPerDay is the divisor in MinutesToWorkingDays and the multiplier in
            // WorkingDaysToMinutes. With this default and UseHours off, 240 minutes convert to 0.5
            // working days, and 0.25 working days convert back to 120 minutes.
            d.HoursPerDay = 8;
            // EditAlarmLimit is the number of weekdays that SendEditLimitStart walks forward from
            // the earlier of the edit and finish dates. With 1 and that base on a Monday not later
            // than now, Monday uses up the count and the result is the following Tuesday.
            d.EditAlarmLimit = 1;
            d.EmailError = "error@vendor.example";
            d.ProjectExceeded = true;
            d.ProjectDifference = 20;
            d.EntryTariff = true;
            d.EntryService = true;
            d.EntryProcess = true;
            d.EntryPercent = true;
            d.StundenPflicht = true;
            d.WithProducts = true;
            d.MailServerPort = 25;
            d.MailFrom = "Prime <prime@vendor.example>";
            d.EffortView = 0;
            d.MailAsHtml = false;
            d.AlarmEmployee = true;
            d.UseAufgaben = false;
            d.DayRollover = 2;
            d.ProductId = string.Empty;
            d.WithCategories = false;
            d.WithIntern = true;
            d.PwdLength = 0;
            d.PwdSpecialChars = 0;
            d.PwdDuration = 0;
            d.PwdCount = 0;
            d.DaysPerWeek = 5;
            d.AutoLogin = false;
            d.Pricefield1 = "Preisfeld 1";
            d.Pricefield2 = "Preisfeld 2";
            d.Pricefield3 = "Preisfeld 3";
            d.Pricefield4 = "Preisfeld 4";
            d.Pricefield5 = "Preisfeld 5";
            d.Costfield1 = "Kostenfeld 1";
            d.Costfield2 = "Kostenfeld 2";
            d.Costfield3 = "Kostenfeld 3";
            d.Costfield4 = "Kostenfeld 4";
            d.Costfield5 = "Kostenfeld 5";
            d.WebFortschrittZwang = 2;
            d.ErrInfo = 2;
            d.IsMaintenance = false;
            d.ZwangProzent = 0;

            // Features is the bit set behind every property below that calls CheckFeature.
            // Whatever bits this number has set start out as true. Each of those properties later
            // changes only its own bits through SetFeature, so this starting value survives in all
            // the other bits.
            d.Features = 118;

            d.WebFortschritt = 2;
            d.ZahlungLagWert = 2;
            d.ZahlungLagEinheit = "CW";
            d.ZahlungLagBezug = "WDS";
            d.PasswordHashed = false;
            d.OverbookAlarm = false;
            d.TicketSystemWeb = false;
            // With Module and Modules2 both at zero, every bit test in the module properties that
            // read them yields false. A default set therefore starts with all of those bit-based
            // module switches off until one of these two integers is assigned.
            d.Module = 0;
            d.Modules2 = 0;
            d.MailArchive = string.Empty;
            // This value feeds PersonDaysStringFormat and PersonDaysMaskInput. Both strings are
            // built on their first read, so they reflect whatever value the record holds at that
            // moment. With 2 they would read "n2" and "{double:-6.2}".
            d.DecimalPlacesForPersonDays = 1;
            d.UseActivities = true;
            d.UseManualInvoiceBooking = true;
            d.AuftragsNrErfassungWeb = false;
            d.ClientPrefix = string.Empty;

            d.UseProjectTaskResponsible = false;

            d.WarnTaskOverBookedDefault = true;
            d.DisableOverBookedDefault = true;
            d.EmailInActiveDefault = false;
            d.ShowProjectDialogInitially = true;
            d.DefaultConstraintType = 2;
            d.SendFinishWarning = true;
            d.LogOnly = false;
            // MailStartHour and MailStartMinute are kept as two separate integers. This class
            // neither combines them into a time nor checks them against the ranges of hours or
            // minutes.
            d.MailStartHour = 0;
            d.UseCompanyDivisions = false;
            d.CanRememberCredentials = false;
            d.CanWebAutoLogin = false;
            d.MailStartMinute = 1;
            // MailingDays is one plain semicolon-separated string. This class stores it exactly as
            // given and never splits, parses or validates its items.
            d.MailingDays = "1;2;3;4;5";
            // With these defaults, BookingDaysState 1 selects the month rule with BookingMonths 1,
            // and FinishDaysState 1 counts FinishedDays 1 weekday back. Take a Friday in the
            // middle of a month and no timerecordsStart: the edit date is the 1st of that month
            // and the finish date is the Thursday before. That Thursday is later than the 1st, so
            // it is not raised.
            d.FinishedDays = 1;
            d.BookingDays = 1;
            d.BookingMonths = 1;
            d.BookingWeeks = 1;
            d.FinishDaysState = 1;
            d.BookingDaysState = 1;
            d.AllowFillTime = true;
            d.CanSendForgotPassword = true;
            d.CanChangePassword = true;
            // Only the time of day here is meaningful as the default; the date part is a fixed
            // placeholder.
            d.FillTimeLimit = new DateTime(2000, 1, 1, 6, 0, 0);
            d.UseGasDayStats = false;
            d.UseActiveDirectorySync = false;
            d.UsersToWatch = "";
            d.ChangesToWatch = "";

            d.UseAccounting = false;
            d.GlobalVisibleAccountingStates = "";
            d.GlobalEditableAccountingStates = "";
            d.GlobalAccountingShowIsService = false;
            d.GlobalAccountingEditIsService = false;
            d.IsAccountableDefaultCustomer = false;
            d.IsAccountableDefaultIntern = false;
            d.IsAccountableDefaultProduct = false;

            d.UseImpersonation = false;

            d.ShowOnlyFinishedDaysInAccounting = false;

            return d;
        }

        /// <summary>
        /// Returns a clone, so a caller can change the copy without touching this instance or
        /// bypassing its change notices.
        /// </summary>
        public PrimeSettingsData GetInternalData() { return (PrimeSettingsData)dataObject.Clone(); }

        /// <summary>
        /// Built from the stored Major, Minor and Revision; new Version throws
        /// ArgumentOutOfRangeException if any of them is negative.
        /// </summary>
        public Version DatabaseVersion { get { return new Version(dataObject.Major, dataObject.Minor, dataObject.Revision); } }
        /// <summary>
        /// Shares Major and Minor with the database version; only the revision part differs.
        /// </summary>
        public Version MinClientVersion { get { return new Version(dataObject.Major, dataObject.Minor, dataObject.MinClientRevision); } }

        /// <summary>
        /// A value of zero makes MinutesToWorkingDays throw DivideByZeroException unless UseHours
        /// is set, and this setter accepts zero without a check. Decimal comparison treats 8 and
        /// 8.0 as equal, so assigning 8.0 over a stored 8 raises no notice.
        /// </summary>
        public decimal HoursPerDay
        {
            get { return dataObject.HoursPerDay; }
            set { if (dataObject.HoursPerDay != value) { dataObject.HoursPerDay = value; SetPropertyChanged("HoursPerDay"); } }
        }

        public string EmployeeDisplayString
        {
            get { return dataObject.EmployeeDisplayString; }
            set { if (dataObject.EmployeeDisplayString != value) { dataObject.EmployeeDisplayString = value; SetPropertyChanged("EmployeeDisplayString"); } }
        }

        public bool UseSharePoint
        {
            get { return dataObject.UseSharePoint; }
            set { if (dataObject.UseSharePoint != value) { dataObject.UseSharePoint = value; SetPropertyChanged("UseSharePoint"); } }
        }

        public string SharePointUrl
        {
            get { return dataObject.SharePointUrl; }
            set { if (dataObject.SharePointUrl != value) { dataObject.SharePointUrl = value; SetPropertyChanged("SharePointUrl"); } }
        }

        public string SharePointConfig
        {
            get { return dataObject.SharePointConfig; }
            set { if (dataObject.SharePointConfig != value) { dataObject.SharePointConfig = value; SetPropertyChanged("SharePointConfig"); } }
        }
        public string SharePointLogin
        {
            get { return dataObject.SharePointLogin; }
            set { if (dataObject.SharePointLogin != value) { dataObject.SharePointLogin = value; SetPropertyChanged("SharePointLogin"); } }
        }

        public string SharePointPassword
        {
            get { return dataObject.SharePointPassword; }
            set { if (dataObject.SharePointPassword != value) { dataObject.SharePointPassword = value; SetPropertyChanged("SharePointPassword"); } }
        }

        public bool AskForRestHoliday
        {
            get { return dataObject.AskForRestHoliday; }
            set { if (dataObject.AskForRestHoliday != value) { dataObject.AskForRestHoliday = value; SetPropertyChanged("AskForRestHoliday"); } }
        }

        public bool WebCanRememberPassword
        {
            get { return dataObject.WebCanRememberPassword; }
            set { if (dataObject.WebCanRememberPassword != value) { dataObject.WebCanRememberPassword = value; SetPropertyChanged("WebCanRememberPassword"); } }
        }

        public int WebAutoLogoff
        {
            get { return dataObject.WebAutoLogoff; }
            set { if (dataObject.WebAutoLogoff != value) { dataObject.WebAutoLogoff = value; SetPropertyChanged("WebAutoLogoff"); } }
        }

        public bool CanWebAutoLogin
        {
            get { return dataObject.CanWebAutoLogin; }
            set { if (dataObject.CanWebAutoLogin != value) { dataObject.CanWebAutoLogin = value; SetPropertyChanged("CanWebAutoLogin"); } }
        }

        public bool CanRememberCredentials
        {
            get { return dataObject.CanRememberCredentials; }
            set { if (dataObject.CanRememberCredentials != value) { dataObject.CanRememberCredentials = value; SetPropertyChanged("CanRememberCredentials"); } }
        }

        public bool UseCompanyDivisions
        {
            get { return dataObject.UseCompanyDivisions; }
            set { if (dataObject.UseCompanyDivisions != value) { dataObject.UseCompanyDivisions = value; SetPropertyChanged("UseCompanyDivisions"); } }
        }

        public int MailStartHour
        {
            get { return dataObject.MailStartHour; }
            set { if (dataObject.MailStartHour != value) { dataObject.MailStartHour = value; SetPropertyChanged("MailStartHour"); } }
        }

        public int MailStartMinute
        {
            get { return dataObject.MailStartMinute; }
            set { if (dataObject.MailStartMinute != value) { dataObject.MailStartMinute = value; SetPropertyChanged("MailStartMinute"); } }
        }

        public string MailingDays
        {
            get { return dataObject.MailingDays; }
            set { if (dataObject.MailingDays != value) { dataObject.MailingDays = value; SetPropertyChanged("MailingDays"); } }
        }

        public bool LogOnly
        {
            get { return dataObject.LogOnly; }
            set { if (dataObject.LogOnly != value) { dataObject.LogOnly = value; SetPropertyChanged("LogOnly"); } }
        }

        public bool SendFinishWarning
        {
            get { return dataObject.SendFinishWarning; }
            set { if (dataObject.SendFinishWarning != value) { dataObject.SendFinishWarning = value; SetPropertyChanged("SendFinishWarning"); } }
        }

        /// <summary>
        /// Zero or a negative value skips the walk in SendEditLimitStart entirely. That method then
        /// returns the earlier of the edit and finish dates, raised to timerecordsStart if that is
        /// later.
        /// </summary>
        public short EditAlarmLimit
        {
            get { return dataObject.EditAlarmLimit; }
            set { if (dataObject.EditAlarmLimit != value) { dataObject.EditAlarmLimit = value; SetPropertyChanged("EditAlarmLimit"); } }
        }

        public string EmailAlarm
        {
            get { return dataObject.EmailAlarm; }
            // Spaces are removed so that address lists are stored without blanks. Any value that
            // differs from the stored one must not be null, because Replace is called on it.
            set { if (dataObject.EmailAlarm != value) { dataObject.EmailAlarm = value.Replace(" ", string.Empty); SetPropertyChanged("EmailAlarm"); } }
        }

        /// <summary>
        /// This setter strips blanks the same way as EmailAlarm. The comparison is made against the
        /// incoming text, not the stripped one. A value that differs from the stored text only by
        /// blanks therefore passes the check, ends up stored as the same stripped text, and still
        /// raises a change notice.
        /// </summary>
        public string AbsenceRequestMail
        {
            get { return dataObject.AbsenceRequestMail; }
            set { if (dataObject.AbsenceRequestMail != value) { dataObject.AbsenceRequestMail = value.Replace(" ", string.Empty); SetPropertyChanged("AbsenceRequestMail"); } }
        }

        public bool AllowAbsenceRequestsForPast
        {
            get { return dataObject.AllowAbsenceRequestsForPast; }
            set { if (dataObject.AllowAbsenceRequestsForPast != value) { dataObject.AllowAbsenceRequestsForPast = value; SetPropertyChanged("AllowAbsenceRequestsForPast"); } }
        }

        public bool AutoSetProjectAssignments
        {
            get { return dataObject.AutoSetProjectAssignments; }
            set { if (dataObject.AutoSetProjectAssignments != value) { dataObject.AutoSetProjectAssignments = value; SetPropertyChanged("AutoSetProjectAssignments"); } }
        }

        public string FinishRequestMail
        {
            get { return dataObject.FinishRequestMail; }
            set { if (dataObject.FinishRequestMail != value) { dataObject.FinishRequestMail = value.Replace(" ", string.Empty); SetPropertyChanged("FinishRequestMail"); } }
        }

        public string EmailTimeExceeded
        {
            get { return dataObject.EmailTimeExceeded; }
            set { if (dataObject.EmailTimeExceeded != value) { dataObject.EmailTimeExceeded = value.Replace(" ", string.Empty); SetPropertyChanged("EmailTimeExceeded"); } }
        }

        public string EmailTimeLack
        {
            get { return dataObject.EmailTimeLack; }
            set { if (dataObject.EmailTimeLack != value) { dataObject.EmailTimeLack = value.Replace(" ", string.Empty); SetPropertyChanged("EmailTimeLack"); } }
        }

        public string EmailError
        {
            get { return dataObject.EmailError; }
            set { if (dataObject.EmailError != value) { dataObject.EmailError = value.Replace(" ", string.Empty); SetPropertyChanged("EmailError"); } }
        }

        public string EmailEdit
        {
            get { return dataObject.EmailEdit; }
            set { if (dataObject.EmailEdit != value) { dataObject.EmailEdit = value.Replace(" ", string.Empty); SetPropertyChanged("EmailEdit"); } }
        }

        public string EmailAdmin
        {
            get { return dataObject.EmailAdmin; }
            set { if (dataObject.EmailAdmin != value) { dataObject.EmailAdmin = value.Replace(" ", string.Empty); SetPropertyChanged("EmailAdmin"); } }
        }

        public bool ProjectExceeded
        {
            get { return dataObject.ProjectExceeded; }
            set { if (dataObject.ProjectExceeded != value) { dataObject.ProjectExceeded = value; SetPropertyChanged("ProjectExceeded"); } }
        }

        public byte ProjectDifference
        {
            get { return dataObject.ProjectDifference; }
            set { if (dataObject.ProjectDifference != value) { dataObject.ProjectDifference = value; SetPropertyChanged("ProjectDifference"); } }
        }

        public bool EntryTariff
        {
            get { return dataObject.EntryTariff; }
            set { if (dataObject.EntryTariff != value) { dataObject.EntryTariff = value; SetPropertyChanged("EntryTariff"); } }
        }

        public bool EntryService
        {
            get { return dataObject.EntryService; }
            set { if (dataObject.EntryService != value) { dataObject.EntryService = value; SetPropertyChanged("EntryService"); } }
        }

        public bool EntryProcess
        {
            get { return dataObject.EntryProcess; }
            set { if (dataObject.EntryProcess != value) { dataObject.EntryProcess = value; SetPropertyChanged("EntryProcess"); } }
        }

        public bool EntryPercent
        {
            get { return dataObject.EntryPercent; }
            set { if (dataObject.EntryPercent != value) { dataObject.EntryPercent = value; SetPropertyChanged("EntryPercent"); } }
        }

        public string Password
        {
            get { return dataObject.Password; }
            set { if (dataObject.Password != value) { dataObject.Password = value; SetPropertyChanged("Password"); } }
        }

        /// <summary>
        /// This property reads and writes the record field StundenPflicht. Its change notice
        /// carries the property name HoursDuty, not the field name, because property change notices
        /// identify properties of this class.
        /// </summary>
        public bool HoursDuty
        {
            get { return dataObject.StundenPflicht; }
            set { if (dataObject.StundenPflicht != value) { dataObject.StundenPflicht = value; SetPropertyChanged("HoursDuty"); } }
        }

        public bool WithProducts
        {
            get { return dataObject.WithProducts; }
            set { if (dataObject.WithProducts != value) { dataObject.WithProducts = value; SetPropertyChanged("WithProducts"); } }
        }

        public string MailServer
        {
            get { return dataObject.MailServer; }
            set { if (dataObject.MailServer != value) { dataObject.MailServer = value; SetPropertyChanged("MailServer"); } }
        }

        public bool MailServerEnableSsl
        {
            get { return dataObject.MailServerEnableSsl; }
            set { if (dataObject.MailServerEnableSsl != value) { dataObject.MailServerEnableSsl = value; SetPropertyChanged("MailServerEnableSsl"); } }
        }

        public int MailServerPort
        {
            get { return dataObject.MailServerPort; }
            set { if (dataObject.MailServerPort != value) { dataObject.MailServerPort = value; SetPropertyChanged("MailServerPort"); } }
        }

        public string MailFrom
        {
            get { return dataObject.MailFrom; }
            set { if (dataObject.MailFrom != value) { dataObject.MailFrom = value; SetPropertyChanged("MailFrom"); } }
        }

        public string MailUser
        {
            get { return dataObject.MailUser; }
            set { if (dataObject.MailUser != value) { dataObject.MailUser = value; SetPropertyChanged("MailUser"); } }
        }

        public string MailPassword
        {
            get { return dataObject.MailPassword; }
            set { if (dataObject.MailPassword != value) { dataObject.MailPassword = value; SetPropertyChanged("MailPassword"); } }
        }

        public int EffortView
        {
            get { return dataObject.EffortView; }
            set { if (dataObject.EffortView != value) { dataObject.EffortView = value; SetPropertyChanged("EffortView"); } }
        }

        public bool MailAsHtml
        {
            get { return dataObject.MailAsHtml; }
            set { if (dataObject.MailAsHtml != value) { dataObject.MailAsHtml = value; SetPropertyChanged("MailAsHtml"); } }
        }

        public bool AlarmEmployee
        {
            get { return dataObject.AlarmEmployee; }
            set { if (dataObject.AlarmEmployee != value) { dataObject.AlarmEmployee = value; SetPropertyChanged("AlarmEmployee"); } }
        }

        public bool UseAufgaben
        {
            get { return dataObject.UseAufgaben; }
            set { if (dataObject.UseAufgaben != value) { dataObject.UseAufgaben = value; SetPropertyChanged("UseAufgaben"); } }
        }

        public bool UseActivities
        {
            get { return dataObject.UseActivities; }
            set { if (dataObject.UseActivities != value) { dataObject.UseActivities = value; SetPropertyChanged("UseActivities"); } }
        }

        public int DayRollover
        {
            get { return dataObject.DayRollover; }
            set { if (dataObject.DayRollover != value) { dataObject.DayRollover = value; SetPropertyChanged("DayRollover"); } }
        }

        public string ProductId
        {
            get { return dataObject.ProductId; }
            set { if (dataObject.ProductId != value) { dataObject.ProductId = value; SetPropertyChanged("ProductId"); } }
        }

        public bool WithCategories
        {
            get { return dataObject.WithCategories; }
            set { if (dataObject.WithCategories != value) { dataObject.WithCategories = value; SetPropertyChanged("WithCategories"); } }
        }

        public bool WithIntern
        {
            get { return dataObject.WithIntern; }
            set { if (dataObject.WithIntern != value) { dataObject.WithIntern = value; SetPropertyChanged("WithIntern"); } }
        }

        public int PwdLength
        {
            get { return dataObject.PwdLength; }
            set { if (dataObject.PwdLength != value) { dataObject.PwdLength = value; SetPropertyChanged("PwdLength"); } }
        }

        public int PwdSpecialChars
        {
            get { return dataObject.PwdSpecialChars; }
            set { if (dataObject.PwdSpecialChars != value) { dataObject.PwdSpecialChars = value; SetPropertyChanged("PwdSpecialChars"); } }
        }

        public int PwdDuration
        {
            get { return dataObject.PwdDuration; }
            set { if (dataObject.PwdDuration != value) { dataObject.PwdDuration = value; SetPropertyChanged("PwdDuration"); } }
        }

        public int PwdCount
        {
            get { return dataObject.PwdCount; }
            set { if (dataObject.PwdCount != value) { dataObject.PwdCount = value; SetPropertyChanged("PwdCount"); } }
        }

        /// <summary>
        /// DaysPerWeek is stored and compared like any decimal. The conversion helpers do not use
        /// it: they work from HoursPerDay and UseHours alone.
        /// </summary>
        public decimal DaysPerWeek
        {
            get { return dataObject.DaysPerWeek; }
            set { if (dataObject.DaysPerWeek != value) { dataObject.DaysPerWeek = value; SetPropertyChanged("DaysPerWeek"); } }
        }

        public bool AutoLogin
        {
            get { return dataObject.AutoLogin; }
            set { if (dataObject.AutoLogin != value) { dataObject.AutoLogin = value; SetPropertyChanged("AutoLogin"); } }
        }

        /// <summary>
        /// There is no setter. Within this class only Update writes this field. A caller that
        /// passed its own record to the wrapping constructor can also change it through that
        /// record, since the record is not copied.
        /// </summary>
        public string ClientPrefix { get { return dataObject.ClientPrefix; } }

        public string Pricefield1
        {
            get { return dataObject.Pricefield1; }
            set { if (dataObject.Pricefield1 != value) { dataObject.Pricefield1 = value; SetPropertyChanged("Pricefield1"); } }
        }

        public string Pricefield2
        {
            get { return dataObject.Pricefield2; }
            set { if (dataObject.Pricefield2 != value) { dataObject.Pricefield2 = value; SetPropertyChanged("Pricefield2"); } }
        }

        public string Pricefield3
        {
            get { return dataObject.Pricefield3; }
            set { if (dataObject.Pricefield3 != value) { dataObject.Pricefield3 = value; SetPropertyChanged("Pricefield3"); } }
        }

        public string Pricefield4
        {
            get { return dataObject.Pricefield4; }
            set { if (dataObject.Pricefield4 != value) { dataObject.Pricefield4 = value; SetPropertyChanged("Pricefield4"); } }
        }

        public string Pricefield5
        {
            get { return dataObject.Pricefield5; }
            set { if (dataObject.Pricefield5 != value) { dataObject.Pricefield5 = value; SetPropertyChanged("Pricefield5"); } }
        }

        public string Costfield1
        {
            get { return dataObject.Costfield1; }
            set { if (dataObject.Costfield1 != value) { dataObject.Costfield1 = value; SetPropertyChanged("Costfield1"); } }
        }

        public string Costfield2
        {
            get { return dataObject.Costfield2; }
            set { if (dataObject.Costfield2 != value) { dataObject.Costfield2 = value; SetPropertyChanged("Costfield2"); } }
        }

        public string Costfield3
        {
            get { return dataObject.Costfield3; }
            set { if (dataObject.Costfield3 != value) { dataObject.Costfield3 = value; SetPropertyChanged("Costfield3"); } }
        }

        public string Costfield4
        {
            get { return dataObject.Costfield4; }
            set { if (dataObject.Costfield4 != value) { dataObject.Costfield4 = value; SetPropertyChanged("Costfield4"); } }
        }

        public string Costfield5
        {
            get { return dataObject.Costfield5; }
            set { if (dataObject.Costfield5 != value) { dataObject.Costfield5 = value; SetPropertyChanged("Costfield5"); } }
        }

        /// <summary>
        /// The property name and the record field differ: WebProgressNecessity maps to
        /// WebFortschrittZwang. The notice uses the property name. WebProgress below maps in the
        /// same way to WebFortschritt.
        /// </summary>
        public int WebProgressNecessity
        {
            get { return dataObject.WebFortschrittZwang; }
            set { if (dataObject.WebFortschrittZwang != value) { dataObject.WebFortschrittZwang = value; SetPropertyChanged("WebProgressNecessity"); } }
        }

        /// <summary>
        /// This is the number of weekdays by which SendFinishLimitStart moves its reference day
        /// forward. CreateDefaultData does not assign it, so a default set keeps the initial value
        /// that PrimeSettingsData gives this field.
        /// </summary>
        public short FinishAlarmLimit
        {
            get { return dataObject.FinishAlarmLimit; }
            set { if (dataObject.FinishAlarmLimit != value) { dataObject.FinishAlarmLimit = value; SetPropertyChanged("FinishAlarmLimit"); } }
        }

        public string EmailMilestone
        {
            get { return dataObject.EmailMilestone; }
            set { if (dataObject.EmailMilestone != value) { dataObject.EmailMilestone = value.Replace(" ", string.Empty); SetPropertyChanged("EmailMilestone"); } }
        }

        public short ErrInfo
        {
            get { return dataObject.ErrInfo; }
            set { if (dataObject.ErrInfo != value) { dataObject.ErrInfo = value; SetPropertyChanged("ErrInfo"); } }
        }

        public bool IsMaintenance
        {
            get { return dataObject.IsMaintenance; }
            set { if (dataObject.IsMaintenance != value) { dataObject.IsMaintenance = value; SetPropertyChanged("IsMaintenance"); } }
        }

        public string AlternatePayScaleDescription
        {
            get { return dataObject.AlternatePayScaleDescription; }
            set { if (dataObject.AlternatePayScaleDescription != value) { dataObject.AlternatePayScaleDescription = value; SetPropertyChanged("AlternatePayScaleDescription"); } }
        }

        public string MaintenanceText
        {
            get { return dataObject.MaintenanceText; }
            set { if (dataObject.MaintenanceText != value) { dataObject.MaintenanceText = value; SetPropertyChanged("MaintenanceText"); } }
        }

        /// <summary>
        /// This is the raw bit set behind all CheckFeature properties. Assigning it replaces every
        /// feature switch at once and raises only the Features notice, not a notice for each
        /// switch. The single-switch setters also name Features in their notices, so one binding to
        /// this name sees both kinds of change.
        /// </summary>
        public int Features
        {
            get { return dataObject.Features; }
            set { if (dataObject.Features != value) { dataObject.Features = value; SetPropertyChanged("Features"); } }
        }

        public int WebProgress
        {
            get { return dataObject.WebFortschritt; }
            set { if (dataObject.WebFortschritt != value) { dataObject.WebFortschritt = value; SetPropertyChanged("WebProgress"); } }
        }

        /// <summary>
        /// PaymentLagValue, PaymentLagUnit and PaymentLagBasis map to the record fields
        /// ZahlungLagWert, ZahlungLagEinheit and ZahlungLagBezug. Their defaults are stored as
        /// plain values and are not interpreted anywhere in this class.
        /// </summary>
        public int PaymentLagValue
        {
            get { return dataObject.ZahlungLagWert; }
            set { if (dataObject.ZahlungLagWert != value) { dataObject.ZahlungLagWert = value; SetPropertyChanged("PaymentLagValue"); } }
        }

        public string PaymentLagUnit
        {
            get { return dataObject.ZahlungLagEinheit; }
            set { if (dataObject.ZahlungLagEinheit != value) { dataObject.ZahlungLagEinheit = value; SetPropertyChanged("PaymentLagUnit"); } }
        }

        public string PaymentLagBasis
        {
            get { return dataObject.ZahlungLagBezug; }
            set { if (dataObject.ZahlungLagBezug != value) { dataObject.ZahlungLagBezug = value; SetPropertyChanged("PaymentLagBasis"); } }
        }

        public string EmailNewProject
        {
            get { return dataObject.EmailNewProject; }
            set { if (dataObject.EmailNewProject != value) { dataObject.EmailNewProject = value.Replace(" ", string.Empty); SetPropertyChanged("EmailNewProject"); } }
        }

        public string EmailNewCustomer
        {
            get { return dataObject.EmailNewCustomer; }
            set { if (dataObject.EmailNewCustomer != value) { dataObject.EmailNewCustomer = value.Replace(" ", string.Empty); SetPropertyChanged("EmailNewCustomer"); } }
        }

        public bool PasswordHashed
        {
            get { return dataObject.PasswordHashed; }
            set { if (dataObject.PasswordHashed != value) { dataObject.PasswordHashed = value; SetPropertyChanged("PasswordHashed"); } }
        }

        public bool OverbookAlarm
        {
            get { return dataObject.OverbookAlarm; }
            set { if (dataObject.OverbookAlarm != value) { dataObject.OverbookAlarm = value; SetPropertyChanged("OverbookAlarm"); } }
        }

        /// <summary>
        /// This is the raw bit set for the bit-tested module properties below. Those properties
        /// have no setters of their own, so a module switch changes only through this value. Such a
        /// change raises only the Module notice, never a notice under a module property's name.
        /// </summary>
        public int Module
        {
            get { return dataObject.Module; }
            set { if (dataObject.Module != value) { dataObject.Module = value; SetPropertyChanged("Module"); } }
        }

        /// <summary>
        /// Each module property tests one bit of Module; the bit must be set exactly for the
        /// property to be true.
        /// </summary>
        public bool ModuleRedMine { get { return (Module & 16) == 16; } }
        public bool ModuleBudget { get { return (Module & 512) == 512; } }
        public bool ModuleTravelCosts { get { return (Module & 256) == 256; } }
        public bool ModuleResourcePlanning { get { return (Module & 512) == 512; } }
        public bool ModuleTravelCostsExport { get { return (Module & 1024) == 1024; } }
        public bool ModulePrimavera { get { return (Module & 2048) == 2048; } }
        /// <summary>
        /// This flag is read from Modules2, not from Module.
        /// </summary>
        public bool ModuleEditColors { get { return (dataObject.Modules2 & 2) == 2; } }

        /// <summary>
        /// This value backs ModuleEditColors and the two bit tests that follow it. Setting it
        /// raises only the Modules2 notice. Those derived properties report their new values when
        /// they are next read.
        /// </summary>
        public int Modules2
        {
            get { return dataObject.Modules2; }
            set { if (dataObject.Modules2 != value) { dataObject.Modules2 = value; SetPropertyChanged("Modules2"); } }
        }

        public bool ModuleGarritix { get { return (dataObject.Modules2 & 4) == 4; } }
        public bool ModuleSharePointExtension { get { return (dataObject.Modules2 & 8) == 8; } }



        /// <summary>
        /// Blanks are stripped as in the email setters. Any value that differs from the stored one
        /// must therefore be non-null, because Replace is called on it before storing.
        /// </summary>
        public string MailArchive
        {
            get { return dataObject.MailArchive; }
            set { if (dataObject.MailArchive != value) { dataObject.MailArchive = value.Replace(" ", string.Empty); SetPropertyChanged("MailArchive"); } }
        }

        public byte DecimalPlacesForPersonDays
        {
            get { return dataObject.DecimalPlacesForPersonDays; }
            set
            {
                if (dataObject.DecimalPlacesForPersonDays != value)
                {
                    dataObject.DecimalPlacesForPersonDays = value;
                    SetPropertyChanged("DecimalPlacesForPersonDays");
                }
            }
        }



        public bool UseManualInvoiceBooking
        {
            get { return dataObject.UseManualInvoiceBooking; }
            set { if (dataObject.UseManualInvoiceBooking != value) { dataObject.UseManualInvoiceBooking = value; SetPropertyChanged("UseManualInvoiceBooking"); } }
        }

        /// <summary>
        /// Unlike most setters, this one raises the change notice even when the value is unchanged.
        /// </summary>
        public DateTime FirstQuarterDate
        {
            get { return dataObject.FirstQuarterDate; }
            set { dataObject.FirstQuarterDate = value; SetPropertyChanged("FirstQuarterDate"); }
        }

        /// <summary>
        /// Raises the change notice on every assignment, whether or not the value changed.
        /// </summary>
        public DateTime PeriodEndDate
        {
            get { return dataObject.PeriodEndDate; }
            set { dataObject.PeriodEndDate = value; SetPropertyChanged("PeriodEndDate"); }
        }

        /// <summary>
        /// This is a nullable comparison. Null against a value counts as a change, and so does a
        /// value against null. Null against null does not, so clearing an already empty value
        /// raises no notice.
        /// </summary>
        public byte? UsedInvoiceImportService
        {
            get { return dataObject.UsedInvoiceImportService; }
            set
            {
                if (dataObject.UsedInvoiceImportService != value)
                {
                    dataObject.UsedInvoiceImportService = value;
                    SetPropertyChanged("UsedInvoiceImportService");
                }
            }
        }

        /// <summary>
        /// This is a read-only view of the record field UseProjectTaskResponsible. Within this
        /// class only Update writes that field, and CreateDefaultData starts it as false.
        /// </summary>
        public bool UseProjectTaskRwposibility { get { return dataObject.UseProjectTaskResponsible; } }

        public bool WarnTaskOverBookedDefault
        {
            get { return dataObject.WarnTaskOverBookedDefault; }
            set { if (dataObject.WarnTaskOverBookedDefault != value) { dataObject.WarnTaskOverBookedDefault = value; SetPropertyChanged("WarnTaskOverBookedDefault"); } }
        }
        public int TaskWarnThreshHoldDefault
        {
            get { return dataObject.TaskWarnThreshHoldDefault; }
            set { if (dataObject.TaskWarnThreshHoldDefault != value) { dataObject.TaskWarnThreshHoldDefault = value; SetPropertyChanged("TaskWarnThreshHoldDefault"); } }
        }

        public bool WarnProjectOverBookedDefault
        {
            get { return dataObject.WarnProjectOverBookedDefault; }
            set { if (dataObject.WarnProjectOverBookedDefault != value) { dataObject.WarnProjectOverBookedDefault = value; SetPropertyChanged("WarnProjectOverBookedDefault"); } }
        }

        public int ProjectWarnThreshHoldDefault
        {
            get { return dataObject.ProjectWarnThreshHoldDefault; }
            set { if (dataObject.ProjectWarnThreshHoldDefault != value) { dataObject.ProjectWarnThreshHoldDefault = value; SetPropertyChanged("ProjectWarnThreshHoldDefault"); } }
        }


        public bool DisableOverBookedDefault
        {
            get { return dataObject.DisableOverBookedDefault; }
            set { if (dataObject.DisableOverBookedDefault != value) { dataObject.DisableOverBookedDefault = value; SetPropertyChanged("DisableOverBookedDefault"); } }
        }

        public bool EmailInActiveDefault
        {
            get { return dataObject.EmailInActiveDefault; }
            set { if (dataObject.EmailInActiveDefault != value) { dataObject.EmailInActiveDefault = value; SetPropertyChanged("EmailInActiveDefault"); } }
        }

        public bool ShowProjectDialogInitially
        {
            get { return dataObject.ShowProjectDialogInitially; }
            set { if (dataObject.ShowProjectDialogInitially != value) { dataObject.ShowProjectDialogInitially = value; SetPropertyChanged("ShowProjectDialogInitially"); } }
        }

        public int DefaultConstraintType
        {
            get { return dataObject.DefaultConstraintType; }
            set { if (dataObject.DefaultConstraintType != value) { dataObject.DefaultConstraintType = value; SetPropertyChanged("DefaultConstraintType"); } }
        }

        public bool UseAutoIncreasingCustomerNumbers
        {
            get { return dataObject.UseAutoIncreasingCustomerNumbers; }
            set { if (dataObject.UseAutoIncreasingCustomerNumbers != value) { dataObject.UseAutoIncreasingCustomerNumbers = value; SetPropertyChanged("UseAutoIncreasingCustomerNumbers"); } }
        }

        public bool AutoIncreasedCustomerNumberIsEditable
        {
            get { return dataObject.AutoIncreasedCustomerNumberIsEditable; }
            set { if (dataObject.AutoIncreasedCustomerNumberIsEditable != value) { dataObject.AutoIncreasedCustomerNumberIsEditable = value; SetPropertyChanged("AutoIncreasedCustomerNumberIsEditable"); } }
        }

        public bool HyphenCustomerProjectNumbers
        {
            get { return dataObject.HyphenCustomerProjectNumbers; }
            set { if (dataObject.HyphenCustomerProjectNumbers != value) { dataObject.HyphenCustomerProjectNumbers = value; SetPropertyChanged("HyphenCustomerProjectNumbers"); } }
        }

        public bool SendEditWarning
        {
            get { return dataObject.SendEditWarning; }
            set { if (dataObject.SendEditWarning != value) { dataObject.SendEditWarning = value; SetPropertyChanged("SendEditWarning"); } }
        }

        public bool SendDailyMails
        {
            get { return dataObject.SendDailyMails; }
            set { if (dataObject.SendDailyMails != value) { dataObject.SendDailyMails = value; SetPropertyChanged("SendDailyMails"); } }
        }

        public bool ProjectNumberBeforeCustomerNumber
        {
            get { return dataObject.ProjectNumberBeforeCustomerNumber; }
            set { if (dataObject.ProjectNumberBeforeCustomerNumber != value) { dataObject.ProjectNumberBeforeCustomerNumber = value; SetPropertyChanged("ProjectNumberBeforeCustomerNumber"); } }
        }

        public bool UseAutoIncreasingProjectNumbers
        {
            get { return dataObject.UseAutoIncreasingProjectNumbers; }
            set { if (dataObject.UseAutoIncreasingProjectNumbers != value) { dataObject.UseAutoIncreasingProjectNumbers = value; SetPropertyChanged("UseAutoIncreasingProjectNumbers"); } }
        }

        public bool AutoIncreasedProjectNumberIsEditable
        {
            get { return dataObject.AutoIncreasedProjectNumberIsEditable; }
            set { if (dataObject.AutoIncreasedProjectNumberIsEditable != value) { dataObject.AutoIncreasedProjectNumberIsEditable = value; SetPropertyChanged("AutoIncreasedProjectNumberIsEditable"); } }
        }

        public bool UseAutoIncreasingEmployeeNumbers
        {
            get { return dataObject.UseAutoIncreasingEmployeeNumbers; }
            set { if (dataObject.UseAutoIncreasingEmployeeNumbers != value) { dataObject.UseAutoIncreasingEmployeeNumbers = value; SetPropertyChanged("UseAutoIncreasingEmployeeNumbers"); } }
        }

        public bool AutoIncreasedEmployeeNumberIsEditable
        {
            get { return dataObject.AutoIncreasedEmployeeNumberIsEditable; }
            set { if (dataObject.AutoIncreasedEmployeeNumberIsEditable != value) { dataObject.AutoIncreasedEmployeeNumberIsEditable = value; SetPropertyChanged("AutoIncreasedEmployeeNumberIsEditable"); } }
        }

        /// <summary>
        /// Returns the date before which missing bookings are ignored. It starts from the earlier
        /// of the edit and finish dates, then moves further back by IgnoreLimitValue units.
        /// </summary>
        public DateTime IgnoreMissingBookingsSince(DateTime? timerecordsStart = null)
        {
            // The base is the earlier of the two limits as seen from the current clock. Since
            // GetFinishDateFrom raises its result to at least the edit date before applying the
            // month rule and the bound, the edit date is usually the one kept here.
            var date = EditDateFrom(timerecordsStart);

            if (date > FinishDateFrom(timerecordsStart))
                date = FinishDateFrom(timerecordsStart);

            // Type 0 counts weeks and type 1 counts months; any other type adds no extra margin.
            // For example, type 0 with value 2 moves the date 14 days back. The result here is not
            // clamped to timerecordsStart.
            switch (IgnoreLimitType)
            {
                case 0:
                    // IgnoreLimitValue is a short, and multiplying it by -7 promotes it to int. A
                    // value of 3 moves the date 21 days back. A negative value moves it forward
                    // instead.
                    date = date.AddDays(IgnoreLimitValue * -7);
                    break;
                case 1:
                    // AddMonths keeps the day of month where it can and otherwise clamps to the
                    // last valid day. Going one month back from the 31st therefore lands on the
                    // last day of a shorter previous month.
                    date = date.AddMonths(IgnoreLimitValue * -1);
                    break;
                default:
                    break;
            }

            return date;
        }

        /// <summary>
        /// Computes the finish limit as it will be after FinishAlarmLimit more weekdays, so that
        /// warnings can go out before a day drops out of range.
        /// </summary>
        public DateTime SendFinishLimitStart(DateTime? timerecordsStart = null)
        {
            // now keeps its time of day while it is moved forward. GetEditDateFrom and
            // GetFinishDateFrom use only its date part, its year and its month, so the time has no
            // effect on the result.
            var now = DateTime.Now;

            // The limit is copied into a local counter, so the setting itself is never changed.
            // For example, starting on a Saturday with a limit of 1, Saturday and Sunday are
            // skipped, Monday uses up the count, and the reference day becomes Tuesday.
            var index = FinishAlarmLimit;

            // The starting day counts if it is a weekday. For example, on a Friday with limit 1,
            // Friday uses up the count and the reference moves to Saturday. Zero or a negative
            // limit keeps today.
            while (index > 0)
            {
                if (now.DayOfWeek != DayOfWeek.Sunday && now.DayOfWeek != DayOfWeek.Saturday)
                    index--;
                now = now.AddDays(1);
            }

            // Both limits are computed for the future reference day, and the earlier of them is
            // taken.
            var date = GetEditDateFrom(now, timerecordsStart);

            if (date > GetFinishDateFrom(now, timerecordsStart))
                date = GetFinishDateFrom(now, timerecordsStart);

            // The month rule is applied again against the shifted reference day, because that day
            // may fall in the next month.
            if (EditTimeRecordsOnlyThisMonth && date.Month != now.Month)
                date = new DateTime(now.Year, now.Month, 1).AddDays(EditTimeRecordsOnlyThisMonthIncludeDays * -1);

            // The lower bound is applied again because the month rule just above may have replaced
            // a clamped date with one earlier than timerecordsStart. When it applies,
            // timerecordsStart is returned with its own time of day.
            return (timerecordsStart.HasValue && date < timerecordsStart.Value) ? timerecordsStart.Value : date;
        }

        /// <summary>
        /// Starts from the earlier of the edit and finish dates and moves forward EditAlarmLimit
        /// weekdays. The loop also stops once it passes the current time, so the result lies at
        /// most one day beyond now.
        /// </summary>
        public DateTime SendEditLimitStart(DateTime? timerecordsStart = null)
        {
            // Unlike SendFinishLimitStart, which looks from a day shifted into the future, this
            // method takes both limits as seen from the current clock before walking forward.
            var date = EditDateFrom(timerecordsStart);
            if (date > FinishDateFrom(timerecordsStart))
                date = FinishDateFrom(timerecordsStart);

            // For example, take a base on a Monday of an earlier week and a limit of 3. Monday,
            // Tuesday and Wednesday are counted, and the result is Thursday. If the base is this
            // Monday and today is Tuesday, the walk passes now first and stops on Wednesday.
            var index = EditAlarmLimit;
            // Since date begins at midnight and now carries a time of day, today's date still
            // takes part in the loop.
            while (index > 0 && date <= DateTime.Now)
            {
                if (date.DayOfWeek != DayOfWeek.Sunday && date.DayOfWeek != DayOfWeek.Saturday)
                    index--;
                date = date.AddDays(1);
            }

            // This is the same lower bound as in the other limit methods. A result before
            // timerecordsStart is replaced by timerecordsStart itself, including its time of day,
            // so the return value is not always at midnight.
            return (timerecordsStart.HasValue && date < timerecordsStart.Value) ? timerecordsStart.Value : date;
        }

        /// <summary>
        /// This public entry fixes the reference moment to the current clock. SendFinishLimitStart
        /// calls the private method directly so that it can pass a day shifted into the future
        /// instead.
        /// </summary>
        public DateTime EditDateFrom(DateTime? timerecordsStart = null) { return GetEditDateFrom(DateTime.Now, timerecordsStart); }

        /// <summary>
        /// Returns the earliest date that time bookings may still be edited, as seen from the given
        /// moment. BookingDaysState picks the rule: 0 works by week, 1 by month, 2 by a count of
        /// weekdays; any other value leaves the date at today. The month restriction and the
        /// timerecordsStart clamp apply to every rule.
        /// </summary>
        private DateTime GetEditDateFrom(DateTime now, DateTime? timerecordsStart)
        {
            // now.Date drops the time of day. Every rule below therefore compares whole days, and
            // the result is at midnight unless timerecordsStart, which keeps its own time,
            // replaces it at the end.
            var date = now.Date;

            // The week and month rules grant a grace period: the previous period stays open for
            // BookingWeeks or BookingMonths weekdays into the new one. The day rule simply counts
            // weekdays backwards.
            switch (BookingDaysState)
            {
                // With BookingWeeks = 1 and today a Monday, the first step lands on Tuesday, which
                // is after today, so the previous week's Monday is returned. On Tuesday the step
                // lands on today itself, so only this week's Monday is returned.
                case 0:
                    // This walks back to the Monday of the reference week. On a Monday the loop
                    // does not run, so the date stays on that day.
                    while (date.DayOfWeek != DayOfWeek.Monday)
                        date = date.AddDays(-1);
                    // index is declared in this first section. C# scopes it to the whole switch
                    // block, so the month and day sections below assign and reuse the same
                    // variable. Removing or moving this declaration would leave those sections
                    // without it.
                    var index = BookingWeeks;
                    // The first step moves to the day after Monday, so Monday itself never counts.
                    // Saturdays and Sundays are passed over without using up the count.
                    while (index > 0)
                    {
                        // Here is a case where the walk crosses a weekend. With BookingWeeks = 5,
                        // Tuesday to Friday count four, Saturday and Sunday are passed over, and
                        // the next Monday uses up the fifth. That Monday lies after every day of
                        // the current week, so the previous week stays open all week long.
                        date = date.AddDays(1);
                        if (date.DayOfWeek != DayOfWeek.Sunday && date.DayOfWeek != DayOfWeek.Saturday)
                            index--;
                    }

                    // Passing today means the grace period is still running, so the previous week
                    // is still open.
                    if (date > now.Date)
                    {
                        // This rebuilds the Monday of the reference week from today and steps back
                        // seven days, giving the Monday of the previous week. Bookings from that
                        // whole week onward remain editable.
                        date = now.Date;
                        while (date.DayOfWeek != DayOfWeek.Monday)
                            date = date.AddDays(-1);
                        date = date.AddDays(-7);
                    }
                    else
                    {
                        // The grace period is over, so only the current week, from its Monday on,
                        // remains editable. A BookingWeeks of zero or less skips the walk, leaves
                        // the date on Monday, which is not after today, and always ends in this
                        // branch.
                        date = now.Date;
                        while (date.DayOfWeek != DayOfWeek.Monday)
                            date = date.AddDays(-1);
                    }
                    break;
                case 1:
                    // The same grace rule as for weeks, counted from the 1st of the month. With
                    // BookingMonths = 1 and the 1st on a Wednesday, the 2nd is the first counted
                    // weekday, so the previous month stays open until the 2nd.
                    date = new DateTime(now.Date.Year, now.Date.Month, 1);
                    // A BookingMonths of zero or less skips the walk and leaves the 1st itself.
                    // The 1st is never after today, so only the current month stays open.
                    index = BookingMonths;
                    while (index > 0)
                    {
                        date = date.AddDays(1);
                        if (date.DayOfWeek != DayOfWeek.Sunday && date.DayOfWeek != DayOfWeek.Saturday)
                            index--;
                    }
                    // AddMonths(-1) from the 1st always gives the 1st of the previous month,
                    // including the step from January back to December of the year before.
                    if (date > now.Date)
                        date = new DateTime(now.Date.Year, now.Date.Month, 1).AddMonths(-1);
                    else
                        date = new DateTime(now.Date.Year, now.Date.Month, 1);
                    break;
                case 2:
                    // Steps back BookingDays weekdays. With BookingDays = 1 and today a Monday,
                    // Sunday and Saturday are skipped and Friday is returned.
                    date = now.Date;
                    // With BookingDays = 3 on a Wednesday, the walk counts Tuesday and Monday,
                    // skips Sunday and Saturday, and ends on Friday, which uses up the last count.
                    index = BookingDays;
                    // A value of zero or below leaves the date at today.
                    while (index > 0)
                    {
                        date = date.AddDays(-1);
                        if (date.DayOfWeek != DayOfWeek.Sunday && date.DayOfWeek != DayOfWeek.Saturday)
                            index--;
                    }
                    break;
            }


            // When editing is limited to the current month, any date outside it is replaced by the
            // 1st of this month, moved back EditTimeRecordsOnlyThisMonthIncludeDays days. For
            // example, 3 days on the 1st of May gives 28 April.
            if (EditTimeRecordsOnlyThisMonth && date.Month != now.Month)
                date = new DateTime(now.Year, now.Month, 1).AddDays(EditTimeRecordsOnlyThisMonthIncludeDays * -1);

            // Never earlier than the start of time recording: the later of the two dates is
            // returned.
            return (timerecordsStart.HasValue && timerecordsStart.Value > date) ? timerecordsStart.Value : date;
        }

        /// <summary>
        /// This fixes the reference moment to DateTime.Now. GetFinishDateFrom raises its result to
        /// the edit date for the same moment before the month rule and the bound apply, so within
        /// one call the finish limit starts no earlier than the edit limit.
        /// </summary>
        public DateTime FinishDateFrom(DateTime? timerecordsStart = null) { return GetFinishDateFrom(DateTime.Now, timerecordsStart); }

        /// <summary>
        /// Returns the date from which bookings must still be finished, as seen from the given
        /// moment. FinishDaysState selects the rule: 0 follows the edit limit, 1 counts
        /// FinishedDays weekdays back, 2 uses the 1st of the month, and 3 uses this week's Monday.
        /// </summary>
        private DateTime GetFinishDateFrom(DateTime now, DateTime? timerecordsStart)
        {
            // Any FinishDaysState outside 0 to 3 keeps this value, today at midnight. It is still
            // subject to the raise to the edit date and the month rule below.
            var date = now.Date;

            switch (FinishDaysState)
            {
                case 0:
                    // Rule 0 adopts the edit date, which has already passed the month rule and the
                    // timerecordsStart bound inside GetEditDateFrom. The comparison below then
                    // finds it equal to the edit date and keeps it.
                    date = GetEditDateFrom(now, timerecordsStart);
                    break;
                case 1:
                    date = now.Date;
                    // With FinishedDays = 2 on a Monday, Sunday and Saturday are skipped, and
                    // Friday and Thursday are counted, giving Thursday. Zero or less keeps today.
                    var index = FinishedDays;
                    while (index > 0)
                    {
                        date = date.AddDays(-1);
                        if (date.DayOfWeek != DayOfWeek.Sunday && date.DayOfWeek != DayOfWeek.Saturday)
                            index--;
                    }
                    break;
                case 2:
                    // Rule 2 demands finished bookings from the 1st of the current month on. If
                    // the edit date is later, the comparison below raises it to that date.
                    date = new DateTime(now.Date.Year, now.Date.Month, 1);
                    break;
                case 3:
                    // Rule 3 uses the Monday of the reference week. On a Monday that is today
                    // itself.
                    date = now.Date;
                    while (date.DayOfWeek != DayOfWeek.Monday)
                        date = date.AddDays(-1);
                    break;
            }

            // The finish date is never allowed before the edit date, so days that can no longer be
            // edited are never demanded as unfinished. This comparison must stay before the month
            // rule and the timerecordsStart clamp.
            if (date < GetEditDateFrom(now, timerecordsStart))
                date = GetEditDateFrom(now, timerecordsStart);

            // This is the same month rule as in GetEditDateFrom, applied to the finish date after
            // it has been raised to the edit date.
            if (EditTimeRecordsOnlyThisMonth && date.Month != now.Month)
                date = new DateTime(now.Year, now.Month, 1).AddDays(EditTimeRecordsOnlyThisMonthIncludeDays * -1);

            // timerecordsStart wins whenever it is later, and it is returned with its own time of
            // day rather than at midnight.
            return (timerecordsStart.HasValue && timerecordsStart.Value > date) ? timerecordsStart.Value : date;
        }

        /// <summary>
        /// Built on first read and then kept for the life of the instance. A value of 1 gives the
        /// numeric format string "n1".
        /// </summary>
        public string PersonDaysStringFormat
        {
            get
            {
                return personDaysStringFormat
                    ?? (personDaysStringFormat = "n" + DecimalPlacesForPersonDays);
            }
        }

        private string personDaysMaskInput;
        /// <summary>
        /// Cached the same way as PersonDaysStringFormat; 1 decimal place gives "{double:-6.1}".
        /// </summary>
        public string PersonDaysMaskInput
        {
            get
            {
                return personDaysMaskInput
                    ?? (personDaysMaskInput = "{double:-6." + DecimalPlacesForPersonDays + "}");
            }
        }


        /// <summary>
        /// Divides by HoursPerDay unless UseHours is set, in which case the result is in hours. For
        /// example, 480 minutes at 8 hours per day gives 1 day, or 8 with UseHours. With
        /// HoursPerDay = 0 and UseHours off, decimal division throws DivideByZeroException.
        /// </summary>
        public decimal MinutesToWorkingDays(int minutes) { return minutes / 60m / (UseHours ? 1m : HoursPerDay); }
        /// <summary>
        /// The inverse conversion: 1.5 days at 8 hours per day gives 720 minutes. Math.Round on a
        /// decimal rounds midpoints to the even number.
        /// </summary>
        public int WorkingDaysToMinutes(decimal workingDays) { return (int)Math.Round(workingDays * 60 * (UseHours ? 1 : HoursPerDay)); }

        /// <summary>
        /// never serialised by prime, can be set by entitymanger
        /// </summary>
        public bool UseHours { get; set; }
        /// <summary>
        /// This is the weekday count for finish rule 1 in GetFinishDateFrom. The other finish rules
        /// never read it.
        /// </summary>
        public int FinishedDays
        {
            get { return dataObject.FinishedDays; }
            set
            {
                if (dataObject.FinishedDays != value)
                {
                    dataObject.FinishedDays = value;
                    SetPropertyChanged("FinishedDays");
                }
            }
        }

        /// <summary>
        /// This is the weekday count for edit rule 2. The date methods read it on every call, so a
        /// change takes effect on the very next call without any reset.
        /// </summary>
        public int BookingDays
        {
            get { return dataObject.BookingDays; }
            set
            {
                if (dataObject.BookingDays != value)
                {
                    dataObject.BookingDays = value;
                    SetPropertyChanged("BookingDays");
                }
            }
        }

        /// <summary>
        /// This counts the weekdays after the 1st that the previous month stays open under edit
        /// rule 1. With 3 and the 1st on a Friday, the weekend is skipped, and Monday the 4th,
        /// Tuesday the 5th and Wednesday the 6th are counted. The walk ends on the 6th, so the
        /// previous month stays open through the 5th.
        /// </summary>
        public int BookingMonths
        {
            get { return dataObject.BookingMonths; }
            set
            {
                if (dataObject.BookingMonths != value)
                {
                    dataObject.BookingMonths = value;
                    SetPropertyChanged("BookingMonths");
                }
            }
        }

        /// <summary>
        /// This is the grace count for edit rule 0, in weekdays counted after Monday. Values of
        /// zero or less close the previous week as soon as the new one begins.
        /// </summary>
        public int BookingWeeks
        {
            get { return dataObject.BookingWeeks; }
            set
            {
                if (dataObject.BookingWeeks != value)
                {
                    dataObject.BookingWeeks = value;
                    SetPropertyChanged("BookingWeeks");
                }
            }
        }

        /// <summary>
        /// This selects the finish rule in GetFinishDateFrom. Values 0 to 3 are handled. Any other
        /// value starts from today, which the raise to the edit date can still move.
        /// </summary>
        public int FinishDaysState
        {
            get { return dataObject.FinishDaysState; }
            set
            {
                if (dataObject.FinishDaysState != value)
                {
                    dataObject.FinishDaysState = value;
                    SetPropertyChanged("FinishDaysState");
                }
            }
        }

        /// <summary>
        /// This selects the edit rule in GetEditDateFrom. Because rule 0 of the finish rules copies
        /// the edit date, a change here can also move the finish date.
        /// </summary>
        public int BookingDaysState
        {
            get { return dataObject.BookingDaysState; }
            set
            {
                if (dataObject.BookingDaysState != value)
                {
                    dataObject.BookingDaysState = value;
                    SetPropertyChanged("BookingDaysState");
                }
            }
        }

        public bool OrganisationBookable
        {
            get { return CheckFeature(PrimeFeatures.OrganisationBookable); }
            // The change notice names "Features" rather than this property, because the flag is
            // stored as a bit inside that value.
            set { if (CheckFeature(PrimeFeatures.OrganisationBookable) != value) { SetFeature(PrimeFeatures.OrganisationBookable, value); SetPropertyChanged("Features"); } }
        }

        public bool ExcelMonth
        {
            get { return CheckFeature(PrimeFeatures.ExcelMonth); }
            set { if (CheckFeature(PrimeFeatures.ExcelMonth) != value) { SetFeature(PrimeFeatures.ExcelMonth, value); SetPropertyChanged("Features"); } }
        }

        public bool ExcelPayments
        {
            get { return CheckFeature(PrimeFeatures.ExcelPayments); }
            set { if (CheckFeature(PrimeFeatures.ExcelPayments) != value) { SetFeature(PrimeFeatures.ExcelPayments, value); SetPropertyChanged("Features"); } }
        }

        public bool ExcelActivities
        {
            get { return CheckFeature(PrimeFeatures.ExcelActivities); }
            set { if (CheckFeature(PrimeFeatures.ExcelActivities) != value) { SetFeature(PrimeFeatures.ExcelActivities, value); SetPropertyChanged("Features"); } }
        }

        public bool ExcelYear
        {
            get { return CheckFeature(PrimeFeatures.ExcelYear); }
            set { if (CheckFeature(PrimeFeatures.ExcelYear) != value) { SetFeature(PrimeFeatures.ExcelYear, value); SetPropertyChanged("Features"); } }
        }

        public bool BudgetProject
        {
            get { return CheckFeature(PrimeFeatures.BudgetProject); }
            set { if (CheckFeature(PrimeFeatures.BudgetProject) != value) { SetFeature(PrimeFeatures.BudgetProject, value); SetPropertyChanged("Features"); } }
        }


        public bool TasksUseCostsPrize
        {
            get { return CheckFeature(PrimeFeatures.TasksUseCostsPrize); }
            set { if (CheckFeature(PrimeFeatures.TasksUseCostsPrize) != value) { SetFeature(PrimeFeatures.TasksUseCostsPrize, value); SetPropertyChanged("Features"); } }
        }

        public bool TasksAutoCalc
        {
            get { return CheckFeature(PrimeFeatures.TasksAutoCalc); }
            set { if (CheckFeature(PrimeFeatures.TasksAutoCalc) != value) { SetFeature(PrimeFeatures.TasksAutoCalc, value); SetPropertyChanged("Features"); } }
        }

        public bool TasksAutoCalcDefault
        {
            get { return CheckFeature(PrimeFeatures.TasksAutoCalcDefault); }
            set { if (CheckFeature(PrimeFeatures.TasksAutoCalcDefault) != value) { SetFeature(PrimeFeatures.TasksAutoCalcDefault, value); SetPropertyChanged("Features"); } }
        }
        public bool BudgetTasks
        {
            get { return CheckFeature(PrimeFeatures.BudgetTasks); }
            set { if (CheckFeature(PrimeFeatures.BudgetTasks) != value) { SetFeature(PrimeFeatures.BudgetTasks, value); SetPropertyChanged("Features"); } }
        }

        public bool Budgetinformation
        {
            get { return CheckFeature(PrimeFeatures.Budgetinformation); }
            set { if (CheckFeature(PrimeFeatures.Budgetinformation) != value) { SetFeature(PrimeFeatures.Budgetinformation, value); SetPropertyChanged("Features"); } }
        }

        public bool AssigmentsResponsible
        {
            get { return CheckFeature(PrimeFeatures.AssigmentsResponsible); }
            set { if (CheckFeature(PrimeFeatures.AssigmentsResponsible) != value) { SetFeature(PrimeFeatures.AssigmentsResponsible, value); SetPropertyChanged("Features"); } }
        }

        public bool AssigmentsCosts
        {
            get { return CheckFeature(PrimeFeatures.AssigmentsCosts); }
            set { if (CheckFeature(PrimeFeatures.AssigmentsCosts) != value) { SetFeature(PrimeFeatures.AssigmentsCosts, value); SetPropertyChanged("Features"); } }
        }

        public bool AssigmentsPrize
        {
            get { return CheckFeature(PrimeFeatures.AssigmentsPrize); }
            set { if (CheckFeature(PrimeFeatures.AssigmentsPrize) != value) { SetFeature(PrimeFeatures.AssigmentsPrize, value); SetPropertyChanged("Features"); } }
        }

        public bool AssigmentsCostsPrizeResponsible
        {
            get { return CheckFeature(PrimeFeatures.AssigmentsCostsPrizeResponsible); }
            set { if (CheckFeature(PrimeFeatures.AssigmentsCostsPrizeResponsible) != value) { SetFeature(PrimeFeatures.AssigmentsCostsPrizeResponsible, value); SetPropertyChanged("Features"); } }
        }

        public bool AssigmentsRemoveEmployee
        {
            get { return CheckFeature(PrimeFeatures.AssigmentsRemoveEmployee); }
            set { if (CheckFeature(PrimeFeatures.AssigmentsRemoveEmployee) != value) { SetFeature(PrimeFeatures.AssigmentsRemoveEmployee, value); SetPropertyChanged("Features"); } }
        }

        public bool AssigmentsRemoveEmployeeResponsible
        {
            get { return CheckFeature(PrimeFeatures.AssigmentsRemoveEmployeeResponsible); }
            set { if (CheckFeature(PrimeFeatures.AssigmentsRemoveEmployeeResponsible) != value) { SetFeature(PrimeFeatures.AssigmentsRemoveEmployeeResponsible, value); SetPropertyChanged("Features"); } }
        }

        /// <summary>
        /// The flag in PrimeFeatures is spelled ProjektBookable, while the property name is spelled
        /// differently. ProjectBookableAlways and ProjectBookableDefault below follow the same
        /// pattern.
        /// </summary>
        public bool ProjectBookable
        {
            get { return CheckFeature(PrimeFeatures.ProjektBookable); }
            set { if (CheckFeature(PrimeFeatures.ProjektBookable) != value) { SetFeature(PrimeFeatures.ProjektBookable, value); SetPropertyChanged("Features"); } }
        }

        public bool CpmDefault
        {
            get { return CheckFeature(PrimeFeatures.CpmDefault); }
            set { if (CheckFeature(PrimeFeatures.CpmDefault) != value) { SetFeature(PrimeFeatures.CpmDefault, value); SetPropertyChanged("Features"); } }
        }



        /// <summary>
        /// This maps to the flag UseTravelCostExport. It is a bit of Features and is stored apart
        /// from the Module bit tested by ModuleTravelCostsExport, so the two can disagree.
        /// </summary>
        public bool UseTravelCostsExport
        {
            get { return CheckFeature(PrimeFeatures.UseTravelCostExport); }
            set { if (CheckFeature(PrimeFeatures.UseTravelCostExport) != value) { SetFeature(PrimeFeatures.UseTravelCostExport, value); SetPropertyChanged("Features"); } }
        }

        public bool UseTravelCosts
        {
            get { return CheckFeature(PrimeFeatures.UseTravelCosts); }
            set { if (CheckFeature(PrimeFeatures.UseTravelCosts) != value) { SetFeature(PrimeFeatures.UseTravelCosts, value); SetPropertyChanged("Features"); } }
        }

        public bool ProjectBookableAlways
        {
            get { return CheckFeature(PrimeFeatures.ProjektBookableAlways); }
            set { if (CheckFeature(PrimeFeatures.ProjektBookableAlways) != value) { SetFeature(PrimeFeatures.ProjektBookableAlways, value); SetPropertyChanged("Features"); } }
        }
        public bool ProjectBookableDefault
        {
            get { return CheckFeature(PrimeFeatures.ProjektBookableDefault); }
            set { if (CheckFeature(PrimeFeatures.ProjektBookableDefault) != value) { SetFeature(PrimeFeatures.ProjektBookableDefault, value); SetPropertyChanged("Features"); } }
        }

        /// <summary>
        /// This is the number of weeks or months, as chosen by IgnoreLimitType, by which
        /// IgnoreMissingBookingsSince moves its date further back. It is a short, widened to int by
        /// the multiplication there.
        /// </summary>
        public short IgnoreLimitValue
        {
            get { return dataObject.IgnoreLimitValue; }
            set { if (dataObject.IgnoreLimitValue != value) { dataObject.IgnoreLimitValue = value; SetPropertyChanged("IgnoreLimitValue"); } }
        }

        public short IgnoreLimitType
        {
            get { return dataObject.IgnoreLimitType; }
            set { if (dataObject.IgnoreLimitType != value) { dataObject.IgnoreLimitType = value; SetPropertyChanged("IgnoreLimitType"); } }
        }

        /// <summary>
        /// The comparison covers the full DateTime. A new value with the same time of day but a
        /// different date part still counts as a change and raises a notice.
        /// </summary>
        public DateTime FillTimeLimit
        {
            get { return dataObject.FillTimeLimit; }
            set { if (dataObject.FillTimeLimit != value) { dataObject.FillTimeLimit = value; SetPropertyChanged("FillTimeLimit"); } }
        }

        public bool AllowFillTime
        {
            get { return dataObject.AllowFillTime; }
            set { if (dataObject.AllowFillTime != value) { dataObject.AllowFillTime = value; SetPropertyChanged("AllowFillTime"); } }
        }

        public bool CanSendForgotPassword
        {
            get { return dataObject.CanSendForgotPassword; }
            set { if (dataObject.CanSendForgotPassword != value) { dataObject.CanSendForgotPassword = value; SetPropertyChanged("CanSendForgotPassword"); } }
        }

        public bool CanChangePassword
        {
            get { return dataObject.CanChangePassword; }
            set { if (dataObject.CanChangePassword != value) { dataObject.CanChangePassword = value; SetPropertyChanged("CanChangePassword"); } }
        }

        public bool UseRessources
        {
            get { return dataObject.UseRessources; }
            set { if (dataObject.UseRessources != value) { dataObject.UseRessources = value; SetPropertyChanged("UseRessources"); } }
        }

        /// <summary>
        /// Read by GetEditDateFrom, GetFinishDateFrom and SendFinishLimitStart, each of which
        /// applies the month rule when it is set. Only the month number of the date and of the
        /// reference day are compared.
        /// </summary>
        public bool EditTimeRecordsOnlyThisMonth
        {
            get { return dataObject.EditTimeRecordsOnlyThisMonth; }
            set { if (dataObject.EditTimeRecordsOnlyThisMonth != value) { dataObject.EditTimeRecordsOnlyThisMonth = value; SetPropertyChanged("EditTimeRecordsOnlyThisMonth"); } }
        }

        public string UsersToWatch
        {
            get { return dataObject.UsersToWatch; }
            set { if (dataObject.UsersToWatch != value) { dataObject.UsersToWatch = value; SetPropertyChanged("UsersToWatch"); } }
        }

        public bool IsAccountableDefaultCustomer
        {
            get { return dataObject.IsAccountableDefaultCustomer; }
            set { if (dataObject.IsAccountableDefaultCustomer != value) { dataObject.IsAccountableDefaultCustomer = value; SetPropertyChanged("IsAccountableDefaultCustomer"); } }
        }

        public bool IsAccountableDefaultIntern
        {
            get { return dataObject.IsAccountableDefaultIntern; }
            set { if (dataObject.IsAccountableDefaultIntern != value) { dataObject.IsAccountableDefaultIntern = value; SetPropertyChanged("IsAccountableDefaultIntern"); } }
        }

        public bool ShowOnlyFinishedDaysInAccounting
        {
            get { return dataObject.ShowOnlyFinishedDaysInAccounting; }
            set { if (dataObject.ShowOnlyFinishedDaysInAccounting != value) { dataObject.ShowOnlyFinishedDaysInAccounting = value; SetPropertyChanged("ShowOnlyFinishedDaysInAccounting"); } }
        }

        public bool UseImpersonation
        {
            get { return dataObject.UseImpersonation; }
            set { if (dataObject.UseImpersonation != value) { dataObject.UseImpersonation = value; SetPropertyChanged("UseImpersonation"); } }
        }

        public bool IsAccountableDefaultProduct
        {
            get { return dataObject.IsAccountableDefaultProduct; }
            set { if (dataObject.IsAccountableDefaultProduct != value) { dataObject.IsAccountableDefaultProduct = value; SetPropertyChanged("IsAccountableDefaultProduct"); } }
        }

        public bool GlobalAccountingEditIsService
        {
            get { return dataObject.GlobalAccountingEditIsService; }
            set { if (dataObject.GlobalAccountingEditIsService != value) { dataObject.GlobalAccountingEditIsService = value; SetPropertyChanged("GlobalAccountingEditIsService"); } }
        }

        public bool GlobalAccountingShowIsService
        {
            get { return dataObject.GlobalAccountingShowIsService; }
            set { if (dataObject.GlobalAccountingShowIsService != value) { dataObject.GlobalAccountingShowIsService = value; SetPropertyChanged("GlobalAccountingShowIsService"); } }
        }

        public string GlobalEditableAccountingStates
        {
            get { return dataObject.GlobalEditableAccountingStates; }
            set { if (dataObject.GlobalEditableAccountingStates != value) { dataObject.GlobalEditableAccountingStates = value; SetPropertyChanged("GlobalEditableAccountingStates"); } }
        }

        public string GlobalVisibleAccountingStates
        {
            get { return dataObject.GlobalVisibleAccountingStates; }
            set { if (dataObject.GlobalVisibleAccountingStates != value) { dataObject.GlobalVisibleAccountingStates = value; SetPropertyChanged("GlobalVisibleAccountingStates"); } }
        }

        public bool UseAccounting
        {
            get { return dataObject.UseAccounting; }
            set { if (dataObject.UseAccounting != value) { dataObject.UseAccounting = value; SetPropertyChanged("UseAccounting"); } }
        }

        public string ChangesToWatch
        {
            get { return dataObject.ChangesToWatch; }
            set { if (dataObject.ChangesToWatch != value) { dataObject.ChangesToWatch = value; SetPropertyChanged("ChangesToWatch"); } }
        }

        public bool UseActiveDirectorySync
        {
            get { return dataObject.UseActiveDirectorySync; }
            set { if (dataObject.UseActiveDirectorySync != value) { dataObject.UseActiveDirectorySync = value; SetPropertyChanged("UseActiveDirectorySync"); } }
        }

        public bool UseGasDayStats
        {
            get { return dataObject.UseGasDayStats; }
            set { if (dataObject.UseGasDayStats != value) { dataObject.UseGasDayStats = value; SetPropertyChanged("UseGasDayStats"); } }
        }

        public string EmployeeFreeField1
        {
            get { return dataObject.EmployeeFreeField1; }
            set { if (dataObject.EmployeeFreeField1 != value) { dataObject.EmployeeFreeField1 = value; SetPropertyChanged("EmployeeFreeField1"); } }
        }

        public bool ShowEmployeeFreeField1
        {
            get { return dataObject.ShowEmployeeFreeField1; }
            set { if (dataObject.ShowEmployeeFreeField1 != value) { dataObject.ShowEmployeeFreeField1 = value; SetPropertyChanged("ShowEmployeeFreeField1"); } }
        }

        public string EmployeeFreeField2
        {
            get { return dataObject.EmployeeFreeField2; }
            set { if (dataObject.EmployeeFreeField2 != value) { dataObject.EmployeeFreeField2 = value; SetPropertyChanged("FreeField2"); } }
        }

        public bool ShowEmployeeFreeField2
        {
            get { return dataObject.ShowEmployeeFreeField2; }
            set { if (dataObject.ShowEmployeeFreeField2 != value) { dataObject.ShowEmployeeFreeField2 = value; SetPropertyChanged("ShowEmployeeFreeField2"); } }
        }

        public string EmployeeFreeField3
        {
            get { return dataObject.EmployeeFreeField3; }
            set { if (dataObject.EmployeeFreeField3 != value) { dataObject.EmployeeFreeField3 = value; SetPropertyChanged("FreeField3"); } }
        }

        public bool ShowEmployeeFreeField3
        {
            get { return dataObject.ShowEmployeeFreeField3; }
            set { if (dataObject.ShowEmployeeFreeField3 != value) { dataObject.ShowEmployeeFreeField3 = value; SetPropertyChanged("ShowEmployeeFreeField3"); } }
        }

        public string EmployeeFreeField4
        {
            get { return dataObject.EmployeeFreeField4; }
            set { if (dataObject.EmployeeFreeField4 != value) { dataObject.EmployeeFreeField4 = value; SetPropertyChanged("FreeField4"); } }
        }

        public bool ShowEmployeeFreeField4
        {
            get { return dataObject.ShowEmployeeFreeField4; }
            set { if (dataObject.ShowEmployeeFreeField4 != value) { dataObject.ShowEmployeeFreeField4 = value; SetPropertyChanged("ShowEmployeeFreeField4"); } }
        }

        public string EmployeeFreeField5
        {
            get { return dataObject.EmployeeFreeField5; }
            set { if (dataObject.EmployeeFreeField5 != value) { dataObject.EmployeeFreeField5 = value; SetPropertyChanged("FreeField5"); } }
        }

        public bool ShowEmployeeFreeField5
        {
            get { return dataObject.ShowEmployeeFreeField5; }
            set { if (dataObject.ShowEmployeeFreeField5 != value) { dataObject.ShowEmployeeFreeField5 = value; SetPropertyChanged("ShowEmployeeFreeField5"); } }
        }

        /// <summary>
        /// This is the number of days before the 1st that the month rule keeps open. A value of 0
        /// gives the 1st itself. A negative value moves the replacement forward: -2 gives the 3rd
        /// of the current month.
        /// </summary>
        public int EditTimeRecordsOnlyThisMonthIncludeDays
        {
            get { return dataObject.EditTimeRecordsOnlyThisMonthIncludeDays; }
            set { if (dataObject.EditTimeRecordsOnlyThisMonthIncludeDays != value) { dataObject.EditTimeRecordsOnlyThisMonthIncludeDays = value; SetPropertyChanged("EditTimeRecordsOnlyThisMonthIncludeDays"); } }
        }

        public bool UseAutoNumbers
        {
            get { return dataObject.UseAutoNumbers; }
            set { if (dataObject.UseAutoNumbers != value) { dataObject.UseAutoNumbers = value; SetPropertyChanged("UseAutoNumbers"); } }
        }

        public bool UseComeLeave
        {
            get { return dataObject.UseComeLeave; }
            set { if (dataObject.UseComeLeave != value) { dataObject.UseComeLeave = value; SetPropertyChanged("UseComeLeave"); } }
        }

        public bool ShowTimeWarning
        {
            get { return dataObject.ShowTimeWarning; }
            set { if (dataObject.ShowTimeWarning != value) { dataObject.ShowTimeWarning = value; SetPropertyChanged("ShowTimeWarning"); } }
        }

        public int DayTimeWarningLimit
        {
            get { return dataObject.DayTimeWarningLimit; }
            set { if (dataObject.DayTimeWarningLimit != value) { dataObject.DayTimeWarningLimit = value; SetPropertyChanged("DayTimeWarningLimit"); } }
        }

        public string EmployeeChangeRecipient
        {
            get { return dataObject.EmployeeChangeRecipient; }
            set { if (dataObject.EmployeeChangeRecipient != value) { dataObject.EmployeeChangeRecipient = value; SetPropertyChanged("EmployeeChangeRecipient"); } }
        }

        public int BookingChangeAccountStateLimit
        {
            get { return dataObject.BookingChangeAccountStateLimit; }
            set { if (dataObject.BookingChangeAccountStateLimit != value) { dataObject.BookingChangeAccountStateLimit = value; SetPropertyChanged("BookingChangeAccountStateLimit"); } }
        }

        public bool UseTeams
        {
            get { return dataObject.UseTeams; }
            set { if (dataObject.UseTeams != value) { dataObject.UseTeams = value; SetPropertyChanged("UseTeams"); } }
        }

        public string BookingChangeAccountStateEmail
        {
            get { return dataObject.BookingChangeAccountStateEmail; }
            set { if (dataObject.BookingChangeAccountStateEmail != value) { dataObject.BookingChangeAccountStateEmail = value; SetPropertyChanged("BookingChangeAccountStateEmail"); } }
        }

        /// <summary>
        /// Unlike the bit-tested module switches, this one is a plain boolean field of the record,
        /// with its own setter and its own change notice.
        /// </summary>
        public bool ModuleBlueAnt
        {
            get { return dataObject.ModuleBlueAnt; }
            set { if (dataObject.ModuleBlueAnt != value) { dataObject.ModuleBlueAnt = value; SetPropertyChanged("ModuleBlueAnt"); } }
        }

        /// <summary>
        /// True only when every bit of the given flag is set in Features.
        /// </summary>
        protected bool CheckFeature(PrimeFeatures feature)
        {
            return (Features & (int)feature) == (int)feature;
        }

        /// <summary>
        /// Writes the record directly, so it raises no event itself. The feature properties raise
        /// "Features" after calling it, which lets bindings to the raw Features value refresh as
        /// well.
        /// </summary>
        protected void SetFeature(PrimeFeatures feature, bool value)
        {
            // For example, with Features at 5, clearing a flag of 4 gives 5 & ~4 = 1, and setting
            // a flag of 2 gives 7. A flag that covers several bits sets or clears all of them
            // together.
            dataObject.Features = value ? Features | (int)feature : Features & ~(int)feature;
        }


        /// <summary>
        /// Updates all properties with the matching properties from the specified object.
        /// </summary>
        public void Update(PrimeSettings newSettings)
        {
            // This writes straight into this instance's record, so no change notices are raised
            // and State is not changed here. Bindings see the new values only when they read
            // again. Only the fields assigned below are copied, and any other field keeps this
            // instance's value. Each line reads from a fresh clone of newSettings' record, so
            // newSettings is never modified. A null argument throws NullReferenceException on this
            // line.
            dataObject.Major = newSettings.GetInternalData().Major;
            dataObject.Minor = newSettings.GetInternalData().Minor;
            dataObject.Revision = newSettings.GetInternalData().Revision;
            dataObject.MinClientRevision = newSettings.GetInternalData().MinClientRevision;
            dataObject.HoursPerDay = newSettings.GetInternalData().HoursPerDay;
            // The value is copied as stored. The blank stripping of the email setters does not run
            // here, so the text arrives exactly as it was in newSettings' record.
            dataObject.EmailAlarm = newSettings.GetInternalData().EmailAlarm;
            dataObject.AbsenceRequestMail = newSettings.GetInternalData().AbsenceRequestMail;
            dataObject.AutoSetProjectAssignments = newSettings.GetInternalData().AutoSetProjectAssignments;
            dataObject.AllowAbsenceRequestsForPast = newSettings.GetInternalData().AllowAbsenceRequestsForPast;
            dataObject.FinishRequestMail = newSettings.GetInternalData().FinishRequestMail;
            dataObject.EmailTimeExceeded = newSettings.GetInternalData().EmailTimeExceeded;
            dataObject.EmailTimeLack = newSettings.GetInternalData().EmailTimeLack;
            dataObject.EmailError = newSettings.GetInternalData().EmailError;
            dataObject.EmailEdit = newSettings.GetInternalData().EmailEdit;
            dataObject.EmailAdmin = newSettings.GetInternalData().EmailAdmin;
            dataObject.ProjectExceeded = newSettings.GetInternalData().ProjectExceeded;
            dataObject.ProjectDifference = newSettings.GetInternalData().ProjectDifference;
            dataObject.EntryTariff = newSettings.GetInternalData().EntryTariff;
            dataObject.EntryService = newSettings.GetInternalData().EntryService;
            dataObject.EntryProcess = newSettings.GetInternalData().EntryProcess;
            dataObject.EntryPercent = newSettings.GetInternalData().EntryPercent;
            dataObject.Password = newSettings.GetInternalData().Password;
            dataObject.StundenPflicht = newSettings.GetInternalData().StundenPflicht;
            dataObject.WithProducts = newSettings.GetInternalData().WithProducts;
            dataObject.MailServer = newSettings.GetInternalData().MailServer;
            dataObject.MailServerPort = newSettings.GetInternalData().MailServerPort;
            dataObject.MailFrom = newSettings.GetInternalData().MailFrom;
            dataObject.MailUser = newSettings.GetInternalData().MailUser;
            dataObject.MailPassword = newSettings.GetInternalData().MailPassword;
            dataObject.EffortView = newSettings.GetInternalData().EffortView;
            dataObject.MailAsHtml = newSettings.GetInternalData().MailAsHtml;
            dataObject.AlarmEmployee = newSettings.GetInternalData().AlarmEmployee;
            dataObject.UseAufgaben = newSettings.GetInternalData().UseAufgaben;
            dataObject.DayRollover = newSettings.GetInternalData().DayRollover;
            dataObject.ProductId = newSettings.GetInternalData().ProductId;
            dataObject.WithCategories = newSettings.GetInternalData().WithCategories;
            dataObject.WithIntern = newSettings.GetInternalData().WithIntern;
            dataObject.PwdLength = newSettings.GetInternalData().PwdLength;
            dataObject.PwdSpecialChars = newSettings.GetInternalData().PwdSpecialChars;
            dataObject.PwdDuration = newSettings.GetInternalData().PwdDuration;
            dataObject.PwdCount = newSettings.GetInternalData().PwdCount;
            dataObject.DaysPerWeek = newSettings.GetInternalData().DaysPerWeek;
            dataObject.AutoLogin = newSettings.GetInternalData().AutoLogin;
            dataObject.Pricefield1 = newSettings.GetInternalData().Pricefield1;
            dataObject.Pricefield2 = newSettings.GetInternalData().Pricefield2;
            dataObject.Pricefield3 = newSettings.GetInternalData().Pricefield3;
            dataObject.Pricefield4 = newSettings.GetInternalData().Pricefield4;
            dataObject.Pricefield5 = newSettings.GetInternalData().Pricefield5;
            dataObject.Costfield1 = newSettings.GetInternalData().Costfield1;
            dataObject.Costfield2 = newSettings.GetInternalData().Costfield2;
            dataObject.Costfield3 = newSettings.GetInternalData().Costfield3;
            dataObject.Costfield4 = newSettings.GetInternalData().Costfield4;
            dataObject.Costfield5 = newSettings.GetInternalData().Costfield5;
            // Several fields copied here, such as WebFortschrittTTC and ZwangProzent, have no
            // property on this class, but they still travel with every update.
            dataObject.WebFortschrittTTC = newSettings.GetInternalData().WebFortschrittTTC;
            dataObject.WebFortschrittZwang = newSettings.GetInternalData().WebFortschrittZwang;
            dataObject.EmailMilestone = newSettings.GetInternalData().EmailMilestone;
            dataObject.ErrInfo = newSettings.GetInternalData().ErrInfo;
            dataObject.IsMaintenance = newSettings.GetInternalData().IsMaintenance;
            dataObject.MaintenanceText = newSettings.GetInternalData().MaintenanceText;
            dataObject.ZwangProzent = newSettings.GetInternalData().ZwangProzent;
            // Copying Features here, and Module and Modules2 below, replaces every bit-based
            // switch in one step. The individual switch properties reflect the new bits on their
            // next read.
            dataObject.Features = newSettings.GetInternalData().Features;
            dataObject.WebFortschritt = newSettings.GetInternalData().WebFortschritt;
            dataObject.ZahlungLagWert = newSettings.GetInternalData().ZahlungLagWert;
            dataObject.ZahlungLagEinheit = newSettings.GetInternalData().ZahlungLagEinheit;
            dataObject.ZahlungLagBezug = newSettings.GetInternalData().ZahlungLagBezug;
            dataObject.EmailNewProject = newSettings.GetInternalData().EmailNewProject;
            dataObject.EmailNewCustomer = newSettings.GetInternalData().EmailNewCustomer;
            dataObject.PasswordHashed = newSettings.GetInternalData().PasswordHashed;
            dataObject.OverbookAlarm = newSettings.GetInternalData().OverbookAlarm;
            dataObject.TicketSystemWeb = newSettings.GetInternalData().TicketSystemWeb;
            dataObject.Module = newSettings.GetInternalData().Module;
            dataObject.Modules2 = newSettings.GetInternalData().Modules2;
            dataObject.MailArchive = newSettings.GetInternalData().MailArchive;
            dataObject.DecimalPlacesForPersonDays = newSettings.GetInternalData().DecimalPlacesForPersonDays;
            dataObject.UseActivities = newSettings.GetInternalData().UseActivities;
            dataObject.UseManualInvoiceBooking = newSettings.GetInternalData().UseManualInvoiceBooking;
            dataObject.AuftragsNrErfassungWeb = newSettings.GetInternalData().AuftragsNrErfassungWeb;
            dataObject.AuftragsNrRegEx = newSettings.GetInternalData().AuftragsNrRegEx;
            dataObject.AbrechnungsNrRegEx = newSettings.GetInternalData().AbrechnungsNrRegEx;
            // ClientPrefix and UseProjectTaskResponsible have only getters, so within this class
            // Update is the way they change.
            dataObject.ClientPrefix = newSettings.GetInternalData().ClientPrefix;
            dataObject.PeriodEndDate = newSettings.GetInternalData().PeriodEndDate;
            dataObject.FirstQuarterDate = newSettings.GetInternalData().FirstQuarterDate;
            dataObject.UsedInvoiceImportService = newSettings.GetInternalData().UsedInvoiceImportService;
            dataObject.PocNavisionAccount = newSettings.GetInternalData().PocNavisionAccount;
            dataObject.UseProjectTaskResponsible = newSettings.GetInternalData().UseProjectTaskResponsible;
            dataObject.StatusQWeb = newSettings.GetInternalData().StatusQWeb;
            dataObject.StatusQMinGebuchteStunden = newSettings.GetInternalData().StatusQMinGebuchteStunden;
            dataObject.StatusQWebURL = newSettings.GetInternalData().StatusQWebURL;
            dataObject.WebURL1 = newSettings.GetInternalData().WebURL1;
            dataObject.WebURL2 = newSettings.GetInternalData().WebURL2;
            dataObject.OverBookedThresholdMinutes = newSettings.GetInternalData().OverBookedThresholdMinutes;
            dataObject.WarnTaskOverBookedDefault = newSettings.GetInternalData().WarnTaskOverBookedDefault;
            dataObject.DisableOverBookedDefault = newSettings.GetInternalData().DisableOverBookedDefault;
            dataObject.EmailInActiveDefault = newSettings.GetInternalData().EmailInActiveDefault;
            dataObject.ShowProjectDialogInitially = newSettings.GetInternalData().ShowProjectDialogInitially;
            dataObject.DefaultConstraintType = newSettings.GetInternalData().DefaultConstraintType;
            dataObject.WarnProjectOverBookedDefault = newSettings.GetInternalData().WarnProjectOverBookedDefault;
            dataObject.TaskWarnThreshHoldDefault = newSettings.GetInternalData().TaskWarnThreshHoldDefault;
            dataObject.ProjectWarnThreshHoldDefault = newSettings.GetInternalData().ProjectWarnThreshHoldDefault;
            dataObject.MailServerEnableSsl = newSettings.GetInternalData().MailServerEnableSsl;
            dataObject.MailStartHour = newSettings.GetInternalData().MailStartHour;
            dataObject.MailStartMinute = newSettings.GetInternalData().MailStartMinute;
            dataObject.MailingDays = newSettings.GetInternalData().MailingDays;
            dataObject.LogOnly = newSettings.GetInternalData().LogOnly;
            dataObject.UseCompanyDivisions = newSettings.GetInternalData().UseCompanyDivisions;
            dataObject.UseAutoIncreasingProjectNumbers = newSettings.GetInternalData().UseAutoIncreasingProjectNumbers;
            dataObject.AutoIncreasedProjectNumberIsEditable = newSettings.GetInternalData().AutoIncreasedProjectNumberIsEditable;
            dataObject.UseAutoIncreasingCustomerNumbers = newSettings.GetInternalData().UseAutoIncreasingCustomerNumbers;
            dataObject.AutoIncreasedCustomerNumberIsEditable = newSettings.GetInternalData().AutoIncreasedCustomerNumberIsEditable;
            dataObject.UseAutoIncreasingEmployeeNumbers = newSettings.GetInternalData().UseAutoIncreasingEmployeeNumbers;
            dataObject.AutoIncreasedEmployeeNumberIsEditable = newSettings.GetInternalData().AutoIncreasedEmployeeNumberIsEditable;
            dataObject.HyphenCustomerProjectNumbers = newSettings.GetInternalData().HyphenCustomerProjectNumbers;
            dataObject.ProjectNumberBeforeCustomerNumber = newSettings.GetInternalData().ProjectNumberBeforeCustomerNumber;
            // The date methods read these rule settings afresh on every call, so the copied limits
            // apply from the next call on.
            dataObject.FinishedDays = newSettings.GetInternalData().FinishedDays;
            dataObject.BookingDays = newSettings.GetInternalData().BookingDays;
            dataObject.BookingMonths = newSettings.GetInternalData().BookingMonths;
            dataObject.BookingWeeks = newSettings.GetInternalData().BookingWeeks;
            dataObject.FinishDaysState = newSettings.GetInternalData().FinishDaysState;
            dataObject.BookingDaysState = newSettings.GetInternalData().BookingDaysState;
            dataObject.SendDailyMails = newSettings.GetInternalData().SendDailyMails;
            dataObject.AlternatePayScaleDescription = newSettings.GetInternalData().AlternatePayScaleDescription;
            dataObject.CanRememberCredentials = newSettings.GetInternalData().CanRememberCredentials;
            dataObject.CanWebAutoLogin = newSettings.GetInternalData().CanWebAutoLogin;
            dataObject.WebURL3 = newSettings.GetInternalData().WebURL3;
            dataObject.WebURL4 = newSettings.GetInternalData().WebURL4;
            dataObject.EditAlarmLimit = newSettings.GetInternalData().EditAlarmLimit;
            dataObject.SendEditWarning = newSettings.GetInternalData().SendEditWarning;
            dataObject.FinishAlarmLimit = newSettings.GetInternalData().FinishAlarmLimit;
            dataObject.SendFinishWarning = newSettings.GetInternalData().SendFinishWarning;
            dataObject.IgnoreLimitValue = newSettings.GetInternalData().IgnoreLimitValue;
            dataObject.IgnoreLimitType = newSettings.GetInternalData().IgnoreLimitType;
            dataObject.AllowFillTime = newSettings.GetInternalData().AllowFillTime;
            dataObject.FillTimeLimit = newSettings.GetInternalData().FillTimeLimit;
            dataObject.CanChangePassword = newSettings.GetInternalData().CanChangePassword;
            dataObject.CanSendForgotPassword = newSettings.GetInternalData().CanSendForgotPassword;
            dataObject.UseComeLeave = newSettings.GetInternalData().UseComeLeave;
            dataObject.ShowTimeWarning = newSettings.GetInternalData().ShowTimeWarning;
            dataObject.DayTimeWarningLimit = newSettings.GetInternalData().DayTimeWarningLimit;
            dataObject.EmployeeChangeRecipient = newSettings.GetInternalData().EmployeeChangeRecipient;
            dataObject.UseRessources = newSettings.GetInternalData().UseRessources;
            dataObject.UseAutoNumbers = newSettings.GetInternalData().UseAutoNumbers;
            dataObject.LastRestCalculation = newSettings.GetInternalData().LastRestCalculation;
            dataObject.EditTimeRecordsOnlyThisMonth = newSettings.GetInternalData().EditTimeRecordsOnlyThisMonth;
            dataObject.EditTimeRecordsOnlyThisMonthIncludeDays = newSettings.GetInternalData().EditTimeRecordsOnlyThisMonthIncludeDays;
            dataObject.EmployeeFreeField1 = newSettings.GetInternalData().EmployeeFreeField1;
            dataObject.EmployeeFreeField2 = newSettings.GetInternalData().EmployeeFreeField2;
            dataObject.EmployeeFreeField3 = newSettings.GetInternalData().EmployeeFreeField3;
            dataObject.EmployeeFreeField4 = newSettings.GetInternalData().EmployeeFreeField4;
            dataObject.EmployeeFreeField5 = newSettings.GetInternalData().EmployeeFreeField5;
            dataObject.ShowEmployeeFreeField1 = newSettings.GetInternalData().ShowEmployeeFreeField1;
            dataObject.ShowEmployeeFreeField2 = newSettings.GetInternalData().ShowEmployeeFreeField2;
            dataObject.ShowEmployeeFreeField3 = newSettings.GetInternalData().ShowEmployeeFreeField3;
            dataObject.ShowEmployeeFreeField4 = newSettings.GetInternalData().ShowEmployeeFreeField4;
            dataObject.ShowEmployeeFreeField5 = newSettings.GetInternalData().ShowEmployeeFreeField5;
            dataObject.UseActiveDirectorySync = newSettings.GetInternalData().UseActiveDirectorySync;
            dataObject.UseGasDayStats = newSettings.GetInternalData().UseGasDayStats;
            dataObject.UsersToWatch = newSettings.GetInternalData().UsersToWatch;
            dataObject.ChangesToWatch = newSettings.GetInternalData().ChangesToWatch;
            dataObject.UseAccounting = newSettings.GetInternalData().UseAccounting;
            dataObject.GlobalVisibleAccountingStates = newSettings.GetInternalData().GlobalVisibleAccountingStates;
            dataObject.GlobalEditableAccountingStates = newSettings.GetInternalData().GlobalEditableAccountingStates;
            dataObject.GlobalAccountingShowIsService = newSettings.GetInternalData().GlobalAccountingShowIsService;
            dataObject.GlobalAccountingEditIsService = newSettings.GetInternalData().GlobalAccountingEditIsService;
            dataObject.IsAccountableDefaultCustomer = newSettings.GetInternalData().IsAccountableDefaultCustomer;
            dataObject.IsAccountableDefaultIntern = newSettings.GetInternalData().IsAccountableDefaultIntern;
            dataObject.IsAccountableDefaultProduct = newSettings.GetInternalData().IsAccountableDefaultProduct;
            dataObject.UseImpersonation = newSettings.GetInternalData().UseImpersonation;
            dataObject.ShowOnlyFinishedDaysInAccounting = newSettings.GetInternalData().ShowOnlyFinishedDaysInAccounting;
            dataObject.BookingChangeAccountStateLimit = newSettings.GetInternalData().BookingChangeAccountStateLimit;
            dataObject.BookingChangeAccountStateEmail = newSettings.GetInternalData().BookingChangeAccountStateEmail;
        }

        /// <summary>
        /// Equality is decided entirely by the data records; UseHours and the cached format strings
        /// are not compared.
        /// </summary>
        public bool Equals(PrimeSettings other) { return dataObject.Equals(other.dataObject); }

        /// <summary>
        /// Binary transport is not supported for this type; both methods always throw
        /// NotSupportedException.
        /// </summary>
        public void Deserialize(BinaryReader b) { throw new NotSupportedException(); }

        public void Serialize(BinaryWriter writer) { throw new NotSupportedException(); }
    }
}
