using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TaskTemplatesBaseServiceProxy; this class only ties it to
	/// ITaskTemplatesService.
	/// </summary>
	[DebuggerStepThrough]
	public class TaskTemplatesServiceProxy : TaskTemplatesBaseServiceProxy, ITaskTemplatesService
	{
	}
}
