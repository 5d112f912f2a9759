/*
 * Shows the activity-type assignments for one current id in a grid. Each
 * EmployeeActivityTypeAssignmentData is wrapped in a BindableEmployeeActivityTypeAssignmentData
 * that also carries the matching employee and activity type from the caches. IntializeDataCache
 * refreshes the activity types and the scoped assignments, GetAll reads the assignments for
 * GetCurrentId(), and GetNewDataSourceEntitiyFromEntity builds each row. Visibility of the cost,
 * price and RedMineId columns depends on user privileges and a module setting. The cost and price
 * labels follow the duration view setting.
 */
namespace Prime.Client.Controls.MainForm.Pages.Organization
{
    using System;
    using System.Collections.Generic;

    using Prime.Client.BindableData;
    using Prime.Client.Caching;
    using Prime.Client.Controls.MainForm.Base;
    using Prime.Client.MainSettings;
    using Prime.Common;
    using Prime.DataObjects;

    public partial class EmployeeActivityTypeAssignmentListPage :
        BaseListPage<BindableEmployeeActivityTypeAssignmentData, EmployeeActivityTypeAssignmentData, string, int>
    {
        public EmployeeActivityTypeAssignmentListPage()
        {
            this.InitializeComponent();
        }

        public override void InitializeLayout()
        {
            base.InitializeLayout();
            this.MyGrid.AddHidden("EmployeeId", "Employee", typeof(int));
            // OrderNumber is hidden but sortable, so it can drive the default sort set below while
            // staying off screen.
            this.MyGrid.AddSortableHidden("OrderNumber", "Position", typeof(int));
            this.MyGrid.AddField("Active", "Aktiv", typeof(bool), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.AddField("IsDefault", "Default", typeof(bool), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.AddField("Name", "Name", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.AddField("Code", "Code", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            // CostValue and PriceValue get plain labels here. AfterUpdateData later replaces them
            // with labels that carry a unit suffix.
            this.MyGrid.AddNumeric("CostValue", "Kosten", typeof(decimal), 2, 5, true, " €");
            this.MyGrid.AddNumeric("PriceValue", "Preis", typeof(decimal), 2, 5, true, " €");
            this.MyGrid.AddField("RedMineId", "RedMineId", typeof(int?), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
            this.MyGrid.SetSorting("OrderNumber", System.ComponentModel.ListSortDirection.Ascending, false);
            this.MyGrid.BindRowForegroundToTrigger("Active", false);
            // Default assignments are shown in bold, and the foreground trigger is bound to Active
            // being false.
            this.MyGrid.BindRowBoldToTrigger("IsDefault", true);
            this.MyGrid.PickerName = "ActivityList";
        }

        protected override void AfterUpdateData()
        {
            // The labels follow DurationView. With Hours the cost column reads "Kosten (Std.)",
            // and any other value gives "Kosten (PT)". The price column works the same way.
            this.MyGrid.UpdateLabel("CostValue", "Kosten " + (UserInterfaceSettings.Instance.DurationView == DurationView.Hours ? "(Std.)" : "(PT)"));
            this.MyGrid.UpdateLabel("PriceValue", "Preis " + (UserInterfaceSettings.Instance.DurationView == DurationView.Hours ? "(Std.)" : "(PT)"));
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
                // EmployeeId is the hidden filter column, so the picker never offers it.
                case "EmployeeId":
                    return false;
                case "CostValue":
                    // The cost, price and RedMineId columns each need EditEmployeePrivileges plus
                    // one more flag. For RedMineId that second flag is the ModuleRedMine setting
                    // rather than a user right.
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.UserInfo.ViewCosts;
                case "PriceValue":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.UserInfo.ViewPrices;
                case "RedMineId":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.ModuleRedMine;
                default:
                    return true;
            }
        }

        /// <summary>
        /// This names the hidden EmployeeId column added in InitializeLayout, so the two must stay
        /// in step.
        /// </summary>
        protected override string FilterField
        {
            get
            {
                return "EmployeeId";
            }
        }

        protected override List<EmployeeActivityTypeAssignmentData> GetAll(string item)
        {
            // Only the assignments cached for GetCurrentId() are returned, and item is unused.
            return CacheManager.Instance.EmployeeActivityTypeAssignmentCache.Get1(this.GetCurrentId());
        }

        protected override void IntializeDataCache(string item)
        {
            // Activity types are refreshed before the assignments because
            // GetNewDataSourceEntitiyFromEntity looks up each row's activity type in
            // ActivityTypeCache. EmployeeCache is not refreshed here.
            CacheManager.Instance.ActivityTypeCache.Refresh();
            CacheManager.Instance.EmployeeActivityTypeAssignmentCache.Refresh1(this.GetCurrentId(), false);
        }

        protected override BindableEmployeeActivityTypeAssignmentData GetNewDataSourceEntitiyFromEntity(EmployeeActivityTypeAssignmentData data)
        {
            // Both lookups use ids stored on the assignment, namely ActivityTypeGuid and
            // EmployeeId. The wrapper is built from whatever the caches return for those ids.
            ActivityTypeData activityTypeData = CacheManager.Instance.ActivityTypeCache.Get(data.ActivityTypeGuid);
            EmployeeData employeeData = CacheManager.Instance.EmployeeCache.Get(data.EmployeeId);
            return new BindableEmployeeActivityTypeAssignmentData(data, employeeData, activityTypeData);
        }
    }
}
