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
	public class TaskTemplatesActivityTypeBaseCache
		:	CacheBase3<
		/* KeyType  */ String,
		/* KeyType1 */ Guid,
		/* KeyType2 */ Guid,
		/* KeyType3 */ Guid,
		/* ValueType*/ TaskTemplatesActivityTypeData
		>
	{
		/// <summary>
		/// Gets a reference to the singleton instance of the cache.
		/// </summary>
		public static readonly TaskTemplatesActivityTypeBaseCache Instance =
			new TaskTemplatesActivityTypeBaseCache();

		public TaskTemplatesActivityTypeBaseCache()
		{
		}
		/// <summary>
		/// Gets the type of the data in the cache.
		/// </summary>
		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TaskTemplatesActivityType; }
		}

		/// <summary>
		/// Gets the unique key of the cached item.
		/// </summary>
		public override String GetKey(TaskTemplatesActivityTypeData item)
		{
			// The key is template, task and activity type Guids joined by ';' in that order.
			// TryLoad reads the parts back by position, so both must keep the same order.
			return item.TemplateGuid.ToString() + ";" + item.TaskGuid.ToString()  + ";" + item.ActivityTypeGuid.ToString();
		}
		protected override Guid   GetKey1(TaskTemplatesActivityTypeData item)
		{
			return item.TemplateGuid;
		}
		protected override Guid   GetKey2(TaskTemplatesActivityTypeData item)
		{
			return item.TaskGuid;
		}
		protected override Guid   GetKey3(TaskTemplatesActivityTypeData item)
		{
			return item.ActivityTypeGuid;
		}

		/// <summary>
		/// This routine is called when an item was not found in the cache.
		/// In this case we attempt to retrieve it from the server.
		/// Returns false if this item was not found on the server.
		/// </summary>
		/// <param name="key">The key of the item to return.</param>
		/// <param name="item">Returns the item provided by the server.</param>
		/// <returns>True if the item was found on the server.</returns>
		protected override bool TryLoad(String key, out TaskTemplatesActivityTypeData item)
		{
			// Parts 0, 1 and 2 are parsed back as template, task and activity type Guids. A key
			// with fewer parts throws IndexOutOfRangeException, and a part that is not a Guid
			// throws FormatException.
			item = WebServiceCache.TaskTemplatesActivityTypeService.GetByTemplateGuidTaskGuidActivityTypeGuid(new Guid(key.Split(new char []{';'})[0]), new Guid(key.Split(new char [] { ';' })[1]), new Guid(key.Split(new char [] { ';' })[2])) as TaskTemplatesActivityTypeData;
			// A null reply, or one that does not cast to this type, counts as not found.
			return (item != null);
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesActivityTypeData> Load1(Guid key)
		{
			// Returns null if the service reply is not a List of this data type.
			return WebServiceCache.TaskTemplatesActivityTypeService.GetByTemplateGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTemplateGuid(Guid key)
		{
			// Fetching the group for a key that is not cached may load it from the server first,
			// which is why the delete methods can hit the server.
			Dictionary<String, TaskTemplatesActivityTypeData> items = GetDictionary1(key);
			foreach (TaskTemplatesActivityTypeData op in items.Values)
			{
				// Removes the entry by item, so it leaves the cache under its full key.
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesActivityTypeData> Load2(Guid key)
		{
			return WebServiceCache.TaskTemplatesActivityTypeService.GetByTaskGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTaskGuid(Guid key)
		{
			// Same as DeleteByTemplateGuid, but grouped by task Guid through GetDictionary2.
			Dictionary<String, TaskTemplatesActivityTypeData> items = GetDictionary2(key);
			foreach (TaskTemplatesActivityTypeData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesActivityTypeData> Load3(Guid key)
		{
			return WebServiceCache.TaskTemplatesActivityTypeService.GetByActivityTypeGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByActivityTypeGuid(Guid key)
		{
			// Same pattern, grouped by activity type Guid through GetDictionary3.
			Dictionary<String, TaskTemplatesActivityTypeData> items = GetDictionary3(key);
			foreach (TaskTemplatesActivityTypeData op in items.Values)
			{
				this.Remove(op);
			}
		}

		/// <summary>
		/// Retrieves all the content of the cache (synchronously).
		/// </summary>
		/// <returns>Returns a list with all the data, in row order.</returns>
		protected override List<TaskTemplatesActivityTypeData> LoadAll()
		{
			return WebServiceCache.TaskTemplatesActivityTypeService.GetAll()?.GetData();
		}
	}
}
