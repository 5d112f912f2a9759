using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PriceListItemBaseServiceProxy; this class only ties it to
	/// IPriceListItemService.
	/// </summary>
	[DebuggerStepThrough]
	public class PriceListItemServiceProxy : PriceListItemBaseServiceProxy, IPriceListItemService
	{
	}
}
