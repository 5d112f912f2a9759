using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraActivityMappingBaseServiceProxy; this class only ties it to
	/// IPrimaveraActivityMappingService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraActivityMappingServiceProxy : PrimaveraActivityMappingBaseServiceProxy, IPrimaveraActivityMappingService
	{
	}
}
