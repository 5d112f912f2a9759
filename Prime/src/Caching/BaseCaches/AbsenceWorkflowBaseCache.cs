/*
 * Caches absence workflow records by Id and also groups them under three secondary keys: absence
 * type, proposer and answerer. Each secondary key has a loader that queries the web service for
 * that key and a Delete method that removes every cached record in the group. The nullable
 * answerer key also has a Clear method that blanks the field. The numbered members match: GetKey1,
 * Load1 and GetDictionary1 all refer to the absence type, 2 to the proposer and 3 to the answerer.
 */
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
	public class AbsenceWorkflowBaseCache : CacheBase3<int, int, int, int, AbsenceWorkflowData>
	{
		public static readonly AbsenceWorkflowBaseCache Instance = new AbsenceWorkflowBaseCache();

		public override PrimeSelectionType SelectionType {get {return PrimeSelectionType.AbsenceWorkflow;}}
		public override int GetKey(AbsenceWorkflowData item)
		{
			return item.Id;
		}
		protected override int GetKey1(AbsenceWorkflowData item)
		{
			return item.AbsenceTypeId;
		}
		protected override int GetKey2(AbsenceWorkflowData item)
		{
			return item.ProposalById;
		}
		/// <summary>
		/// A missing answerer becomes -1, so every record without AnsweredBy shares the secondary
		/// key -1 instead of a null key.
		/// </summary>
		protected override int GetKey3(AbsenceWorkflowData item)
		{
			return item.AnsweredBy ?? -1;
		}
		protected override bool TryLoad(int key, out AbsenceWorkflowData item)
		{
			item = WebServiceCache.AbsenceWorkflowService.GetById(key);
			return item != null;
		}
		protected override List<AbsenceWorkflowData> Load1(int key)
		{
			return WebServiceCache.AbsenceWorkflowService.GetByAbsenceTypeId(key);
		}
		public void DeleteByAbsenceTypeId(int key)
		{
			var dict = GetDictionary1(key);
			foreach (AbsenceWorkflowData item in dict.Values)
				Remove(item);
		}
		protected override List<AbsenceWorkflowData> Load2(int key)
		{
			return WebServiceCache.AbsenceWorkflowService.GetByProposalById(key);
		}
		public void DeleteByProposalById(int key)
		{
			var dict = GetDictionary2(key);
			foreach (AbsenceWorkflowData item in dict.Values)
				Remove(item);
		}
		protected override List<AbsenceWorkflowData> Load3(int key)
		{
			return WebServiceCache.AbsenceWorkflowService.GetByAnsweredBy(key);
		}
		public void DeleteByAnsweredBy(int key)
		{
			var dict = GetDictionary3(key);
			foreach (AbsenceWorkflowData item in dict.Values)
				Remove(item);
		}
		/// <summary>
		/// Sets AnsweredBy to null on each record in the answerer group but keeps the records
		/// cached, unlike DeleteByAnsweredBy, which calls Remove on them.
		/// </summary>
		public void ClearByAnsweredBy(int key)
		{
			var dict = GetDictionary3(key);
			foreach (AbsenceWorkflowData item in dict.Values)
				item.AnsweredBy = default(int?);
		}
		public override void SetKey(AbsenceWorkflowData item, int id)
		{
			item.Id = id;
		}
		protected override List<AbsenceWorkflowData> LoadAll()
		{
			return WebServiceCache.AbsenceWorkflowService.GetAll();
		}
	}
}
