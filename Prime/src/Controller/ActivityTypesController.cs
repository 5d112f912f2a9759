/*
 * Keeps an editable list of activity types built from the client cache and writes it back in one
 * batch. Initialize must run before Save or ActivityTypes, because the list field stays null until
 * then. Each Initialize call builds a new list and moves the change subscription to it. Save sends
 * every entry not marked deleted and, on success, rebuilds the list from the cache.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Exceptions;
using Prime.Messaging.Binary;

namespace Prime.Client.Controller
{
	public class ActivityTypesController
	{
		private ActivityTypeList activityTypes;

		public event EventHandler ValueChanged;

		public ActivityTypeList ActivityTypes => activityTypes;

		public bool HasChanges => activityTypes != null && activityTypes.Changed;

		public void Initialize(bool reload)
		{
			if (activityTypes != null) 
			{
				// Detaching from the old list keeps a replaced list from still raising
				// ValueChanged.
				activityTypes.ListChanged -= ActivityTypesChanged;	
			}

			// GetClones is switched on only around the fetch and set back to false once the list
			// is built.
			Caching.CacheManager.Instance.ActivityTypeCache.GetClones = true;
			Caching.CacheManager.Instance.ActivityTypeCache.Refresh(reload);
			List<ActivityTypeData> activityTypeDatas = Caching.CacheManager.Instance.ActivityTypeCache.GetAll();

			decimal hoursPerDay = Caching.CacheManager.Instance.PrimeSettings.HoursPerDay;

			activityTypes = new ActivityTypeList(activityTypeDatas, hoursPerDay);

			activityTypes.ListChanged += ActivityTypesChanged;
			Caching.CacheManager.Instance.ActivityTypeCache.GetClones = false;
		}

		public Messaging.BatchUpdateResult<ActivityTypeData> Save()
		{
			// With nothing changed, success is reported without a server call.
			if (!activityTypes.Changed) 
			{
				return new Messaging.BatchUpdateResult<ActivityTypeData>(true);
			}

			List<ActivityTypeData> activityTypesToSave = new List<ActivityTypeData>();

			foreach (ActivityType activityType in activityTypes) 
			{
				if (activityType.State != EntityState.Deleted) 
				{
					activityTypesToSave.Add(activityType.InternalData);
				}
			}

			Messaging.BatchUpdateResult<ActivityTypeData> result = Caching.CacheManager.Instance.BatchUpdateActivityTypes(activityTypesToSave, Caching.CacheManager.Instance.ActivityTypeCache.GetAll());

			// Only a successful batch accepts local changes and rebuilds the list; on failure the
			// edits stay pending.
			if (result.Result) 
			{
				activityTypes.AcceptChanges();
				Initialize(false);
			}

			return result;
		}

		private void ActivityTypesChanged(object sender, ListChangedEventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}
	}
}
