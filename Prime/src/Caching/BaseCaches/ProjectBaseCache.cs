/*
 * Caches ProjectData under its integer Id and indexes it nine further ways: customer, category,
 * lock, type, mode, price list, status, changed-by and created-by. Each grouping key has a GetKeyN
 * that reads it from a project, a LoadN that asks the project web service for that group, and a
 * DeleteBy method that passes the GetDictionaryN group to Remove. The five nullable keys are
 * mapped to a sentinel (-1 or Guid.Empty), so projects with no value share one group. Those five
 * also have a ClearBy method that nulls the field on each project in a group without removing it.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;

namespace Prime.Client.Caching.BaseCaches
{
    public class ProjectBaseCache : CacheBase9<int, int, int, int, int, int, Guid, int, int, int, ProjectData>
    {
        public static readonly ProjectBaseCache Instance = new ProjectBaseCache();

        public override PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.Project; }
        }

        /// <summary>
        /// Id is the primary key; TryLoad fetches by it and SetKey writes it.
        /// </summary>
        public override int GetKey(ProjectData item)
        {
            return item.Id;
        }

        protected override int GetKey1(ProjectData item)
        {
            return item.CustomerId;
        }

        /// <summary>
        /// A project with no category is keyed as -1, so all category-less projects fall into group
        /// -1; GetByCategoryId(-1) on the service is what Load2 would then be asked for.
        /// </summary>
        protected override int GetKey2(ProjectData item)
        {
            return item.CategoryId.GetValueOrDefault(-1);
        }

        /// <summary>
        /// Null LockId maps to -1, the same sentinel as the other nullable int keys.
        /// </summary>
        protected override int GetKey3(ProjectData item)
        {
            return item.LockId.GetValueOrDefault(-1);
        }

        /// <summary>
        /// Null TypeId maps to -1.
        /// </summary>
        protected override int GetKey4(ProjectData item)
        {
            return item.TypeId.GetValueOrDefault(-1);
        }

        /// <summary>
        /// Null ModeId maps to -1.
        /// </summary>
        protected override int GetKey5(ProjectData item)
        {
            return item.ModeId.GetValueOrDefault(-1);
        }

        /// <summary>
        /// Null PriceListGuid maps to Guid.Empty, so every project without a price list shares the
        /// Guid.Empty group.
        /// </summary>
        protected override Guid GetKey6(ProjectData item)
        {
            return item.PriceListGuid ?? Guid.Empty;
        }

        /// <summary>
        /// Status, ChangedBy and CreatedBy are read directly with no null mapping.
        /// </summary>
        protected override int GetKey7(ProjectData item)
        {
            return item.Status;
        }

        protected override int GetKey8(ProjectData item)
        {
            return item.ChangedBy;
        }

        protected override int GetKey9(ProjectData item)
        {
            return item.CreatedBy;
        }

        /// <summary>
        /// Only a non-null project from GetById counts as found; otherwise item is null and false
        /// is returned.
        /// </summary>
        protected override bool TryLoad(int key, out ProjectData item)
        {
            item = WebServiceCache.ProjectService.GetById(key);
            return item != null;
        }

        protected override List<ProjectData> Load1(int key)
        {
            return WebServiceCache.ProjectService.GetByCustomerId(key);
        }

        /// <summary>
        /// Removes each project in the customer group through Remove.
        /// </summary>
        public void DeleteByCustomerId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary1(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        protected override List<ProjectData> Load2(int key)
        {
            return WebServiceCache.ProjectService.GetByCategoryId(key);
        }

        /// <summary>
        /// Removes each project in category group key through Remove.
        /// </summary>
        public void DeleteByCategoryId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary2(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        /// <summary>
        /// Sets CategoryId to null on each project in the group but keeps it cached; afterwards
        /// GetKey2 on such a project returns -1 instead of key, e.g. a project with category 4
        /// reads as -1 after ClearByCategoryId(4).
        /// </summary>
        public void ClearByCategoryId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary2(key);
            foreach (ProjectData item in dictionary.Values)
                item.CategoryId = null;
        }

        protected override List<ProjectData> Load3(int key)
        {
            return WebServiceCache.ProjectService.GetByLockId(key);
        }

        /// <summary>
        /// Removes each project in lock group key through Remove.
        /// </summary>
        public void DeleteByLockId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary3(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        /// <summary>
        /// Nulls LockId on each project in the group while keeping it cached; GetKey3 then yields
        /// -1 for those projects.
        /// </summary>
        public void ClearByLockId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary3(key);
            foreach (ProjectData item in dictionary.Values)
                item.LockId = null;
        }

        protected override List<ProjectData> Load4(int key)
        {
            return WebServiceCache.ProjectService.GetByTypeId(key);
        }

        /// <summary>
        /// Removes each project of this type through Remove.
        /// </summary>
        public void DeleteByTypeId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary4(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        /// <summary>
        /// Nulls TypeId on each project in the group while keeping it cached; GetKey4 then yields
        /// -1 for them.
        /// </summary>
        public void ClearByTypeId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary4(key);
            foreach (ProjectData item in dictionary.Values)
                item.TypeId = null;
        }

        protected override List<ProjectData> Load5(int key)
        {
            return WebServiceCache.ProjectService.GetByModeId(key);
        }

        /// <summary>
        /// Removes each project in mode group key through Remove.
        /// </summary>
        public void DeleteByModeId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary5(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        /// <summary>
        /// Nulls ModeId on each project in the group while keeping it cached; GetKey5 then yields
        /// -1 for them.
        /// </summary>
        public void ClearByModeId(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary5(key);
            foreach (ProjectData item in dictionary.Values)
                item.ModeId = null;
        }

        protected override List<ProjectData> Load6(Guid key)
        {
            return WebServiceCache.ProjectService.GetByPriceListGuid(key);
        }

        /// <summary>
        /// Removes each project using this price list through Remove.
        /// </summary>
        public void DeleteByPriceListGuid(Guid key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary6(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        /// <summary>
        /// Nulls PriceListGuid on each project in the group while keeping it cached; GetKey6 then
        /// yields Guid.Empty for them.
        /// </summary>
        public void ClearByPriceListGuid(Guid key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary6(key);
            foreach (ProjectData item in dictionary.Values)
                item.PriceListGuid = null;
        }

        protected override List<ProjectData> Load7(int key)
        {
            return WebServiceCache.ProjectService.GetByStatus(key);
        }

        /// <summary>
        /// Status, ChangedBy and CreatedBy are non-nullable here, so these three groups have
        /// DeleteBy methods but no ClearBy counterpart.
        /// </summary>
        public void DeleteByStatus(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary7(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        protected override List<ProjectData> Load8(int key)
        {
            return WebServiceCache.ProjectService.GetByChangedBy(key);
        }

        /// <summary>
        /// Removes each project last changed by this user id through Remove.
        /// </summary>
        public void DeleteByChangedBy(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary8(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        protected override List<ProjectData> Load9(int key)
        {
            return WebServiceCache.ProjectService.GetByCreatedBy(key);
        }

        /// <summary>
        /// Removes each project created by this user id through Remove.
        /// </summary>
        public void DeleteByCreatedBy(int key)
        {
            Dictionary<int, ProjectData> dictionary = this.GetDictionary9(key);
            foreach (ProjectData item in dictionary.Values)
                Remove(item);
        }

        /// <summary>
        /// Writes the id into Id, the field GetKey reads, so after SetKey(item, 12) GetKey(item)
        /// returns 12.
        /// </summary>
        public override void SetKey(ProjectData item, 
            int id)
        {
            item.Id = id;
        }

        protected override List<ProjectData> LoadAll()
        {
            return WebServiceCache.ProjectService.GetAll();
        }
    }
}
