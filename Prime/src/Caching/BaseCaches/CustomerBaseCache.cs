using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;

namespace Prime.Client.Caching.BaseCaches
{
    /// <summary>
    /// Cache of CustomerData keyed by int id, with six indexes in order: KategorieIdKunde,
    /// KategorieIdProdukt, DefaultPriceList, ChangedBy, CreatedBy and IsProduct. Each GetKeyN and
    /// LoadN pair must match its type argument.
    /// </summary>
    public class CustomerBaseCache : CacheBase6<int, int, int, Guid, int, int, bool, CustomerData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public CustomerBaseCache() { }
        /// <summary>
        /// Shared instance. Instances from the public constructor keep separate contents.
        /// </summary>
        public static readonly CustomerBaseCache Instance = new CustomerBaseCache();
        /// <summary>
        /// The PrimeSelectionType of CustomerData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.Customer;

        /// <summary>
        /// Gets the primary key value of a CustomerData object
        /// </summary>
        public override int GetKey(CustomerData item) { return item.Id; }

        /// <summary>
        /// Gets the KategorieIdKunde-value of a CustomerData object instance
        /// </summary>
        protected override int GetKey1(CustomerData item) { return item.KategorieIdKunde ?? -1; }

        /// <summary>
        /// Gets the KategorieIdProdukt-value of a CustomerData object instance
        /// </summary>
        protected override int GetKey2(CustomerData item) { return item.KategorieIdProdukt ?? -1; }

        /// <summary>
        /// Gets the DefaultPriceList-value of a CustomerData object instance
        /// </summary>
        protected override Guid GetKey3(CustomerData item) { return item.DefaultPriceList ?? Guid.Empty; }

        /// <summary>
        /// Gets the ChangedBy-value of a CustomerData object instance
        /// </summary>
        protected override int GetKey4(CustomerData item) { return item.ChangedBy; }

        /// <summary>
        /// Gets the CreatedBy-value of a CustomerData object instance
        /// </summary>
        protected override int GetKey5(CustomerData item) { return item.CreatedBy; }

        /// <summary>
        /// Gets the IsProduct-value of a CustomerData object instance
        /// </summary>
        protected override bool GetKey6(CustomerData item) { return item.IsProduct ?? false; }

        /// <summary>
        /// Loads a CustomerData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(int key, out CustomerData item)
        {
            // A null result from the service means no customer has this id, and TryLoad returns
            // false.
            item = WebServiceCache.CustomerService.GetById(key);
            return item != null;
        }
        /// <summary>
        /// Loads a List of CustomerData objects from database given an key value
        /// </summary>
        protected override List<CustomerData> Load1(int key) { return (List<CustomerData>)WebServiceCache.CustomerService.GetByKategorieIdKunde(key); }

