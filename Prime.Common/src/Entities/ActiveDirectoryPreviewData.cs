/*
 * Holds one row of employee field values as strings keyed by field name, compares them with an
 * existing Employee, and writes the differing ones into it. Values arrive through Apply by key and
 * can be read back through Get with the same keys. Apply ignores unknown keys, and Get returns an
 * empty string for them. ColumnHasChanged compares one key against the Employee property, parsing
 * date and integer fields first; UpdateChangeState folds it over a field list into the private
 * hasChanges flag that ChangeType reports. ApplyChanges then walks the same list and calls
 * ApplyValue for each key that is new or changed. Employee must be set before UpdateChangeState,
 * because with no Employee every column counts as unchanged.
 */
using Prime.Controller;
using System;
using System.ComponentModel;

namespace Prime.Entities
{
    /// <summary>
    /// The constructor sets every string property except DepartmentId to an empty string, so Get
    /// returns non-null for those unless a caller assigns null.
    /// </summary>
    public class ActiveDirectoryPreviewData
    {
        /// <summary>
        /// Set to true by any DepartmentId assignment, including Apply with that key, and
        /// recomputed from scratch by UpdateChangeState. ChangeType reads it only when EmployeeId
        /// has a value.
        /// </summary>
        private bool hasChanges;

        /// <summary>
        /// Compared against the employee's InternalData.ActiveDirectoryId and written to its
        /// ActiveDirectoryId property by ApplyValue.
        /// </summary>
        public string MappingId { get; set; }
        /// <summary>
        /// Not initialised by the constructor, so it stays null until assigned; ColumnHasChanged
        /// treats that null as a change.
        /// </summary>
        private string departmentId;
        /// <summary>
        /// The setter raises hasChanges even when the value is unchanged: assigning "5" over "5"
        /// still sets the flag to true.
        /// </summary>
        public string DepartmentId
        {
            get
            {
                return departmentId;
            }
            set
            {
                departmentId = value;
                hasChanges = true;
            }
        }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Number { get; set; }
        public string ShortCode { get; set; }
        /// <summary>
        /// Kept as text; ColumnHasChanged and ApplyValue read only "1" or "true" in any letter case
        /// as active.
        /// </summary>
        public string Active { get; set; }
        public string PositionShortCode { get; set; }

        public string Street { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }

