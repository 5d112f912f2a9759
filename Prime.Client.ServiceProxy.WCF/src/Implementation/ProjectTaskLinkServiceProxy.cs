using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProjectTaskLinkBaseServiceProxy; this class only ties it to
	/// IProjectTaskLinkService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProjectTaskLinkServiceProxy : ProjectTaskLinkBaseServiceProxy, IProjectTaskLinkService
	{
	}
}
