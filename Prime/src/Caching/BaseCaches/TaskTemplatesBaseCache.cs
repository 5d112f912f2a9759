#region Namespaces

using System;
using System.Collections.Generic;
using System.Linq;

using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.ServiceContracts.Base;

#endregion

namespace Prime.Client.Caching.BaseCaches
{
	/// <summary>
	/// Creates a singleton class cache of the data returned by the
	/// "GetAll" RPC.
	/// </summary>
	public class TaskTemplatesBaseCache
		:	CacheBase1<
		/* KeyType  */ Guid,
		/* KeyType1 */ Int32,
		/* ValueType*/ TaskTemplatesData
		>
	{
		/// <summary>
		/// Gets a reference to the singleton instance of the cache.
		/// </summary>
		public static readonly TaskTemplatesBaseCache Instance =
			new TaskTemplatesBaseCache();

		public TaskTemplatesBaseCache()
		{
		}
		/// <summary>
		/// Gets the type of the data in the cache.
		/// </summary>
		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TaskTemplates; }
		}

		/// <summary>
		/// Gets the unique key of the cached item.
		/// </summary>
		public override Guid   GetKey(TaskTemplatesData item)
		{
			return item.Guid;
		}
		protected override Int32  GetKey1(TaskTemplatesData item)
		{
			// A template with no employee is grouped under -1, so all unassigned templates share
			// one group for Load1 and DeleteByEmployeeId.
			return item.EmployeeId.GetValueOrDefault(-1);
		}

		/// <summary>
		/// This routine is called when an item was not found in the cache.
		/// In this case we attempt to retrieve it from the server.
		/// Returns false if this item was not found on the server.
		/// </summary>
		/// <param name="key">The key of the item to return.</param>
		/// <param name="item">Returns the item provided by the server.</param>
		/// <returns>True if the item was found on the server.</returns>
		protected override bool TryLoad(Guid key, out TaskTemplatesData item)
		{
			// A null reply, or one that does not cast to this type, leads TryLoad to report the
			// item as not found.
			item = WebServiceCache.TaskTemplatesService.GetByGuid(key) as TaskTemplatesData;
			return (item != null);
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesData> Load1(Int32 key)
		{
			return WebServiceCache.TaskTemplatesService.GetByEmployeeId(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByEmployeeId(Int32 key)
		{
			// May load this employee's group from the server before removing it.
			Dictionary<Guid, TaskTemplatesData> items = GetDictionary1(key);
			foreach (TaskTemplatesData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// Clears the given variant on all cached items that have it as key.
		/// </summary>
		public void ClearByEmployeeId(Int32 key)
		{
			Dictionary<Guid, TaskTemplatesData> items = GetDictionary1(key);
			foreach (TaskTemplatesData op in items.Values)
			{
				// Changes the object in place; nothing shown here moves it into the -1 group.
				op.EmployeeId = null;
			}
		}

		/// <summary>
		/// Retrieves all the content of the cache (synchronously).
		/// </summary>
		/// <returns>Returns a list with all the data, in row order.</returns>
		protected override List<TaskTemplatesData> LoadAll()
		{
			return WebServiceCache.TaskTemplatesService.GetAll()?.GetData();
		}
	}
}
