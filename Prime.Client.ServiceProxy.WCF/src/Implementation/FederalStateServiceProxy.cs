using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from FederalStateBaseServiceProxy; this class only ties it to
	/// IFederalStateService.
	/// </summary>
	[DebuggerStepThrough]
	public class FederalStateServiceProxy : FederalStateBaseServiceProxy, IFederalStateService
	{
	}
}
