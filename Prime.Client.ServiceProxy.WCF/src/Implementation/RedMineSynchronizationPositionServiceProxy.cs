using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from RedMineSynchronizationPositionBaseServiceProxy; this class only ties it to
	/// IRedMineSynchronizationPositionService.
	/// </summary>
	[DebuggerStepThrough]
	public class RedMineSynchronizationPositionServiceProxy : RedMineSynchronizationPositionBaseServiceProxy, IRedMineSynchronizationPositionService
	{
	}
}
