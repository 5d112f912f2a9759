/*
 * Exposes the client's caches as properties, so callers and the library reach one object per kind
 * of data. Nearly every property reads a static Instance or MappedInstance, so all CacheManager
 * objects share the same cached data. The generic category reference cache alone is a field of
 * this object, built on first read. The explicit ICacheManager members forward to these same
 * properties, so code typed against the interface and code using CacheManager directly see one
 * cache.
 */
using System;
using Prime.CacheInterfaces;
using Prime.Client.Caching.BaseCaches;
using Prime.Client.Caching.Caches;
using Prime.DataObjects;

namespace Prime.Client.Caching
{
	/// <summary>
	/// The caches the client works with. Each is the shared instance of its cache class; XCache and
	/// XCacheInstance name the same object. The ICacheManager members hand them out as the
	/// interfaces the library expects.
	/// </summary>
	public partial class CacheManager
	{
		/// <summary>
		/// Stays null until GenericCategoryReferenceCache is first read; the ?? assignment there
		/// then stores the new cache so later reads reuse it.
		/// </summary>
		private GenericCategoryReferenceCache genericCategoryReferenceCache;

		#region Organisation

		public BranchBaseCache BranchCache => BranchBaseCache.Instance;
		public BranchBaseCache BranchCacheInstance => BranchBaseCache.Instance;

		/// <summary>
		/// The first extra key is an int that RemoveBranch passes a branch id to through
		/// GetDictionary1, which is how a branch's departments are found and removed with it.
		/// </summary>
		public DepartmentBaseCache DepartmentCache => DepartmentBaseCache.Instance;
		public DepartmentBaseCache DepartmentCacheInstance => DepartmentBaseCache.Instance;

		/// <summary>
		/// Adds display names to the employees it loads.
		/// </summary>
		public EmployeeCacheImplement EmployeeCache => EmployeeCacheImplement.MappedInstance;
		/// <summary>
		/// Both names read MappedInstance, not Instance. GetDictionary1 takes a department id here,
		/// which RemoveDepartment uses to remove that department's employees first.
		/// </summary>
		public EmployeeCacheImplement EmployeeCacheInstance => EmployeeCacheImplement.MappedInstance;

		/// <summary>
		/// Names of all users, also of deleted employees.
		/// </summary>
		public UserReferenceCacheImplement UserReferenceCacheInstance => UserReferenceCacheImplement.MappedInstance;

		/// <summary>
		/// String-keyed; GetDictionary1 takes an employee id, so removing an employee also drops
		/// that employee's activity type assignments.
		/// </summary>
		public EmployeeActivityTypeAssignmentBaseCache EmployeeActivityTypeAssignmentCache => EmployeeActivityTypeAssignmentBaseCache.Instance;
		public EmployeeActivityTypeAssignmentBaseCache EmployeeActivityTypeAssignmentCacheInstance => EmployeeActivityTypeAssignmentBaseCache.Instance;

		public FederalStateBaseCache FederalStateCache => FederalStateBaseCache.Instance;
		public FederalStateBaseCache FederalStateCacheInstance => FederalStateBaseCache.Instance;

		public HolidayBaseCache HolidayCache => HolidayBaseCache.Instance;

		public PayScaleBaseCache PayScaleCache => PayScaleBaseCache.Instance;

		#endregion

		#region Projects

		public CategoryBaseCache CategoryCache => CategoryBaseCache.Instance;
		public CategoryBaseCache CategoryCacheInstance => CategoryBaseCache.Instance;

		public CustomerBaseCache CustomerCache => CustomerBaseCache.Instance;
		public CustomerBaseCache CustomerCacheInstance => CustomerBaseCache.Instance;

		/// <summary>
		/// Get1 and GetDictionary1 take a customer id; the hidden customer project and the projects
		/// removed with a customer are found this way.
		/// </summary>
		public ProjectBaseCache ProjectCache => ProjectBaseCache.Instance;
		public ProjectBaseCache ProjectCacheInstance => ProjectBaseCache.Instance;

