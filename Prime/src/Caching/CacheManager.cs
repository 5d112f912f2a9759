using System;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Client.Caching.Base;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;

namespace Prime.Client.Caching
{
	/// <summary>
	/// The client's single entry to its caches. Every cache registers here when it is created
	/// (CacheBase.Init); the manager applies their queued changes together, clears them together
	/// and finds an item by selection type. It also holds the session data: the logged-in user,
	/// the global settings and the structures of what the user may see.
	/// </summary>
	public partial class CacheManager : ICacheManager
	{
		#region Singleton

		/// <summary>
		/// Created before any cache: the caches register with it from their constructors, so the
		/// constructor below must not touch a cache.
		/// </summary>
		public static readonly CacheManager Instance = new CacheManager();

		private CacheManager()
		{
		}

		#endregion

		/// <summary>
		/// Every registered cache, in the order of creation.
		/// </summary>
		private readonly List<IPrimeCache> caches = new List<IPrimeCache>();

		private Employee userInfo;
		private PrimeSettings primeSettings;
		private AccountingSettingsData accountingSettings;

		#region Registry

		/// <summary>
		/// Registers a cache. Called by CacheBase.Init from the cache's constructor, so only
		/// members that need no derived state are read, and only later through the wrapper.
		/// </summary>
		public void AddCache<TKey, T>(CacheBase<TKey, T> cache)
			where TKey : IEquatable<TKey>
			where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
		{
			lock (caches)
			{
				caches.Add(new RegisteredCache<TKey, T>(cache));
			}
		}

		private List<IPrimeCache> GetCaches()
		{
			lock (caches)
			{
				return new List<IPrimeCache>(caches);
			}
		}

		/// <summary>
		/// Applies the queued changes of every cache, so bound lists, trees and partial indexes
		/// show what was loaded, updated or removed.
		/// </summary>
		public void ApplyChanges()
		{
			foreach (var cache in GetCaches())
			{
				cache.ApplyChanges();
			}
		}

