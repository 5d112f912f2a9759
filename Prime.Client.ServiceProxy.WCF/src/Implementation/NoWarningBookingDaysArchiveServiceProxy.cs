using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from NoWarningBookingDaysArchiveBaseServiceProxy; this class only ties it to
	/// INoWarningBookingDaysArchiveService.
	/// </summary>
	[DebuggerStepThrough]
	public class NoWarningBookingDaysArchiveServiceProxy : NoWarningBookingDaysArchiveBaseServiceProxy, INoWarningBookingDaysArchiveService
	{
	}
}
