using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProjectRefEmployeeBaseServiceProxy; this class only ties it to
	/// IProjectRefEmployeeService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProjectRefEmployeeServiceProxy : ProjectRefEmployeeBaseServiceProxy, IProjectRefEmployeeService
	{
	}
}
