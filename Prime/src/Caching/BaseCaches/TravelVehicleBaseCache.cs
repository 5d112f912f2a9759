/*
 * Caches TravelVehicleData by int Id. TryLoad fetches one vehicle through TravelVehicleService and
 * LoadAll fetches all of them.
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
  public class TravelVehicleBaseCache : CacheBase <int, TravelVehicleData>
  {
    /// <summary>
    /// Shared instance, created once when the type is first used.
    /// </summary>
    public static readonly TravelVehicleBaseCache Instance = new TravelVehicleBaseCache ();
    public override PrimeSelectionType SelectionType => PrimeSelectionType.TravelVehicle;

    public override int GetKey ( TravelVehicleData item)
    {
      return item.Id;
    }
    
    /// <summary>
    /// Returns false when GetById yields null for the key.
    /// </summary>
    protected override bool TryLoad(int key, out TravelVehicleData item)
    {
      item = PrimeClientWebService.TravelVehicleService.GetById(key);
      return item != null;
    }
    

    /// <summary>
    /// Writes into the same Id field that GetKey reads, so the item is keyed by the new id.
    /// </summary>
    public override void SetKey ( TravelVehicleData item, int id)
    {
      item.Id = id;
    }
    
    protected override List<TravelVehicleData> LoadAll()
    {
      return PrimeClientWebService.TravelVehicleService.GetAll();
    }
  }
}
