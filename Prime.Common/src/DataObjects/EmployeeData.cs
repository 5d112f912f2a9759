/*
 * Holds one employee record as a flat set of settable properties and adds the behaviour the shared
 * data interfaces ask for: display text, visibility filtering, copying, value comparison, in-place
 * update, binary serialization and change notification. Display text flows from GetDisplayName
 * into the static GetEmployeeDescription. That method fills a template taken from the optional
 * PrimeSettings property, or a built-in default when it is null. Clone, Equals, Update, Serialize
 * and Deserialize each list the stored properties explicitly, so a new stored property must be
 * added to every one of them, and Serialize and Deserialize must keep one identical order.
 * PrimeSettings sits outside that set: none of these methods copies, compares or writes it.
 */
using System.Linq;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Entities;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
		/// <summary>
		/// Serializable plus ISerializable routes runtime formatters through GetObjectData and the
		/// (SerializationInfo, StreamingContext) constructor, and both hand the work to
		/// BinarySerializable. IBinarySerializable adds the direct Serialize/Deserialize pair. Many
		/// public properties are English-named wrappers over the stored German-named ones, so
		/// reading or writing either form touches the same value.
		/// </summary>
		[Serializable]
public class EmployeeData : IPrimeData, ICloneable, IEquatable<EmployeeData>, IUpdatable<EmployeeData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
{
		public const string BaseKey = "Employee";
		
		/// <summary>
		/// Virtual so subclasses can change the text. By default it is the same string ToString and
		/// GetDisplayName return, so it depends on PrimeSettings and on what GetUserReference
		/// yields.
		/// </summary>
		public virtual string Text { get { return GetDisplayName(); } }
		
		/// <summary>
		/// Reads the same stored value as ShortCode (MitarbeiterKuerzel), but has no setter.
		/// </summary>
		public string UserToken { get { return MitarbeiterKuerzel; } }
		
		/// <summary>
		/// Reads the same stored value as PositionCode (StellenKuerzel), read-only here.
		/// </summary>
		public string PositionToken { get { return StellenKuerzel; } }
		
		public string AccountStatesValues
		{
			get
			{
				string resp = string.Empty;
				if (!string.IsNullOrEmpty(AccountStates))
				{
					foreach (string state in AccountStates.Split(new[] { ';' }))
					{

					}
				}
				return resp;
			}
		}
		

		/// <summary>
		/// FirstName and LastName are read-write aliases. Setting FirstName changes Vorname, and so
		/// changes what Equals, Clone, Update and Serialize see.
		/// </summary>
		public string FirstName { get { return Vorname; } set { Vorname = value; } }

		public string LastName { get { return Nachname; } set { Nachname = value; } }

		/// <summary>
		/// Built fresh on every read as LastName, a comma and a space, then FirstName: Nachname
		/// "Bo" and Vorname "Ann" give "Bo, Ann". A null part concatenates as empty, so a missing
		/// first name yields "Bo, ". Unlike GetDisplayName, it ignores the PrimeSettings template.
		/// </summary>
		public string Name { get { return LastName + ", " + FirstName; } }

		public string ShortCode { get { return MitarbeiterKuerzel; } set { MitarbeiterKuerzel = value; } }

		/// <summary>
		/// Alias of AbteilungId. IsVisible also sends it, as text, as the key for the activation
		/// check.
		/// </summary>
		public int DepartmentId { get { return AbteilungId; } set { AbteilungId = value; } }

		/// <summary>
		/// Read-only alias of IsAktiv. IsVisible tests this flag to decide whether the settings
		/// lookup is needed.
		/// </summary>
		public bool ItemActive { get { return IsAktiv; } }

		public string PositionCode { get { return StellenKuerzel; } set { StellenKuerzel = value; } }

		public string Phone { get { return TelefonPrivat; } }

		public string EmailAddress { get { return EMail; } }

		/// <summary>
		/// Delegates to GetDisplayName, so the string shown in lists or debuggers follows the
		/// configured template. A record with Id 0 prints as "System" whatever names it holds.
		/// </summary>
		public override string ToString()
		{
			return GetDisplayName();
		}

		/// <summary>
		/// One rule decides visibility. Only when ignoreActive is false, parentActive is true and
		/// this employee is inactive does the answer come from userSettings.CheckActivation, asked
		/// about the "ShowInActiveEmployee" switch with DepartmentId as a string (department 7
		/// passes "7"). Every other combination returns true without touching userSettings,
		/// including an active employee, an inactive parent or ignoreActive set. So userSettings
		/// may be null only when that branch cannot be reached.
		/// </summary>
		public bool IsVisible(IUserInterfaceSettings userSettings,ICacheManager manager, bool parentActive, bool ignoreActive)
		{
			if (!ignoreActive)
			{
				if (parentActive && !ItemActive)
				{
					return userSettings.CheckActivation("ShowInActiveEmployee", DepartmentId.ToString());
				}
			}
			return true;
		}

		/// <summary>
		/// CreatedAt and ChangedAt are read-only views of the nullable AngelegtAm and GeaendertAm.
		/// Null means no timestamp is stored, and Serialize and Deserialize carry that through with
		/// a presence flag.
		/// </summary>
		public DateTime? CreatedAt { get { return AngelegtAm; } }

		public DateTime? ChangedAt { get { return GeaendertAm; } }
		
		/// <summary>
		/// Supplies the EmployeeDisplayString template for GetDisplayName; when null, the built-in
		/// default template is used. It is runtime context only: Clone, Update, Equals and both
		/// serialization paths leave it out. A clone, or a fresh instance filled by Deserialize,
		/// therefore displays with the default template until this is set again.
		/// </summary>
		public PrimeSettings PrimeSettings { get; set; }

		
		
		/// <summary>
		/// Passes this record's Id, the UserReferenceData from GetUserReference and isDeleted false
		/// to GetEmployeeDescription, so the $IsDeleted placeholder always becomes empty here. Id
		/// is a non-nullable int, so the null-id branch is never taken from this path. A new
		/// instance with the default Id 0 shows "System".
		/// </summary>
		public string GetDisplayName()
		{
			return GetEmployeeDescription(Id, this.GetUserReference(), false, PrimeSettings);
		}

		/// <summary>
		/// Picks one of three outcomes from id: null returns the literal "K.A.", zero or negative
		/// returns "System", and a positive id fills a template. The template is
		/// primeSettings.EmployeeDisplayString when settings are given, else the default below.
		/// Placeholders are swapped for values from user, runs of spaces are squeezed, and empty
		/// bracket pairs and doubled separators are dropped so unfilled parts vanish. Example:
		/// template "$Initials $LastName" with Vorname "Ann" and Nachname "Bo" gives "A.B. Bo".
		/// </summary>
		public static string GetEmployeeDescription(int? id, UserReferenceData user, bool isDeleted, PrimeSettings primeSettings)
		{
			string resp = "K.A.";
			if (id != null)
			{
				if (id <= 0)
				{
					resp = "System";
				}
				else
				{
					// Default used only when primeSettings is null. With isDeleted false and names
					// "Ann" and "Bo" it becomes "() Ann Bo" after substitution, and " Ann Bo",
					// with one leading space, once the empty "()" is removed.
					string modifier = "($IsDeleted) $FirstName $LastName";
					{
						// When settings are given, their EmployeeDisplayString must be non-null,
						// because every Replace call below runs on resp as an instance method.
						resp = primeSettings != null ? primeSettings.EmployeeDisplayString : modifier;

						// The initial placeholders must be replaced before $FirstName and
						// $LastName. Those shorter tokens are prefixes of $FirstNameInitial and
						// $LastNameInitial, so swapping them first would turn "$FirstNameInitial"
						// into "AnnInitial". Each initial is the first character plus a dot ("Ann"
						// gives "A."). An empty name, or a null user through the null-conditional
						// chain, makes the comparison false and gives an empty string.
						resp = resp.Replace("$FirstNameInitial", user?.Vorname.Length>0 ? user?.Vorname.Substring(0, 1) + "." : string.Empty);
						resp = resp.Replace("$LastNameInitial", user?.Nachname.Length > 0 ? user?.Nachname.Substring(0, 1) + "." : string.Empty);
						// When user is null the replacement value is null, and String.Replace
						// treats a null new value as removal, so a missing user blanks every name
						// and code placeholder rather than failing.
						resp = resp.Replace("$FirstName", user?.Vorname);
						resp = resp.Replace("$LastName", user?.Nachname);
						// Joins both initials with no space between them: "Ann" and "Bo" give
						// "A.B.", and with only a last name "Bo" the result is "B.".
						resp = resp.Replace("$Initials", (user?.Vorname.Length > 0 ? user?.Vorname.Substring(0, 1) + "." : string.Empty) + (user?.Nachname.Length > 0 ? user?.Nachname.Substring(0, 1) + "." : string.Empty));
						resp = resp.Replace("$EmployeeCode", user?.MitarbeiterKuerzel);
						resp = resp.Replace("$PositionCode", user?.StellenKuerzel);
						resp = resp.Replace("$Number", user?.Number);
						// Becomes the deletion marker text with its own trailing space, or nothing
						// at all when isDeleted is false.
						resp = resp.Replace("$IsDeleted", isDeleted ? "(gelöscht) " : string.Empty);
						resp = resp.Replace("$UserName", user?.UserName);
						resp = resp.Replace("$EMail", user?.EMail);
						// Repeats until no double space remains, so a run of any length shrinks to
						// one space. One Replace pass alone would only halve it: four spaces left
						// by empty placeholders would become two.
						while (resp.Contains("  "))
						{
							resp = resp.Replace("  ", " ");
						}

						// Drops empty bracket pairs and doubled dashes or bars left around a
						// placeholder that came out empty. For example "Bo [$EmployeeCode]" with
						// no code becomes "Bo []" and then "Bo ". Only directly adjacent pairs
						// match, so "( )" with a space inside stays.
						resp = resp.Replace("()", string.Empty);
						resp = resp.Replace("[]", string.Empty);
						resp = resp.Replace("--", string.Empty);
						resp = resp.Replace("||", string.Empty);
						resp = resp.Replace("{}", string.Empty);
						// Runs again because removing a pair can leave two spaces touching: "Ann
						// () Bo" becomes "Ann  Bo" and then "Ann Bo".
						while (resp.Contains("  "))
						{
							resp = resp.Replace("  ", " ");
						}
					}
				}
			}
			return resp;
		}

