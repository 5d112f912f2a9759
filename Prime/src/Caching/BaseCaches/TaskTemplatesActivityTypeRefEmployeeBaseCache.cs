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
	public class TaskTemplatesActivityTypeRefEmployeeBaseCache
		:	CacheBase4<
		/* KeyType  */ String,
		/* KeyType1 */ Guid,
		/* KeyType2 */ Guid,
		/* KeyType3 */ Int32,
		/* KeyType4 */ Guid,
		/* ValueType*/ TaskTemplatesActivityTypeRefEmployeeData
		>
	{
		/// <summary>
		/// Gets a reference to the singleton instance of the cache.
		/// </summary>
		public static readonly TaskTemplatesActivityTypeRefEmployeeBaseCache Instance =
			new TaskTemplatesActivityTypeRefEmployeeBaseCache();

		public TaskTemplatesActivityTypeRefEmployeeBaseCache()
		{
		}
		/// <summary>
		/// Gets the type of the data in the cache.
		/// </summary>
		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TaskTemplatesActivityTypeRefEmployee; }
		}

		/// <summary>
		/// Gets the unique key of the cached item.
		/// </summary>
		public override String GetKey(TaskTemplatesActivityTypeRefEmployeeData item)
		{
			// The key has four parts in this order: template Guid, task Guid, employee id,
			// activity type Guid. The employee id sits third, not last, and TryLoad depends on
			// that position.
			return item.TemplateGuid.ToString() + ";" + item.TaskGuid.ToString()  + ";" + item.EmployeeId.ToString()  + ";" + item.ActivityTypeGuid.ToString();
		}
		protected override Guid   GetKey1(TaskTemplatesActivityTypeRefEmployeeData item)
		{
			return item.TemplateGuid;
		}
		protected override Guid   GetKey2(TaskTemplatesActivityTypeRefEmployeeData item)
		{
			return item.TaskGuid;
		}
		protected override Int32  GetKey3(TaskTemplatesActivityTypeRefEmployeeData item)
		{
			return item.EmployeeId;
		}
		protected override Guid   GetKey4(TaskTemplatesActivityTypeRefEmployeeData item)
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
		protected override bool TryLoad(String key, out TaskTemplatesActivityTypeRefEmployeeData item)
		{
			// Part 2 is parsed with Int32.Parse and the other parts as Guids, matching the order
			// in GetKey. A malformed key throws instead of returning false.
			item = WebServiceCache.TaskTemplatesActivityTypeRefEmployeeService.GetByTemplateGuidTaskGuidEmployeeIdActivityTypeGuid(new Guid(key.Split(new char []{';'})[0]), new Guid(key.Split(new char [] { ';' })[1]), Int32.Parse(key.Split(new char [] { ';' })[2]), new Guid(key.Split(new char [] { ';' })[3])) as TaskTemplatesActivityTypeRefEmployeeData;
			// A null reply, or one that does not cast to this type, is reported as not found.
			return (item != null);
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesActivityTypeRefEmployeeData> Load1(Guid key)
		{
			// A null reply from the service gives null.
			return WebServiceCache.TaskTemplatesActivityTypeRefEmployeeService.GetByTemplateGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTemplateGuid(Guid key)
		{
			// May call Load1 and query the server when this template Guid is not cached yet.
			Dictionary<String, TaskTemplatesActivityTypeRefEmployeeData> items = GetDictionary1(key);
			foreach (TaskTemplatesActivityTypeRefEmployeeData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesActivityTypeRefEmployeeData> Load2(Guid key)
		{
			return WebServiceCache.TaskTemplatesActivityTypeRefEmployeeService.GetByTaskGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTaskGuid(Guid key)
		{
			Dictionary<String, TaskTemplatesActivityTypeRefEmployeeData> items = GetDictionary2(key);
			foreach (TaskTemplatesActivityTypeRefEmployeeData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesActivityTypeRefEmployeeData> Load3(Int32 key)
		{
			return WebServiceCache.TaskTemplatesActivityTypeRefEmployeeService.GetByEmployeeId(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByEmployeeId(Int32 key)
		{
			// Grouped by employee id, the third key, through GetDictionary3.
			Dictionary<String, TaskTemplatesActivityTypeRefEmployeeData> items = GetDictionary3(key);
			foreach (TaskTemplatesActivityTypeRefEmployeeData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesActivityTypeRefEmployeeData> Load4(Guid key)
		{
			return WebServiceCache.TaskTemplatesActivityTypeRefEmployeeService.GetByActivityTypeGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByActivityTypeGuid(Guid key)
		{
			// Grouped by activity type Guid, the fourth key, through GetDictionary4.
			Dictionary<String, TaskTemplatesActivityTypeRefEmployeeData> items = GetDictionary4(key);
			foreach (TaskTemplatesActivityTypeRefEmployeeData op in items.Values)
			{
				this.Remove(op);
			}
		}

		/// <summary>
		/// Retrieves all the content of the cache (synchronously).
		/// </summary>
		/// <returns>Returns a list with all the data, in row order.</returns>
		protected override List<TaskTemplatesActivityTypeRefEmployeeData> LoadAll()
		{
			return WebServiceCache.TaskTemplatesActivityTypeRefEmployeeService.GetAll()?.GetData();
		}
	}
}
