using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EmployeeHolidaySettingsBaseServiceProxy; this class only ties it to
	/// IEmployeeHolidaySettingsService.
	/// </summary>
	[DebuggerStepThrough]
	public class EmployeeHolidaySettingsServiceProxy : EmployeeHolidaySettingsBaseServiceProxy, IEmployeeHolidaySettingsService
	{
	}
}
