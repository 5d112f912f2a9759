/*
 * Caches template records under a Guid Id, with one secondary grouping by the integer UserId.
 * TryLoad, Load1 and LoadAll read from the template web service by id, by user, or in full.
 * DeleteByUserId removes a user's cached templates, while ClearByUserId keeps them and sets their
 * UserId to null.
 */
namespace Prime.Client.Caching.BaseCaches
{
	using System;
	using System.Collections.Generic;

	using Prime.Client.Caching.Base;
	using Prime.Client.WebService;
	using Prime.Common;
	using Prime.DataObjects;
	using Prime.Messaging;

	public class TemplateBaseCache : CacheBase1<Guid, int, TemplateData>
	{
		public override PrimeSelectionType SelectionType => PrimeSelectionType.Template;

		public static readonly TemplateBaseCache Instance = new TemplateBaseCache();

		public override Guid GetKey(TemplateData item) { return item.Id; }

		/// <summary>
		/// Templates without a UserId fall into the -1 group, which is also where ClearByUserId
		/// moves the records it changes.
		/// </summary>
		protected override int GetKey1(TemplateData item) { return item.UserId.GetValueOrDefault(-1); }
		
		protected override bool TryLoad(Guid key, out TemplateData item)
		{
			item = WebServiceCache.TemplateService.GetById(key);
			return (item != null);
		}

		protected override List<TemplateData> Load1(int key)
		{
			return WebServiceCache.TemplateService.GetByUserId(key);
		}

		public void DeleteByUserId(int key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Leaves each template in the cache but detaches it from the user by nulling UserId.
		/// </summary>
		public void ClearByUserId(int key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (var item in dictionary.Values)
			{
				item.UserId = null;
			}
		}

		protected override List<TemplateData> LoadAll()
		{
			return WebServiceCache.TemplateService.GetAll();
		}
	}
}
