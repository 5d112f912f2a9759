/*
 * Caches time record accounting templates under a Guid Id, grouped by the TemplateGuid they belong
 * to. Single records, template groups and the full set all come from the matching web service, and
 * DeleteByTemplateGuid drops a whole group from the cache.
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

	/// <summary>
	/// Both key types are Guid: the first is the record Id, the second the TemplateGuid grouping.
	/// </summary>
	public class TimeRecordAccountingTemplateBaseCache : CacheBase1<Guid, Guid, TimeRecordAccountingTemplateData>
	{
		public override PrimeSelectionType SelectionType => PrimeSelectionType.TimeRecordAccountingTemplate;

		public static readonly TimeRecordAccountingTemplateBaseCache Instance = new TimeRecordAccountingTemplateBaseCache();

		public override Guid GetKey(TimeRecordAccountingTemplateData item) { return item.Id; }

		protected override Guid GetKey1(TimeRecordAccountingTemplateData item) { return item.TemplateGuid; }
		
		/// <summary>
		/// Turns a null result from GetById into a false return, so the Guid is treated as not
		/// found.
		/// </summary>
		protected override bool TryLoad(Guid key, out TimeRecordAccountingTemplateData item)
		{
			item = WebServiceCache.TimeRecordAccountingTemplateService.GetById(key);
			return (item != null);
		}

		protected override List<TimeRecordAccountingTemplateData> Load1(Guid key)
		{
			return WebServiceCache.TimeRecordAccountingTemplateService.GetByTemplateGuid(key);
		}

		/// <summary>
		/// TemplateGuid is read with no fallback, so this grouping can only be deleted, never
		/// cleared.
		/// </summary>
		public void DeleteByTemplateGuid(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		protected override List<TimeRecordAccountingTemplateData> LoadAll()
		{
			return WebServiceCache.TimeRecordAccountingTemplateService.GetAll();
		}
	}
}
