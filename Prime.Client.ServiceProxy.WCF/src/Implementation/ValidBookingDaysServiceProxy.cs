/*
 * Has an empty body; ValidBookingDaysBaseServiceProxy serves every call, and the class adds
 * IValidBookingDaysService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class ValidBookingDaysServiceProxy : ValidBookingDaysBaseServiceProxy, IValidBookingDaysService
	{
	}
}
