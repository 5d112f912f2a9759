using System;
using System.Collections.Generic;
using Prime.Client.Caching.Base;
using Prime.Client.Caching.BaseCaches;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.Messaging.Employee;

namespace Prime.Client.Caching
{
	/// <summary>
	/// Lookups over several caches, and the cache side of saving: what the server answered to an
	/// insert, update, delete or batch update is put into the caches, their changes are applied
	/// and the rights structures are built again on their next use.
	/// </summary>
	public partial class CacheManager
	{
		#region Lookups

		/// <summary>
		/// The hidden project of a customer, which carries the customer's own bookings and
		/// assignments; null if it has none.
		/// </summary>
		public ProjectData GetHiddenCustomerProject(int customerId)
		{
			foreach (var project in ProjectCache.Get1(customerId))
			{
				if (project.IsHidden) return project;
			}
			return null;
		}

		/// <summary>
		/// A task by its int id; one not cached yet is loaded and cached.
		/// </summary>
		public ProjectTaskData GetProjectTaskById(int entryVorgangId)
		{
			var task = ProjectTaskCache.GetById(entryVorgangId);
			if (task == null)
			{
				task = WebServiceCache.ProjectTaskService.GetById(entryVorgangId);
				if (task != null)
				{
					ProjectTaskCache.Update(task);
					ApplyChanges();
				}
			}
			return task;
		}

		/// <summary>
		/// The root task of a project, loading the project's tasks if needed; null without one.
		/// </summary>
		public ProjectTaskData GetRootTaskByProjectId(int projectId)
		{
			foreach (var task in ProjectTaskCache.Get1(projectId))
			{
				if (task.IsRoot) return task;
			}
			return null;
		}

		/// <summary>
		/// A price list with its items and their activity type assignments, for reading; null for
		/// an unknown Guid.
		/// </summary>
		public PriceList GetPriceListFromCache(Guid value) => GetPriceListFromCache(value, false, false);

		/// <summary>
		/// A price list with its items and assignments. With reload they are loaded from the server
		/// again; with getClones the price list works on copies, so editing it does not change the
		/// cache before it is saved.
		/// </summary>
		public PriceList GetPriceListFromCache(Guid priceListGuid, bool reload, bool getClones)
		{
			var data = PriceListCache.TryGetByKey(priceListGuid, true, reload);
			if (data == null) return null;

			PriceListItemCache.Refresh1(priceListGuid, reload);
			var items = PriceListItemCache.Get1(priceListGuid);
			var assignments = new List<PriceListItemAssignmentData>();
			foreach (var item in items)
			{
				PriceListItemAssignmentCache.Refresh1(item.Guid, reload);
				assignments.AddRange(PriceListItemAssignmentCache.Get1(item.Guid));
			}

			if (getClones)
			{
				data = (PriceListData)data.Clone();
				items = items.ConvertAll(i => (PriceListItemData)i.Clone());
				assignments = assignments.ConvertAll(a => (PriceListItemAssignmentData)a.Clone());
			}

			var priceList = new PriceList(data, items, assignments);
			if (PrimeSettings != null) priceList.HoursPerDay = PrimeSettings.HoursPerDay;
			return priceList;
		}

		/// <summary>
		/// The colour definitions keyed by their Type, the absence types among them (Type = absence
		/// id + 20). The definitions work on copies of the cached data.
		/// </summary>
		public SortedDictionary<int, ColorDefinition> GetColorDefinitionDictionary()
		{
			var result = new SortedDictionary<int, ColorDefinition>();
			foreach (var data in ColorDefinitionCache.GetAll())
			{
				result[data.Type] = new ColorDefinition((ColorDefinitionData)data.Clone(), 4);
			}
			foreach (var absenceType in AbsenceTypeCache.GetAll())
			{
				var definition = new ColorDefinition((AbsenceTypeData)absenceType.Clone(), 4);
				result[definition.Type] = definition;
			}
			return result;
		}

