using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from FinishDayRequestWorkflowBaseServiceProxy; this class only ties it to
	/// IFinishDayRequestWorkflowService.
	/// </summary>
	[DebuggerStepThrough]
	public class FinishDayRequestWorkflowServiceProxy : FinishDayRequestWorkflowBaseServiceProxy, IFinishDayRequestWorkflowService
	{
	}
}
