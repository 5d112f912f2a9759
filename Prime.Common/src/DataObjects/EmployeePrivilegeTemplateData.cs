/*
 * Holds one employee privilege template as a flat set of auto-properties: an id, two strings, one
 * nullable int, and many int and bool members. It provides copy, compare, update and binary
 * transport operations for that data. Clone builds a new instance from the members, Equals
 * compares them one by one, and Update overwrites this instance from another, so the member lists
 * in Clone, Equals, Update, Serialize and Deserialize must be kept in step. Serialize and
 * Deserialize write and read every member in one fixed order, and the ISerializable constructor
 * and GetObjectData hand .NET serialization to the shared BinarySerializable helper. No property
 * setter raises PropertyChanged; bound views are refreshed only through RaisePropertyChangedEvent,
 * SetPropertyChanged or RaiseChanges.
 */
using System;
using System.Collections.Generic;

namespace Prime.DataObjects
{
    /// <summary>
    /// Data of an employee privilege template
    /// </summary>
    [Serializable]
    public class EmployeePrivilegeTemplateData : ICloneable, IEquatable<EmployeePrivilegeTemplateData>, IUpdatable<EmployeePrivilegeTemplateData>, IChangeable, System.Runtime.Serialization.ISerializable, Prime.Messaging.Binary.IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Constants
        /// <summary>
        /// Base Key of the Activity
        /// </summary>
        public const string BaseKey = "EmployeePrivilegeTemplate";

        #endregion


        #region .ctors
        /// <summary>
        /// Creates a new instance of EmployeePrivilegeTemplateData
        /// </summary>
        public EmployeePrivilegeTemplateData() 
        {

        }

        /// <summary>
        /// Deserialisation
        /// </summary>
        public EmployeePrivilegeTemplateData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The runtime serialization infrastructure calls this constructor, not application
            // code. It passes info and context to the shared BinarySerializable helper, the
            // counterpart of the GetObjectData call further down, so both directions go through
            // the same helper class. Every property holds its type default before the helper runs,
            // because no member here has an initializer.
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        #endregion

        #region Propertys

        /// <summary>
        /// Type of selection
        /// </summary>
        public Prime.Common.PrimeSelectionType SelectionType => Prime.Common.PrimeSelectionType.EmployeePrivilegeTemplate;

        /// <summary>
        /// Gets the unique id
        /// </summary>
        public virtual object MyId => Id;

        /// <summary>
        /// Gets the key
        /// </summary>
        public virtual string Key
        {
            // Builds the key from the base key, an underscore and the id text: Id 42 yields
            // "EmployeePrivilegeTemplate_42", and a new instance with Id 0 yields
            // "EmployeePrivilegeTemplate_0". The base MyId boxes an int and so is never null. The
            // null branch, which leaves just "EmployeePrivilegeTemplate_", matters only when a
            // subclass overrides MyId to return null.
            get { return BaseKey + "_" + (MyId == null ? "" : MyId.ToString()); }
        }

        /// <summary>
        /// Gets the image
        /// </summary>
        public virtual string Image
        {
            // Returns the same fixed image name for every instance, whatever its data; because the
            // property is virtual, a subclass can supply a different one.
            get
            {
                return "EmployeePrivilegeTemplate16";
            }
        }

        /// <summary>
        /// Creates a dictionary of all known and visible commands for the lookup
        /// </summary>
        /// <returns></returns>
        public virtual Dictionary<string, string> GetCommands()
        {
            // A fresh dictionary is built on each call, so a caller may add or remove entries
            // without affecting later calls or other instances.
            var list = new Dictionary<string, string>();
            {
                // Only one command is registered, mapping the key "New" to
                // "NewEmployeePrivilegeTemplate". Dictionary.Add throws ArgumentException on a
                // repeated key, so an override or edit that adds "New" a second time fails at
                // runtime. The surrounding braces form a plain block and change nothing.
                list.Add("New", "NewEmployeePrivilegeTemplate");
            }
            return list;
        }
        #endregion

