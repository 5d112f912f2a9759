using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProjectTaskColumnTemplateBaseServiceProxy; this class only ties it to
	/// IProjectTaskColumnTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProjectTaskColumnTemplateServiceProxy : ProjectTaskColumnTemplateBaseServiceProxy, IProjectTaskColumnTemplateService
	{
	}
}
