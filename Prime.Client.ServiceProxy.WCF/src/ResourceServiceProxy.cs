using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using Prime.DataContracts.ResourceSchedule;
using Prime.DataObjects;
using Prime.ServiceContracts;
using System.ServiceModel;
using Prime.Client.ServiceProxy.WCF.Base;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public class ResourceServiceProxy : ClientProxyBase<IResourceService>, IResourceService
	{

		public ResourceServiceProxy()
		{
		}

		public ResourceServiceProxy(string endpointConfigurationName) : base(endpointConfigurationName)
		{
		}

		public ResourceServiceProxy(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}

		public ResourceServiceProxy(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}

		public ResourceServiceProxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public ResourceTaskItemList GetProjectTaskSchedule(int projectId, int employeeId)
		{
			return Invoke(service => service.GetProjectTaskSchedule(projectId, employeeId));
		}
		
		public ResourceItemList GetBookedTimes(int projectId, int employeeId, DateTime startDate, DateTime finishDate)
		{
			return Invoke(service => service.GetBookedTimes(projectId, employeeId, startDate, finishDate));
		}
		
		public ResourceItemList GetEmployeeScheduleAllProjects(int employeeId, DateTime minDate, DateTime maxDate)
		{
			return Invoke(service => service.GetEmployeeScheduleAllProjects(employeeId, minDate, maxDate));
		}
		
		public List<ResourceItemList> GetRequestResources(int projectId, int employeeId, DateTime startDate, DateTime finishDate)
		{
			return Invoke(service => service.GetRequestResources(projectId, employeeId, startDate, finishDate));
		}
		
		public ResourceItemList GetEmployeeScheduleByProject(int employeeId, int projectId, DateTime minDate, DateTime maxDate)
		{
			return Invoke(service => service.GetEmployeeScheduleByProject(employeeId, projectId, minDate, maxDate));
		}

		public ResourceVacationDataList GetEmployeeVacations(int employeeId, DateTime dateFrom, DateTime dateTo)
		{
			return Invoke(service => service.GetEmployeeVacations(employeeId, dateFrom, dateTo));
		}
		
		public List<EmployeeProjectScheduleDataDetail> GetProjectTaskDetails(int projectId, int employeeId)
		{
			return Invoke(service => service.GetProjectTaskDetails(projectId, employeeId));
		}
		
		public ResourceEmployeeData GetEmployeeData(int employeeId)
		{
			return Invoke(service => service.GetEmployeeData(employeeId));
		}
		
		public void Save(DateTime dateFrom, DateTime dateTo, List<ResourceSaveData> list)
		{
			Invoke(service => service.Save(dateFrom, dateTo, list));
		}
		
		public void SaveReservations(int requesterId, DateTime dateFrom, List<ResourceSaveData> list)
		{
			Invoke(service => service.SaveReservations(requesterId, dateFrom, list));
		}
		
		public List<ResourceReservationData> GetResourceReservations(int employeeId, int projectid)
		{
			return Invoke(service => service.GetResourceReservations(employeeId, projectid));
		}
		
		public List<ResourceItemList> GetEmployeeSchedulingTotalDetails(int employeeId, DateTime minDate, DateTime maxDate)
		{
			return Invoke(service => service.GetEmployeeSchedulingTotalDetails(employeeId, minDate, maxDate));
		}
		
		public int GetEmployeeProjectScheduleSum(int projectid, int employeeId, DateTime dateTo)
		{
			return Invoke(service => service.GetEmployeeProjectScheduleSum(projectid, employeeId, dateTo));
		}

		public int GetBookedTimeSum(int projectId, int employeeId, DateTime date)
		{
			return Invoke(service => service.GetBookedTimeSum(projectId, employeeId, date));
		}

		public ResourceScheduleTotalData GetEmployeeProjectTotalData(int employeeId, int projectid)
		{
			return Invoke(service => service.GetEmployeeProjectTotalData(employeeId, projectid));
		}

		public DateTime? GetMaxRequestsDateByEmployeeAndProject(int employeeId, int projectId)
		{
			return Invoke(service => service.GetMaxRequestsDateByEmployeeAndProject(employeeId, projectId));
		}
	}
}