        #region Data
        /// <summary>
        /// Every data member is a plain auto-property with no validation and no change
        /// notification. Serialize and Deserialize handle the members in this declaration order,
        /// but the binary layout is fixed by those two methods alone. A new property has to be
        /// added to Clone, Equals, Update, Serialize and Deserialize, at the same position in both
        /// serializer methods. Otherwise it is lost on copy, ignored in comparison, or shifts every
        /// later read.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// May hold null in memory, but Serialize writes null as an empty string, so Deserialize
        /// returns "" instead. Equals compares with the string != operator, so a null-holding
        /// original and its round-tripped copy are not equal.
        /// </summary>
        public string Bezeichnung { get; set; }
        /// <summary>
        /// Berechtigung, BerechtigungEx and BerechtigungEx2 are plain Int32 values. Nothing in this
        /// class interprets their bits or checks a range, so any int is copied, compared and
        /// serialized unchanged.
        /// </summary>
        public int Berechtigung { get; set; }
        /// <summary>
        /// The only nullable member. Equals treats two nulls as equal and null versus any number as
        /// different. The binary form prefixes the value with a presence flag, so the record is
        /// four bytes shorter when this is null.
        /// </summary>
        public int? MitarbeiterId { get; set; }
        public int BerechtigungEx { get; set; }
        public int BerechtigungEx2 { get; set; }
        /// <summary>
        /// Each bool member takes exactly one byte in the binary form and is compared with a plain
        /// != in Equals.
        /// </summary>
        public bool CanEditTravelSettings { get; set; }
        public bool CanEditTravelEmployeeSettings { get; set; }
        public bool CanCreateTravels { get; set; }
        public bool CanConfirmTravels { get; set; }
        public bool CanRegulateTravels { get; set; }
        public bool EditProjectTimeRecords { get; set; }
        public bool FinishForeignDays { get; set; }
        public bool CanSeeBookingOverView { get; set; }
        public bool CanEditColors { get; set; }
        public bool CanAlterBookingOverView { get; set; }
        public bool CanAlterPublicBookingOverView { get; set; }
        /// <summary>
        /// The int members mixed in among the flags, such as this one, are stored and transported
        /// as Int32 with no range check. A negative or very large value survives copy, comparison
        /// and serialization unchanged.
        /// </summary>
        public int BookingOverViewVisibleEmployees { get; set; }
        public bool CanSeeOrganisationReport { get; set; }
        public bool ActiveDirectorySync { get; set; }
        public bool CanSeeAccounting { get; set; }
        public int AccoutingVisibleEmployees { get; set; }
        /// <summary>
        /// The second string member, handled like Bezeichnung: written as "" when null, read back
        /// non-null, and compared by content rather than by reference.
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
        public bool AnonymousAbsences { get; set; }
        public bool CanWebGlobalAbsence { get; set; }
        /// <summary>
        /// Last member in every member list below; it is the final Int32 written by Serialize and
        /// the final value read by Deserialize.
        /// </summary>
        public int WebGlobalAbsenceUsers { get; set; }
        #endregion
  
