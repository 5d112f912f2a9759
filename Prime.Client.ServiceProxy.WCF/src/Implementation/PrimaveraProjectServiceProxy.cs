using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraProjectBaseServiceProxy; this class only ties it to
	/// IPrimaveraProjectService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraProjectServiceProxy : PrimaveraProjectBaseServiceProxy, IPrimaveraProjectService
	{
	}
}
