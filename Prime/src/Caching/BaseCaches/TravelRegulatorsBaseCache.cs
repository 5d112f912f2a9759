/*
 * Caches employee–regulator pairs from TravelRegulatorsService under a string key built from both
 * employee ids, and also indexes each pair by either id alone. TryLoad depends on the format that
 * GetKey produces, because it rebuilds the two ids from the string. Load1 and Load2 fetch the
 * pairs for one employee or for one regulator, and the Delete methods remove such a group from the
 * cache.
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
  public class TravelRegulatorsBaseCache : CacheBase2<string, int, int, TravelRegulatorsData>
  {
    public static readonly TravelRegulatorsBaseCache Instance = new TravelRegulatorsBaseCache ();
    public override PrimeSelectionType SelectionType => PrimeSelectionType.TravelRegulators;
    
    public override string GetKey ( TravelRegulatorsData item)
    {
      // Employee 3 with regulator 40 gives "3;40". The format has to stay in step with the parsing
      // in TryLoad.
      return item.EmployeeId.ToString() + ";" + item.RegulatorEmployeeId.ToString();
    }

    protected override int GetKey1 ( TravelRegulatorsData item)
    {
      return item.EmployeeId;
    }

    protected override int GetKey2 ( TravelRegulatorsData item)
    {
      return item.RegulatorEmployeeId;
    }
    
    protected override bool TryLoad(string key, out TravelRegulatorsData item)
    {
      // Splits the key on ';' and parses each half, so "3;40" calls
      // GetByEmployeeIdRegulatorEmployeeId(3, 40). A key without ';' throws
      // IndexOutOfRangeException, and a non-numeric part throws FormatException.
      item = PrimeClientWebService.TravelRegulatorsService.GetByEmployeeIdRegulatorEmployeeId(int.Parse(key.Split(';') [0]), int.Parse(key.Split(';') [1]));
      return item != null;
    }
    

    protected override List<TravelRegulatorsData> Load1(int key)
    {
      return PrimeClientWebService.TravelRegulatorsService.GetByEmployeeId(key);
    }
    
    public void DeleteByEmployeeId(int key) {
      var records = GetDictionary1 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<TravelRegulatorsData> Load2(int key)
    {
      return PrimeClientWebService.TravelRegulatorsService.GetByRegulatorEmployeeId(key);
    }
    
    public void DeleteByRegulatorEmployeeId(int key) {
      var records = GetDictionary2 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<TravelRegulatorsData> LoadAll()
    {
      return PrimeClientWebService.TravelRegulatorsService.GetAll();
    }
  }
}