		public PrimeSelectionType SelectionType { get { return PrimeSelectionType.Employee; } }

		/// <summary>
		/// Boxes the int Id, so each read yields a new object. Two reads compare equal only with
		/// Equals, not with reference ==, even for the same Id.
		/// </summary>
		public virtual object MyId { get { return (Id); } }

		/// <summary>
		/// Rebuilt on every read from MyId, so Id 42 gives "Employee_42". It changes whenever Id
		/// changes, including through Update or Deserialize.
		/// </summary>
		public virtual string Key { get { return "Employee_" + MyId.ToString(); } }

		public virtual string Image { get { return "Employee16"; } }

		/// <summary>
		/// Builds a new dictionary on each call holding one entry, "New" mapped to "NewEmployee".
		/// Callers may change the returned dictionary without affecting later calls; being virtual,
		/// subclasses can return a different set.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var dict = new Dictionary<string, string>();

			dict.Add("New", "NewEmployee");

			return dict;
		}

		/// <summary>
		/// Read by MyId, Key and GetDisplayName. Any value of 0 or below renders as "System"
		/// through GetEmployeeDescription.
		/// </summary>
		public int Id { get; set; }

		public int AbteilungId { get; set; }

		public bool IsAktiv { get; set; }

		/// <summary>
		/// Like most string properties here, Serialize writes this as empty when it is null. A
		/// round-tripped copy then holds "" where the original held null, and Equals treats the two
		/// as different.
		/// </summary>
		public string Vorname { get; set; }

		public string Nachname { get; set; }

		public string UserName { get; set; }

		/// <summary>
		/// Unlike most strings here, this one is serialized behind a presence flag, so null and
		/// empty stay distinct after a round trip. Clone and Update copy it as is.
		/// </summary>
		public string Passwort { get; set; }

		public string Strasse { get; set; }

		public string PLZ { get; set; }

		public string Ort { get; set; }

		public string TelefonPrivat { get; set; }

		public string EMail { get; set; }

		public int FlagBerechtigung { get; set; }

		public bool ZeitKundesehen { get; set; }

		public bool IsFesterEintrag { get; set; }

		public string StellenKuerzel { get; set; }

		public bool EmailSenden { get; set; }

		/// <summary>
		/// Non-nullable, so Serialize always writes its 8-byte ToBinary form with no presence flag,
		/// even when it was never set.
		/// </summary>
		public DateTime PasswordChanged { get; set; }

		/// <summary>
		/// Nullable timestamp. Serialize writes a false flag for null and a true flag plus 8 bytes
		/// otherwise, and Deserialize restores null from the false flag.
		/// </summary>
		public DateTime? AngelegtAm { get; set; }

		public DateTime? GeaendertAm { get; set; }

		public string MitarbeiterKuerzel { get; set; }

		/// <summary>
		/// Nullable int serialized as a flag byte plus 4 bytes when present. A null ChefId costs
		/// one byte on the wire.
		/// </summary>
		public int? ChefId { get; set; }

		public int? StellvertreterId { get; set; }

		public int FlagBerechtigung2 { get; set; }

		/// <summary>
		/// Nullable Guid, serialized as a flag plus 16 raw bytes when present.
		/// </summary>
		public Guid? DefaultActivityType { get; set; }

		/// <summary>
		/// Non-nullable Guid, always written as exactly 16 raw bytes with no flag before it.
		/// </summary>
		public Guid CompanyDivisionId { get; set; }

		/// <summary>
		/// Serialized behind a presence flag like Passwort, so null survives the binary round trip;
		/// GetEmployeeDescription feeds it into $Number.
		/// </summary>
		public string Number { get; set; }

		public int? RedMineId { get; set; }

		public int? FinishResponsible1Id { get; set; }

		public int? FinishResponsible2Id { get; set; }

		public int FlagBerechtigung3 { get; set; }

		public DateTime? VacationStart { get; set; }

		public DateTime? TimeRecordsStart { get; set; }

		public bool CanEditTravelSettings { get; set; }

		public bool CanEditTravelEmployeeSettings { get; set; }

		public bool CanCreateTravels { get; set; }

		public bool CanConfirmTravels { get; set; }

		public bool CanRegulateTravels { get; set; }

		public string TravelMaterialNumber { get; set; }

		public bool AutoFinishDays { get; set; }

		public bool EditProjectTimeRecords { get; set; }

		public bool FinishForeignDays { get; set; }

		public bool CanSeeBookingOverView { get; set; }

		public bool CanEditColors { get; set; }

		public bool CanAlterBookingOverView { get; set; }

		public bool CanAlterPublicBookingOverView { get; set; }

		public int BookingOverViewVisibleEmployees { get; set; }

		public string FreeField1 { get; set; }

		public string FreeField2 { get; set; }

		public string FreeField3 { get; set; }

		public string FreeField4 { get; set; }

		public string FreeField5 { get; set; }

		public bool CanSeeOrganisationReport { get; set; }

		public bool ActiveDirectorySync { get; set; }

		public string ActiveDirectoryId { get; set; }

		public bool CanSeeAccounting { get; set; }

		public int AccoutingVisibleEmployees { get; set; }

		/// <summary>
		/// Serialize writes null as empty, so after a binary round trip this is never null.
		/// </summary>
		public string AccountStates { get; set; }

		public bool CanSeeBookingReport { get; set; }

		public int BookingReportVisibleEmployees { get; set; }

		public bool CanEditAccountingInProjectTasks { get; set; }

		public bool CanSetGlobalIsAccountableDefault { get; set; }

		public bool CanImpersonate { get; set; }

		public int ImpersonateUsers { get; set; }

		public bool CanSeeBookingReportSettings { get; set; }

		public bool CanSeeBookingReportState { get; set; }

		public bool CanEditRoundingInProjectTasks { get; set; }

		public bool CanSeeAbsenceReport { get; set; }

		public bool CanAlterPublicOrganisationReportTemplate { get; set; }

		public int OrganisationReportVisibleEmployees { get; set; }

		public bool CanAlterPublicAbsenceReportTemplate { get; set; }

		public int AbsenceReportVisibleEmployees { get; set; }

		public bool TimeRecordReportProjectOnlyResponsible { get; set; }

		public bool CanSeeProjectReport { get; set; }

		public bool CanAlterPublicProjectReportTemplate { get; set; }

		public bool ProjectReportProjectOnlyResponsible { get; set; }

		public bool CanSeeResourceReport { get; set; }

		public bool CanAlterPublicRessourceOverviewReportTemplate { get; set; }

		public int RessourceOverviewReportVisibleEmployees { get; set; }

		public bool ResourceReportProjectOnlyResponsible { get; set; }

		public bool AccountingProjectOnlyResponsible { get; set; }

		public bool CanAlterTimeRecordReportTemplate { get; set; }

		public bool CanAlterProjectReportTemplate { get; set; }

		public bool CanAlterAbsenceReportTemplate { get; set; }

		public bool CanAlterOrganisationReportTemplate { get; set; }

		public bool CanAlterRessourceReportTemplate { get; set; }

		public bool CanAlterPlanReportTemplate { get; set; }

		public bool ProjectReportShowStateRegister { get; set; }

		public bool RessourceReportShowStateRegister { get; set; }

		public bool CanAlterPublicTimeRecordReportTemplate { get; set; }

		public bool CanSeePlanReport { get; set; }

		public bool CanAlterPublicPlanReportTemplate { get; set; }

		public int PlanReportVisibleEmployees { get; set; }

		public bool CanEditTeams { get; set; }

		public bool CanEditGlobalTeams { get; set; }

		public bool CanSeeAssignments { get; set; }

		public bool AssignmentsShowStateRegister { get; set; }

		public bool AssignmentsProjectOnlyResponsible { get; set; }

		public int AssignmentsVisibleEmployees { get; set; }

		public int EmployeeType { get; set; }

		public bool CanModifySharePoint { get; set; }

		public bool CanSeeEmployeeReport { get; set; }

		public bool CanAlterEmployeeReportTemplate { get; set; }

		public bool CanAlterPublicEmployeeReportTemplate { get; set; }

		public int EmployeeReportVisibleEmployees { get; set; }

		/// <summary>
		/// Nullable decimal, serialized as a flag plus the 16 bytes Write(decimal) produces.
		/// </summary>
		public decimal? BlueAntId { get; set; }

		public bool EditAdminOrganisationTemplates { get; set; }

		public bool EditPublicAdminOrganisationTemplates { get; set; }

		public bool EditAdminProjectTemplates { get; set; }

		public bool EditPublicAdminProjectTemplates { get; set; }

		public int CreatedBy { get; set; }

		public int ChangedBy { get; set; }

		public bool AnonymousAbsences { get; set; }

		public bool CanWebGlobalAbsence { get; set; }

		public int WebGlobalAbsenceUsers { get; set; }
		
		/// <summary>
		/// Parameterless constructor used by Clone. It leaves every property at its type default,
		/// so GetDisplayName returns "System" until Id is set above 0.
		/// </summary>
		public EmployeeData(){}

 		/// <summary>
 		/// Deserialization constructor for runtime formatters. It hands the SerializationInfo to
 		/// BinarySerializable.CreateObject, which pairs with GetObjectData below, so the two must
 		/// stay in step.
 		/// </summary>
 		public EmployeeData(SerializationInfo info, StreamingContext context)
 		{
 			BinarySerializable.CreateObject(this, info, context);
		}

		/// <summary>
		/// Shallow copy into a fresh instance: value types are copied, and strings and nullable
		/// values carry their immutable contents. PropertyChanged subscribers and PrimeSettings are
		/// not carried over, so the copy displays with the default template. The result compares
		/// equal to the source through Equals, which checks the same stored properties and also
		/// skips PrimeSettings.
		/// </summary>
		public virtual object Clone()
		{
			var obj = new EmployeeData();
			obj.Id = this.Id;
			obj.AbteilungId = this.AbteilungId;
			obj.IsAktiv = this.IsAktiv;
			obj.Vorname = this.Vorname;
			obj.Nachname = this.Nachname;
			obj.UserName = this.UserName;
			obj.Passwort = this.Passwort;
			obj.Strasse = this.Strasse;
			obj.PLZ = this.PLZ;
			obj.Ort = this.Ort;
			obj.TelefonPrivat = this.TelefonPrivat;
			obj.EMail = this.EMail;
			obj.FlagBerechtigung = this.FlagBerechtigung;
			obj.ZeitKundesehen = this.ZeitKundesehen;
			obj.IsFesterEintrag = this.IsFesterEintrag;
			obj.StellenKuerzel = this.StellenKuerzel;
			obj.EmailSenden = this.EmailSenden;
			obj.PasswordChanged = this.PasswordChanged;
			obj.AngelegtAm = this.AngelegtAm;
			obj.GeaendertAm = this.GeaendertAm;
			obj.MitarbeiterKuerzel = this.MitarbeiterKuerzel;
			obj.ChefId = this.ChefId;
			obj.StellvertreterId = this.StellvertreterId;
			obj.FlagBerechtigung2 = this.FlagBerechtigung2;
			obj.DefaultActivityType = this.DefaultActivityType;
			obj.CompanyDivisionId = this.CompanyDivisionId;
			obj.Number = this.Number;
			obj.RedMineId = this.RedMineId;
			obj.FinishResponsible1Id = this.FinishResponsible1Id;
			obj.FinishResponsible2Id = this.FinishResponsible2Id;
			obj.FlagBerechtigung3 = this.FlagBerechtigung3;
			obj.VacationStart = this.VacationStart;
			obj.TimeRecordsStart = this.TimeRecordsStart;
			obj.CanEditTravelSettings = this.CanEditTravelSettings;
			obj.CanEditTravelEmployeeSettings = this.CanEditTravelEmployeeSettings;
			obj.CanCreateTravels = this.CanCreateTravels;
			obj.CanConfirmTravels = this.CanConfirmTravels;
			obj.CanRegulateTravels = this.CanRegulateTravels;
			obj.TravelMaterialNumber = this.TravelMaterialNumber;
			obj.AutoFinishDays = this.AutoFinishDays;
			obj.EditProjectTimeRecords = this.EditProjectTimeRecords;
			obj.FinishForeignDays = this.FinishForeignDays;
			obj.CanSeeBookingOverView = this.CanSeeBookingOverView;
			obj.CanEditColors = this.CanEditColors;
			obj.CanAlterBookingOverView = this.CanAlterBookingOverView;
			obj.CanAlterPublicBookingOverView = this.CanAlterPublicBookingOverView;
			obj.BookingOverViewVisibleEmployees = this.BookingOverViewVisibleEmployees;
			obj.FreeField1 = this.FreeField1;
			obj.FreeField2 = this.FreeField2;
			obj.FreeField3 = this.FreeField3;
			obj.FreeField4 = this.FreeField4;
			obj.FreeField5 = this.FreeField5;
			obj.CanSeeOrganisationReport = this.CanSeeOrganisationReport;
			obj.ActiveDirectorySync = this.ActiveDirectorySync;
			obj.ActiveDirectoryId = this.ActiveDirectoryId;
			obj.CanSeeAccounting = this.CanSeeAccounting;
			obj.AccoutingVisibleEmployees = this.AccoutingVisibleEmployees;
			obj.AccountStates = this.AccountStates;
			obj.CanSeeBookingReport = this.CanSeeBookingReport;
			obj.BookingReportVisibleEmployees = this.BookingReportVisibleEmployees;
			obj.CanEditAccountingInProjectTasks = this.CanEditAccountingInProjectTasks;
			obj.CanSetGlobalIsAccountableDefault = this.CanSetGlobalIsAccountableDefault;
			obj.CanImpersonate = this.CanImpersonate;
			obj.ImpersonateUsers = this.ImpersonateUsers;
			obj.CanSeeBookingReportSettings = this.CanSeeBookingReportSettings;
			obj.CanSeeBookingReportState = this.CanSeeBookingReportState;
			obj.CanEditRoundingInProjectTasks = this.CanEditRoundingInProjectTasks;
			obj.CanSeeAbsenceReport = this.CanSeeAbsenceReport;
			obj.CanAlterPublicOrganisationReportTemplate = this.CanAlterPublicOrganisationReportTemplate;
			obj.OrganisationReportVisibleEmployees = this.OrganisationReportVisibleEmployees;
			obj.CanAlterPublicAbsenceReportTemplate = this.CanAlterPublicAbsenceReportTemplate;
			obj.AbsenceReportVisibleEmployees = this.AbsenceReportVisibleEmployees;
			obj.TimeRecordReportProjectOnlyResponsible = this.TimeRecordReportProjectOnlyResponsible;
			obj.CanSeeProjectReport = this.CanSeeProjectReport;
			obj.CanAlterPublicProjectReportTemplate = this.CanAlterPublicProjectReportTemplate;
			obj.ProjectReportProjectOnlyResponsible = this.ProjectReportProjectOnlyResponsible;
			obj.CanSeeResourceReport = this.CanSeeResourceReport;
			obj.CanAlterPublicRessourceOverviewReportTemplate = this.CanAlterPublicRessourceOverviewReportTemplate;
			obj.RessourceOverviewReportVisibleEmployees = this.RessourceOverviewReportVisibleEmployees;
			obj.ResourceReportProjectOnlyResponsible = this.ResourceReportProjectOnlyResponsible;
			obj.AccountingProjectOnlyResponsible = this.AccountingProjectOnlyResponsible;
			obj.CanAlterTimeRecordReportTemplate = this.CanAlterTimeRecordReportTemplate;
			obj.CanAlterProjectReportTemplate = this.CanAlterProjectReportTemplate;
			obj.CanAlterAbsenceReportTemplate = this.CanAlterAbsenceReportTemplate;
			obj.CanAlterOrganisationReportTemplate = this.CanAlterOrganisationReportTemplate;
			obj.CanAlterRessourceReportTemplate = this.CanAlterRessourceReportTemplate;
			obj.CanAlterPlanReportTemplate = this.CanAlterPlanReportTemplate;
			obj.ProjectReportShowStateRegister = this.ProjectReportShowStateRegister;
			obj.RessourceReportShowStateRegister = this.RessourceReportShowStateRegister;
			obj.CanAlterPublicTimeRecordReportTemplate = this.CanAlterPublicTimeRecordReportTemplate;
			obj.CanSeePlanReport = this.CanSeePlanReport;
			obj.CanAlterPublicPlanReportTemplate = this.CanAlterPublicPlanReportTemplate;
			obj.PlanReportVisibleEmployees = this.PlanReportVisibleEmployees;
			obj.CanEditTeams = this.CanEditTeams;
			obj.CanEditGlobalTeams = this.CanEditGlobalTeams;
			obj.CanSeeAssignments = this.CanSeeAssignments;
			obj.AssignmentsShowStateRegister = this.AssignmentsShowStateRegister;
			obj.AssignmentsProjectOnlyResponsible = this.AssignmentsProjectOnlyResponsible;
			obj.AssignmentsVisibleEmployees = this.AssignmentsVisibleEmployees;
			obj.EmployeeType = this.EmployeeType;
			obj.CanModifySharePoint = this.CanModifySharePoint;
			obj.CanSeeEmployeeReport = this.CanSeeEmployeeReport;
			obj.CanAlterEmployeeReportTemplate = this.CanAlterEmployeeReportTemplate;
			obj.CanAlterPublicEmployeeReportTemplate = this.CanAlterPublicEmployeeReportTemplate;
			obj.EmployeeReportVisibleEmployees = this.EmployeeReportVisibleEmployees;
			obj.BlueAntId = this.BlueAntId;
			obj.EditAdminOrganisationTemplates = this.EditAdminOrganisationTemplates;
			obj.EditPublicAdminOrganisationTemplates = this.EditPublicAdminOrganisationTemplates;
			obj.EditAdminProjectTemplates = this.EditAdminProjectTemplates;
			obj.EditPublicAdminProjectTemplates = this.EditPublicAdminProjectTemplates;
			obj.CreatedBy = this.CreatedBy;
			obj.ChangedBy = this.ChangedBy;
			obj.AnonymousAbsences = this.AnonymousAbsences;
			obj.CanWebGlobalAbsence = this.CanWebGlobalAbsence;
			obj.WebGlobalAbsenceUsers = this.WebGlobalAbsenceUsers;
			return obj;
		}

		/// <summary>
		/// Value comparison that checks the stored properties one by one and returns false at the
		/// first difference; a null other returns false. Strings compare by content,
		/// case-sensitively, and nullable values match when both are null. PrimeSettings is not
		/// compared, so two records that render differently can still be equal. A record whose null
		/// strings went through Serialize and Deserialize comes back with empty strings and no
		/// longer equals the original.
		/// </summary>
		public virtual bool Equals(EmployeeData other)
		{
		if(other==null)
			{
			return false;
			}
		if (this.Id != other.Id)
		{
			return false;
		}
		if (this.AbteilungId != other.AbteilungId)
		{
			return false;
		}
		if (this.IsAktiv != other.IsAktiv)
		{
			return false;
		}
		if (this.Vorname != other.Vorname)
		{
			return false;
		}
		if (this.Nachname != other.Nachname)
		{
			return false;
		}
		if (this.UserName != other.UserName)
		{
			return false;
		}
		if (this.Passwort != other.Passwort)
		{
			return false;
		}
		if (this.Strasse != other.Strasse)
		{
			return false;
		}
		if (this.PLZ != other.PLZ)
		{
			return false;
		}
		if (this.Ort != other.Ort)
		{
			return false;
		}
		if (this.TelefonPrivat != other.TelefonPrivat)
		{
			return false;
		}
		if (this.EMail != other.EMail)
		{
			return false;
		}
		if (this.FlagBerechtigung != other.FlagBerechtigung)
		{
			return false;
		}
		if (this.ZeitKundesehen != other.ZeitKundesehen)
		{
			return false;
		}
		if (this.IsFesterEintrag != other.IsFesterEintrag)
		{
			return false;
		}
		if (this.StellenKuerzel != other.StellenKuerzel)
		{
			return false;
		}
		if (this.EmailSenden != other.EmailSenden)
		{
			return false;
		}
		if (this.PasswordChanged != other.PasswordChanged)
		{
			return false;
		}
		if (this.AngelegtAm != other.AngelegtAm)
		{
			return false;
		}
		if (this.GeaendertAm != other.GeaendertAm)
		{
			return false;
		}
		if (this.MitarbeiterKuerzel != other.MitarbeiterKuerzel)
		{
			return false;
		}
		if (this.ChefId != other.ChefId)
		{
			return false;
		}
		if (this.StellvertreterId != other.StellvertreterId)
		{
			return false;
		}
		if (this.FlagBerechtigung2 != other.FlagBerechtigung2)
		{
			return false;
		}
		if (this.DefaultActivityType != other.DefaultActivityType)
		{
			return false;
		}
		if (this.CompanyDivisionId != other.CompanyDivisionId)
		{
			return false;
		}
		if (this.Number != other.Number)
		{
			return false;
		}
		if (this.RedMineId != other.RedMineId)
		{
			return false;
		}
		if (this.FinishResponsible1Id != other.FinishResponsible1Id)
		{
			return false;
		}
		if (this.FinishResponsible2Id != other.FinishResponsible2Id)
		{
			return false;
		}
		if (this.FlagBerechtigung3 != other.FlagBerechtigung3)
		{
			return false;
		}
		if (this.VacationStart != other.VacationStart)
		{
			return false;
		}
		if (this.TimeRecordsStart != other.TimeRecordsStart)
		{
			return false;
		}
		if (this.CanEditTravelSettings != other.CanEditTravelSettings)
		{
			return false;
		}
		if (this.CanEditTravelEmployeeSettings != other.CanEditTravelEmployeeSettings)
		{
			return false;
		}
		if (this.CanCreateTravels != other.CanCreateTravels)
		{
			return false;
		}
		if (this.CanConfirmTravels != other.CanConfirmTravels)
		{
			return false;
		}
		if (this.CanRegulateTravels != other.CanRegulateTravels)
		{
			return false;
		}
		if (this.TravelMaterialNumber != other.TravelMaterialNumber)
		{
			return false;
		}
		if (this.AutoFinishDays != other.AutoFinishDays)
		{
			return false;
		}
		if (this.EditProjectTimeRecords != other.EditProjectTimeRecords)
		{
			return false;
		}
		if (this.FinishForeignDays != other.FinishForeignDays)
		{
			return false;
		}
		if (this.CanSeeBookingOverView != other.CanSeeBookingOverView)
		{
			return false;
		}
		if (this.CanEditColors != other.CanEditColors)
		{
			return false;
		}
		if (this.CanAlterBookingOverView != other.CanAlterBookingOverView)
		{
			return false;
		}
		if (this.CanAlterPublicBookingOverView != other.CanAlterPublicBookingOverView)
		{
			return false;
		}
		if (this.BookingOverViewVisibleEmployees != other.BookingOverViewVisibleEmployees)
		{
			return false;
		}
		if (this.FreeField1 != other.FreeField1)
		{
			return false;
		}
		if (this.FreeField2 != other.FreeField2)
		{
			return false;
		}
		if (this.FreeField3 != other.FreeField3)
		{
			return false;
		}
		if (this.FreeField4 != other.FreeField4)
		{
			return false;
		}
		if (this.FreeField5 != other.FreeField5)
		{
			return false;
		}
		if (this.CanSeeOrganisationReport != other.CanSeeOrganisationReport)
		{
			return false;
		}
		if (this.ActiveDirectorySync != other.ActiveDirectorySync)
		{
			return false;
		}
		if (this.ActiveDirectoryId != other.ActiveDirectoryId)
		{
			return false;
		}
		if (this.CanSeeAccounting != other.CanSeeAccounting)
		{
			return false;
		}
		if (this.AccoutingVisibleEmployees != other.AccoutingVisibleEmployees)
		{
			return false;
		}
		if (this.AccountStates != other.AccountStates)
		{
			return false;
		}
		if (this.CanSeeBookingReport != other.CanSeeBookingReport)
		{
			return false;
		}
		if (this.BookingReportVisibleEmployees != other.BookingReportVisibleEmployees)
		{
			return false;
		}
		if (this.CanEditAccountingInProjectTasks != other.CanEditAccountingInProjectTasks)
		{
			return false;
		}
		if (this.CanSetGlobalIsAccountableDefault != other.CanSetGlobalIsAccountableDefault)
		{
			return false;
		}
		if (this.CanImpersonate != other.CanImpersonate)
		{
			return false;
		}
		if (this.ImpersonateUsers != other.ImpersonateUsers)
		{
			return false;
		}
		if (this.CanSeeBookingReportSettings != other.CanSeeBookingReportSettings)
		{
			return false;
		}
		if (this.CanSeeBookingReportState != other.CanSeeBookingReportState)
		{
			return false;
		}
		if (this.CanEditRoundingInProjectTasks != other.CanEditRoundingInProjectTasks)
		{
			return false;
		}
		if (this.CanSeeAbsenceReport != other.CanSeeAbsenceReport)
		{
			return false;
		}
		if (this.CanAlterPublicOrganisationReportTemplate != other.CanAlterPublicOrganisationReportTemplate)
		{
			return false;
		}
		if (this.OrganisationReportVisibleEmployees != other.OrganisationReportVisibleEmployees)
		{
			return false;
		}
		if (this.CanAlterPublicAbsenceReportTemplate != other.CanAlterPublicAbsenceReportTemplate)
		{
			return false;
		}
		if (this.AbsenceReportVisibleEmployees != other.AbsenceReportVisibleEmployees)
		{
			return false;
		}
		if (this.TimeRecordReportProjectOnlyResponsible != other.TimeRecordReportProjectOnlyResponsible)
		{
			return false;
		}
		if (this.CanSeeProjectReport != other.CanSeeProjectReport)
		{
			return false;
		}
		if (this.CanAlterPublicProjectReportTemplate != other.CanAlterPublicProjectReportTemplate)
		{
			return false;
		}
		if (this.ProjectReportProjectOnlyResponsible != other.ProjectReportProjectOnlyResponsible)
		{
			return false;
		}
		if (this.CanSeeResourceReport != other.CanSeeResourceReport)
		{
			return false;
		}
		if (this.CanAlterPublicRessourceOverviewReportTemplate != other.CanAlterPublicRessourceOverviewReportTemplate)
		{
			return false;
		}
		if (this.RessourceOverviewReportVisibleEmployees != other.RessourceOverviewReportVisibleEmployees)
		{
			return false;
		}
		if (this.ResourceReportProjectOnlyResponsible != other.ResourceReportProjectOnlyResponsible)
		{
			return false;
		}
		if (this.AccountingProjectOnlyResponsible != other.AccountingProjectOnlyResponsible)
		{
			return false;
		}
		if (this.CanAlterTimeRecordReportTemplate != other.CanAlterTimeRecordReportTemplate)
		{
			return false;
		}
		if (this.CanAlterProjectReportTemplate != other.CanAlterProjectReportTemplate)
		{
			return false;
		}
		if (this.CanAlterAbsenceReportTemplate != other.CanAlterAbsenceReportTemplate)
		{
			return false;
		}
		if (this.CanAlterOrganisationReportTemplate != other.CanAlterOrganisationReportTemplate)
		{
			return false;
		}
		if (this.CanAlterRessourceReportTemplate != other.CanAlterRessourceReportTemplate)
		{
			return false;
		}
		if (this.CanAlterPlanReportTemplate != other.CanAlterPlanReportTemplate)
		{
			return false;
		}
		if (this.ProjectReportShowStateRegister != other.ProjectReportShowStateRegister)
		{
			return false;
		}
		if (this.RessourceReportShowStateRegister != other.RessourceReportShowStateRegister)
		{
			return false;
		}
		if (this.CanAlterPublicTimeRecordReportTemplate != other.CanAlterPublicTimeRecordReportTemplate)
		{
			return false;
		}
		if (this.CanSeePlanReport != other.CanSeePlanReport)
		{
			return false;
		}
		if (this.CanAlterPublicPlanReportTemplate != other.CanAlterPublicPlanReportTemplate)
		{
			return false;
		}
		if (this.PlanReportVisibleEmployees != other.PlanReportVisibleEmployees)
		{
			return false;
		}
		if (this.CanEditTeams != other.CanEditTeams)
		{
			return false;
		}
		if (this.CanEditGlobalTeams != other.CanEditGlobalTeams)
		{
			return false;
		}
		if (this.CanSeeAssignments != other.CanSeeAssignments)
		{
			return false;
		}
		if (this.AssignmentsShowStateRegister != other.AssignmentsShowStateRegister)
		{
			return false;
		}
		if (this.AssignmentsProjectOnlyResponsible != other.AssignmentsProjectOnlyResponsible)
		{
			return false;
		}
		if (this.AssignmentsVisibleEmployees != other.AssignmentsVisibleEmployees)
		{
			return false;
		}
		if (this.EmployeeType != other.EmployeeType)
		{
			return false;
		}
		if (this.CanModifySharePoint != other.CanModifySharePoint)
		{
			return false;
		}
		if (this.CanSeeEmployeeReport != other.CanSeeEmployeeReport)
		{
			return false;
		}
		if (this.CanAlterEmployeeReportTemplate != other.CanAlterEmployeeReportTemplate)
		{
			return false;
		}
		if (this.CanAlterPublicEmployeeReportTemplate != other.CanAlterPublicEmployeeReportTemplate)
		{
			return false;
		}
		if (this.EmployeeReportVisibleEmployees != other.EmployeeReportVisibleEmployees)
		{
			return false;
		}
		if (this.BlueAntId != other.BlueAntId)
		{
			return false;
		}
		if (this.EditAdminOrganisationTemplates != other.EditAdminOrganisationTemplates)
		{
			return false;
		}
		if (this.EditPublicAdminOrganisationTemplates != other.EditPublicAdminOrganisationTemplates)
		{
			return false;
		}
		if (this.EditAdminProjectTemplates != other.EditAdminProjectTemplates)
		{
			return false;
		}
		if (this.EditPublicAdminProjectTemplates != other.EditPublicAdminProjectTemplates)
		{
			return false;
		}
		if (this.CreatedBy != other.CreatedBy)
		{
			return false;
		}
		if (this.ChangedBy != other.ChangedBy)
		{
			return false;
		}
		if (this.AnonymousAbsences != other.AnonymousAbsences)
		{
			return false;
		}
		if (this.CanWebGlobalAbsence != other.CanWebGlobalAbsence)
		{
			return false;
		}
		if (this.WebGlobalAbsenceUsers != other.WebGlobalAbsenceUsers)
		{
			return false;
		}

			return true;
		}

		/// <summary>
		/// Overwrites this instance with each stored property of item, including Id, so afterwards
		/// Equals(item) is true. item must be non-null or the first assignment throws.
		/// PrimeSettings keeps its current value, and no PropertyChanged event is raised; a caller
		/// that needs bindings refreshed can call RaiseChanges afterwards.
		/// </summary>
		public virtual void Update(EmployeeData item)
		{
			this.Id = item.Id;
			this.AbteilungId = item.AbteilungId;
			this.IsAktiv = item.IsAktiv;
			this.Vorname = item.Vorname;
			this.Nachname = item.Nachname;
			this.UserName = item.UserName;
			this.Passwort = item.Passwort;
			this.Strasse = item.Strasse;
			this.PLZ = item.PLZ;
			this.Ort = item.Ort;
			this.TelefonPrivat = item.TelefonPrivat;
			this.EMail = item.EMail;
			this.FlagBerechtigung = item.FlagBerechtigung;
			this.ZeitKundesehen = item.ZeitKundesehen;
			this.IsFesterEintrag = item.IsFesterEintrag;
			this.StellenKuerzel = item.StellenKuerzel;
			this.EmailSenden = item.EmailSenden;
			this.PasswordChanged = item.PasswordChanged;
			this.AngelegtAm = item.AngelegtAm;
			this.GeaendertAm = item.GeaendertAm;
			this.MitarbeiterKuerzel = item.MitarbeiterKuerzel;
			this.ChefId = item.ChefId;
			this.StellvertreterId = item.StellvertreterId;
			this.FlagBerechtigung2 = item.FlagBerechtigung2;
			this.DefaultActivityType = item.DefaultActivityType;
			this.CompanyDivisionId = item.CompanyDivisionId;
			this.Number = item.Number;
			this.RedMineId = item.RedMineId;
			this.FinishResponsible1Id = item.FinishResponsible1Id;
			this.FinishResponsible2Id = item.FinishResponsible2Id;
			this.FlagBerechtigung3 = item.FlagBerechtigung3;
			this.VacationStart = item.VacationStart;
			this.TimeRecordsStart = item.TimeRecordsStart;
			this.CanEditTravelSettings = item.CanEditTravelSettings;
			this.CanEditTravelEmployeeSettings = item.CanEditTravelEmployeeSettings;
			this.CanCreateTravels = item.CanCreateTravels;
			this.CanConfirmTravels = item.CanConfirmTravels;
			this.CanRegulateTravels = item.CanRegulateTravels;
			this.TravelMaterialNumber = item.TravelMaterialNumber;
			this.AutoFinishDays = item.AutoFinishDays;
			this.EditProjectTimeRecords = item.EditProjectTimeRecords;
			this.FinishForeignDays = item.FinishForeignDays;
			this.CanSeeBookingOverView = item.CanSeeBookingOverView;
			this.CanEditColors = item.CanEditColors;
			this.CanAlterBookingOverView = item.CanAlterBookingOverView;
			this.CanAlterPublicBookingOverView = item.CanAlterPublicBookingOverView;
			this.BookingOverViewVisibleEmployees = item.BookingOverViewVisibleEmployees;
			this.FreeField1 = item.FreeField1;
			this.FreeField2 = item.FreeField2;
			this.FreeField3 = item.FreeField3;
			this.FreeField4 = item.FreeField4;
			this.FreeField5 = item.FreeField5;
			this.CanSeeOrganisationReport = item.CanSeeOrganisationReport;
			this.ActiveDirectorySync = item.ActiveDirectorySync;
			this.ActiveDirectoryId = item.ActiveDirectoryId;
			this.CanSeeAccounting = item.CanSeeAccounting;
			this.AccoutingVisibleEmployees = item.AccoutingVisibleEmployees;
			this.AccountStates = item.AccountStates;
			this.CanSeeBookingReport = item.CanSeeBookingReport;
			this.BookingReportVisibleEmployees = item.BookingReportVisibleEmployees;
			this.CanEditAccountingInProjectTasks = item.CanEditAccountingInProjectTasks;
			this.CanSetGlobalIsAccountableDefault = item.CanSetGlobalIsAccountableDefault;
			this.CanImpersonate = item.CanImpersonate;
			this.ImpersonateUsers = item.ImpersonateUsers;
			this.CanSeeBookingReportSettings = item.CanSeeBookingReportSettings;
			this.CanSeeBookingReportState = item.CanSeeBookingReportState;
			this.CanEditRoundingInProjectTasks = item.CanEditRoundingInProjectTasks;
			this.CanSeeAbsenceReport = item.CanSeeAbsenceReport;
			this.CanAlterPublicOrganisationReportTemplate = item.CanAlterPublicOrganisationReportTemplate;
			this.OrganisationReportVisibleEmployees = item.OrganisationReportVisibleEmployees;
			this.CanAlterPublicAbsenceReportTemplate = item.CanAlterPublicAbsenceReportTemplate;
			this.AbsenceReportVisibleEmployees = item.AbsenceReportVisibleEmployees;
			this.TimeRecordReportProjectOnlyResponsible = item.TimeRecordReportProjectOnlyResponsible;
			this.CanSeeProjectReport = item.CanSeeProjectReport;
			this.CanAlterPublicProjectReportTemplate = item.CanAlterPublicProjectReportTemplate;
			this.ProjectReportProjectOnlyResponsible = item.ProjectReportProjectOnlyResponsible;
			this.CanSeeResourceReport = item.CanSeeResourceReport;
			this.CanAlterPublicRessourceOverviewReportTemplate = item.CanAlterPublicRessourceOverviewReportTemplate;
			this.RessourceOverviewReportVisibleEmployees = item.RessourceOverviewReportVisibleEmployees;
			this.ResourceReportProjectOnlyResponsible = item.ResourceReportProjectOnlyResponsible;
			this.AccountingProjectOnlyResponsible = item.AccountingProjectOnlyResponsible;
			this.CanAlterTimeRecordReportTemplate = item.CanAlterTimeRecordReportTemplate;
			this.CanAlterProjectReportTemplate = item.CanAlterProjectReportTemplate;
			this.CanAlterAbsenceReportTemplate = item.CanAlterAbsenceReportTemplate;
			this.CanAlterOrganisationReportTemplate = item.CanAlterOrganisationReportTemplate;
			this.CanAlterRessourceReportTemplate = item.CanAlterRessourceReportTemplate;
			this.CanAlterPlanReportTemplate = item.CanAlterPlanReportTemplate;
			this.ProjectReportShowStateRegister = item.ProjectReportShowStateRegister;
			this.RessourceReportShowStateRegister = item.RessourceReportShowStateRegister;
			this.CanAlterPublicTimeRecordReportTemplate = item.CanAlterPublicTimeRecordReportTemplate;
			this.CanSeePlanReport = item.CanSeePlanReport;
			this.CanAlterPublicPlanReportTemplate = item.CanAlterPublicPlanReportTemplate;
			this.PlanReportVisibleEmployees = item.PlanReportVisibleEmployees;
			this.CanEditTeams = item.CanEditTeams;
			this.CanEditGlobalTeams = item.CanEditGlobalTeams;
			this.CanSeeAssignments = item.CanSeeAssignments;
			this.AssignmentsShowStateRegister = item.AssignmentsShowStateRegister;
			this.AssignmentsProjectOnlyResponsible = item.AssignmentsProjectOnlyResponsible;
			this.AssignmentsVisibleEmployees = item.AssignmentsVisibleEmployees;
			this.EmployeeType = item.EmployeeType;
			this.CanModifySharePoint = item.CanModifySharePoint;
			this.CanSeeEmployeeReport = item.CanSeeEmployeeReport;
			this.CanAlterEmployeeReportTemplate = item.CanAlterEmployeeReportTemplate;
			this.CanAlterPublicEmployeeReportTemplate = item.CanAlterPublicEmployeeReportTemplate;
			this.EmployeeReportVisibleEmployees = item.EmployeeReportVisibleEmployees;
			this.BlueAntId = item.BlueAntId;
			this.EditAdminOrganisationTemplates = item.EditAdminOrganisationTemplates;
			this.EditPublicAdminOrganisationTemplates = item.EditPublicAdminOrganisationTemplates;
			this.EditAdminProjectTemplates = item.EditAdminProjectTemplates;
			this.EditPublicAdminProjectTemplates = item.EditPublicAdminProjectTemplates;
			this.CreatedBy = item.CreatedBy;
			this.ChangedBy = item.ChangedBy;
			this.AnonymousAbsences = item.AnonymousAbsences;
			this.CanWebGlobalAbsence = item.CanWebGlobalAbsence;
			this.WebGlobalAbsenceUsers = item.WebGlobalAbsenceUsers;
		}

		/// <summary>
		/// Reads fields in exactly the order Serialize writes them. BinaryWriter output carries no
		/// names or markers, so an added, removed or reordered field on either side shifts every
		/// later read: later values come out wrong, or the reader runs past the end of the stream
		/// and throws. Each nullable value is a bool flag followed by the value only when the flag
		/// is true.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.Id = reader.ReadInt32();
			this.AbteilungId = reader.ReadInt32();
			this.IsAktiv = reader.ReadBoolean();
			// Serialize already replaces null strings with empty ones, so these come back as empty
			// rather than null.
			this.Vorname = reader.ReadString() ?? string.Empty;
			this.Nachname = reader.ReadString() ?? string.Empty;
			this.UserName = reader.ReadString() ?? string.Empty;
			// A false flag means no string follows, and Passwort is restored as null. A true flag
			// means a length-prefixed string comes next.
			bool PasswortHasValue = reader.ReadBoolean();
			this.Passwort = PasswortHasValue ? reader.ReadString() : null;
			this.Strasse = reader.ReadString() ?? string.Empty;
			this.PLZ = reader.ReadString() ?? string.Empty;
			this.Ort = reader.ReadString() ?? string.Empty;
			this.TelefonPrivat = reader.ReadString() ?? string.Empty;
			this.EMail = reader.ReadString() ?? string.Empty;
			this.FlagBerechtigung = reader.ReadInt32();
			this.ZeitKundesehen = reader.ReadBoolean();
			this.IsFesterEintrag = reader.ReadBoolean();
			this.StellenKuerzel = reader.ReadString() ?? string.Empty;
			this.EmailSenden = reader.ReadBoolean();
			// FromBinary reverses ToBinary, including the DateTime Kind. A Local value is adjusted
			// to the reading machine's time zone when restored.
			this.PasswordChanged = DateTime.FromBinary(reader.ReadInt64());
			bool AngelegtAmHasValue = reader.ReadBoolean();
			if (AngelegtAmHasValue)
			{
				this.AngelegtAm = DateTime.FromBinary(reader.ReadInt64());
			}
			else
			{
				this.AngelegtAm = null;
			}
			bool GeaendertAmHasValue = reader.ReadBoolean();
			if (GeaendertAmHasValue)
			{
				this.GeaendertAm = DateTime.FromBinary(reader.ReadInt64());
			}
			else
			{
				this.GeaendertAm = null;
			}
			this.MitarbeiterKuerzel = reader.ReadString() ?? string.Empty;
			bool ChefIdHasValue = reader.ReadBoolean();
			if (ChefIdHasValue)
			{
				this.ChefId = reader.ReadInt32();
			}
			else
			{
				this.ChefId = null;
			}
			bool StellvertreterIdHasValue = reader.ReadBoolean();
			if (StellvertreterIdHasValue)
			{
				this.StellvertreterId = reader.ReadInt32();
			}
			else
			{
				this.StellvertreterId = null;
			}
			this.FlagBerechtigung2 = reader.ReadInt32();
			bool DefaultActivityTypeHasValue = reader.ReadBoolean();
			if (DefaultActivityTypeHasValue)
			{
				// Guids take 16 raw bytes with no length prefix, matching ToByteArray on the
				// writing side. If fewer bytes remain, ReadBytes returns a shorter array and the
				// Guid constructor throws.
				this.DefaultActivityType = new Guid(reader.ReadBytes(16));
			}
			else
			{
				this.DefaultActivityType = null;
			}
			// No flag precedes this Guid; its 16 bytes are always present in the stream.
			this.CompanyDivisionId = new Guid(reader.ReadBytes(16));
			bool NumberHasValue = reader.ReadBoolean();
			// Same flag-then-string layout as Passwort, keeping a null Number distinct from empty.
			this.Number = NumberHasValue ? reader.ReadString() : null;
			bool RedMineIdHasValue = reader.ReadBoolean();
			if (RedMineIdHasValue)
			{
				this.RedMineId = reader.ReadInt32();
			}
			else
			{
				this.RedMineId = null;
			}
			bool FinishResponsible1IdHasValue = reader.ReadBoolean();
			if (FinishResponsible1IdHasValue)
			{
				this.FinishResponsible1Id = reader.ReadInt32();
			}
			else
			{
				this.FinishResponsible1Id = null;
			}
			bool FinishResponsible2IdHasValue = reader.ReadBoolean();
			if (FinishResponsible2IdHasValue)
			{
				this.FinishResponsible2Id = reader.ReadInt32();
			}
			else
			{
				this.FinishResponsible2Id = null;
			}
			this.FlagBerechtigung3 = reader.ReadInt32();
			bool VacationStartHasValue = reader.ReadBoolean();
			if (VacationStartHasValue)
			{
				this.VacationStart = DateTime.FromBinary(reader.ReadInt64());
			}
			else
			{
				this.VacationStart = null;
			}
			bool TimeRecordsStartHasValue = reader.ReadBoolean();
			if (TimeRecordsStartHasValue)
			{
				this.TimeRecordsStart = DateTime.FromBinary(reader.ReadInt64());
			}
			else
			{
				this.TimeRecordsStart = null;
			}
			this.CanEditTravelSettings = reader.ReadBoolean();
			this.CanEditTravelEmployeeSettings = reader.ReadBoolean();
			this.CanCreateTravels = reader.ReadBoolean();
			this.CanConfirmTravels = reader.ReadBoolean();
			this.CanRegulateTravels = reader.ReadBoolean();
			this.TravelMaterialNumber = reader.ReadString() ?? string.Empty;
			this.AutoFinishDays = reader.ReadBoolean();
			this.EditProjectTimeRecords = reader.ReadBoolean();
			this.FinishForeignDays = reader.ReadBoolean();
			this.CanSeeBookingOverView = reader.ReadBoolean();
			this.CanEditColors = reader.ReadBoolean();
			this.CanAlterBookingOverView = reader.ReadBoolean();
			this.CanAlterPublicBookingOverView = reader.ReadBoolean();
			this.BookingOverViewVisibleEmployees = reader.ReadInt32();
			this.FreeField1 = reader.ReadString() ?? string.Empty;
			this.FreeField2 = reader.ReadString() ?? string.Empty;
			this.FreeField3 = reader.ReadString() ?? string.Empty;
			this.FreeField4 = reader.ReadString() ?? string.Empty;
			this.FreeField5 = reader.ReadString() ?? string.Empty;
			this.CanSeeOrganisationReport = reader.ReadBoolean();
			this.ActiveDirectorySync = reader.ReadBoolean();
			this.ActiveDirectoryId = reader.ReadString() ?? string.Empty;
			this.CanSeeAccounting = reader.ReadBoolean();
			this.AccoutingVisibleEmployees = reader.ReadInt32();
			this.AccountStates = reader.ReadString() ?? string.Empty;
			this.CanSeeBookingReport = reader.ReadBoolean();
			this.BookingReportVisibleEmployees = reader.ReadInt32();
			this.CanEditAccountingInProjectTasks = reader.ReadBoolean();
			this.CanSetGlobalIsAccountableDefault = reader.ReadBoolean();
			this.CanImpersonate = reader.ReadBoolean();
			this.ImpersonateUsers = reader.ReadInt32();
			this.CanSeeBookingReportSettings = reader.ReadBoolean();
			this.CanSeeBookingReportState = reader.ReadBoolean();
			this.CanEditRoundingInProjectTasks = reader.ReadBoolean();
			this.CanSeeAbsenceReport = reader.ReadBoolean();
			this.CanAlterPublicOrganisationReportTemplate = reader.ReadBoolean();
			this.OrganisationReportVisibleEmployees = reader.ReadInt32();
			this.CanAlterPublicAbsenceReportTemplate = reader.ReadBoolean();
			this.AbsenceReportVisibleEmployees = reader.ReadInt32();
			this.TimeRecordReportProjectOnlyResponsible = reader.ReadBoolean();
			this.CanSeeProjectReport = reader.ReadBoolean();
			this.CanAlterPublicProjectReportTemplate = reader.ReadBoolean();
			this.ProjectReportProjectOnlyResponsible = reader.ReadBoolean();
			this.CanSeeResourceReport = reader.ReadBoolean();
			this.CanAlterPublicRessourceOverviewReportTemplate = reader.ReadBoolean();
			this.RessourceOverviewReportVisibleEmployees = reader.ReadInt32();
			this.ResourceReportProjectOnlyResponsible = reader.ReadBoolean();
			this.AccountingProjectOnlyResponsible = reader.ReadBoolean();
			this.CanAlterTimeRecordReportTemplate = reader.ReadBoolean();
			this.CanAlterProjectReportTemplate = reader.ReadBoolean();
			this.CanAlterAbsenceReportTemplate = reader.ReadBoolean();
			this.CanAlterOrganisationReportTemplate = reader.ReadBoolean();
			this.CanAlterRessourceReportTemplate = reader.ReadBoolean();
			this.CanAlterPlanReportTemplate = reader.ReadBoolean();
			this.ProjectReportShowStateRegister = reader.ReadBoolean();
			this.RessourceReportShowStateRegister = reader.ReadBoolean();
			this.CanAlterPublicTimeRecordReportTemplate = reader.ReadBoolean();
			this.CanSeePlanReport = reader.ReadBoolean();
			this.CanAlterPublicPlanReportTemplate = reader.ReadBoolean();
			this.PlanReportVisibleEmployees = reader.ReadInt32();
			this.CanEditTeams = reader.ReadBoolean();
			this.CanEditGlobalTeams = reader.ReadBoolean();
			this.CanSeeAssignments = reader.ReadBoolean();
			this.AssignmentsShowStateRegister = reader.ReadBoolean();
			this.AssignmentsProjectOnlyResponsible = reader.ReadBoolean();
			this.AssignmentsVisibleEmployees = reader.ReadInt32();
			this.EmployeeType = reader.ReadInt32();
			this.CanModifySharePoint = reader.ReadBoolean();
			this.CanSeeEmployeeReport = reader.ReadBoolean();
			this.CanAlterEmployeeReportTemplate = reader.ReadBoolean();
			this.CanAlterPublicEmployeeReportTemplate = reader.ReadBoolean();
			this.EmployeeReportVisibleEmployees = reader.ReadInt32();
			bool BlueAntIdHasValue = reader.ReadBoolean();
			if (BlueAntIdHasValue)
			{
				// ReadDecimal consumes the 16 bytes Write(decimal) produced, read only after a
				// true flag.
				this.BlueAntId = reader.ReadDecimal();
			}
			else
			{
				this.BlueAntId = null;
			}
			this.EditAdminOrganisationTemplates = reader.ReadBoolean();
			this.EditPublicAdminOrganisationTemplates = reader.ReadBoolean();
			this.EditAdminProjectTemplates = reader.ReadBoolean();
			this.EditPublicAdminProjectTemplates = reader.ReadBoolean();
			// CreatedBy and ChangedBy are plain 4-byte ints with no flag, read back to back in the
			// order Serialize wrote them.
			this.CreatedBy = reader.ReadInt32();
			this.ChangedBy = reader.ReadInt32();
			this.AnonymousAbsences = reader.ReadBoolean();
			this.CanWebGlobalAbsence = reader.ReadBoolean();
			this.WebGlobalAbsenceUsers = reader.ReadInt32();
		}

		/// <summary>
		/// Writes each stored property in a fixed order that Deserialize mirrors exactly. Ints take
		/// 4 bytes, bools 1, DateTimes 8 via ToBinary, Guids and decimals 16, and strings a length
		/// prefix plus their bytes. Example: ChefId 7 becomes a true flag and 4 bytes, 5 bytes in
		/// all, while a null ChefId is a single false byte.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.Id);
			writer.Write(this.AbteilungId);
			writer.Write(this.IsAktiv);
			// Nulls are turned into empty strings here because BinaryWriter.Write(string) throws
			// on null. The reader therefore cannot tell a null from an empty value for these
			// properties.
			writer.Write(this.Vorname ?? string.Empty);
			writer.Write(this.Nachname ?? string.Empty);
			writer.Write(this.UserName ?? string.Empty);
			// Passwort gets a presence flag instead of the empty-string substitute, so the reader
			// can restore null.
			writer.Write(this.Passwort != null);
			if (this.Passwort != null)
			{
				writer.Write(this.Passwort ?? string.Empty);
			}
			writer.Write(this.Strasse ?? string.Empty);
			writer.Write(this.PLZ ?? string.Empty);
			writer.Write(this.Ort ?? string.Empty);
			writer.Write(this.TelefonPrivat ?? string.Empty);
			writer.Write(this.EMail ?? string.Empty);
			writer.Write(this.FlagBerechtigung);
			writer.Write(this.ZeitKundesehen);
			writer.Write(this.IsFesterEintrag);
			writer.Write(this.StellenKuerzel ?? string.Empty);
			writer.Write(this.EmailSenden);
			writer.Write(this.PasswordChanged.ToBinary());
			// The flag written first tells Deserialize whether 8 timestamp bytes follow.
			// GetValueOrDefault is reached only when the flag is true, so it yields the real
			// value.
			writer.Write(this.AngelegtAm != null);
			if (this.AngelegtAm != null)
			{
				writer.Write(this.AngelegtAm.GetValueOrDefault().ToBinary());
			}
			writer.Write(this.GeaendertAm != null);
			if (this.GeaendertAm != null)
			{
				writer.Write(this.GeaendertAm.GetValueOrDefault().ToBinary());
			}
			writer.Write(this.MitarbeiterKuerzel ?? string.Empty);
			writer.Write(this.ChefId != null);
			if (this.ChefId != null)
			{
				writer.Write(this.ChefId.GetValueOrDefault());
			}
			writer.Write(this.StellvertreterId != null);
			if (this.StellvertreterId != null)
			{
				writer.Write(this.StellvertreterId.GetValueOrDefault());
			}
			writer.Write(this.FlagBerechtigung2);
			writer.Write(this.DefaultActivityType != null);
			if (this.DefaultActivityType != null)
			{
				writer.Write(this.DefaultActivityType.GetValueOrDefault().ToByteArray());
			}
			// Written without a flag because the Guid is non-nullable. Deserialize reads exactly
			// these 16 bytes back.
			writer.Write(this.CompanyDivisionId.ToByteArray());
			// Flag-then-string layout, matching the NumberHasValue branch in Deserialize.
			writer.Write(this.Number != null);
			if (this.Number != null)
			{
				writer.Write(this.Number ?? string.Empty);
			}
			writer.Write(this.RedMineId != null);
			if (this.RedMineId != null)
			{
				writer.Write(this.RedMineId.GetValueOrDefault());
			}
			writer.Write(this.FinishResponsible1Id != null);
			if (this.FinishResponsible1Id != null)
			{
				writer.Write(this.FinishResponsible1Id.GetValueOrDefault());
			}
			writer.Write(this.FinishResponsible2Id != null);
			if (this.FinishResponsible2Id != null)
			{
				writer.Write(this.FinishResponsible2Id.GetValueOrDefault());
			}
			writer.Write(this.FlagBerechtigung3);
			writer.Write(this.VacationStart != null);
			if (this.VacationStart != null)
			{
				writer.Write(this.VacationStart.GetValueOrDefault().ToBinary());
			}
			writer.Write(this.TimeRecordsStart != null);
			if (this.TimeRecordsStart != null)
			{
				writer.Write(this.TimeRecordsStart.GetValueOrDefault().ToBinary());
			}
			writer.Write(this.CanEditTravelSettings);
			writer.Write(this.CanEditTravelEmployeeSettings);
			writer.Write(this.CanCreateTravels);
			writer.Write(this.CanConfirmTravels);
			writer.Write(this.CanRegulateTravels);
			writer.Write(this.TravelMaterialNumber ?? string.Empty);
			writer.Write(this.AutoFinishDays);
			writer.Write(this.EditProjectTimeRecords);
			writer.Write(this.FinishForeignDays);
			writer.Write(this.CanSeeBookingOverView);
			writer.Write(this.CanEditColors);
			writer.Write(this.CanAlterBookingOverView);
			writer.Write(this.CanAlterPublicBookingOverView);
			writer.Write(this.BookingOverViewVisibleEmployees);
			writer.Write(this.FreeField1 ?? string.Empty);
			writer.Write(this.FreeField2 ?? string.Empty);
			writer.Write(this.FreeField3 ?? string.Empty);
			writer.Write(this.FreeField4 ?? string.Empty);
			writer.Write(this.FreeField5 ?? string.Empty);
			writer.Write(this.CanSeeOrganisationReport);
			writer.Write(this.ActiveDirectorySync);
			writer.Write(this.ActiveDirectoryId ?? string.Empty);
			writer.Write(this.CanSeeAccounting);
			writer.Write(this.AccoutingVisibleEmployees);
			writer.Write(this.AccountStates ?? string.Empty);
			writer.Write(this.CanSeeBookingReport);
			writer.Write(this.BookingReportVisibleEmployees);
			writer.Write(this.CanEditAccountingInProjectTasks);
			writer.Write(this.CanSetGlobalIsAccountableDefault);
			writer.Write(this.CanImpersonate);
			writer.Write(this.ImpersonateUsers);
			writer.Write(this.CanSeeBookingReportSettings);
			writer.Write(this.CanSeeBookingReportState);
			writer.Write(this.CanEditRoundingInProjectTasks);
			writer.Write(this.CanSeeAbsenceReport);
			writer.Write(this.CanAlterPublicOrganisationReportTemplate);
			writer.Write(this.OrganisationReportVisibleEmployees);
			writer.Write(this.CanAlterPublicAbsenceReportTemplate);
			writer.Write(this.AbsenceReportVisibleEmployees);
			writer.Write(this.TimeRecordReportProjectOnlyResponsible);
			writer.Write(this.CanSeeProjectReport);
			writer.Write(this.CanAlterPublicProjectReportTemplate);
			writer.Write(this.ProjectReportProjectOnlyResponsible);
			writer.Write(this.CanSeeResourceReport);
			writer.Write(this.CanAlterPublicRessourceOverviewReportTemplate);
			writer.Write(this.RessourceOverviewReportVisibleEmployees);
			writer.Write(this.ResourceReportProjectOnlyResponsible);
			writer.Write(this.AccountingProjectOnlyResponsible);
			writer.Write(this.CanAlterTimeRecordReportTemplate);
			writer.Write(this.CanAlterProjectReportTemplate);
			writer.Write(this.CanAlterAbsenceReportTemplate);
			writer.Write(this.CanAlterOrganisationReportTemplate);
			writer.Write(this.CanAlterRessourceReportTemplate);
			writer.Write(this.CanAlterPlanReportTemplate);
			writer.Write(this.ProjectReportShowStateRegister);
			writer.Write(this.RessourceReportShowStateRegister);
			writer.Write(this.CanAlterPublicTimeRecordReportTemplate);
			writer.Write(this.CanSeePlanReport);
			writer.Write(this.CanAlterPublicPlanReportTemplate);
			writer.Write(this.PlanReportVisibleEmployees);
			writer.Write(this.CanEditTeams);
			writer.Write(this.CanEditGlobalTeams);
			writer.Write(this.CanSeeAssignments);
			writer.Write(this.AssignmentsShowStateRegister);
			writer.Write(this.AssignmentsProjectOnlyResponsible);
			writer.Write(this.AssignmentsVisibleEmployees);
			writer.Write(this.EmployeeType);
			writer.Write(this.CanModifySharePoint);
			writer.Write(this.CanSeeEmployeeReport);
			writer.Write(this.CanAlterEmployeeReportTemplate);
			writer.Write(this.CanAlterPublicEmployeeReportTemplate);
			writer.Write(this.EmployeeReportVisibleEmployees);
			// Flag then 16-byte decimal. The flag keeps a null BlueAntId distinct from a value of
			// zero.
			writer.Write(this.BlueAntId != null);
			if (this.BlueAntId != null)
			{
				writer.Write(this.BlueAntId.GetValueOrDefault());
			}
			writer.Write(this.EditAdminOrganisationTemplates);
			writer.Write(this.EditPublicAdminOrganisationTemplates);
			writer.Write(this.EditAdminProjectTemplates);
			writer.Write(this.EditPublicAdminProjectTemplates);
			writer.Write(this.CreatedBy);
			writer.Write(this.ChangedBy);
			writer.Write(this.AnonymousAbsences);
			writer.Write(this.CanWebGlobalAbsence);
			writer.Write(this.WebGlobalAbsenceUsers);
		}
		/// <summary>
		/// Runtime-formatter entry point. It forms one pair with the serialization constructor
		/// through BinarySerializable, so both sides must agree on the object's shape.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}
		/// <summary>
		/// Raised only through RaisePropertyChangedEvent. The auto-property setters here do not
		/// raise it, so plain assignments, Update and Deserialize notify nobody.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Sends the given name to subscribers, with this instance as sender. With no subscribers
		/// it does nothing.
		/// </summary>
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Protected virtual hook that forwards to RaisePropertyChangedEvent, letting subclasses
		/// add work around each notification.
		/// </summary>
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		
		/// <summary>
		/// Passes an empty property name, which INotifyPropertyChanged listeners by convention
		/// treat as all properties changed. Useful after Update or Deserialize, which change many
		/// values without notifying.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
	}
}
