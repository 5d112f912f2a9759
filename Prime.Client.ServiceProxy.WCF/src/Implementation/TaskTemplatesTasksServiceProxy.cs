using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TaskTemplatesTasksBaseServiceProxy; this class only ties it to
	/// ITaskTemplatesTasksService.
	/// </summary>
	[DebuggerStepThrough]
	public class TaskTemplatesTasksServiceProxy : TaskTemplatesTasksBaseServiceProxy, ITaskTemplatesTasksService
	{
	}
}
