/*
 * Links grid templates to WebServiceCache.GridTemplateService. Id keys each template and
 * TemplateGuid groups them, so Load1 fetches every template that shares one TemplateGuid while
 * TryLoad fetches a single template by Id.
 */
using System;
using System.Collections.Generic;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.Client.Caching.Base;
using Prime.Common;
using Prime.ServiceContracts.Base;

namespace Prime.Client.Caching.BaseCaches
{
	/// <summary>
	/// Caches grid templates by Id, grouped by TemplateGuid, so one TemplateGuid can hold several
	/// templates.
	/// </summary>
	public class GridTemplateBaseCache : CacheBase1<Guid, Guid, GridTemplateData>
	{
		public static readonly GridTemplateBaseCache Instance = new GridTemplateBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.GridTemplate; } }

		public override Guid GetKey(GridTemplateData item)
		{
			return item.Id;
		}

		protected override Guid GetKey1(GridTemplateData item)
		{
			return item.TemplateGuid;
		}

		protected override bool TryLoad(Guid key, out GridTemplateData item)
		{
			// A null reply means the Id is unknown and makes TryLoad return false.
			item = WebServiceCache.GridTemplateService.GetById(key);
			return item != null;
		}

		protected override List<GridTemplateData> Load1(Guid key)
		{
			// Unlike TryLoad, this takes a TemplateGuid and can return several templates; a reply
			// that is not a List throws InvalidCastException.
			return (List<GridTemplateData>)WebServiceCache.GridTemplateService.GetByTemplateGuid(key);
		}

		public void DeleteByTemplateGuid(Guid key)
		{
			// Works on the TemplateGuid group, not the Id, so every cached template with that
			// TemplateGuid is removed.
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<GridTemplateData> LoadAll()
		{
			return (List<GridTemplateData>)WebServiceCache.GridTemplateService.GetAll();
		}
	}
}
