/*
 * Shows the items of one price list as a tree, where each item row carries child rows under
 * Childs. Items come from the price list item cache for the parent price list Guid in
 * CurrentParentId and are wrapped through BindablePriceListItemData.Create. GetFromCache resolves
 * a row key directly in the page cache first. Otherwise it parses an item Guid out of the key and
 * searches that item's children, so child rows can also be found by key. Price column labels are
 * refreshed after each data update to match the duration view.
 */
using Prime.Client.BindableData;
using Prime.Client.Caching;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Prime.Client.Controls.MainForm.Pages.Project
{
    /// <summary>
    /// Interaction logic for PriceListItemListPage.xaml
    /// </summary>
    public partial class PriceListItemListPage : Base.BaseListPage<BindablePriceListItemData, PriceListItemData, Guid, Guid>
    {
        public PriceListItemListPage()
        {
            InitializeComponent();
        }

        public override void InitializeLayout()
        {
            base.InitializeLayout();

            MyGrid.AddHidden("PriceListGuid", "PriceListGuid", typeof(Guid));
            MyGrid.AddHidden("SpecialActive", "SpecialActive", typeof(Boolean?));
                       
            // SetSorting is called twice below: item position first, activity type position
            // second.
            MyGrid.AddSortableHidden("PriceListItemPosition", "Pos",typeof(Int32?));
            MyGrid.AddHidingBool("PriceListItemActive", "Aktiv", typeof(Boolean?));            
            MyGrid.AddField("PriceListItemName", "Name", typeof(String));
            MyGrid.AddNumeric("PriceListItemPriceCalc", "Preis", typeof(Decimal?), 2, 5, true, " €");

            MyGrid.AddSortableHidden("ActivityTypePosition", "Pos3", typeof(Int32?));           
            MyGrid.AddField("ActivityTypeName", "Leistungsart", typeof(String));
            MyGrid.AddNumeric("ActivityTypePriceCalc", "Std. Preis", typeof(Decimal?), 2, 5, true, " €");

           
            MyGrid.AddChildList("Childs",false);

            MyGrid.SetSorting("PriceListItemPosition", System.ComponentModel.ListSortDirection.Ascending);
            MyGrid.SetSorting("ActivityTypePosition", System.ComponentModel.ListSortDirection.Ascending);

            MyGrid.ShowRecordSelectors = false;
            MyGrid.BindRowForegroundToTrigger("SpecialActive", false);
            
            MyGrid.PickerName = "PriceListItemList";
            MyGrid.InitialyExpand = true;
            MyGrid.SetTreeView(false, "ActivityTypeName", false, true, false);
        }

        protected override void AfterUpdateData()
        {
            // Labels end in "(Std.)" when durations are shown in hours and in "(PT)" for every
            // other duration view, so the price columns name their unit.
            MyGrid.UpdateLabel("PriceListItemPriceCalc", "Preis " + (MainSettings.UserInterfaceSettings.Instance.DurationView == Common.DurationView.Hours ? "(Std.)" : "(PT)"));
            MyGrid.UpdateLabel("ActivityTypePriceCalc", "La. Preis " + (MainSettings.UserInterfaceSettings.Instance.DurationView == Common.DurationView.Hours ? "(Std.)" : "(PT)"));
        }

        protected override void SetPrivileges()
        {
            MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminProjectTemplates;
            MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminProjectTemplates;
        }

        protected override bool ColumnPickerCheckPriviledge(string columnKey)
        {
            switch (columnKey)
            {
                case "PriceListGuid":
                case "SpecialActive":
                case "ActivityTypePosition":
                    return false;
                case "PriceListItemPriceCalc":
                case "ActivityTypePriceCalc":
                    // Both price columns need the user's ViewPrices privilege and the
                    // TasksUseCostsPrize setting.
                    return CacheManager.Instance.UserInfo.Privileges.ViewPrices && CacheManager.Instance.PrimeSettings.TasksUseCostsPrize;
                default:
                    return true;
            }
        }
        
        protected override string FilterField
        {
            get
            {
                // Rows are filtered to the current price list by the hidden PriceListGuid column,
                // which the picker never offers.
                return "PriceListGuid";
            }
        }

        protected override BindablePriceListItemData GetNewDataSourceEntitiyFromEntity(PriceListItemData data)
        {
            return BindablePriceListItemData.Create(data, null);
        }

        protected override List<PriceListItemData> GetAll(string item)
        {
            return CacheManager.Instance.PriceListItemCache.Get1(CurrentParentId);
        }

        protected override void IntializeDataCache(string item)
        {
            // Refreshes only the slice for CurrentParentId, which is the same slice GetAll reads
            // via Get1.
            CacheManager.Instance.PriceListItemCache.Refresh1(CurrentParentId, false);
        }

        protected override BindablePriceListItemData GetFromCache(string key)
        {
            var b = Cache.Get(key);
            if(b != null)
            {
                return b;
            }
            else
            {
                // The item Guid is the text between the first '_' and the following ';'. For key
                // "A_G;B" the token is "G".
                var token = key.Split('_')[1].Split(';')[0];
                var guid = new Guid(token);
                foreach(var bin in Cache.GetAll())
                {
                    // Only top-level cached entries with that Guid are searched, and only their
                    // direct children; deeper levels are not visited.
                    if(bin.PriceListItemGuid == guid)
                    {
                        var bRet = GetChilds(bin, key);
                        if(bRet != null)
                        {
                            return bRet;
                        }
                    }
                }
            }

            // Null when neither the direct lookup nor the children of any matching item contain
            // the key.
            return null;
        }

        private BindablePriceListItemData GetChilds(BindablePriceListItemData da, String key)
        {
            // A null entry, null Childs or empty Childs yields null without looping.
            if(da != null && da.Childs != null && da.Childs.Count > 0)
            {
                foreach(BindablePriceListItemData d in da.Childs)
                {
                    if(d.Key == key)
                    {
                        return d;
                    }
                }
            }
            return null;
        }
    }
}
