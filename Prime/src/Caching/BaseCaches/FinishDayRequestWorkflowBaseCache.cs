/*
 * Caches finish-day request workflow records by integer Id and indexes them two more ways, by
 * ProposalById and by AnsweredBy, each with its own loader calling
 * FinishDayRequestWorkflowService. The Delete methods remove one index group from the cache;
 * ClearByAnsweredBy instead keeps the rows and blanks their answerer.
 */
namespace Prime.Client.Caching.BaseCaches
{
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

	
	public class FinishDayRequestWorkflowBaseCache : CacheBase2<int,int,int,FinishDayRequestWorkflowData>
	{
		public static readonly FinishDayRequestWorkflowBaseCache Instance = new FinishDayRequestWorkflowBaseCache();

		public override Prime.Common.PrimeSelectionType SelectionType { get { return PrimeSelectionType.FinishDayRequestWorkflow; } }

		public override int GetKey(FinishDayRequestWorkflowData item)
		{
			return item.Id;
		}
		protected override int GetKey1(FinishDayRequestWorkflowData item)
		{
			return item.ProposalById;
		}
		protected override int GetKey2(FinishDayRequestWorkflowData item)
		{
			// AnsweredBy is nullable, and every unanswered request gets -1 as its second key, so
			// all of them share one group. Example: AnsweredBy null gives -1; AnsweredBy 7 gives
			// 7.
			return item.AnsweredBy.GetValueOrDefault(-1);
		}
		protected override bool TryLoad(int key, out FinishDayRequestWorkflowData item)
		{
			item = WebServiceCache.FinishDayRequestWorkflowService.GetById(key);
			return item != null;
		}
		protected override List<FinishDayRequestWorkflowData> Load1(int key)
		{
			// Fetches from the service all workflows whose ProposalById equals the key.
			return WebServiceCache.FinishDayRequestWorkflowService.GetByProposalById(key);
		}
		public void DeleteByProposalById(int key)
		{
			var dict = this.GetDictionary1(key);
			foreach(var item in dict.Values)
				this.Remove(item);
		}
		protected override List<FinishDayRequestWorkflowData> Load2(int key)
		{
			// A key of -1 is sent to the service as is, even though in the cache -1 stands for
			// unanswered rows.
			return WebServiceCache.FinishDayRequestWorkflowService.GetByAnsweredBy(key);
		}
		public void DeleteByAnsweredBy(int key)
		{
			var dict = this.GetDictionary2(key);
			foreach(var item in dict.Values)
				this.Remove(item);
		}
		/// <summary>
		/// Unlike DeleteByAnsweredBy, this leaves the rows cached and only sets their AnsweredBy to
		/// null, after which GetKey2 would give -1 for them.
		/// </summary>
		public void ClearByAnsweredBy(int key)
		{
			var dict = this.GetDictionary2(key);
			foreach(var item in dict.Values)
				item.AnsweredBy = null;
		}

		/// <summary>
		/// Writes the given id into Id, the same field that GetKey reads, so the item's primary key
		/// changes with it.
		/// </summary>
		public override void SetKey(FinishDayRequestWorkflowData item, int id) { item.Id = id; }

		protected override List<FinishDayRequestWorkflowData> LoadAll()
		{
			return WebServiceCache.FinishDayRequestWorkflowService.GetAll();
		}
	}
}
