/*
 * Shows branches in a grid page built on BaseListPage. InitializeLayout defines the columns, the
 * sort order and the row styling. SetPrivileges and ColumnPickerCheckPriviledge apply the
 * logged-in user's rights from CacheManager. GetAll and IntializeDataCache read and refresh
 * CacheManager.Instance.BranchCache as a whole, with no filtering by the item argument. When
 * App.LayoutLimited is set, the grid gets only the basic address and contact columns.
 */
using System;
using System.Collections.Generic;

namespace Prime.Client.Controls.MainForm.Pages.Organization
{
    using Prime.Client.Caching;
    using Prime.Client.Controls.ComboBox;
    using Prime.Client.Controls.MainForm.Base;
    using Prime.Common;
    using Prime.DataObjects;
    using Prime.Client.MainSettings;


    public partial class BranchListPage : BaseListPage<BranchData, BranchData, int, int>
    {
        public BranchListPage()
        {
            this.InitializeComponent();
        }

        public override void InitializeLayout()
        {
            // The base layout is applied first, and the columns below are added after it.
            base.InitializeLayout();
            this.MyGrid.AddField("IsAktiv", "Aktiv", typeof(bool), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.AddField("Bezeichnung", "Name", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            // BundeslandId is shown through a combo rather than as a plain field, and the combo's
            // style comes from the Federalstate reference cache.
            this.MyGrid.AddCombo("BundeslandId", "Bundesland", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Federalstate), null);
            this.MyGrid.AddField("Ort", "Ort", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            // PLZ is typed as a nullable int, so a branch without one is still a valid row.
            this.MyGrid.AddField("PLZ", "Plz", typeof(int?), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.AddField("Strasse", "Strasse", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.AddField("Telefon", "Telefon", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.AddField("Fax", "Fax", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);

            // In limited layout these columns are never added, so they cannot be shown at all. The
            // picker checks for Kosten and ActiveDirectoryId then have no column to act on.
            if (!App.LayoutLimited)
            {
                this.MyGrid.AddField("EMail", "EMail", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailAdmin", "EmailAdmin", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailEdit", "EmailEdit", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailMilestone", "EmailMilestone", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailTimeExceeded", "EmailTimeExceeded", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailTimeLack", "EmailTimeLack", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                // Kosten is a numeric column rather than a text field, with " €" passed as its
                // suffix. Whether it can be picked also depends on the ViewCosts privilege in
                // ColumnPickerCheckPriviledge.
                this.MyGrid.AddNumeric("Kosten", "Kosten", typeof(decimal?), 2, 5, true, " €");
                this.MyGrid.AddField("CostDescription", "KostenNotiz", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("Note", "Notiz", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("ActiveDirectoryId", "Active Directory Id", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            }

            // Rows start out sorted by Bezeichnung in ascending order.
            this.MyGrid.SetSorting("Bezeichnung", System.ComponentModel.ListSortDirection.Ascending, false);
            // The row foreground follows IsAktiv, with false as the trigger value.
            this.MyGrid.BindRowForegroundToTrigger("IsAktiv", false);
            // BranchList names this grid's column picker. The other pages in this document use
            // DepartmentList and ActivityList.
            this.MyGrid.PickerName = "BranchList";
        }

        /// <summary>
        /// Template editing rights come from the user's organisation-template flags. The department
        /// and assignment pages use the same two flags.
        /// </summary>
        protected override void SetPrivileges()
        {
            MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminOrganisationTemplates;
            MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminOrganisationTemplates;
        }

        /// <summary>
        /// Decides, per column key, whether the column picker may offer that column.
        /// ActiveDirectoryId needs both the client setting UseActiveDirectory and the user's
        /// ActiveDirectorySync. Kosten needs Privileges.ViewCosts. Any other key, including an
        /// unknown one, is allowed. The keys must match the first argument given to AddField or
        /// AddNumeric.
        /// </summary>
        protected override bool ColumnPickerCheckPriviledge(String columnKey)
        {
            switch (columnKey)
            {
                case "ActiveDirectoryId":
                    return PrimeClientSettings.Instance.UseActiveDirectory && CacheManager.Instance.UserInfo.ActiveDirectorySync;
                case "Kosten":
                    return CacheManager.Instance.UserInfo.Privileges.ViewCosts;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The item argument is ignored and every branch in the cache is returned. The department
        /// page, by contrast, scopes its data by GetCurrentId.
        /// </summary>
        protected override List<BranchData> GetAll(string item)
        {
            return CacheManager.Instance.BranchCache.GetAll();
        }

        /// <summary>
        /// Refreshes the whole branch cache, and item is not used.
        /// </summary>
        protected override void IntializeDataCache(string item)
        {
            CacheManager.Instance.BranchCache.Refresh();
        }
    }
}
