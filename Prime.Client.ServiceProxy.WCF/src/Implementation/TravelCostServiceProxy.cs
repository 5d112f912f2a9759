/*
 * Adds no members; TravelCostBaseServiceProxy serves every call, and the class also implements
 * ITravelCostService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TravelCostServiceProxy : TravelCostBaseServiceProxy, ITravelCostService
	{
	}
}
