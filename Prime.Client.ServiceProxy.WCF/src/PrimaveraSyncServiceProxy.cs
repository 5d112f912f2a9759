/*
 * Client-side proxy for Primavera synchronisation, built directly on
 * ClientProxyBase<IPrimaveraSyncService>. The constructors only choose how the base proxy is set
 * up: by default, by endpoint configuration name, by that name with an address, or by an explicit
 * binding and address. Every operation then forwards its arguments through Invoke and returns the
 * service's result unchanged.
 */
using System;
using System.ServiceModel.Channels;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using System.ServiceModel;
using Prime.Common.PrimaVera;
using Prime.Client.ServiceProxy.WCF.Base;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	public class PrimaveraSyncServiceProxy : ClientProxyBase<IPrimaveraSyncService>, IPrimaveraSyncService
	{

		/// <summary>
		/// The body is empty, so all setup is left to the parameterless base constructor.
		/// </summary>
		public PrimaveraSyncServiceProxy()
		{
		}

		public PrimaveraSyncServiceProxy(string endpointConfigurationName) : base(endpointConfigurationName)
		{
		}

		public PrimaveraSyncServiceProxy(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}

		public PrimaveraSyncServiceProxy(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}

		public PrimaveraSyncServiceProxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public PrimaveraChangeSetData GetLatestChangeSet(bool includeProjectUpdates)
		{
			return Invoke(service => service.GetLatestChangeSet(includeProjectUpdates));
		}
		
		public BinarySerializableList<PrimaveraChangeSetData> GetLatestChangeSets(int count)
		{
			return Invoke(service => service.GetLatestChangeSets(count));
		}
		
		/// <summary>
		/// The async flag is only passed on here, so the service decides how to act on it.
		/// </summary>
		public SynchronisationResult UpdateAll(int userId, bool async)
		{
			return Invoke(service => service.UpdateAll(userId, async));
		}
		
		public SynchronisationResult UpdateProject(string projectCode, int userId, bool async)
		{
			return Invoke(service => service.UpdateProject(projectCode, userId, async));
		}
		
		public string GenerateLogFile(Guid logList)
		{
			return Invoke(service => service.GenerateLogFile(logList));
		}
		
		public BinarySerializableList<PrimaveraProjectMappingData> GetProjectMappings()
		{
			return Invoke(service => service.GetProjectMappings());
		}
	}
}
