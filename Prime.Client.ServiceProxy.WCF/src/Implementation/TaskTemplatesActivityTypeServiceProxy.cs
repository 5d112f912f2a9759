using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TaskTemplatesActivityTypeBaseServiceProxy; this class only ties it to
	/// ITaskTemplatesActivityTypeService.
	/// </summary>
	[DebuggerStepThrough]
	public class TaskTemplatesActivityTypeServiceProxy : TaskTemplatesActivityTypeBaseServiceProxy, ITaskTemplatesActivityTypeService
	{
	}
}
