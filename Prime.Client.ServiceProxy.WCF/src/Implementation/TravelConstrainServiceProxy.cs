/*
 * Declares nothing itself; every call reaches TravelConstrainBaseServiceProxy, and the class also
 * exposes ITravelConstrainService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TravelConstrainServiceProxy : TravelConstrainBaseServiceProxy, ITravelConstrainService
	{
	}
}
