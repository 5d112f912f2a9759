/*
 * Lists project categories in a grid whose rows come from the shared category cache, each wrapped
 * in a BindableCategoryData. The layout adds a hidden ActualType column that also serves as the
 * filter field and sorts by Bezeichnung. The column picker hides columns by type and by the
 * accounting setting.
 */
using Prime.Client.BindableData;
using Prime.Client.Caching;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prime.Client.Controls.MainForm.Pages.Project
{
    /// <summary>
    /// Interaction logic for CategoryList.xaml
    /// </summary>
    public partial class CategoryListPage : Base.BaseListPage<BindableCategoryData, CategoryData, int, object>
    {
        public CategoryListPage()
        {
            InitializeComponent();
        }
        

        public override void InitializeLayout()
        {
            base.InitializeLayout();
            // ActualType is hidden here and also refused by the column picker, yet FilterField
            // names it, so rows are filtered on a column the user never sees.
            MyGrid.AddHidden("ActualType", "Type", typeof(int));
            MyGrid.AddField("Bezeichnung", "Bezeichnung", typeof(String));
            MyGrid.AddField("ShortCode", "Kürzel", typeof(String));
            MyGrid.AddField("IsAccountableDefault", "Abrechenbar (Standard)", typeof(Boolean));

            MyGrid.SetSorting("Bezeichnung", ListSortDirection.Ascending);

            MyGrid.PickerName = "CategoryList";
        }

        protected override void SetPrivileges()
        {
            MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminProjectTemplates;
            MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminProjectTemplates;
        }

        protected override bool ColumnPickerCheckPriviledge(string columnKey)
        {
            bool show = true;
            if (columnKey == "ActualType")
            { 
                show = false;
            }
            else if(columnKey == "IsAccountableDefault")
            {
                // The default-accountable column is offered only when accounting is switched on in
                // the settings.
                show = CacheManager.Instance.PrimeSettings.UseAccounting;
            }

            return show;
        }

        protected override List<object> GetDeactivatedList()
        {
            return new List<object>();
        }

        protected override string FilterField => "ActualType";

        protected override BindableCategoryData GetNewDataSourceEntitiyFromEntity(CategoryData assignment)
        {
            return new BindableCategoryData(assignment);
        }

        protected override List<CategoryData> GetAll(string item)
        {
            // The item argument is ignored. The whole category cache is returned, as last loaded
            // by the Refresh in IntializeDataCache.
            return CacheManager.Instance.CategoryCache.GetAll();
        }

        protected override void IntializeDataCache(string item)
        {
            CacheManager.Instance.CategoryCache.Refresh();
        }
    }
}
