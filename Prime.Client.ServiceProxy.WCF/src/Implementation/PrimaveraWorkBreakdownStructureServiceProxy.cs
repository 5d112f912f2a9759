using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraWorkBreakdownStructureBaseServiceProxy; this class only ties it to
	/// IPrimaveraWorkBreakdownStructureService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraWorkBreakdownStructureServiceProxy : PrimaveraWorkBreakdownStructureBaseServiceProxy, IPrimaveraWorkBreakdownStructureService
	{
	}
}
