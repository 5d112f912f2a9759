using System;
using System.IO;
using System.Runtime.Serialization;

using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.Entities
{
  /// <summary>
  ///   Wrapper class for EmployeeData
  /// </summary>
  [Serializable, DataContract(IsReference = true)]
  public class Employee : EntityBase, IEquatable<Employee>, IUpdatable<Employee>, IBinarySerializable
  {
    /// <summary>
    /// This constant is not used by the setters in this class, which cut long values instead of
    /// rejecting them.
    /// </summary>
    private const string ExceptionMessageMaxCharacters = "The specified value exceed the defined maximum length of {0} characters.";

    private readonly EmployeePrivileges privileges;
    private EmployeeData data;

    #region Constuctors

    /// <summary>
    /// Initializes a new instance of the <see cref="Employee"/> class.
    /// </summary>
    /// <param name="data">The data.</param>
    public Employee(EmployeeData data)
    {
      this.data = data;

      // The privileges object is built from the three stored flag fields. It is the only live copy
      // that the privilege properties read from and write to. The record's flag fields are updated
      // only when the Changed handler below runs.
      privileges = new EmployeePrivileges(this.data.FlagBerechtigung, this.data.FlagBerechtigung2, this.data.FlagBerechtigung3);
      // This subscription is what writes privilege edits back into the record. Without it, setting
      // UseAdmin or any other privilege would change only the in-memory object, and the stored
      // flags would keep their old values.
      privileges.Changed += PrivilegesChanged;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Employee"/> class.
    /// </summary>
    public Employee()
      : this(new EmployeeData())
    {
    }

    #endregion

    public Guid CompanyDivisionId
    {
      get => data.CompanyDivisionId;
      set
      {
        // Notification is raised only when the value really differs. Setting the same value again
        // raises no PropertyChanged event.
        if (value != data.CompanyDivisionId)
        {
          data.CompanyDivisionId = value;
          SetPropertyChanged("CompanyDivisionId");
        }
      }
    }

    public string Number
    {
      get => data.Number;
      set
      {
        if (data.Number != value)
        {
          data.Number = value;
          SetPropertyChanged("Number");
        }
      }
    }

    #region Properties

    /// <summary>
    /// These limits are applied by the setters, which cut longer input. Input that is too long is
    /// shortened, and no exception is thrown.
    /// </summary>
    public static int AddressCityMaxLength => 50;
    public static int AddressStreetMaxLength => 50;
    public static int AddressZipCodeMaxLength => 10;
    public static int EmailAddressMaxLength => 50;
    public static int FirstNameMaxLength => 50;
    public static int LastNameMaxLength => 50;
    public static int PhoneMaxLength => 50;
    public static int PositionTokenMaxLength => 20;
    public static int UserNameMaxLength => 50;
    public static int UserTokenMaxLength => 5;

    /// <summary>
    /// Gets or sets the City.
    /// </summary>
    public string AddressCity
    {
      get => data.Ort;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // A null value has become an empty string at this point, so the stored city is never null
        // after a set. The check runs on the raw input. The value is cut to the maximum length
        // only after a difference has been found. For example, a 60-character city is stored as
        // its first 50 characters.
        if (value != AddressCity)
        {
          if (value.Length > AddressCityMaxLength)
          {
            value = value.Substring(0, AddressCityMaxLength);
          }
          data.Ort = value;
          SetPropertyChanged("AddressCity");
        }
      }
    }

    /// <summary>
    /// Gets or sets the Street.
    /// </summary>
    public string AddressStreet
    {
      get => data.Strasse;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // Same rule as AddressCity. The input is compared as given and is cut to 50 characters
        // only when it differs from the stored street.
        if (value != AddressStreet)
        {
          if (value.Length > AddressStreetMaxLength)
          {
            value = value.Substring(0, AddressStreetMaxLength);
          }
          data.Strasse = value;
          SetPropertyChanged("AddressStreet");
        }
      }
    }

    /// <summary>
    /// Gets or sets the AddressZipCode
    /// </summary>
    public string AddressZipCode
    {
      get => data.PLZ;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // The zip code limit is 10 characters. For example, "12345-67890" has 11 characters and is
        // stored as "12345-6789".
        if (value != AddressZipCode)
        {
          if (value.Length > AddressZipCodeMaxLength)
          {
            value = value.Substring(0, AddressZipCodeMaxLength);
          }
          data.PLZ = value;
          SetPropertyChanged("AddressZipCode");
        }
      }
    }

    /// <summary>
    /// Gets the date when the item was created.
    /// </summary>
    /// <value>The the creation date.</value>
    public DateTime? CreateDate => data.AngelegtAm;

    /// <summary>
    /// Gets the id of the employee that created this object.
    /// </summary>
    /// <value>The creation user.</value>
    public int CreatedBy => data.CreatedBy;

    /// <summary>
    /// Gets the id of the employee that modified this object.
    /// </summary>
    /// <value>The last modify user.</value>
    public int ChangedBy => data.ChangedBy;

    /// <summary>
    /// Gets or sets the department id.
    /// </summary>
    /// <value>The department id.</value>
    public int DepartmentId
    {
      get => data.AbteilungId;
      set
      {
        if (value != data.AbteilungId)
        {
          data.AbteilungId = value;
          SetPropertyChanged("DepartmentId");
        }
      }
    }

    public Guid? DefaultActivityType
    {
      get => data.DefaultActivityType;
      set
      {
        if (value != data.DefaultActivityType)
        {
          data.DefaultActivityType = value;
          SetPropertyChanged(nameof(DefaultActivityType));
        }
      }
    }

    /// <summary>
    /// Gets or sets the email address.
    /// </summary>
    /// <value>The email address.</value>
    public string EmailAddress
    {
      get => data.EMail;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // The new value is compared before it is cut and before spaces are removed. An input that
        // differs only by spaces from the stored address still counts as a change and is written
        // again.
        if (value != EmailAddress)
        {
          if (value.Length > EmailAddressMaxLength)
          {
            value = value.Substring(0, EmailAddressMaxLength);
          }
          // Spaces are removed after the value has been cut to the maximum length. The stored
          // address can therefore be shorter than the limit. For example, a 52-character input is
          // cut to 50 characters, and if it holds 3 spaces, 47 characters are stored.
          data.EMail = value.Replace(" ", string.Empty);
          SetPropertyChanged("Email");
        }
      }
    }

    /// <summary>
    /// Gets or sets the first name.
    /// </summary>
    /// <value>The first name.</value>
    public string FirstName
    {
      get => data.Vorname;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // This compares against the stored field directly rather than through the getter. The
        // result is the same, since the getter only returns data.Vorname.
        if (value != data.Vorname)
        {
          if (value.Length > FirstNameMaxLength)
          {
            value = value.Substring(0, FirstNameMaxLength);
          }
          data.Vorname = value;
          SetPropertyChanged("FirstName");
        }
      }
    }

    /// <summary>
    /// Gets or sets the id.
    /// </summary>
    /// <value>The id.</value>
    public int Id
    {
      get => data.Id;
      // The id can only be set inside this assembly. Its value also decides IsAdmin.
      internal set => data.Id = value;
    }

    /// <summary>
    /// Gets a value indicating whether this instance is active.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is active; otherwise, <c>false</c>.
    /// </value>
    public bool IsActive => data.IsAktiv;

    /// <summary>
    /// Gets the date when the item was last modified.
    /// </summary>
    /// <value>The data on which the item was last modified.</value>
    public DateTime? LastModifyDate => data.GeaendertAm;

    /// <summary>
    /// Gets the date when the password was changed.
    /// </summary>
    /// <value>The date of the last password change.</value>
    public DateTime PasswordChanged => data.PasswordChanged;

    public bool CanRegulateTravels
    {
      get => data.CanRegulateTravels;
      set
      {
        if (value != data.CanRegulateTravels)
        {
          data.CanRegulateTravels = value;
          SetPropertyChanged("CanRegulateTravels");
        }
      }
    }

    public bool CanConfirmTravels
    {
      get => data.CanConfirmTravels;
      set
      {
        if (value != data.CanConfirmTravels)
        {
          data.CanConfirmTravels = value;
          SetPropertyChanged("CanConfirmTravels");
        }
      }
    }

    public bool CanCreateTravels
    {
      get => data.CanCreateTravels;
      set
      {
        if (value != data.CanCreateTravels)
        {
          data.CanCreateTravels = value;
          SetPropertyChanged("CanCreateTravels");
        }
      }
    }

    public bool CanEditTravelSettings
    {
      get => data.CanEditTravelSettings;
      set
      {
        if (value != data.CanEditTravelSettings)
        {
          data.CanEditTravelSettings = value;
          SetPropertyChanged("CanEditTravelSettings");
        }
      }
    }

    public bool CanEditTravelEmployeeSettings
    {
      get => data.CanEditTravelEmployeeSettings;
      set
      {
        if (value != data.CanEditTravelEmployeeSettings)
        {
          data.CanEditTravelEmployeeSettings = value;
          SetPropertyChanged("CanEditTravelEmployeeSettings");
        }
      }
    }

    /// <summary>
    /// Unlike the address and name fields, this value is stored as given. Null is not turned into
    /// an empty string and no length limit is applied.
    /// </summary>
    public string TravelMaterialNumber
    {
      get => data.TravelMaterialNumber;
      set
      {
        if (value != data.TravelMaterialNumber)
        {
          data.TravelMaterialNumber = value;
          SetPropertyChanged("TravelMaterialNumber");
        }
      }
    }

    public int? RedMineId
    {
      get => data.RedMineId;
      set
      {
        if (value != data.RedMineId)
        {
          data.RedMineId = value;
          SetPropertyChanged("RedMineId");
        }
      }
    }

    /// <summary>
    /// Gets or sets the last name.
    /// </summary>
    /// <value>The last name.</value>
    public string LastName
    {
      get => data.Nachname;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // Null becomes an empty string and values longer than 50 characters are cut. DisplayName
        // and ToString rely on LastName, so after any set it is never null.
        if (value != data.Nachname)
        {
          if (value.Length > LastNameMaxLength)
          {
            value = value.Substring(0, LastNameMaxLength);
          }
          data.Nachname = value;
          SetPropertyChanged("LastName");
        }
      }
    }

    /// <summary>
    /// Gets or sets the password hash as string.
    /// </summary>
    /// <value>The password as string.</value>
    /// <remarks>
    /// <para>INFORMATION: </para>
    /// <para>Use the employee's remebered passwordhash if only Password (no validation) is needed.</para>
    /// <para>If a validation is needed use <see cref="EmployeeDatabase.Authenticate"/> again.</para>
    /// </remarks>
    public string Password
    {
      get => data.Passwort;
      set
      {
        // A null value is ignored, so the stored hash stays as it is. Unlike the text properties,
        // null is not turned into an empty string here.
        if (value != null)
        {
          // Only the hash is stored, so the getter returns the hash, never the plain text. The
          // comparison is made between the new hash and the stored hash. Setting the same password
          // again therefore changes nothing and raises no notification.
          string valueHashed = HashProvider.HashString(value);

          if (valueHashed != data.Passwort)
          {
            data.Passwort = valueHashed;
            SetPropertyChanged("Password");
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the phone.
    /// </summary>
    /// <value>The phone.</value>
    public string Phone
    {
      get => data.TelefonPrivat;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // Null becomes an empty string, and the number is cut to 50 characters.
        if (value != Phone)
        {
          if (value.Length > PhoneMaxLength)
          {
            value = value.Substring(0, PhoneMaxLength);
          }
          data.TelefonPrivat = value;
          SetPropertyChanged("Phone");
        }
      }
    }

    /// <summary>
    /// Gets or sets the position's token.
    /// </summary>
    /// <value>The position's token.</value>
    public string PositionToken
    {
      get => data.StellenKuerzel;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        // The position token limit is 20 characters, so longer input keeps only its first 20
        // characters.
        if (value != PositionToken)
        {
          if (value.Length > PositionTokenMaxLength)
          {
            value = value.Substring(0, PositionTokenMaxLength);
          }
          data.StellenKuerzel = value;
          SetPropertyChanged("PositionToken");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can see the plan report.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanSeePlanReport
    {
      get => data.CanSeePlanReport;
      set
      {
        if (data.CanSeePlanReport != value)
        {
          data.CanSeePlanReport = value;
          SetPropertyChanged("CanSeePlanReport");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the plan report.
    /// </summary>
    /// <value>A value that represents which employees are visible in the plan report (see <see cref="EmployeeGroupType"/>).</value>
    public int PlanReportVisibleEmployees
    {
      get => data.PlanReportVisibleEmployees;
      set
      {
        if (data.PlanReportVisibleEmployees != value)
        {
          data.PlanReportVisibleEmployees = value;
          SetPropertyChanged("PlanReportVisibleEmployees");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee is an extern or not. External employees will be pushed
    /// to the bottom of assignments by default behavior.
    /// </summary>
    /// <value>The type of the employee.</value>
    public int EmployeeType
    {
      get => data.EmployeeType;
      set
      {
        if (data.EmployeeType != value)
        {
          data.EmployeeType = value;
          SetPropertyChanged("IsExtern");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can access the employee report.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanSeeEmployeeReport
    {
      get => data.CanSeeEmployeeReport;
      set
      {
        if (data.CanSeeEmployeeReport != value)
        {
          data.CanSeeEmployeeReport = value;
          SetPropertyChanged("CanSeeEmployeeReport");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can alter his report templates.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanAlterEmployeeReportTemplate
    {
      get => data.CanAlterEmployeeReportTemplate;
      set
      {
        if (data.CanAlterEmployeeReportTemplate != value)
        {
          data.CanAlterEmployeeReportTemplate = value;
          SetPropertyChanged("CanAlterEmployeeReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can edit public employee report templates.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanAlterPublicEmployeeReportTemplate
    {
      get => data.CanAlterPublicEmployeeReportTemplate;
      set
      {
        if (data.CanAlterPublicEmployeeReportTemplate != value)
        {
          data.CanAlterPublicEmployeeReportTemplate = value;
          SetPropertyChanged("CanAlterPublicEmployeeReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the employee report.
    /// </summary>
    /// <value>A value that represents which employees are visible in the employee report (see <see cref="EmployeeGroupType"/>).</value>
    public int EmployeeReportVisibleEmployees
    {
      get => data.EmployeeReportVisibleEmployees;
      set
      {
        if (data.EmployeeReportVisibleEmployees != value)
        {
          data.EmployeeReportVisibleEmployees = value;
          SetPropertyChanged("EmployeeReportVisibleEmployees");
        }
      }
    }

    /// <summary>
    /// Gets the employee's privileges.
    /// </summary>
    /// <value>The employee's privileges.</value>
    public EmployeePrivileges Privileges => privileges;

    /// <summary>
    /// Gets the employee's privileges.
    /// </summary>
    /// <value>The employee's privileges.</value>
    public EmployeePrivileges PrivilegesData => privileges;

    /// <summary>
    /// Gets or sets the id of the responsible employee and/or team for absences.
    /// </summary>
    /// <value>The id of the responsible employee and/or team for absences </value>
    public int? ResponsibleEmployeeForAbsence
    {
      get => data.ChefId;
      set
      {
        if (data.ChefId != value)
        {
          data.ChefId = value;
          SetPropertyChanged("ResponsibleEmployeeForAbsence");
        }
      }
    }

    /// <summary>
    /// Gets or sets the id of the responsible employee and/or team for absences deputy.
    /// </summary>
    /// <value>The id of the responsible employee and/or team for absences deputy</value>
    public int? ResponsibleEmployeeForAbsenceDeputy
    {
      get => data.StellvertreterId;
      set
      {
        if (data.StellvertreterId != value)
        {
          data.StellvertreterId = value;
          SetPropertyChanged("ResponsibleEmployeeForAbsenceDeputy");
        }
      }
    }

    /// <summary>
    /// Gets or sets the id of the responsible employee and/or team for finishing foreign days 1.
    /// </summary>
    /// <value>The id of the responsible employee and/or team for absences</value>
    public int? FinishResponsible1Id
    {
      get => data.FinishResponsible1Id;
      set
      {
        if (data.FinishResponsible1Id != value)
        {
          data.FinishResponsible1Id = value;
          SetPropertyChanged("FinishResponsible1Id");
        }
      }
    }

    /// <summary>
    /// Gets or sets the id of the responsible employee and/or team for finishing foreign days 2.
    /// </summary>
    /// <value>The id of the responsible employee and/or team for absences</value>
    public int? FinishResponsible2Id
    {
      get => data.FinishResponsible2Id;
      set
      {
        if (data.FinishResponsible2Id != value)
        {
          data.FinishResponsible2Id = value;
          SetPropertyChanged("FinishResponsible2Id");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether receiving E-Mails about missing time records is wanted.
    /// </summary>
    /// <value><c>true</c> time entry missing time records notification; otherwise, <c>false</c>.</value>
    /// <remarks>
    /// <para>True: Indicates that the employee wants to receive e-mails about missing time records.</para>
    /// <para>False: Indicates that the employee does not want to receive e-mails about missing timer records.</para>
    /// </remarks>
    public bool TimeEntryMissingTimeRecordsNotification
    {
      get => data.EmailSenden;
      set
      {
        if (value != data.EmailSenden)
        {
          data.EmailSenden = value;
          SetPropertyChanged("TimeEntryMissingTimeRecordsNotification");
        }
      }
    }

    /// <summary>
    /// Gets or sets the time records start.
    /// </summary>
    /// <value>The time records effective date.</value>
    /// <remarks>
    /// <para>Indicates the point in time the employee began using Prime (and entering timerecords).</para>
    /// <para>Hours before this date or dates where no records are (because the entry dialog does not allow to enter these records) will be treated as unmanaged hours.</para>
    /// </remarks>
    public DateTime? TimeRecordsStart
    {
      get => data.TimeRecordsStart;
      set
      {
        if (value != data.TimeRecordsStart)
        {
          data.TimeRecordsStart = value;
          SetPropertyChanged("TimeRecordsStart");
        }
      }
    }

    /// <summary>
    /// Gets or sets when the current holiday agreement takes effect (date and time precises are ignored).
    /// </summary>
    /// <value>The vacation effective date.</value>
    /// <remarks>
    /// <para>Holidays before this date or are not applied to his credit-account.</para>
    /// </remarks>
    public DateTime? VacationStart
    {
      get => data.VacationStart;
      set
      {
        if (value != data.VacationStart)
        {
          data.VacationStart = value;
          SetPropertyChanged("VacationStart");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can view all customers while entering timerecords or if he is restricted to customers assigned to his teams.
    /// </summary>
    /// <value><c>true</c> time entry view customers; otherwise, <c>false</c>.</value>
    /// <remarks>
    /// <para>True: Indicates that the employee is allowed to view all customers (and work for all of them).</para>
    /// <para>False: Indicates that the employee is only allowed to view customers his team(s) are assigned to (and work for them).</para>
    /// </remarks>
    public bool TimeEntryViewCustomers
    {
      get => data.ZeitKundesehen;
      set
      {
        if (value != data.ZeitKundesehen)
        {
          data.ZeitKundesehen = value;
          SetPropertyChanged("TimeEntryViewCustomers");
        }
      }
    }

    /// <summary>
    /// Gets or sets the name of the user.
    /// </summary>
    /// <value>The name of the user.</value>
    public string UserName
    {
      get => data.UserName;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // Null becomes an empty string, and the user name is cut to 50 characters.
        if (value != UserName)
        {
          if (value.Length > UserNameMaxLength)
          {
            value = value.Substring(0, UserNameMaxLength);
          }
          data.UserName = value;
          SetPropertyChanged("UserName");
        }
      }
    }

    /// <summary>
    /// Gets or sets the user token.
    /// </summary>
    /// <value>The user token.</value>
    public string UserToken
    {
      get => data.MitarbeiterKuerzel;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        // The user token holds at most 5 characters. For example, "ABCDEFG" is stored as "ABCDE".
        if (value != UserToken)
        {
          if (value.Length > UserTokenMaxLength)
          {
            value = value.Substring(0, UserTokenMaxLength);
          }
          data.MitarbeiterKuerzel = value;
          SetPropertyChanged("UserToken");
        }
      }
    }

    /// <summary>
    /// Replacing the record does not rebuild the privileges object. The privilege properties keep
    /// the flags read at construction or at the last AcceptChanges, until AcceptChanges is called
    /// again.
    /// </summary>
    public EmployeeData InternalData { get => data; set => data = value; }

    /// <summary>
    /// Gets or sets a value indicating whether the can edit public organisation report templates.
    /// </summary>
    /// <value><c>true</c> if [can view public organisation report templates]; otherwise, <c>false</c>.</value>
    public bool CanAlterPublicOrganisationReportTemplate
    {
      get => data.CanAlterPublicOrganisationReportTemplate;
      set
      {
        if (data.CanAlterPublicOrganisationReportTemplate != value)
        {
          data.CanAlterPublicOrganisationReportTemplate = value;
          SetPropertyChanged("CanAlterPublicOrganisationReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the organisation report.
    /// </summary>
    /// <value>A value that represents which employees are visible in the organisation report (see <see cref="EmployeeGroupType"/>).</value>
    public int OrganisationReportVisibleEmployees
    {
      get => data.OrganisationReportVisibleEmployees;
      set
      {
        if (data.OrganisationReportVisibleEmployees != value)
        {
          data.OrganisationReportVisibleEmployees = value;
          SetPropertyChanged("OrganisationReportVisibleEmployees");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the can edit public ressource overview report templates.
    /// </summary>
    /// <value><c>true</c> if [can view public ressource overview report templates]; otherwise, <c>false</c>.</value>
    public bool CanAlterPublicRessourceOverviewReportTemplate
    {
      get => data.CanAlterPublicRessourceOverviewReportTemplate;
      set
      {
        if (data.CanAlterPublicRessourceOverviewReportTemplate != value)
        {
          data.CanAlterPublicRessourceOverviewReportTemplate = value;
          SetPropertyChanged("CanAlterPublicRessourceOverviewReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the ressource overview report.
    /// </summary>
    /// <value>A value that represents which employees are visible in the ressource overview report (see <see cref="EmployeeGroupType"/>).</value>
    public int RessourceOverviewReportVisibleEmployees
    {
      get => data.RessourceOverviewReportVisibleEmployees;
      set
      {
        if (data.RessourceOverviewReportVisibleEmployees != value)
        {
          data.RessourceOverviewReportVisibleEmployees = value;
          SetPropertyChanged("RessourceOverviewReportVisibleEmployees");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the can edit public absence report templates.
    /// </summary>
    /// <value><c>true</c> if [can view public absence report templates]; otherwise, <c>false</c>.</value>
    public bool CanAlterPublicAbsenceReportTemplate
    {
      get => data.CanAlterPublicAbsenceReportTemplate;
      set
      {
        if (data.CanAlterPublicAbsenceReportTemplate != value)
        {
          data.CanAlterPublicAbsenceReportTemplate = value;
          SetPropertyChanged("CanAlterPublicAbsenceReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the absence report.
    /// </summary>
    /// <value>A value that represents which employees are visible in the absence report (see <see cref="EmployeeGroupType"/>).</value>
    public int AbsenceReportVisibleEmployees
    {
      get => data.AbsenceReportVisibleEmployees;
      set
      {
        if (data.AbsenceReportVisibleEmployees != value)
        {
          data.AbsenceReportVisibleEmployees = value;
          SetPropertyChanged("AbsenceReportVisibleEmployees");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the can edit public project report templates.
    /// </summary>
    /// <value><c>true</c> if [can view public project report templates]; otherwise, <c>false</c>.</value>
    public bool CanAlterPublicProjectReportTemplate
    {
      get => data.CanAlterPublicProjectReportTemplate;
      set
      {
        if (data.CanAlterPublicProjectReportTemplate != value)
        {
          data.CanAlterPublicProjectReportTemplate = value;
          SetPropertyChanged("CanAlterPublicProjectReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [project report project only responsible].
    /// </summary>
    /// <value><c>true</c> if gets or sets [project report project only responsible]; otherwise, <c>false</c>.</value>
    public bool ProjectReportProjectOnlyResponsible
    {
      get => data.ProjectReportProjectOnlyResponsible;
      set
      {
        if (data.ProjectReportProjectOnlyResponsible != value)
        {
          data.ProjectReportProjectOnlyResponsible = value;
          SetPropertyChanged("ProjectReportProjectOnlyResponsible");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [accounting project only responsible].
    /// </summary>
    /// <value><c>true</c> if [accounting project only responsible]; otherwise, <c>false</c>.</value>
    public bool AccountingProjectOnlyResponsible
    {
      get => data.AccountingProjectOnlyResponsible;
      set
      {
        if (data.AccountingProjectOnlyResponsible != value)
        {
          data.AccountingProjectOnlyResponsible = value;
          SetPropertyChanged("AccountingProjectOnlyResponsible");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can access the accounting.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanSeeAccounting
    {
      get => data.CanSeeAccounting;
      set
      {
        if (data.CanSeeAccounting != value)
        {
          data.CanSeeAccounting = value;
          SetPropertyChanged("CanSeeAccounting");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the accounting.
    /// </summary>
    /// <value>A value that represents which employees are visible in the accounting (see <see cref="EmployeeGroupType"/>).</value>
    public int AccountingVisibleEmployees
    {
      // Note the spelling: the record field is named AccoutingVisibleEmployees, and the
      // notification uses that same spelling.
      get => data.AccoutingVisibleEmployees;
      set
      {
        if (data.AccoutingVisibleEmployees != value)
        {
          data.AccoutingVisibleEmployees = value;
          SetPropertyChanged("AccoutingVisibleEmployees");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can impersonate].
    /// </summary>
    /// <value><c>true</c> if [can impersonate]; otherwise, <c>false</c>.</value>
    public bool CanImpersonate
    {
      get => data.CanImpersonate;
      set
      {
        if (data.CanImpersonate != value)
        {
          data.CanImpersonate = value;
          SetPropertyChanged("CanImpersonate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [anonymous absences].
    /// </summary>
    /// <value><c>true</c> if [anonymous absences]; otherwise, <c>false</c>.</value>
    public bool AnonymousAbsences
    {
      get => data.AnonymousAbsences;
      set
      {
        if (data.AnonymousAbsences != value)
        {
          data.AnonymousAbsences = value;
          SetPropertyChanged("AnonymousAbsences");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can web global absence].
    /// </summary>
    /// <value><c>true</c> if [can web global absence]; otherwise, <c>false</c>.</value>
    public bool CanWebGlobalAbsence
    {
      get => data.CanWebGlobalAbsence;
      set
      {
        if (data.CanWebGlobalAbsence != value)
        {
          data.CanWebGlobalAbsence = value;
          SetPropertyChanged("CanWebGlobalAbsence");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can see booking report settings].
    /// </summary>
    /// <value><c>true</c> if [can see booking report settings]; otherwise, <c>false</c>.</value>
    public bool CanSeeBookingReportSettings
    {
      get => data.CanSeeBookingReportSettings;
      set
      {
        if (data.CanSeeBookingReportSettings != value)
        {
          data.CanSeeBookingReportSettings = value;
          SetPropertyChanged("CanSeeBookingReportSettings");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can see absence report].
    /// </summary>
    /// <value><c>true</c> if [can see absence report]; otherwise, <c>false</c>.</value>
    public bool CanSeeAbsenceReport
    {
      get => data.CanSeeAbsenceReport;
      set
      {
        if (data.CanSeeAbsenceReport != value)
        {
          data.CanSeeAbsenceReport = value;
          SetPropertyChanged("CanSeeAbsenceReport");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can edit rounding in project tasks].
    /// </summary>
    /// <value><c>true</c> if [can edit rounding in project tasks]; otherwise, <c>false</c>.</value>
    public bool CanEditRoundingInProjectTasks
    {
      get => data.CanEditRoundingInProjectTasks;
      set
      {
        if (data.CanEditRoundingInProjectTasks != value)
        {
          data.CanEditRoundingInProjectTasks = value;
          SetPropertyChanged("CanEditRoundingInProjectTasks");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can see the booking report state column.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanSeeBookingReportState
    {
      get => data.CanSeeBookingReportState;
      set
      {
        if (data.CanSeeBookingReportState != value)
        {
          data.CanSeeBookingReportState = value;
          SetPropertyChanged("CanSeeBookingReportState");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the impersonate user dropdown.
    /// </summary>
    /// <value>A value that represents which employees are visible in the impersonate user dropdown (see <see cref="EmployeeGroupType"/>).</value>
    public int ImpersonateUsers
    {
      get => data.ImpersonateUsers;
      set
      {
        if (data.ImpersonateUsers != value)
        {
          data.ImpersonateUsers = value;
          SetPropertyChanged("ImpersonateUser");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the web global absence user dropdown.
    /// </summary>
    /// <value>A value that represents which employees are visible in the  web global absence user dropdown (see <see cref="EmployeeGroupType"/>).</value>
    public int WebGlobalAbsenceUsers
    {
      get => data.WebGlobalAbsenceUsers;
      set
      {
        if (data.WebGlobalAbsenceUsers != value)
        {
          data.WebGlobalAbsenceUsers = value;
          SetPropertyChanged("WebGlobalAbsenceUser");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can set global is accountable default].
    /// </summary>
    /// <value><c>true</c> if [can set global is accountable default]; otherwise, <c>false</c>.</value>
    public bool CanSetGlobalIsAccountableDefault
    {
      get => data.CanSetGlobalIsAccountableDefault;
      set
      {
        if (data.CanSetGlobalIsAccountableDefault != value)
        {
          data.CanSetGlobalIsAccountableDefault = value;
          SetPropertyChanged("CanSetGlobalIsAccountableDefault");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can edit is accounting in project tasks].
    /// </summary>
    /// <value><c>true</c> if [can edit is accounting in project tasks]; otherwise, <c>false</c>.</value>
    public bool CanEditAccountingInProjectTasks
    {
      get => data.CanEditAccountingInProjectTasks;
      set
      {
        if (data.CanEditAccountingInProjectTasks != value)
        {
          data.CanEditAccountingInProjectTasks = value;
          SetPropertyChanged("CanEditAccountingInProjectTasks");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the booking report.
    /// </summary>
    /// <value>A value that represents which employees are visible in the booking report (see <see cref="EmployeeGroupType"/>).</value>
    public int BookingReportVisibleEmployees
    {
      get => data.BookingReportVisibleEmployees;
      set
      {
        if (data.BookingReportVisibleEmployees != value)
        {
          data.BookingReportVisibleEmployees = value;
          SetPropertyChanged("BookingReportVisibleEmployees");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can see the booking report.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanSeeBookingReport
    {
      get => data.CanSeeBookingReport;
      set
      {
        if (data.CanSeeBookingReport != value)
        {
          data.CanSeeBookingReport = value;
          SetPropertyChanged("CanSeeBookingReport");
        }
      }
    }

    /// <summary>
    /// Gets or sets the BookingReport's state as serialized string.
    /// </summary>
    /// <value>The settings as serialized string.</value>
    public string AccountStates
    {
      // The settings string is stored as it is. It is not checked or parsed here.
      get => data.AccountStates;
      set
      {
        if (data.AccountStates != value)
        {
          data.AccountStates = value;
          SetPropertyChanged("AccountStates");
        }
      }
    }

    /// <summary>
    /// Gets or sets the active directory id.
    /// </summary>
    /// <value>The active directory id.</value>
    public string ActiveDirectoryId
    {
      get => data.ActiveDirectoryId;
      set
      {
        if (data.ActiveDirectoryId != value)
        {
          data.ActiveDirectoryId = value;
          SetPropertyChanged("ActiveDirectoryId");
        }
      }
    }

    /// <summary>
    /// Gets or sets the Id for bookings done by Yet-Another-Blue-Ant-Explorer (YABAE).
    /// </summary>
    public decimal? BlueAntId
    {
      get => data.BlueAntId;
      set
      {
        if (value != data.BlueAntId)
        {
          data.BlueAntId = value;
          SetPropertyChanged("BlueAntId");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can see booking over view].
    /// </summary>
    /// <value><c>true</c> if [can see booking over view]; otherwise, <c>false</c>.</value>
    public bool CanSeeBookingOverView
    {
      get => data.CanSeeBookingOverView;
      set
      {
        if (value != data.CanSeeBookingOverView)
        {
          data.CanSeeBookingOverView = value;
          SetPropertyChanged("CanSeeBookingOverView");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can see active directory sync].
    /// </summary>
    /// <value><c>true</c> if [can see active directory sync]; otherwise, <c>false</c>.</value>
    public bool ActiveDirectorySync
    {
      get => data.ActiveDirectorySync;
      set
      {
        if (value != data.ActiveDirectorySync)
        {
          data.ActiveDirectorySync = value;
          SetPropertyChanged("ActiveDirectorySync");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can see organisation report].
    /// </summary>
    /// <value><c>true</c> if [can see organisation report]; otherwise, <c>false</c>.</value>
    public bool CanSeeOrganisationReport
    {
      get => data.CanSeeOrganisationReport;
      set
      {
        if (value != data.CanSeeOrganisationReport)
        {
          data.CanSeeOrganisationReport = value;
          SetPropertyChanged("CanSeeOrganisationReport");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter booking over view].
    /// </summary>
    /// <value><c>true</c> if [can alter booking over view]; otherwise, <c>false</c>.</value>
    public bool CanAlterBookingOverView
    {
      get => data.CanAlterBookingOverView;
      set
      {
        if (value != data.CanAlterBookingOverView)
        {
          data.CanAlterBookingOverView = value;
          SetPropertyChanged("CanAlterBookingOverView");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter public booking over view reports].
    /// </summary>
    /// <value><c>true</c> if [can alter public booking over view reports]; otherwise, <c>false</c>.</value>
    public bool CanAlterPublicBookingOverView
    {
      get => data.CanAlterPublicBookingOverView;
      set
      {
        if (value != data.CanAlterPublicBookingOverView)
        {
          data.CanAlterPublicBookingOverView = value;
          SetPropertyChanged("CanAlterPublicBookingOverView");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can edit colors].
    /// </summary>
    /// <value><c>true</c> if [can edit colors]; otherwise, <c>false</c>.</value>
    public bool CanEditColors
    {
      get => data.CanEditColors;
      set
      {
        if (value != data.CanEditColors)
        {
          data.CanEditColors = value;
          SetPropertyChanged("CanEditColors");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the booking over view.
    /// </summary>
    /// <value>A value that represents which employees are visible in the booking over view (see <see cref="EmployeeGroupType"/>).</value>
    public int BookingOverViewVisibleEmployees
    {
      get => data.BookingOverViewVisibleEmployees;
      set
      {
        if (value != data.BookingOverViewVisibleEmployees)
        {
          data.BookingOverViewVisibleEmployees = value;
          SetPropertyChanged("BookingOverViewVisibleEmployees");
        }
      }
    }

    public bool FinishForeignDays
    {
      get => data.FinishForeignDays;
      set
      {
        if (value != data.FinishForeignDays)
        {
          data.FinishForeignDays = value;
          SetPropertyChanged("FinishForeignDays");
        }
      }
    }

    public bool EditPublicAdminProjectTemplates
    {
      get => data.EditPublicAdminProjectTemplates;
      set
      {
        if (value != data.EditPublicAdminProjectTemplates)
        {
          data.EditPublicAdminProjectTemplates = value;
          SetPropertyChanged("EditPublicAdminProjectTemplates");
        }
      }
    }

    public bool EditAdminProjectTemplates
    {
      get => data.EditAdminProjectTemplates;
      set
      {
        if (value != data.EditAdminProjectTemplates)
        {
          data.EditAdminProjectTemplates = value;
          SetPropertyChanged("EditAdminProjectTemplates");
        }
      }
    }

    public bool EditPublicAdminOrganisationTemplates
    {
      get => data.EditPublicAdminOrganisationTemplates;
      set
      {
        if (value != data.EditPublicAdminOrganisationTemplates)
        {
          data.EditPublicAdminOrganisationTemplates = value;
          SetPropertyChanged("EditPublicAdminOrganisationTemplates");
        }
      }
    }

    public bool EditAdminOrganisationTemplates
    {
      get => data.EditAdminOrganisationTemplates;
      set
      {
        if (value != data.EditAdminOrganisationTemplates)
        {
          data.EditAdminOrganisationTemplates = value;
          SetPropertyChanged("EditAdminOrganisationTemplates");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [edit project time records].
    /// </summary>
    /// <value><c>true</c> if [edit project time records]; otherwise, <c>false</c>.</value>
    public bool EditProjectTimeRecords
    {
      get => data.EditProjectTimeRecords;
      set
      {
        if (value != data.EditProjectTimeRecords)
        {
          data.EditProjectTimeRecords = value;
          SetPropertyChanged("EditProjectTimeRecords");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [auto finish days].
    /// </summary>
    /// <value><c>true</c> if [auto finish days]; otherwise, <c>false</c>.</value>
    public bool AutoFinishDays
    {
      get => data.AutoFinishDays;
      set
      {
        if (value != data.AutoFinishDays)
        {
          data.AutoFinishDays = value;
          SetPropertyChanged("AutoFinishDays");
        }
      }
    }

    /// <summary>
    /// The free fields keep null as null and have no length limit.
    /// </summary>
    public string FreeField1
    {
      get => data.FreeField1;
      set
      {
        if (data.FreeField1 != value)
        {
          data.FreeField1 = value;
          SetPropertyChanged("FreeField1");
        }
      }
    }

    public string FreeField2
    {
      get => data.FreeField2;
      set
      {
        if (data.FreeField2 != value)
        {
          data.FreeField2 = value;
          SetPropertyChanged("FreeField2");
        }
      }
    }

    public string FreeField3
    {
      get => data.FreeField3;
      set
      {
        if (data.FreeField3 != value)
        {
          data.FreeField3 = value;
          SetPropertyChanged("FreeField3");
        }
      }
    }

    public string FreeField4
    {
      get => data.FreeField4;
      set
      {
        if (data.FreeField4 != value)
        {
          data.FreeField4 = value;
          SetPropertyChanged("FreeField4");
        }
      }
    }

    public string FreeField5
    {
      get => data.FreeField5;
      set
      {
        if (data.FreeField5 != value)
        {
          data.FreeField5 = value;
          SetPropertyChanged("FreeField5");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [time record report project only responsible].
    /// </summary>
    /// <value><c>true</c> if gets or sets [time record report project only responsible]; otherwise, <c>false</c>.</value>
    public bool TimeRecordReportProjectOnlyResponsible
    {
      get => data.TimeRecordReportProjectOnlyResponsible;
      set
      {
        if (data.TimeRecordReportProjectOnlyResponsible != value)
        {
          data.TimeRecordReportProjectOnlyResponsible = value;
          SetPropertyChanged("TimeRecordReportProjectOnlyResponsible");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter time record report template].
    /// </summary>
    /// <value><c>true</c> if [can alter time record report template]; otherwise, <c>false</c>.</value>
    public bool CanAlterTimeRecordReportTemplate
    {
      get => data.CanAlterTimeRecordReportTemplate;
      set
      {
        if (data.CanAlterTimeRecordReportTemplate != value)
        {
          data.CanAlterTimeRecordReportTemplate = value;
          SetPropertyChanged("CanAlterTimeRecordReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter project report template].
    /// </summary>
    /// <value><c>true</c> if [can alter project report template]; otherwise, <c>false</c>.</value>
    public bool CanAlterProjectReportTemplate
    {
      get => data.CanAlterProjectReportTemplate;
      set
      {
        if (data.CanAlterProjectReportTemplate != value)
        {
          data.CanAlterProjectReportTemplate = value;
          SetPropertyChanged("CanAlterProjectReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter absence report template].
    /// </summary>
    /// <value><c>true</c> if [can alter absenceReport template]; otherwise, <c>false</c>.</value>
    public bool CanAlterAbsenceReportTemplate
    {
      get => data.CanAlterAbsenceReportTemplate;
      set
      {
        if (data.CanAlterAbsenceReportTemplate != value)
        {
          data.CanAlterAbsenceReportTemplate = value;
          SetPropertyChanged("CanAlterAbsenceReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter organisation report template].
    /// </summary>
    /// <value><c>true</c> if [can alter organisation report template]; otherwise, <c>false</c>.</value>
    public bool CanAlterOrganisationReportTemplate
    {
      get => data.CanAlterOrganisationReportTemplate;
      set
      {
        if (data.CanAlterOrganisationReportTemplate != value)
        {
          data.CanAlterOrganisationReportTemplate = value;
          SetPropertyChanged("CanAlterOrganisationReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter ressource report template].
    /// </summary>
    /// <value><c>true</c> if [can alter ressource report template]; otherwise, <c>false</c>.</value>
    public bool CanAlterRessourceReportTemplate
    {
      get => data.CanAlterRessourceReportTemplate;
      set
      {
        if (data.CanAlterRessourceReportTemplate != value)
        {
          data.CanAlterRessourceReportTemplate = value;
          SetPropertyChanged("CanAlterRessourceReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter plan report template].
    /// </summary>
    /// <value><c>true</c> if [can alter plan report template]; otherwise, <c>false</c>.</value>
    public bool CanAlterPlanReportTemplate
    {
      get => data.CanAlterPlanReportTemplate;
      set
      {
        if (data.CanAlterPlanReportTemplate != value)
        {
          data.CanAlterPlanReportTemplate = value;
          SetPropertyChanged("CanAlterPlanReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter public time record report template].
    /// </summary>
    /// <value><c>true</c> if [can alter public time record report template]; otherwise, <c>false</c>.</value>
    public bool CanAlterPublicTimeRecordReportTemplate
    {
      get => data.CanAlterPublicTimeRecordReportTemplate;
      set
      {
        if (data.CanAlterPublicTimeRecordReportTemplate != value)
        {
          data.CanAlterPublicTimeRecordReportTemplate = value;
          SetPropertyChanged("CanAlterPublicTimeRecordReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can alter public time plan report template].
    /// </summary>
    /// <value><c>true</c> if [can alter public time plan report template]; otherwise, <c>false</c>.</value>
    public bool CanAlterPublicPlanReportTemplate
    {
      get => data.CanAlterPublicPlanReportTemplate;
      set
      {
        if (data.CanAlterPublicPlanReportTemplate != value)
        {
          data.CanAlterPublicPlanReportTemplate = value;
          SetPropertyChanged("CanAlterPublicPlanReportTemplate");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [project report show state register].
    /// </summary>
    /// <value><c>true</c> if gets or sets [project report show state register]; otherwise, <c>false</c>.</value>
    public bool ProjectReportShowStateRegister
    {
      get => data.ProjectReportShowStateRegister;
      set
      {
        if (data.ProjectReportShowStateRegister != value)
        {
          data.ProjectReportShowStateRegister = value;
          SetPropertyChanged("ProjectReportShowStateRegister");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [ressource report show state register].
    /// </summary>
    /// <value><c>true</c> if gets or sets [ressource report show state register]; otherwise, <c>false</c>.</value>
    public bool RessourceReportShowStateRegister
    {
      get => data.RessourceReportShowStateRegister;
      set
      {
        if (data.RessourceReportShowStateRegister != value)
        {
          data.RessourceReportShowStateRegister = value;
          SetPropertyChanged("RessourceReportShowStateRegister");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [ModifySharePoint].
    /// </summary>
    /// <value><c>true</c> if gets or sets [ModifySharePoint]; otherwise, <c>false</c>.</value>
    public bool CanModifySharePoint
    {
      get => data.CanModifySharePoint;
      set
      {
        if (data.CanModifySharePoint != value)
        {
          data.CanModifySharePoint = value;
          SetPropertyChanged(nameof(CanModifySharePoint));
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [ressource report project only responsible].
    /// </summary>
    /// <value><c>true</c> if gets or sets [ressource report project only responsible]; otherwise, <c>false</c>.</value>
    public bool ResourceReportProjectOnlyResponsible
    {
      get => data.ResourceReportProjectOnlyResponsible;
      set
      {
        if (data.ResourceReportProjectOnlyResponsible != value)
        {
          data.ResourceReportProjectOnlyResponsible = value;
          SetPropertyChanged("ResourceReportProjectOnlyResponsible");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can see the ressource report.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanSeeResourceReport
    {
      get => data.CanSeeResourceReport;
      set
      {
        if (data.CanSeeResourceReport != value)
        {
          data.CanSeeResourceReport = value;
          SetPropertyChanged("CanSeeResourceReport");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee can see the project report.
    /// </summary>
    /// <value><c>true</c> a user can see the report, otherwise <c>false</c>.</value>
    public bool CanSeeProjectReport
    {
      get => data.CanSeeProjectReport;
      set
      {
        if (data.CanSeeProjectReport != value)
        {
          data.CanSeeProjectReport = value;
          SetPropertyChanged("CanSeeProjectReport");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee is allowed to modify personal teams.
    /// </summary>
    /// <value><c>true</c> if the employee is allowed to modify personal teams; otherwise, <c>false</c>.</value>
    public bool CanEditTeams
    {
      get => data.CanEditTeams;
      set
      {
        if (data.CanEditTeams != value)
        {
          data.CanEditTeams = value;
          SetPropertyChanged("CanEditTeams");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the employee is allowed to modify global teams.
    /// </summary>
    /// <value><c>true</c> if the employee is allowed to modify global teams; otherwise, <c>false</c>.</value>
    public bool CanEditGlobalTeams
    {
      get => data.CanEditGlobalTeams;
      set
      {
        if (data.CanEditGlobalTeams != value)
        {
          data.CanEditGlobalTeams = value;
          SetPropertyChanged("CanEditGlobalTeams");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [can see assignments].
    /// </summary>
    /// <value><c>true</c> if [can see assignments]; otherwise, <c>false</c>.</value>
    public bool CanSeeAssignments
    {
      get => data.CanSeeAssignments;
      set
      {
        if (data.CanSeeAssignments != value)
        {
          data.CanSeeAssignments = value;
          SetPropertyChanged("CanSeeAssignments");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [assignments show state register].
    /// </summary>
    /// <value><c>true</c> if gets or sets [assignments show state register]; otherwise, <c>false</c>.</value>
    public bool AssignmentsShowStateRegister
    {
      get => data.AssignmentsShowStateRegister;
      set
      {
        if (data.AssignmentsShowStateRegister != value)
        {
          data.AssignmentsShowStateRegister = value;
          SetPropertyChanged("AssignmentsShowStateRegister");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [assignments project only responsible].
    /// </summary>
    /// <value><c>true</c> if gets or sets [assignments project only responsible]; otherwise, <c>false</c>.</value>
    public bool AssignmentsProjectOnlyResponsible
    {
      get => data.AssignmentsProjectOnlyResponsible;
      set
      {
        if (data.AssignmentsProjectOnlyResponsible != value)
        {
          data.AssignmentsProjectOnlyResponsible = value;
          SetPropertyChanged("AssignmentsProjectOnlyResponsible");
        }
      }
    }

    /// <summary>
    /// Gets or sets the employees that are visible in the assignments view.
    /// </summary>
    /// <value>A value that represents which employees are visible in the assignments view (see <see cref="EmployeeGroupType"/>).</value>
    public int AssignmentsVisibleEmployees
    {
      get => data.AssignmentsVisibleEmployees;
      set
      {
        if (data.AssignmentsVisibleEmployees != value)
        {
          data.AssignmentsVisibleEmployees = value;
          SetPropertyChanged("AssignmentsVisibleEmployees");
        }
      }
    }

    #region Calculated

    /// <summary>
    /// Gets a value indicating whether this instance is the admin.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is admin; otherwise, <c>false</c>.
    /// </value>
    public bool IsAdmin => Id <= 0;

    /// <summary>
    /// Gets the display name.
    /// </summary>
    /// <value>The display name.</value>
    public string DisplayName
    {
      get
      {
        // FirstName can be empty after a null assignment, since the setter turns null into an
        // empty string. In that case only the last name is shown, with no trailing comma. For
        // example, "Miller" gives "Miller", while "Miller" and "Anna" give "Miller, Anna".
        if (string.IsNullOrEmpty(FirstName))
        {
          return LastName;
        }
        return $"{LastName}, {FirstName}";
      }
    }

    /// <summary>
    /// Gets the image.
    /// </summary>
    /// <value>The image.</value>
    public string Image => "Employee16";

    #endregion

    #endregion

    #region Privileges

    /// <summary>
    /// Each privilege property passes straight through to the privileges object. A change raises
    /// "Privileges" through the handler, not a notification named after the property.
    /// </summary>
    public bool UseAdmin
    {
      get => privileges.UseAdmin;
      set => privileges.UseAdmin = value;
    }
    public bool EditOrganisationTree
    {
      get => privileges.EditOrganisationTree;
      set => privileges.EditOrganisationTree = value;
    }
    public bool EditCustomers
    {
      get => privileges.EditCustomers;
      set => privileges.EditCustomers = value;
    }
    public bool ShowAbsences
    {
      get => privileges.ShowAbsences;
      set => privileges.ShowAbsences = value;
    }
    public bool EditAbsences
    {
      get => privileges.EditAbsences;
      set => privileges.EditAbsences = value;
    }
    public bool EditGlobalAbsences
    {
      get => privileges.EditGlobalAbsences;
      set => privileges.EditGlobalAbsences = value;
    }
    public bool ShowFinishDays
    {
      get => privileges.ShowFinishDays;
      set => privileges.ShowFinishDays = value;
    }
    public bool EditFinishDays
    {
      get => privileges.EditFinishDays;
      set => privileges.EditFinishDays = value;
    }
    public bool EditGlobalFinishDays
    {
      get => privileges.EditGlobalFinishDays;
      set => privileges.EditGlobalFinishDays = value;
    }
    public bool EditProjects
    {
      get => privileges.EditProjects;
      set => privileges.EditProjects = value;
    }
    public bool EditProjectTemplates
    {
      get => privileges.EditProjectTemplates;
      set => privileges.EditProjectTemplates = value;
    }
    public bool EditEmployees
    {
      get => privileges.EditEmployees;
      set => privileges.EditEmployees = value;
    }
    public bool EditEmployeePassword
    {
      get => privileges.EditEmployeePassword;
      set => privileges.EditEmployeePassword = value;
    }
    public bool EditEmployeeAccountancy
    {
      get => privileges.EditEmployeeAccountancy;
      set => privileges.EditEmployeeAccountancy = value;
    }
    public bool EditEmployeeTimeEntries
    {
      get => privileges.EditEmployeeTimeEntries;
      set => privileges.EditEmployeeTimeEntries = value;
    }
    public bool EditEmployeePrivileges
    {
      get => privileges.EditEmployeePrivileges;
      set => privileges.EditEmployeePrivileges = value;
    }
    public bool EditEmployeeTemplates
    {
      get => privileges.EditEmployeeTemplates;
      set => privileges.EditEmployeeTemplates = value;
    }
    public bool EditSettings
    {
      get => privileges.EditSettings;
      set => privileges.EditSettings = value;
    }
    public bool EditTimeRecords
    {
      get => privileges.EditTimeRecords;
      set => privileges.EditTimeRecords = value;
    }
    public bool EditCategories
    {
      get => privileges.EditCategories;
      set => privileges.EditCategories = value;
    }
    public bool EditAbsenceTypes
    {
      get => privileges.EditAbsenceTypes;
      set => privileges.EditAbsenceTypes = value;
    }
    public bool UnlockProjects
    {
      get => privileges.UnlockProjects;
      set => privileges.UnlockProjects = value;
    }
    public bool CreateProjects
    {
      get => privileges.CreateProjects;
      set => privileges.CreateProjects = value;
    }
    public bool CreateCustomers
    {
      get => privileges.CreateCustomers;
      set => privileges.CreateCustomers = value;
    }
    public bool ViewPrices
    {
      get => privileges.ViewPrices;
      set => privileges.ViewPrices = value;
    }
    public bool ViewCosts
    {
      get => privileges.ViewCosts;
      set => privileges.ViewCosts = value;
    }
    public bool Reports
    {
      get => privileges.Reports;
      set => privileges.Reports = value;
    }
    public bool DisableWeb
    {
      get => privileges.DisableWeb;
      set => privileges.DisableWeb = value;
    }

    public bool ProjectActivateTimeRecords
    {
      get => privileges.ProjectActivateTimeRecords;
      set => privileges.ProjectActivateTimeRecords = value;
    }
    public bool CustomerActivateTimeRecords
    {
      get => privileges.CustomerActivateTimeRecords;
      set => privileges.CustomerActivateTimeRecords = value;
    }
    public bool ArchiveTimeRecords
    {
      get => privileges.ArchiveTimeRecords;
      set => privileges.ArchiveTimeRecords = value;
    }
    public bool EditActivityTypes
    {
      get => privileges.EditActivityTypes;
      set => privileges.EditActivityTypes = value;
    }
    public bool EditCustomerPriceLists
    {
      get => privileges.EditCustomerPriceLists;
      set => privileges.EditCustomerPriceLists = value;
    }
    public bool NavisionImport
    {
      get => privileges.NavisionImport;
      set => privileges.NavisionImport = value;
    }
    public bool PrimaveraSync
    {
      get => privileges.PrimaveraSync;
      set => privileges.PrimaveraSync = value;
    }
    public bool RedmineSync
    {
      get => privileges.RedmineSync;
      set => privileges.RedmineSync = value;
    }
    public bool CreateResourceReservations
    {
      get => privileges.CreateResourceReservations;
      set => privileges.CreateResourceReservations = value;
    }
    public bool CreateResourceBookings
    {
      get => privileges.CreateResourceBookings;
      set => privileges.CreateResourceBookings = value;
    }
    #endregion

    #region Object overrides

    /// <summary>
    /// Accepts the changes.
    /// </summary>
    public override void AcceptChanges()
    {
      // Rebuilds the privileges from the flags in the record before the base class accepts the
      // changes. This covers the case where the flag fields in the record were changed directly,
      // not through the privileges object, so the privileges match the accepted state again.
      Privileges.Initialize(data.FlagBerechtigung, data.FlagBerechtigung2, data.FlagBerechtigung3);
      // Runs after the privileges are reinitialised, so the accepted state already has privileges
      // that agree with the stored flags.
      base.AcceptChanges();
    }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
      // This is the same format as DisplayName. A null or empty FirstName gives only the last name.
      if (!string.IsNullOrEmpty(FirstName))
      {
        return $"{LastName}, {FirstName}";
      }
      return LastName;
    }

    public string GetMyNumber(EmployeeNumberDetailsData employeeNumberDetails, PrimeSettingsData settings) => data.GetMyNumber(employeeNumberDetails, settings);

    #endregion

    #region Private Methods

    /// <summary>
    /// Keeps the three stored permission flag fields in step with the privileges object. Any change
    /// made through a privilege property reaches the record only through this handler. It copies
    /// all three values every time, so the record always holds a complete, matching set. Listeners
    /// get one "Privileges" notification, not a notification per privilege.
    /// </summary>
    private void PrivilegesChanged(object sender, EventArgs e)
    {
      data.FlagBerechtigung = privileges.Value;
      data.FlagBerechtigung2 = privileges.ValueEx;
      data.FlagBerechtigung3 = privileges.ValueEx2;
      SetPropertyChanged("Privileges");
    }

    #endregion

    #region IUpdatable<Employee> Members

    /// <summary>
    /// Updates the current instance with the specified new item.
    /// </summary>
    /// <param name="newItem">The new item.</param>
    public void Update(Employee newItem)
    {
      data.Update(newItem.InternalData);
      privileges.Initialize(data.FlagBerechtigung, data.FlagBerechtigung2, data.FlagBerechtigung3);
    }

    /// <summary>
    /// Returns a value indicating whether this instance equals a specified object.
    /// </summary>
    /// <param name="newItem"> An object to compare with this instance.</param>
    /// <returns>
    /// 	<c>true</c> if <paramref id="newItem"/> equals the type and value of this instance; otherwise, <c>false</c>.
    /// </returns>
    public bool Equals(Employee newItem) => data.Equals(newItem.InternalData);

    #endregion

    public bool UpdateNumber(EmployeeNumberDetailsData employeeNumberDetailsData, PrimeSettingsData settings)
    {
      var employeeData = InternalData;
      bool hasChanged = employeeData.UpdateNumber(employeeNumberDetailsData, settings);
      // Puts the result of UpdateNumber back into the data field. The return value reports whether
      // the number actually changed. No property change notification is raised here.
      data = employeeData;
      return hasChanged;
    }

    /// <summary>
    /// The clone wraps a copy of the record, so it builds its own privileges from the copied flags.
    /// Edits to the clone's privileges do not reach this instance.
    /// </summary>
    public Employee Clone() => new Employee((EmployeeData)data.Clone());

    public void Deserialize(BinaryReader b)
    {
      // This entity does not support binary serialization. Both members of IBinarySerializable
      // throw when called.
      throw new NotSupportedException();
    }

    public void Serialize(BinaryWriter writer)
    {
      throw new NotSupportedException();
    }
  }
}