		/// <summary>
		/// Keyed by Guid; also finds a task by its int id (GetProjectTaskById).
		/// </summary>
		public ProjectTaskCacheMapped ProjectTaskCache => ProjectTaskCacheMapped.MappedInstance;
		/// <summary>
		/// Get1 takes a project id, which is how a project's root task and the tasks removed with a
		/// project are found.
		/// </summary>
		public ProjectTaskCacheMapped ProjectTaskCacheInstance => ProjectTaskCacheMapped.MappedInstance;

		public ProjektPhaseBaseCache ProjectPhaseCache => ProjektPhaseBaseCache.Instance;
		public ProjektPhaseBaseCache ProjectPhaseCacheInstance => ProjektPhaseBaseCache.Instance;

		public ProjektZeitpunkteBaseCache ProjectTimePointCache => ProjektZeitpunkteBaseCache.Instance;

		public ProjectStatusDatesBaseCache ProjectStatusDatesCache => ProjectStatusDatesBaseCache.Instance;

		/// <summary>
		/// Employees assigned to projects, keyed "projectId;employeeId".
		/// </summary>
		public ProjectRefEmployeeBaseCache ProjectRefEmployeeCache => ProjectRefEmployeeBaseCache.Instance;

		public ActivityTypeBaseCache ActivityTypeCache => ActivityTypeBaseCache.Instance;
		public ActivityTypeBaseCache ActivityTypeCacheInstance => ActivityTypeBaseCache.Instance;

		/// <summary>
		/// Keyed by Guid, with a customer id as first extra key, so RemoveCustomer finds and
		/// removes the customer's price lists.
		/// </summary>
		public PriceListBaseCache PriceListCache => PriceListBaseCache.Instance;
		public PriceListBaseCache PriceListCacheInstance => PriceListBaseCache.Instance;

		/// <summary>
		/// The first extra key is the price list Guid; items are refreshed and listed per price
		/// list.
		/// </summary>
		public PriceListItemBaseCache PriceListItemCache => PriceListItemBaseCache.Instance;

		/// <summary>
		/// String-keyed; the first extra key is an item Guid, so assignments are gathered and
		/// removed item by item.
		/// </summary>
		public PriceListItemAssignmentBaseCache PriceListItemAssignmentCache => PriceListItemAssignmentBaseCache.Instance;

		/// <summary>
		/// Categories of the generic properties per form type; created on first use.
		/// </summary>
		public GenericCategoryReferenceCache GenericCategoryReferenceCache =>
			genericCategoryReferenceCache ?? (genericCategoryReferenceCache = new GenericCategoryReferenceCache());

		#endregion

		#region Budget

		/// <summary>
		/// BatchUpdateBudget applies stored positions and payments to this cache and the next one.
		/// </summary>
		public BudgetPositionBaseCache BudgetPositionCache => BudgetPositionBaseCache.Instance;

		public BudgetPaymentBaseCache BudgetPaymentCache => BudgetPaymentBaseCache.Instance;

		/// <summary>
		/// None of the four cost caches is among the ICacheManager members;
		/// BatchUpdateBudgetReferenceData updates all four together.
		/// </summary>
		public CostAccountBaseCache CostAccountCache => CostAccountBaseCache.Instance;
		public CostAccountBaseCache CostAccountCacheInstance => CostAccountBaseCache.Instance;

		public CostCentreBaseCache CostCentreCache => CostCentreBaseCache.Instance;
		public CostCentreBaseCache CostCentreCacheInstance => CostCentreBaseCache.Instance;

		public CostTypeBaseCache CostTypeCache => CostTypeBaseCache.Instance;
		public CostTypeBaseCache CostTypeCacheInstance => CostTypeBaseCache.Instance;

		public CostUnitBaseCache CostUnitCache => CostUnitBaseCache.Instance;
		public CostUnitBaseCache CostUnitCacheInstance => CostUnitBaseCache.Instance;

