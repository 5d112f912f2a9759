/*
 * Caches days on which an employee has unfinished bookings. Each entry is keyed by a string made
 * of the employee id and the day's ticks, and is indexed both by employee and by day. Loading by
 * employee goes to UnfinishedBookingDaysService, but no service call exists for a single day, so
 * Load2 throws. TryLoad turns the string key back into an id and a DateTime to fetch one entry.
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
  public class UnfinishedBookingDaysBaseCache : CacheBase2<string, int, DateTime, UnfinishedBookingDaysData>
  {
    public static readonly UnfinishedBookingDaysBaseCache Instance = new UnfinishedBookingDaysBaseCache ();
    public override PrimeSelectionType SelectionType => PrimeSelectionType.UnfinishedBookingDays;
    
    public override string GetKey ( UnfinishedBookingDaysData item)
    {
      // Ticks include the time of day, so two Day values on the same date but with different times
      // produce different keys. For example, employee 5 with Ticks 1000 gives "5;1000".
      return item.EmployeeId.ToString() + ";" + item.Day.Ticks.ToString();
    }

    protected override int GetKey1 ( UnfinishedBookingDaysData item)
    {
      return item.EmployeeId;
    }

    protected override DateTime GetKey2 ( UnfinishedBookingDaysData item)
    {
      return item.Day;
    }
    
    protected override bool TryLoad(string key, out UnfinishedBookingDaysData item)
    {
      // The second part is parsed as ticks and passed to new DateTime(long), which gives
      // DateTimeKind.Unspecified whatever Kind the original Day had. A key without ';' or with a
      // non-numeric part throws.
      item = PrimeClientWebService.UnfinishedBookingDaysService.GetByEmployeeIdDay(int.Parse(key.Split(';') [0]), new DateTime(long.Parse(key.Split(';') [1])));
      return item != null;
    }
    

    protected override List<UnfinishedBookingDaysData> Load1(int key)
    {
      return PrimeClientWebService.UnfinishedBookingDaysService.GetByEmployeeId(key);
    }
    
    public void DeleteByEmployeeId(int key) {
      var records = GetDictionary1 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<UnfinishedBookingDaysData> Load2(DateTime key)
    {
      // Any request to load by day raises an Exception. Its message is this object's ToString
      // joined directly to the text.
      throw new Exception (this + "does not exist ");
    }
    
    public void DeleteByDay(DateTime key) {
      var records = GetDictionary2 (key);
      foreach (var item in records.Values) Remove (item);
    }

    protected override List<UnfinishedBookingDaysData> LoadAll()
    {
      return PrimeClientWebService.UnfinishedBookingDaysService.GetAll();
    }
  }
}
