/*
 * Keeps ProjectTaskData records on the client, keyed by each task's Guid. They are also indexed by
 * project id, parent Guid, price list Guid and LastFgrgCreatorId, so tasks can be listed by
 * project, by parent, by price list or by creator. Misses are filled from matching
 * ProjectTaskService queries. For each index there is a DeleteBy method that evicts the tasks
 * sharing that value. For the two nullable links, ClearBy methods instead blank the link on the
 * cached tasks and keep the tasks themselves.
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
    public class ProjectTaskBaseCache: CacheBase4<Guid, Int32, Guid, Guid, Int32, ProjectTaskData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjectTask;

        public override Guid GetKey(ProjectTaskData item)
        {
            // The cache key is the Guid, not the numeric Id that SetKey writes.
            return item.Guid;
        }

        protected override Int32 GetKey1(ProjectTaskData item)
        {
            return item.ProjectId;
        }

        protected override Guid GetKey2(ProjectTaskData item)
        {
            // A null ParentGuid is turned into Guid.Empty, because the index key type is a plain
            // Guid. As a result, every task without a parent falls under that one value in the
            // second index.
            return (item.ParentGuid == null) ? Guid.Empty : (Guid)item.ParentGuid;
        }

        protected override Guid GetKey3(ProjectTaskData item)
        {
            // Same null-to-Guid.Empty mapping as the parent link, so all tasks without a price
            // list share one entry in the third index.
            return (item.PriceListGuid == null) ? Guid.Empty : (Guid)item.PriceListGuid;
        }

        protected override Int32 GetKey4(ProjectTaskData item)
        {
            return item.LastFgrgCreatorId;
        }

        protected override bool TryLoad(Guid key, out ProjectTaskData item)
        {
            // A null result from GetByGuid is a miss.
            item = WebServiceCache.ProjectTaskService.GetByGuid(key);
            return item != null;
        }

        protected override List<ProjectTaskData> Load1(Int32 key)
        {
           return WebServiceCache.ProjectTaskService.GetByProjectId(key);
        }

        public void DeleteByProjectId(Int32 key)
        {
            Dictionary<Guid, ProjectTaskData> items = GetDictionary1(key);
            foreach (var item in items.Values)
            {
                // Removes the whole task from the cache, not just its link to the project.
                Remove(item);
            }
        }
        protected override List<ProjectTaskData> Load2(Guid key)
        {
           return WebServiceCache.ProjectTaskService.GetByParentGuid(key);
        }

        public void DeleteByParentGuid(Guid key)
        {
            Dictionary<Guid, ProjectTaskData> items = GetDictionary2(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Unlike DeleteByParentGuid, this keeps the child tasks cached and only sets their
        /// ParentGuid to null on the cached objects. GetKey2 then maps those tasks to Guid.Empty.
        /// No service call is made here.
        /// </summary>
        public void ClearByParentGuid(Guid key)
        {
            Dictionary<Guid, ProjectTaskData> items = GetDictionary2(key);
            foreach (var item in items.Values)
            {
                item.ParentGuid = null;
            }
        }
        protected override List<ProjectTaskData> Load3(Guid key)
        {
           return WebServiceCache.ProjectTaskService.GetByPriceListGuid(key);
        }

        public void DeleteByPriceListGuid(Guid key)
        {
            Dictionary<Guid, ProjectTaskData> items = GetDictionary3(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Detaches the cached tasks from this price list by setting PriceListGuid to null. The
        /// tasks stay in the cache, and GetKey3 afterwards returns Guid.Empty for them.
        /// </summary>
        public void ClearByPriceListGuid(Guid key)
        {
            Dictionary<Guid, ProjectTaskData> items = GetDictionary3(key);
            foreach (var item in items.Values)
            {
                item.PriceListGuid = null;
            }
        }
        protected override List<ProjectTaskData> Load4(Int32 key)
        {
           return WebServiceCache.ProjectTaskService.GetByLastFgrgCreatorId(key);
        }

        public void DeleteByLastFgrgCreatorId(Int32 key)
        {
            Dictionary<Guid, ProjectTaskData> items = GetDictionary4(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        /// <summary>
        /// Writes the numeric Id onto the item. The cache keys remain unchanged, since GetKey reads
        /// Guid.
        /// </summary>
        public override void SetKey(ProjectTaskData item, int id)
        {
            item.Id = id;
        }

        protected override List<ProjectTaskData> LoadAll()
        {
            return WebServiceCache.ProjectTaskService.GetAll();
        }
    }
}
#endregion
