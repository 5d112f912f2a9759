using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProjectStatusDatesBaseServiceProxy; this class only ties it to
	/// IProjectStatusDatesService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProjectStatusDatesServiceProxy : ProjectStatusDatesBaseServiceProxy, IProjectStatusDatesService
	{
	}
}
