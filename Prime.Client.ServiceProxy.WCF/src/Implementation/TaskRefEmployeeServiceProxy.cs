using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TaskRefEmployeeBaseServiceProxy; this class only ties it to
	/// ITaskRefEmployeeService.
	/// </summary>
	[DebuggerStepThrough]
	public class TaskRefEmployeeServiceProxy : TaskRefEmployeeBaseServiceProxy, ITaskRefEmployeeService
	{
	}
}
