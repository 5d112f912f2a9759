using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EmployeePrivilegeTemplateBaseServiceProxy; this class only ties it to
	/// IEmployeePrivilegeTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class EmployeePrivilegeTemplateServiceProxy : EmployeePrivilegeTemplateBaseServiceProxy, IEmployeePrivilegeTemplateService
	{
	}
}
