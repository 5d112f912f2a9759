/*
 * Declares no members; TravelRegulatorsBaseServiceProxy handles every call, and the class also
 * implements ITravelRegulatorsService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TravelRegulatorsServiceProxy : TravelRegulatorsBaseServiceProxy, ITravelRegulatorsService
	{
	}
}
