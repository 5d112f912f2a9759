/*
 * Lists the departments for one current id in a grid built on BaseListPage, using the same layout,
 * privilege and cache hooks as the branch page. Unlike branches, the data is scoped: GetAll and
 * IntializeDataCache both pass GetCurrentId() to DepartmentCache. FilterField names the hidden
 * FilialeId column. The four person columns are combos styled from the Employee reference cache.
 */
namespace Prime.Client.Controls.MainForm.Pages.Organization
{
    using System;
    using System.Collections.Generic;

    using Prime.Client.Caching;
    using Prime.Client.Controls.ComboBox;
    using Prime.Client.Controls.MainForm.Base;
    using Prime.Client.MainSettings;
    using Prime.Common;
    using Prime.DataObjects;

    public partial class DepartmentListPage : BaseListPage<DepartmentData, DepartmentData, int, int>
    {
        public DepartmentListPage()
        {
            this.InitializeComponent();
        }

        public override void InitializeLayout()
        {
            base.InitializeLayout();
            // FilialeId is added as a hidden column and is the column that FilterField names.
            // ColumnPickerCheckPriviledge returns false for it, so the picker never offers it.
            this.MyGrid.AddHidden("FilialeId", "Filiale", typeof(int));
            this.MyGrid.AddField("IsAktiv", "Aktiv", typeof(bool), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.AddField("Bezeichnung", "Name", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            // Each of these four columns holds a nullable employee id, so an empty value is
            // allowed. Each is displayed through a combo styled from the Employee reference cache.
            this.MyGrid.AddCombo("ChefId", "Vorgesetzter", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee), null);
            this.MyGrid.AddCombo("StellvertreterId", "Stellvertreter", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee), null);
            this.MyGrid.AddCombo("FinishResponsible1Id", "Zust. Freigabe", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee), null);
            this.MyGrid.AddCombo("FinishResponsible2Id", "Ersatz Zust. Freigabe", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee), null);

            // Limited layout drops the email and ActiveDirectoryId columns entirely. Unlike the
            // branch page, there is no cost column here.
            if (!App.LayoutLimited)
            {
                this.MyGrid.AddField("EmailAdmin", "EmailAdmin", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailEdit", "EmailEdit", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailMilestone", "EmailMilestone", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailTimeExceeded", "EmailTimeExceeded", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("EmailTimeLack", "EmailTimeLack", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
                this.MyGrid.AddField("ActiveDirectoryId", "Active Directory Id", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            }

            this.MyGrid.SetSorting("Bezeichnung", System.ComponentModel.ListSortDirection.Ascending, false);
            this.MyGrid.BindRowForegroundToTrigger("IsAktiv", false);
            this.MyGrid.PickerName = "DepartmentList";
        }

        protected override void SetPrivileges()
        {
            MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminOrganisationTemplates;
            MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminOrganisationTemplates;
        }

        protected override bool ColumnPickerCheckPriviledge(String columnKey)
        {
            switch (columnKey)
            {
                // ActiveDirectoryId needs both the global setting and the user's sync flag, as on
                // the branch page.
                case "ActiveDirectoryId":
                    return PrimeClientSettings.Instance.UseActiveDirectory && CacheManager.Instance.UserInfo.ActiveDirectorySync;
                case "FilialeId":
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The returned name must match the hidden column added in InitializeLayout, so a rename
        /// has to change both places.
        /// </summary>
        protected override string FilterField
        {
            get
            {
                return "FilialeId";
            }
        }

        /// <summary>
        /// Returns only the cached departments for GetCurrentId(), and the item argument is unused.
        /// The result therefore depends on what the base page reports as current when this runs.
        /// </summary>
        protected override List<DepartmentData> GetAll(string item)
        {
            return CacheManager.Instance.DepartmentCache.Get1(this.GetCurrentId());
        }

        protected override void IntializeDataCache(string item)
        {
            // Refresh1 reloads only the entries for the current id, which are the same entries
            // GetAll reads. The item argument is unused.
            CacheManager.Instance.DepartmentCache.Refresh1(this.GetCurrentId(), false);
        }
    }
}
