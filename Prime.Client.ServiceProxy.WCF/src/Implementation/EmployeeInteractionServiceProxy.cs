using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EmployeeInteractionBaseServiceProxy; this class only ties it to
	/// IEmployeeInteractionService.
	/// </summary>
	[DebuggerStepThrough]
	public class EmployeeInteractionServiceProxy : EmployeeInteractionBaseServiceProxy, IEmployeeInteractionService
	{
	}
}
