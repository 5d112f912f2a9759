/*
 * Has an empty body, so calls go to TravelCountryBaseServiceProxy, and the class adds the
 * ITravelCountryService contract.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TravelCountryServiceProxy : TravelCountryBaseServiceProxy, ITravelCountryService
	{
	}
}
