/*
 * Keeps ProjectTaskColumnTemplateData records on the client by their Guid Id and indexes them by
 * TemplateGuid, so all entries of one template can be listed together. Misses are filled from
 * ProjectTaskColumnTemplateService by id, by template or as the full set. DeleteByTemplateGuid
 * evicts a whole template's entries. The shared instance is Instance.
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
    public class ProjectTaskColumnTemplateBaseCache: CacheBase1<Guid, Guid, ProjectTaskColumnTemplateData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjectTaskColumnTemplate;

        public override Guid GetKey(ProjectTaskColumnTemplateData item)
        {
            // Id is a Guid here, so it serves directly as the cache key without any composition.
            return item.Id;
        }

        protected override Guid GetKey1(ProjectTaskColumnTemplateData item)
        {
            return item.TemplateGuid;
        }

        protected override bool TryLoad(Guid key, out ProjectTaskColumnTemplateData item)
        {
            item = WebServiceCache.ProjectTaskColumnTemplateService.GetById(key);
            // A null from GetById is reported as not found.
            return item != null;
        }

        protected override List<ProjectTaskColumnTemplateData> Load1(Guid key)
        {
           return WebServiceCache.ProjectTaskColumnTemplateService.GetByTemplateGuid(key);
        }

        public void DeleteByTemplateGuid(Guid key)
        {
            // Looks up every entry under this template Guid and removes each one from the cache.
            Dictionary<Guid, ProjectTaskColumnTemplateData> items = GetDictionary1(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        protected override List<ProjectTaskColumnTemplateData> LoadAll()
        {
            return WebServiceCache.ProjectTaskColumnTemplateService.GetAll();
        }

        public static readonly ProjectTaskColumnTemplateBaseCache Instance = new ProjectTaskColumnTemplateBaseCache();
    }
}
#endregion