        #region ICloneable
        /// <summary>
        /// Creates a clone of the object and its data
        /// </summary>
        public virtual object Clone()
        {
            // The new instance starts with no PropertyChanged subscribers, so handlers attached to
            // the source are not carried over to the clone.
            var result = new EmployeePrivilegeTemplateData();

            // Every member is assigned directly, which gives a full copy here because the members
            // are value types, a nullable int or immutable strings. The Id is copied too, so the
            // clone has the same Key as the source.
            result.Id = Id;
            // The string reference is shared rather than duplicated. Strings cannot change in
            // place, so a later assignment to either object's Bezeichnung does not affect the
            // other.
            result.Bezeichnung = Bezeichnung;
            result.Berechtigung = Berechtigung;
            // A nullable int copies as a value, so a null MitarbeiterId stays null in the clone
            // and a set one is independent of the source.
            result.MitarbeiterId = MitarbeiterId;
            result.BerechtigungEx = BerechtigungEx;
            result.BerechtigungEx2 = BerechtigungEx2;
            result.CanEditTravelSettings = CanEditTravelSettings;
            result.CanEditTravelEmployeeSettings = CanEditTravelEmployeeSettings;
            result.CanCreateTravels = CanCreateTravels;
            result.CanConfirmTravels = CanConfirmTravels;
            result.CanRegulateTravels = CanRegulateTravels;
            result.EditProjectTimeRecords = EditProjectTimeRecords;
            result.FinishForeignDays = FinishForeignDays;
            result.CanSeeBookingOverView = CanSeeBookingOverView;
            result.CanEditColors = CanEditColors;
            result.CanAlterBookingOverView = CanAlterBookingOverView;
            result.CanAlterPublicBookingOverView = CanAlterPublicBookingOverView;
            result.BookingOverViewVisibleEmployees = BookingOverViewVisibleEmployees;
            result.CanSeeOrganisationReport = CanSeeOrganisationReport;
            result.ActiveDirectorySync = ActiveDirectorySync;
            result.CanSeeAccounting = CanSeeAccounting;
            result.AccoutingVisibleEmployees = AccoutingVisibleEmployees;
            result.AccountStates = AccountStates;
            result.CanSeeBookingReport = CanSeeBookingReport;
            result.BookingReportVisibleEmployees = BookingReportVisibleEmployees;
            result.CanEditAccountingInProjectTasks = CanEditAccountingInProjectTasks;
            result.CanSetGlobalIsAccountableDefault = CanSetGlobalIsAccountableDefault;
            result.CanImpersonate = CanImpersonate;
            result.ImpersonateUsers = ImpersonateUsers;
            result.CanSeeBookingReportSettings = CanSeeBookingReportSettings;
            result.CanSeeBookingReportState = CanSeeBookingReportState;
            result.CanEditRoundingInProjectTasks = CanEditRoundingInProjectTasks;
            result.CanSeeAbsenceReport = CanSeeAbsenceReport;
            result.CanAlterPublicOrganisationReportTemplate = CanAlterPublicOrganisationReportTemplate;
            result.OrganisationReportVisibleEmployees = OrganisationReportVisibleEmployees;
            result.CanAlterPublicAbsenceReportTemplate = CanAlterPublicAbsenceReportTemplate;
            result.AbsenceReportVisibleEmployees = AbsenceReportVisibleEmployees;
            result.TimeRecordReportProjectOnlyResponsible = TimeRecordReportProjectOnlyResponsible;
            result.CanSeeProjectReport = CanSeeProjectReport;
            result.CanAlterPublicProjectReportTemplate = CanAlterPublicProjectReportTemplate;
            result.ProjectReportProjectOnlyResponsible = ProjectReportProjectOnlyResponsible;
            result.CanSeeResourceReport = CanSeeResourceReport;
            result.CanAlterPublicRessourceOverviewReportTemplate = CanAlterPublicRessourceOverviewReportTemplate;
            result.RessourceOverviewReportVisibleEmployees = RessourceOverviewReportVisibleEmployees;
            result.ResourceReportProjectOnlyResponsible = ResourceReportProjectOnlyResponsible;
            result.AccountingProjectOnlyResponsible = AccountingProjectOnlyResponsible;
            result.CanAlterTimeRecordReportTemplate = CanAlterTimeRecordReportTemplate;
            result.CanAlterProjectReportTemplate = CanAlterProjectReportTemplate;
            result.CanAlterAbsenceReportTemplate = CanAlterAbsenceReportTemplate;
            result.CanAlterOrganisationReportTemplate = CanAlterOrganisationReportTemplate;
            result.CanAlterRessourceReportTemplate = CanAlterRessourceReportTemplate;
            result.CanAlterPlanReportTemplate = CanAlterPlanReportTemplate;
            result.ProjectReportShowStateRegister = ProjectReportShowStateRegister;
            result.RessourceReportShowStateRegister = RessourceReportShowStateRegister;
            result.CanAlterPublicTimeRecordReportTemplate = CanAlterPublicTimeRecordReportTemplate;
            result.CanSeePlanReport = CanSeePlanReport;
            result.CanAlterPublicPlanReportTemplate = CanAlterPublicPlanReportTemplate;
            result.PlanReportVisibleEmployees = PlanReportVisibleEmployees;
            result.CanEditTeams = CanEditTeams;
            result.CanEditGlobalTeams = CanEditGlobalTeams;
            result.CanSeeAssignments = CanSeeAssignments;
            result.AssignmentsShowStateRegister = AssignmentsShowStateRegister;
            result.AssignmentsProjectOnlyResponsible = AssignmentsProjectOnlyResponsible;
            result.AssignmentsVisibleEmployees = AssignmentsVisibleEmployees;
            result.EmployeeType = EmployeeType;
            result.CanModifySharePoint = CanModifySharePoint;
            result.CanSeeEmployeeReport = CanSeeEmployeeReport;
            result.CanAlterEmployeeReportTemplate = CanAlterEmployeeReportTemplate;
            result.CanAlterPublicEmployeeReportTemplate = CanAlterPublicEmployeeReportTemplate;
            result.EmployeeReportVisibleEmployees = EmployeeReportVisibleEmployees;
            result.AnonymousAbsences = AnonymousAbsences;
            result.CanWebGlobalAbsence = CanWebGlobalAbsence;
            result.WebGlobalAbsenceUsers = WebGlobalAbsenceUsers;
            // The result is typed object as ICloneable requires, so callers cast it back to
            // EmployeePrivilegeTemplateData. For an instance of this class, the cast clone Equals
            // the source, because Clone and Equals cover the same 73 members.
            return result;
        }
        #endregion

