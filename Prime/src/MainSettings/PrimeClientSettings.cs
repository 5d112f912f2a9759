/*
 * Single shared source of feature and permission flags, each computed on every read from
 * CacheManager's cached system settings and the current user's info and privileges. Nothing is
 * stored here, so changes in the cache show up on the next read. Most report flags require
 * CanSeeReports in addition to a specific user right.
 */
using Prime.Client.Caching;

namespace Prime.Client.MainSettings {
    public class PrimeClientSettings {
        #region Singleton
        public static readonly PrimeClientSettings Instance = new PrimeClientSettings();
        #endregion Singleton

        #region "Prime"
        public bool UseInternalProjects => CacheManager.Instance.PrimeSettings.WithIntern;
        public bool UseProducts => CacheManager.Instance.PrimeSettings.WithProducts;
        public bool UseCategories => CacheManager.Instance.PrimeSettings.WithCategories;
        public decimal HoursPerDay => CacheManager.Instance.PrimeSettings.HoursPerDay;

        #endregion Prime

        /// <summary>
        /// Team bearbeiten: lässt den Mitarbeiter an der Spitze wechseln
        /// </summary>
        public bool CanEditTeams => CacheManager.Instance.UserInfo.CanEditTeams;
        #region Berichtsrechte

        /// <summary>
        /// Administrators never get report access, whatever their Reports privilege, and this
        /// blocks every flag built on it.
        /// </summary>
        public bool CanSeeReports {
            get {
                return (CacheManager.Instance.UserInfo.Privileges.Reports) && (!CacheManager.Instance.UserInfo.IsAdmin);
            }
        }
        /// <summary>
        /// Depends only on the system setting, not on user rights or CanSeeReports.
        /// </summary>
        public bool CanSeePayScales => CacheManager.Instance.PrimeSettings.EntryTariff;

        public bool CanSeeTimeRecordReport => CanSeeReports && CacheManager.Instance.UserInfo.CanSeeBookingReport;
        public bool CanSeeEmployeeReport => CanSeeReports && CacheManager.Instance.UserInfo.CanSeeEmployeeReport;
        public bool CanSeeProjectReport => CanSeeReports && CacheManager.Instance.UserInfo.CanSeeProjectReport;
        public bool CanSeeAbsenceRecordReport => CanSeeReports && CacheManager.Instance.UserInfo.CanSeeAbsenceReport;
        /// <summary>
        /// Needs the report gate, the accounting system setting and the user's accounting right.
        /// Example: a non-admin with Reports and the user flag still gets false when UseAccounting
        /// is off.
        /// </summary>
        public bool CanEditAccounting => CanSeeAccounting && CacheManager.Instance.UserInfo.CanSeeAccounting;
        public bool CanSeeAccounting => CanSeeReports && CacheManager.Instance.PrimeSettings.UseAccounting;
        /// <summary>
        /// Unlike the report flags, assignments do not depend on CanSeeReports.
        /// </summary>
        public bool CanSeeAssignments => CacheManager.Instance.UserInfo.CanSeeAssignments;
        public bool CanSeeOrganizationRecordReport => CanSeeReports && CacheManager.Instance.UserInfo.CanSeeOrganisationReport;
        public bool CanSeePlanReport => CanSeeReports && CacheManager.Instance.UserInfo.CanSeePlanReport;
        public bool CanSeeRessourceReport => CanSeeReports && CacheManager.Instance.UserInfo.CanSeeResourceReport;
        public bool CanSeeTimeRecordSummaryReport => CanSeeReports && CacheManager.Instance.UserInfo.CanSeeBookingOverView;
        #endregion Berichtsrechte

        public bool CanEditCustomerStructure => CacheManager.Instance.UserInfo.Privileges.EditCustomers && CacheManager.Instance.UserInfo.Privileges.CreateCustomers;
        public bool CanEditProjectStructure => CacheManager.Instance.UserInfo.Privileges.EditProjects && CacheManager.Instance.UserInfo.Privileges.CreateProjects;
        public bool UseTravelCostsExport => CacheManager.Instance.PrimeSettings.ModuleTravelCosts && CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport;
        /// <summary>
        /// When HoursDuty is off, the employee edit right suffices; when it is on, the accountancy
        /// edit right is also needed.
        /// </summary>
        public bool CanCreateNewEmployees => CacheManager.Instance.UserInfo.Privileges.EditEmployees && (CacheManager.Instance.PrimeSettings.HoursDuty == false || CacheManager.Instance.UserInfo.Privileges.EditEmployeeAccountancy);

        public bool CanEditCategoryStructure => CacheManager.Instance.UserInfo.Privileges.EditCategories && CacheManager.Instance.PrimeSettings.WithCategories;
        public bool UseRedMine => CacheManager.Instance.PrimeSettings.ModuleRedMine && CacheManager.Instance.UserInfo.Privileges.RedmineSync;
        public bool UseBlueAnt => CacheManager.Instance.PrimeSettings.ModuleBlueAnt && CacheManager.Instance.UserInfo.Privileges.BlueAnt;
        public bool UseActiveDirectory => CacheManager.Instance.PrimeSettings.UseActiveDirectorySync && CacheManager.Instance.UserInfo.ActiveDirectorySync;
        public bool UsePrimavera => CacheManager.Instance.PrimeSettings.ModulePrimavera && CacheManager.Instance.UserInfo.Privileges.PrimaveraSync;
        public bool UseTravelCostsSettings => CacheManager.Instance.PrimeSettings.ModuleTravelCosts && CacheManager.Instance.UserInfo.CanEditTravelSettings;
        /// <summary>
        /// Needs the resource planning module plus at least one of the booking and reservation
        /// creation rights.
        /// </summary>
        public bool UseResources => CacheManager.Instance.PrimeSettings.ModuleResourcePlanning && (
                CacheManager.Instance.UserInfo.Privileges.CreateResourceBookings || CacheManager.Instance.UserInfo.Privileges.CreateResourceReservations
            );
        public bool UseNavision {
            get {
                if (CacheManager.Instance.UserInfo.Privileges.NavisionImport) {
                    // A null service id compares as false, so null, zero or a negative value all
                    // give false; only a positive id enables it.
                    int? test = CacheManager.Instance.PrimeSettings.UsedInvoiceImportService;
                    return test > 0;
                }
                return false;
            }
        }
        /// <summary>
        /// Either right alone is enough.
        /// </summary>
        public bool CanSeeOrganizationTree => CacheManager.Instance.UserInfo.Privileges.EditEmployees || CacheManager.Instance.UserInfo.Privileges.EditOrganisationTree;
    }
}
