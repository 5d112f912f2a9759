using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from NavisionPositionBaseServiceProxy; this class only ties it to
	/// INavisionPositionService.
	/// </summary>
	[DebuggerStepThrough]
	public class NavisionPositionServiceProxy : NavisionPositionBaseServiceProxy, INavisionPositionService
	{
	}
}
