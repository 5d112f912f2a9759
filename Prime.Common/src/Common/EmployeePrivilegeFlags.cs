using System;

namespace Prime.Common
{
    /// <summary>
    ///     Liste der möglichen Berechtigungen eines Mitarbeiters
    /// </summary>
    [Flags]
    public enum EmployeePrivilegeFlags
    {
        /// <summary>
        ///     keine Berechtigungen
        /// </summary>
        None = 0x0,

        /// <summary>
        ///     Zugriff auf Amin
        /// </summary>
        UseAdmin = 0x1,

        /// <summary>
        ///     kann die Projekte verändern
        /// </summary>
        EditProjects = 0x2,

        /// <summary>
        ///     kann die Kunden editiern
        /// </summary>
        EditCustomers = 0x4,

        /// <summary>
        ///     kann die Organisation(Abteilungen etc.) editieren
        /// </summary>
        EditOrganisation = 0x8,

        /// <summary>
        ///     kann Mitarbeiter editieren
        /// </summary>
        EditEmployees = 0x10,

        /// <summary>
        ///     Zugriff auf SAP-Reports und BBD
        /// </summary>
        Reports = 0x20,

        /// <summary>
        ///     kann Preise sehen
        /// </summary>
        ViewPrices = 0x40,

        /// <summary>
        /// Kann Kosten sehen
        /// </summary>
        ViewCosts = 0x80,

        /// <summary>
        ///     kann Projekte anlegen
        /// </summary>
        CreateProjects = 0x100,

        /// <summary>
        ///     kann Kunden anlegen
        /// </summary>
        CreateCustomers = 0x200,

        /// <summary>
        /// Bits 0x400 to 0x2000 cover editing separate parts of an employee's data.
        /// </summary>
        EditEmployeePassword = 0x400,

        EditEmployeeAccountancy = 0x800,

        EditEmployeeTimeEntries = 0x1000,

        EditEmployeePrivileges = 0x2000,

        /// <summary>
        /// 0x4000 to 0x10000 are unused here, so a new flag must pick a free bit.
        /// </summary>
        EditSettings = 0x20000,

        /// <summary>
        ///     kann das Journal ändern
        /// </summary>
        EditTimeRecords = 0x40000,

        /// <summary>
        /// 0x80000 is skipped between EditTimeRecords and EditEmployeeTemplates.
        /// </summary>
        EditEmployeeTemplates = 0x100000,
        EditProjectTemplates = 0x200000,

        EditCategories = 0x400000, //für Kategorien

        EditAbsenceTypes = 0x800000, //für Fehlzeiten

        UnlockProjects = 0x1000000,

        /// <summary>
        /// Unlike the others, this flag takes a right away, namely web use.
        /// </summary>
        DisableWeb = 0x2000000,

        CustomerActivateTimeRecords = 0x4000000,

        ProjectActivateTimeRecords = 0x8000000,
        /// <summary>
        /// These are combined bitwise. Test with HasFlag or a mask, never with equality.
        /// </summary>
        ArchiveTimeRecords = 0x10000000,

        EditActivityTypes = 0x20000000,

        /// <summary>
        /// Sync infos towards Redmine
        /// </summary>
        RedmineSync = 0x40000000
    }
}
