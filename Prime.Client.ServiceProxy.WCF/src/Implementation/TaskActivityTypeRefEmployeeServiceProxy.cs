using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TaskActivityTypeRefEmployeeBaseServiceProxy; this class only ties it to
	/// ITaskActivityTypeRefEmployeeService.
	/// </summary>
	[DebuggerStepThrough]
	public class TaskActivityTypeRefEmployeeServiceProxy : TaskActivityTypeRefEmployeeBaseServiceProxy, ITaskActivityTypeRefEmployeeService
	{
	}
}
