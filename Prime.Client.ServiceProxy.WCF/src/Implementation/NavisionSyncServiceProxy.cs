using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from NavisionSyncBaseServiceProxy; this class only ties it to
	/// INavisionSyncService.
	/// </summary>
	[DebuggerStepThrough]
	public class NavisionSyncServiceProxy : NavisionSyncBaseServiceProxy, INavisionSyncService
	{
	}
}