        #region IEquatable
        /// <summary>
        /// Definition: All Datafields are equal
        /// </summary>
        public virtual bool Equals(EmployeePrivilegeTemplateData other)
        {
            // A null argument yields false instead of throwing. Only this typed overload is
            // declared in the class, so object.Equals(object) and GetHashCode keep reference-based
            // behaviour. Hash-based collections and non-generic comparisons therefore do not use
            // this member-by-member rule.
            if (other == null)
                return false;

            // Members are checked in declaration order, and the method returns at the first
            // difference, so its cost depends on how early two templates diverge. The Id takes
            // part, so two templates with identical flags but different ids are unequal.
            if (Id != other.Id )
                return false;
            // The string != operator compares content ordinally, so "Abc" and "abc" differ and
            // null differs from an empty string.
            if (Bezeichnung != other.Bezeichnung)
                return false;
            if (Berechtigung != other.Berechtigung)
                return false;
            // Lifted comparison on int?: null and null are equal, null and 3 are not, and 3 and 3
            // are.
            if (MitarbeiterId != other.MitarbeiterId)
                return false;
            if (BerechtigungEx != other.BerechtigungEx)
                return false;
            if (BerechtigungEx2 != other.BerechtigungEx2)
                return false;
            if (CanEditTravelSettings != other.CanEditTravelSettings)
                return false;
            if (CanEditTravelEmployeeSettings != other.CanEditTravelEmployeeSettings)
                return false;
            if (CanCreateTravels != other.CanCreateTravels)
                return false;
            if (CanConfirmTravels != other.CanConfirmTravels)
                return false;
            if (CanRegulateTravels != other.CanRegulateTravels)
                return false;
            if (EditProjectTimeRecords != other.EditProjectTimeRecords)
                return false;
            if (FinishForeignDays != other.FinishForeignDays)
                return false;
            if (CanSeeBookingOverView != other.CanSeeBookingOverView)
                return false;
            if (CanEditColors != other.CanEditColors)
                return false;
            if (CanAlterBookingOverView != other.CanAlterBookingOverView)
                return false;
            if (CanAlterPublicBookingOverView != other.CanAlterPublicBookingOverView)
                return false;
            if (BookingOverViewVisibleEmployees != other.BookingOverViewVisibleEmployees)
                return false;
            if (CanSeeOrganisationReport != other.CanSeeOrganisationReport)
                return false;
            if (ActiveDirectorySync != other.ActiveDirectorySync)
                return false;
            if (CanSeeAccounting != other.CanSeeAccounting)
                return false;
            if (AccoutingVisibleEmployees != other.AccoutingVisibleEmployees)
                return false;
            // Compared by content like Bezeichnung, so null and "" differ here, even though the
            // binary form cannot tell them apart.
            if (AccountStates != other.AccountStates)
                return false;
            if (CanSeeBookingReport != other.CanSeeBookingReport)
                return false;
            if (BookingReportVisibleEmployees != other.BookingReportVisibleEmployees)
                return false;
            if (CanEditAccountingInProjectTasks != other.CanEditAccountingInProjectTasks)
                return false;
            if (CanSetGlobalIsAccountableDefault != other.CanSetGlobalIsAccountableDefault)
                return false;
            if (CanImpersonate != other.CanImpersonate)
                return false;
            if (ImpersonateUsers != other.ImpersonateUsers)
                return false;
            if (CanSeeBookingReportSettings != other.CanSeeBookingReportSettings)
                return false;
            if (CanSeeBookingReportState != other.CanSeeBookingReportState)
                return false;
            if (CanEditRoundingInProjectTasks != other.CanEditRoundingInProjectTasks)
                return false;
            if (CanSeeAbsenceReport != other.CanSeeAbsenceReport)
                return false;
            if (CanAlterPublicOrganisationReportTemplate != other.CanAlterPublicOrganisationReportTemplate)
                return false;
            if (OrganisationReportVisibleEmployees != other.OrganisationReportVisibleEmployees)
                return false;
            if (CanAlterPublicAbsenceReportTemplate != other.CanAlterPublicAbsenceReportTemplate)
                return false;
            if (AbsenceReportVisibleEmployees != other.AbsenceReportVisibleEmployees)
                return false;
            if (TimeRecordReportProjectOnlyResponsible != other.TimeRecordReportProjectOnlyResponsible)
                return false;
            if (CanSeeProjectReport != other.CanSeeProjectReport)
                return false;
            if (CanAlterPublicProjectReportTemplate != other.CanAlterPublicProjectReportTemplate)
                return false;
            if (ProjectReportProjectOnlyResponsible != other.ProjectReportProjectOnlyResponsible)
                return false;
            if (CanSeeResourceReport != other.CanSeeResourceReport)
                return false;
            if (CanAlterPublicRessourceOverviewReportTemplate != other.CanAlterPublicRessourceOverviewReportTemplate)
                return false;
            if (RessourceOverviewReportVisibleEmployees != other.RessourceOverviewReportVisibleEmployees)
                return false;
            if (ResourceReportProjectOnlyResponsible != other.ResourceReportProjectOnlyResponsible)
                return false;
            if (AccountingProjectOnlyResponsible != other.AccountingProjectOnlyResponsible)
                return false;
            if (CanAlterTimeRecordReportTemplate != other.CanAlterTimeRecordReportTemplate)
                return false;
            if (CanAlterProjectReportTemplate != other.CanAlterProjectReportTemplate)
                return false;
            if (CanAlterAbsenceReportTemplate != other.CanAlterAbsenceReportTemplate)
                return false;
            if (CanAlterOrganisationReportTemplate != other.CanAlterOrganisationReportTemplate)
                return false;
            if (CanAlterRessourceReportTemplate != other.CanAlterRessourceReportTemplate)
                return false;
            if (CanAlterPlanReportTemplate != other.CanAlterPlanReportTemplate)
                return false;
            if (ProjectReportShowStateRegister != other.ProjectReportShowStateRegister)
                return false;
            if (RessourceReportShowStateRegister != other.RessourceReportShowStateRegister)
                return false;
            if (CanAlterPublicTimeRecordReportTemplate != other.CanAlterPublicTimeRecordReportTemplate)
                return false;
            if (CanSeePlanReport != other.CanSeePlanReport)
                return false;
            if (CanAlterPublicPlanReportTemplate != other.CanAlterPublicPlanReportTemplate)
                return false;
            if (PlanReportVisibleEmployees != other.PlanReportVisibleEmployees)
                return false;
            if (CanEditTeams != other.CanEditTeams)
                return false;
            if (CanEditGlobalTeams != other.CanEditGlobalTeams)
                return false;
            if (CanSeeAssignments != other.CanSeeAssignments)
                return false;
            if (AssignmentsShowStateRegister != other.AssignmentsShowStateRegister)
                return false;
            if (AssignmentsProjectOnlyResponsible != other.AssignmentsProjectOnlyResponsible)
                return false;
            if (AssignmentsVisibleEmployees != other.AssignmentsVisibleEmployees)
                return false;
            if (EmployeeType != other.EmployeeType)
                return false;
            if (CanModifySharePoint != other.CanModifySharePoint)
                return false;
            if (CanSeeEmployeeReport != other.CanSeeEmployeeReport)
                return false;
            if (CanAlterEmployeeReportTemplate != other.CanAlterEmployeeReportTemplate)
                return false;
            if (CanAlterPublicEmployeeReportTemplate != other.CanAlterPublicEmployeeReportTemplate)
                return false;
            if (EmployeeReportVisibleEmployees != other.EmployeeReportVisibleEmployees)
                return false;
            if (AnonymousAbsences != other.AnonymousAbsences)
                return false;
            if (CanWebGlobalAbsence != other.CanWebGlobalAbsence)
                return false;
            // Last of 73 checks. A member added to the class without a check here would let two
            // templates that differ only in it compare as equal.
            if (WebGlobalAbsenceUsers != other.WebGlobalAbsenceUsers)
                return false;
            // Reached only when every member matches, including both strings and the nullable id.
            return true;
        }
        #endregion