		/// <summary>
		/// Empties every cache and forgets the structures built from them; everything is loaded
		/// again on its next use. User info and settings stay.
		/// </summary>
		public void Clear()
		{
			try
			{
				foreach (var cache in GetCaches())
				{
					cache.Clear();
				}
				ResetStructures();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		/// <summary>
		/// Finds an item by the selection type of its cache and its key (an int, Guid or string,
		/// whichever the cache is keyed by); loads it if needed. Null when no cache of that type
		/// holds or finds it.
		/// </summary>
		public object GetFromCache(PrimeSelectionType itemType, object key)
		{
			foreach (var cache in GetCaches())
			{
				if (cache.SelectionType != itemType) continue;
				var item = cache.GetItem(key);
				if (item != null) return item;
			}
			return null;
		}

		/// <summary>
		/// Prepares the caches before the login: which are loaded completely on first use, and
		/// which keep the bindable lists and trees the combo boxes and navigation trees bind to.
		/// Touches no service; these settings must be made before any item is loaded.
		/// </summary>
		public void Init()
		{
			try
			{
				// Reference data and the organisation and project structure are loaded
				// completely on first use; the rights structures need all of them anyway.
				BranchCacheInstance.FullLoad = true;
				DepartmentCacheInstance.FullLoad = true;
				EmployeeCacheInstance.FullLoad = true;
				UserReferenceCacheInstance.FullLoad = true;
				CategoryCacheInstance.FullLoad = true;
				CustomerCacheInstance.FullLoad = true;
				ProjectCacheInstance.FullLoad = true;
				PriceListCacheInstance.FullLoad = true;
				FederalStateCacheInstance.FullLoad = true;
				ActivityTypeCacheInstance.FullLoad = true;
				ProjectPhaseCacheInstance.FullLoad = true;
				CostAccountCacheInstance.FullLoad = true;
				CostTypeCacheInstance.FullLoad = true;
				CostUnitCacheInstance.FullLoad = true;
				CostCentreCacheInstance.FullLoad = true;
				AbsenceTypeCache.FullLoad = true;
				DayRuleCache.FullLoad = true;
				ColorDefinitionCache.FullLoad = true;
				ColorDefinitionDefaultCache.FullLoad = true;
				PayScaleCache.FullLoad = true;
				TimeRoundingRuleCache.FullLoad = true;
				ProjectTimePointCache.FullLoad = true;

				// The navigation trees bind to these (TreeViewItemBase.GetChilds).
				BranchCacheInstance.BuildBindableTreeList = true;
				DepartmentCacheInstance.BuildBindableTreeList = true;
				EmployeeCacheInstance.BuildBindableTreeList = true;
				CategoryCacheInstance.BuildBindableTreeList = true;
				CustomerCacheInstance.BuildBindableTreeList = true;
				ProjectCacheInstance.BuildBindableTreeList = true;
				PriceListCacheInstance.BuildBindableTreeList = true;

				// The reference combo boxes bind to these (ReferenceComboBoxes.GetCache).
				BranchCacheInstance.BuildBindableList = true;
				DepartmentCacheInstance.BuildBindableList = true;
				EmployeeCacheInstance.BuildBindableList = true;
				UserReferenceCacheInstance.BuildBindableList = true;
				CategoryCacheInstance.BuildBindableList = true;
				CustomerCacheInstance.BuildBindableList = true;
				ProjectCacheInstance.BuildBindableList = true;
				FederalStateCacheInstance.BuildBindableList = true;
				ActivityTypeCacheInstance.BuildBindableList = true;
				PriceListCacheInstance.BuildBindableList = true;
				ProjectPhaseCacheInstance.BuildBindableList = true;
				CostAccountCacheInstance.BuildBindableList = true;
				CostTypeCacheInstance.BuildBindableList = true;
				CostUnitCacheInstance.BuildBindableList = true;
				CostCentreCacheInstance.BuildBindableList = true;
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		/// <summary>
		/// Lets the manager treat caches of any key and data type alike.
		/// </summary>
		private sealed class RegisteredCache<TKey, T> : IPrimeCache
			where TKey : IEquatable<TKey>
			where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
		{
			private readonly CacheBase<TKey, T> cache;

			public RegisteredCache(CacheBase<TKey, T> cache)
			{
				this.cache = cache;
			}

			public bool FullLoad { get { return cache.FullLoad; } set { cache.FullLoad = value; } }
			public string Key => cache.Key;
			public PrimeSelectionType SelectionType => cache.SelectionType;

			/// <summary>
			/// A key of another type than the cache's gives null.
			/// </summary>
			public object GetItem(object key) => key is TKey ? cache.GetItem(key) : null;

			public void Refresh() => cache.Refresh();
			public void Refresh(bool forceReload) => cache.Refresh(forceReload);
			public void ApplyChanges() => cache.ApplyChanges();
			public void Clear() => cache.Clear();
		}

		#endregion

		#region Session data

		/// <summary>
		/// The logged-in user; set by UpdateUserInfo after the login.
		/// </summary>
		public Employee UserInfo => userInfo;

		/// <summary>
		/// The global settings; set by UpdatePrimeSettings after the login.
		/// </summary>
		public PrimeSettings PrimeSettings => primeSettings;

		/// <summary>
		/// The accounting settings, loaded on first use and again by UpdateAccountingSettings.
		/// </summary>
		public AccountingSettingsData AccountingSettings
		{
			get
			{
				if (accountingSettings == null) UpdateAccountingSettings();
				return accountingSettings;
			}
		}

		/// <summary>
		/// Sets the logged-in user; with null the user of the connection is loaded from the server.
		/// The rights structures are built again for the new user on their next use.
		/// </summary>
		public void UpdateUserInfo(EmployeeData userData)
		{
			if (userData == null)
			{
				userData = WebServiceCache.UserService.GetUserInfo(ConnectionSettings.Instance.Username);
			}
			userData.PrimeSettings = primeSettings;
			userInfo = new Employee(userData);
			ResetStructures();
		}

		/// <summary>
		/// Replaces the global settings object; with null (or no argument) they are loaded from the
		/// server. Display names of cached employees follow the new settings.
		/// </summary>
		public void UpdatePrimeSettings(PrimeSettingsData settings = null)
		{
			if (settings == null)
			{
				settings = WebServiceCache.PrimeSettingsService.GetPrimeSettings();
			}
			primeSettings = new PrimeSettings(settings);

			if (userInfo != null) userInfo.InternalData.PrimeSettings = primeSettings;
			lock (EmployeeCacheInstance.Dictionary)
			{
				foreach (var employee in EmployeeCacheInstance.Dictionary.Values) UpdateDisplayName(employee);
			}
			lock (UserReferenceCacheInstance.Dictionary)
			{
				foreach (var user in UserReferenceCacheInstance.Dictionary.Values) UpdateDisplayName(user);
			}
		}

		public void UpdateAccountingSettings()
		{
			accountingSettings = WebServiceCache.PrimeSettingsService.GetAccountingSettings();
		}

		/// <summary>
		/// Display names are built from the settings' EmployeeDisplayString; the caches call this
		/// for each employee and user reference they add.
		/// </summary>
		public void UpdateDisplayName(EmployeeData item)
		{
			item.PrimeSettings = primeSettings;
		}

		public void UpdateDisplayName(UserReferenceData item)
		{
			item.PrimeSettings = primeSettings;
		}

		/// <summary>
		/// The display name of an employee. Ids of 0 and below are the system; an employee who is
		/// no longer in the employee cache (deleted) is named from its user reference and marked as
		/// deleted.
		/// </summary>
		public string GetEmployeeDescription(int employeeId)
		{
			if (employeeId <= 0)
			{
				return EmployeeData.GetEmployeeDescription(employeeId, null, false, primeSettings);
			}

			var employee = EmployeeCacheInstance.Get(employeeId);
			if (employee != null)
			{
				UpdateDisplayName(employee);
				return employee.GetDisplayName();
			}

			return EmployeeData.GetEmployeeDescription(employeeId, UserReferenceCacheInstance.Get(employeeId), true, primeSettings);
		}

		#endregion
	}
}
