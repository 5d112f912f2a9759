/*
 * Adds no members of its own; calls go to TravelCategoryBaseServiceProxy, and the class also
 * implements ITravelCategoryService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TravelCategoryServiceProxy : TravelCategoryBaseServiceProxy, ITravelCategoryService
	{
	}
}