       #region IUpdatable
        /// <summary>
        /// Updates the current item with the new data
        /// </summary>
        public virtual void Update(EmployeePrivilegeTemplateData item)
        {

            // A null item throws NullReferenceException on this first read, before any member has
            // been assigned, so that failure leaves this instance unchanged. The Id is overwritten
            // too, so Key afterwards reflects the source's id.
            Id = item.Id;
            // Values are copied into this existing object rather than replacing it, so other
            // references to it see the new data. None of these assignments raises PropertyChanged;
            // bound views see the change only after RaiseChanges or RaisePropertyChangedEvent is
            // called.
            Bezeichnung = item.Bezeichnung;
            Berechtigung = item.Berechtigung;
            MitarbeiterId = item.MitarbeiterId;
            BerechtigungEx = item.BerechtigungEx;
            BerechtigungEx2 = item.BerechtigungEx2;
            CanEditTravelSettings = item.CanEditTravelSettings;
            CanEditTravelEmployeeSettings = item.CanEditTravelEmployeeSettings;
            CanCreateTravels = item.CanCreateTravels;
            CanConfirmTravels = item.CanConfirmTravels;
            CanRegulateTravels = item.CanRegulateTravels;
            EditProjectTimeRecords = item.EditProjectTimeRecords;
            FinishForeignDays = item.FinishForeignDays;
            CanSeeBookingOverView = item.CanSeeBookingOverView;
            CanEditColors = item.CanEditColors;
            CanAlterBookingOverView = item.CanAlterBookingOverView;
            CanAlterPublicBookingOverView = item.CanAlterPublicBookingOverView;
            BookingOverViewVisibleEmployees = item.BookingOverViewVisibleEmployees;
            CanSeeOrganisationReport = item.CanSeeOrganisationReport;
            ActiveDirectorySync = item.ActiveDirectorySync;
            CanSeeAccounting = item.CanSeeAccounting;
            AccoutingVisibleEmployees = item.AccoutingVisibleEmployees;
            AccountStates = item.AccountStates;
            CanSeeBookingReport = item.CanSeeBookingReport;
            BookingReportVisibleEmployees = item.BookingReportVisibleEmployees;
            CanEditAccountingInProjectTasks = item.CanEditAccountingInProjectTasks;
            CanSetGlobalIsAccountableDefault = item.CanSetGlobalIsAccountableDefault;
            CanImpersonate = item.CanImpersonate;
            ImpersonateUsers = item.ImpersonateUsers;
            CanSeeBookingReportSettings = item.CanSeeBookingReportSettings;
            CanSeeBookingReportState = item.CanSeeBookingReportState;
            CanEditRoundingInProjectTasks = item.CanEditRoundingInProjectTasks;
            CanSeeAbsenceReport = item.CanSeeAbsenceReport;
            CanAlterPublicOrganisationReportTemplate = item.CanAlterPublicOrganisationReportTemplate;
            OrganisationReportVisibleEmployees = item.OrganisationReportVisibleEmployees;
            CanAlterPublicAbsenceReportTemplate = item.CanAlterPublicAbsenceReportTemplate;
            AbsenceReportVisibleEmployees = item.AbsenceReportVisibleEmployees;
            TimeRecordReportProjectOnlyResponsible = item.TimeRecordReportProjectOnlyResponsible;
            CanSeeProjectReport = item.CanSeeProjectReport;
            CanAlterPublicProjectReportTemplate = item.CanAlterPublicProjectReportTemplate;
            ProjectReportProjectOnlyResponsible = item.ProjectReportProjectOnlyResponsible;
            CanSeeResourceReport = item.CanSeeResourceReport;
            CanAlterPublicRessourceOverviewReportTemplate = item.CanAlterPublicRessourceOverviewReportTemplate;
            RessourceOverviewReportVisibleEmployees = item.RessourceOverviewReportVisibleEmployees;
            ResourceReportProjectOnlyResponsible = item.ResourceReportProjectOnlyResponsible;
            AccountingProjectOnlyResponsible = item.AccountingProjectOnlyResponsible;
            CanAlterTimeRecordReportTemplate = item.CanAlterTimeRecordReportTemplate;
            CanAlterProjectReportTemplate = item.CanAlterProjectReportTemplate;
            CanAlterAbsenceReportTemplate = item.CanAlterAbsenceReportTemplate;
            CanAlterOrganisationReportTemplate = item.CanAlterOrganisationReportTemplate;
            CanAlterRessourceReportTemplate = item.CanAlterRessourceReportTemplate;
            CanAlterPlanReportTemplate = item.CanAlterPlanReportTemplate;
            ProjectReportShowStateRegister = item.ProjectReportShowStateRegister;
            RessourceReportShowStateRegister = item.RessourceReportShowStateRegister;
            CanAlterPublicTimeRecordReportTemplate = item.CanAlterPublicTimeRecordReportTemplate;
            CanSeePlanReport = item.CanSeePlanReport;
            CanAlterPublicPlanReportTemplate = item.CanAlterPublicPlanReportTemplate;
            PlanReportVisibleEmployees = item.PlanReportVisibleEmployees;
            CanEditTeams = item.CanEditTeams;
            CanEditGlobalTeams = item.CanEditGlobalTeams;
            CanSeeAssignments = item.CanSeeAssignments;
            AssignmentsShowStateRegister = item.AssignmentsShowStateRegister;
            AssignmentsProjectOnlyResponsible = item.AssignmentsProjectOnlyResponsible;
            AssignmentsVisibleEmployees = item.AssignmentsVisibleEmployees;
            EmployeeType = item.EmployeeType;
            CanModifySharePoint = item.CanModifySharePoint;
            CanSeeEmployeeReport = item.CanSeeEmployeeReport;
            CanAlterEmployeeReportTemplate = item.CanAlterEmployeeReportTemplate;
            CanAlterPublicEmployeeReportTemplate = item.CanAlterPublicEmployeeReportTemplate;
            EmployeeReportVisibleEmployees = item.EmployeeReportVisibleEmployees;
            AnonymousAbsences = item.AnonymousAbsences;
            CanWebGlobalAbsence = item.CanWebGlobalAbsence;
            // Last assignment. Update covers the same members as Equals, so for any non-null y of
            // this class, x.Update(y) followed by x.Equals(y) yields true.
            WebGlobalAbsenceUsers = item.WebGlobalAbsenceUsers;

        }
        #endregion

