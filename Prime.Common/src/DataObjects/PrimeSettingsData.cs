/*
 * Holds one record of global application settings, such as version numbers, mail, password,
 * booking, accounting and display options, as a flat set of public properties. Clone, Equals and
 * Update each walk the same property list to copy into a new object, compare with another one, or
 * copy from another one in place. Serialize and Deserialize write and read those properties in one
 * fixed binary order. Some strings carry a presence flag and others an empty-string fallback, and
 * the order must match exactly on both sides. The ISerializable pair hands its work to a helper in
 * the messaging layer. Property setters raise nothing, so bound views are told about changes only
 * through the notification methods at the end.
 */
using System;
using System.Collections.Generic;

namespace Prime.DataObjects
{
    /// <summary>
    /// Marked [Serializable] and implementing ISerializable, so a runtime formatter calls
    /// GetObjectData when writing and the (SerializationInfo, StreamingContext) constructor when
    /// reading. All state lives in the public auto-properties and the PropertyChanged event.
    /// </summary>
    [Serializable]
    public class PrimeSettingsData : ICloneable, IEquatable<PrimeSettingsData>, IUpdatable<PrimeSettingsData>, IChangeable, System.Runtime.Serialization.ISerializable, Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region constance fields

        /// <summary>Default data-key when storing in DataStorageDatabase</summary>
        public const string BaseKey = "PrimeSettings";

        #endregion // constance fields

        #region ProxyClient Implementation

        /// <summary>
        /// The value is fixed for the type and the property is not virtual, so subclasses cannot
        /// report another selection type.
        /// </summary>
        public Common.PrimeSelectionType SelectionType
        {
            get { return Common.PrimeSelectionType.PrimeSettings; }
        }

        /// <summary>
        /// Uses Major as the identity, so two records with the same major version share MyId and
        /// Key even when all other properties differ. The int is boxed again on each read.
        /// </summary>
        public virtual object MyId
        {
            get { return Major; }
        }

        /// <summary>
        /// Not used, but needed for the hierarchical-table in the client
        /// </summary>
        public virtual string Key
        {
            get
            {
                // Example: Major = 5 gives "PrimeSettings_5". The null-conditional only matters if
                // an override of MyId returns null; concatenating a null string then yields just
                // the prefix "PrimeSettings_".
                return "PrimeSettings_" + MyId?.ToString();
            }
        }

        public virtual string Image
        {
            // The same name is returned for each instance; a subclass can override the property to
            // supply another one.
            get { return "PrimeSettings16"; }
        }

        /// <summary>
        /// Builds a fresh dictionary on each call, so a caller may add or remove entries without
        /// affecting later calls or other callers.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();

            // Dictionary.Add throws ArgumentException on a duplicate key, so code that extends
            // this result must use the indexer to replace the "New" entry rather than adding it
            // again.
            commands.Add("New", "NewPrimeSettings");

