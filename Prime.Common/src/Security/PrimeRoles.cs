namespace Prime.Security
{
    /// <summary>
    /// Definiert statische Variablen der Prime Rollen
    /// </summary>
    public static class PrimeRoles
    {
        
        /// <summary>
        /// Berechtigung zum Aufrufen und Verwenden des erweitertem Menü
        /// </summary>
        public const string UseAdmin = "UseAdmin";

        /// <summary>
        /// Projekte bearbeiten
        /// </summary>
        public const string EditProjects = "EditProjects";

        /// <summary>
        /// Kunden bearbeiten
        /// </summary>
        public const string EditCustomers = "EditCustomers";

        /// <summary>
        /// Alle organisatorischen Bereiche des Systems können bearbeitet werden.
        /// </summary>
        public const string EditOrganisation = "EditOrganisation";

        /// <summary>
        /// Mitarbeiter bearbeiten (anlegen, löschen, bearbeiten, generelle Daten)
        /// </summary>
        public const string EditEmployees = "EditEmployees";

        /// <summary>
        /// Erzeugung von Berichten
        /// </summary>
        public const string Reports = "Reports";

        /// <summary>
        /// Kundenpreise einsehen
        /// </summary>
        public const string ViewPrices = "ViewPrices";

        /// <summary>
        /// Kundenkosten einsehen
        /// </summary>
        public const string ViewCosts = "ViewCosts";

        /// <summary>
        /// Erstellen von Projekten
        /// </summary>
        public const string CreateProjects = "CreateProjects";

        /// <summary>
        /// Erstellen von Kunden
        /// </summary>
        public const string CreateCustomers = "CreateCustomers";

        /// <summary>
        /// Zeile "Passwort ändern" im NavigationsBaum des KernSystems wird angezeigt
        /// </summary>
        public const string EditEmployeePassword = "EditEmployeePassword";

        /// <summary>
        /// Kostenstelle und eigene Felder beim Mitarbeiter einsehbar und editierbar
        /// </summary>
        public const string EditEmployeeAccountancy = "EditEmployeeAccountancy";

        /// <summary>
        /// Die Bearbeitung von Zeiteinträge eines Mitarbeiters bei der CostRecords
        /// (obere Bereich, die Felder deaktiviert) und TimeRecords Detail Kontrolle möglich, 
        /// Löschen von Zeiteinträgen.
        /// </summary>
        public const string EditEmployeeTimeEntries = "EditEmployeeTimeEntries";

        /// <summary>
        /// Gruppen/Repräsentanzen im KernSystem anlegen, bearbeiten, löschen
        /// </summary>
        public const string EditEmployeePrivileges = "EditEmployeePrivileges";


        /// <summary>
        /// unternehmensweite Berichte erstellen
        /// </summary>
        public const string ReportsCreateGlobalViews = "ReportsCreateGlobalViews";

        /// <summary>
        /// watch here for changes on CanViewAllProjects, it seems to be in use by TravelCosts history view
        /// </summary>
        public const string ReportsAllCustomerProjects = "ReportsAllCustomerProjects";

        /// <summary>
        /// alle Mitarbeiter und nicht nur untergeordnete Mitarbeiter sehen
        /// </summary>
        public const string ReportsAllEmployees = "ReportsAllEmployees";

        /// <summary>
        /// Alle Einstellungen editierbar.
        /// </summary>
        public const string EditSettings = "EditSettings";

        /// <summary>
        /// Der Benutzer kann alle Zeiteinträge editieren. 
        /// (z.B.: Manche Zeiteinträge die von anderen erstellt wurden, können nur mit diesem Recht bearbeitet werden.)
        /// </summary>
        public const string EditTimeRecords = "EditTimeRecords";

        ///<summary>
        ///Organisations - / Projektdaten als Vorlage speichern / löschen Elemente
        ///</summary>
        public const string EditOrganisationTemplates = "EditOrganisationTemplates";

        ///<summary>
        ///Personendaten speichern / löschen Elemente
        ///</summary>
        public const string EditEmployeeTemplates = "EditEmployeeTemplates";

        ///<summary>
        ///Projektbuffet speichern / löschen Elemente
        ///</summary>
        public const string EditProjectTemplates = "EditProjectTemplates";

        /// <summary>
        /// Edit Categories (Modul Maintenance)
        /// </summary>
        public const string EditCategories = "EditCategories";

        /// <summary>
        /// Edit Absence Types (Modul Absence)
        /// </summary>
        public const string EditAbsenceTypes = "EditAbsenceTypes";

        /// <summary>
        /// Projekte entsperren
        /// </summary>
        public const string UnlockProjects = "UnlockProjects";

        /// <summary>
        /// Webzeiterfassung ist deaktiviert.
        /// </summary>
        public const string DisableWeb = "DisableWeb";

        /// <summary>
        /// Wenn der User das hat, darf er TimeRecords für Kunden nachbuchen.
        /// </summary>
        public const string CustomerActivateTimeRecords = "CustomerActivateTimeRecords";

        /// <summary>
        /// Wenn der User das hat, darf er TimeRecords für Projekte nachbuchen.
        /// </summary>
        public const string ProjectActivateTimeRecords = "ProjectActivateTimeRecords";

        /// <summary>
        /// Wenn der User das hat, bekommt er den Menüpunkt "archivieren" und "wiederherstellen" bei TimeRecords zu sehen.
        /// </summary>
        public const string ArchiveTimeRecords = "ArchiveTimeRecords";


        /// <summary>
        /// Editieren von ActivityTypen und deren Preise wenn gesetzt. including menu entries
        /// </summary>
        public const string EditActivityTypes = "EditActivityTypes";
    }
}
