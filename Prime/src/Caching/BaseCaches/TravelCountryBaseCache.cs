/*
 * Caches TravelCountryData by int Id. TryLoad fetches one country through TravelCountryService and
 * LoadAll fetches all of them.
 */
using System.Collections.Generic;
using System.Windows;
using Prime;
using Prime.Common;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using PrimeClientWebService = Prime.Client.WebService.WebServiceCache;

namespace Prime.Client.Caching.BaseCaches
{
  public class TravelCountryBaseCache : CacheBase <int, TravelCountryData>
  {
    /// <summary>
    /// Shared instance, created once when the type is first used.
    /// </summary>
    public static readonly TravelCountryBaseCache Instance = new TravelCountryBaseCache ();
    public override PrimeSelectionType SelectionType => PrimeSelectionType.TravelCountry;

    public override int GetKey ( TravelCountryData item)
    {
      return item.Id;
    }
    
    /// <summary>
    /// Returns false when GetById yields null for the key.
    /// </summary>
    protected override bool TryLoad(int key, out TravelCountryData item)
    {
      item = PrimeClientWebService.TravelCountryService.GetById(key);
      return item != null;
    }
    

    /// <summary>
    /// Writes into the same Id field that GetKey reads.
    /// </summary>
    public override void SetKey ( TravelCountryData item, int id)
    {
      item.Id = id;
    }
    
    protected override List<TravelCountryData> LoadAll()
    {
      return PrimeClientWebService.TravelCountryService.GetAll();
    }
  }
}
