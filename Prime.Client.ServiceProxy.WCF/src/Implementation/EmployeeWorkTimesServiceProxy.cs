using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EmployeeWorkTimesBaseServiceProxy; this class only ties it to
	/// IEmployeeWorkTimesService.
	/// </summary>
	[DebuggerStepThrough]
	public class EmployeeWorkTimesServiceProxy : EmployeeWorkTimesBaseServiceProxy, IEmployeeWorkTimesService
	{
	}
}
