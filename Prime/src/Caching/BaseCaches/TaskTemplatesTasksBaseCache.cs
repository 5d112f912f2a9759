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
	public class TaskTemplatesTasksBaseCache
		:	CacheBase2<
		/* KeyType  */ Guid,
		/* KeyType1 */ Guid,
		/* KeyType2 */ Guid,
		/* ValueType*/ TaskTemplatesTasksData
		>
	{
		/// <summary>
		/// Gets a reference to the singleton instance of the cache.
		/// </summary>
		public static readonly TaskTemplatesTasksBaseCache Instance =
			new TaskTemplatesTasksBaseCache();

		public TaskTemplatesTasksBaseCache()
		{
		}
		/// <summary>
		/// Gets the type of the data in the cache.
		/// </summary>
		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TaskTemplatesTasks; }
		}

		/// <summary>
		/// Gets the unique key of the cached item.
		/// </summary>
		public override Guid   GetKey(TaskTemplatesTasksData item)
		{
			return item.Guid;
		}
		protected override Guid   GetKey1(TaskTemplatesTasksData item)
		{
			return item.TemplateGuid;
		}
		protected override Guid   GetKey2(TaskTemplatesTasksData item)
		{
			// A task without a parent is grouped under Guid.Empty, so all top-level tasks of every
			// template share one group.
			return (Guid)(item.ParentGuid ?? Guid.Empty);
		}

		/// <summary>
		/// This routine is called when an item was not found in the cache.
		/// In this case we attempt to retrieve it from the server.
		/// Returns false if this item was not found on the server.
		/// </summary>
		/// <param name="key">The key of the item to return.</param>
		/// <param name="item">Returns the item provided by the server.</param>
		/// <returns>True if the item was found on the server.</returns>
		protected override bool TryLoad(Guid key, out TaskTemplatesTasksData item)
		{
			// A null or wrongly typed reply is reported as not found.
			item = WebServiceCache.TaskTemplatesTasksService.GetByGuid(key) as TaskTemplatesTasksData;
			return (item != null);
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesTasksData> Load1(Guid key)
		{
			return WebServiceCache.TaskTemplatesTasksService.GetByTemplateGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTemplateGuid(Guid key)
		{
			Dictionary<Guid, TaskTemplatesTasksData> items = GetDictionary1(key);
			foreach (TaskTemplatesTasksData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesTasksData> Load2(Guid key)
		{
			// Also used for the Guid.Empty group of tasks without a parent.
			return WebServiceCache.TaskTemplatesTasksService.GetByParentGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByParentGuid(Guid key)
		{
			// With Guid.Empty this removes every cached task that has no parent.
			Dictionary<Guid, TaskTemplatesTasksData> items = GetDictionary2(key);
			foreach (TaskTemplatesTasksData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// Clears the given variant on all cached items that have it as key.
		/// </summary>
		public void ClearByParentGuid(Guid key)
		{
			Dictionary<Guid, TaskTemplatesTasksData> items = GetDictionary2(key);
			foreach (TaskTemplatesTasksData op in items.Values)
			{
				// Changes the object in place; nothing shown here moves it to another group.
				op.ParentGuid = null;
			}
		}

		/// <summary>
		/// Retrieves all the content of the cache (synchronously).
		/// </summary>
		/// <returns>Returns a list with all the data, in row order.</returns>
		protected override List<TaskTemplatesTasksData> LoadAll()
		{
			return WebServiceCache.TaskTemplatesTasksService.GetAll()?.GetData();
		}
	}
}