		#endregion

		#region Absences and colours

		/// <summary>
		/// GetColorDefinitionDictionary merges this cache with ColorDefinitionCache into one
		/// dictionary keyed by Type. Absence types are added second, so one whose Type equals a
		/// colour definition's replaces that entry.
		/// </summary>
		public AbsenceTypeBaseCache AbsenceTypeCache => AbsenceTypeBaseCache.Instance;

		public DayRuleBaseCache DayRuleCache => DayRuleBaseCache.Instance;

		public ColorDefinitionBaseCache ColorDefinitionCache => ColorDefinitionBaseCache.Instance;

		public ColorDefinitionDefaultBaseCache ColorDefinitionDefaultCache => ColorDefinitionDefaultBaseCache.Instance;

		public TimeRoundingRuleBaseCache TimeRoundingRuleCache => TimeRoundingRuleBaseCache.Instance;

		#endregion

		#region ICacheManager

		/// <summary>
		/// Each interface member returns the public property of the same name, so it yields the
		/// same shared object. The digit in ICacheBaseN counts the type parameters between the key
		/// type and the data type; ICacheBase6 for customers, for example, has the int key, six
		/// more parameters, then CustomerData.
		/// </summary>
		ICacheBase<int, BranchData> ICacheManager.BranchCache => BranchCache;
		ICacheBase<Guid, ActivityTypeData> ICacheManager.ActivityTypeCache => ActivityTypeCache;
		ICacheBase<int, ProjektPhaseData> ICacheManager.ProjectPhaseCache => ProjectPhaseCache;
		ICacheBase3<int, int, bool, bool, CategoryData> ICacheManager.CategoryCache => CategoryCache;
		ICacheBase<int, FederalStateData> ICacheManager.FederalStateCache => FederalStateCache;
		ICacheBase2<string, Guid, Guid, PriceListItemAssignmentData> ICacheManager.PriceListItemAssignmentCache => PriceListItemAssignmentCache;
		ICacheBase1<Guid, Guid, PriceListItemData> ICacheManager.PriceListItemCache => PriceListItemCache;
		ICacheBase1<Guid, int, PriceListData> ICacheManager.PriceListCache => PriceListCache;
		ICacheBase1<int, int, DepartmentData> ICacheManager.DepartmentCache => DepartmentCache;
		ICacheBase6<int, int, int, Guid, int, int, bool, CustomerData> ICacheManager.CustomerCache => CustomerCache;
		ICacheBase9<int, int, int, int, Guid, Guid, int, int, int, int, EmployeeData> ICacheManager.EmployeeCache => EmployeeCache;
		ICacheBase2<string, int, Guid, EmployeeActivityTypeAssignmentData> ICacheManager.EmployeeActivityTypeAssignmentCache => EmployeeActivityTypeAssignmentCache;
		ICacheBase<int, AbsenceTypeData> ICacheManager.AbsenceTypeCache => AbsenceTypeCache;
		ICacheBase2<string, int, int, ProjectStatusDatesData> ICacheManager.ProjectStatusDatesCache => ProjectStatusDatesCache;
		ICacheBase9<int, int, int, int, int, int, Guid, int, int, int, ProjectData> ICacheManager.ProjectCache => ProjectCache;
		ICacheBase7<Guid, int, Guid, Guid, Guid, Guid, Guid, Guid, BudgetPositionData> ICacheManager.BudgetPositionCache => BudgetPositionCache;
		ICacheBase2<string, int, DateTime, HolidayData> ICacheManager.HolidayCache => HolidayCache;
		ICacheBase<int, PayScaleData> ICacheManager.PayScaleCache => PayScaleCache;
		ICacheBase3<Guid, int, Guid, Guid, ProjectTaskData> ICacheManager.ProjectTaskCache => ProjectTaskCache;
		ICacheBase2<Guid, int, Guid, BudgetPaymentData> ICacheManager.BudgetPaymentCache => BudgetPaymentCache;

		#endregion
	}
}
