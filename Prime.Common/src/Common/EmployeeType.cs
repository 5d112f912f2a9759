namespace Prime.Common
{
    /// <summary>
    /// Values of EmployeeData.EmployeeType: the employee dialog's three choices. 0 and 1 are the
    /// "Intern" and "Extern" of PrimeEnums; external employees go to the bottom of assignments.
    /// </summary>
    public enum EmployeeType
    {
        RegularEmployee = 0,
        ExternalEmployee = 1,
        SupportEmployee = 2
    }
}
