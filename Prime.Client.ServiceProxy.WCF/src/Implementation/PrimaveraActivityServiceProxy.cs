using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraActivityBaseServiceProxy; this class only ties it to
	/// IPrimaveraActivityService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraActivityServiceProxy : PrimaveraActivityBaseServiceProxy, IPrimaveraActivityService
	{
	}
}
