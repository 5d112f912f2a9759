/*
 * Caches team template records under their Id Guid, with one secondary grouping by TemplateGuid.
 * TryLoad, Load1 and LoadAll fetch records from the team template web service: one by id, one
 * template group, or all of them. DeleteByTemplateGuid removes every cached record in a single
 * template Guid group.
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

	public class TeamTemplateBaseCache : CacheBase1<Guid, Guid, TeamTemplateData>
	{
		public override PrimeSelectionType SelectionType => PrimeSelectionType.TeamTemplate;

		public static readonly TeamTemplateBaseCache Instance = new TeamTemplateBaseCache();

		public override Guid GetKey(TeamTemplateData item) { return item.Id; }

		/// <summary>
		/// TemplateGuid is returned with no fallback value, so it is a non-nullable Guid and this
		/// cache has no ClearBy method for it.
		/// </summary>
		protected override Guid GetKey1(TeamTemplateData item) { return item.TemplateGuid; }
		
		protected override bool TryLoad(Guid key, out TeamTemplateData item)
		{
			item = WebServiceCache.TeamTemplateService.GetById(key);
			return (item != null);
		}

		protected override List<TeamTemplateData> Load1(Guid key)
		{
			return WebServiceCache.TeamTemplateService.GetByTemplateGuid(key);
		}

		public void DeleteByTemplateGuid(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		protected override List<TeamTemplateData> LoadAll()
		{
			return WebServiceCache.TeamTemplateService.GetAll();
		}
	}
}
