/*
 * Caches each employee's remaining holidays for one year under a composite string key of employee
 * id and year. Records are also grouped by EmployeeId and by Year. The employee grouping is filled
 * from the web service, and a whole employee group or year group can be removed in one call.
 * Single records come from the service by employee and year, and LoadAll fetches every record.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;

namespace Prime.Client.Caching.BaseCaches {
    public class EmployeeRestHolidaysBaseCache : CacheBase2<string, int, int, EmployeeRestHolidaysData> {
        public override Prime.Common.PrimeSelectionType SelectionType { get { return Prime.Common.PrimeSelectionType.EmployeeRestHolidays; } }

        #region FirstIndexOnly
        /// <summary>
        /// The key has the form "EmployeeId;Year", so employee 7 gives a key starting "7;". TryLoad
        /// splits at ';' and parses both halves back, so the order and separator must stay in step
        /// with it.
        /// </summary>
        public override string GetKey( EmployeeRestHolidaysData item) { return item.EmployeeId.ToString() + ";" + item.Year.ToString(); }
        
        protected override int GetKey1( EmployeeRestHolidaysData item) { return item.EmployeeId; }
        
        protected override int GetKey2( EmployeeRestHolidaysData item) { return item.Year; }
        #endregion

        #region AbstractMethods
        protected override bool TryLoad(string key, out EmployeeRestHolidaysData item) {
            item = WebServiceCache.EmployeeRestHolidaysService.GetByEmployeeIdYear(int.Parse(key.Split(';')[0]), int.Parse(key.Split(';')[1]));
            return item != null;
        }

        protected override List< EmployeeRestHolidaysData> Load1(int key) {
            return WebServiceCache.EmployeeRestHolidaysService.GetByEmployeeId(key);
        }

        /// <summary>
        /// Removes all of one employee's yearly records, handing each to the inherited Remove.
        /// </summary>
        public void DeleteByEmployeeId(int key) {
            Dictionary<string, EmployeeRestHolidaysData> d = GetDictionary1(key);
            foreach (EmployeeRestHolidaysData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< EmployeeRestHolidaysData> Load2(int key) {
            throw new Exception(this + "does not exist ");
        }

        /// <summary>
        /// Removes the records for one Year value across all employees.
        /// </summary>
        public void DeleteByYear(int key) {
            Dictionary<string, EmployeeRestHolidaysData> d = GetDictionary2(key);
            foreach (EmployeeRestHolidaysData item in d.Values) {
                Remove(item);
                }
            }

        protected override List< EmployeeRestHolidaysData> LoadAll() {
            return WebServiceCache.EmployeeRestHolidaysService.GetAll();
        }
        #endregion

        //Constructor
        public EmployeeRestHolidaysBaseCache(): base() {}

        public static readonly EmployeeRestHolidaysBaseCache Instance = new EmployeeRestHolidaysBaseCache();
    }
}
