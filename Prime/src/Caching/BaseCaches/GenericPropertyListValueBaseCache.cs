/*
 * Caches property list values under a text key built from the list id and the value id, with the
 * list id and the value id also used as two secondary keys. Lookups by list go to the service's
 * GetByPropertyListId. Load2 throws instead of loading any group by value id, and the two Delete
 * methods remove the cached items grouped under one secondary key.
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
	public class GenericPropertyListValueBaseCache : CacheBase2<string, int, int, GenericPropertyListValueData>
	{
		public static readonly GenericPropertyListValueBaseCache Instance = new GenericPropertyListValueBaseCache();

		public override PrimeSelectionType SelectionType { get { return PrimeSelectionType.GenericPropertyListValue; } }

		public override string GetKey(GenericPropertyListValueData item)
		{
			// For PropertyListId 7 and Id 3 the key is "7;3", which TryLoad splits back on the
			// semicolon.
			return item.PropertyListId.ToString() + ";" + item.Id.ToString();
		}

		protected override int GetKey1(GenericPropertyListValueData item)
		{
			return item.PropertyListId;
		}

		protected override int GetKey2(GenericPropertyListValueData item)
		{
			return item.Id;
		}

		protected override bool TryLoad(string key, out GenericPropertyListValueData item)
		{
			// Both halves must parse as int; a key without a semicolon fails at index 1 with
			// IndexOutOfRangeException.
			item = WebServiceCache.GenericPropertyListValueService.GetByPropertyListIdId(int.Parse(key.Split(';')[0]), int.Parse(key.Split(';')[1]));
			return item != null;
		}

		protected override List<GenericPropertyListValueData> Load1(int key)
		{
			return (List<GenericPropertyListValueData>)WebServiceCache.GenericPropertyListValueService.GetByPropertyListId(key);
		}

		public void DeleteByPropertyListId(int key)
		{
			var dictionary = GetDictionary1(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		protected override List<GenericPropertyListValueData> Load2(int key)
		{
			throw new Exception(this + "does not exist ");
		}

		public void DeleteById(int key)
		{
			var dictionary = GetDictionary2(key);

			foreach (var item in dictionary.Values)
			{
				Remove(item);
			}
		}

		public override void SetKey(GenericPropertyListValueData item, int id)
		{
			// Id is part of both the composite key and key2, so changing it changes where the item
			// belongs.
			item.Id = id;
		}

		protected override List<GenericPropertyListValueData> LoadAll()
		{
			return (List<GenericPropertyListValueData>)WebServiceCache.GenericPropertyListValueService.GetAll();
		}
	}
}
