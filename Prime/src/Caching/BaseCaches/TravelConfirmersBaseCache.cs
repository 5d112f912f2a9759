/*
 * Caches employee–confirmer pairs from TravelConfirmersService under a string key built from both
 * employee ids, and also indexes each pair by either id alone. GetKey and TryLoad must agree on
 * the string format, because TryLoad rebuilds the two ids from the key before asking the service
 * for the pair. Load1 and Load2 fetch every pair for one employee or for one confirmer, and the
 * Delete methods remove such a group from the cache.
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
  public class TravelConfirmersBaseCache : CacheBase2<string, int, int, TravelConfirmersData>
  {
    public static readonly TravelConfirmersBaseCache Instance = new TravelConfirmersBaseCache ();
    public override PrimeSelectionType SelectionType => PrimeSelectionType.TravelConfirmers;
    
    /// <summary>
    /// Employee 12 with confirmer 7 gives "12;7". The semicolon is the only separator, with no
    /// padding.
    /// </summary>
    public override string GetKey ( TravelConfirmersData item)
    {
      return item.EmployeeId.ToString() + ";" + item.ConfirmerEmployeeId.ToString();
    }

    protected override int GetKey1 ( TravelConfirmersData item)
    {
      return item.EmployeeId;
    }

    protected override int GetKey2 ( TravelConfirmersData item)
    {
      return item.ConfirmerEmployeeId;
    }
    
    protected override bool TryLoad(string key, out TravelConfirmersData item)
    {
      // Splits the key on ';' and parses both halves back to ints, so "12;7" becomes
      // GetByEmployeeIdConfirmerEmployeeId(12, 7). A key without ';' throws
      // IndexOutOfRangeException, and a non-numeric part throws FormatException.
      item = PrimeClientWebService.TravelConfirmersService.GetByEmployeeIdConfirmerEmployeeId(int.Parse(key.Split(';') [0]), int.Parse(key.Split(';') [1]));
      return item != null;
    }
    

    protected override List<TravelConfirmersData> Load1(int key)
    {
      return PrimeClientWebService.TravelConfirmersService.GetByEmployeeId(key);
    }
    
    public void DeleteByEmployeeId(int key) {
      var records = GetDictionary1 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<TravelConfirmersData> Load2(int key)
    {
      return PrimeClientWebService.TravelConfirmersService.GetByConfirmerEmployeeId(key);
    }
    
    public void DeleteByConfirmerEmployeeId(int key) {
      var records = GetDictionary2 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<TravelConfirmersData> LoadAll()
    {
      return PrimeClientWebService.TravelConfirmersService.GetAll();
    }
  }
}
