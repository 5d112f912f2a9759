/*
 * Caches TravelCategoryData by int Id. TryLoad fetches a single record through
 * TravelCategoryService.GetById and LoadAll fetches the full list through GetAll.
 */
using System.Collections.Generic;
using System.Windows;
using Prime;
using Prime.Common;
using Prime.ServiceContracts;
using Prime.DataObjects;
using PrimeClientWebService = Prime.Client.WebService.WebServiceCache;
using Prime.Client.Caching.Base;
using Prime.Messaging;

namespace Prime.Client.Caching.BaseCaches
{
  public class TravelCategoryBaseCache : CacheBase <int, TravelCategoryData>
  {
    public static readonly TravelCategoryBaseCache Instance = new TravelCategoryBaseCache ();
    public override PrimeSelectionType SelectionType =>  PrimeSelectionType.TravelCategory;

    public override int GetKey ( TravelCategoryData item)
    {
      return item.Id;
    }

    /// <summary>
    /// Returns false when GetById yields null, so a missing category shows up as a miss.
    /// </summary>
    protected override bool TryLoad(int key, out TravelCategoryData item)
    {
      item = PrimeClientWebService.TravelCategoryService.GetById(key);
      return item != null;
    }
      

    /// <summary>
    /// Writes the id into the same Id field that GetKey reads, so the item's cache key matches it
    /// afterwards.
    /// </summary>
    public override void SetKey ( TravelCategoryData item, int id)
    {
      item.Id = id;
    }
    
    protected override List<TravelCategoryData> LoadAll()
    {
      return PrimeClientWebService.TravelCategoryService.GetAll();
    }
  }
}
