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
	public class TaskTemplatesEmployeesBaseCache
		:	CacheBase3<
		/* KeyType  */ String,
		/* KeyType1 */ Guid,
		/* KeyType2 */ Guid,
		/* KeyType3 */ Int32,
		/* ValueType*/ TaskTemplatesEmployeesData
		>
	{
		/// <summary>
		/// Gets a reference to the singleton instance of the cache.
		/// </summary>
		public static readonly TaskTemplatesEmployeesBaseCache Instance =
			new TaskTemplatesEmployeesBaseCache();

		public TaskTemplatesEmployeesBaseCache()
		{
		}
		/// <summary>
		/// Gets the type of the data in the cache.
		/// </summary>
		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TaskTemplatesEmployees; }
		}

		/// <summary>
		/// Gets the unique key of the cached item.
		/// </summary>
		public override String GetKey(TaskTemplatesEmployeesData item)
		{
			// The key is template Guid, task Guid and employee id joined by ';'. TryLoad parses
			// the parts back in this order.
			return item.TemplateGuid.ToString() + ";" + item.TaskGuid.ToString()  + ";" + item.EmployeeId.ToString();
		}
		protected override Guid   GetKey1(TaskTemplatesEmployeesData item)
		{
			return item.TemplateGuid;
		}
		protected override Guid   GetKey2(TaskTemplatesEmployeesData item)
		{
			return item.TaskGuid;
		}
		protected override Int32  GetKey3(TaskTemplatesEmployeesData item)
		{
			return item.EmployeeId;
		}

		/// <summary>
		/// This routine is called when an item was not found in the cache.
		/// In this case we attempt to retrieve it from the server.
		/// Returns false if this item was not found on the server.
		/// </summary>
		/// <param name="key">The key of the item to return.</param>
		/// <param name="item">Returns the item provided by the server.</param>
		/// <returns>True if the item was found on the server.</returns>
		protected override bool TryLoad(String key, out TaskTemplatesEmployeesData item)
		{
			// Parts 0 and 1 are parsed as Guids and part 2 with Int32.Parse. A key not built by
			// GetKey throws.
			item = WebServiceCache.TaskTemplatesEmployeesService.GetByTemplateGuidTaskGuidEmployeeId(new Guid(key.Split(new char []{';'})[0]), new Guid(key.Split(new char [] { ';' })[1]), Int32.Parse(key.Split(new char [] { ';' })[2])) as TaskTemplatesEmployeesData;
			// A null or wrongly typed reply is reported as not found.
			return (item != null);
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesEmployeesData> Load1(Guid key)
		{
			// A null reply from the service gives null.
			return WebServiceCache.TaskTemplatesEmployeesService.GetByTemplateGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTemplateGuid(Guid key)
		{
			// Reading the group may query the server through Load1 when it is not cached.
			Dictionary<String, TaskTemplatesEmployeesData> items = GetDictionary1(key);
			foreach (TaskTemplatesEmployeesData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesEmployeesData> Load2(Guid key)
		{
			return WebServiceCache.TaskTemplatesEmployeesService.GetByTaskGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTaskGuid(Guid key)
		{
			// Grouped by task Guid through GetDictionary2.
			Dictionary<String, TaskTemplatesEmployeesData> items = GetDictionary2(key);
			foreach (TaskTemplatesEmployeesData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskTemplatesEmployeesData> Load3(Int32 key)
		{
			return WebServiceCache.TaskTemplatesEmployeesService.GetByEmployeeId(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByEmployeeId(Int32 key)
		{
			// Grouped by employee id through GetDictionary3.
			Dictionary<String, TaskTemplatesEmployeesData> items = GetDictionary3(key);
			foreach (TaskTemplatesEmployeesData op in items.Values)
			{
				this.Remove(op);
			}
		}

		/// <summary>
		/// Retrieves all the content of the cache (synchronously).
		/// </summary>
		/// <returns>Returns a list with all the data, in row order.</returns>
		protected override List<TaskTemplatesEmployeesData> LoadAll()
		{
			return WebServiceCache.TaskTemplatesEmployeesService.GetAll()?.GetData();
		}
	}
}
