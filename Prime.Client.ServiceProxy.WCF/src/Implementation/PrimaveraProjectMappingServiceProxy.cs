using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraProjectMappingBaseServiceProxy; this class only ties it to
	/// IPrimaveraProjectMappingService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraProjectMappingServiceProxy : PrimaveraProjectMappingBaseServiceProxy, IPrimaveraProjectMappingService
	{
	}
}
