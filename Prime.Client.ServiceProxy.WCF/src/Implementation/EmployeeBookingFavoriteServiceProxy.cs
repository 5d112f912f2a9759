using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EmployeeBookingFavoriteBaseServiceProxy; this class only ties it to
	/// IEmployeeBookingFavoriteService.
	/// </summary>
	[DebuggerStepThrough]
	public class EmployeeBookingFavoriteServiceProxy : EmployeeBookingFavoriteBaseServiceProxy, IEmployeeBookingFavoriteService
	{
	}
}
