using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EmployeeContractSettingsBaseServiceProxy; this class only ties it to
	/// IEmployeeContractSettingsService.
	/// </summary>
	[DebuggerStepThrough]
	public class EmployeeContractSettingsServiceProxy : EmployeeContractSettingsBaseServiceProxy, IEmployeeContractSettingsService
	{
	}
}
