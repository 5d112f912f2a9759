/*
 * Caches temporary time entry records by integer Id and indexes them by eight secondary keys:
 * MitarbeiterId, KundeId, ProjektId, VorgangId, TarifId, ActivityTypeGuid, AbteilungId and
 * FilialeId. Each GetKeyN picks the value for one index, and the matching LoadN fetches that
 * value's records from the web service, so each pair must refer to the same field. The DeleteBy
 * methods remove every cached record in a group. The ClearBy methods exist only for the nullable
 * keys; they set that field to null on each record in the group and do not call Remove.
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
	/// After the Int32 primary key, the type arguments follow GetKey1 to GetKey8 in order, then the
	/// record type; the single Guid belongs to GetKey6, ActivityTypeGuid.
	/// </summary>
	public class TempZeiteintragBaseCache : CacheBase8<Int32, Int32, Int32, Int32, Int32, Int32, Guid, Int32, Int32, TempZeiteintragData>
	{
		public override PrimeSelectionType SelectionType => PrimeSelectionType.TempZeiteintrag;

		public static readonly TempZeiteintragBaseCache Instance = new TempZeiteintragBaseCache();

		public override Int32 GetKey(TempZeiteintragData item) { return item.Id; }

		protected override Int32 GetKey1(TempZeiteintragData item) { return item.MitarbeiterId; }

		/// <summary>
		/// A record with no KundeId gets the group value -1. ProjektId, VorgangId and TarifId below
		/// use the same -1 fallback.
		/// </summary>
		protected override Int32 GetKey2(TempZeiteintragData item) { return item.KundeId.GetValueOrDefault(-1); }

		protected override Int32 GetKey3(TempZeiteintragData item) { return item.ProjektId.GetValueOrDefault(-1); }

		protected override Int32 GetKey4(TempZeiteintragData item) { return item.VorgangId.GetValueOrDefault(-1); }

		protected override Int32 GetKey5(TempZeiteintragData item) { return item.TarifId.GetValueOrDefault(-1); }

		/// <summary>
		/// A missing ActivityTypeGuid falls back to Guid.Empty, which plays the same role as the -1
		/// used for the nullable integer keys.
		/// </summary>
		protected override Guid GetKey6(TempZeiteintragData item) { return item.ActivityTypeGuid ?? Guid.Empty; }

		protected override Int32 GetKey7(TempZeiteintragData item) { return item.AbteilungId; }

		protected override Int32 GetKey8(TempZeiteintragData item) { return item.FilialeId; }
		
		/// <summary>
		/// Asks the web service for one record by Id and returns false when the reply is null,
		/// which leaves item null.
		/// </summary>
		protected override bool TryLoad(int key, out TempZeiteintragData item)
		{
			item = WebServiceCache.TempZeiteintragService.GetById(key);
			return (item != null);
		}

		protected override List<TempZeiteintragData> Load1(Int32 key)
		{
			return WebServiceCache.TempZeiteintragService.GetByMitarbeiterId(key);
		}

		/// <summary>
		/// Each DeleteBy method looks up its key's group through the matching GetDictionaryN and
		/// passes every record in that group to Remove, one at a time.
		/// </summary>
		public void DeleteByMitarbeiterId(Int32 key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		protected override List<TempZeiteintragData> Load2(Int32 key)
		{
			return WebServiceCache.TempZeiteintragService.GetByKundeId(key);
		}

		public void DeleteByKundeId(Int32 key)
		{
			var dictionary = this.GetDictionary2(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Sets KundeId to null on each record in the customer group and keeps the records, so
		/// GetKey2 then returns -1 for them.
		/// </summary>
		public void ClearByKundeId(Int32 key)
		{
			var dictionary = this.GetDictionary2(key);
			foreach (var item in dictionary.Values)
			{
				item.KundeId = null;
			}
		}

		protected override List<TempZeiteintragData> Load3(Int32 key)
		{
			return WebServiceCache.TempZeiteintragService.GetByProjektId(key);
		}

		public void DeleteByProjektId(Int32 key)
		{
			var dictionary = this.GetDictionary3(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		public void ClearByProjektId(Int32 key)
		{
			var dictionary = this.GetDictionary3(key);
			foreach (var item in dictionary.Values)
			{
				item.ProjektId = null;
			}
		}

		protected override List<TempZeiteintragData> Load4(Int32 key)
		{
			return WebServiceCache.TempZeiteintragService.GetByVorgangId(key);
		}

		public void DeleteByVorgangId(Int32 key)
		{
			var dictionary = this.GetDictionary4(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		public void ClearByVorgangId(Int32 key)
		{
			var dictionary = this.GetDictionary4(key);
			foreach (var item in dictionary.Values)
			{
				item.VorgangId = null;
			}
		}

		protected override List<TempZeiteintragData> Load5(Int32 key)
		{
			return WebServiceCache.TempZeiteintragService.GetByTarifId(key);
		}

		public void DeleteByTarifId(Int32 key)
		{
			var dictionary = this.GetDictionary5(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		public void ClearByTarifId(Int32 key)
		{
			var dictionary = this.GetDictionary5(key);
			foreach (var item in dictionary.Values)
			{
				item.TarifId = null;
			}
		}

		protected override List<TempZeiteintragData> Load6(Guid key)
		{
			return WebServiceCache.TempZeiteintragService.GetByActivityTypeGuid(key);
		}

		public void DeleteByActivityTypeGuid(Guid key)
		{
			var dictionary = this.GetDictionary6(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Keeps the records but nulls their ActivityTypeGuid, after which GetKey6 maps them to
		/// Guid.Empty.
		/// </summary>
		public void ClearByActivityTypeGuid(Guid key)
		{
			var dictionary = this.GetDictionary6(key);
			foreach (var item in dictionary.Values)
			{
				item.ActivityTypeGuid = null;
			}
		}

		protected override List<TempZeiteintragData> Load7(Int32 key)
		{
			return WebServiceCache.TempZeiteintragService.GetByAbteilungId(key);
		}

		public void DeleteByAbteilungId(Int32 key)
		{
			var dictionary = this.GetDictionary7(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		protected override List<TempZeiteintragData> Load8(Int32 key)
		{
			return WebServiceCache.TempZeiteintragService.GetByFilialeId(key);
		}

		public void DeleteByFilialeId(Int32 key)
		{
			var dictionary = this.GetDictionary8(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Writes the given integer into Id, the field GetKey reads, so afterwards the record's
		/// primary key equals id.
		/// </summary>
		public override void SetKey(TempZeiteintragData item, int id)
		{
			item.Id = id;
		}

		/// <summary>
		/// Fetches every temporary time entry in a single web service call.
		/// </summary>
		protected override List<TempZeiteintragData> LoadAll()
		{
			return WebServiceCache.TempZeiteintragService.GetAll();
		}
	}
}
