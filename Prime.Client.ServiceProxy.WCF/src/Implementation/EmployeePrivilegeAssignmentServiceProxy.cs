using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EmployeePrivilegeAssignmentBaseServiceProxy; this class only ties it to
	/// IEmployeePrivilegeAssignmentService.
	/// </summary>
	[DebuggerStepThrough]
	public class EmployeePrivilegeAssignmentServiceProxy : EmployeePrivilegeAssignmentBaseServiceProxy, IEmployeePrivilegeAssignmentService
	{
	}
}
