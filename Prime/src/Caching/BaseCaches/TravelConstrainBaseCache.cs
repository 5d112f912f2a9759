/*
 * Caches TravelConstrainData by int Id and groups it by CountryId, loading everything from
 * TravelConstrainService. Load1 fetches one country's constraints for the base class.
 * DeleteByCountryId takes the group that GetDictionary1 returns and removes each item in it from
 * the cache.
 */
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
  public class TravelConstrainBaseCache : CacheBase1<int, int, TravelConstrainData>
  {
    public static readonly TravelConstrainBaseCache Instance = new TravelConstrainBaseCache ();
    public override PrimeSelectionType SelectionType => PrimeSelectionType.TravelConstrain;
    
    public override int GetKey ( TravelConstrainData item)
    {
      return item.Id;
    }

    protected override int GetKey1 ( TravelConstrainData item)
    {
      // CountryId is returned without any null fallback, unlike the optional keys in the other
      // caches, so each constraint sits in exactly one country group.
      return item.CountryId;
    }
    
    /// <summary>
    /// Returns false when GetById yields null for the key.
    /// </summary>
    protected override bool TryLoad(int key, out TravelConstrainData item)
    {
      item = PrimeClientWebService.TravelConstrainService.GetById(key);
      return item != null;
    }
    

    protected override List<TravelConstrainData> Load1(int key)
    {
      return PrimeClientWebService.TravelConstrainService.GetByCountryId(key);
    }
    
    public void DeleteByCountryId(int key) {
      var records = GetDictionary1 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public override void SetKey ( TravelConstrainData item, int id)
    {
      // Sets Id, the field GetKey reads, so the item is found under this id.
      item.Id = id;
    }
    
    protected override List<TravelConstrainData> LoadAll()
    {
      return PrimeClientWebService.TravelConstrainService.GetAll();
    }
  }
}
