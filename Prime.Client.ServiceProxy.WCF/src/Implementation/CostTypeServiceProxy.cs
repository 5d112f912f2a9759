/*
 * Client proxy for the cost type contracts. It declares no members, so both interfaces are
 * satisfied by the inherited base proxy, and the debugger steps over it.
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
	public class CostTypeServiceProxy : Prime.Client.ServiceProxy.WCF.Base.CostTypeBaseServiceProxy, Prime.ServiceContracts.Implementation.ICostTypeService, Prime.ServiceContracts.Base.ICostTypeBaseService
	{
	
	}
}
