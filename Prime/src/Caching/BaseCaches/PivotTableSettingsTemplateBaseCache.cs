/*
 * Caches pivot-table settings templates on CacheBase2 under a composite string key, with the
 * template Guid and the base sheet key as its two secondary keys. GetKey and TryLoad must agree on
 * the "TemplateId;BaseSheetKey" format, because TryLoad rebuilds both parts from that string
 * before calling the service. All loading goes through
 * WebServiceCache.PivotTableSettingsTemplateService except Load2, which throws. The two Delete
 * methods pass every item in a secondary-key group to Remove.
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
	public class PivotTableSettingsTemplateBaseCache:CacheBase2<string, Guid, string, PivotTableSettingsTemplateData>
	{

		#region Constructors

		public static readonly PivotTableSettingsTemplateBaseCache Instance = new PivotTableSettingsTemplateBaseCache();

		#endregion Constructors

		#region Methods

		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.PivotTableSettingsTemplate; }
		}

		public override string GetKey(PivotTableSettingsTemplateData item)
		{
			// Guid.ToString() gives the hyphenated 36-character form, so TemplateId
			// 0f8fad5b-d9cb-469f-a165-70867728950e with BaseSheetKey "Sales" yields
			// "0f8fad5b-d9cb-469f-a165-70867728950e;Sales".
			return item.TemplateId.ToString() + ";" + item.BaseSheetKey;
		}

		protected override Guid GetKey1(PivotTableSettingsTemplateData item)
		{
			return item.TemplateId;
		}

		protected override string GetKey2(PivotTableSettingsTemplateData item)
		{
			return item.BaseSheetKey;
		}

		protected override bool TryLoad(string key, out PivotTableSettingsTemplateData item)
		{
			// Splits the key on ';' and parses part 0 back to a Guid, which makes new Guid throw
			// FormatException if it is not one. Part 1 is taken as the base sheet key, so a base
			// sheet key containing ';' is cut at its first ';'.
			item = WebServiceCache.PivotTableSettingsTemplateService.GetByTemplateIdBaseSheetKey(new Guid(key.Split(';')[0]), key.Split(';')[1]);
			return item != null;
		}

		protected override List<PivotTableSettingsTemplateData> Load1(Guid key)
		{
			return WebServiceCache.PivotTableSettingsTemplateService.GetByTemplateId(key);
		}

		public void DeleteByTemplateId(Guid key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (PivotTableSettingsTemplateData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PivotTableSettingsTemplateData> Load2(string key)
		{
			// No lookup by base sheet key is made: any call throws a plain Exception whose message
			// starts with this cache's ToString() text.
			throw new Exception(("" + this) + "does not exist ");
		}

		public void DeleteByBaseSheetKey(string key)
		{
			var dictionary = this.GetDictionary2(key);
			foreach (PivotTableSettingsTemplateData x in dictionary.Values)
			{
				this.Remove(x);
			}
		}

		protected override List<PivotTableSettingsTemplateData> LoadAll()
		{
			return WebServiceCache.PivotTableSettingsTemplateService.GetAll();
		}

		#endregion Methods
	}
}
