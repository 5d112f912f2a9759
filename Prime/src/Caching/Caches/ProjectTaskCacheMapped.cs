/*
 * Keeps a side map from a project task's integer Id to its Guid, so tasks can be found by Id.
 * Adding, Removing and Clearing update the map and then call the base hooks. Updating replays a
 * removal of the old item and an addition of the new one through these overrides before calling
 * the base update. GetById looks up the Guid for an Id and then fetches the task by that Guid.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Caching.BaseCaches;
using Prime.DataObjects;

namespace Prime.Client.Caching.Caches
{
    /// <summary>
    /// Maps ProjectTask.id to ProjectTask.guid.
    /// </summary>
    public class ProjectTaskCacheMapped : ProjectTaskBaseCache
    {
        /// <summary>
        /// A shared static instance, created when the type is first initialized.
        /// </summary>
        public static readonly ProjectTaskCacheMapped MappedInstance = new ProjectTaskCacheMapped();

        /// <summary>
        /// A public, mutable field; any caller can change the map without going through the hooks.
        /// </summary>
        public Dictionary<int, Guid> Mappings = new Dictionary<int, Guid>();

        protected override void Adding(ProjectTaskData item)
        {
            // A repeated Id overwrites the earlier Guid, so the map always points at the most
            // recently added task for that Id.
            if (!this.Mappings.ContainsKey(item.Id))
            {
                this.Mappings.Add(item.Id, item.Guid);
            }
            else
            {
                this.Mappings[item.Id] = item.Guid;
            }

            // this will always execute the base-method (on the item)
            base.Adding(item);
        }

        protected override void Clearing()
        {
            this.Mappings.Clear();
            base.Clearing();
        }

        /// <summary>
        /// Returns null for an unknown Id without calling Get.
        /// </summary>
        public ProjectTaskData GetById(int id)
        {
            if (this.Mappings.ContainsKey(id))
            {
                return this.Get(this.Mappings[id]);
            }
            return null;
        }

        protected override void Removing(ProjectTaskData item)
        {
            // Removing an Id that is not in the map is skipped, so only the base hook runs.
            if (this.Mappings.ContainsKey(item.Id))
                this.Mappings.Remove(item.Id);

            base.Removing(item);
        }

        protected override void Updating(ProjectTaskData oldItem, ProjectTaskData newItem)
        {
            // These two calls also run base.Removing and base.Adding, so the base class sees a
            // remove, an add and then the update. If the Id changes from 5 to 6, the mapping for 5
            // is dropped and one for 6 is added.
            this.Removing(oldItem);
            this.Adding(newItem);
            base.Updating(oldItem, newItem);
        }
    }
}
