using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraChangeSetDetailBaseServiceProxy; this class only ties it to
	/// IPrimaveraChangeSetDetailService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraChangeSetDetailServiceProxy : PrimaveraChangeSetDetailBaseServiceProxy, IPrimaveraChangeSetDetailService
	{
	}
}
