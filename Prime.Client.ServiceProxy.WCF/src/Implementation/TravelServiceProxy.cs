/*
 * Adds nothing of its own; TravelBaseServiceProxy serves every call, and the class also exposes
 * ITravelService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TravelServiceProxy : TravelBaseServiceProxy, ITravelService
	{
	}
}
