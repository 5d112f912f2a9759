/*
 * Declares no members, so UnfinishedBookingDaysBaseServiceProxy handles every call, and the class
 * also implements IUnfinishedBookingDaysService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class UnfinishedBookingDaysServiceProxy : UnfinishedBookingDaysBaseServiceProxy, IUnfinishedBookingDaysService
	{
	}
}
