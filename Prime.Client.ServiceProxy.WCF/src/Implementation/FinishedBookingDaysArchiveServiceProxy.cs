using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from FinishedBookingDaysArchiveBaseServiceProxy; this class only ties it to
	/// IFinishedBookingDaysArchiveService.
	/// </summary>
	[DebuggerStepThrough]
	public class FinishedBookingDaysArchiveServiceProxy : FinishedBookingDaysArchiveBaseServiceProxy, IFinishedBookingDaysArchiveService
	{
	}
}