        #region IBinarySerializable
        /// <summary>
        /// Reads the serialized data from the passed binary reader
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {

            // Reads members in exactly the order Serialize writes them. The stream carries no
            // names or tags, so any difference in order or type between the two methods makes
            // every later value come from the wrong bytes. Ints take four little-endian bytes and
            // bools one byte. A stream that ends early raises EndOfStreamException, leaving the
            // members read so far already assigned.
            Id = reader.ReadInt32();
            // BinaryReader.ReadString reads a length-prefixed string, so a null that Serialize
            // wrote as "" comes back as "" rather than null.
            Bezeichnung = reader.ReadString() ?? string.Empty;
            Berechtigung = reader.ReadInt32();
            // A leading bool says whether an Int32 follows. True reads the four-byte value; false
            // leaves MitarbeiterId null and consumes nothing more, mirroring the flag written in
            // Serialize.
            if (reader.ReadBoolean()) MitarbeiterId = reader.ReadInt32();
            else MitarbeiterId = default(int?);
            BerechtigungEx = reader.ReadInt32();
            BerechtigungEx2 = reader.ReadInt32();
            CanEditTravelSettings = reader.ReadBoolean();
            CanEditTravelEmployeeSettings = reader.ReadBoolean();
            CanCreateTravels = reader.ReadBoolean();
            CanConfirmTravels = reader.ReadBoolean();
            CanRegulateTravels = reader.ReadBoolean();
            EditProjectTimeRecords = reader.ReadBoolean();
            FinishForeignDays = reader.ReadBoolean();
            CanSeeBookingOverView = reader.ReadBoolean();
            CanEditColors = reader.ReadBoolean();
            CanAlterBookingOverView = reader.ReadBoolean();
            CanAlterPublicBookingOverView = reader.ReadBoolean();
            BookingOverViewVisibleEmployees = reader.ReadInt32();
            CanSeeOrganisationReport = reader.ReadBoolean();
            ActiveDirectorySync = reader.ReadBoolean();
            CanSeeAccounting = reader.ReadBoolean();
            AccoutingVisibleEmployees = reader.ReadInt32();
            // Same length-prefixed string format as Bezeichnung.
            AccountStates = reader.ReadString() ?? string.Empty;
            CanSeeBookingReport = reader.ReadBoolean();
            BookingReportVisibleEmployees = reader.ReadInt32();
            CanEditAccountingInProjectTasks = reader.ReadBoolean();
            CanSetGlobalIsAccountableDefault = reader.ReadBoolean();
            CanImpersonate = reader.ReadBoolean();
            ImpersonateUsers = reader.ReadInt32();
            CanSeeBookingReportSettings = reader.ReadBoolean();
            CanSeeBookingReportState = reader.ReadBoolean();
            CanEditRoundingInProjectTasks = reader.ReadBoolean();
            CanSeeAbsenceReport = reader.ReadBoolean();
            CanAlterPublicOrganisationReportTemplate = reader.ReadBoolean();
            OrganisationReportVisibleEmployees = reader.ReadInt32();
            CanAlterPublicAbsenceReportTemplate = reader.ReadBoolean();
            AbsenceReportVisibleEmployees = reader.ReadInt32();
            TimeRecordReportProjectOnlyResponsible = reader.ReadBoolean();
            CanSeeProjectReport = reader.ReadBoolean();
            CanAlterPublicProjectReportTemplate = reader.ReadBoolean();
            ProjectReportProjectOnlyResponsible = reader.ReadBoolean();
            CanSeeResourceReport = reader.ReadBoolean();
            CanAlterPublicRessourceOverviewReportTemplate = reader.ReadBoolean();
            RessourceOverviewReportVisibleEmployees = reader.ReadInt32();
            ResourceReportProjectOnlyResponsible = reader.ReadBoolean();
            AccountingProjectOnlyResponsible = reader.ReadBoolean();
            CanAlterTimeRecordReportTemplate = reader.ReadBoolean();
            CanAlterProjectReportTemplate = reader.ReadBoolean();
            CanAlterAbsenceReportTemplate = reader.ReadBoolean();
            CanAlterOrganisationReportTemplate = reader.ReadBoolean();
            CanAlterRessourceReportTemplate = reader.ReadBoolean();
            CanAlterPlanReportTemplate = reader.ReadBoolean();
            ProjectReportShowStateRegister = reader.ReadBoolean();
            RessourceReportShowStateRegister = reader.ReadBoolean();
            CanAlterPublicTimeRecordReportTemplate = reader.ReadBoolean();
            CanSeePlanReport = reader.ReadBoolean();
            CanAlterPublicPlanReportTemplate = reader.ReadBoolean();
            PlanReportVisibleEmployees = reader.ReadInt32();
            CanEditTeams = reader.ReadBoolean();
            CanEditGlobalTeams = reader.ReadBoolean();
            CanSeeAssignments = reader.ReadBoolean();
            AssignmentsShowStateRegister = reader.ReadBoolean();
            AssignmentsProjectOnlyResponsible = reader.ReadBoolean();
            AssignmentsVisibleEmployees = reader.ReadInt32();
            // EmployeeType is read as a plain Int32; no enum conversion or range check happens
            // here.
            EmployeeType = reader.ReadInt32();
            CanModifySharePoint = reader.ReadBoolean();
            CanSeeEmployeeReport = reader.ReadBoolean();
            CanAlterEmployeeReportTemplate = reader.ReadBoolean();
            CanAlterPublicEmployeeReportTemplate = reader.ReadBoolean();
            EmployeeReportVisibleEmployees = reader.ReadInt32();
            AnonymousAbsences = reader.ReadBoolean();
            CanWebGlobalAbsence = reader.ReadBoolean();
            // Last value of the record; afterwards the reader sits on whatever follows in the
            // stream. A caller reading several templates back to back relies on each one consuming
            // exactly what Serialize wrote.
            WebGlobalAbsenceUsers = reader.ReadInt32();
        }