		/// <summary>
		/// The contract settings valid today of every employee, keyed by employee id.
		/// </summary>
		public Dictionary<int, EmployeeContractSettingsData> GetAllCurrentEmployeeContractSettings()
		{
			var employees = new BinarySerializableListBase<int>(EmployeeCache.GetDictionary().Keys);
			var result = new Dictionary<int, EmployeeContractSettingsData>();
			foreach (var settings in WebServiceCache.EmployeeService.GetAllCurrentEmployeeContractSettingsByList(employees, DateTime.Today))
			{
				result[settings.EmployeeId] = settings;
			}
			return result;
		}

		#endregion

		#region Inserts and updates

		public void InsertEmployee(EmployeeInsertResponse result, bool priviledgesChanged)
		{
			try
			{
				if (result.NewEmployee != null) EmployeeCache.Update(result.NewEmployee);
				if (result.EmployeeWorktimesData != null) EmployeeWorkTimesBaseCache.Instance.Update(result.EmployeeWorktimesData);
				if (priviledgesChanged) EmployeePrivilegeAssignmentBaseCache.Instance.Clear();
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		/// <summary>
		/// An update of the logged-in user also renews UserInfo.
		/// </summary>
		public void UpdateEmployee(EmployeeUpdateResponse employeeId)
		{
			try
			{
				UpdateEmployeeInternal(employeeId);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		private void UpdateEmployeeInternal(EmployeeUpdateResponse response)
		{
			if (response.EmployeeData != null)
			{
				EmployeeCache.Update(response.EmployeeData);
				if (userInfo != null && response.EmployeeData.Id == userInfo.Id)
				{
					UpdateUserInfo((EmployeeData)response.EmployeeData.Clone());
				}
			}
			if (response.EmployeeWorktimesData != null) EmployeeWorkTimesBaseCache.Instance.Update(response.EmployeeWorktimesData);
		}

		/// <summary>
		/// A branch update carries the updates of its departments, and these of their employees.
		/// </summary>
		public void UpdateBranch(BranchUpdateResponse updateResponse)
		{
			try
			{
				if (updateResponse.UpdatedBranch != null) BranchCache.Update(updateResponse.UpdatedBranch);
				if (updateResponse.UpdateDepartmentResults != null)
				{
					foreach (var departmentResult in updateResponse.UpdateDepartmentResults) UpdateDepartmentInternal(departmentResult);
				}
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		public void UpdateDepartment(DepartmentUpdateResult updateResponse)
		{
			try
			{
				UpdateDepartmentInternal(updateResponse);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		/// <summary>
		/// Changed selection privileges make the privilege assignments load again.
		/// </summary>
		private void UpdateDepartmentInternal(DepartmentUpdateResult result)
		{
			if (result.UpdatedDepartment != null && result.UpdatedDepartment.Id > 0) DepartmentCache.Update(result.UpdatedDepartment);
			if (result.UpdatedEmployees != null)
			{
				foreach (var employeeResult in result.UpdatedEmployees) UpdateEmployeeInternal(employeeResult);
			}
			if ((result.DeletedSelectionPriviledges != null && result.DeletedSelectionPriviledges.Count > 0) ||
				(result.UpdatedSelectionPriviledges != null && result.UpdatedSelectionPriviledges.Count > 0))
			{
				EmployeePrivilegeAssignmentBaseCache.Instance.Clear();
			}
		}

		/// <summary>
		/// A customer update carries the updates of its projects.
		/// </summary>
		public void UpdateCustomer(CustomerUpdateResult updateResult)
		{
			try
			{
				if (updateResult.UpdatedCustomer != null) CustomerCache.Update(updateResult.UpdatedCustomer);
				if (updateResult.UpdatedProjects != null)
				{
					foreach (var projectResult in updateResult.UpdatedProjects) UpdateProjectInternal(projectResult);
				}
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		public void InsertProject(ProjectInsertResult result)
		{
			try
			{
				if (result.NewData != null) ProjectCache.Update(result.NewData);
				if (result.RootTask != null) ProjectTaskCache.Update(result.RootTask);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		public void UpdateProject(ProjectUpdateResult result)
		{
			try
			{
				UpdateProjectInternal(result);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		private void UpdateProjectInternal(ProjectUpdateResult result)
		{
			if (result.UpdatedProject != null) ProjectCache.Update(result.UpdatedProject);
			if (result.UpdatedProjectTask != null) ProjectTaskCache.Update(result.UpdatedProjectTask);
			if (result.UpdatedProjectRootTask != null) ProjectTaskCache.Update(result.UpdatedProjectRootTask);
		}

		/// <summary>
		/// Applies the assignments as they were sent; the server has stored them.
		/// </summary>
		public void UpdateProjectAssignments(ProjectAssignmentsUpdateRequest request)
		{
			try
			{
				if (request.Employees != null) ProjectRefEmployeeCache.BatchUpdate(CloneMessage(request.Employees));
				if (request.ActivityTypeAssignments != null) ProjectEmployeeActivityTypeBaseCache.Instance.BatchUpdate(CloneMessage(request.ActivityTypeAssignments));
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		/// <summary>
		/// Applies a stored budget; the project is loaded again for its budget sums.
		/// </summary>
		public void BatchUpdateBudget(BudgetUpdateMessage updateMessage, int projectId)
		{
			try
			{
				if (updateMessage.BudgetPositions != null) BudgetPositionCache.BatchUpdate(CloneMessage(updateMessage.BudgetPositions));
				if (updateMessage.BudgetPayments != null) BudgetPaymentCache.BatchUpdate(CloneMessage(updateMessage.BudgetPayments));
				if (projectId > 0) ProjectCache.TryGetByKey(projectId, true, true);
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		/// <summary>
		/// Applies stored cost types, units, centres and accounts.
		/// </summary>
		public void BatchUpdateBudgetReferenceData(BudgetReferenceDataUpdateMessage referenceDataMessage)
		{
			try
			{
				if (referenceDataMessage.CostTypes != null) CostTypeCache.BatchUpdate(CloneMessage(referenceDataMessage.CostTypes));
				if (referenceDataMessage.CostUnits != null) CostUnitCache.BatchUpdate(CloneMessage(referenceDataMessage.CostUnits));
				if (referenceDataMessage.CostCentres != null) CostCentreCache.BatchUpdate(CloneMessage(referenceDataMessage.CostCentres));
				if (referenceDataMessage.CostAccounts != null) CostAccountCache.BatchUpdate(CloneMessage(referenceDataMessage.CostAccounts));
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		/// <summary>
		/// Applies a stored price list with the changes of its items and their assignments.
		/// </summary>
		public void BatchUpdatePriceList(PriceListData priceList, BatchUpdateRequestBinarySerializable<PriceListItemData> priceListItems, BatchUpdateRequestBinarySerializable<PriceListItemAssignmentData> priceListItemAssignments)
		{
			try
			{
				PriceListCache.Update((PriceListData)priceList.Clone());
				if (priceListItems != null) PriceListItemCache.BatchUpdate(CloneMessage(priceListItems));
				if (priceListItemAssignments != null) PriceListItemAssignmentCache.BatchUpdate(CloneMessage(priceListItemAssignments));
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		/// <summary>
		/// Time entries changed: booked times of projects and tasks are stale. Tasks and time
		/// entries are loaded again on their next use, the projects at once.
		/// </summary>
		public void ResetCachesWithBookedTime()
		{
			try
			{
				ProjectTaskCache.Clear();
				ZeitEintragBaseCache.Instance.Clear();
				ZeitEintragArchivBaseCache.Instance.Clear();
				if (ProjectCache.IsLoaded) ProjectCache.Refresh(true);
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		#endregion

		#region Batch updates

		/// <summary>
		/// Sends what differs between the edited list and the cached one; returns the server's
		/// result. The cache takes it over when the server accepted it, otherwise it is loaded
		/// again so it shows what the server holds.
		/// </summary>
		public BatchUpdateResult<ActivityTypeData> BatchUpdateActivityTypes(List<ActivityTypeData> data, List<ActivityTypeData> existing)
		{
			var message = ActivityTypeCache.GetUpdateMessage(data, existing);
			var result = WebServiceCache.ActivityTypeService.BatchUpdate(message);
			TakeOver(ActivityTypeCache, message, result);
			return result;
		}

		public BatchUpdateResult<CategoryData> BatchUpdateCategories(List<CategoryData> data, List<CategoryData> existing)
		{
			var message = CategoryCache.GetUpdateMessage(data, existing);
			var result = WebServiceCache.CategoryService.BatchUpdate(message);
			TakeOver(CategoryCache, message, result);
			ResetStructures();
			return result;
		}

		public BatchUpdateResult<PayScaleData> BatchUpdatePayScales(List<PayScaleData> data, List<PayScaleData> existing)
		{
			var message = PayScaleCache.GetUpdateMessage(data, existing);
			var result = WebServiceCache.PayScaleService.BatchUpdate(message);
			TakeOver(PayScaleCache, message, result);
			return result;
		}

		public BatchUpdateResult<TimeRoundingRuleData> BatchUpdateTimeRoundingRules(List<TimeRoundingRuleData> data, List<TimeRoundingRuleData> existing)
		{
			var message = TimeRoundingRuleCache.GetUpdateMessage(data, existing);
			var result = WebServiceCache.TimeRoundingRuleService.BatchUpdate(message);
			TakeOver(TimeRoundingRuleCache, message, result);
			return result;
		}

		/// <summary>
		/// The employee's default activity type is stored with them, so the employee is loaded
		/// again.
		/// </summary>
		public BatchUpdateResult<EmployeeActivityTypeAssignmentData> BatchUpdateEmployeeActivityTypes(List<EmployeeActivityTypeAssignmentData> data, List<EmployeeActivityTypeAssignmentData> existing, int employeeId, Guid? defaultActivityType)
		{
			var message = EmployeeActivityTypeAssignmentCache.GetUpdateMessage(data, existing);
			var result = WebServiceCache.EmployeeActivityTypeAssignmentService.BatchUpdate(message, employeeId, defaultActivityType);
			EmployeeCache.TryGetByKey(employeeId, true, true);
			TakeOver(EmployeeActivityTypeAssignmentCache, message, result);
			return result;
		}

		/// <summary>
		/// Absence types and both kinds of colour definitions are stored together.
		/// </summary>
		public Tuple<BatchUpdateResult<AbsenceTypeData>, BatchUpdateResult<ColorDefinitionData>, BatchUpdateResult<ColorDefinitionDefaultData>> BatchUpdateAbsenceTypes(
			List<AbsenceTypeData> absenceTypes, List<AbsenceTypeData> existingAbsenceTypes,
			List<ColorDefinitionData> colorDefinitions, List<ColorDefinitionData> existingColorDefinitions,
			List<ColorDefinitionDefaultData> colorDefinitionDefaults, List<ColorDefinitionDefaultData> existingColorDefinitionDefaults)
		{
			var absenceMessage = AbsenceTypeCache.GetUpdateMessage(absenceTypes, existingAbsenceTypes);
			var colorMessage = ColorDefinitionCache.GetUpdateMessage(colorDefinitions, existingColorDefinitions);
			var defaultMessage = ColorDefinitionDefaultCache.GetUpdateMessage(colorDefinitionDefaults, existingColorDefinitionDefaults);
			var result = WebServiceCache.AbsenceTypeService.BatchUpdate(absenceMessage, colorMessage, defaultMessage);
			TakeOver(AbsenceTypeCache, absenceMessage, result.Item1);
			TakeOver(ColorDefinitionCache, colorMessage, result.Item2);
			TakeOver(ColorDefinitionDefaultCache, defaultMessage, result.Item3);
			return result;
		}

		/// <summary>
		/// Objects the server refused to delete (result.NotDeleted) stay in the cache; new objects
		/// get the ids the server created.
		/// </summary>
		private void TakeOver<TKey, T>(CacheBase<TKey, T> cache, BatchUpdateRequestBinarySerializable<T> message, BatchUpdateResult<T> result)
			where TKey : IEquatable<TKey>
			where T : class, IEquatable<T>, IUpdatable<T>, IBinarySerializable, IChangeable, new()
		{
			if (result != null && result.Result)
			{
				cache.FullBatchUpdate(CloneMessage(message), result, key => cache.Remove(key));
			}
			else
			{
				cache.Refresh(true);
			}
			ApplyChanges();
		}

		/// <summary>
		/// The objects of a message usually belong to the entities of an open dialog; the cache
		/// gets copies so later edits in the dialog don't change it.
		/// </summary>
		private static BatchUpdateRequestBinarySerializable<T> CloneMessage<T>(BatchUpdateRequestBinarySerializable<T> message)
			where T : class, IBinarySerializable, new()
		{
			var copy = new BatchUpdateRequestBinarySerializable<T>();
			foreach (var item in message.NewObjects) copy.NewObjects.Add((T)((ICloneable)item).Clone());
			foreach (var item in message.ChangedObjects) copy.ChangedObjects.Add((T)((ICloneable)item).Clone());
			foreach (var item in message.DeletedObjects) copy.DeletedObjects.Add((T)((ICloneable)item).Clone());
			return copy;
		}

		#endregion

		#region Removals

		/// <summary>
		/// After the server deleted an entity, these take it out of the caches with what belonged
		/// to it, so the trees and lists no longer show it.
		/// </summary>
		public void RemoveEmployee(int employeeId)
		{
			try
			{
				RemoveEmployeeInternal(employeeId);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		private void RemoveEmployeeInternal(int employeeId)
		{
			ProjectRefEmployeeCache.Remove(new List<ProjectRefEmployeeData>(ProjectRefEmployeeCache.GetDictionary2(employeeId).Values));
			EmployeeActivityTypeAssignmentCache.Remove(new List<EmployeeActivityTypeAssignmentData>(EmployeeActivityTypeAssignmentCache.GetDictionary1(employeeId).Values));
			EmployeeCache.Remove(employeeId);
		}

		public void RemoveDepartment(int departmentId)
		{
			try
			{
				RemoveDepartmentInternal(departmentId);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		private void RemoveDepartmentInternal(int departmentId)
		{
			foreach (var employeeId in new List<int>(EmployeeCache.GetDictionary1(departmentId).Keys)) RemoveEmployeeInternal(employeeId);
			DepartmentCache.Remove(departmentId);
		}

		public void RemoveBranch(int branchId)
		{
			try
			{
				foreach (var departmentId in new List<int>(DepartmentCache.GetDictionary1(branchId).Keys)) RemoveDepartmentInternal(departmentId);
				BranchCache.Remove(branchId);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		public void RemoveProject(int projectId)
		{
			try
			{
				RemoveProjectInternal(projectId);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		private void RemoveProjectInternal(int projectId)
		{
			ProjectTaskCache.Remove(new List<ProjectTaskData>(ProjectTaskCache.GetDictionary1(projectId).Values));
			ProjectRefEmployeeCache.Remove(new List<ProjectRefEmployeeData>(ProjectRefEmployeeCache.GetDictionary1(projectId).Values));
			ProjectCache.Remove(projectId);
		}

		public void RemoveCustomer(int customerId)
		{
			try
			{
				foreach (var projectId in new List<int>(ProjectCache.GetDictionary1(customerId).Keys)) RemoveProjectInternal(projectId);
				foreach (var priceListGuid in new List<Guid>(PriceListCache.GetDictionary1(customerId).Keys)) RemovePriceListInternal(priceListGuid);
				CustomerCache.Remove(customerId);
				ResetStructures();
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		public void RemovePriceList(Guid priceListGuid)
		{
			try
			{
				RemovePriceListInternal(priceListGuid);
				ApplyChanges();
			}
			catch (Exception Ex)
			{ Globals.HandleException(Ex); }
		}

		private void RemovePriceListInternal(Guid priceListGuid)
		{
			foreach (var item in new List<PriceListItemData>(PriceListItemCache.GetDictionary1(priceListGuid).Values))
			{
				PriceListItemAssignmentCache.Remove(new List<PriceListItemAssignmentData>(PriceListItemAssignmentCache.GetDictionary1(item.Guid).Values));
				PriceListItemCache.Remove(item);
			}
			PriceListCache.Remove(priceListGuid);
		}

		#endregion
	}
}
