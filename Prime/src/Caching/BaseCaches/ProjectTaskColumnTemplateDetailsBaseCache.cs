/*
 * Keeps ProjectTaskColumnTemplateDetailsData records on the client by their Guid Id and groups
 * them by TemplateGuid. Single records come from ProjectTaskColumnTemplateDetailsService.GetById,
 * groups come from GetByTemplateGuid, and the full set comes from GetAll. DeleteByTemplateGuid
 * drops all cached details of one template. The shared instance is Instance.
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
    public class ProjectTaskColumnTemplateDetailsBaseCache: CacheBase1<Guid, Guid, ProjectTaskColumnTemplateDetailsData>
    {
        public override PrimeSelectionType SelectionType => PrimeSelectionType.ProjectTaskColumnTemplateDetails;

        public override Guid GetKey(ProjectTaskColumnTemplateDetailsData item)
        {
            return item.Id;
        }

        protected override Guid GetKey1(ProjectTaskColumnTemplateDetailsData item)
        {
            // This value groups details in the only secondary index, which both Load1 and
            // DeleteByTemplateGuid use.
            return item.TemplateGuid;
        }

        protected override bool TryLoad(Guid key, out ProjectTaskColumnTemplateDetailsData item)
        {
            item = WebServiceCache.ProjectTaskColumnTemplateDetailsService.GetById(key);
            // A null service result becomes a false return with a null item.
            return item != null;
        }

        protected override List<ProjectTaskColumnTemplateDetailsData> Load1(Guid key)
        {
           return WebServiceCache.ProjectTaskColumnTemplateDetailsService.GetByTemplateGuid(key);
        }

        public void DeleteByTemplateGuid(Guid key)
        {
            // Removes every cached detail record that belongs to this template.
            Dictionary<Guid, ProjectTaskColumnTemplateDetailsData> items = GetDictionary1(key);
            foreach (var item in items.Values)
            {
                Remove(item);
            }
        }

        protected override List<ProjectTaskColumnTemplateDetailsData> LoadAll()
        {
            return WebServiceCache.ProjectTaskColumnTemplateDetailsService.GetAll();
        }

        public static readonly ProjectTaskColumnTemplateDetailsBaseCache Instance = new ProjectTaskColumnTemplateDetailsBaseCache();
    }
}
#endregion