            return commands;
        }

        #endregion // ProxyClient Implementation

        #region public values

        /// <summary>
        /// Major Version, i.e. 5.0.29.2 => 5
        /// </summary>
        public Int32 Major { get; set; }
        /// <summary>
        /// Minor Version, i.e. 5.0.29.2 => 0
        /// </summary>
        public Int32 Minor { get; set; }
        /// <summary>
        /// Revision Version, i.e. 5.0.29.2 => 29
        /// </summary>
        public Int32 Revision { get; set; }
        /// <summary>
        /// Minimalversion für die Clients
        /// </summary>
        public Int32 MinClientRevision { get; set; }

        /// <summary>Tage, die geprüft werden sollen (0 = Heute, 1 = die letzten 2 Tage)</summary>
        public Int32 DaysToProt { get; set; }
        /// <summary>Stunden pro Tag.</summary>
        public decimal HoursPerDay { get; set; }
        /// <summary>E-Mail-Adresse(n) an die Alarmmeldungen gesendet werden</summary>
        public string EmailAlarm { get; set; }
        /// <summary>E-Mail-Adresse(n) an die Überschreitungstimeout gesendet werden. Leer: ab bearbeiteter Person</summary>
        public string EmailTimeExceeded { get; set; }

        /// <summary>E-Mail-Adresse(n) an die Unterschreitungstimeout gesendet werden. Leer: ab bearbeiteter Person</summary>
        public string EmailTimeLack { get; set; }

        /// <summary>E-Mail-Adresse(n) an die Fehlermeldungen gesendet werden</summary>
        public string EmailError { get; set; }
        /// <summary>E-Mail-Adresse(n) an die Änderungsmeldungen gesendet werden</summary>
        public string EmailEdit { get; set; }
        /// <summary>E-Mail-Adresse(n) an die Adminmeldungen gesendet werden</summary>
        public string EmailAdmin { get; set; }
        /// <summary>Überschreitung von Projektkosten/-stunden normale Buchung</summary>
        public bool ProjectExceeded { get; set; }
        /// <summary>Projektkostenüberschreitung unter dieser Zahl ignorieren
        /// 0=Nie ignorieren, 1=Nichts ignorieren, 127=ab 127 Euro/Min</summary>
        public byte ProjectDifference { get; set; }

        /// <summary>Leistungsart in Zeiterfassung eintragbar?</summary>
        public bool EntryTariff { get; set; }
        /// <summary>Tätigkeitsart?</summary>
        public bool EntryService { get; set; }
        /// <summary>Vorgang?</summary>
        public bool EntryProcess { get; set; }
        /// <summary>Leistungsstand?</summary>
        public bool EntryPercent { get; set; }

        /// <summary>
        /// Written with a presence flag, so null and empty stay distinct through Serialize and
        /// Deserialize. PasswordHashed is a separate flag, and nothing in this class hashes, checks
        /// or masks this value; Clone, Equals and Update treat it like any other string.
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Written as one byte and read back with ReadBoolean, where any non-zero byte gives true;
        /// on a new instance it is false, like the other bools here.
        /// </summary>
        public bool StundenPflicht { get; set; }
        /// <summary>
        /// A plain bool with no dependency on other properties in this class; its position in the
        /// binary stream comes right after StundenPflicht and before MailServer.
        /// </summary>
        public bool WithProducts { get; set; }
        /// <summary>
        /// Null means no value. The presence flag keeps null distinct from an empty host name
        /// through a binary round trip.
        /// </summary>
        public string MailServer { get; set; }
        /// <summary>
        /// Stored as Int32 with no range check, so values outside 0 to 65535 are accepted here. A
        /// new instance starts at 0.
        /// </summary>
        public Int32 MailServerPort { get; set; }
        /// <summary>
        /// MailFrom, MailUser and MailPassword are each written with a presence flag, so a null
        /// value stays null after Deserialize.
        /// </summary>
        public string MailFrom { get; set; }
        public string MailUser { get; set; }
        /// <summary>
        /// Travels in clear form wherever this object is cloned, updated or serialized, because all
        /// those paths copy the string as it stands.
        /// </summary>
        public string MailPassword { get; set; }

        /// <summary>
        /// die Anzeigeart in dem Effortblatt
        /// 0: A->D + Absence + Zwang->Summe + Summe1
        /// 1: A->D + Absence + Zwang->Rest
        /// 2: A->D + Absence
        /// </summary>
        public Int32 EffortView { get; set; }

        /// <summary>
        /// Schickt Emails als HTML MimeType statt als Plain Text
        /// </summary>
        public bool MailAsHtml { get; set; }

        /// <summary>
        /// Sendet Alarmmeldungen auch an Mitarbeiter
        /// </summary>
        public bool AlarmEmployee { get; set; }

        /// <summary>
        /// Arbeitet man mit Aufgaben?
        /// </summary>
        public bool UseAufgaben { get; set; }

        /// <summary>
        /// Tagesabschnitt zur Berechnung der "Heute"-Spalte
        /// Akzeptiert die Werte 0 to 23
        /// </summary>
        public Int32 DayRollover { get; set; }

        /// <summary>
        /// Die ProduktId für die letzten 20 Programmstarts
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// Im Projekt gibt man UrlaubsArt ein
        /// </summary>
        public bool WithCategories { get; set; }

        /// <summary>
        /// Im Projekt gibt man die InternenLeistungsArt ein
        /// </summary>
        public bool WithIntern { get; set; }

        /// <summary>
        /// Gibt es Längenvorgaben für den Benutzercode
        /// </summary>
        public Int32 PwdLength { get; set; }

        /// <summary>
        /// Spezialzeichenanzahl für den Benutzercode
        /// </summary>
        public Int32 PwdSpecialChars { get; set; }

        /// <summary>
        /// Gültigkeitsdauer des neuen Passwords
        /// </summary>
        public Int32 PwdDuration { get; set; }

        /// <summary>
        /// Wie häufig kann schon einmal verwendetes Password angewendet werden (Wechselintervall)
        /// </summary>
        public Int32 PwdCount { get; set; }

        /// <summary>
        /// A decimal, written as 16 bytes that keep its scale. Equals uses decimal equality, so 5m
        /// and 5.0m compare equal even though a round trip keeps their different scales.
        /// </summary>
        public Decimal DaysPerWeek { get; set; }

        /// <summary>
        /// One byte in the stream, placed between DaysPerWeek and the first price field.
        /// </summary>
        public bool AutoLogin { get; set; }

        /// <summary>
        /// Export - Preisfeld 1
        /// </summary>
        public string Pricefield1 { get; set; }

        /// <summary>
        /// Export - Preisfeld 2
        /// </summary>
        public string Pricefield2 { get; set; }

        /// <summary>
        /// Export - Preisfeld 3
        /// </summary>
        public string Pricefield3 { get; set; }

        /// <summary>
        /// Export - Preisfeld 4
        /// </summary>
        public string Pricefield4 { get; set; }

        /// <summary>
        /// Export - Preisfeld 5
        /// </summary>
        public string Pricefield5 { get; set; }

        /// <summary>
        /// Export - Kostenfeld 1
        /// </summary>
        public string Costfield1 { get; set; }

        /// <summary>
        /// Export - Kostenfeld 2
        /// </summary>
        public string Costfield2 { get; set; }

        /// <summary>
        /// Export - Kostenfeld 3
        /// </summary>
        public string Costfield3 { get; set; }

        /// <summary>
        /// Export - Kostenfeld 4
        /// </summary>
        public string Costfield4 { get; set; }

        /// <summary>
        /// Export - Kostenfeld 5
        /// </summary>
        public string Costfield5 { get; set; }

        /// <summary>
        ///  Standard Prozentsatz für Fortschrittszwang (Zwang2)
        /// </summary>
        public Int32 WebFortschrittTTC { get; set; }

        /// <summary>
        ///  Schrittweite für die Fortschrittszwangprozentberechnung (Zwang2)
        /// </summary>
        public Int32 WebFortschrittZwang { get; set; }

        /// <summary>
        /// Flag-prefixed string: null survives a round trip, unlike the unflagged price and cost
        /// fields before it.
        /// </summary>
        public string EmailMilestone { get; set; }
        /// <summary>
        /// An Int16, so Serialize picks the two-byte Write overload and Deserialize must read it
        /// with ReadInt16. Changing the property type would change its width and shift every field
        /// after it in the stream.
        /// </summary>
        public Int16 ErrInfo { get; set; }

        /// <summary>
        ///  Wartungsmodus
        /// </summary>
        public bool IsMaintenance { get; set; }

        /// <summary>
        /// Wartungsmodus Grund
        /// </summary>
        public string MaintenanceText { get; set; }
        /// <summary>
        /// Lt. DB (aber noch nicht im Client implemented)
        /// </summary>
        public int ZwangProzent { get; set; }
        /// <summary>
        /// In diesem Fall Systemeigenschaften fuer AlarmClient,
        /// (analog GruppenModuleFlags)
        /// </summary>
        public Int32 Features { get; set; }
        /// <summary>
        /// Lt. DB (aber noch nicht im Client implemented)
        /// </summary>
        public int WebFortschritt { get; set; }
        /// <summary>
        /// Für die Berechnung des Datums bei der Stunden-Ausgabe
        /// bei einer Zahlungsmittel-Gewährung ohne Kommentar
        /// </summary>
        public Int32 ZahlungLagWert { get; set; }

        /// <summary>
        /// Für die Berechnung des Datums bei der Stunden-Ausgabe
        /// bei einer Zahlungsmittel-Gewährung ohne Kommentar
        /// </summary>
        public string ZahlungLagEinheit { get; set; } // Enum MinEinheitType

        /// <summary>
        /// Für die Berechnung des Datums bei der Stunden-Ausgabe
        /// bei einer Zahlungsmittel-Gewährung ohne Kommentar
        /// </summary>
        public string ZahlungLagBezug { get; set; } // Enum BasicsType

        /// <summary>
        /// Wenn nicht leer, Email senden, wenn neues Projekt angelegt (von AlarmClient kopiert)
        /// </summary>
        public string EmailNewProject { get; set; }

        /// <summary>
        /// Wenn nicht leer, Email senden, wenn neuer Kunde angelegt (von AlarmClient kopiert)
        /// </summary>
        public string EmailNewCustomer { get; set; }

        /// <summary>
        /// Only a stored flag; no member of this class reads it when copying, comparing or writing
        /// Password.
        /// </summary>
        public bool PasswordHashed { get; set; }

        /// <summary>
        /// Send alarm (email), whenever an employee makes an overboked booking.
        /// </summary>
        public bool OverbookAlarm { get; set; }
        /// <summary>
        /// Plain bool, written between OverbookAlarm and Module.
        /// </summary>
        public bool TicketSystemWeb { get; set; }
        /// <summary>
        /// An Int32 that this class treats as a plain number: it is copied, compared and written as
        /// four bytes without any bit interpretation.
        /// </summary>
        public Int32 Module { get; set; }

        /// <summary>
        /// If set to non-empty, all emails will be archived to/stored at this location
        /// </summary>
        public string MailArchive { get; set; }
        /// <summary>
        /// How many decimal places should person-days be rounded to: 0, 1 or 2
        /// </summary>
        public byte DecimalPlacesForPersonDays { get; set; }

        /// <summary>
        /// Gibt es Aktivitäten und/oder Positionsnummern (nicht das Feld "Aktivität 1"!)
        /// </summary>
        public bool UseActivities { get; set; }

        /// <summary>
        /// Plain bool, written right after UseActivities.
        /// </summary>
        public bool UseManualInvoiceBooking { get; set; }

        /// <summary>
        /// Plain bool, written just before the two pattern strings.
        /// </summary>
        public bool AuftragsNrErfassungWeb { get; set; }
        /// <summary>
        /// Held as text only: nothing here compiles or validates the pattern. Both this and
        /// AbrechnungsNrRegEx are flag-prefixed, so a null pattern stays null after a round trip.
        /// </summary>
        public string AuftragsNrRegEx { get; set; }
        public string AbrechnungsNrRegEx { get; set; }
        /// <summary>
        /// Written without a presence flag, so a null prefix reads back as an empty string.
        /// </summary>
        public string ClientPrefix { get; set; }
        /// <summary>
        /// Serialized through ToBinary and FromBinary, which keep the DateTime Kind. A new instance
        /// holds DateTime.MinValue, which also serializes without error.
        /// </summary>
        public DateTime PeriodEndDate { get; set; }
        /// <summary>
        /// Same encoding as PeriodEndDate: one Int64 holding ticks and Kind.
        /// </summary>
        public DateTime FirstQuarterDate { get; set; }

        /// <summary>
        /// Nullable: null is written as a single false flag byte, a value as a true flag followed
        /// by the byte. Null and 0 therefore stay distinct through Serialize, Deserialize and
        /// Equals.
        /// </summary>
        public byte? UsedInvoiceImportService { get; set; }

        /// <summary>
        /// Flag-prefixed string, so null is kept through a binary round trip.
        /// </summary>
        public string PocNavisionAccount { get; set; }

        /// <summary>
        /// Special use case for PrimeService projects: true = use accountable employees
        /// as responsibles in new projects
        /// </summary>
        public bool UseProjectTaskResponsible { get; set; }

        /// <summary>
        /// StatusQWeb aktivieren true/false
        /// </summary>
        public bool StatusQWeb { get; set; }

        /// <summary>
        /// Minimale Gebuchte Stunden für StatusQ
        /// </summary>
        public int StatusQMinGebuchteStunden { get; set; }

        /// <summary>
        /// Zuletschter StatusQ
        /// </summary>
        public string StatusQWebURL { get; set; }

        /// <summary>
        /// WebURL1
        /// </summary>
        public string WebURL1 { get; set; }

        /// <summary>
        /// WebURL2
        /// </summary>
        public string WebURL2 { get; set; }

        /// <summary>
        /// Zeit in Minuten
        /// </summary>
        public Int32 OverBookedThresholdMinutes { get; set; }

        /// <summary>
        /// Standard Einstellung für Übergebuchte geplante Zeit (Aufgabe)
        /// </summary>
        public bool WarnTaskOverBookedDefault { get; set; }

        /// <summary>
        /// Standard Einstellung für Übergebuchte Projektzeit
        /// </summary>
        public bool DisableOverBookedDefault { get; set; }

        /// <summary>
        /// Standard Einstellung für Standardwert Inaktiv für neue Benutzer
        /// </summary>
        public bool EmailInActiveDefault { get; set; }

        /// <summary>
        /// Plain bool, written between EmailInActiveDefault and DefaultConstraintType.
        /// </summary>
        public bool ShowProjectDialogInitially { get; set; }

        /// <summary>
        /// Feeds CreateDefaultProjectData, which copies it into each new ProjectData as
        /// DefaultConstraint. The value is passed on without any check.
        /// </summary>
        public Int32 DefaultConstraintType { get; set; }

        /// <summary>
        /// Plain bool, written between DefaultConstraintType and the two threshold Int32 values.
        /// </summary>
        public bool WarnProjectOverBookedDefault { get; set; }

        /// <summary>
        /// Int32 with no range check here; it is written right after WarnProjectOverBookedDefault.
        /// </summary>
        public Int32 TaskWarnThreshHoldDefault { get; set; }

        /// <summary>
        /// Int32 with no range check here; it is the last of the project defaults before
        /// MailServerEnableSsl.
        /// </summary>
        public Int32 ProjectWarnThreshHoldDefault { get; set; }

        public bool MailServerEnableSsl { get; set; }

        /// <summary>
        /// MailStartHour and MailStartMinute are separate Int32 values. Nothing here limits them to
        /// 0 to 23 or 0 to 59, so a value such as 25 is stored as given.
        /// </summary>
        public Int32 MailStartHour { get; set; }

        public Int32 MailStartMinute { get; set; }

        /// <summary>
        /// Plain string with an empty fallback: a null value is written as empty and reads back as
        /// empty, not null.
        /// </summary>
        public string MailingDays { get; set; }

        /// <summary>
        /// Plain bool, written right after MailingDays.
        /// </summary>
        public bool LogOnly { get; set; }

        public bool SendDailyMails { get; set; }

        public bool UseCompanyDivisions { get; set; }

        /// <summary>
        /// The three auto-number pairs each hold a Use flag followed by an IsEditable flag. They
        /// are written in customer, project, employee order, each pair as two consecutive bytes.
        /// </summary>
        public bool UseAutoIncreasingCustomerNumbers { get; set; }

        public bool AutoIncreasedCustomerNumberIsEditable { get; set; }

        public bool UseAutoIncreasingProjectNumbers { get; set; }

        public bool AutoIncreasedProjectNumberIsEditable { get; set; }

        public bool UseAutoIncreasingEmployeeNumbers { get; set; }

        public bool AutoIncreasedEmployeeNumberIsEditable { get; set; }

        /// <summary>
        /// Kundennummer und Projektnummer durch Bindestrich getrennt
        /// </summary>
        public bool HyphenCustomerProjectNumbers { get; set; }

        /// <summary>
        /// Projektnummer vor Kundennummer (und Abteilung) anzeigen
        /// </summary>
        public bool ProjectNumberBeforeCustomerNumber { get; set; }

        /// <summary>
        /// FinishedDays through BookingDaysState are six Int32 values of equal width. Swapping two
        /// of them in only one of Serialize or Deserialize would not fail; it would silently
        /// exchange their values.
        /// </summary>
        public Int32 FinishedDays { get; set; }
        public Int32 BookingDays { get; set; }
        public Int32 BookingMonths { get; set; }
        public Int32 BookingWeeks { get; set; }
        public Int32 FinishDaysState { get; set; }
        public Int32 BookingDaysState { get; set; }

        /// <summary>
        /// Unflagged string: null is written as empty and comes back as empty.
        /// </summary>
        public string AlternatePayScaleDescription { get; set; }
        /// <summary>
        /// CanRememberCredentials and CanWebAutoLogin are two plain bools written one after the
        /// other.
        /// </summary>
        public bool CanRememberCredentials { get; set; }
        public bool CanWebAutoLogin { get; set; }
        /// <summary>
        /// WebURL3 and WebURL4 are flag-prefixed like WebURL1 and WebURL2, so null stays null.
        /// </summary>
        public string WebURL3 { get; set; }
        public string WebURL4 { get; set; }

        /// <summary>
        /// An Int16, two bytes in the stream; values above 32767 cannot be stored.
        /// </summary>
        public Int16 EditAlarmLimit { get; set; }

        /// <summary>
        /// Bool that follows EditAlarmLimit in the stream.
        /// </summary>
        public bool SendEditWarning { get; set; }

        /// <summary>
        /// Int16 like EditAlarmLimit, followed by its own bool flag.
        /// </summary>
        public Int16 FinishAlarmLimit { get; set; }

        public bool SendFinishWarning { get; set; }

        /// <summary>
        /// IgnoreLimitValue and IgnoreLimitType are both Int16 and written as consecutive two-byte
        /// values.
        /// </summary>
        public Int16 IgnoreLimitValue { get; set; }

        public Int16 IgnoreLimitType { get; set; }

        /// <summary>
        /// Plain bool, written just before FillTimeLimit.
        /// </summary>
        public bool AllowFillTime { get; set; }

        /// <summary>
        /// DateTime encoded with ToBinary as one Int64; a new instance holds DateTime.MinValue.
        /// </summary>
        public DateTime FillTimeLimit { get; set; }

        /// <summary>
        /// CanChangePassword and CanSendForgotPassword are two consecutive bools in the stream.
        /// </summary>
        public bool CanChangePassword { get; set; }

        public bool CanSendForgotPassword { get; set; }

        public bool UseComeLeave { get; set; }

        public bool UseRessources { get; set; }

        public bool UseAutoNumbers { get; set; }

        /// <summary>
        /// Int32 stored as given; nothing in this class updates it.
        /// </summary>
        public Int32 LastRestCalculation { get; set; }

        /// <summary>
        /// Bool paired with the following Int32 day count; both are written one after the other.
        /// </summary>
        public bool EditTimeRecordsOnlyThisMonth { get; set; }

        public int EditTimeRecordsOnlyThisMonthIncludeDays { get; set; }

        /// <summary>
        /// FinishRequestMail and AbsenceRequestMail are flag-prefixed, so null stays null through a
        /// round trip.
        /// </summary>
        public string FinishRequestMail { get; set; }

        public string AbsenceRequestMail { get; set; }

        /// <summary>
        /// Plain bool, written after AbsenceRequestMail.
        /// </summary>
        public bool AutoSetProjectAssignments { get; set; }

        public bool AllowAbsenceRequestsForPast { get; set; }

        /// <summary>
        /// The five free fields each pair a Show flag with a label string. Each pair is serialized
        /// flag first, then text, and a null label reads back as empty.
        /// </summary>
        public bool ShowEmployeeFreeField1 { get; set; }

        public string EmployeeFreeField1 { get; set; }

        public bool ShowEmployeeFreeField2 { get; set; }

        public string EmployeeFreeField2 { get; set; }

        public bool ShowEmployeeFreeField3 { get; set; }

        public string EmployeeFreeField3 { get; set; }

        public bool ShowEmployeeFreeField4 { get; set; }

        public string EmployeeFreeField4 { get; set; }

        public bool ShowEmployeeFreeField5 { get; set; }

        public string EmployeeFreeField5 { get; set; }

        /// <summary>
        /// Wird hier gesetzt (Dynamisches neuladen)
        /// </summary>
        public Int32 Modules2 { get; set; }

        /// <summary>
        /// Plain bool, written right after Modules2.
        /// </summary>
        public bool UseGasDayStats { get; set; }

        /// <summary>
        /// UsersToWatch and ChangesToWatch are unflagged strings. Their content is not parsed in
        /// this class, and a null value reads back as empty.
        /// </summary>
        public string UsersToWatch { get; set; }

        public string ChangesToWatch { get; set; }

        /// <summary>
        /// Plain bool, written before the accounting flags.
        /// </summary>
        public bool UseActiveDirectorySync { get; set; }

        /// <summary>
        /// The accounting flags are written as consecutive bools in the order UseAccounting,
        /// IsAccountableDefaultIntern, IsAccountableDefaultProduct, then the two GlobalAccounting
        /// flags, then IsAccountableDefaultCustomer.
        /// </summary>
        public bool UseAccounting { get; set; }
        public bool IsAccountableDefaultIntern { get; set; }
        public bool IsAccountableDefaultProduct { get; set; }

        public bool GlobalAccountingShowIsService { get; set; }

        public bool GlobalAccountingEditIsService { get; set; }

        public bool IsAccountableDefaultCustomer { get; set; }

        /// <summary>
        /// Plain bool, written before ShowOnlyFinishedDaysInAccounting.
        /// </summary>
        public bool UseImpersonation { get; set; }
		
		/// <summary>
		/// Display only finished account days and the up-to day.
		/// </summary>
		public bool ShowOnlyFinishedDaysInAccounting { get; set; }

        /// <summary>
        /// Bool paired with DayTimeWarningLimit, which follows it in the stream.
        /// </summary>
        public bool ShowTimeWarning { get; set; }

        /// <summary>
        /// Int32 stored without a range check.
        /// </summary>
        public Int32 DayTimeWarningLimit { get; set; }

        /// <summary>
        /// Emails address, that will receive notifications from AlarmClient
        /// </summary>
        public string EmployeeChangeRecipient { get; set; }

        /// <summary>
        /// Stunden und Mitarbeiter, wenn der Workflow Status von PrimeProjectTouchTimeBookingFlat einen Status erhält. 
        /// E-Mailadressen - Komma getrennt.
        /// </summary>
        public string BookingChangeAccountStateEmail { get; set; }
        /// <summary>
        /// Int32 that is written right after the address string BookingChangeAccountStateEmail.
        /// </summary>
        public Int32 BookingChangeAccountStateLimit { get; set; }

        /// <summary>
        /// Standard Einstellung in Abrechnungsübersicht wenn keine Einstellung vorhanden
        /// Anzeige
        /// </summary>
        public string GlobalVisibleAccountingStates { get; set; }

        /// <summary>
        /// Standard Einstellung in Abrechnungsübersicht wenn keine Einstellung vorhanden
        /// Bearbeiten
        /// </summary>
        public string GlobalEditableAccountingStates { get; set; }

        /// <summary>
        /// Plain bool, written before WebAutoLogoff.
        /// </summary>
        public bool UseTeams { get; set; }

        /// <summary>
        /// Logout user from now if there is no activity for specified minutes
        /// </summary>
        public int WebAutoLogoff { get; set; }

        /// <summary>
        /// Whether user can change "remember password" option in Profile Settings
        /// </summary>
        public bool WebCanRememberPassword { get; set; }

        /// <summary>
        /// Plain bool, written just before TravelCostSenderEmail.
        /// </summary>
        public bool AskForRestHoliday { get; set; }

        /// <summary>
        /// Unflagged string: null comes back as empty after a round trip.
        /// </summary>
        public string TravelCostSenderEmail { get; set; }

        /// <summary>
        /// Bool that precedes the four related strings in the stream.
        /// </summary>
        public bool UseSharePoint { get; set; }

        /// <summary>
        /// This string and the three after it use the empty-string fallback, not a presence flag,
        /// so none of them can be null after Deserialize.
        /// </summary>
        public string SharePointUrl { get; set; }

        public string SharePointConfig { get; set; }
        public string SharePointLogin { get; set; }
        public string SharePointPassword { get; set; }

        /// <summary>
        /// Plain bool, written before the final string EmployeeDisplayString.
        /// </summary>
        public bool ModuleBlueAnt { get; set; }

        /// <summary>
        /// Format string to display the employee name in the AlarmClient UI
        /// </summary>
        public string EmployeeDisplayString { get; set; }

        #endregion // public values

        #region constructors

        /// <summary>
        /// Leaves every property at its type default: strings and UsedInvoiceImportService null,
        /// numbers 0, bools false, dates DateTime.MinValue. Clone relies on it through its object
        /// initializer.
        /// </summary>
        public PrimeSettingsData()
        {
        }

        #endregion // constructors

        /// <summary>
        /// Data of a new project, with the default constraint of these settings.
        /// </summary>
        public ProjectData CreateDefaultProjectData()
        {
            // Only DefaultConstraint is set here; every other value of the new ProjectData is
            // whatever ProjectData itself starts with. Example: DefaultConstraintType = 3 gives a
            // ProjectData whose DefaultConstraint is 3.
            return new ProjectData { DefaultConstraint = DefaultConstraintType };
        }

        #region Constructor

        /// <summary>
        /// Called by a runtime formatter when reading. None of the settings properties are set in
        /// this constructor itself.
        /// </summary>
        public PrimeSettingsData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Hands this new, still-default instance to the messaging helper together with info
            // and context to fill it.
            Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of the PrimeSettingData class.
        /// </summary>
        /// <returns>new copy of object</returns>
        public virtual object Clone()
        {
            // Builds a new PrimeSettingsData through the parameterless constructor and an object
            // initializer. The copy is member-wise: value types are duplicated and string
            // references shared, which is harmless because strings are immutable. PropertyChanged
            // subscribers are not carried over. The result is always of this exact class, so a
            // subclass override cannot rely on base.Clone to produce its own type.
            return new PrimeSettingsData()
            {
                Major = Major,
                Minor = Minor,
                Revision = Revision,
                MinClientRevision = MinClientRevision,
                DaysToProt = DaysToProt,
                HoursPerDay = HoursPerDay,
                EmailAlarm = EmailAlarm,
                EmailTimeExceeded = EmailTimeExceeded,
                EmailTimeLack = EmailTimeLack,
                EmailError = EmailError,
                EmailEdit = EmailEdit,
                EmailAdmin = EmailAdmin,
                ProjectExceeded = ProjectExceeded,
                ProjectDifference = ProjectDifference,
                EntryTariff = EntryTariff,
                EntryService = EntryService,
                EntryProcess = EntryProcess,
                EntryPercent = EntryPercent,
                Password = Password,
                StundenPflicht = StundenPflicht,
                WithProducts = WithProducts,
                MailServer = MailServer,
                MailServerPort = MailServerPort,
                MailFrom = MailFrom,
                MailUser = MailUser,
                MailPassword = MailPassword,
                EffortView = EffortView,
                MailAsHtml = MailAsHtml,
                AlarmEmployee = AlarmEmployee,
                UseAufgaben = UseAufgaben,
                DayRollover = DayRollover,
                ProductId = ProductId,
                WithCategories = WithCategories,
                WithIntern = WithIntern,
                PwdLength = PwdLength,
                PwdSpecialChars = PwdSpecialChars,
                PwdDuration = PwdDuration,
                PwdCount = PwdCount,
                DaysPerWeek = DaysPerWeek,
                AutoLogin = AutoLogin,
                Pricefield1 = Pricefield1,
                Pricefield2 = Pricefield2,
                Pricefield3 = Pricefield3,
                Pricefield4 = Pricefield4,
                Pricefield5 = Pricefield5,
                Costfield1 = Costfield1,
                Costfield2 = Costfield2,
                Costfield3 = Costfield3,
                Costfield4 = Costfield4,
                Costfield5 = Costfield5,
                WebFortschrittTTC = WebFortschrittTTC,
                WebFortschrittZwang = WebFortschrittZwang,
                EmailMilestone = EmailMilestone,
                ErrInfo = ErrInfo,
                IsMaintenance = IsMaintenance,
                MaintenanceText = MaintenanceText,
                ZwangProzent = ZwangProzent,
                Features = Features,
                WebFortschritt = WebFortschritt,
                ZahlungLagWert = ZahlungLagWert,
                ZahlungLagEinheit = ZahlungLagEinheit,
                ZahlungLagBezug = ZahlungLagBezug,
                EmailNewProject = EmailNewProject,
                EmailNewCustomer = EmailNewCustomer,
                PasswordHashed = PasswordHashed,
                OverbookAlarm = OverbookAlarm,
                TicketSystemWeb = TicketSystemWeb,
                Module = Module,
                MailArchive = MailArchive,
                DecimalPlacesForPersonDays = DecimalPlacesForPersonDays,
                UseActivities = UseActivities,
                UseManualInvoiceBooking = UseManualInvoiceBooking,
                AuftragsNrErfassungWeb = AuftragsNrErfassungWeb,
                AuftragsNrRegEx = AuftragsNrRegEx,
                AbrechnungsNrRegEx = AbrechnungsNrRegEx,
                ClientPrefix = ClientPrefix,
                PeriodEndDate = PeriodEndDate,
                FirstQuarterDate = FirstQuarterDate,
                UsedInvoiceImportService = UsedInvoiceImportService,
                PocNavisionAccount = PocNavisionAccount,
                UseProjectTaskResponsible = UseProjectTaskResponsible,
                StatusQWeb = StatusQWeb,
                StatusQMinGebuchteStunden = StatusQMinGebuchteStunden,
                StatusQWebURL = StatusQWebURL,
                WebURL1 = WebURL1,
                WebURL2 = WebURL2,
                OverBookedThresholdMinutes = OverBookedThresholdMinutes,
                WarnTaskOverBookedDefault = WarnTaskOverBookedDefault,
                DisableOverBookedDefault = DisableOverBookedDefault,
                EmailInActiveDefault = EmailInActiveDefault,
                ShowProjectDialogInitially = ShowProjectDialogInitially,
                DefaultConstraintType = DefaultConstraintType,
                WarnProjectOverBookedDefault = WarnProjectOverBookedDefault,
                TaskWarnThreshHoldDefault = TaskWarnThreshHoldDefault,
                ProjectWarnThreshHoldDefault = ProjectWarnThreshHoldDefault,
                MailServerEnableSsl = MailServerEnableSsl,
                MailStartHour = MailStartHour,
                MailStartMinute = MailStartMinute,
                MailingDays = MailingDays,
                LogOnly = LogOnly,
                SendDailyMails = SendDailyMails,
                UseCompanyDivisions = UseCompanyDivisions,
                UseAutoIncreasingCustomerNumbers = UseAutoIncreasingCustomerNumbers,
                AutoIncreasedCustomerNumberIsEditable = AutoIncreasedCustomerNumberIsEditable,
                UseAutoIncreasingProjectNumbers = UseAutoIncreasingProjectNumbers,
                AutoIncreasedProjectNumberIsEditable = AutoIncreasedProjectNumberIsEditable,
                UseAutoIncreasingEmployeeNumbers = UseAutoIncreasingEmployeeNumbers,
                AutoIncreasedEmployeeNumberIsEditable = AutoIncreasedEmployeeNumberIsEditable,
                HyphenCustomerProjectNumbers = HyphenCustomerProjectNumbers,
                ProjectNumberBeforeCustomerNumber = ProjectNumberBeforeCustomerNumber,
                FinishedDays = FinishedDays,
                BookingDays = BookingDays,
                BookingMonths = BookingMonths,
                BookingWeeks = BookingWeeks,
                FinishDaysState = FinishDaysState,
                BookingDaysState = BookingDaysState,
                AlternatePayScaleDescription = AlternatePayScaleDescription,
                CanRememberCredentials = CanRememberCredentials,
                CanWebAutoLogin = CanWebAutoLogin,
                WebURL3 = WebURL3,
                WebURL4 = WebURL4,
                EditAlarmLimit = EditAlarmLimit,
                SendEditWarning = SendEditWarning,
                FinishAlarmLimit = FinishAlarmLimit,
                SendFinishWarning = SendFinishWarning,
                IgnoreLimitValue = IgnoreLimitValue,
                IgnoreLimitType = IgnoreLimitType,
                AllowFillTime = AllowFillTime,
                FillTimeLimit = FillTimeLimit,
                CanChangePassword = CanChangePassword,
                CanSendForgotPassword = CanSendForgotPassword,
                UseComeLeave = UseComeLeave,
                UseRessources = UseRessources,
                UseAutoNumbers = UseAutoNumbers,
                LastRestCalculation = LastRestCalculation,
                EditTimeRecordsOnlyThisMonth = EditTimeRecordsOnlyThisMonth,
                EditTimeRecordsOnlyThisMonthIncludeDays = EditTimeRecordsOnlyThisMonthIncludeDays,
                FinishRequestMail = FinishRequestMail,
                AbsenceRequestMail = AbsenceRequestMail,
                AutoSetProjectAssignments = AutoSetProjectAssignments,
                AllowAbsenceRequestsForPast = AllowAbsenceRequestsForPast,
                ShowEmployeeFreeField1 = ShowEmployeeFreeField1,
                EmployeeFreeField1 = EmployeeFreeField1,
                ShowEmployeeFreeField2 = ShowEmployeeFreeField2,
                EmployeeFreeField2 = EmployeeFreeField2,
                ShowEmployeeFreeField3 = ShowEmployeeFreeField3,
                EmployeeFreeField3 = EmployeeFreeField3,
                ShowEmployeeFreeField4 = ShowEmployeeFreeField4,
                EmployeeFreeField4 = EmployeeFreeField4,
                ShowEmployeeFreeField5 = ShowEmployeeFreeField5,
                EmployeeFreeField5 = EmployeeFreeField5,
                Modules2 = Modules2,
                UseGasDayStats = UseGasDayStats,
                UsersToWatch = UsersToWatch,
                ChangesToWatch = ChangesToWatch,
                UseActiveDirectorySync = UseActiveDirectorySync,
                UseAccounting = UseAccounting,
                IsAccountableDefaultIntern = IsAccountableDefaultIntern,
                IsAccountableDefaultProduct = IsAccountableDefaultProduct,
                GlobalAccountingShowIsService = GlobalAccountingShowIsService,
                GlobalAccountingEditIsService = GlobalAccountingEditIsService,
                IsAccountableDefaultCustomer = IsAccountableDefaultCustomer,
                UseImpersonation = UseImpersonation,
                ShowOnlyFinishedDaysInAccounting = ShowOnlyFinishedDaysInAccounting,
                ShowTimeWarning = ShowTimeWarning,
                DayTimeWarningLimit = DayTimeWarningLimit,
                EmployeeChangeRecipient = EmployeeChangeRecipient,
                BookingChangeAccountStateEmail = BookingChangeAccountStateEmail,
                BookingChangeAccountStateLimit = BookingChangeAccountStateLimit,
                GlobalVisibleAccountingStates = GlobalVisibleAccountingStates,
                GlobalEditableAccountingStates = GlobalEditableAccountingStates,
                UseTeams = UseTeams,
                WebAutoLogoff = WebAutoLogoff,
                WebCanRememberPassword = WebCanRememberPassword,
                AskForRestHoliday = AskForRestHoliday,
                TravelCostSenderEmail = TravelCostSenderEmail,
                UseSharePoint = UseSharePoint,
                SharePointUrl = SharePointUrl,
                SharePointConfig = SharePointConfig,
                SharePointLogin = SharePointLogin,
                SharePointPassword = SharePointPassword,
                ModuleBlueAnt = ModuleBlueAnt,
                EmployeeDisplayString = EmployeeDisplayString
            };
        }
        #endregion

        #region IEquatable<PrimeSettingsData> Members

        /// <summary>
        /// Compares property by property and returns false at the first difference, so the cost
        /// grows with how many leading properties match. Strings use ordinal value comparison,
        /// where null differs from an empty string. As a result, a record whose ProductId is null
        /// compares unequal to its own binary round-tripped copy, which holds an empty string
        /// there.
        /// </summary>
        public virtual bool Equals(PrimeSettingsData other)
        {
            // A null argument is never equal. Reference identity is not checked first, so
            // comparing an object with itself walks the whole list before returning true.
            if (other == null)
            {
                return false;
            }
            if (Major != other.Major)
            {
                return false;
            }
            if (Minor != other.Minor)
            {
                return false;
            }
            if (Revision != other.Revision)
            {
                return false;
            }
            if (MinClientRevision != other.MinClientRevision)
            {
                return false;
            }
            if (DaysToProt != other.DaysToProt)
            {
                return false;
            }
            // Decimal equality ignores scale: 8m and 8.00m count as equal.
            if (HoursPerDay != other.HoursPerDay)
            {
                return false;
            }
            // String != compares characters ordinally and case-sensitively, so "Abc" and "abc"
            // differ.
            if (EmailAlarm != other.EmailAlarm)
            {
                return false;
            }
            if (EmailTimeExceeded != other.EmailTimeExceeded)
            {
                return false;
            }
            if (EmailTimeLack != other.EmailTimeLack)
            {
                return false;
            }
            if (EmailError != other.EmailError)
            {
                return false;
            }
            if (EmailEdit != other.EmailEdit)
            {
                return false;
            }
            if (EmailAdmin != other.EmailAdmin)
            {
                return false;
            }
            if (ProjectExceeded != other.ProjectExceeded)
            {
                return false;
            }
            // Byte comparison; both sides are in the range 0 to 255.
            if (ProjectDifference != other.ProjectDifference)
            {
                return false;
            }
            if (EntryTariff != other.EntryTariff)
            {
                return false;
            }
            if (EntryService != other.EntryService)
            {
                return false;
            }
            if (EntryProcess != other.EntryProcess)
            {
                return false;
            }
            if (EntryPercent != other.EntryPercent)
            {
                return false;
            }
            if (Password != other.Password)
            {
                return false;
            }
            if (StundenPflicht != other.StundenPflicht)
            {
                return false;
            }
            if (WithProducts != other.WithProducts)
            {
                return false;
            }
            if (MailServer != other.MailServer)
            {
                return false;
            }
            if (MailServerPort != other.MailServerPort)
            {
                return false;
            }
            if (MailFrom != other.MailFrom)
            {
                return false;
            }
            if (MailUser != other.MailUser)
            {
                return false;
            }
            if (MailPassword != other.MailPassword)
            {
                return false;
            }
            if (EffortView != other.EffortView)
            {
                return false;
            }
            if (MailAsHtml != other.MailAsHtml)
            {
                return false;
            }
            if (AlarmEmployee != other.AlarmEmployee)
            {
                return false;
            }
            if (UseAufgaben != other.UseAufgaben)
            {
                return false;
            }
            if (DayRollover != other.DayRollover)
            {
                return false;
            }
            if (ProductId != other.ProductId)
            {
                return false;
            }
            if (WithCategories != other.WithCategories)
            {
                return false;
            }
            if (WithIntern != other.WithIntern)
            {
                return false;
            }
            if (PwdLength != other.PwdLength)
            {
                return false;
            }
            if (PwdSpecialChars != other.PwdSpecialChars)
            {
                return false;
            }
            if (PwdDuration != other.PwdDuration)
            {
                return false;
            }
            if (PwdCount != other.PwdCount)
            {
                return false;
            }
            // Decimal equality again, so a difference only in trailing zeros is not seen.
            if (DaysPerWeek != other.DaysPerWeek)
            {
                return false;
            }
            if (AutoLogin != other.AutoLogin)
            {
                return false;
            }
            if (Pricefield1 != other.Pricefield1)
            {
                return false;
            }
            if (Pricefield2 != other.Pricefield2)
            {
                return false;
            }
            if (Pricefield3 != other.Pricefield3)
            {
                return false;
            }
            if (Pricefield4 != other.Pricefield4)
            {
                return false;
            }
            if (Pricefield5 != other.Pricefield5)
            {
                return false;
            }
            if (Costfield1 != other.Costfield1)
            {
                return false;
            }
            if (Costfield2 != other.Costfield2)
            {
                return false;
            }
            if (Costfield3 != other.Costfield3)
            {
                return false;
            }
            if (Costfield4 != other.Costfield4)
            {
                return false;
            }
            if (Costfield5 != other.Costfield5)
            {
                return false;
            }
            if (WebFortschrittTTC != other.WebFortschrittTTC)
            {
                return false;
            }
            if (WebFortschrittZwang != other.WebFortschrittZwang)
            {
                return false;
            }
            if (EmailMilestone != other.EmailMilestone)
            {
                return false;
            }
            // Int16 comparison of the two-byte ErrInfo values.
            if (ErrInfo != other.ErrInfo)
            {
                return false;
            }
            if (IsMaintenance != other.IsMaintenance)
            {
                return false;
            }
            if (MaintenanceText != other.MaintenanceText)
            {
                return false;
            }
            if (ZwangProzent != other.ZwangProzent)
            {
                return false;
            }
            if (Features != other.Features)
            {
                return false;
            }
            if (WebFortschritt != other.WebFortschritt)
            {
                return false;
            }
            if (ZahlungLagWert != other.ZahlungLagWert)
            {
                return false;
            }
            if (ZahlungLagEinheit != other.ZahlungLagEinheit)
            {
                return false;
            }
            if (ZahlungLagBezug != other.ZahlungLagBezug)
            {
                return false;
            }
            if (EmailNewProject != other.EmailNewProject)
            {
                return false;
            }
            if (EmailNewCustomer != other.EmailNewCustomer)
            {
                return false;
            }
            if (PasswordHashed != other.PasswordHashed)
            {
                return false;
            }
            if (OverbookAlarm != other.OverbookAlarm)
            {
                return false;
            }
            if (TicketSystemWeb != other.TicketSystemWeb)
            {
                return false;
            }
            if (Module != other.Module)
            {
                return false;
            }
            if (MailArchive != other.MailArchive)
            {
                return false;
            }
            if (DecimalPlacesForPersonDays != other.DecimalPlacesForPersonDays)
            {
                return false;
            }
            if (UseActivities != other.UseActivities)
            {
                return false;
            }
            if (UseManualInvoiceBooking != other.UseManualInvoiceBooking)
            {
                return false;
            }
            if (AuftragsNrErfassungWeb != other.AuftragsNrErfassungWeb)
            {
                return false;
            }
            if (AuftragsNrRegEx != other.AuftragsNrRegEx)
            {
                return false;
            }
            if (AbrechnungsNrRegEx != other.AbrechnungsNrRegEx)
            {
                return false;
            }
            if (ClientPrefix != other.ClientPrefix)
            {
                return false;
            }
            // DateTime comparison looks at ticks only and ignores Kind, so a Utc and a Local value
            // with the same ticks compare equal.
            if (PeriodEndDate != other.PeriodEndDate)
            {
                return false;
            }
            if (FirstQuarterDate != other.FirstQuarterDate)
            {
                return false;
            }
            // Lifted nullable comparison: null equals null, null differs from 0, and two values
            // compare as bytes.
            if (UsedInvoiceImportService != other.UsedInvoiceImportService)
            {
                return false;
            }
            if (PocNavisionAccount != other.PocNavisionAccount)
            {
                return false;
            }
            if (UseProjectTaskResponsible != other.UseProjectTaskResponsible)
            {
                return false;
            }
            if (StatusQWeb != other.StatusQWeb)
            {
                return false;
            }
            if (StatusQMinGebuchteStunden != other.StatusQMinGebuchteStunden)
            {
                return false;
            }
            if (StatusQWebURL != other.StatusQWebURL)
            {
                return false;
            }
            if (WebURL1 != other.WebURL1)
            {
                return false;
            }
            if (WebURL2 != other.WebURL2)
            {
                return false;
            }
            if (OverBookedThresholdMinutes != other.OverBookedThresholdMinutes)
            {
                return false;
            }
            if (WarnTaskOverBookedDefault != other.WarnTaskOverBookedDefault)
            {
                return false;
            }
            if (DisableOverBookedDefault != other.DisableOverBookedDefault)
            {
                return false;
            }
            if (EmailInActiveDefault != other.EmailInActiveDefault)
            {
                return false;
            }
            if (ShowProjectDialogInitially != other.ShowProjectDialogInitially)
            {
                return false;
            }
            if (DefaultConstraintType != other.DefaultConstraintType)
            {
                return false;
            }
            if (WarnProjectOverBookedDefault != other.WarnProjectOverBookedDefault)
            {
                return false;
            }
            if (TaskWarnThreshHoldDefault != other.TaskWarnThreshHoldDefault)
            {
                return false;
            }
            if (ProjectWarnThreshHoldDefault != other.ProjectWarnThreshHoldDefault)
            {
                return false;
            }
            if (MailServerEnableSsl != other.MailServerEnableSsl)
            {
                return false;
            }
            if (MailStartHour != other.MailStartHour)
            {
                return false;
            }
            if (MailStartMinute != other.MailStartMinute)
            {
                return false;
            }
            if (MailingDays != other.MailingDays)
            {
                return false;
            }
            if (LogOnly != other.LogOnly)
            {
                return false;
            }
            if (SendDailyMails != other.SendDailyMails)
            {
                return false;
            }
            if (UseCompanyDivisions != other.UseCompanyDivisions)
            {
                return false;
            }
            if (UseAutoIncreasingCustomerNumbers != other.UseAutoIncreasingCustomerNumbers)
            {
                return false;
            }
            if (AutoIncreasedCustomerNumberIsEditable != other.AutoIncreasedCustomerNumberIsEditable)
            {
                return false;
            }
            if (UseAutoIncreasingProjectNumbers != other.UseAutoIncreasingProjectNumbers)
            {
                return false;
            }
            if (AutoIncreasedProjectNumberIsEditable != other.AutoIncreasedProjectNumberIsEditable)
            {
                return false;
            }
            if (UseAutoIncreasingEmployeeNumbers != other.UseAutoIncreasingEmployeeNumbers)
            {
                return false;
            }
            if (AutoIncreasedEmployeeNumberIsEditable != other.AutoIncreasedEmployeeNumberIsEditable)
            {
                return false;
            }
            if (HyphenCustomerProjectNumbers != other.HyphenCustomerProjectNumbers)
            {
                return false;
            }
            if (ProjectNumberBeforeCustomerNumber != other.ProjectNumberBeforeCustomerNumber)
            {
                return false;
            }
            if (FinishedDays != other.FinishedDays)
            {
                return false;
            }
            if (BookingDays != other.BookingDays)
            {
                return false;
            }
            if (BookingMonths != other.BookingMonths)
            {
                return false;
            }
            if (BookingWeeks != other.BookingWeeks)
            {
                return false;
            }
            if (FinishDaysState != other.FinishDaysState)
            {
                return false;
            }
            if (BookingDaysState != other.BookingDaysState)
            {
                return false;
            }
            if (AlternatePayScaleDescription != other.AlternatePayScaleDescription)
            {
                return false;
            }
            if (CanRememberCredentials != other.CanRememberCredentials)
            {
                return false;
            }
            if (CanWebAutoLogin != other.CanWebAutoLogin)
            {
                return false;
            }
            if (WebURL3 != other.WebURL3)
            {
                return false;
            }
            if (WebURL4 != other.WebURL4)
            {
                return false;
            }
            if (EditAlarmLimit != other.EditAlarmLimit)
            {
                return false;
            }
            if (SendEditWarning != other.SendEditWarning)
            {
                return false;
            }
            if (FinishAlarmLimit != other.FinishAlarmLimit)
            {
                return false;
            }
            if (SendFinishWarning != other.SendFinishWarning)
            {
                return false;
            }
            if (IgnoreLimitValue != other.IgnoreLimitValue)
            {
                return false;
            }
            if (IgnoreLimitType != other.IgnoreLimitType)
            {
                return false;
            }
            if (AllowFillTime != other.AllowFillTime)
            {
                return false;
            }
            // Same tick-only DateTime comparison as for PeriodEndDate.
            if (FillTimeLimit != other.FillTimeLimit)
            {
                return false;
            }
            if (CanChangePassword != other.CanChangePassword)
            {
                return false;
            }
            if (CanSendForgotPassword != other.CanSendForgotPassword)
            {
                return false;
            }
            if (UseComeLeave != other.UseComeLeave)
            {
                return false;
            }
            if (UseRessources != other.UseRessources)
            {
                return false;
            }
            if (UseAutoNumbers != other.UseAutoNumbers)
            {
                return false;
            }
            if (LastRestCalculation != other.LastRestCalculation)
            {
                return false;
            }
            if (EditTimeRecordsOnlyThisMonth != other.EditTimeRecordsOnlyThisMonth)
            {
                return false;
            }
            if (EditTimeRecordsOnlyThisMonthIncludeDays != other.EditTimeRecordsOnlyThisMonthIncludeDays)
            {
                return false;
            }
            if (FinishRequestMail != other.FinishRequestMail)
            {
                return false;
            }
            if (AbsenceRequestMail != other.AbsenceRequestMail)
            {
                return false;
            }
            if (AutoSetProjectAssignments != other.AutoSetProjectAssignments)
            {
                return false;
            }
            if (AllowAbsenceRequestsForPast != other.AllowAbsenceRequestsForPast)
            {
                return false;
            }
            if (ShowEmployeeFreeField1 != other.ShowEmployeeFreeField1)
            {
                return false;
            }
            if (EmployeeFreeField1 != other.EmployeeFreeField1)
            {
                return false;
            }
            if (ShowEmployeeFreeField2 != other.ShowEmployeeFreeField2)
            {
                return false;
            }
            if (EmployeeFreeField2 != other.EmployeeFreeField2)
            {
                return false;
            }
            if (ShowEmployeeFreeField3 != other.ShowEmployeeFreeField3)
            {
                return false;
            }
            if (EmployeeFreeField3 != other.EmployeeFreeField3)
            {
                return false;
            }
            if (ShowEmployeeFreeField4 != other.ShowEmployeeFreeField4)
            {
                return false;
            }
            if (EmployeeFreeField4 != other.EmployeeFreeField4)
            {
                return false;
            }
            if (ShowEmployeeFreeField5 != other.ShowEmployeeFreeField5)
            {
                return false;
            }
            if (EmployeeFreeField5 != other.EmployeeFreeField5)
            {
                return false;
            }
            if (Modules2 != other.Modules2)
            {
                return false;
            }
            if (UseGasDayStats != other.UseGasDayStats)
            {
                return false;
            }
            if (UsersToWatch != other.UsersToWatch)
            {
                return false;
            }
            if (ChangesToWatch != other.ChangesToWatch)
            {
                return false;
            }
            if (UseActiveDirectorySync != other.UseActiveDirectorySync)
            {
                return false;
            }
            if (UseAccounting != other.UseAccounting)
            {
                return false;
            }
            if (IsAccountableDefaultIntern != other.IsAccountableDefaultIntern)
            {
                return false;
            }
            if (IsAccountableDefaultProduct != other.IsAccountableDefaultProduct)
            {
                return false;
            }
            if (GlobalAccountingShowIsService != other.GlobalAccountingShowIsService)
            {
                return false;
            }
            if (GlobalAccountingEditIsService != other.GlobalAccountingEditIsService)
            {
                return false;
            }
            if (IsAccountableDefaultCustomer != other.IsAccountableDefaultCustomer)
            {
                return false;
            }
            if (UseImpersonation != other.UseImpersonation)
            {
                return false;
            }
            if (ShowOnlyFinishedDaysInAccounting != other.ShowOnlyFinishedDaysInAccounting)
            {
                return false;
            }
            if (ShowTimeWarning != other.ShowTimeWarning)
            {
                return false;
            }
            if (DayTimeWarningLimit != other.DayTimeWarningLimit)
            {
                return false;
            }
            if (EmployeeChangeRecipient != other.EmployeeChangeRecipient)
            {
                return false;
            }
            if (BookingChangeAccountStateEmail != other.BookingChangeAccountStateEmail)
            {
                return false;
            }
            if (BookingChangeAccountStateLimit != other.BookingChangeAccountStateLimit)
            {
                return false;
            }
            if (GlobalVisibleAccountingStates != other.GlobalVisibleAccountingStates)
            {
                return false;
            }
            if (GlobalEditableAccountingStates != other.GlobalEditableAccountingStates)
            {
                return false;
            }
            if (UseTeams != other.UseTeams)
            {
                return false;
            }
            if (WebAutoLogoff != other.WebAutoLogoff)
            {
                return false;
            }
            if (WebCanRememberPassword != other.WebCanRememberPassword)
            {
                return false;
            }
            if (AskForRestHoliday != other.AskForRestHoliday)
            {
                return false;
            }
            if (TravelCostSenderEmail != other.TravelCostSenderEmail)
            {
                return false;
            }

            if (UseSharePoint != other.UseSharePoint)
            {
                return false;
            }

            if (SharePointUrl != other.SharePointUrl)
            {
                return false;
            }

            if (SharePointConfig != other.SharePointConfig)
            {
                return false;
            }

            if (SharePointLogin != other.SharePointLogin)
            {
                return false;
            }

            if (SharePointPassword != other.SharePointPassword)
            {
                return false;
            }

            if (ModuleBlueAnt != other.ModuleBlueAnt)
            {
                return false;
            }

            if (EmployeeDisplayString != other.EmployeeDisplayString)
            {
                return false;
            }

            // Reached only when every compared property matched.
            return true;
        }

        #endregion

        #region IUpdatable<PrimeSettingData> Members

        /// <summary>
        /// Copies the properties of item onto this instance in place, keeping this object's
        /// identity and its PropertyChanged subscribers. A null item throws NullReferenceException
        /// at the first read, before anything is changed. No PropertyChanged event is raised here;
        /// a caller that binds this object can call RaiseChanges afterwards to signal all
        /// properties at once.
        /// </summary>
        public virtual void Update(PrimeSettingsData item)
        {
            // The order here mirrors Clone and Equals. A property added to the class has to appear
            // in Clone, Equals, Update, Serialize and Deserialize, or it is silently dropped from
            // that path.
            Major = item.Major;
            Minor = item.Minor;
            Revision = item.Revision;
            MinClientRevision = item.MinClientRevision;
            DaysToProt = item.DaysToProt;
            HoursPerDay = item.HoursPerDay;
            EmailAlarm = item.EmailAlarm;
            EmailTimeExceeded = item.EmailTimeExceeded;
            EmailTimeLack = item.EmailTimeLack;
            EmailError = item.EmailError;
            EmailEdit = item.EmailEdit;
            EmailAdmin = item.EmailAdmin;
            ProjectExceeded = item.ProjectExceeded;
            ProjectDifference = item.ProjectDifference;
            EntryTariff = item.EntryTariff;
            EntryService = item.EntryService;
            EntryProcess = item.EntryProcess;
            EntryPercent = item.EntryPercent;
            Password = item.Password;
            StundenPflicht = item.StundenPflicht;
            WithProducts = item.WithProducts;
            MailServer = item.MailServer;
            MailServerPort = item.MailServerPort;
            MailFrom = item.MailFrom;
            MailUser = item.MailUser;
            MailPassword = item.MailPassword;
            EffortView = item.EffortView;
            MailAsHtml = item.MailAsHtml;
            AlarmEmployee = item.AlarmEmployee;
            UseAufgaben = item.UseAufgaben;
            DayRollover = item.DayRollover;
            ProductId = item.ProductId;
            WithCategories = item.WithCategories;
            WithIntern = item.WithIntern;
            PwdLength = item.PwdLength;
            PwdSpecialChars = item.PwdSpecialChars;
            PwdDuration = item.PwdDuration;
            PwdCount = item.PwdCount;
            DaysPerWeek = item.DaysPerWeek;
            AutoLogin = item.AutoLogin;
            Pricefield1 = item.Pricefield1;
            Pricefield2 = item.Pricefield2;
            Pricefield3 = item.Pricefield3;
            Pricefield4 = item.Pricefield4;
            Pricefield5 = item.Pricefield5;
            Costfield1 = item.Costfield1;
            Costfield2 = item.Costfield2;
            Costfield3 = item.Costfield3;
            Costfield4 = item.Costfield4;
            Costfield5 = item.Costfield5;
            WebFortschrittTTC = item.WebFortschrittTTC;
            WebFortschrittZwang = item.WebFortschrittZwang;
            EmailMilestone = item.EmailMilestone;
            ErrInfo = item.ErrInfo;
            IsMaintenance = item.IsMaintenance;
            MaintenanceText = item.MaintenanceText;
            ZwangProzent = item.ZwangProzent;
            Features = item.Features;
            WebFortschritt = item.WebFortschritt;
            ZahlungLagWert = item.ZahlungLagWert;
            ZahlungLagEinheit = item.ZahlungLagEinheit;
            ZahlungLagBezug = item.ZahlungLagBezug;
            EmailNewProject = item.EmailNewProject;
            EmailNewCustomer = item.EmailNewCustomer;
            PasswordHashed = item.PasswordHashed;
            OverbookAlarm = item.OverbookAlarm;
            TicketSystemWeb = item.TicketSystemWeb;
            Module = item.Module;
            MailArchive = item.MailArchive;
            DecimalPlacesForPersonDays = item.DecimalPlacesForPersonDays;
            UseActivities = item.UseActivities;
            UseManualInvoiceBooking = item.UseManualInvoiceBooking;
            AuftragsNrErfassungWeb = item.AuftragsNrErfassungWeb;
            AuftragsNrRegEx = item.AuftragsNrRegEx;
            AbrechnungsNrRegEx = item.AbrechnungsNrRegEx;
            ClientPrefix = item.ClientPrefix;
            PeriodEndDate = item.PeriodEndDate;
            FirstQuarterDate = item.FirstQuarterDate;
            UsedInvoiceImportService = item.UsedInvoiceImportService;
            PocNavisionAccount = item.PocNavisionAccount;
            UseProjectTaskResponsible = item.UseProjectTaskResponsible;
            StatusQWeb = item.StatusQWeb;
            StatusQMinGebuchteStunden = item.StatusQMinGebuchteStunden;
            StatusQWebURL = item.StatusQWebURL;
            WebURL1 = item.WebURL1;
            WebURL2 = item.WebURL2;
            OverBookedThresholdMinutes = item.OverBookedThresholdMinutes;
            WarnTaskOverBookedDefault = item.WarnTaskOverBookedDefault;
            DisableOverBookedDefault = item.DisableOverBookedDefault;
            EmailInActiveDefault = item.EmailInActiveDefault;
            ShowProjectDialogInitially = item.ShowProjectDialogInitially;
            DefaultConstraintType = item.DefaultConstraintType;
            WarnProjectOverBookedDefault = item.WarnProjectOverBookedDefault;
            TaskWarnThreshHoldDefault = item.TaskWarnThreshHoldDefault;
            ProjectWarnThreshHoldDefault = item.ProjectWarnThreshHoldDefault;
            MailServerEnableSsl = item.MailServerEnableSsl;
            MailStartHour = item.MailStartHour;
            MailStartMinute = item.MailStartMinute;
            MailingDays = item.MailingDays;
            LogOnly = item.LogOnly;
            SendDailyMails = item.SendDailyMails;
            UseCompanyDivisions = item.UseCompanyDivisions;
            UseAutoIncreasingCustomerNumbers = item.UseAutoIncreasingCustomerNumbers;
            AutoIncreasedCustomerNumberIsEditable = item.AutoIncreasedCustomerNumberIsEditable;
            UseAutoIncreasingProjectNumbers = item.UseAutoIncreasingProjectNumbers;
            AutoIncreasedProjectNumberIsEditable = item.AutoIncreasedProjectNumberIsEditable;
            UseAutoIncreasingEmployeeNumbers = item.UseAutoIncreasingEmployeeNumbers;
            AutoIncreasedEmployeeNumberIsEditable = item.AutoIncreasedEmployeeNumberIsEditable;
            HyphenCustomerProjectNumbers = item.HyphenCustomerProjectNumbers;
            ProjectNumberBeforeCustomerNumber = item.ProjectNumberBeforeCustomerNumber;
            FinishedDays = item.FinishedDays;
            BookingDays = item.BookingDays;
            BookingMonths = item.BookingMonths;
            BookingWeeks = item.BookingWeeks;
            FinishDaysState = item.FinishDaysState;
            BookingDaysState = item.BookingDaysState;
            AlternatePayScaleDescription = item.AlternatePayScaleDescription;
            CanRememberCredentials = item.CanRememberCredentials;
            CanWebAutoLogin = item.CanWebAutoLogin;
            WebURL3 = item.WebURL3;
            WebURL4 = item.WebURL4;
            EditAlarmLimit = item.EditAlarmLimit;
            SendEditWarning = item.SendEditWarning;
            FinishAlarmLimit = item.FinishAlarmLimit;
            SendFinishWarning = item.SendFinishWarning;
            IgnoreLimitValue = item.IgnoreLimitValue;
            IgnoreLimitType = item.IgnoreLimitType;
            AllowFillTime = item.AllowFillTime;
            FillTimeLimit = item.FillTimeLimit;
            CanChangePassword = item.CanChangePassword;
            CanSendForgotPassword = item.CanSendForgotPassword;
            UseComeLeave = item.UseComeLeave;
            UseRessources = item.UseRessources;
            UseAutoNumbers = item.UseAutoNumbers;
            LastRestCalculation = item.LastRestCalculation;
            EditTimeRecordsOnlyThisMonth = item.EditTimeRecordsOnlyThisMonth;
            EditTimeRecordsOnlyThisMonthIncludeDays = item.EditTimeRecordsOnlyThisMonthIncludeDays;
            FinishRequestMail = item.FinishRequestMail;
            AbsenceRequestMail = item.AbsenceRequestMail;
            AutoSetProjectAssignments = item.AutoSetProjectAssignments;
            AllowAbsenceRequestsForPast = item.AllowAbsenceRequestsForPast;
            ShowEmployeeFreeField1 = item.ShowEmployeeFreeField1;
            EmployeeFreeField1 = item.EmployeeFreeField1;
            ShowEmployeeFreeField2 = item.ShowEmployeeFreeField2;
            EmployeeFreeField2 = item.EmployeeFreeField2;
            ShowEmployeeFreeField3 = item.ShowEmployeeFreeField3;
            EmployeeFreeField3 = item.EmployeeFreeField3;
            ShowEmployeeFreeField4 = item.ShowEmployeeFreeField4;
            EmployeeFreeField4 = item.EmployeeFreeField4;
            ShowEmployeeFreeField5 = item.ShowEmployeeFreeField5;
            EmployeeFreeField5 = item.EmployeeFreeField5;
            Modules2 = item.Modules2;
            UseGasDayStats = item.UseGasDayStats;
            UsersToWatch = item.UsersToWatch;
            ChangesToWatch = item.ChangesToWatch;
            UseActiveDirectorySync = item.UseActiveDirectorySync;
            UseAccounting = item.UseAccounting;
            IsAccountableDefaultIntern = item.IsAccountableDefaultIntern;
            IsAccountableDefaultProduct = item.IsAccountableDefaultProduct;
            GlobalAccountingShowIsService = item.GlobalAccountingShowIsService;
            GlobalAccountingEditIsService = item.GlobalAccountingEditIsService;
            IsAccountableDefaultCustomer = item.IsAccountableDefaultCustomer;
            UseImpersonation = item.UseImpersonation;
            ShowOnlyFinishedDaysInAccounting = item.ShowOnlyFinishedDaysInAccounting;
            ShowTimeWarning = item.ShowTimeWarning;
            DayTimeWarningLimit = item.DayTimeWarningLimit;
            EmployeeChangeRecipient = item.EmployeeChangeRecipient;
            BookingChangeAccountStateEmail = item.BookingChangeAccountStateEmail;
            BookingChangeAccountStateLimit = item.BookingChangeAccountStateLimit;
            GlobalVisibleAccountingStates = item.GlobalVisibleAccountingStates;
            GlobalEditableAccountingStates = item.GlobalEditableAccountingStates;
            UseTeams = item.UseTeams;
            WebAutoLogoff = item.WebAutoLogoff;
            WebCanRememberPassword = item.WebCanRememberPassword;
            AskForRestHoliday = item.AskForRestHoliday;
            TravelCostSenderEmail = item.TravelCostSenderEmail;
            UseSharePoint = item.UseSharePoint;
            SharePointUrl = item.SharePointUrl;
            SharePointConfig = item.SharePointConfig;
            SharePointLogin = item.SharePointLogin;
            SharePointPassword = item.SharePointPassword;
            ModuleBlueAnt = item.ModuleBlueAnt;
            EmployeeDisplayString = item.EmployeeDisplayString;
        }

        #endregion

        #region IBinaryDeserializable

        /// <summary>
        /// Reads the properties back in exactly the order Serialize writes them. There is no
        /// version tag or length prefix, so reader and writer must come from the same property
        /// list. A stream that ends early makes BinaryReader throw EndOfStreamException; the
        /// properties read so far are already overwritten and the rest keep their old values.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            // Fixed-size header: four Int32 values (16 bytes), DaysToProt (4 bytes) and the
            // decimal HoursPerDay (16 bytes), 36 bytes in total before the first string.
            Major = reader.ReadInt32();
            Minor = reader.ReadInt32();
            Revision = reader.ReadInt32();
            MinClientRevision = reader.ReadInt32();

            DaysToProt = reader.ReadInt32();
            // ReadDecimal consumes 16 bytes and restores the scale that Serialize wrote.
            HoursPerDay = reader.ReadDecimal();

            // Flagged string: a bool is read first, and only when it is true does a
            // length-prefixed string follow. False yields null without consuming more bytes.
            EmailAlarm = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            EmailTimeExceeded = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            EmailTimeLack = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            // EmailError has no flag, unlike the mail fields around it. Serialize writes null as
            // empty, so a null value comes back as an empty string.
            EmailError = reader.ReadString() ?? String.Empty;
            EmailEdit = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            EmailAdmin = reader.ReadBoolean() ? reader.ReadString() : (String)null;

            ProjectExceeded = reader.ReadBoolean();
            // One byte, matching the byte type of ProjectDifference. Reading it with a wider
            // method would shift all later fields.
            ProjectDifference = reader.ReadByte();

            EntryTariff = reader.ReadBoolean();
            EntryService = reader.ReadBoolean();
            EntryProcess = reader.ReadBoolean();
            EntryPercent = reader.ReadBoolean();

            // Flagged, so a null Password stays null after the round trip.
            Password = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            StundenPflicht = reader.ReadBoolean();
            WithProducts = reader.ReadBoolean();

            MailServer = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            // Four bytes, read between the flagged MailServer and MailFrom strings.
            MailServerPort = reader.ReadInt32();
            MailFrom = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            MailUser = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            MailPassword = reader.ReadBoolean() ? reader.ReadString() : (String)null;

            EffortView = reader.ReadInt32();
            MailAsHtml = reader.ReadBoolean();
            AlarmEmployee = reader.ReadBoolean();
            UseAufgaben = reader.ReadBoolean();

            DayRollover = reader.ReadInt32();
            // ProductId is stored unflagged, so null and empty both become empty after a round
            // trip.
            ProductId = reader.ReadString() ?? String.Empty;
            WithCategories = reader.ReadBoolean();
            WithIntern = reader.ReadBoolean();

            PwdLength = reader.ReadInt32();
            PwdSpecialChars = reader.ReadInt32();
            PwdDuration = reader.ReadInt32();
            PwdCount = reader.ReadInt32();
            // Second decimal in the stream, again 16 bytes.
            DaysPerWeek = reader.ReadDecimal();
            AutoLogin = reader.ReadBoolean();

            // Ten unflagged strings in a row. Each always has at least its length byte, so an
            // empty price field still takes one byte.
            Pricefield1 = reader.ReadString() ?? String.Empty;
            Pricefield2 = reader.ReadString() ?? String.Empty;
            Pricefield3 = reader.ReadString() ?? String.Empty;
            Pricefield4 = reader.ReadString() ?? String.Empty;
            Pricefield5 = reader.ReadString() ?? String.Empty;
            Costfield1 = reader.ReadString() ?? String.Empty;
            Costfield2 = reader.ReadString() ?? String.Empty;
            Costfield3 = reader.ReadString() ?? String.Empty;
            Costfield4 = reader.ReadString() ?? String.Empty;
            Costfield5 = reader.ReadString() ?? String.Empty;
            WebFortschrittTTC = reader.ReadInt32();
            WebFortschrittZwang = reader.ReadInt32();

            EmailMilestone = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            // ErrInfo is an Int16 and takes exactly two bytes.
            ErrInfo = reader.ReadInt16();
            IsMaintenance = reader.ReadBoolean();
            MaintenanceText = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            ZwangProzent = reader.ReadInt32();
            Features = reader.ReadInt32();
            WebFortschritt = reader.ReadInt32();
            ZahlungLagWert = reader.ReadInt32();
            // ZahlungLagEinheit and ZahlungLagBezug are plain strings here. Nothing in this class
            // maps them to any other type, and null becomes empty.
            ZahlungLagEinheit = reader.ReadString() ?? String.Empty;
            ZahlungLagBezug = reader.ReadString() ?? String.Empty;
            EmailNewProject = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            EmailNewCustomer = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            PasswordHashed = reader.ReadBoolean();

            OverbookAlarm = reader.ReadBoolean();
            TicketSystemWeb = reader.ReadBoolean();
            Module = reader.ReadInt32();
            // Unflagged, so a null archive location reads back as an empty string.
            MailArchive = reader.ReadString() ?? String.Empty;
            // Single byte for DecimalPlacesForPersonDays; no check limits it to the documented 0,
            // 1 or 2.
            DecimalPlacesForPersonDays = reader.ReadByte();

            UseActivities = reader.ReadBoolean();
            UseManualInvoiceBooking = reader.ReadBoolean();
            AuftragsNrErfassungWeb = reader.ReadBoolean();

            AuftragsNrRegEx = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            AbrechnungsNrRegEx = reader.ReadBoolean() ? reader.ReadString() : (String)null;
            // Unflagged string, read between the two flagged patterns and the two dates.
            ClientPrefix = reader.ReadString() ?? String.Empty;
            // DateTime.FromBinary reverses ToBinary, restoring ticks and Kind from one Int64. A
            // Local value comes back converted to the reading machine's local time.
            PeriodEndDate = DateTime.FromBinary(reader.ReadInt64());
            FirstQuarterDate = DateTime.FromBinary(reader.ReadInt64());
            // A true flag is followed by the byte; false yields null. The cast to Byte? lets the
            // conditional expression produce a nullable result.
            UsedInvoiceImportService = reader.ReadBoolean() ? reader.ReadByte() : (Byte?)null;

            // From here on, several flagged strings use a plain null in the false branch. The
            // effect is the same as the (String)null casts above.
            PocNavisionAccount = reader.ReadBoolean() ? reader.ReadString() : null;
            UseProjectTaskResponsible = reader.ReadBoolean();
            StatusQWeb = reader.ReadBoolean();
            StatusQMinGebuchteStunden = reader.ReadInt32();
            StatusQWebURL = reader.ReadBoolean() ? reader.ReadString() : null;
            WebURL1 = reader.ReadBoolean() ? reader.ReadString() : null;
            WebURL2 = reader.ReadBoolean() ? reader.ReadString() : null;

            OverBookedThresholdMinutes = reader.ReadInt32();
            WarnTaskOverBookedDefault = reader.ReadBoolean();
            DisableOverBookedDefault = reader.ReadBoolean();
            EmailInActiveDefault = reader.ReadBoolean();
            ShowProjectDialogInitially = reader.ReadBoolean();
            // Four bytes; this value later drives CreateDefaultProjectData.
            DefaultConstraintType = reader.ReadInt32();
            WarnProjectOverBookedDefault = reader.ReadBoolean();
            TaskWarnThreshHoldDefault = reader.ReadInt32();
            ProjectWarnThreshHoldDefault = reader.ReadInt32();
            MailServerEnableSsl = reader.ReadBoolean();

            MailStartHour = reader.ReadInt32();
            MailStartMinute = reader.ReadInt32();
            // Unflagged, so MailingDays is never null after Deserialize.
            MailingDays = reader.ReadString() ?? String.Empty;
            LogOnly = reader.ReadBoolean();
            SendDailyMails = reader.ReadBoolean();
            UseCompanyDivisions = reader.ReadBoolean();
            UseAutoIncreasingCustomerNumbers = reader.ReadBoolean();
            AutoIncreasedCustomerNumberIsEditable = reader.ReadBoolean();
            UseAutoIncreasingProjectNumbers = reader.ReadBoolean();
            AutoIncreasedProjectNumberIsEditable = reader.ReadBoolean();
            UseAutoIncreasingEmployeeNumbers = reader.ReadBoolean();
            AutoIncreasedEmployeeNumberIsEditable = reader.ReadBoolean();
            HyphenCustomerProjectNumbers = reader.ReadBoolean();
            ProjectNumberBeforeCustomerNumber = reader.ReadBoolean();

            FinishedDays = reader.ReadInt32();
            BookingDays = reader.ReadInt32();
            BookingMonths = reader.ReadInt32();

            BookingWeeks = reader.ReadInt32();
            FinishDaysState = reader.ReadInt32();

            BookingDaysState = reader.ReadInt32();
            // Unflagged, with the empty fallback like the other description strings.
            AlternatePayScaleDescription = reader.ReadString() ?? String.Empty;
            CanRememberCredentials = reader.ReadBoolean();
            CanWebAutoLogin = reader.ReadBoolean();
            // WebURL3 and WebURL4 are flagged and keep null.
            WebURL3 = reader.ReadBoolean() ? reader.ReadString() : null;
            WebURL4 = reader.ReadBoolean() ? reader.ReadString() : null;

            // Int16 limits and their bools alternate: limit, flag, limit, flag, then two Int16
            // values.
            EditAlarmLimit = reader.ReadInt16();
            SendEditWarning = reader.ReadBoolean();

            FinishAlarmLimit = reader.ReadInt16();
            SendFinishWarning = reader.ReadBoolean();

            IgnoreLimitValue = reader.ReadInt16();
            IgnoreLimitType = reader.ReadInt16();
            AllowFillTime = reader.ReadBoolean();
            // Same ticks-and-Kind decoding as the other dates.
            FillTimeLimit = DateTime.FromBinary(reader.ReadInt64());
            CanChangePassword = reader.ReadBoolean();
            CanSendForgotPassword = reader.ReadBoolean();
            UseComeLeave = reader.ReadBoolean();
            UseRessources = reader.ReadBoolean();
            UseAutoNumbers = reader.ReadBoolean();
            LastRestCalculation = reader.ReadInt32();

            EditTimeRecordsOnlyThisMonth = reader.ReadBoolean();
            EditTimeRecordsOnlyThisMonthIncludeDays = reader.ReadInt32();

            // Both request mail strings are flagged.
            FinishRequestMail = reader.ReadBoolean() ? reader.ReadString() : null;
            AbsenceRequestMail = reader.ReadBoolean() ? reader.ReadString() : null;
            AutoSetProjectAssignments = reader.ReadBoolean();
            AllowAbsenceRequestsForPast = reader.ReadBoolean();
            // The free fields alternate bool, then string, five times, matching Serialize.
            ShowEmployeeFreeField1 = reader.ReadBoolean();
            EmployeeFreeField1 = reader.ReadString() ?? string.Empty;
            ShowEmployeeFreeField2 = reader.ReadBoolean();
            EmployeeFreeField2 = reader.ReadString() ?? string.Empty;
            ShowEmployeeFreeField3 = reader.ReadBoolean();
            EmployeeFreeField3 = reader.ReadString() ?? string.Empty;
            ShowEmployeeFreeField4 = reader.ReadBoolean();
            EmployeeFreeField4 = reader.ReadString() ?? string.Empty;
            ShowEmployeeFreeField5 = reader.ReadBoolean();
            EmployeeFreeField5 = reader.ReadString() ?? string.Empty;
            // Four bytes for Modules2, then UseGasDayStats as the next single byte.
            Modules2 = reader.ReadInt32();

            UseGasDayStats = reader.ReadBoolean();

            // Two unflagged strings that become empty when written as null.
            UsersToWatch = reader.ReadString() ?? String.Empty;
            ChangesToWatch = reader.ReadString() ?? String.Empty;

            UseActiveDirectorySync = reader.ReadBoolean();
            UseAccounting = reader.ReadBoolean();
            IsAccountableDefaultIntern = reader.ReadBoolean();
            IsAccountableDefaultProduct = reader.ReadBoolean();
            GlobalAccountingShowIsService = reader.ReadBoolean();
            GlobalAccountingEditIsService = reader.ReadBoolean();
            IsAccountableDefaultCustomer = reader.ReadBoolean();
            UseImpersonation = reader.ReadBoolean();
            ShowOnlyFinishedDaysInAccounting = reader.ReadBoolean();
            ShowTimeWarning = reader.ReadBoolean();
            DayTimeWarningLimit = reader.ReadInt32();

            // Unflagged, so EmployeeChangeRecipient and BookingChangeAccountStateEmail both read
            // back as empty rather than null.
            EmployeeChangeRecipient = reader.ReadString() ?? String.Empty;
            BookingChangeAccountStateEmail = reader.ReadString() ?? string.Empty;
            BookingChangeAccountStateLimit = reader.ReadInt32();

            GlobalVisibleAccountingStates = reader.ReadString() ?? string.Empty;
            GlobalEditableAccountingStates = reader.ReadString() ?? string.Empty;

            UseTeams = reader.ReadBoolean();
            WebAutoLogoff = reader.ReadInt32();
            WebCanRememberPassword = reader.ReadBoolean();
            AskForRestHoliday = reader.ReadBoolean();

            TravelCostSenderEmail = reader.ReadString() ?? String.Empty;

            UseSharePoint = reader.ReadBoolean();
            // These four strings all use the empty fallback, so none can be null after
            // Deserialize.
            SharePointUrl = reader.ReadString() ?? String.Empty;
            SharePointConfig = reader.ReadString() ?? String.Empty;
            SharePointLogin = reader.ReadString() ?? String.Empty;
            SharePointPassword = reader.ReadString() ?? String.Empty;
            ModuleBlueAnt = reader.ReadBoolean();
            // The last value in the stream. Any bytes after it are left unread, so trailing data
            // is not detected here.
            EmployeeDisplayString = reader.ReadString() ?? string.Empty;
        }
        #endregion

        #region IBinarySerializable

        /// <summary>
        /// Writes the properties with the BinaryWriter overload chosen by each one's static type:
        /// bool 1 byte, byte 1, Int16 2, Int32 4, Int64 8, decimal 16, string a 7-bit length prefix
        /// plus the encoded characters. Changing a property's type changes the byte layout and must
        /// be matched in Deserialize.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Header written first; see the 36-byte layout read back at the top of Deserialize.
            writer.Write(Major);
            writer.Write(Minor);
            writer.Write(Revision);
            writer.Write(MinClientRevision);

            writer.Write(DaysToProt);
            writer.Write(HoursPerDay);

            // Flagged string pattern: write whether the value is non-null, then the string only
            // when it is. Example: "abc" takes 1 flag byte, 1 length byte and 3 characters, 5
            // bytes with UTF-8; null takes just the 1 flag byte.
            writer.Write(EmailAlarm != null);
            if (EmailAlarm != null) writer.Write(EmailAlarm ?? String.Empty);
            writer.Write(EmailTimeExceeded != null);
            if (EmailTimeExceeded != null) writer.Write(EmailTimeExceeded ?? String.Empty);
            writer.Write(EmailTimeLack != null);
            if (EmailTimeLack != null) writer.Write(EmailTimeLack ?? String.Empty);
            // Unflagged: null is turned into empty, which still writes a one-byte length of 0.
            writer.Write(EmailError ?? String.Empty);
            writer.Write(EmailEdit != null);
            if (EmailEdit != null) writer.Write(EmailEdit ?? String.Empty);
            writer.Write(EmailAdmin != null);
            if (EmailAdmin != null) writer.Write(EmailAdmin ?? String.Empty);

            writer.Write(ProjectExceeded);
            // ProjectDifference is a byte, so exactly one byte is written.
            writer.Write(ProjectDifference);

            writer.Write(EntryTariff);
            writer.Write(EntryService);
            writer.Write(EntryProcess);
            writer.Write(EntryPercent);

            writer.Write(Password != null);
            if (Password != null) writer.Write(Password ?? String.Empty);
            writer.Write(StundenPflicht);
            writer.Write(WithProducts);

            writer.Write(MailServer != null);
            if (MailServer != null) writer.Write(MailServer ?? String.Empty);
            writer.Write(MailServerPort);
            writer.Write(MailFrom != null);
            if (MailFrom != null) writer.Write(MailFrom ?? String.Empty);
            writer.Write(MailUser != null);
            if (MailUser != null) writer.Write(MailUser ?? String.Empty);
            writer.Write(MailPassword != null);
            if (MailPassword != null) writer.Write(MailPassword ?? String.Empty);

            writer.Write(EffortView);
            writer.Write(MailAsHtml);
            writer.Write(AlarmEmployee);
            writer.Write(UseAufgaben);

            writer.Write(DayRollover);
            // ProductId is unflagged; its null state is not kept.
            writer.Write(ProductId ?? String.Empty);
            writer.Write(WithCategories);
            writer.Write(WithIntern);

            writer.Write(PwdLength);
            writer.Write(PwdSpecialChars);
            writer.Write(PwdDuration);
            writer.Write(PwdCount);
            // Decimal written as 16 bytes, keeping its scale.
            writer.Write(DaysPerWeek);
            writer.Write(AutoLogin);

            writer.Write(Pricefield1 ?? String.Empty);
            writer.Write(Pricefield2 ?? String.Empty);
            writer.Write(Pricefield3 ?? String.Empty);
            writer.Write(Pricefield4 ?? String.Empty);
            writer.Write(Pricefield5 ?? String.Empty);
            writer.Write(Costfield1 ?? String.Empty);
            writer.Write(Costfield2 ?? String.Empty);
            writer.Write(Costfield3 ?? String.Empty);
            writer.Write(Costfield4 ?? String.Empty);
            writer.Write(Costfield5 ?? String.Empty);
            writer.Write(WebFortschrittTTC);
            writer.Write(WebFortschrittZwang);

            writer.Write(EmailMilestone != null);
            if (EmailMilestone != null) writer.Write(EmailMilestone ?? String.Empty);
            // ErrInfo is an Int16, so two bytes.
            writer.Write(ErrInfo);
            writer.Write(IsMaintenance);
            writer.Write(MaintenanceText != null);
            if (MaintenanceText != null) writer.Write(MaintenanceText ?? String.Empty);
            writer.Write(ZwangProzent);
            writer.Write(Features);
            writer.Write(WebFortschritt);
            writer.Write(ZahlungLagWert);
            writer.Write(ZahlungLagEinheit ?? String.Empty);
            writer.Write(ZahlungLagBezug ?? String.Empty);
            writer.Write(EmailNewProject != null);
            if (EmailNewProject != null) writer.Write(EmailNewProject ?? String.Empty);
            writer.Write(EmailNewCustomer != null);
            if (EmailNewCustomer != null) writer.Write(EmailNewCustomer ?? String.Empty);
            writer.Write(PasswordHashed);

            writer.Write(OverbookAlarm);
            writer.Write(TicketSystemWeb);

            writer.Write(Module);
            writer.Write(MailArchive ?? String.Empty);
            // One byte for DecimalPlacesForPersonDays.
            writer.Write(DecimalPlacesForPersonDays);
            writer.Write(UseActivities);
            writer.Write(UseManualInvoiceBooking);

            writer.Write(AuftragsNrErfassungWeb);
            writer.Write(AuftragsNrRegEx != null);
            if (AuftragsNrRegEx != null) writer.Write(AuftragsNrRegEx ?? String.Empty);
            writer.Write(AbrechnungsNrRegEx != null);
            if (AbrechnungsNrRegEx != null) writer.Write(AbrechnungsNrRegEx ?? String.Empty);
            writer.Write(ClientPrefix ?? String.Empty);
            // ToBinary packs ticks and Kind into one Int64. DateTime.MinValue on a new instance
            // serializes without error.
            writer.Write(PeriodEndDate.ToBinary());
            writer.Write(FirstQuarterDate.ToBinary());

            // Presence flag for the nullable byte. GetValueOrDefault is only reached when HasValue
            // is true, so it returns the real value.
            writer.Write(UsedInvoiceImportService.HasValue);
            if (UsedInvoiceImportService.HasValue)
                writer.Write(UsedInvoiceImportService.GetValueOrDefault());

            writer.Write(PocNavisionAccount != null);
            if (PocNavisionAccount != null) writer.Write(PocNavisionAccount ?? String.Empty);

            writer.Write(UseProjectTaskResponsible);
            writer.Write(StatusQWeb);
            writer.Write(StatusQMinGebuchteStunden);
            writer.Write(StatusQWebURL != null);
            // These guarded writes omit the ?? fallback; the bytes are the same as the flagged
            // form above.
            if (StatusQWebURL != null) writer.Write(StatusQWebURL);
            writer.Write(WebURL1 != null);
            if (WebURL1 != null) writer.Write(WebURL1);
            writer.Write(WebURL2 != null);
            if (WebURL2 != null) writer.Write(WebURL2);

            writer.Write(OverBookedThresholdMinutes);
            writer.Write(WarnTaskOverBookedDefault);
            writer.Write(DisableOverBookedDefault);
            writer.Write(EmailInActiveDefault);
            writer.Write(ShowProjectDialogInitially);
            writer.Write(DefaultConstraintType);
            writer.Write(WarnProjectOverBookedDefault);
            writer.Write(TaskWarnThreshHoldDefault);
            writer.Write(ProjectWarnThreshHoldDefault);
            writer.Write(MailServerEnableSsl);

            writer.Write(MailStartHour);
            writer.Write(MailStartMinute);
            writer.Write(MailingDays ?? String.Empty);
            writer.Write(LogOnly);
            writer.Write(SendDailyMails);
            writer.Write(UseCompanyDivisions);
            writer.Write(UseAutoIncreasingCustomerNumbers);
            writer.Write(AutoIncreasedCustomerNumberIsEditable);
            writer.Write(UseAutoIncreasingProjectNumbers);
            writer.Write(AutoIncreasedProjectNumberIsEditable);
            writer.Write(UseAutoIncreasingEmployeeNumbers);
            writer.Write(AutoIncreasedEmployeeNumberIsEditable);
            writer.Write(HyphenCustomerProjectNumbers);
            writer.Write(ProjectNumberBeforeCustomerNumber);

            // The six same-width Int32 values, in the order Deserialize expects.
            writer.Write(FinishedDays);
            writer.Write(BookingDays);
            writer.Write(BookingMonths);

            writer.Write(BookingWeeks);
            writer.Write(FinishDaysState);

            writer.Write(BookingDaysState);
            writer.Write(AlternatePayScaleDescription ?? String.Empty);
            writer.Write(CanRememberCredentials);
            writer.Write(CanWebAutoLogin);
            writer.Write(WebURL3 != null);
            // WebURL3 and WebURL4 use the same guarded form as WebURL1 and WebURL2.
            if (WebURL3 != null) writer.Write(WebURL3);
            writer.Write(WebURL4 != null);
            if (WebURL4 != null) writer.Write(WebURL4);

            // Int16 limit followed by its bool, matching the alternation in Deserialize.
            writer.Write(EditAlarmLimit);
            writer.Write(SendEditWarning);

            writer.Write(FinishAlarmLimit);
            writer.Write(SendFinishWarning);

            writer.Write(IgnoreLimitValue);
            writer.Write(IgnoreLimitType);
            writer.Write(AllowFillTime);
            // Same Int64 date encoding as PeriodEndDate.
            writer.Write(FillTimeLimit.ToBinary());
            writer.Write(CanChangePassword);
            writer.Write(CanSendForgotPassword);
            writer.Write(UseComeLeave);
            writer.Write(UseRessources);
            writer.Write(UseAutoNumbers);
            writer.Write(LastRestCalculation);

            writer.Write(EditTimeRecordsOnlyThisMonth);
            writer.Write(EditTimeRecordsOnlyThisMonthIncludeDays);

            writer.Write(FinishRequestMail != null);
            // Flagged, so an absent request mail address stays null on the reading side.
            if (FinishRequestMail != null) writer.Write(FinishRequestMail ?? String.Empty);
            writer.Write(AbsenceRequestMail != null);
            if (AbsenceRequestMail != null) writer.Write(AbsenceRequestMail ?? String.Empty);
            writer.Write(AutoSetProjectAssignments);
            writer.Write(AllowAbsenceRequestsForPast);
            writer.Write(ShowEmployeeFreeField1);
            // Each free-field label follows its Show flag. A null label is written as an empty
            // string.
            writer.Write(EmployeeFreeField1 ?? string.Empty);
            writer.Write(ShowEmployeeFreeField2);
            writer.Write(EmployeeFreeField2 ?? string.Empty);
            writer.Write(ShowEmployeeFreeField3);
            writer.Write(EmployeeFreeField3 ?? string.Empty);
            writer.Write(ShowEmployeeFreeField4);
            writer.Write(EmployeeFreeField4 ?? string.Empty);
            writer.Write(ShowEmployeeFreeField5);
            writer.Write(EmployeeFreeField5 ?? string.Empty);
            writer.Write(Modules2);

            writer.Write(UseGasDayStats);

            writer.Write(UsersToWatch ?? String.Empty);
            writer.Write(ChangesToWatch ?? String.Empty);
            writer.Write(UseActiveDirectorySync);
            writer.Write(UseAccounting);
            writer.Write(IsAccountableDefaultIntern);
            writer.Write(IsAccountableDefaultProduct);
            writer.Write(GlobalAccountingShowIsService);
            writer.Write(GlobalAccountingEditIsService);
            writer.Write(IsAccountableDefaultCustomer);
            writer.Write(UseImpersonation);
            writer.Write(ShowOnlyFinishedDaysInAccounting);
            writer.Write(ShowTimeWarning);
            writer.Write(DayTimeWarningLimit);

            writer.Write(EmployeeChangeRecipient ?? String.Empty);
            writer.Write(BookingChangeAccountStateEmail ?? string.Empty);
            writer.Write(BookingChangeAccountStateLimit);

            writer.Write(GlobalVisibleAccountingStates ?? String.Empty);
            writer.Write(GlobalEditableAccountingStates ?? String.Empty);

            writer.Write(UseTeams);
            writer.Write(WebAutoLogoff);
            writer.Write(WebCanRememberPassword);
            writer.Write(AskForRestHoliday);
            writer.Write(TravelCostSenderEmail ?? String.Empty);

            writer.Write(UseSharePoint);
            writer.Write(SharePointUrl ?? String.Empty);
            writer.Write(SharePointConfig ?? String.Empty);
            writer.Write(SharePointLogin ?? String.Empty);
            writer.Write(SharePointPassword ?? String.Empty);
            writer.Write(ModuleBlueAnt);
            // Final write. The stream holds no end marker, so Deserialize must stop at this same
            // property.
            writer.Write(EmployeeDisplayString ?? string.Empty);
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// Called by a runtime formatter through ISerializable. It hands the work to the messaging
        /// helper, the counterpart of the CreateObject call in the serialization constructor.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Setting a property does not raise this event, since the properties are plain
        /// auto-properties. Notifications happen only through the methods below.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this object as sender when at least one handler is attached.
        /// With none attached it does nothing.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected hook that forwards to RaisePropertyChangedEvent. A subclass can override
        /// either method to change how notifications go out.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Passes string.Empty as the property name, which INotifyPropertyChanged listeners treat
        /// as a change to all properties. Useful after Update or Deserialize, neither of which
        /// raises anything itself.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent(string.Empty);
        }
        #endregion
    }
}
