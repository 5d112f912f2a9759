/*
 * Keeps ProjectRefEmployeeData records on the client under a "ProjektId;MitarbeiterId" string and
 * indexes them separately by each of the two ids. Lookups can therefore go by the pair or by one
 * id, and any miss is filled from ProjectRefEmployeeService; LoadAll fetches the whole set.
 * DeleteByProjektId and DeleteByMitarbeiterId evict every cached entry that shares one id. The
 * shared instance is Instance.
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
    public class ProjectRefEmployeeBaseCache: CacheBase2<string, Int32, Int32, ProjectRefEmployeeData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjectRefEmployee;

        public override string GetKey(ProjectRefEmployeeData item)
        {
            // Order matters because TryLoad reads part 0 as ProjektId and part 1 as MitarbeiterId.
            // ProjektId 3 with MitarbeiterId 45 becomes "3;45" and is fetched again as (3, 45).
            return item.ProjektId.ToString() + ";" + item.MitarbeiterId.ToString();
        }

        protected override Int32 GetKey1(ProjectRefEmployeeData item)
        {
            return item.ProjektId;
        }

        protected override Int32 GetKey2(ProjectRefEmployeeData item)
        {
            return item.MitarbeiterId;
        }

        protected override bool TryLoad(string key, out ProjectRefEmployeeData item)
        {
            // Both parts go through int.Parse, which throws on a non-numeric part. A key with no
            // second part makes the index access throw.
            item = WebServiceCache.ProjectRefEmployeeService.GetByProjektIdMitarbeiterId(int.Parse(key.Split(';')[0]), int.Parse(key.Split(';')[1]));
            // The service returning null is reported as not found.
            return item != null;
        }

        protected override List<ProjectRefEmployeeData> Load1(Int32 key)
        {
           return WebServiceCache.ProjectRefEmployeeService.GetByProjektId(key);
        }

        public void DeleteByProjektId(Int32 key)
        {
            Dictionary<string, ProjectRefEmployeeData> items = GetDictionary1(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }
        protected override List<ProjectRefEmployeeData> Load2(Int32 key)
        {
           return WebServiceCache.ProjectRefEmployeeService.GetByMitarbeiterId(key);
        }

        public void DeleteByMitarbeiterId(Int32 key)
        {
            // Gathers every record the second index holds for this employee id, across all
            // projects, and removes each one.
            Dictionary<string, ProjectRefEmployeeData> items = GetDictionary2(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        protected override List<ProjectRefEmployeeData> LoadAll()
        {
            return WebServiceCache.ProjectRefEmployeeService.GetAll();
        }

        public static readonly ProjectRefEmployeeBaseCache Instance = new ProjectRefEmployeeBaseCache();
    }
}
#endregion
