using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from EuroFibuPositionBaseServiceProxy; this class only ties it to
	/// IEuroFibuPositionService.
	/// </summary>
	[DebuggerStepThrough]
	public class EuroFibuPositionServiceProxy : EuroFibuPositionBaseServiceProxy, IEuroFibuPositionService
	{
	}
}
