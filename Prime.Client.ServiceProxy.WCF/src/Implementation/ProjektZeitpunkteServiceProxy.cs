using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProjektZeitpunkteBaseServiceProxy; this class only ties it to
	/// IProjektZeitpunkteService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProjektZeitpunkteServiceProxy : ProjektZeitpunkteBaseServiceProxy, IProjektZeitpunkteService
	{
	}
}
