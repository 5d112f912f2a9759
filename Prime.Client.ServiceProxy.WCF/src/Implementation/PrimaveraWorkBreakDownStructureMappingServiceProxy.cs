using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraWorkBreakDownStructureMappingBaseServiceProxy; this class only ties it to
	/// IPrimaveraWorkBreakDownStructureMappingService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraWorkBreakDownStructureMappingServiceProxy : PrimaveraWorkBreakDownStructureMappingBaseServiceProxy, IPrimaveraWorkBreakDownStructureMappingService
	{
	}
}
