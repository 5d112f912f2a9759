using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProjectTaskColumnTemplateDetailsBaseServiceProxy; this class only ties it to
	/// IProjectTaskColumnTemplateDetailsService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProjectTaskColumnTemplateDetailsServiceProxy : ProjectTaskColumnTemplateDetailsBaseServiceProxy, IProjectTaskColumnTemplateDetailsService
	{
	}
}
