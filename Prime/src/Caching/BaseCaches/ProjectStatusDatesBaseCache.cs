/*
 * Keeps ProjectStatusDatesData records on the client under a "ProjectId;ProjectStatusId" string
 * and also indexes them by project id and by status id. Misses are filled from
 * ProjectStatusDatesService, either as a single record for the pair, as a list for one id, or as
 * the full set. The two DeleteBy methods evict all cached records sharing one id. The shared
 * instance is Instance.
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
    public class ProjectStatusDatesBaseCache: CacheBase2<string, Int32, Int32, ProjectStatusDatesData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjectStatusDates;

        public override string GetKey(ProjectStatusDatesData item)
        {
            // TryLoad splits on ';' and expects the project id first. Project 8 with status 2
            // yields "8;2", which is loaded back as GetByProjectIdProjectStatusId(8, 2).
            return item.ProjectId.ToString() + ";" + item.ProjectStatusId.ToString();
        }

        protected override Int32 GetKey1(ProjectStatusDatesData item)
        {
            return item.ProjectId;
        }

        protected override Int32 GetKey2(ProjectStatusDatesData item)
        {
            return item.ProjectStatusId;
        }

        protected override bool TryLoad(string key, out ProjectStatusDatesData item)
        {
            // Parsing throws on a key that is not two integers separated by ';', so only keys
            // built by GetKey should reach this method.
            item = WebServiceCache.ProjectStatusDatesService.GetByProjectIdProjectStatusId(int.Parse(key.Split(';')[0]), int.Parse(key.Split(';')[1]));
            return item != null;
        }

        protected override List<ProjectStatusDatesData> Load1(Int32 key)
        {
           return WebServiceCache.ProjectStatusDatesService.GetByProjectId(key);
        }

        public void DeleteByProjectId(Int32 key)
        {
            // Removes every cached record of this project, one for each status it has in the first
            // index.
            Dictionary<string, ProjectStatusDatesData> items = GetDictionary1(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }
        protected override List<ProjectStatusDatesData> Load2(Int32 key)
        {
           return WebServiceCache.ProjectStatusDatesService.GetByProjectStatusId(key);
        }

        public void DeleteByProjectStatusId(Int32 key)
        {
            // Removes every cached record for this status id, across all projects.
            Dictionary<string, ProjectStatusDatesData> items = GetDictionary2(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        protected override List<ProjectStatusDatesData> LoadAll()
        {
            return WebServiceCache.ProjectStatusDatesService.GetAll();
        }

        public static readonly ProjectStatusDatesBaseCache Instance = new ProjectStatusDatesBaseCache();
    }
}
#endregion
