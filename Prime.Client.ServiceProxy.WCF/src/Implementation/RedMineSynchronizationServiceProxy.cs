using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from RedMineSynchronizationBaseServiceProxy; this class only ties it to
	/// IRedMineSynchronizationService.
	/// </summary>
	[DebuggerStepThrough]
	public class RedMineSynchronizationServiceProxy : RedMineSynchronizationBaseServiceProxy, IRedMineSynchronizationService
	{
	}
}
