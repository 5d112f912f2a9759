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
	public class TaskRefEmployeeBaseCache
		:	CacheBase2<
		/* KeyType  */ String,
		/* KeyType1 */ Guid,
		/* KeyType2 */ Int32,
		/* ValueType*/ TaskRefEmployeeData
		>
	{
		/// <summary>
		/// Gets a reference to the singleton instance of the cache.
		/// </summary>
		public static readonly TaskRefEmployeeBaseCache Instance =
			new TaskRefEmployeeBaseCache();

		public TaskRefEmployeeBaseCache()
		{
		}
		/// <summary>
		/// Gets the type of the data in the cache.
		/// </summary>
		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TaskRefEmployee; }
		}

		/// <summary>
		/// Gets the unique key of the cached item.
		/// </summary>
		public override String GetKey(TaskRefEmployeeData item)
		{
			// The composite key is the task Guid and the employee id joined by ';', so one entry
			// exists per task and employee pair. TryLoad splits on the same separator, so the
			// field order here and there must match.
			return item.TaskGuid.ToString() + ";" + item.EmployeeId.ToString();
		}
		protected override Guid   GetKey1(TaskRefEmployeeData item)
		{
			return item.TaskGuid;
		}
		protected override Int32  GetKey2(TaskRefEmployeeData item)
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
		protected override bool TryLoad(String key, out TaskRefEmployeeData item)
		{
			// Reverses GetKey: part 0 is parsed as the task Guid and part 1 as the employee id. A
			// key that was not built by GetKey throws from the Guid constructor or from
			// Int32.Parse instead of returning false.
			item = WebServiceCache.TaskRefEmployeeService.GetByTaskGuidEmployeeId(new Guid(key.Split(new char []{';'})[0]), Int32.Parse(key.Split(new char [] { ';' })[1])) as TaskRefEmployeeData;
			// A null reply, or a reply of another type that the 'as' cast turns into null, is
			// reported as not found on the server.
			return (item != null);
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskRefEmployeeData> Load1(Guid key)
		{
			// A null reply from the service gives null.
			return WebServiceCache.TaskRefEmployeeService.GetByTaskGuid(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTaskGuid(Guid key)
		{
			// Reading the dictionary for a key that is not cached goes through Load1, so a delete
			// can cause a server query before anything is removed.
			Dictionary<String, TaskRefEmployeeData> items = GetDictionary1(key);
			foreach (TaskRefEmployeeData op in items.Values)
			{
				// Each entry is removed by the item itself, which takes it out under its full key.
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TaskRefEmployeeData> Load2(Int32 key)
		{
			// Same 'as' cast as Load1: a reply of another list type comes back as null.
			return WebServiceCache.TaskRefEmployeeService.GetByEmployeeId(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByEmployeeId(Int32 key)
		{
			Dictionary<String, TaskRefEmployeeData> items = GetDictionary2(key);
			foreach (TaskRefEmployeeData op in items.Values)
			{
				this.Remove(op);
			}
		}

		/// <summary>
		/// Retrieves all the content of the cache (synchronously).
		/// </summary>
		/// <returns>Returns a list with all the data, in row order.</returns>
		protected override List<TaskRefEmployeeData> LoadAll()
		{
			return WebServiceCache.TaskRefEmployeeService.GetAll()?.GetData();
		}
	}
}
