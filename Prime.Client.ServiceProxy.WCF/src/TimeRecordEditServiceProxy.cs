/*
 * Client-side proxy for the time record editing contract. Each method hands the inherited Invoke a
 * delegate that calls the same-named service operation with its arguments unchanged and in the
 * same order, and it returns Invoke's result wherever the contract has one. The class declares no
 * fields, and DebuggerStepThrough makes the debugger step over these wrappers. Several edits come
 * in pairs: the Init method takes userId, name and description and returns a Guid, and its partner
 * takes a Guid first, then the records to work on.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System;
	using System.Diagnostics;
	using System.Collections.Generic;

	using Prime.Common;
    using Prime.Client.ServiceProxy;
    using Prime.ServiceContracts;
	using Prime.DataObjects;
	using Prime.Data;
	using Prime.Data.Reference;
	using Prime.ServiceContracts.Base;
	using Prime.Messaging.Binary;
	using Prime.Messaging;
	using Prime.ListObjects;
	
	[DebuggerStepThrough ]
	public class TimeRecordEditServiceProxy : ClientProxyBase<ITimeRecordEditService>, ITimeRecordEditService
	{
		/// <summary>
		/// Returns nothing to the caller. The Guid argument has the same type that
		/// ChangeTimeRecordsInit returns.
		/// </summary>
		public void ChangeTimeRecords(Guid assignmentGuid, List<TimeRecordReferenceData> timerecords)
		{
			Invoke(service => service.ChangeTimeRecords(assignmentGuid, timerecords));
		}
		
		/// <summary>
		/// Forwards applyChanges and newActivityTypeGuid as given. Its Init partner takes the same
		/// last three arguments plus userId, name and description.
		/// </summary>
		public void ChangeTimeRecordsActivityType(Guid zuordnungGuid, List<TimeRecordReferenceData> timeRecords, Boolean applyChanges, Guid newActivityTypeGuid)
		{
			Invoke(service => service.ChangeTimeRecordsActivityType(zuordnungGuid, timeRecords, applyChanges, newActivityTypeGuid));
		}
		
		/// <summary>
		/// The service's Guid is passed straight back, and the proxy neither checks nor stores it,
		/// so a caller that needs it must keep it.
		/// </summary>
		public Guid ChangeTimeRecordsActivityTypeInit(Int32 userId, String name, String description, List<TimeRecordReferenceData> timeRecords, Boolean applyChanges, Guid newActivityTypeGuid)
		{
			return Invoke(service => service.ChangeTimeRecordsActivityTypeInit(userId, name, description, timeRecords, applyChanges, newActivityTypeGuid));
		}
		
		/// <summary>
		/// Its parameter list matches GetTimeRecordsbyEmployees exactly, so a call site can switch
		/// between the two without other changes.
		/// </summary>
		public BinarySerializableList<TimeRecordReferenceData> GetTempTimeRecordsbyEmployees(DateTime dateStart, DateTime dateEnd, BinarySerializableListBase<Int32> employees, BinarySerializableListBase<Guid> activityTypes)
		{
			return Invoke(service => service.GetTempTimeRecordsbyEmployees(dateStart, dateEnd, employees, activityTypes));
		}
		
		/// <summary>
		/// Init partner of ChangeTimeRecords: it takes the same record list type, plus userId, name
		/// and description.
		/// </summary>
		public Guid ChangeTimeRecordsInit(Int32 userId, String name, String description, List<TimeRecordReferenceData> timerecords)
		{
			return Invoke(service => service.ChangeTimeRecordsInit(userId, name, description, timerecords));
		}
		
		/// <summary>
		/// Takes record ids as Int32 values rather than TimeRecordReferenceData objects, unlike the
		/// change and move methods.
		/// </summary>
		public void DeleteTimeRecords(Guid zuordnungGuid, BinarySerializableListBase<Int32> timeRecordIds)
		{
			Invoke(service => service.DeleteTimeRecords(zuordnungGuid, timeRecordIds));
		}
		
		/// <summary>
		/// Init partner of DeleteTimeRecords, using the same id list type.
		/// </summary>
		public Guid DeleteTimeRecordsInit(Int32 userId, String name, String description, BinarySerializableListBase<Int32> timeRecordIds)
		{
			return Invoke(service => service.DeleteTimeRecordsInit(userId, name, description, timeRecordIds));
		}
		
		/// <summary>
		/// A null customerId or projectId is forwarded as null. The proxy substitutes no defaults,
		/// so the service decides what a null filter means.
		/// </summary>
		public BinarySerializableListBase<Guid> GetActivityTypesInTimeSpan(DateTime minDate, DateTime maxDate, Nullable<Int32> customerId, Nullable<Int32> projectId, BinarySerializableListBase<Int32> employees)
		{
			return Invoke(service => service.GetActivityTypesInTimeSpan(minDate, maxDate, customerId, projectId, employees));
		}
		
		/// <summary>
		/// The customer, project and task ids are each optional and are forwarded as given, null
		/// included.
		/// </summary>
		public BinarySerializableListBase<Int32> GetEmployeeIdsInTimeSpan(DateTime minDate, DateTime maxDate, Nullable<Int32> customerId, Nullable<Int32> projectid, Nullable<Int32> projectTaskId)
		{
			return Invoke(service => service.GetEmployeeIdsInTimeSpan(minDate, maxDate, customerId, projectid, projectTaskId));
		}
		
		/// <summary>
		/// The narrowest of the project id queries: it filters on the date range only.
		/// </summary>
		public BinarySerializableListBase<Int32> GetProjectIdsInTimeSpan(DateTime minDate, DateTime maxDate)
		{
			return Invoke(service => service.GetProjectIdsInTimeSpan(minDate, maxDate));
		}
		
		/// <summary>
		/// Single-employee variant; GetProjectIdsInTimeSpanByEmployeeList takes a list of employee
		/// ids instead.
		/// </summary>
		public BinarySerializableListBase<Int32> GetProjectIdsInTimeSpanByEmployee(DateTime minDate, DateTime maxDate, Int32 employeeId)
		{
			return Invoke(service => service.GetProjectIdsInTimeSpanByEmployee(minDate, maxDate, employeeId));
		}
		
		public BinarySerializableListBase<Int32> GetProjectIdsInTimeSpanByEmployeeList(DateTime minDate, DateTime maxDate, BinarySerializableListBase<Int32> employeeIds)
		{
			return Invoke(service => service.GetProjectIdsInTimeSpanByEmployeeList(minDate, maxDate, employeeIds));
		}
		
		/// <summary>
		/// Takes no filter arguments, and this proxy adds no paging or filtering of its own.
		/// </summary>
		public BinarySerializableList<TimeRecordReferenceData> GetTimeRecords()
		{
			return Invoke(service => service.GetTimeRecords());
		}
		
		/// <summary>
		/// The customer id is required here as a plain Int32, whereas GetTimeRecordsByProject
		/// requires a project id and also takes a task list.
		/// </summary>
		public BinarySerializableList<TimeRecordReferenceData> GetTimeRecordsByCustomer(DateTime dateStart, DateTime dateEnd, Int32 customerId, BinarySerializableListBase<Int32> employees, BinarySerializableListBase<Guid> activityTypes)
		{
			return Invoke(service => service.GetTimeRecordsByCustomer(dateStart, dateEnd, customerId, employees, activityTypes));
		}
		
		public BinarySerializableList<TimeRecordReferenceData> GetTimeRecordsByProject(DateTime dateStart, DateTime dateEnd, Int32 projectId, BinarySerializableListBase<Int32> projectTasks, BinarySerializableListBase<Int32> employees, BinarySerializableListBase<Guid> activityTypes)
		{
			return Invoke(service => service.GetTimeRecordsByProject(dateStart, dateEnd, projectId, projectTasks, employees, activityTypes));
		}
		
		/// <summary>
		/// Filters on the date range only, with no employee or activity type list.
		/// </summary>
		public BinarySerializableList<TimeRecordReferenceData> GetTimeRecordsSpan(DateTime startDate, DateTime endDate)
		{
			return Invoke(service => service.GetTimeRecordsSpan(startDate, endDate));
		}
		
		public BinarySerializableList<TimeRecordReferenceData> GetTimeRecordsbyEmployees(DateTime dateStart, DateTime dateEnd, BinarySerializableListBase<Int32> employees, BinarySerializableListBase<Guid> activityTypes)
		{
			return Invoke(service => service.GetTimeRecordsbyEmployees(dateStart, dateEnd, employees, activityTypes));
		}
		
		/// <summary>
		/// Elements of the returned list are Nullable&lt;DateTime&gt;, so callers must handle null
		/// entries.
		/// </summary>
		public List<Nullable<DateTime>> GetTimeSpan(Nullable<Int32> customerId, Nullable<Int32> projectId, BinarySerializableListBase<Int32> employeeIds, BinarySerializableListBase<Guid> activityTypes)
		{
			return Invoke(service => service.GetTimeSpan(customerId, projectId, employeeIds, activityTypes));
		}
		
		/// <summary>
		/// The target customer, project and task are each nullable and forwarded as is. No
		/// combination of nulls is checked here.
		/// </summary>
		public void MoveTimeRecords(Guid assignmentGuid, List<TimeRecordReferenceData> timerecords, Nullable<Int32> newCustomerId, Nullable<Int32> newProjectId, Nullable<Int32> newTaskId)
		{
			Invoke(service => service.MoveTimeRecords(assignmentGuid, timerecords, newCustomerId, newProjectId, newTaskId));
		}
		
		/// <summary>
		/// Init partner of MoveTimeRecords, carrying the same three nullable targets.
		/// </summary>
		public Guid MoveTimeRecordsInit(Int32 userId, String name, String description, List<TimeRecordReferenceData> timerecords, Nullable<Int32> newCustomerId, Nullable<Int32> newProjectId, Nullable<Int32> newTaskId)
		{
			return Invoke(service => service.MoveTimeRecordsInit(userId, name, description, timerecords, newCustomerId, newProjectId, newTaskId));
		}
		
		/// <summary>
		/// Has the same argument shape as MoveTimeRecords, with the last id named newProjectTaskId.
		/// </summary>
		public void TimeRecordEditChange(Guid zuordnungGuid, List<TimeRecordReferenceData> timeRecords, Nullable<Int32> newCustomerId, Nullable<Int32> newProjectId, Nullable<Int32> newProjectTaskId)
		{
			Invoke(service => service.TimeRecordEditChange(zuordnungGuid, timeRecords, newCustomerId, newProjectId, newProjectTaskId));
		}
		
		public Guid TimeRecordEditChangeInit(Int32 userId, String name, String description, List<TimeRecordReferenceData> timeRecords, Nullable<Int32> newCustomerId, Nullable<Int32> newProjectId, Nullable<Int32> newProjectTaskId)
		{
			return Invoke(service => service.TimeRecordEditChangeInit(userId, name, description, timeRecords, newCustomerId, newProjectId, newProjectTaskId));
		}
		
		/// <summary>
		/// The broadest filter: a date range, optional customer and project ids, and lists of
		/// tasks, employees and activity types, all forwarded in this order.
		/// </summary>
		public BinarySerializableList<TimeRecordReferenceData> TimeRecordEditGetFiltered(DateTime minDate, DateTime maxDate, Nullable<Int32> customerId, Nullable<Int32> projectId, BinarySerializableListBase<Int32> projectTasks, BinarySerializableListBase<Int32> employees, BinarySerializableListBase<Guid> activityTypes)
		{
			return Invoke(service => service.TimeRecordEditGetFiltered(minDate, maxDate, customerId, projectId, projectTasks, employees, activityTypes));
		}
		
		/// <summary>
		/// Takes a list of Guids, the type the Init methods return, and passes back the service's
		/// list of TimeRecordsUpdateResult.
		/// </summary>
		public List<TimeRecordsUpdateResult> TimeRecordsUndoUpdate(BinarySerializableListBase<Guid> toBeUndoneGuids)
		{
			return Invoke(service => service.TimeRecordsUndoUpdate(toBeUndoneGuids));
		}
		
		/// <summary>
		/// Argument order differs here: the list comes first and the Guid last, the reverse of the
		/// other Guid-taking edit methods.
		/// </summary>
		public Boolean ChangeProjectTask(BinarySerializableListBase<Int32> moveTaskList, Guid guid)
		{
			return Invoke(service => service.ChangeProjectTask(moveTaskList, guid));
		}
		
		/// <summary>
		/// Identical to ChangeTimeRecordDetails except for the extra newFreeField1. A null in any
		/// nullable argument is forwarded as null.
		/// </summary>
		public void ChangeTimeRecordDetailsWithFreeField(BinarySerializableListBase<Int32> timerecordIds, String newDescription, Nullable<Boolean> newIsBillable, Nullable<Int32> newFreeField1)
		{
			Invoke(service => service.ChangeTimeRecordDetailsWithFreeField(timerecordIds, newDescription, newIsBillable, newFreeField1));
		}
		
		public void ChangeTimeRecordDetails(BinarySerializableListBase<Int32> timerecordIds, String newDescription, Nullable<Boolean> newIsBillable)
		{
			Invoke(service => service.ChangeTimeRecordDetails(timerecordIds, newDescription, newIsBillable));
		}
		
		/// <summary>
		/// Single-record variant: newIsBillable is a plain Boolean rather than nullable, and the
		/// new task is identified by Guid.
		/// </summary>
		public Boolean ChangeTimeRecordDetailsAndTask(Int32 timerecordId, String newDescription, Boolean newIsBillable, Guid newProjectTaskGuid, Nullable<Int32> newFreeField1)
		{
			return Invoke(service => service.ChangeTimeRecordDetailsAndTask(timerecordId, newDescription, newIsBillable, newProjectTaskGuid, newFreeField1));
		}
		
		/// <summary>
		/// Returns the service's Int32 result without interpreting it.
		/// </summary>
		public Int32 SplitTimeRecord(Int32 timeRecordId, Guid newProjectTaskGuid, Int32 newTaskTimeMinutes, String newDescription, Nullable<Int32> freeField1, Boolean newIsBillable)
		{
			return Invoke(service => service.SplitTimeRecord(timeRecordId, newProjectTaskGuid, newTaskTimeMinutes, newDescription, freeField1, newIsBillable));
		}
		
		/// <summary>
		/// duration is an Int16, so values above 32767 cannot be passed. A caller holding an Int32
		/// must cast, and an unchecked cast of 40000 wraps to -25536.
		/// </summary>
		public void InsertRaw(Guid projectTaskId, Guid activityTypeId, Int32 employeeId, DateTime day, Int16 duration, String description)
		{
			Invoke(service => service.InsertRaw(projectTaskId, activityTypeId, employeeId, day, duration, description));
		}
	}
}
