using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraResourceAssignmentMappingBaseServiceProxy; this class only ties it to
	/// IPrimaveraResourceAssignmentMappingService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraResourceAssignmentMappingServiceProxy : PrimaveraResourceAssignmentMappingBaseServiceProxy, IPrimaveraResourceAssignmentMappingService
	{
	}
}
