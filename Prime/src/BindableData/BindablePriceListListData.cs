/*
 * Pairs price-list data with a customer so a bound list can mark the customer's default price
 * list. The constructor and Update both fill the customer and then the base data.
 */
using Prime.Client.Caching;
using Prime.DataObjects;
using Prime.CacheInterfaces;
using System;

namespace Prime.Client.BindableData {
    public class BindablePriceListListData : PriceListData, IEquatable<BindablePriceListListData>, IUpdatable<BindablePriceListListData> {

        public BindablePriceListListData() : base() {

        }

        public BindablePriceListListData(PriceListData data, CustomerData customer) : base() {

          
            UpdateExecute(data, customer);

        }

        public CustomerData Customer { get; set; }
       
        public bool IsDefault {
            get {
                // False when Customer is null or has no default price list. Otherwise it is true
                // only when that default is this list's Guid.
                return Customer != null && Customer.DefaultPriceList.HasValue && Customer.DefaultPriceList.Value == this.Guid;
            }
        }

        

        public bool Equals(BindablePriceListListData other) {
            return base.Equals(other) && Customer.Equals(other.Customer);
        }

        public void Update(BindablePriceListListData item)
        {

            UpdateExecute(item, item.Customer);
        }

        /// <summary>
        /// Customer is created on first use and then refreshed through its own Update, so later
        /// updates reuse the same instance.
        /// </summary>
        private void UpdateExecute(PriceListData data, CustomerData customer)
        {
            
            if (Customer == null)
            {
                Customer = new CustomerData();
            }

            Customer.Update(customer);

            base.Update(data);

        }
    }
}
