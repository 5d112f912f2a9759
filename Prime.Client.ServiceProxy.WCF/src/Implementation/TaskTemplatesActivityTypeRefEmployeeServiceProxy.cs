using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TaskTemplatesActivityTypeRefEmployeeBaseServiceProxy; this class only ties it to
	/// ITaskTemplatesActivityTypeRefEmployeeService.
	/// </summary>
	[DebuggerStepThrough]
	public class TaskTemplatesActivityTypeRefEmployeeServiceProxy : TaskTemplatesActivityTypeRefEmployeeBaseServiceProxy, ITaskTemplatesActivityTypeRefEmployeeService
	{
	}
}
