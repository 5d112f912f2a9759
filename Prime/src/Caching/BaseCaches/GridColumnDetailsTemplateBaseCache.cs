/*
 * Maps grid column details to the web service. Id is the item key and GridTemplateId is the group
 * key. TryLoad fetches one column by Id, Load1 fetches one template's columns and LoadAll fetches
 * every column, all through WebServiceCache.GridColumnDetailsTemplateService.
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
	/// Caches grid column details by Id, grouped by the grid template they belong to.
	/// </summary>
	public class GridColumnDetailsTemplateBaseCache : CacheBase1<Guid, Guid, GridColumnDetailsTemplateData>
	{
		public static readonly GridColumnDetailsTemplateBaseCache Instance = new GridColumnDetailsTemplateBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.GridColumnDetailsTemplate; } }

		public override Guid GetKey(GridColumnDetailsTemplateData item)
		{
			return item.Id;
		}

		/// <summary>
		/// Each column falls under the group of its GridTemplateId, the same Guid that Load1 and
		/// DeleteByGridTemplateId take.
		/// </summary>
		protected override Guid GetKey1(GridColumnDetailsTemplateData item)
		{
			return item.GridTemplateId;
		}

		protected override bool TryLoad(Guid key, out GridColumnDetailsTemplateData item)
		{
			// A null reply means no column has that Id, so TryLoad returns false and item stays
			// null.
			item = WebServiceCache.GridColumnDetailsTemplateService.GetById(key);
			return item != null;
		}

		protected override List<GridColumnDetailsTemplateData> Load1(Guid key)
		{
			// The reply is cast to List, so a service result of any other collection type throws
			// InvalidCastException here.
			return (List<GridColumnDetailsTemplateData>)WebServiceCache.GridColumnDetailsTemplateService.GetByGridTemplateId(key);
		}

		/// <summary>
		/// Removes each cached column of the template one by one through Remove.
		/// </summary>
		public void DeleteByGridTemplateId(Guid key)
		{
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<GridColumnDetailsTemplateData> LoadAll()
		{
			return (List<GridColumnDetailsTemplateData>)WebServiceCache.GridColumnDetailsTemplateService.GetAll();
		}
	}
}
