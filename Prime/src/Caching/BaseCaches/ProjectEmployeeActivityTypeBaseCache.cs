/*
 * Keeps ProjectEmployeeActivityTypeData records on the client under a composite string key made
 * from project id, employee id and activity type Guid, and also indexes them by each of those
 * three parts. On a miss, records are fetched from ProjectEmployeeActivityTypeService: one record
 * by the full key, a list by one part, or the whole set. The DeleteBy methods evict every cached
 * record that shares one part, such as all records of one employee. Callers reach the single
 * shared cache through Instance.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.Messaging.Binary;
#region generated code
namespace Prime.Client.Caching.BaseCaches
{
    public class ProjectEmployeeActivityTypeBaseCache: CacheBase3<string, Int32, Int32, Guid, ProjectEmployeeActivityTypeData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjectEmployeeActivityType;

        public override string GetKey(ProjectEmployeeActivityTypeData item)
        {
            // The parts are joined with ';' in a fixed order that TryLoad depends on when it
            // splits the key. Project 12, employee 7 and Guid g give "12;7;g". A default Guid
            // string holds only hex digits and hyphens, so it cannot add another separator.
            return item.ProjectId.ToString() + ";" + item.EmployeeId.ToString() + ";" + item.ActivityTypeGuid.ToString();
        }

        protected override Int32 GetKey1(ProjectEmployeeActivityTypeData item)
        {
            return item.ProjectId;
        }

        protected override Int32 GetKey2(ProjectEmployeeActivityTypeData item)
        {
            return item.EmployeeId;
        }

        protected override Guid GetKey3(ProjectEmployeeActivityTypeData item)
        {
            return item.ActivityTypeGuid;
        }

        protected override bool TryLoad(string key, out ProjectEmployeeActivityTypeData item)
        {
            // Reverses GetKey: part 0 and part 1 are parsed as ints and part 2 as a Guid. A key
            // with fewer than three parts, or with a malformed part, throws instead of returning
            // false.
            item = WebServiceCache.ProjectEmployeeActivityTypeService.GetByProjectIdEmployeeIdActivityTypeGuid(int.Parse(key.Split(';')[0]), int.Parse(key.Split(';')[1]), new Guid(key.Split(';')[2]));
            // A null answer from the service counts as a miss.
            return item != null;
        }

        protected override List<ProjectEmployeeActivityTypeData> Load1(Int32 key)
        {
           return WebServiceCache.ProjectEmployeeActivityTypeService.GetByProjectId(key);
        }

        public void DeleteByProjectId(Int32 key)
        {
            // Takes the records held under this project id in the first secondary index and
            // removes each one with Remove, whatever its employee or activity type.
            Dictionary<string, ProjectEmployeeActivityTypeData> items = GetDictionary1(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }
        protected override List<ProjectEmployeeActivityTypeData> Load2(Int32 key)
        {
           return WebServiceCache.ProjectEmployeeActivityTypeService.GetByEmployeeId(key);
        }

        public void DeleteByEmployeeId(Int32 key)
        {
            Dictionary<string, ProjectEmployeeActivityTypeData> items = GetDictionary2(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }
        protected override List<ProjectEmployeeActivityTypeData> Load3(Guid key)
        {
           return WebServiceCache.ProjectEmployeeActivityTypeService.GetByActivityTypeGuid(key);
        }

        public void DeleteByActivityTypeGuid(Guid key)
        {
            Dictionary<string, ProjectEmployeeActivityTypeData> items = GetDictionary3(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        protected override List<ProjectEmployeeActivityTypeData> LoadAll()
        {
            return WebServiceCache.ProjectEmployeeActivityTypeService.GetAll();
        }

        public static readonly ProjectEmployeeActivityTypeBaseCache Instance = new ProjectEmployeeActivityTypeBaseCache();
    }
}
#endregion
