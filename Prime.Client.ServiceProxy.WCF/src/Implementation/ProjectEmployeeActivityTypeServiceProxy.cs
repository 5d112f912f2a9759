using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProjectEmployeeActivityTypeBaseServiceProxy; this class only ties it to
	/// IProjectEmployeeActivityTypeService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProjectEmployeeActivityTypeServiceProxy : ProjectEmployeeActivityTypeBaseServiceProxy, IProjectEmployeeActivityTypeService
	{
	}
}
