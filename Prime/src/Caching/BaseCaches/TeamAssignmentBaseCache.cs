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
	public class TeamAssignmentBaseCache
		:	CacheBase2<
		/* KeyType  */ String,
		/* KeyType1 */ Guid,
		/* KeyType2 */ Int32,
		/* ValueType*/ TeamAssignmentData
		>
	{
		/// <summary>
		/// Gets a reference to the singleton instance of the cache.
		/// </summary>
		public static readonly TeamAssignmentBaseCache Instance =
			new TeamAssignmentBaseCache();

		public TeamAssignmentBaseCache()
		{
		}
		/// <summary>
		/// Gets the type of the data in the cache.
		/// </summary>
		public override PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.TeamAssignment; }
		}

		/// <summary>
		/// Gets the unique key of the cached item.
		/// </summary>
		public override String GetKey(TeamAssignmentData item)
		{
			// The key is template id and employee id joined by ';'. TryLoad parses part 0 as a
			// Guid and part 1 as an Int32.
			return item.TemplateId.ToString() + ";" + item.EmployeeId.ToString();
		}
		protected override Guid   GetKey1(TeamAssignmentData item)
		{
			return item.TemplateId;
		}
		protected override Int32  GetKey2(TeamAssignmentData item)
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
		protected override bool TryLoad(String key, out TeamAssignmentData item)
		{
			// Reverses GetKey. A key that does not have a Guid part and an integer part throws
			// instead of returning false.
			item = WebServiceCache.TeamAssignmentService.GetByTemplateIdEmployeeId(new Guid(key.Split(new char []{';'})[0]), Int32.Parse(key.Split(new char [] { ';' })[1])) as TeamAssignmentData;
			// A null or wrongly typed reply is reported as not found.
			return (item != null);
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TeamAssignmentData> Load1(Guid key)
		{
			return WebServiceCache.TeamAssignmentService.GetByTemplateId(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByTemplateId(Guid key)
		{
			// Reading the group may load it from the server through Load1 when it is not cached.
			Dictionary<String, TeamAssignmentData> items = GetDictionary1(key);
			foreach (TeamAssignmentData op in items.Values)
			{
				this.Remove(op);
			}
		}
		/// <summary>
		/// This routine is called when items were not found in the cache.
		/// In this case we attempt to retrieve them from the server.
		/// </summary>
		/// <param name="key">The key of the items to return.</param>
		protected override List<TeamAssignmentData> Load2(Int32 key)
		{
			return WebServiceCache.TeamAssignmentService.GetByEmployeeId(key)?.GetData();
		}
		/// <summary>
		/// Deletes all cached items that has the given variant as key.
		/// Will hit the server with queries.
		/// </summary>
		public void DeleteByEmployeeId(Int32 key)
		{
			// Grouped by employee id through GetDictionary2.
			Dictionary<String, TeamAssignmentData> items = GetDictionary2(key);
			foreach (TeamAssignmentData op in items.Values)
			{
				this.Remove(op);
			}
		}

		/// <summary>
		/// Retrieves all the content of the cache (synchronously).
		/// </summary>
		/// <returns>Returns a list with all the data, in row order.</returns>
		protected override List<TeamAssignmentData> LoadAll()
		{
			return WebServiceCache.TeamAssignmentService.GetAll()?.GetData();
		}
	}
}
