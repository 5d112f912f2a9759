/*
 * Caches TravelCostData by Guid Id and keeps six secondary indexes: travel, category, vehicle,
 * customer, project and project task. All data comes from TravelCostService. The base class calls
 * GetKey1–GetKey6 to file each cost, and calls Load1–Load6 to fetch the group for one key. TryLoad
 * fetches a single cost by Id and LoadAll fetches all costs. Delete methods remove every cost in a
 * group from the cache. Clear methods exist only for the four nullable references; they set that
 * field to null and leave the costs cached. Travel and category are read without a fallback, so
 * those two indexes have Delete but no Clear.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Prime;
using Prime.Common;
using Prime.Messaging;
using Prime.ServiceContracts;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using PrimeClientWebService = Prime.Client.WebService.WebServiceCache;

namespace Prime.Client.Caching.BaseCaches
{
  public class TravelCostBaseCache : CacheBase6<Guid, Guid, int, int, int, int, Guid, TravelCostData>
  {
    public static readonly TravelCostBaseCache Instance = new TravelCostBaseCache ();
    public override PrimeSelectionType SelectionType => PrimeSelectionType.TravelCost;
    
    public override Guid GetKey ( TravelCostData item)
    {
      return item.Id;
    }

    protected override Guid GetKey1 ( TravelCostData item)
    {
      // TravelId holds a Guid, the same key type TravelBaseCache uses for travels.
      // DeleteByTravelId therefore drops all costs of one travel from this cache.
      return item.TravelId;
    }

    protected override int GetKey2 ( TravelCostData item)
    {
      return item.CategoryId;
    }

    protected override int GetKey3 ( TravelCostData item)
    {
      // A cost without a vehicle is filed under -1, and missing customer and project ids work the
      // same way; a missing task goes under Guid.Empty. Loading group -1 would pass -1 straight to
      // GetByVehicleId.
      return item.VehicleId ?? -1;
    }

    protected override int GetKey4 ( TravelCostData item)
    {
      return item.CustomerId ?? -1;
    }

    protected override int GetKey5 ( TravelCostData item)
    {
      return item.ProjectId ?? -1;
    }

    protected override Guid GetKey6 ( TravelCostData item)
    {
      return item.ProjectTaskGuid ?? Guid.Empty;
    }
    
    /// <summary>
    /// Returns false when GetById yields null for the Guid.
    /// </summary>
    protected override bool TryLoad(Guid key, out TravelCostData item)
    {
      item = PrimeClientWebService.TravelCostService.GetById(key);
      return item != null;
    }
    

    protected override List<TravelCostData> Load1(Guid key)
    {
      return PrimeClientWebService.TravelCostService.GetByTravelId(key);
    }
    
    public void DeleteByTravelId(Guid key) {
      var records = GetDictionary1 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<TravelCostData> Load2(int key)
    {
      return PrimeClientWebService.TravelCostService.GetByCategoryId(key);
    }
    
    public void DeleteByCategoryId(int key) {
      var records = GetDictionary2 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<TravelCostData> Load3(int key)
    {
      return PrimeClientWebService.TravelCostService.GetByVehicleId(key);
    }
    
    public void DeleteByVehicleId(int key) {
      var records = GetDictionary3 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public void ClearByVehicleId(int key)
    {
      var records = GetDictionary3 (key);
      // Only the field changes and the costs remain cached. From then on, GetKey3 returns -1 for
      // each of them.
      foreach (var item in records.Values) item.VehicleId = null;
    }
    
    protected override List<TravelCostData> Load4(int key)
    {
      return PrimeClientWebService.TravelCostService.GetByCustomerId(key);
    }
    
    public void DeleteByCustomerId(int key) {
      var records = GetDictionary4 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public void ClearByCustomerId(int key)
    {
      var records = GetDictionary4 (key);
      foreach (var item in records.Values) item.CustomerId = null;
    }
    
    protected override List<TravelCostData> Load5(int key)
    {
      return PrimeClientWebService.TravelCostService.GetByProjectId(key);
    }
    
    public void DeleteByProjectId(int key) {
      var records = GetDictionary5 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public void ClearByProjectId(int key)
    {
      var records = GetDictionary5 (key);
      foreach (var item in records.Values) item.ProjectId = null;
    }
    
    protected override List<TravelCostData> Load6(Guid key)
    {
      return PrimeClientWebService.TravelCostService.GetByProjectTaskGuid(key);
    }
    
    public void DeleteByProjectTaskGuid(Guid key) {
      var records = GetDictionary6 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public void ClearByProjectTaskGuid(Guid key)
    {
      var records = GetDictionary6 (key);
      // Nulls ProjectTaskGuid, so GetKey6 now returns Guid.Empty for these costs.
      foreach (var item in records.Values) item.ProjectTaskGuid = null;
    }
    
    protected override List<TravelCostData> LoadAll()
    {
      return PrimeClientWebService.TravelCostService.GetAll();
    }
  }
}
