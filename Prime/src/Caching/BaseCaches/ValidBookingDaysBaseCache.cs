/*
 * Caches valid booking day records keyed by a string built from the employee id and the day. The
 * employee id and the day also serve as two secondary keys. GetKey packs both parts into one
 * string, and TryLoad unpacks that string to ask the service for a single record. Loading by
 * employee id goes to the service, but loading by day alone throws. Deleting by either secondary
 * key goes through the base class dictionaries and Remove.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class ValidBookingDaysBaseCache : CacheBase2<string, int, DateTime, ValidBookingDaysData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.ValidBookingDays; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly ValidBookingDaysBaseCache Instance = new ValidBookingDaysBaseCache();

        public override string GetKey(ValidBookingDaysData item)
        {
            // Employee 42 on a day whose Ticks are 638000000000000000 gives
            // "42;638000000000000000". Ticks keep the time of day, so two values on the same date
            // with different times give different keys.
            return item.EmployeeId + ";" + item.Day.Ticks;
        }

        protected override int GetKey1(ValidBookingDaysData item)
        {
            return item.EmployeeId;
        }

        protected override DateTime GetKey2(ValidBookingDaysData item)
        {
            return item.Day;
        }



        protected override List<ValidBookingDaysData> LoadAll()
        {
            return WebServiceCache.ValidBookingDaysService.GetAll();
        }


        protected override bool TryLoad(string key, out ValidBookingDaysData item)
        {
            // Splits the key at ';' and parses both halves back: the employee id with int.Parse
            // and the day from its ticks. A key not in that form makes Parse throw. The rebuilt
            // DateTime has Kind Unspecified.
            item = WebServiceCache.ValidBookingDaysService.GetByEmployeeIdDay(int.Parse(key.Split(';')[0]), new DateTime(long.Parse(key.Split(';')[1])));
            return item != null;
        }

        #region LoadByKey1

        protected override List<ValidBookingDaysData> Load1(int key)
        {
            return WebServiceCache.ValidBookingDaysService.GetByEmployeeId(key);
        }

        public void DeleteByEmployeeId(int key)
        {
            Dictionary<string, ValidBookingDaysData> dict = GetDictionary1(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion

        #region LoadByKey2

        protected override List<ValidBookingDaysData> Load2(DateTime key)
        {
            // Always throws, so any path that needs the records for one day loaded ends in an
            // exception; only the employee id has a service lookup.
            throw new System.Exception(this + "does not exist ");
        }

        public void DeleteByDay(DateTime key)
        {
            Dictionary<string, ValidBookingDaysData> dict = GetDictionary2(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion
    }
}