        /// <summary>
        /// Deletes all cached CustomerData objects with the corresponding KategorieIdKunde-value
        /// </summary>
    	public void DeleteByKategorieIdKunde(int key)
        {
            // DeleteByKategorieIdKunde(-1) removes every customer without a customer category,
            // because GetKey1 maps null to -1.
            Dictionary<int, CustomerData> dictionary = GetDictionary1(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Clears all cached CustomerData objects with the corresponding KategorieIdKunde-value
        /// </summary>
        public void ClearByKategorieIdKunde(int key)
        {
            // Nulling the field makes GetKey1 yield -1, but items already indexed stay under the
            // old key unless the base class re-indexes them.
            Dictionary<int, CustomerData> dictionary = GetDictionary1(key);
            foreach (var item in dictionary.Values)
            {
                item.KategorieIdKunde = null;
            }
        }
        /// <summary>
        /// Loads a List of CustomerData objects from database given an key value
        /// </summary>
        protected override List<CustomerData> Load2(int key) { return (List<CustomerData>)WebServiceCache.CustomerService.GetByKategorieIdProdukt(key); }

        /// <summary>
        /// Deletes all cached CustomerData objects with the corresponding KategorieIdProdukt-value
        /// </summary>
    	public void DeleteByKategorieIdProdukt(int key)
        {
            Dictionary<int, CustomerData> dictionary = GetDictionary2(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Clears all cached CustomerData objects with the corresponding KategorieIdProdukt-value
        /// </summary>
        public void ClearByKategorieIdProdukt(int key)
        {
            // This only detaches the product category on the cached objects. It neither removes
            // them nor saves anything.
            Dictionary<int, CustomerData> dictionary = GetDictionary2(key);
            foreach (var item in dictionary.Values)
            {
                item.KategorieIdProdukt = null;
            }
        }
        /// <summary>
        /// Loads a List of CustomerData objects from database given an key value
        /// </summary>
        protected override List<CustomerData> Load3(Guid key) { return (List<CustomerData>)WebServiceCache.CustomerService.GetByDefaultPriceList(key); }

        /// <summary>
        /// Deletes all cached CustomerData objects with the corresponding DefaultPriceList-value
        /// </summary>
    	public void DeleteByDefaultPriceList(Guid key)
        {
            Dictionary<int, CustomerData> dictionary = GetDictionary3(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Clears all cached CustomerData objects with the corresponding DefaultPriceList-value
        /// </summary>
        public void ClearByDefaultPriceList(Guid key)
        {
            // After this, GetKey3 returns Guid.Empty for these items, while any existing index
            // entry still holds them under the old price list.
            Dictionary<int, CustomerData> dictionary = GetDictionary3(key);
            foreach (var item in dictionary.Values)
            {
                item.DefaultPriceList = null;
            }
        }
        /// <summary>
        /// Loads a List of CustomerData objects from database given an key value
        /// </summary>
        protected override List<CustomerData> Load4(int key) { return (List<CustomerData>)WebServiceCache.CustomerService.GetByChangedBy(key); }

        /// <summary>
        /// Deletes all cached CustomerData objects with the corresponding ChangedBy-value
        /// </summary>
    	public void DeleteByChangedBy(int key)
        {
            // ChangedBy and CreatedBy have no Clear method, because they are non-nullable and
            // cannot be detached.
            Dictionary<int, CustomerData> dictionary = GetDictionary4(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Loads a List of CustomerData objects from database given an key value
        /// </summary>
        protected override List<CustomerData> Load5(int key) { return (List<CustomerData>)WebServiceCache.CustomerService.GetByCreatedBy(key); }

        /// <summary>
        /// Deletes all cached CustomerData objects with the corresponding CreatedBy-value
        /// </summary>
    	public void DeleteByCreatedBy(int key)
        {
            Dictionary<int, CustomerData> dictionary = GetDictionary5(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Loads a List of CustomerData objects from database given an key value
        /// </summary>
        protected override List<CustomerData> Load6(bool key) { return (List<CustomerData>)WebServiceCache.CustomerService.GetByIsProduct(key); }

        /// <summary>
        /// Deletes all cached CustomerData objects with the corresponding IsProduct-value
        /// </summary>
    	public void DeleteByIsProduct(bool key)
        {
            // DeleteByIsProduct(false) also removes customers whose IsProduct is null, because
            // those are indexed as false.
            Dictionary<int, CustomerData> dictionary = GetDictionary6(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Clears all cached CustomerData objects with the corresponding IsProduct-value
        /// </summary>
        public void ClearByIsProduct(bool key)
        {
            // Setting IsProduct to null still makes GetKey6 report false. Clearing with key false
            // therefore changes nothing in the index, only the stored value.
            Dictionary<int, CustomerData> dictionary = GetDictionary6(key);
            foreach (var item in dictionary.Values)
            {
                item.IsProduct = null;
            }
        }
        /// <summary>
        /// Sets the primary key value of a CustomerData object instance
        /// </summary>
        public override void SetKey(CustomerData item, int id) { item.Id = id; }

        /// <summary>
        /// Reads all CustomerData objects from the service and returns a List of them
        /// </summary>
        protected override List<CustomerData> LoadAll()
        {
            // The cast requires the service to return a List.
            var serverResult = WebServiceCache.CustomerService.GetAll();
            return (List<CustomerData>)serverResult;
        }
    }
}
