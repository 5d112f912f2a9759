using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from FinishedBookingDaysBaseServiceProxy; this class only ties it to
	/// IFinishedBookingDaysService.
	/// </summary>
	[DebuggerStepThrough]
	public class FinishedBookingDaysServiceProxy : FinishedBookingDaysBaseServiceProxy, IFinishedBookingDaysService
	{
	}
}
