using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraActivityPeriodActualBaseServiceProxy; this class only ties it to
	/// IPrimaveraActivityPeriodActualService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraActivityPeriodActualServiceProxy : PrimaveraActivityPeriodActualBaseServiceProxy, IPrimaveraActivityPeriodActualService
	{
	}
}
