/*
 * A service behavior, usable as an attribute, that declares a PrimeServiceFault fault contract on
 * every operation of every endpoint when the host builds its dispatchers. Operations can then
 * return that fault detail without each declaring it. The other two interface methods do nothing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Prime.DataContracts;

namespace Prime.Wcf
{
	public class ServiceFaultBehavior : Attribute, IServiceBehavior
	{
		public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
		{
			// Create a new FaultDescription for all OperationDescriptions to expose all
			// faults that service can provide
			foreach (var endpoint in serviceDescription.Endpoints)
				foreach (var op in endpoint.Contract.Operations)
				{
					// The operation name is passed as the fault action, the fault name is fixed
					// and the namespace is empty.
					var faultDesc = new FaultDescription(op.Name);
					faultDesc.Name = "PrimeServiceFault";
					faultDesc.Namespace = string.Empty;
					faultDesc.DetailType = typeof(PrimeServiceFault);
					op.Faults.Add(faultDesc);
				}
		}

		public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
		{
		}
	}
}
