using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProjektPhaseBaseServiceProxy; this class only ties it to
	/// IProjektPhaseService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProjektPhaseServiceProxy : ProjektPhaseBaseServiceProxy, IProjektPhaseService
	{
	}
}
