/*
 * Shows customers or products in a grid, depending on the menu node chosen as parent.
 * SetCurrentParent records whether that node is a RootData (IsRoot) and whether it stands for
 * products (IsProduct). Those two flags then drive FilterField, GetCurrentId, the cache refresh in
 * IntializeDataCache and the read in GetAll, which pick matching branches. The column picker hides
 * contact and hour columns for products, and hides module columns whose settings are off.
 * App.LayoutLimited trims the layout to core and audit columns.
 */
using Prime.Client.BindableData;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.MainSettings;
using Prime.Common;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prime.Client.Controls.MainForm.Pages.Project
{
    /// <summary>
    /// Interaction logic for CustomerListPage.xaml
    /// </summary>
    public partial class CustomerListPage : Base.BaseListPage<CustomerData, CustomerData, int, object>
    {
        public CustomerListPage()
        {
            InitializeComponent();
        }

        #region Form Props

        /// <summary>
        /// Set by SetCurrentParent; true when the parent is the "Product" root or a category whose
        /// IsProduct is set.
        /// </summary>
        public bool IsProduct { get; set; }

        /// <summary>
        /// True when the parent node's ReferenceData is a RootData rather than a category.
        /// </summary>
        public bool IsRoot { get; set; }

        protected override void SetCurrentParent(Menu.MenuDependencyItem item)
        {
            base.SetCurrentParent(item);
            
            // With a null item both flags keep their earlier values.
            if (item != null)
            { 
                var root = item.ReferenceData as RootData;
                IsRoot = root != null;
                if (root != null)
                {
                    // Only the root with key "Product" counts as the product root; any other root
                    // key gives a customer list.
                    IsProduct = root.Key == "Product";
                }
                else
                { 
                    // Any non-root parent is taken to be a CategoryData, and the list takes over
                    // that category's product flag.
                    IsProduct = ((CategoryData)item.ReferenceData).IsProduct;
                }
            }
        }

        protected override List<String> AdditionalFiltersToClear
        {
            // Both columns that FilterField may choose are listed, whichever one is currently in
            // use.
            get { return new List<String>() { "CategoryId" , "CustomerIsProduct" }; }
        }

        #endregion

        public override void InitializeLayout()
        {
            base.InitializeLayout();
            
            MyGrid.AddField("IsAktiv", "IsAktiv", typeof(Boolean));
            MyGrid.AddCombo("CategoryId", "Kategorie", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Category));
            MyGrid.AddField("CustomerIsProduct", "IsProduct", typeof(Boolean));
            MyGrid.AddField("Bezeichnung", "Bezeichnung", typeof(String));
            // When App.LayoutLimited is true, only the status, category, product and name columns
            // above plus the audit columns below are added.
            if (!App.LayoutLimited)
            {
                MyGrid.AddField("Firma", "Firma", typeof(String));
                MyGrid.AddField("Anrede", "Anrede", typeof(String));
                MyGrid.AddField("Vorname", "Vorname", typeof(String));
                MyGrid.AddField("Nachname", "Nachname", typeof(String));
                MyGrid.AddField("Kuerzel", "Kuerzel", typeof(String));
                MyGrid.AddField("Number", "Nummer", typeof(String));
                MyGrid.AddField("Telefon", "Telefon", typeof(String));
                MyGrid.AddField("EMail", "EMail", typeof(String));
                MyGrid.AddField("Fax", "Fax", typeof(String));
                MyGrid.AddField("Ort", "Ort", typeof(String));
                MyGrid.AddField("Plz", "Plz", typeof(String));
                MyGrid.AddField("Strasse", "Strasse", typeof(String));
                MyGrid.AddField("Notiz", "Notiz", typeof(String));
                MyGrid.AddCombo("DefaultPriceList", "Preisliste", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.PriceList));
                MyGrid.AddNumeric("FreieMannstunden", "Freie Mannstunden", typeof(int));
                MyGrid.AddNumeric("FreieManntage", "Freie Manntage", typeof(int));
                MyGrid.AddNumeric("Stundensatz", "Stundensatz", typeof(decimal), 2, 5, true, " €");
                MyGrid.AddNumeric("Monatssatz", "Monatssatz", typeof(decimal), 2, 5, true, " €");
                MyGrid.AddField("ImBrowserAktiv", "Im Browser Aktiv", typeof(Boolean));
                MyGrid.AddField("ZahlungLagWert", "Zahlungsverzögerung - Wert", typeof(int));
                MyGrid.AddField("PaymentUnit", "Zahlungsverzögerung - Einheit", typeof(String));
                MyGrid.AddField("PaymentRelation", "Zahlungsverzögerung - Bezug", typeof(String));
                MyGrid.AddField("IsAccountableDefault", "Abrechenbar", typeof(Boolean));
                MyGrid.AddField("TravelCustomerNumber", "Reisekostennummer", typeof(string));
                MyGrid.AddField("TravelDiscountNumber", "Reisekostenrabattnummer", typeof(string));
            }

            MyGrid.AddDate("CreatedAt", "Angelegt Am");
            MyGrid.AddCombo("CreatedBy", "Erstellt von", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.UserReference));
            MyGrid.AddDate("ChangedAt", "Geaendert Am");
            MyGrid.AddCombo("ChangedBy", "Geändert von", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.UserReference));

            MyGrid.BindRowForegroundToTrigger("IsAktiv", false);
            MyGrid.SetSorting("Bezeichnung", System.ComponentModel.ListSortDirection.Ascending);

            MyGrid.PickerName = "CustomerList";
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
                //Verstecken
                case "CustomerIsProduct":
                case "SpecialActive":
                    return false;
                case "CategoryId":
                    // Offered only under a root parent, with categories enabled in the settings
                    // and ShowCategories off in the user interface settings.
                    return CacheManager.Instance.PrimeSettings.WithCategories && IsRoot && !UserInterfaceSettings.Instance.ShowCategories;
                //Module
                case "ZahlungLagWert":
                case "PaymentUnit":
                case "PaymentRelation":
                    // The payment delay columns need all three budget settings to be true.
                    return CacheManager.Instance.PrimeSettings.BudgetProject
                        && CacheManager.Instance.PrimeSettings.BudgetTasks
                        && CacheManager.Instance.PrimeSettings.ModuleBudget;
                case "TravelCustomerNumber":
                case "TravelDiscountNumber":
                    // The travel cost numbers need all four travel cost settings to be true.
                    return CacheManager.Instance.PrimeSettings.UseTravelCostsExport
                        && CacheManager.Instance.PrimeSettings.UseTravelCosts
                        && CacheManager.Instance.PrimeSettings.ModuleTravelCosts
                        && CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport;

                case "IsAccountableDefault":
                    return CacheManager.Instance.PrimeSettings.UseAccounting;


                    //Versteckt Produkte
                case "FreieManntage":
                case "Firma":
                case "Anrede":
                case "Number":
                case "Vorname":
                case "Kuerzel":
                case "Strasse":
                case "Nachname":
                case "Fax":
                case "Ort":
                case "Plz":
                case "FreieMannstunden":
                    // Contact and free-hours columns are hidden when the list shows products. For
                    // example, "Firma" is offered for a customer list and refused for a product
                    // list.
                    return !IsProduct;
                default:
                    // Any other key, including Bezeichnung and the audit columns, is offered.
                    return true;
            }
            

           
        }

        protected override string FilterField
        {
            get
            {
                // Root parents filter on the product flag only when products are enabled in the
                // client settings, and otherwise on no field (empty name). Category parents filter
                // on CategoryId.
                if (this.IsRoot)
                { 
                    if (PrimeClientSettings.Instance.UseProducts)
                    {
                        return "CustomerIsProduct";
                    }
                    else
                    { 
                        return string.Empty; 
                    }
                }
                else
                { 
                    return "CategoryId";  
                }
            }
        }

        protected override object GetCurrentId()
        {
            // Pairs with FilterField: under a root the filter value is the boolean IsProduct,
            // matching CustomerIsProduct. Under a category it is the parent id, matching
            // CategoryId.
            if (this.IsRoot)
            {
                return IsProduct;
            }
            else
            { 
                return CurrentParentId;
            }
        }

        protected override void IntializeDataCache(string item)
        {
            // The four branches here must stay aligned with GetAll so that GetAll reads the same
            // cache slice this method refreshed: Refresh6/Get6 by product flag, Refresh/GetAll for
            // everything, and Refresh2/Get2 or Refresh1/Get1 by category id.
            if (this.IsRoot)
            {
                if (PrimeClientSettings.Instance.UseProducts)
                {
                    CacheManager.Instance.CustomerCacheInstance.Refresh6(IsProduct, false);
                }
                else
                { 
                    CacheManager.Instance.CustomerCacheInstance.Refresh(); 
                }
            }
            else
            {
                if (IsProduct)
                {
                    // The cast unboxes CurrentParentId, so for a category parent it must hold a
                    // boxed int.
                    CacheManager.Instance.CustomerCacheInstance.Refresh2((int)CurrentParentId, false);
                }
                else
                {
                    CacheManager.Instance.CustomerCacheInstance.Refresh1((int)CurrentParentId, false);
                }
            }
        }

        protected override List<CustomerData> GetAll(string item)
        {
            if (this.IsRoot)
            {
                if (PrimeClientSettings.Instance.UseProducts)
                {
                    // Under a root with products enabled, the cache is read by IsProduct; without
                    // products, the full customer list is returned.
                    return CacheManager.Instance.CustomerCacheInstance.Get6(IsProduct);
                }
                else
                { 
                    return CacheManager.Instance.CustomerCacheInstance.GetAll();
                }
            }
            else
            {
                // Under a category, the product flag taken over from the category chooses Get2
                // over Get1.
                if (IsProduct)
                { 
                    return CacheManager.Instance.CustomerCacheInstance.Get2((int)CurrentParentId);
                }
                else
                { 
                    return CacheManager.Instance.CustomerCacheInstance.Get1((int)CurrentParentId);
                }
            }
        }

    }
}
