using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraResourceAssignmentPeriodActualBaseServiceProxy; this class only ties it to
	/// IPrimaveraResourceAssignmentPeriodActualService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraResourceAssignmentPeriodActualServiceProxy : PrimaveraResourceAssignmentPeriodActualBaseServiceProxy, IPrimaveraResourceAssignmentPeriodActualService
	{
	}
}
