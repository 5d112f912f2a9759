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
    /// Cache of BudgetPositionData keyed by Guid id, with seven secondary indexes in order:
    /// ProjectId, TaskId, BudgetClassId, CostUnitId, CostCentreId, CostTypeId and CostAccountId.
    /// Each GetKeyN and LoadN pair must match the type argument at that position.
    /// </summary>
    public class BudgetPositionBaseCache : CacheBase7<Guid, int, Guid, Guid, Guid, Guid, Guid, Guid, BudgetPositionData>
    {
        /// <summary>
        /// Singelton instance for caching (thread-safe)
        /// </summary>
		public BudgetPositionBaseCache() { }
        /// <summary>
        /// Shared instance created once by the static initializer. The public constructor still
        /// allows further, separate instances with their own cache contents.
        /// </summary>
        public static readonly BudgetPositionBaseCache Instance = new BudgetPositionBaseCache();
        /// <summary>
        /// The PrimeSelectionType of BudgetPositionData
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.BudgetPosition;

        /// <summary>
        /// Gets the primary key value of a BudgetPositionData object
        /// </summary>
        public override Guid GetKey(BudgetPositionData item) { return item.Id; }

        /// <summary>
        /// Gets the ProjectId-value of a BudgetPositionData object instance
        /// </summary>
        protected override int GetKey1(BudgetPositionData item) { return item.ProjectId; }

        /// <summary>
        /// Gets the TaskId-value of a BudgetPositionData object instance
        /// </summary>
        protected override Guid GetKey2(BudgetPositionData item) { return item.TaskId; }

        /// <summary>
        /// Gets the BudgetClassId-value of a BudgetPositionData object instance
        /// </summary>
        protected override Guid GetKey3(BudgetPositionData item) { return item.BudgetClassId; }

        /// <summary>
        /// Gets the CostUnitId-value of a BudgetPositionData object instance
        /// </summary>
        protected override Guid GetKey4(BudgetPositionData item) { return item.CostUnitId ?? Guid.Empty; }

        /// <summary>
        /// Gets the CostCentreId-value of a BudgetPositionData object instance
        /// </summary>
        protected override Guid GetKey5(BudgetPositionData item) { return item.CostCentreId ?? Guid.Empty; }

        /// <summary>
        /// Gets the CostTypeId-value of a BudgetPositionData object instance
        /// </summary>
        protected override Guid GetKey6(BudgetPositionData item) { return item.CostTypeId ?? Guid.Empty; }

        /// <summary>
        /// Gets the CostAccountId-value of a BudgetPositionData object instance
        /// </summary>
        protected override Guid GetKey7(BudgetPositionData item) { return item.CostAccountId ?? Guid.Empty; }

        /// <summary>
        /// Loads a BudgetPositionData object from database given an key value
        /// </summary>
        /// <returns>True if sucessful</returns>
        protected override bool TryLoad(Guid key, out BudgetPositionData item)
        {
            // A null result from the service means the id is unknown, and TryLoad then reports
            // false.
            item = WebServiceCache.BudgetPositionService.GetById(key);
            return item != null;
        }
        /// <summary>
        /// Loads a List of BudgetPositionData objects from database given an key value
        /// </summary>
        protected override List<BudgetPositionData> Load1(int key) { return (List<BudgetPositionData>)WebServiceCache.BudgetPositionService.GetByProjectId(key); }

        /// <summary>
        /// Deletes all cached BudgetPositionData objects with the corresponding ProjectId-value
        /// </summary>
    	public void DeleteByProjectId(int key)
        {
            // Entries are removed while the Values collection returned here is being enumerated.
            // If Remove changes this same dictionary, enumeration fails with an
            // InvalidOperationException.
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary1(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Loads a List of BudgetPositionData objects from database given an key value
        /// </summary>
        protected override List<BudgetPositionData> Load2(Guid key) { return (List<BudgetPositionData>)WebServiceCache.BudgetPositionService.GetByTaskId(key); }

        /// <summary>
        /// Deletes all cached BudgetPositionData objects with the corresponding TaskId-value
        /// </summary>
    	public void DeleteByTaskId(Guid key)
        {
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary2(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Loads a List of BudgetPositionData objects from database given an key value
        /// </summary>
        protected override List<BudgetPositionData> Load3(Guid key) { return (List<BudgetPositionData>)WebServiceCache.BudgetPositionService.GetByBudgetClassId(key); }

        /// <summary>
        /// Deletes all cached BudgetPositionData objects with the corresponding BudgetClassId-value
        /// </summary>
    	public void DeleteByBudgetClassId(Guid key)
        {
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary3(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Loads a List of BudgetPositionData objects from database given an key value
        /// </summary>
        protected override List<BudgetPositionData> Load4(Guid key) { return (List<BudgetPositionData>)WebServiceCache.BudgetPositionService.GetByCostUnitId(key); }

        /// <summary>
        /// Deletes all cached BudgetPositionData objects with the corresponding CostUnitId-value
        /// </summary>
    	public void DeleteByCostUnitId(Guid key)
        {
            // A null CostUnitId is indexed under Guid.Empty by GetKey4, so passing Guid.Empty here
            // removes every position that has no cost unit.
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary4(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Clears all cached BudgetPositionData objects with the corresponding CostUnitId-value
        /// </summary>
        public void ClearByCostUnitId(Guid key)
        {
            // Clear only nulls the field on the cached objects. It does not move them between
            // index buckets, so until they are re-indexed they may still be found under the old
            // CostUnitId.
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary4(key);
            foreach (var item in dictionary.Values)
            {
                item.CostUnitId = null;
            }
        }
        /// <summary>
        /// Loads a List of BudgetPositionData objects from database given an key value
        /// </summary>
        protected override List<BudgetPositionData> Load5(Guid key) { return (List<BudgetPositionData>)WebServiceCache.BudgetPositionService.GetByCostCentreId(key); }

        /// <summary>
        /// Deletes all cached BudgetPositionData objects with the corresponding CostCentreId-value
        /// </summary>
    	public void DeleteByCostCentreId(Guid key)
        {
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary5(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Clears all cached BudgetPositionData objects with the corresponding CostCentreId-value
        /// </summary>
        public void ClearByCostCentreId(Guid key)
        {
            // This only sets CostCentreId to null on the cached items; it removes nothing. Items
            // keep their current index entry unless the base class re-indexes them.
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary5(key);
            foreach (var item in dictionary.Values)
            {
                item.CostCentreId = null;
            }
        }
        /// <summary>
        /// Loads a List of BudgetPositionData objects from database given an key value
        /// </summary>
        protected override List<BudgetPositionData> Load6(Guid key) { return (List<BudgetPositionData>)WebServiceCache.BudgetPositionService.GetByCostTypeId(key); }

        /// <summary>
        /// Deletes all cached BudgetPositionData objects with the corresponding CostTypeId-value
        /// </summary>
    	public void DeleteByCostTypeId(Guid key)
        {
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary6(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Clears all cached BudgetPositionData objects with the corresponding CostTypeId-value
        /// </summary>
        public void ClearByCostTypeId(Guid key)
        {
            // This detaches the positions from the cost type by setting CostTypeId to null. They
            // stay in the cache, and nothing is saved to the service.
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary6(key);
            foreach (var item in dictionary.Values)
            {
                item.CostTypeId = null;
            }
        }
        /// <summary>
        /// Loads a List of BudgetPositionData objects from database given an key value
        /// </summary>
        protected override List<BudgetPositionData> Load7(Guid key) { return (List<BudgetPositionData>)WebServiceCache.BudgetPositionService.GetByCostAccountId(key); }

        /// <summary>
        /// Deletes all cached BudgetPositionData objects with the corresponding CostAccountId-value
        /// </summary>
    	public void DeleteByCostAccountId(Guid key)
        {
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary7(key);
            foreach (var item in dictionary.Values)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// Clears all cached BudgetPositionData objects with the corresponding CostAccountId-value
        /// </summary>
        public void ClearByCostAccountId(Guid key)
        {
            // After this, GetKey7 yields Guid.Empty for these items, but any index entry already
            // built keeps them under the key passed here.
            Dictionary<Guid, BudgetPositionData> dictionary = GetDictionary7(key);
            foreach (var item in dictionary.Values)
            {
                item.CostAccountId = null;
            }
        }

        /// <summary>
        /// Reads all BudgetPositionData objects from the service and returns a List of them
        /// </summary>
        protected override List<BudgetPositionData> LoadAll()
        {
            // The direct cast assumes the service returns a List instance. Any other collection
            // type throws InvalidCastException.
            var serverResult = WebServiceCache.BudgetPositionService.GetAll();
            return (List<BudgetPositionData>)serverResult;
        }
    }
}
