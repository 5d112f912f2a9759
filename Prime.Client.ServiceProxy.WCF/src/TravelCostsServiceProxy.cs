using System;
using System.ServiceModel.Channels;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public class TravelCostsServiceProxy : ClientProxyBase<ITravelCostsService>, ITravelCostsService
	{

		public TravelCostsServiceProxy()
		{
		}

		public TravelCostsServiceProxy(string endpointConfigurationName) : base(endpointConfigurationName)
		{
		}

		public TravelCostsServiceProxy(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}

		public TravelCostsServiceProxy(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}

		public TravelCostsServiceProxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public UsedTravelReferenceMessage GetUsedReferenceData()
		{
			return Invoke(service => service.GetUsedReferenceData());
		}
		
		public TravelReferenceMessage GetReferenceData()
		{
			return Invoke(service => service.GetReferenceData());
		}
		
		public BinarySerializableList<TravelConstrainData> GetAllBusinessTripDurations()
		{
			return Invoke(service => service.GetAllBusinessTripDurations());
		}
		
		public string BatchUpdate(TravelCostSettingsMessage updateData)
		{
			return Invoke(service => service.BatchUpdate(updateData));
		}
		
		public string ExportTravels(DateTime fromDate, DateTime tillDate, bool withReiseStorno, bool withBuchungsStorno, bool withDeletedEmployees, int? statusId, int? branchId, int? departmentId, int? employeeId)
		{
			return Invoke(service => service.ExportTravels(fromDate, tillDate, withReiseStorno, withBuchungsStorno, withDeletedEmployees, statusId, branchId, departmentId, employeeId));
		}
	}
}
