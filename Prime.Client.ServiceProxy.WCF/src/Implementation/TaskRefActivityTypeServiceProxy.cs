using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TaskRefActivityTypeBaseServiceProxy; this class only ties it to
	/// ITaskRefActivityTypeService.
	/// </summary>
	[DebuggerStepThrough]
	public class TaskRefActivityTypeServiceProxy : TaskRefActivityTypeBaseServiceProxy, ITaskRefActivityTypeService
	{
	}
}
