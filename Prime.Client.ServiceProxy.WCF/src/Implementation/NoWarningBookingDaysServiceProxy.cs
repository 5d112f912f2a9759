using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from NoWarningBookingDaysBaseServiceProxy; this class only ties it to
	/// INoWarningBookingDaysService.
	/// </summary>
	[DebuggerStepThrough]
	public class NoWarningBookingDaysServiceProxy : NoWarningBookingDaysBaseServiceProxy, INoWarningBookingDaysService
	{
	}
}
