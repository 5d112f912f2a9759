/*
 * Client proxy for the BlueAnt synchronization contracts. It adds nothing of its own, so both
 * interfaces are satisfied by the inherited base proxy, and the debugger steps over its code.
 */
namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	using System.Diagnostics;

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
	public class BlueAntSynchronizationServiceProxy : Prime.Client.ServiceProxy.WCF.Base.BlueAntSynchronizationBaseServiceProxy, Prime.ServiceContracts.Implementation.IBlueAntSynchronizationService, Prime.ServiceContracts.Base.IBlueAntSynchronizationBaseService
	{
	
	}
}
