using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EmployeeWorkTimeSettingsBaseServiceProxy; this class only ties it to
	/// IEmployeeWorkTimeSettingsService.
	/// </summary>
	[DebuggerStepThrough]
	public class EmployeeWorkTimeSettingsServiceProxy : EmployeeWorkTimeSettingsBaseServiceProxy, IEmployeeWorkTimeSettingsService
	{
	}
}