        public string Phone { get; set; }
        public string Email { get; set; }
        public string FreeField1 { get; set; }
        public string FreeField2 { get; set; }
        public string FreeField3 { get; set; }
        public string FreeField4 { get; set; }
        public string FreeField5 { get; set; }
        /// <summary>
        /// Contract, ContractStart, ContractEnd, Note, the salary, cost, price, per-week and
        /// entitlement fields, and DefaultActivity are only stored and read back through Apply and
        /// Get. ColumnHasChanged reports them as unchanged, and ApplyValue has no case for them.
        /// </summary>
        public string Contract { get; set; }
        public string ContractStart { get; set; }
        public string ContractEnd { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// The four responsible fields hold integer text; ColumnHasChanged and ApplyValue parse
        /// them with int.TryParse and treat empty or unparsable text as no value.
        /// </summary>
        public string AbsenceResponsible1 { get; set; }
        public string AbsenceResponsible2 { get; set; }
        public string FinishResponsible1 { get; set; }
        public string FinishResponsible2 { get; set; }
        public string FixedSalery { get; set; }
        public string GrossSaleryEmployer { get; set; }
        public string GrossSaleryEmployee { get; set; }
        public string Costs1 { get; set; }
        public string Costs2 { get; set; }
        public string Prices1 { get; set; }
        public string Prices2 { get; set; }
        public string HoursPerWeek { get; set; }
        public string DaysPerWeek { get; set; }
        public string VacationEntitlement { get; set; }
        public string EducationEntitlement { get; set; }
        /// <summary>
        /// TimeRecordsStart and VacationStart hold date text that is parsed with DateTime.TryParse
        /// under the current culture before any comparison or write.
        /// </summary>
        public string TimeRecordsStart { get; set; }
        public string DefaultActivity { get; set; }
        public string VacationStart { get; set; }

        /// <summary>
        /// Only its presence matters here: with no value, ChangeType reports the "Neu" literal
        /// regardless of hasChanges or Employee.
        /// </summary>
        public int? EmployeeId { get; set; }

        /// <summary>
        /// Starting from empty strings keeps the ToLower calls on Active and the later string
        /// comparisons away from null in a fresh instance.
        /// </summary>
        public ActiveDirectoryPreviewData()
        {
            MappingId = string.Empty;
            UserName = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            Number = string.Empty;
            ShortCode = string.Empty;
            Active = string.Empty;
            PositionShortCode = string.Empty;

            Street = string.Empty;
            PostCode = string.Empty;
            City = string.Empty;

            Phone = string.Empty;
            Email = string.Empty;
            FreeField1 = string.Empty;
            FreeField2 = string.Empty;
            FreeField3 = string.Empty;
            FreeField4 = string.Empty;
            FreeField5 = string.Empty;
            Contract = string.Empty;
            ContractStart = string.Empty;
            ContractEnd = string.Empty;
            Note = string.Empty;
            AbsenceResponsible1 = string.Empty;
            AbsenceResponsible2 = string.Empty;
            FinishResponsible1 = string.Empty;
            FinishResponsible2 = string.Empty;
            FixedSalery = string.Empty;
            GrossSaleryEmployer = string.Empty;
            GrossSaleryEmployee = string.Empty;
            Costs1 = string.Empty;
            Costs2 = string.Empty;
            Prices1 = string.Empty;
            Prices2 = string.Empty;
            HoursPerWeek = string.Empty;
            DaysPerWeek = string.Empty;
            VacationEntitlement = string.Empty;
            EducationEntitlement = string.Empty;
            TimeRecordsStart = string.Empty;
            DefaultActivity = string.Empty;
            VacationStart = string.Empty;
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive key and stores val.ToString(). A null val throws
        /// NullReferenceException for any matching key, while unknown keys, including EmployeeId,
        /// Employee and DoSync, are ignored without error.
        /// </summary>
        public void Apply(string key, object val)
        {
            switch (key)
            {
                case "MappingId":
                    MappingId = val.ToString();
                    break;
                case "DepartmentId":
                    // Goes through the property setter, so this key also sets hasChanges as a side
                    // effect.
                    DepartmentId = val.ToString();
                    break;
                case "UserName":
                    UserName = val.ToString();
                    break;
                case "FirstName":
                    FirstName = val.ToString();
                    break;
                case "LastName":
                    LastName = val.ToString();
                    break;
                case "Number":
                    Number = val.ToString();
                    break;
                case "ShortCode":
                    ShortCode = val.ToString();
                    break;
                case "Active":
                    Active = val.ToString();
                    break;
                case "PositionShortCode":
                    PositionShortCode = val.ToString();
                    break;
                case "Street":
                    Street = val.ToString();
                    break;
                case "PostCode":
                    PostCode = val.ToString();
                    break;
                case "City":
                    City = val.ToString();
                    break;
                case "Phone":
                    Phone = val.ToString();
                    break;
                case "Email":
                    Email = val.ToString();
                    break;
                case "FreeField1":
                    FreeField1 = val.ToString();
                    break;
                case "FreeField2":
                    FreeField2 = val.ToString();
                    break;
                case "FreeField3":
                    FreeField3 = val.ToString();
                    break;
                case "FreeField4":
                    FreeField4 = val.ToString();
                    break;
                case "FreeField5":
                    FreeField5 = val.ToString();
                    break;
                case "Contract":
                    Contract = val.ToString();
                    break;
                case "ContractStart":
                    ContractStart = val.ToString();
                    break;
                case "ContractEnd":
                    ContractEnd = val.ToString();
                    break;
                case "Note":
                    Note = val.ToString();
                    break;
                case "AbsenceResponsible1":
                    AbsenceResponsible1 = val.ToString();
                    break;
                case "AbsenceResponsible2":
                    AbsenceResponsible2 = val.ToString();
                    break;
                case "FinishResponsible1":
                    FinishResponsible1 = val.ToString();
                    break;
                case "FinishResponsible2":
                    FinishResponsible2 = val.ToString();
                    break;
                case "FixedSalery":
                    FixedSalery = val.ToString();
                    break;
                case "GrossSaleryEmployer":
                    GrossSaleryEmployer = val.ToString();
                    break;
                case "GrossSaleryEmployee":
                    GrossSaleryEmployee = val.ToString();
                    break;
                case "Costs1":
                    Costs1 = val.ToString();
                    break;
                case "Costs2":
                    Costs2 = val.ToString();
                    break;
                case "Prices1":
                    Prices1 = val.ToString();
                    break;
                case "Prices2":
                    Prices2 = val.ToString();
                    break;
                case "HoursPerWeek":
                    HoursPerWeek = val.ToString();
                    break;
                case "DaysPerWeek":
                    DaysPerWeek = val.ToString();
                    break;
                case "VacationEntitlement":
                    VacationEntitlement = val.ToString();
                    break;
                case "EducationEntitlement":
                    EducationEntitlement = val.ToString();
                    break;
                case "TimeRecordsStart":
                    TimeRecordsStart = val.ToString();
                    break;
                case "DefaultActivity":
                    DefaultActivity = val.ToString();
                    break;
                case "VacationStart":
                    VacationStart = val.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns "Neu" when EmployeeId is null, "Änderung" when it has a value and hasChanges is
        /// set, and otherwise an empty string. ApplyChanges tests for the "Neu" literal, so both
        /// places must use the same text.
        /// </summary>
        public string ChangeType
        {
            get
            {
                if (EmployeeId.HasValue)
                {
                    if (hasChanges)
                    {
                        return "Änderung";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return "Neu";
                }
            }
        }

        /// <summary>
        /// Accepts the same key set as Apply. An unknown key returns an empty string, but
        /// "DepartmentId" returns null when it was never assigned.
        /// </summary>
        public string Get(string key)
        {
            switch (key)
            {
                case "MappingId":
                    return MappingId;
                case "DepartmentId":
                    return DepartmentId;
                case "UserName":
                    return UserName;
                case "FirstName":
                    return FirstName;
                case "LastName":
                    return LastName;
                case "Number":
                    return Number;
                case "ShortCode":
                    return ShortCode;
                case "Active":
                    return Active;
                case "PositionShortCode":
                    return PositionShortCode;
                case "Street":
                    return Street;
                case "PostCode":
                    return PostCode;
                case "City":
                    return City;
                case "Phone":
                    return Phone;
                case "Email":
                    return Email;
                case "FreeField1":
                    return FreeField1;
                case "FreeField2":
                    return FreeField2;
                case "FreeField3":
                    return FreeField3;
                case "FreeField4":
                    return FreeField4;
                case "FreeField5":
                    return FreeField5;
                case "Contract":
                    return Contract;
                case "ContractStart":
                    return ContractStart;
                case "ContractEnd":
                    return ContractEnd;
                case "Note":
                    return Note;
                case "AbsenceResponsible1":
                    return AbsenceResponsible1;
                case "AbsenceResponsible2":
                    return AbsenceResponsible2;
                case "FinishResponsible1":
                    return FinishResponsible1;
                case "FinishResponsible2":
                    return FinishResponsible2;
                case "FixedSalery":
                    return FixedSalery;
                case "GrossSaleryEmployer":
                    return GrossSaleryEmployer;
                case "GrossSaleryEmployee":
                    return GrossSaleryEmployee;
                case "Costs1":
                    return Costs1;
                case "Costs2":
                    return Costs2;
                case "Prices1":
                    return Prices1;
                case "Prices2":
                    return Prices2;
                case "HoursPerWeek":
                    return HoursPerWeek;
                case "DaysPerWeek":
                    return DaysPerWeek;
                case "VacationEntitlement":
                    return VacationEntitlement;
                case "EducationEntitlement":
                    return EducationEntitlement;
                case "TimeRecordsStart":
                    return TimeRecordsStart;
                case "DefaultActivity":
                    return DefaultActivity;
                case "VacationStart":
                    return VacationStart;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The record that ColumnHasChanged compares against; ApplyChanges writes to
        /// controller.Employee instead.
        /// </summary>
        public Employee Employee { get; set; }
        public bool DoSync { get; set; }

        /// <summary>
        /// Text fields use ordinal string inequality, so differences in case or whitespace count as
        /// changes, and so does null on one side against an empty string on the other.
        /// </summary>
        public bool ColumnHasChanged(string key)
        {
            // With no loaded employee nothing counts as changed, which also leaves hasChanges
            // false after UpdateChangeState.
            if (this.Employee == null)
                return false;

            switch (key)
            {
                case "MappingId":
                    // Reads through InternalData here, whereas ApplyValue writes the
                    // ActiveDirectoryId property of the employee.
                    return MappingId != this.Employee.InternalData.ActiveDirectoryId;
                case "UserName":
                    return UserName != this.Employee.UserName;
                case "FirstName":
                    return FirstName != this.Employee.FirstName;
                case "LastName":
                    return LastName != this.Employee.LastName;
                case "Number":
                    return Number != this.Employee.Number;
                case "ShortCode":
                    return ShortCode != this.Employee.UserToken;
                case "Active":
                    // Text counts as active only when it is "1" or "true" in any letter case;
                    // "yes", "0" or an empty string all give false. For example, "TRUE" against an
                    // inactive employee reports a change.
                    bool active = Active == "1" || Active.ToLower() == "true";
                    return active != this.Employee.IsActive;
                case "PositionShortCode":
                    return PositionShortCode != this.Employee.PositionToken;
                case "Street":
                    return Street != this.Employee.AddressStreet;
                case "PostCode":
                    return PostCode != this.Employee.AddressZipCode;
                case "City":
                    return City != this.Employee.AddressCity;
                case "Phone":
                    return Phone != this.Employee.Phone;
                case "Email":
                    return Email != this.Employee.EmailAddress;
                case "FreeField1":
                    return FreeField1 != this.Employee.FreeField1;
                case "FreeField2":
                    return FreeField2 != this.Employee.FreeField2;
                case "FreeField3":
                    return FreeField3 != this.Employee.FreeField3;
                case "FreeField4":
                    return FreeField4 != this.Employee.FreeField4;
                case "FreeField5":
                    return FreeField5 != this.Employee.FreeField5;
                case "TimeRecordsStart":
                    // Empty or unparsable text is read as no date, so it reports a change only
                    // when the employee has a date. A parsed date differs when the employee has
                    // none or holds another value.
                    DateTime? timeRecordsStart = null;
                    if (!string.IsNullOrEmpty(TimeRecordsStart))
                    {
                        if (DateTime.TryParse(TimeRecordsStart, out DateTime temp))
                        {
                            timeRecordsStart = temp;
                            if (this.Employee.TimeRecordsStart.HasValue)
                            {
                                // DateTime inequality compares ticks and ignores Kind, so parsed
                                // text with a time part differs from a stored date at midnight.
                                return timeRecordsStart.Value != this.Employee.TimeRecordsStart.Value;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            // Unparsable text is treated like empty text, which matches ApplyValue
                            // writing null for it.
                            return this.Employee.TimeRecordsStart.HasValue;
                        }
                    }
                    else
                    {
                        return this.Employee.TimeRecordsStart.HasValue;
                    }
                // Same rule as TimeRecordsStart, applied against Employee.VacationStart.
                case "VacationStart":
                    DateTime? vacationStart = null;
                    if (!string.IsNullOrEmpty(VacationStart))
                    {
                        if (DateTime.TryParse(VacationStart, out DateTime temp))
                        {
                            vacationStart = temp;
                            if (this.Employee.VacationStart.HasValue)
                            {
                                return vacationStart.Value != this.Employee.VacationStart.Value;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return this.Employee.VacationStart.HasValue;
                        }
                    }
                    else
                    {
                        return this.Employee.VacationStart.HasValue;
                    }
                // Unlike the other parsed fields, null, empty or non-numeric text always reports a
                // change here. A parsed number is compared with the employee's DepartmentId, so
                // "7" against a department of 7 gives false.
                case "DepartmentId":
                    int? departmentID = null;
                    if (!string.IsNullOrEmpty(DepartmentId))
                    {
                        if (int.TryParse(DepartmentId, out int temp))
                        {
                            departmentID = temp;
                            return departmentID != this.Employee.DepartmentId;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                // Empty or non-numeric text is read as no responsible employee. For example, "abc"
                // reports a change only if ResponsibleEmployeeForAbsence is set, while "12"
                // reports one when that field is unset or holds another number. ApplyValue writes
                // null for the same text.
                case "AbsenceResponsible1":
                    int? absenceResponsible = null;
                    if (!string.IsNullOrEmpty(AbsenceResponsible1))
                    {
                        if (int.TryParse(AbsenceResponsible1, out int temp))
                        {
                            absenceResponsible = temp;
                            if (this.Employee.ResponsibleEmployeeForAbsence.HasValue)
                            {
                                return absenceResponsible != this.Employee.ResponsibleEmployeeForAbsence.Value;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return this.Employee.ResponsibleEmployeeForAbsence.HasValue;
                        }
                    }
                    else
                    {
                        return this.Employee.ResponsibleEmployeeForAbsence.HasValue;
                    }
                // Same pattern, applied against ResponsibleEmployeeForAbsenceDeputy.
                case "AbsenceResponsible2":
                    int? absenceResponsible2 = null;
                    if (!string.IsNullOrEmpty(AbsenceResponsible2))
                    {
                        if (int.TryParse(AbsenceResponsible2, out int temp))
                        {
                            absenceResponsible2 = temp;
                            if (this.Employee.ResponsibleEmployeeForAbsenceDeputy.HasValue)
                            {
                                return absenceResponsible2 != this.Employee.ResponsibleEmployeeForAbsenceDeputy.Value;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return this.Employee.ResponsibleEmployeeForAbsenceDeputy.HasValue;
                        }
                    }
                    else
                    {
                        return this.Employee.ResponsibleEmployeeForAbsenceDeputy.HasValue;
                    }
                // Same pattern, applied against FinishResponsible1Id.
                case "FinishResponsible1":
                    int? finishResponsible1 = null;
                    if (!string.IsNullOrEmpty(FinishResponsible1))
                    {
                        if (int.TryParse(FinishResponsible1, out int temp))
                        {
                            finishResponsible1 = temp;
                            if (this.Employee.FinishResponsible1Id.HasValue)
                            {
                                return finishResponsible1 != this.Employee.FinishResponsible1Id.Value;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return this.Employee.FinishResponsible1Id.HasValue;
                        }
                    }
                    else
                    {
                        return this.Employee.FinishResponsible1Id.HasValue;
                    }
                // Same pattern, applied against FinishResponsible2Id.
                case "FinishResponsible2":
                    int? finishResponsible2 = null;
                    if (!string.IsNullOrEmpty(FinishResponsible2))
                    {
                        if (int.TryParse(FinishResponsible2, out int temp))
                        {
                            finishResponsible2 = temp;
                            if (this.Employee.FinishResponsible2Id.HasValue)
                            {
                                return finishResponsible2 != this.Employee.FinishResponsible2Id.Value;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return this.Employee.FinishResponsible2Id.HasValue;
                        }
                    }
                    else
                    {
                        return this.Employee.FinishResponsible2Id.HasValue;
                    }
                // Covers every key without a comparison, so those keys always report false and
                // ApplyChanges skips them for existing employees.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Delegates to the Employee overload using controller.Employee; a null controller throws
        /// before anything is written.
        /// </summary>
        public bool ApplyValue(string key, EmployeeController controller)
        {
            return ApplyValue(key, controller.Employee);
        }
        /// <summary>
        /// Writes the stored text for one key into employee, parsing date and integer fields first.
        /// Unknown keys, and stored keys such as Contract or Note, leave the employee untouched.
        /// The result is false on every path.
        /// </summary>
        public bool ApplyValue(string key, Employee employee)
        {
            switch (key)
            {
                case "MappingId":
                    // Writes the property, while ColumnHasChanged reads
                    // InternalData.ActiveDirectoryId.
                    employee.ActiveDirectoryId = MappingId;
                    break;
                case "UserName":
                    employee.UserName = this.UserName;
                    break;
                case "FirstName":
                    employee.FirstName = this.FirstName;
                    break;
                case "LastName":
                    employee.LastName = this.LastName;
                    break;
                case "Number":
                    employee.Number = this.Number;
                    break;
                case "ShortCode":
                    employee.UserToken = this.ShortCode;
                    break;
                case "Active":
                    // Uses the same "1"/"true" rule as ColumnHasChanged. Unlike the other keys,
                    // this one writes through InternalData and then calls MarkAsChanged on the
                    // employee.
                    employee.InternalData.IsAktiv = Active == "1" || Active.ToLower() == "true";
                    employee.MarkAsChanged();
                    break;
                case "PositionShortCode":
                    employee.PositionToken = this.PositionShortCode;
                    break;
                case "Street":
                    employee.AddressStreet = this.Street;
                    break;
                case "PostCode":
                    employee.AddressZipCode = this.PostCode;
                    break;
                case "City":
                    employee.AddressCity = this.City;
                    break;
                case "Phone":
                    employee.Phone = this.Phone;
                    break;
                case "Email":
                    employee.EmailAddress = this.Email;
                    break;
                case "FreeField1":
                    employee.FreeField1 = this.FreeField1;
                    break;
                case "FreeField2":
                    employee.FreeField2 = this.FreeField2;
                    break;
                case "FreeField3":
                    employee.FreeField3 = this.FreeField3;
                    break;
                case "FreeField4":
                    employee.FreeField4 = this.FreeField4;
                    break;
                case "FreeField5":
                    employee.FreeField5 = this.FreeField5;
                    break;
                case "TimeRecordsStart":
                    // Empty or unparsable text clears the employee's date to null instead of
                    // keeping the old value.
                    if (!string.IsNullOrEmpty(TimeRecordsStart))
                    {
                        if (DateTime.TryParse(TimeRecordsStart, out DateTime temp))
                        {
                            employee.TimeRecordsStart = temp;
                        }
                        else
                        {
                            employee.TimeRecordsStart = null;
                        }
                    }
                    else
                    {
                        employee.TimeRecordsStart = null;
                    }
                    break;
                case "VacationStart":
                    // Same clearing rule as TimeRecordsStart, applied to VacationStart.
                    if (!string.IsNullOrEmpty(VacationStart))
                    {
                        if (DateTime.TryParse(VacationStart, out DateTime temp))
                        {
                            employee.VacationStart = temp;
                        }
                        else
                        {
                            employee.VacationStart = null;
                        }
                    }
                    else
                    {
                        employee.VacationStart = null;
                    }
                    break;
                case "DepartmentId":
                    // Empty or non-numeric text leaves the employee's DepartmentId as it was; only
                    // a parsed integer is written.
                    if (!string.IsNullOrEmpty(DepartmentId))
                    {
                        if (int.TryParse(DepartmentId, out int temp))
                        {
                            employee.DepartmentId = temp;
                        }
                    }
                    break;
                case "AbsenceResponsible1":
                    // Like the other responsible fields, empty or non-numeric text clears the
                    // reference to null, and a parsed integer replaces it.
                    if (!string.IsNullOrEmpty(AbsenceResponsible1))
                    {
                        if (int.TryParse(AbsenceResponsible1, out int temp))
                        {
                            employee.ResponsibleEmployeeForAbsence = temp;
                        }
                        else
                        {
                            employee.ResponsibleEmployeeForAbsence = null;
                        }
                    }
                    else
                    {
                        employee.ResponsibleEmployeeForAbsence = null;
                    }
                    break;
                case "AbsenceResponsible2":
                    if (!string.IsNullOrEmpty(AbsenceResponsible2))
                    {
                        if (int.TryParse(AbsenceResponsible2, out int temp))
                        {
                            employee.ResponsibleEmployeeForAbsenceDeputy = temp;
                        }
                        else
                        {
                            employee.ResponsibleEmployeeForAbsenceDeputy = null;
                        }
                    }
                    else
                    {
                        employee.ResponsibleEmployeeForAbsenceDeputy = null;
                    }
                    break;
                case "FinishResponsible1":
                    if (!string.IsNullOrEmpty(FinishResponsible1))
                    {
                        if (int.TryParse(FinishResponsible1, out int temp))
                        {
                            employee.FinishResponsible1Id = temp;
                        }
                        else
                        {
                            employee.FinishResponsible1Id = null;
                        }
                    }
                    else
                    {
                        employee.FinishResponsible1Id = null;
                    }
                    break;
                case "FinishResponsible2":
                    if (!string.IsNullOrEmpty(FinishResponsible2))
                    {
                        if (int.TryParse(FinishResponsible2, out int temp))
                        {
                            employee.FinishResponsible2Id = temp;
                        }
                        else
                        {
                            employee.FinishResponsible2Id = null;
                        }
                    }
                    else
                    {
                        employee.FinishResponsible2Id = null;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Recomputes hasChanges as the OR of ColumnHasChanged over every key in the list, checking
        /// all keys without stopping early. With Employee null or an empty list the flag ends
        /// false, so ChangeType is empty for an existing employee.
        /// </summary>
        public void UpdateChangeState(BindingList<ActiveDirectoryEmployeeMappingData> employeeFields)
        {
            // Reset first so that a flag raised by an earlier DepartmentId assignment does not
            // survive the recomputation.
            hasChanges = false;

            foreach (var item in employeeFields)
            {
                if (ColumnHasChanged(item.Key))
                {
                    hasChanges = true;
                }
            }
        }

        /// <summary>
        /// For a row whose ChangeType is "Neu", every listed key is written; otherwise only the
        /// keys that ColumnHasChanged reports. Detection reads the Employee property, while writes
        /// go to controller.Employee.
        /// </summary>
        public void ApplyChanges(BindingList<ActiveDirectoryEmployeeMappingData> employeeFields, EmployeeController controller)
        {
            foreach (var item in employeeFields)
            {
                // ChangeType is evaluated again for each key. ApplyValue changes neither
                // EmployeeId nor hasChanges, so the result stays the same for the whole loop.
                if (this.ChangeType == "Neu" || this.ColumnHasChanged(item.Key))
                {
                    this.ApplyValue(item.Key, controller);
                }
            }
        }
    }
}
