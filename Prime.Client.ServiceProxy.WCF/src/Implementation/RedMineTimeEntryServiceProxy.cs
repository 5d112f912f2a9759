using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from RedMineTimeEntryBaseServiceProxy; this class only ties it to
	/// IRedMineTimeEntryService.
	/// </summary>
	[DebuggerStepThrough]
	public class RedMineTimeEntryServiceProxy : RedMineTimeEntryBaseServiceProxy, IRedMineTimeEntryService
	{
	}
}
