using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Client.Caching;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.ComboBox
{
    /// <summary>
    /// Drop-down of the price lists a customer's project may use: the customer's own lists, the
    /// general ones, optionally the default price list and an entry for "no price list". The
    /// "no price list" entry reads as a null selection.
    /// </summary>
    public class ComboBoxPriceLists : DropDownBase<PriceListData>
    {
        private static readonly PriceListData NullPriceList = new PriceListData { Guid = PriceListData.NullPriceListGuid, Name = "<Keine Preisliste>", Active = true };

        public ComboBoxPriceLists()
        {
            // Every change of the selection is passed on with this control as sender.
            ValueChanged += (sender, e) => SelectedPriceListChanged?.Invoke(this, e);
        }

        public event EventHandler SelectedPriceListChanged;

        /// <summary>
        /// True offers only active lists, False only inactive ones, Default all. The selected list
        /// is offered in any case.
        /// </summary>
        [DefaultValue(DefaultableBooleans.True)]
        public DefaultableBooleans ShowActive { get; set; } = DefaultableBooleans.True;

        public bool ShowDefaultPriceList { get; set; }

        public bool ShowNullPriceList { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PriceListData SelectedPriceList
        {
            get
            {
                var value = Value;
                return value == null || value.Guid == PriceListData.NullPriceListGuid ? null : value;
            }
            set { SelectedPriceListGuid = value == null ? (Guid?)null : value.Guid; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid? SelectedPriceListGuid
        {
            get
            {
                var priceList = SelectedPriceList;
                return priceList == null ? (Guid?)null : priceList.Guid;
            }
            set
            {
                Guid guid = value ?? PriceListData.NullPriceListGuid;
                for (int index = 0; index < comboEditor.Items.Count; index++)
                {
                    if (((PriceListData)comboEditor.Items[index].DataValue).Guid == guid)
                    {
                        comboEditor.SelectedItem = comboEditor.Items[index];
                        return;
                    }
                }
                comboEditor.SelectedItem = null;
            }
        }

        public void Initialize(int customerId, bool selectDefault)
        {
            Initialize(customerId, null, null, selectDefault);
        }

        /// <summary>
        /// Fills the list for the customer and selects selectedPriceListGuid, else
        /// currentPriceListGuid (the list the project holds now, offered even when it would be
        /// filtered out), else, with selectDefault, the customer's default price list or the
        /// general default list.
        /// </summary>
        public void Initialize(int customerId, Guid? selectedPriceListGuid, Guid? currentPriceListGuid = null, bool selectDefault = true)
        {
            BeginUpdate();
            try
            {
                Clear();
                if (ShowNullPriceList)
                {
                    AddItem(NullPriceList);
                }
                var priceLists = new List<PriceListData>(CacheManager.Instance.PriceListCache.GetAll());
                priceLists.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
                foreach (PriceListData priceList in priceLists)
                {
                    if (priceList.Guid == selectedPriceListGuid || priceList.Guid == currentPriceListGuid
                        || (IsOffered(priceList, customerId) && IsShownByActivity(priceList)))
                    {
                        AddItem(priceList);
                    }
                }

                Guid? selection = selectedPriceListGuid ?? currentPriceListGuid;
                if (selection == null && selectDefault)
                {
                    CustomerData customer = CacheManager.Instance.CustomerCache.Get(customerId);
                    selection = customer != null && customer.DefaultPriceList.HasValue ? customer.DefaultPriceList : PriceListData.DefaultPriceListGuid;
                }
                SelectedPriceListGuid = selection;
            }
            finally
            {
                EndUpdate();
            }
        }

        protected override string GetDisplayText(PriceListData item)
        {
            return item.Name;
        }

        private bool IsOffered(PriceListData priceList, int customerId)
        {
            if (priceList.Guid == PriceListData.DefaultPriceListGuid)
            {
                return ShowDefaultPriceList;
            }
            return priceList.CustomerId == null || priceList.CustomerId == customerId;
        }

        private bool IsShownByActivity(PriceListData priceList)
        {
            switch (ShowActive)
            {
                case DefaultableBooleans.True:
                    return priceList.Active;
                case DefaultableBooleans.False:
                    return !priceList.Active;
                default:
                    return true;
            }
        }
    }
}
