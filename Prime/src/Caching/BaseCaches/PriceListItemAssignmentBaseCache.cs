/*
 * Caches price-list-item assignments on CacheBase2, each identified by a price list item Guid
 * paired with an activity type Guid. The primary key joins the two Guids with ';'. Each Guid on
 * its own also serves as a secondary key, and each secondary key has its own service loader and
 * Delete method. Every load goes through WebServiceCache.PriceListItemAssignmentService.
 */
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Client.Caching.Base;
using Prime.ServiceContracts.Base;
using Prime.Client.WebService;
using Prime.Client.Caching;

namespace Prime.Client.Caching.BaseCaches
{
	public class PriceListItemAssignmentBaseCache:CacheBase2<string, Guid, Guid, PriceListItemAssignmentData>
	{

		#region Constructors

		public static readonly PriceListItemAssignmentBaseCache Instance = new PriceListItemAssignmentBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PriceListItemAssignment; }
		}

		public override string GetKey(PriceListItemAssignmentData item)
		{
			// Guids a and b give "a;b" in hyphenated form. That form contains no ';', so the key
			// always splits back into exactly two parts.
			return item.PriceListItemGuid.ToString() + ";" + item.ActivityTypeGuid.ToString();
		}

		protected override Guid GetKey1(PriceListItemAssignmentData item)
		{
			return item.PriceListItemGuid;
		}

		protected override Guid GetKey2(PriceListItemAssignmentData item)
		{
			return item.ActivityTypeGuid;
		}

		protected override bool TryLoad(string key, out PriceListItemAssignmentData item)
		{
			// Reverses GetKey: part 0 becomes the price list item Guid and part 1 the activity
			// type Guid. A key not built by GetKey can make new Guid throw FormatException.
			item = WebServiceCache.PriceListItemAssignmentService.GetByPriceListItemGuidActivityTypeGuid(new Guid(key.Split(';')[0]), new Guid(key.Split(';')[1]));
			return item != null;
		}

		protected override List<PriceListItemAssignmentData> Load1(Guid key)
		{
			// Key 1 groups assignments by price list item; the service returns every assignment
			// for that item.
			return WebServiceCache.PriceListItemAssignmentService.GetByPriceListItemGuid(key);
		}

		public void DeleteByPriceListItemGuid(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (PriceListItemAssignmentData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PriceListItemAssignmentData> Load2(Guid key)
		{
			return WebServiceCache.PriceListItemAssignmentService.GetByActivityTypeGuid(key);
		}

		public void DeleteByActivityTypeGuid(Guid key)
		{
			// Passes each cached assignment grouped under this activity type Guid to Remove, one
			// call per item.
			var dictionary = this.GetDictionary2(key);
			foreach (PriceListItemAssignmentData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PriceListItemAssignmentData> LoadAll()
		{
			return WebServiceCache.PriceListItemAssignmentService.GetAll();
		}

		#endregion Methods
	}
}
