/*
 * Has an empty body; TravelConfirmersBaseServiceProxy handles every call, and the class adds the
 * ITravelConfirmersService contract.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TravelConfirmersServiceProxy : TravelConfirmersBaseServiceProxy, ITravelConfirmersService
	{
	}
}
