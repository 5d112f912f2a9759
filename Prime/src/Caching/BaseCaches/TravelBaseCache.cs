/*
 * Caches TravelData records by their Guid Id and also files them under five secondary keys:
 * country, employee, customer, project and project task. The data comes from TravelService on the
 * web service cache. The base class calls the protected GetKey1–GetKey5 overrides to read each
 * item's secondary keys, and the matching Load1–Load5 overrides to fetch one group from the
 * service. TryLoad fetches a single record and LoadAll fetches every record. The public Delete and
 * Clear methods act on the group that GetDictionaryN returns for a key. Delete removes each item
 * in the group from the cache, while Clear only sets that reference field to null on the cached
 * items.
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
  public class TravelBaseCache : CacheBase5<Guid, int, int, int, int, Guid, TravelData>
  {
    /// <summary>
    /// Shared instance, created once when the type is first used.
    /// </summary>
    public static readonly TravelBaseCache Instance = new TravelBaseCache ();
    public override PrimeSelectionType SelectionType => PrimeSelectionType.Travel;
    
    public override Guid GetKey ( TravelData item)
    {
      return item.Id;
    }

    protected override int GetKey1 ( TravelData item)
    {
      return item.CountryId;
    }

    protected override int GetKey2 ( TravelData item)
    {
      // A travel with no employee is filed under -1, so -1 is never a real employee id here.
      // Customer and project below follow the same rule, and a missing project task goes under
      // Guid.Empty.
      return item.EmployeeId ?? -1;
    }

    protected override int GetKey3 ( TravelData item)
    {
      return item.CustomerId ?? -1;
    }

    protected override int GetKey4 ( TravelData item)
    {
      return item.ProjectId ?? -1;
    }

    protected override Guid GetKey5 ( TravelData item)
    {
      return item.ProjectTaskGuid ?? Guid.Empty;
    }
    
    /// <summary>
    /// Reports false when GetById returns null for the key, so the caller sees a miss instead of a
    /// null item.
    /// </summary>
    protected override bool TryLoad(Guid key, out TravelData item)
    {
      item = PrimeClientWebService.TravelService.GetById(key);
      return item != null;
    }
    

    protected override List<TravelData> Load1(int key)
    {
      return PrimeClientWebService.TravelService.GetByCountryId(key);
    }
    
    public void DeleteByCountryId(int key) {
      var records = GetDictionary1 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<TravelData> Load2(int key)
    {
      return PrimeClientWebService.TravelService.GetByEmployeeId(key);
    }
    
    public void DeleteByEmployeeId(int key) {
      var records = GetDictionary2 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public void ClearByEmployeeId(int key)
    {
      var records = GetDictionary2 (key);
      // The items stay in the cache and only EmployeeId becomes null. After this, GetKey2 returns
      // -1 for each of them.
      foreach (var item in records.Values) item.EmployeeId = null;
    }
    
    protected override List<TravelData> Load3(int key)
    {
      return PrimeClientWebService.TravelService.GetByCustomerId(key);
    }
    
    public void DeleteByCustomerId(int key) {
      var records = GetDictionary3 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public void ClearByCustomerId(int key)
    {
      var records = GetDictionary3 (key);
      foreach (var item in records.Values) item.CustomerId = null;
    }
    
    protected override List<TravelData> Load4(int key)
    {
      return PrimeClientWebService.TravelService.GetByProjectId(key);
    }
    
    public void DeleteByProjectId(int key) {
      var records = GetDictionary4 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public void ClearByProjectId(int key)
    {
      var records = GetDictionary4 (key);
      foreach (var item in records.Values) item.ProjectId = null;
    }
    
    protected override List<TravelData> Load5(Guid key)
    {
      return PrimeClientWebService.TravelService.GetByProjectTaskGuid(key);
    }
    
    public void DeleteByProjectTaskGuid(Guid key) {
      var records = GetDictionary5 (key);
      foreach (var item in records.Values) Remove (item);
    }

    public void ClearByProjectTaskGuid(Guid key)
    {
      var records = GetDictionary5 (key);
      foreach (var item in records.Values) item.ProjectTaskGuid = null;
    }

    /// <summary>
    /// The int goes into Number. Id, the Guid that GetKey returns, is left unchanged.
    /// </summary>
    public override void SetKey ( TravelData item, int id)
    {
      item.Number = id;
    }
    
    protected override List<TravelData> LoadAll()
    {
      return PrimeClientWebService.TravelService.GetAll();
    }
  }
}
