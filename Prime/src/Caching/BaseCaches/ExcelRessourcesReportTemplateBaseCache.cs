/*
 * Caches Excel resources report template records by their Id Guid and also groups them by
 * TemplateGuid, so all rows of one template can be found or dropped together. Misses are filled
 * from ExcelRessourcesReportTemplateService through WebServiceCache: GetById for one row,
 * GetByTemplateGuid for a template's rows, and GetAll for the whole set.
 */
namespace Prime.Client.Caching.BaseCaches
{
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using Prime.Client.ServiceProxy;
	using Prime.Client.WebService;
	using Prime.Common;
	using Prime.Client.Caching.Base;
	using Prime.DataObjects;
	using Prime.ServiceContracts.Base;
	using Prime.Messaging;
	using Prime.Messaging.Binary;

	
	public class ExcelRessourcesReportTemplateBaseCache : CacheBase1<System.Guid,System.Guid,ExcelRessourcesReportTemplateData>
	{
		/// <summary>
		/// Shared single instance; all callers work against this one cache.
		/// </summary>
		public static readonly ExcelRessourcesReportTemplateBaseCache Instance = new ExcelRessourcesReportTemplateBaseCache();

		public override Prime.Common.PrimeSelectionType SelectionType { get { return PrimeSelectionType.ExcelRessourcesReportTemplate; } }

		public override Guid GetKey(ExcelRessourcesReportTemplateData item)
		{
			return item.Id;
		}
		protected override Guid GetKey1(ExcelRessourcesReportTemplateData item)
		{
			return item.TemplateGuid;
		}
		protected override bool TryLoad(Guid key, out ExcelRessourcesReportTemplateData item)
		{
			item = WebServiceCache.ExcelRessourcesReportTemplateService.GetById(key);
			// The service returns null for an unknown Id, which this turns into false.
			return item != null;
		}
		protected override List<ExcelRessourcesReportTemplateData> Load1(Guid key)
		{
			return WebServiceCache.ExcelRessourcesReportTemplateService.GetByTemplateGuid(key);
		}
		public void DeleteByTemplateGuid(Guid key)
		{
			// Fetches the rows grouped under this TemplateGuid and removes each one separately
			// with Remove.
			var dict = this.GetDictionary1(key);
			foreach(var item in dict.Values)
				this.Remove(item);
		}
		protected override List<ExcelRessourcesReportTemplateData> LoadAll()
		{
			return WebServiceCache.ExcelRessourcesReportTemplateService.GetAll();
		}
	}
}
