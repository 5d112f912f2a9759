/*
 * Lists the price lists belonging to the current customer, filtered on a hidden CustomerId column
 * with CurrentParentId as the int customer id. Each PriceListData is wrapped together with its
 * customer, looked up in the customer cache, so the cache refresh loads customers as well as the
 * parent's price lists. Inactive rows and default lists are tied to row foreground and bold
 * triggers.
 */
using Prime.Client.BindableData;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prime.Client.Controls.MainForm.Pages.Project
{
    /// <summary>
    /// Interaction logic for PriceListListPage.xaml
    /// </summary>
    public partial class PriceListListPage : Base.BaseListPage<BindablePriceListListData, PriceListData, Guid, int>
    {
        public PriceListListPage()
        {
            InitializeComponent();
        }

        public override void InitializeLayout()
        {
            base.InitializeLayout();

            MyGrid.AddHidden("CustomerId", "Kunde", typeof(Int32?));
            MyGrid.AddField("ItemActive", "Aktiv", typeof(Boolean));
            MyGrid.AddField("IsDefault", "Standard", typeof(Boolean));
            MyGrid.AddField("Name", "Name", typeof(String));
            MyGrid.AddDate("CreateDate", "Erstellt", typeof(DateTime), 0);
           
            MyGrid.SetSorting("Name", System.ComponentModel.ListSortDirection.Ascending);

            MyGrid.BindRowForegroundToTrigger("ItemActive", false);
            MyGrid.BindRowBoldToTrigger("IsDefault", true);

            MyGrid.PickerName = "PriceListList";
        }

        protected override void SetPrivileges()
        {
            MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminProjectTemplates;
            MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminProjectTemplates;
        }

        protected override bool ColumnPickerCheckPriviledge(string columnKey)
        {
            // Every column except the hidden CustomerId filter column is offered in the picker.
            return columnKey != "CustomerId";
        }

        protected override string FilterField
        {
            get
            {
                return "CustomerId";
            }
        }

        protected override BindablePriceListListData GetNewDataSourceEntitiyFromEntity(PriceListData data)
        {
            // A price list with no CustomerId gets a null customer; otherwise the customer comes
            // from CustomerCache by id.
            return new BindablePriceListListData(data, data.CustomerId.HasValue ? CacheManager.Instance.CustomerCache.Get(data.CustomerId.Value) : null);
        }

        protected override List<PriceListData> GetAll(string item)
        {
            // Reads the same CurrentParentId slice that IntializeDataCache refreshes with
            // Refresh1.
            return CacheManager.Instance.PriceListCache.Get1(CurrentParentId);
        }

        protected override void IntializeDataCache(string item)
        {
            // Customers are refreshed before the price lists, since
            // GetNewDataSourceEntitiyFromEntity reads each list's customer from that cache.
            CacheManager.Instance.CustomerCache.Refresh(false);
            CacheManager.Instance.PriceListCache.Refresh1(CurrentParentId, false);
        }
    }
}
