/*
 * Keeps ProjectTaskLinkData records on the client, each identified by a
 * "ProjectId;PredecessorGuid;SuccessorGuid" string, and indexes them by project and by each end of
 * the link. Misses are filled from ProjectTaskLinkService by the full triple, by one part, or as
 * the full set. DeleteByPredecessorGuid and DeleteBySuccessorGuid evict every link touching a
 * given task on that side, and DeleteByProjectId evicts a project's links. The shared instance is
 * Instance.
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
    public class ProjectTaskLinkBaseCache: CacheBase3<string, Int32, Guid, Guid, ProjectTaskLinkData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjectTaskLink;

        public override string GetKey(ProjectTaskLinkData item)
        {
            // A link is unique per project, predecessor and successor. Project 5 with Guids p and
            // s gives "5;p;s", and the default Guid format adds no ';' that could upset the split
            // in TryLoad.
            return item.ProjectId.ToString() + ";" + item.PredecessorGuid.ToString() + ";" + item.SuccessorGuid.ToString();
        }

        protected override Int32 GetKey1(ProjectTaskLinkData item)
        {
            return item.ProjectId;
        }

        protected override Guid GetKey2(ProjectTaskLinkData item)
        {
            return item.PredecessorGuid;
        }

        protected override Guid GetKey3(ProjectTaskLinkData item)
        {
            return item.SuccessorGuid;
        }

        protected override bool TryLoad(string key, out ProjectTaskLinkData item)
        {
            // Part 0 is parsed as the project id, and parts 1 and 2 go through the Guid
            // constructor. A key with a missing or malformed part throws instead of returning
            // false.
            item = WebServiceCache.ProjectTaskLinkService.GetByProjectIdPredecessorGuidSuccessorGuid(int.Parse(key.Split(';')[0]), new Guid(key.Split(';')[1]), new Guid(key.Split(';')[2]));
            return item != null;
        }

        protected override List<ProjectTaskLinkData> Load1(Int32 key)
        {
           return WebServiceCache.ProjectTaskLinkService.GetByProjectId(key);
        }

        public void DeleteByProjectId(Int32 key)
        {
            Dictionary<string, ProjectTaskLinkData> items = GetDictionary1(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }
        protected override List<ProjectTaskLinkData> Load2(Guid key)
        {
           return WebServiceCache.ProjectTaskLinkService.GetByPredecessorGuid(key);
        }

        public void DeleteByPredecessorGuid(Guid key)
        {
            // Finds every link whose predecessor is this task and removes each one from the cache.
            Dictionary<string, ProjectTaskLinkData> items = GetDictionary2(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }
        protected override List<ProjectTaskLinkData> Load3(Guid key)
        {
           return WebServiceCache.ProjectTaskLinkService.GetBySuccessorGuid(key);
        }

        public void DeleteBySuccessorGuid(Guid key)
        {
            // Removes every cached link that ends at this task. Together with
            // DeleteByPredecessorGuid, this covers both sides of a task's links.
            Dictionary<string, ProjectTaskLinkData> items = GetDictionary3(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        protected override List<ProjectTaskLinkData> LoadAll()
        {
            return WebServiceCache.ProjectTaskLinkService.GetAll();
        }

        public static readonly ProjectTaskLinkBaseCache Instance = new ProjectTaskLinkBaseCache();
    }
}
#endregion