        /// <summary>
        /// Populates the passed binary writer with the serialized data
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // For a writer using UTF-8 (the BinaryWriter default), the record holds 16 Int32
            // values (64 bytes) and 54 bools (54 bytes). It also holds one presence flag for
            // MitarbeiterId, plus four bytes when that has a value, and two strings, each with a
            // 7-bit encoded length prefix. With both strings empty and MitarbeiterId null, the
            // record is 64 + 54 + 1 + 2 = 121 bytes. Setting MitarbeiterId makes it 125, and a
            // five-letter ASCII Bezeichnung adds five more.
            writer.Write(Id);
            // BinaryWriter.Write(string) throws on null, so null is replaced by an empty string
            // before writing; this is why a null Bezeichnung does not survive a round trip.
            writer.Write(Bezeichnung ?? string.Empty);
            writer.Write(Berechtigung);
            // Writes the flag true followed by the Int32 value, or the flag false alone.
            // Deserialize reads the flag first to decide whether four more bytes belong to this
            // member.
            if (this.MitarbeiterId != null) { writer.Write(true); writer.Write(MitarbeiterId.Value); }
            else writer.Write(false);
            writer.Write(BerechtigungEx);
            writer.Write(BerechtigungEx2);
            writer.Write(CanEditTravelSettings);
            writer.Write(CanEditTravelEmployeeSettings);
            writer.Write(CanCreateTravels);
            writer.Write(CanConfirmTravels);
            writer.Write(CanRegulateTravels);
            writer.Write(EditProjectTimeRecords);
            writer.Write(FinishForeignDays);
            writer.Write(CanSeeBookingOverView);
            writer.Write(CanEditColors);
            writer.Write(CanAlterBookingOverView);
            writer.Write(CanAlterPublicBookingOverView);
            writer.Write(BookingOverViewVisibleEmployees);
            writer.Write(CanSeeOrganisationReport);
            writer.Write(ActiveDirectorySync);
            writer.Write(CanSeeAccounting);
            writer.Write(AccoutingVisibleEmployees);
            // Same null replacement as for Bezeichnung, so after a round trip AccountStates is
            // never null.
            writer.Write(AccountStates ?? string.Empty);
            writer.Write(CanSeeBookingReport);
            writer.Write(BookingReportVisibleEmployees);
            writer.Write(CanEditAccountingInProjectTasks);
            writer.Write(CanSetGlobalIsAccountableDefault);
            writer.Write(CanImpersonate);
            writer.Write(ImpersonateUsers);
            writer.Write(CanSeeBookingReportSettings);
            writer.Write(CanSeeBookingReportState);
            writer.Write(CanEditRoundingInProjectTasks);
            writer.Write(CanSeeAbsenceReport);
            writer.Write(CanAlterPublicOrganisationReportTemplate);
            writer.Write(OrganisationReportVisibleEmployees);
            writer.Write(CanAlterPublicAbsenceReportTemplate);
            writer.Write(AbsenceReportVisibleEmployees);
            writer.Write(TimeRecordReportProjectOnlyResponsible);
            writer.Write(CanSeeProjectReport);
            writer.Write(CanAlterPublicProjectReportTemplate);
            writer.Write(ProjectReportProjectOnlyResponsible);
            writer.Write(CanSeeResourceReport);
            writer.Write(CanAlterPublicRessourceOverviewReportTemplate);
            writer.Write(RessourceOverviewReportVisibleEmployees);
            writer.Write(ResourceReportProjectOnlyResponsible);
            writer.Write(AccountingProjectOnlyResponsible);
            writer.Write(CanAlterTimeRecordReportTemplate);
            writer.Write(CanAlterProjectReportTemplate);
            writer.Write(CanAlterAbsenceReportTemplate);
            writer.Write(CanAlterOrganisationReportTemplate);
            writer.Write(CanAlterRessourceReportTemplate);
            writer.Write(CanAlterPlanReportTemplate);
            writer.Write(ProjectReportShowStateRegister);
            writer.Write(RessourceReportShowStateRegister);
            writer.Write(CanAlterPublicTimeRecordReportTemplate);
            writer.Write(CanSeePlanReport);
            writer.Write(CanAlterPublicPlanReportTemplate);
            writer.Write(PlanReportVisibleEmployees);
            writer.Write(CanEditTeams);
            writer.Write(CanEditGlobalTeams);
            writer.Write(CanSeeAssignments);
            writer.Write(AssignmentsShowStateRegister);
            writer.Write(AssignmentsProjectOnlyResponsible);
            writer.Write(AssignmentsVisibleEmployees);
            writer.Write(EmployeeType);
            writer.Write(CanModifySharePoint);
            writer.Write(CanSeeEmployeeReport);
            writer.Write(CanAlterEmployeeReportTemplate);
            writer.Write(CanAlterPublicEmployeeReportTemplate);
            writer.Write(EmployeeReportVisibleEmployees);
            writer.Write(AnonymousAbsences);
            writer.Write(CanWebGlobalAbsence);
            // Must stay the last write to match the last read in Deserialize. Nothing marks the
            // end of the record, so the reader stops purely by count.
            writer.Write(WebGlobalAbsenceUsers);
        }
        #endregion

        #region ISerializable
        /// <summary>
        /// Extracts the serializable informations of the object in the passed information object
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Passes this instance, info and context to the shared BinarySerializable helper. The
            // constructor taking SerializationInfo passes the info back to the same helper class
            // when the object is rebuilt.
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion

        /// <summary>
        /// Browsable(false) hides the event from property grids. The field-targeted attributes put
        /// XmlIgnore, IgnoreDataMember and Browsable on the event's backing delegate field, so XML
        /// and data-contract serializers skip the subscriber list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [field: System.Xml.Serialization.XmlIgnore]
        [field: System.Runtime.Serialization.IgnoreDataMember]
        [field: System.ComponentModel.Browsable(false)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify UI when data have changed
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // take a copy to prevent thread issues
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            // Handlers run synchronously on the calling thread, in subscription order. An
            // exception thrown by one of them propagates to whoever called this method and stops
            // the remaining handlers.
            if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Notify UI when data have changed
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Protected hook that only forwards to RaisePropertyChangedEvent. A subclass can
            // override either method, and an override of RaisePropertyChangedEvent is also reached
            // through this one because the call is virtual.
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Notify UI when data have changed
        /// </summary>
        public void RaiseChanges()
        {
            // Sends an empty property name, which listeners following the INotifyPropertyChanged
            // convention treat as a change to every property. This suits bulk changes such as
            // Update, Deserialize or direct property writes, none of which raise the event
            // themselves.
            RaisePropertyChangedEvent("");
        }
    }
}
