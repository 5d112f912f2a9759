/*
 * Holds the activity types assigned to one employee as an ordered list of guids plus a default
 * type, and saves the whole set in one batch. LoadEmployeeActivityTypes must run first, because
 * Data stays null until then. Every edit sets HasChanges, which a successful Save clears after
 * reloading from the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.DataObjects;

namespace Prime.Client.Controller
{
	public class EmployeeActivityTypesController 
	{
		private readonly int employeeId;

		public EmployeeActivityTypesController(int employeeId) 
		{
			HasChanges = false;
			this.employeeId = employeeId;
		}

		public bool HasChanges { get; set; } 

		public void AssignActivityToEmployee(Guid activityTypeGuid)
		{ 
			// Duplicates are ignored; the first type assigned while no default exists becomes the
			// default.
			if (!Data.Contains(activityTypeGuid)) 
			{
				Data.Add(activityTypeGuid);
				HasChanges = true;

				if (!this.DefaultActivityType.HasValue) 
				{
					this.DefaultActivityType = activityTypeGuid;
				}
			}
		}

		/// <summary>
		/// Removing leaves DefaultActivityType as it is, even when it held the removed guid.
		/// </summary>
		public void DeAssignActivityFromEmployee(Guid activityTypeGuid)
		{
			if (Data.Contains(activityTypeGuid))
			{
				Data.Remove(activityTypeGuid);
				HasChanges = true;
			}
		}

		public void LoadEmployeeActivityTypes(bool reload)
		{
			Caching.CacheManager.Instance.EmployeeActivityTypeAssignmentCacheInstance.GetClones = true;
			Caching.CacheManager.Instance.EmployeeActivityTypeAssignmentCacheInstance.Refresh1(employeeId, reload);
			List<EmployeeActivityTypeAssignmentData> employeeActivities =
				Caching.CacheManager.Instance.EmployeeActivityTypeAssignmentCacheInstance.Get1(employeeId);

			EmployeeData employee = Caching.CacheManager.Instance.EmployeeCache.Get(employeeId);
			DefaultActivityType = employee.DefaultActivityType;

			Caching.CacheManager.Instance.EmployeeActivityTypeAssignmentCacheInstance.GetClones = false;

			// Keys are the types' OrderNr, so the list comes out in that order, and a taken key is
			// moved up: two types with OrderNr 3 get keys 3 and 4, and a third with 4 then gets 5.
			SortedList<int, Guid> sort = new SortedList<int, Guid>();
			List<Guid> data = new List<Guid>();

			foreach (EmployeeActivityTypeAssignmentData eatd in employeeActivities)
			{
				ActivityTypeData at = Caching.CacheManager.Instance.ActivityTypeCache.Get(eatd.ActivityTypeGuid);
				int i = at.OrderNr;
				while (sort.ContainsKey(i)) { i++; }
				sort.Add(i, eatd.ActivityTypeGuid);
			}

			foreach (KeyValuePair<int, Guid> kvp in sort) { data.Add(kvp.Value); }
			this.Data = data;
		}

		/// <summary>
		/// Sends the complete current list together with the cached assignments and the default. On
		/// success it reloads with reload set and clears HasChanges.
		/// </summary>
		public Messaging.BatchUpdateResult<EmployeeActivityTypeAssignmentData> Save()
		{
			List<EmployeeActivityTypeAssignmentData> employeeActivities = new List<EmployeeActivityTypeAssignmentData>();

			foreach (Guid guidElement in Data)
			{
				employeeActivities.Add(new EmployeeActivityTypeAssignmentData() {EmployeeId = employeeId, ActivityTypeGuid = guidElement});
			}

			// Not the most elegant way but it works reliably. And all updates are done in BatchUpdate if the user presses the save button
			Messaging.BatchUpdateResult<EmployeeActivityTypeAssignmentData> result = 
				Caching.CacheManager.Instance.BatchUpdateEmployeeActivityTypes(employeeActivities, Caching.CacheManager.Instance.EmployeeActivityTypeAssignmentCache.Get1(employeeId), employeeId, DefaultActivityType);

			if (result.Result) 
			{
				LoadEmployeeActivityTypes(true);
				HasChanges = false;
			}
			return result;
		}

		/// <summary>
		/// An unassigned type is assigned first so that the new default is in the assigned list.
		/// </summary>
		public void SetDefaultActivityType(Guid g)
		{
			if (this.DefaultActivityType != g)
			{
				if (!IsAssigned(g))
				{
					AssignActivityToEmployee(g);
				}
				this.DefaultActivityType = g;
				HasChanges = true;
			}
		}

		protected List<Guid> Data { get; set; } 

		public Guid? DefaultActivityType { get; set; } 

		public bool IsAssigned(Guid activityTypeGuid)
		{ 
			return Data.Contains(activityTypeGuid);
		}
	}
}
