using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.Collections.Generic;

namespace Prime.Client.Caching.BaseCaches
{
    /// <summary>
    /// Cache of CategoryData keyed by int id, indexed by Type, IsInternal and IsProduct. The two
    /// bool indexes each hold at most two buckets, true and false.
    /// </summary>
    public class CategoryBaseCache : CacheBase3<int, int, bool, bool, CategoryData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public CategoryBaseCache() { }
        /// <summary>
        /// Shared instance. The public constructor still allows separate instances with their own
        /// contents.
        /// </summary>
        public static readonly CategoryBaseCache Instance = new CategoryBaseCache();
        /// <summary>
        /// The PrimeSelectionType of CategoryData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.Category;

        /// <summary>
        /// Gets the primary key value of a CategoryData object
        /// </summary>
        public override int GetKey(CategoryData item) { return item.Id; }

        /// <summary>
        /// Gets the Type-value of a CategoryData object instance
        /// </summary>
        protected override int GetKey1(CategoryData item) { return item.Type; }

        /// <summary>
        /// Gets the IsInternal-value of a CategoryData object instance
        /// </summary>
        protected override bool GetKey2(CategoryData item) { return item.IsInternal; }

        /// <summary>
        /// Gets the IsProduct-value of a CategoryData object instance
        /// </summary>
        protected override bool GetKey3(CategoryData item) { return item.IsProduct; }

        /// <summary>
        /// Loads a CategoryData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(int key, out CategoryData item)
        {
            // A null result from the service means no category has this id, so TryLoad returns
            // false.
            item = WebServiceCache.CategoryService.GetById(key);
            return item != null;
        }
        /// <summary>
        /// Loads a List of CategoryData objects from database given an key value
        /// </summary>
        protected override List<CategoryData> Load1(int key) { return (List<CategoryData>)WebServiceCache.CategoryService.GetByType(key); }

        /// <summary>
        /// Deletes all cached CategoryData objects with the corresponding Type-value
        /// </summary>
    	public void DeleteByType(int key)
        {
            Dictionary<int, CategoryData> dictionary = GetDictionary1(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Loads a List of CategoryData objects from database given an key value
        /// </summary>
        protected override List<CategoryData> Load2(bool key) { return (List<CategoryData>)WebServiceCache.CategoryService.GetByIsInternal(key); }

        /// <summary>
        /// Deletes all cached CategoryData objects with the corresponding IsInternal-value
        /// </summary>
    	public void DeleteByIsInternal(bool key)
        {
            // With a bool key this covers every category with that flag, which may be half of the
            // cache or more. Removing inside the enumeration relies on Remove not modifying this
            // dictionary.
            Dictionary<int, CategoryData> dictionary = GetDictionary2(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Loads a List of CategoryData objects from database given an key value
        /// </summary>
        protected override List<CategoryData> Load3(bool key) { return (List<CategoryData>)WebServiceCache.CategoryService.GetByIsProduct(key); }

        /// <summary>
        /// Deletes all cached CategoryData objects with the corresponding IsProduct-value
        /// </summary>
    	public void DeleteByIsProduct(bool key)
        {
            Dictionary<int, CategoryData> dictionary = GetDictionary3(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Sets the primary key value of a CategoryData object instance
        /// </summary>
        public override void SetKey(CategoryData item, int id) { item.Id = id; }

        /// <summary>
        /// Reads all CategoryData objects from the service and returns a List of them
        /// </summary>
        protected override List<CategoryData> LoadAll()
        {
            // The result is cast, not copied, so the service must return a List.
            var serverResult = WebServiceCache.CategoryService.GetAll();
            return (List<CategoryData>)serverResult;
        }
    }
}
