/*
 * Caches web settings records keyed by a Guid Id, with the optional employee id as a secondary
 * key. Single records and the full list come from WebServiceCache.WebSettingsService, but Load1
 * throws, so there is no service fetch per employee. DeleteByEmployeeId removes the records held
 * under an employee id. ClearByEmployeeId unlinks those records from the employee in memory
 * instead.
 */
namespace Prime.Client.Caching.BaseCaches
{
    using Prime.Client.Caching.Base;
    using Prime.Client.WebService;
    using Prime.Common;
    using Prime.DataObjects;
    using System;
    using System.Collections.Generic;

    public class WebSettingsBaseCache : CacheBase1<Guid, int, WebSettingsData>
    {
        public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.WebSettings; } }

        public static readonly WebSettingsBaseCache Instance = new WebSettingsBaseCache();

        public override Guid GetKey(WebSettingsData item)
        {
            return item.Id;
        }

        protected override int GetKey1(WebSettingsData item)
        {
            // Settings with no employee all fall under the key -1, and employee 12 gives 12.
            return item.EmployeeId.GetValueOrDefault(-1);
        }



        protected override List<WebSettingsData> LoadAll()
        {
            return WebServiceCache.WebSettingsService.GetAll();
        }


        protected override bool TryLoad(Guid key, out WebSettingsData item)
        {
            item = WebServiceCache.WebSettingsService.GetById(key);
            return item != null;
        }

        #region LoadByKey1

        protected override List<WebSettingsData> Load1(int key)
        {
            // Always throws, so the records for one employee cannot be loaded from the service
            // through this path.
            throw new System.Exception(this + "does not exist ");
        }

        public void DeleteByEmployeeId(int key)
        {
            Dictionary<Guid, WebSettingsData> dict = GetDictionary1(key);
            foreach (var item in dict.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Sets EmployeeId to null on each record found but keeps the record cached. GetKey1 then
        /// yields -1 for it.
        /// </summary>
        public void ClearByEmployeeId(int key)
        {
            Dictionary<Guid, WebSettingsData> dict = GetDictionary1(key);
            foreach (var item in dict.Values)
            {
                item.EmployeeId = null;
            }
        }

        #endregion
    }
}
