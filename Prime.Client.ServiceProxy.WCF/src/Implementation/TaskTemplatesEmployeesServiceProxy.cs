using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TaskTemplatesEmployeesBaseServiceProxy; this class only ties it to
	/// ITaskTemplatesEmployeesService.
	/// </summary>
	[DebuggerStepThrough]
	public class TaskTemplatesEmployeesServiceProxy : TaskTemplatesEmployeesBaseServiceProxy, ITaskTemplatesEmployeesService
	{
	}
}
