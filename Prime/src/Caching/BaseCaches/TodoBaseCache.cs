/*
 * Caches to-do records by integer Id with six secondary groupings: customer, project task Guid,
 * assigned employee, project, assigning user and creator. Each GetKeyN and LoadN pair names one
 * grouping, and LoadN fetches that group's records from the to-do web service. Every grouping has
 * a DeleteBy method that removes the group's records. The four nullable groupings also have a
 * ClearBy method, which sets the field to null on each record in the group without calling Remove.
 */
namespace Prime.Client.Caching.BaseCaches
{
	using System;
	using System.Collections.Generic;

	using Prime.Client.Caching.Base;
	using Prime.Client.WebService;
	using Prime.Common;
	using Prime.DataObjects;
	using Prime.Messaging;

	/// <summary>
	/// After the Int32 primary key, the type arguments follow GetKey1 to GetKey6 in order; the Guid
	/// in second place is ProjectTaskGuid.
	/// </summary>
	public class TodoBaseCache : CacheBase6<Int32, Int32, Guid, Int32, Int32, Int32, Int32, TodoData>
	{
		public override PrimeSelectionType SelectionType => PrimeSelectionType.Todo;

		public static readonly TodoBaseCache Instance = new TodoBaseCache();

		public override Int32 GetKey(TodoData item) { return item.Id; }

		/// <summary>
		/// CustomerId and CreatedById are returned as they are, so neither has a fallback value or
		/// a ClearBy method.
		/// </summary>
		protected override Int32 GetKey1(TodoData item) { return item.CustomerId; }

		protected override Guid GetKey2(TodoData item) { return item.ProjectTaskGuid ?? Guid.Empty; }

		/// <summary>
		/// Unassigned to-dos go to the -1 group, and ProjectId and AssignedById use the same
		/// fallback.
		/// </summary>
		protected override Int32 GetKey3(TodoData item) { return item.AssignedEmployee.GetValueOrDefault(-1); }

		protected override Int32 GetKey4(TodoData item) { return item.ProjectId.GetValueOrDefault(-1); }

		protected override Int32 GetKey5(TodoData item) { return item.AssignedById.GetValueOrDefault(-1); }

		protected override Int32 GetKey6(TodoData item) { return item.CreatedById; }
		
		/// <summary>
		/// Fetches one to-do by Id and reports a null reply as a miss through the false return.
		/// </summary>
		protected override bool TryLoad(int key, out TodoData item)
		{
			item = WebServiceCache.TodoService.GetById(key);
			return (item != null);
		}

		protected override List<TodoData> Load1(Int32 key)
		{
			return WebServiceCache.TodoService.GetByCustomerId(key);
		}

		public void DeleteByCustomerId(Int32 key)
		{
			var dictionary = this.GetDictionary1(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		protected override List<TodoData> Load2(Guid key)
		{
			return WebServiceCache.TodoService.GetByProjectTaskGuid(key);
		}

		public void DeleteByProjectTaskGuid(Guid key)
		{
			var dictionary = this.GetDictionary2(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// After this runs, GetKey2 maps each cleared to-do to Guid.Empty instead of key.
		/// </summary>
		public void ClearByProjectTaskGuid(Guid key)
		{
			var dictionary = this.GetDictionary2(key);
			foreach (var item in dictionary.Values)
			{
				item.ProjectTaskGuid = null;
			}
		}

		protected override List<TodoData> Load3(Int32 key)
		{
			return WebServiceCache.TodoService.GetByAssignedEmployee(key);
		}

		public void DeleteByAssignedEmployee(Int32 key)
		{
			var dictionary = this.GetDictionary3(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Unassigns every to-do in the employee's group and keeps them cached, so GetKey3 then
		/// returns -1 for them.
		/// </summary>
		public void ClearByAssignedEmployee(Int32 key)
		{
			var dictionary = this.GetDictionary3(key);
			foreach (var item in dictionary.Values)
			{
				item.AssignedEmployee = null;
			}
		}

		protected override List<TodoData> Load4(Int32 key)
		{
			return WebServiceCache.TodoService.GetByProjectId(key);
		}

		public void DeleteByProjectId(Int32 key)
		{
			var dictionary = this.GetDictionary4(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Nulls ProjectId on each to-do in the project group; GetKey4 then places them under -1.
		/// </summary>
		public void ClearByProjectId(Int32 key)
		{
			var dictionary = this.GetDictionary4(key);
			foreach (var item in dictionary.Values)
			{
				item.ProjectId = null;
			}
		}

		protected override List<TodoData> Load5(Int32 key)
		{
			return WebServiceCache.TodoService.GetByAssignedById(key);
		}

		public void DeleteByAssignedById(Int32 key)
		{
			var dictionary = this.GetDictionary5(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Nulls AssignedById on each to-do in the group, moving them to the -1 value of GetKey5.
		/// </summary>
		public void ClearByAssignedById(Int32 key)
		{
			var dictionary = this.GetDictionary5(key);
			foreach (var item in dictionary.Values)
			{
				item.AssignedById = null;
			}
		}

		protected override List<TodoData> Load6(Int32 key)
		{
			return WebServiceCache.TodoService.GetByCreatedById(key);
		}

		/// <summary>
		/// CreatedById is non-nullable, so removal is the only bulk operation this grouping offers.
		/// </summary>
		public void DeleteByCreatedById(Int32 key)
		{
			var dictionary = this.GetDictionary6(key);
			foreach (var item in dictionary.Values)
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Writes the given integer into Id, the field GetKey reads, so afterwards the to-do's
		/// primary key equals id.
		/// </summary>
		public override void SetKey(TodoData item, int id)
		{
			item.Id = id;
		}

		/// <summary>
		/// Fetches every to-do in a single web service call.
		/// </summary>
		protected override List<TodoData> LoadAll()
		{
			return WebServiceCache.TodoService.GetAll();
		}
	}
}
