/*
 * Caches work-free day records keyed by a string built from employee id and date, with each part
 * also used as a secondary key. GetKey joins the two parts with ';', and TryLoad splits the string
 * to fetch one record from WebServiceCache.WorkFreeDayService. Records per employee come from the
 * service through Load1, while Load2 throws. The DeleteBy methods remove each record the base
 * class holds under the given employee or date.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WorkFreeDayBaseCache : CacheBase2<string, int, DateTime, WorkFreeDayData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WorkFreeDay; } }

        /// <summary>
        /// One shared instance, built when the type initializes.
        /// </summary>
        public static readonly WorkFreeDayBaseCache Instance = new WorkFreeDayBaseCache();

        public override string GetKey(WorkFreeDayData item)
        {
            // Employee 7 with a Datum whose Ticks are 638100000000000000 gives
            // "7;638100000000000000". Because ticks include the time of day, the same date at two
            // different times yields two keys.
            return item.MitarbeiterId + ";" + item.Datum.Ticks;
        }

        protected override int GetKey1(WorkFreeDayData item)
        {
            return item.MitarbeiterId;
        }

        protected override DateTime GetKey2(WorkFreeDayData item)
        {
            return item.Datum;
        }



        protected override List<WorkFreeDayData> LoadAll()
        {
            return WebServiceCache.WorkFreeDayService.GetAll();
        }


        protected override bool TryLoad(string key, out WorkFreeDayData item)
        {
            // Parses the text before ';' as the employee id and the text after it as ticks. A
            // malformed key makes Parse throw. The rebuilt date has Kind Unspecified.
            item = WebServiceCache.WorkFreeDayService.GetByMitarbeiterIdDatum(int.Parse(key.Split(';')[0]), new DateTime(long.Parse(key.Split(';')[1])));
            return item != null;
        }

        #region LoadByKey1

        protected override List<WorkFreeDayData> Load1(int key)
        {
            return WebServiceCache.WorkFreeDayService.GetByMitarbeiterId(key);
        }

        public void DeleteByMitarbeiterId(int key)
        {
            Dictionary<string, WorkFreeDayData> dict = GetDictionary1(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion

        #region LoadByKey2

        protected override List<WorkFreeDayData> Load2(DateTime key)
        {
            // Always throws; there is no service lookup by date alone.
            throw new System.Exception(this + "does not exist ");
        }

        public void DeleteByDatum(DateTime key)
        {
            Dictionary<string, WorkFreeDayData> dict = GetDictionary2(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        #endregion
    }
}
