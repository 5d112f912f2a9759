/*
 * Caches absence type records by integer Id and fetches one record or the full list from the
 * absence type web service when asked; storage and lookup stay in CacheBase.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class AbsenceTypeBaseCache : CacheBase<int, AbsenceTypeData>
	{
		public static readonly AbsenceTypeBaseCache Instance = new AbsenceTypeBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.AbsenceType;}}
		public override int GetKey(AbsenceTypeData item)
		{
			return item.Id;
		}
		/// <summary>
		/// Reports success only when the service returned a record. A null reply yields false and
		/// leaves item null.
		/// </summary>
		protected override bool TryLoad(int key, out AbsenceTypeData item)
		{
			item = WebServiceCache.AbsenceTypeService.GetById(key);
			return item != null;
		}
		public override void SetKey(AbsenceTypeData item, int id)
		{
			item.Id = id;
		}
		protected override List<AbsenceTypeData> LoadAll()
		{
			return WebServiceCache.AbsenceTypeService.GetAll();
		}
	}
}
